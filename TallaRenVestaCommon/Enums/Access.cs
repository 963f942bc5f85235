namespace TallaRen.Vesta.Common.Enums;

/// <summary>
/// Access commands; LoadUnload is cast to ECommandType and stands for a custom command.
/// </summary>
public enum Access
{
    LoadUnload = ECommandType.CustomCommand
}
