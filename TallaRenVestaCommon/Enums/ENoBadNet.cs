namespace TallaRen.Vesta.Common.Enums;

public enum ENoBadNet
{
    Disabled = 0,
    None = 1,
    Cancel = 2
}
