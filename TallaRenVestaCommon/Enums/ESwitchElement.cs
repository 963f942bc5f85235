namespace TallaRen.Vesta.Common.Enums;

public enum ESwitchElement
{
    Operator = 0,
    StolPu = 1,
    Trigger = 2,
    Key = 3,
    Tactic = 4,
    None = 5,
    Global = 6,
    Network = 7,
    Zone = 8,
    RemoteDevice = 9,
    Panel = 10,
    Device = 11
}
