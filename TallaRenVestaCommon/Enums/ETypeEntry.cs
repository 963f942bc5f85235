namespace TallaRen.Vesta.Common.Enums;

/// <summary>
/// Entry types (stored as an int); 3 is the type AddNewTypeEntry gives to entries with signal 4..9.
/// </summary>
public enum ETypeEntry
{
    Type0 = 0,
    Type1 = 1,
    Type2 = 2,
    Type3 = 3,
    N3 = 4,
    Normal = 5,
    SC = 6,
    Permikted = 7,
    SingleClosed = 8,
    None = 9,
    KeyboardOrCard = 10,
    Control = 11,
    Technological = 12,
    Alarm = 13,
    Entry = 14,
    Lock2 = 15,
    ConditionallyThreeState = 16,
    Fire = 17,
    Fire_b = 18,
    One = 19,
    Norm = 20,
    SignaledPosition = 21,
    Hold = 22,
    PowerSupply = 23,
    Delay = 24,
    TypeEntry1 = 25,
    NoEntry = 26,
    NormallyOpen = 27,
    PC = 28,
    Pao = 29,
    Zone1 = 30,
    Internal = 31,
    External = 32,
    Closed = 33,
    Opened = 34,
    NO = 35,
    SUZ = 36,
    Firefighter = 37,
    Starting = 38,
    Defect = 39,
    Emergency = 40
}
