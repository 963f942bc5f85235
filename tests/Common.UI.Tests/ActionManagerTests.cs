/*
 * Opens headless windows through ActionManager, closes them with or without a result, then awaits
 * the returned tasks to check what each yields.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using TallaRen.Vesta.Common.UI.Managers;

namespace TallaRen.Vesta.Common.UI.Tests;

/// <summary>
/// Monitoring's dialogs close themselves with their result (CollectEventViewModel: Close(true);
/// AutoRequestOptionsViewModel: Close((names, types))) and ActionManager hands it back.
/// </summary>
public class ActionManagerTests
{
    [AvaloniaFact]
    public async Task ExecuteAndResult_ReturnsWhetherTheDialogConfirmed()
    {
        var confirmed = new Window();
        // The task is taken before Close so the manager is waiting when the window closes; both
        // tasks are awaited only after both windows are closed.
        var confirm = ActionManager.ExecuteAndResult(EActionManager.Dialog, confirmed);
        confirmed.Close(true);

        var closed = new Window();
        var cancel = ActionManager.ExecuteAndResult(EActionManager.Dialog, closed);
        // Close with no argument passes no result, which the manager reports as false.
        closed.Close();

        Assert.True(await confirm);
        Assert.False(await cancel);
    }

    [AvaloniaFact]
    public async Task ExecuteAndReturnResult_ReturnsTheValueTheDialogClosedWith()
    {
        var window = new Window();
        var result = ActionManager.ExecuteAndReturnResult<(bool, bool)>(EActionManager.DialogWithResult, window);
        window.Close((true, false));

        Assert.Equal((true, false), await result);
    }
}
