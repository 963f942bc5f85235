using NLog;

namespace TallaRen.Vesta.Monitoring.Service;

/// <summary>
/// Hands the SDK's log lines on to an NLog logger. The application passes its own logger in, so
/// this class depends on no application type and both apps compile it.
/// </summary>
public sealed class NLogLogger(Logger logger) : TallaRen.Vesta.VestaSdk.ILogger
{
    public void Info(string message) => logger.Info(message);

    public void Warn(string message) => logger.Warn(message);

    public void Error(string message) => logger.Error(message);

    public void Exception(Exception exception) => logger.Error(exception, exception.Message);

    public void Debug(string message) => logger.Debug(message);
}
