// Stand-in for the error-severity enum of the DevExpress XtraEditors error provider (not served
// here). Only the enum the configuration entities tag their errors with; None means "no error".
// Every check starts its result at Default and sets a type only when a rule fails, while the
// entities count anything but None as an error: so Default is the same "no error" value as None.
namespace DevExpress.XtraEditors.DXErrorProvider;

public enum ErrorType
{
    None,
    Default = None,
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
