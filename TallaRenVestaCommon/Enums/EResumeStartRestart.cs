namespace TallaRen.Vesta.Common.Enums;

public enum EResumeStartRestart
{
    No = 0
}
