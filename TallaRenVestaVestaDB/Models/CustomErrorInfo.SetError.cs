using DevExpress.XtraEditors.DXErrorProvider;

namespace TallaRen.Vesta.Vesta.DB.Models;

public sealed partial class CustomErrorInfo
{
    /// <summary>
    /// Sets the type and the text; the last call on one info wins.
    /// </summary>
    public void SetError(ErrorType type, string message)
    {
        ErrorType = type;
        ErrorText = message;
    }
}
