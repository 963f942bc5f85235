/*
 * Log sink with four message levels plus one method taking an exception.
 */
namespace TallaRen.Vesta.VestaSdk;

public interface ILogger
{
	void Info(string message);
	void Warn(string message);
	void Error(string message);
	void Exception(System.Exception exception);
	void Debug(string message);
}
