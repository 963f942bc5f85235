/*
 * Exception the commanders throw, tagged as a failed connection or a wrong reply.
 */
namespace TallaRen.Vesta.VestaSdk;

internal sealed class SdkException : Exception
{
    public SdkException(ErrorTypes errorType)
    {
        ErrorType = errorType;
    }

    public ErrorTypes ErrorType { get; }

    #region Nested

    public enum ErrorTypes
    {
        ConnectionFailed,

        WrongAnswer
    }

    #endregion
}
