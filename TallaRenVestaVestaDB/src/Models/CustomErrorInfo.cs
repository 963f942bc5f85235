/*
 * Holds an error message and its DevExpress ErrorType as an observable object, so bound views see
 * changes, and treats two instances as equal when both values match.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DevExpress.XtraEditors.DXErrorProvider;

namespace TallaRen.Vesta.Vesta.DB.Models;

public sealed partial class CustomErrorInfo : ObservableObject
{
    [ObservableProperty] 
    private string errorText = string.Empty;
    
    [ObservableProperty] 
    private ErrorType errorType;

    public CustomErrorInfo()
    {
        ErrorType = ErrorType.Default;
    }

    public CustomErrorInfo(string errorText, ErrorType errorType)
    {
        ErrorText = errorText;
        ErrorType = errorType;
    }

    public override string ToString() => ErrorText;

    public override bool Equals(object? obj) =>
        obj is CustomErrorInfo info && ErrorText == info.ErrorText && ErrorType == info.ErrorType;

    /// <summary>
    /// The hash follows both mutable properties, so an instance kept in a hashed set or as a key
    /// must not have either changed.
    /// </summary>
    public override int GetHashCode()
    {
        return HashCode.Combine(ErrorText, ErrorType);
    }
    
    public static bool operator ==(CustomErrorInfo left, CustomErrorInfo right)
    {
        // A null left operand equals only a null right operand.
        return left?.Equals(right) ?? right is null;
    }

    public static bool operator !=(CustomErrorInfo left, CustomErrorInfo right)
    {
        return !(left == right);
    }
}
