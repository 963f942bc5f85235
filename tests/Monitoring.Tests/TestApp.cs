using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using System.Reflection;
using Avalonia.Platform.Storage;
using TallaRen.Vesta.Monitoring;

[assembly: AvaloniaTestApplication(typeof(Monitoring.Tests.TestApp))]
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Monitoring.Tests;

/// <summary>
/// The Monitoring application on Avalonia's headless platform; file pickers answer with the path a
/// test puts in <see cref="Pickers.Next"/>.
/// </summary>
public static class TestApp
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>()
            .UseHeadless(new AvaloniaHeadlessPlatformOptions());
}

/// <summary>
/// File pickers for the tests: each save or open picker returns the file named in Next (none when
/// Next is null). Avalonia marks the storage interfaces as not implementable, so they are answered
/// through a proxy.
/// </summary>
public static class Pickers
{
    public static string? Next { get; set; }

    /// <summary>Gives the window these pickers (the headless platform has none).</summary>
    public static void Attach(TopLevel topLevel) =>
        typeof(TopLevel).GetField("_storageProvider", BindingFlags.NonPublic | BindingFlags.Instance)!
            .SetValue(topLevel, DispatchProxy.Create<IStorageProvider, ProviderProxy>());

    public class ProviderProxy : DispatchProxy
    {
        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) => targetMethod?.Name switch
        {
            "get_CanOpen" or "get_CanSave" => true,
            "get_CanPickFolder" => false,
            nameof(IStorageProvider.SaveFilePickerAsync) => Task.FromResult(Next is null ? null : File(Next)),
            nameof(IStorageProvider.OpenFilePickerAsync) =>
                Task.FromResult<IReadOnlyList<IStorageFile>>(Next is null ? [] : [File(Next)]),
            _ => throw new NotSupportedException(targetMethod?.Name)
        };
    }

    public class FileProxy : DispatchProxy
    {
        internal string FilePath = string.Empty;

        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) => targetMethod?.Name switch
        {
            "get_Path" => new Uri(FilePath),
            "get_Name" => Path.GetFileName(FilePath),
            "get_CanBookmark" => false,
            "Dispose" => null,
            _ => throw new NotSupportedException(targetMethod?.Name)
        };
    }

    private static IStorageFile? File(string path)
    {
        var file = DispatchProxy.Create<IStorageFile, FileProxy>();
        ((FileProxy)file).FilePath = path;
        return file;
    }
}
