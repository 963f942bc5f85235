/*
 * Drives the main window's data jobs end to end in a headless Avalonia session. The jobs covered
 * are collecting the panel's event archive by count or from a date and exporting it to CSV,
 * logging analog signals to a CSV in the documents folder, listing units for the duplicate check,
 * exporting and importing the hide filter, and saving the states report as xlsx. Each test starts
 * its own Session and selects an element when the job needs one. It starts the command, answers
 * the dialogs the command opens through Session, and waits on view model state with Session.Until.
 * File targets are handed to a command by setting Pickers.Next before it runs.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Newtonsoft.Json;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.Monitoring.ViewModels;
using TallaRen.Vesta.Monitoring.Views;
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace Monitoring.Tests;

/// <summary>
/// The jobs that read the panel's archive and analog values and write files.
/// </summary>
public class DataJobTests
{
    /// <summary>
    /// Gives each run its own temp path, since the Guid in N format adds 32 hex digits with no
    /// hyphens.
    /// </summary>
    private static string TempFile(string extension) =>
        Path.Combine(Path.GetTempPath(), $"monitoring-test-{Guid.NewGuid():N}{extension}");

    [AvaloniaFact]
    public async Task Archive_is_loaded_by_count_and_by_date_and_exported_to_csv()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        session.Select<PanelElement>("Panel1");
        // The button's single TextBlock is kept so the wait below can see its caption come back
        // after collecting.
        var text = session.Buttons(vm.CollectEventsCommand).Single().GetLogicalDescendants().OfType<TextBlock>().Single();

        // Collect returns once the dialog is confirmed, so the archive load itself is waited for
        // below.
        await Collect(vm, options => (options.IsCollectCount, options.Count) = (true, 10));

        // The button reads Сбор событий again once the archive is in.
        await Session.Until(() => vm.ArchiveEvents.Count == 10 && vm.State == EMonitoringState.Connect &&
                                  text.Text == ResManager.CollectEvents, 60);

        var path = TempFile(".csv");
        // The export writes to the path set here, as the read that follows shows.
        Pickers.Next = path;
        await vm.ExportArchiveEventsCommand.ExecuteAsync(null);
        var lines = File.ReadAllLines(path);
        // Ten collected events give eleven lines, one more than the events.
        Assert.Equal(11, lines.Length);
        File.Delete(path);

        var date = DateTime.Now.AddDays(-2).Date;
        // IsCollectCount set to false switches the dialog from a count to the date as the bound.
        await Collect(vm, options => (options.IsCollectCount, options.DateTime) = (false, date));

        await Session.Until(() => vm.State == EMonitoringState.Connect && text.Text == ResManager.CollectEvents, 60);
        Assert.All(vm.ArchiveEvents, item => Assert.True(item.DateTime >= date));
        // The server's own count from the same date shows nothing in range was left out, while the
        // assert above shows nothing older came in.
        Assert.Equal(session.Server.Read(installation => installation.Main.Archive.Count(item => item.Time >= date)), vm.ArchiveEvents.Count);
    }

    [AvaloniaFact]
    public async Task Archive_export_to_a_path_that_cannot_be_written_is_reported()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        session.Select<PanelElement>("Panel1");
        await Collect(vm, options => (options.IsCollectCount, options.Count) = (true, 1));
        await Session.Until(() => vm.ArchiveEvents.Count == 1 && vm.ExportArchiveEventsCommand.CanExecute(null), 60);
        // The temp folder is a directory, not a file, so writing the CSV there fails.
        Pickers.Next = Path.GetTempPath();

        // Started without awaiting, because the failure opens a message box and the export
        // finishes only after OK is answered on it.
        var export = vm.ExportArchiveEventsCommand.ExecuteAsync(null);
        await Session.Answer("OK");
        await export;
    }

    [AvaloniaFact]
    public async Task Collecting_can_be_stopped_while_a_device_is_selected()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        session.Select<PanelElement>("Panel1");
        var button = session.Buttons(vm.CollectEventsCommand).Single();
        // A count of 1000 keeps the collection running long enough to change the selection while
        // IsCollectEvent is still true.
        await Collect(vm, options => (options.IsCollectCount, options.Count) = (true, 1000));
        Assert.True(vm.IsCollectEvent);

        session.Select<DeviceElement>("Device1.1");
        // With a device selected the same button stays enabled, and running its command again
        // stops the collection.
        Assert.True(button.IsEffectivelyEnabled);
        button.Command!.Execute(null);
        await Session.Until(() => !vm.IsCollectEvent && vm.State == EMonitoringState.Connect);
    }

    /// <summary>
    /// Runs Сбор событий with the dialog's options set, then holds the UI thread while the panel
    /// answers, so the collection ends between two ticks of the view model's timer.
    /// </summary>
    private static async Task Collect(MainWindowViewModel vm, Action<CollectEventViewModel> set)
    {
        // Not awaited here, because the command waits on the options dialog that the next line
        // picks up.
        var collect = vm.CollectEventsCommand.ExecuteAsync(null);
        var window = await Session.Dialog<CollectEventWindow>();
        var options = (CollectEventViewModel)window.DataContext!;
        set(options);
        options.CollectCommand.Execute(window);
        await collect;
        Thread.Sleep(2000);
    }

    [AvaloniaFact]
    public async Task Analog_signal_is_read_and_logged_to_csv()
    {
        // HOME is saved so the finally block can restore it for the other tests in the process.
        var home = Environment.GetEnvironmentVariable("HOME");
        var folder = Directory.CreateTempSubdirectory("monitoring-home").FullName;
        Directory.CreateDirectory(Path.Combine(folder, "Documents"));
        // With HOME moved, MyDocuments resolves inside the new folder, as the StartsWith assert
        // confirms. The Documents subfolder is created first.
        Environment.SetEnvironmentVariable("HOME", folder);
        try
        {
            using var session = await Session.Start();
            var vm = session.Vm;
            var csv = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "AnalogSignalLogs.csv");
            Assert.StartsWith(folder, csv);

            // Turning logging on writes the header straight away, before any signal is read.
            vm.CollectLogsCommand.Execute(null);
            Assert.True(vm.IsCollectLogs);
            Assert.Equal(ResManager.CsvHeader, File.ReadAllLines(csv)[0]);

            var device = session.Select<DeviceElement>("Device1.1");
            vm.GetAnalogSignalCommand.Execute(null);
            // Info stays empty until the panel's answer arrives, so a non-empty Info marks the end
            // of the read.
            await Session.Until(() => device.Info != string.Empty);
            Assert.Equal(24, device.AnalogSignals[EAnalogType.Temp]);
            Assert.Contains("Temp=24", device.Info);
            await Session.Until(() => File.ReadAllLines(csv).Length > 1);
            // Each logged row begins with today's date as dd.MM.yy, followed by "; ".
            Assert.StartsWith($"{DateTime.Now:dd.MM.yy}; ", File.ReadAllLines(csv)[1]);
        }
        finally
        {
            // This runs in finally, so a failed assert still leaves HOME restored and the temp
            // folder removed.
            Environment.SetEnvironmentVariable("HOME", home);
            Directory.Delete(folder, true);
        }
    }

    [AvaloniaFact]
    public async Task Duplicate_check_lists_the_units_on_the_line()
    {
        using var session = await Session.Start();
        var vm = session.Vm;

        // Not awaited: the command stays open until the dialog is closed below.
        var check = vm.CheckDuplicateCommand.ExecuteAsync(null);
        var window = await Session.Dialog<SameAddressWindow>();
        var units = ((SameAddressViewModel)window.DataContext!).CentralUnits;

        Assert.Equal(["1", "2", "3"], units.Select(item => item.Address));
        // The first listed unit is the main panel, whose serial the server reports.
        Assert.Equal(session.Server.Read(installation => installation.Main.Serial).ToString(), units[0].Serial);
        Assert.DoesNotContain(units, item => item.IsDuplicate);
        ((SameAddressViewModel)window.DataContext!).CloseCommand.Execute(window);
        await check;
    }

    [AvaloniaFact]
    public async Task Filter_is_exported_and_imported()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        session.Element<ZoneElement>("Zone1.1").Hide = true;
        session.Element<PanelElement>("Panel1").Hide = true;
        // The command is told to re-read CanExecute after the Hide changes, before it runs.
        vm.ExportFilterCommand.NotifyCanExecuteChanged();
        var path = TempFile(".pol");
        Pickers.Next = path;

        var export = vm.ExportFilterCommand.ExecuteAsync(null);
        await Session.Answer("Yes");
        await export;
        var filter = JsonConvert.DeserializeObject<Filter>(File.ReadAllText(path))!;
        // Sorted descending, Zone1.1 comes before Panel1 because Z sorts after P. The two names
        // listed are exactly the two hidden elements.
        Assert.Equal(["Zone1.1", "Panel1"], filter.VisibleNodes.Order().Reverse());

        // Clearing the selections unhides every element, so only the import can hide the two
        // again.
        vm.ClearSelectionsCommand.Execute(null);
        Assert.DoesNotContain(vm.Elements, item => item.Hide);
        await vm.ImportFilterCommand.ExecuteAsync(null);
        Assert.True(session.Element<ZoneElement>("Zone1.1").Hide);
        Assert.True(session.Element<PanelElement>("Panel1").Hide);
        // Zone1.2 was never hidden and stays shown, so the import hides only what the file names.
        Assert.False(session.Element<ZoneElement>("Zone1.2").Hide);
        File.Delete(path);

        // A target that can't be written is reported.
        Pickers.Next = Path.GetTempPath();
        var failed = vm.ExportFilterCommand.ExecuteAsync(null);
        // The failing export is answered twice: Yes to its question, then OK to the error message.
        await Session.Answer("Yes");
        await Session.Answer("OK");
        await failed;
    }

    [AvaloniaFact]
    public async Task States_report_is_saved_as_xlsx()
    {
        using var session = await Session.Start();
        var path = TempFile(".xlsx");
        Pickers.Next = path;

        await session.Vm.SaveDeviceStatesReportCommand.ExecuteAsync(null);

        // An xlsx workbook is a zip package, so entries under xl/worksheets/ show a workbook was
        // written.
        using var zip = System.IO.Compression.ZipFile.OpenRead(path);
        Assert.Contains(zip.Entries, entry => entry.FullName.StartsWith("xl/worksheets/"));
        // The archive is closed before the delete so it no longer holds the file open.
        zip.Dispose();
        File.Delete(path);
    }
}
