using System.Windows.Input;
using Avalonia.Media;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Monitoring.Models;

/// <summary>
/// A command of the main window as the command help lists it: caption, description, glyph, the
/// command itself and the command types it belongs to.
/// </summary>
public sealed class Command(
    string tooltip,
    string description,
    IImage glyph,
    ICommand commandExecute,
    List<ECommandType> types,
    ECommandKind kind = default)
{
    public string Tooltip { get; } = tooltip;

    public string Description { get; } = description;

    public IImage Glyph { get; } = glyph;

    public ICommand CommandExecute { get; } = commandExecute;

    public List<ECommandType> CommandType { get; } = types;

    public ECommandKind CommandKind { get; } = kind;
}
