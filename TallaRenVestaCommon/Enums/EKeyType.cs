namespace TallaRen.Vesta.Common.Enums;

/// <summary>
/// Key types (Keys.Type): 0 is an ordinary key (Led, also named Input), 1 and 2 the two special keys every keypad gets, 3..7 the section keys (AddButtonType, AddSectionButtons).
/// </summary>
public enum EKeyType
{
    Led = 0,
    Fire = 1,
    Тревожная = Fire,
    PanelControl = 2,
    Панель = PanelControl,
    Start = 3,
    Reset = 4,
    SoundSilence = 5,
    AbortAlarm = 6,
    Output = 7,
    Macro = 8,
    Input = Led
}
