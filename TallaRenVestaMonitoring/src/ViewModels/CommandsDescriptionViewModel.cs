/*
 * Splits the given commands into action and query lists for a description view. Any command with
 * command types is expanded into one entry per type. Each entry keeps the source's tooltip, glyph,
 * execute delegate and kind, and only its description may change. The query section is visible
 * only when at least one query entry exists.
 */
using System.Collections.Generic;
using System.Linq;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Monitoring.Models;
using CommunityToolkit.Mvvm.ComponentModel;

namespace TallaRen.Vesta.Monitoring.ViewModels;

public sealed partial class CommandsDescriptionViewModel : ViewModelBase
{
    [ObservableProperty]
    private List<Command> actionCommands = [];

    [ObservableProperty]
    private List<Command> queryCommands = [];

    [ObservableProperty]
    private bool visibilityQueryCommands;

    public CommandsDescriptionViewModel(IEnumerable<Command> commands)
    {
        // A command typed [SetExit, X] yields two entries: one described by the start-test-exit
        // resource text and one by its own Description, each holding only its single type.
        List<Command> commandsByType = commands.SelectMany(command =>
            command.CommandType.Any()
                ? command.CommandType.Select(type =>
                {
                    string appendix = type switch
                    {
                        ECommandType.SetEntry => ResManager.StartTestEntryDescription,
                        ECommandType.SetExit => ResManager.StartTestExitDescription,
                        _ => command.Description
                    };

                    return new Command(
                        command.Tooltip,
                        appendix,
                        command.Glyph,
                        command.CommandExecute,
                        [type],
                        command.CommandKind);
                })
                : [
                    new Command(command.Tooltip,
                                command.Description,
                                command.Glyph,
                                command.CommandExecute,
                                [],
                                command.CommandKind)
                ]).ToList();

        // Entries whose kind is neither Action nor Query land in neither list.
        ActionCommands = commandsByType.Where(c => c.CommandKind == ECommandKind.Action).ToList();
        QueryCommands = commandsByType.Where(c => c.CommandKind == ECommandKind.Query).ToList();

        VisibilityQueryCommands = QueryCommands.Any();
    }
}
