// Stand-in for the error-severity enum of the DevExpress XtraEditors error provider (not served
// here). Only the enum the configuration entities tag their errors with; None means "no error".
namespace DevExpress.XtraEditors.DXErrorProvider;

public enum ErrorType
{
    None,
    Default,
    Information,
    Warning,
    Critical,
    User1,
    User2,
    User3,
    User4,
    User5,
    User6,
    User7,
    User8,
    User9
}
