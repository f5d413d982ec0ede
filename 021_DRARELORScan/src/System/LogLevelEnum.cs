/*
 * Five log levels whose values rise from Debug (0) to Fatal (4).
 */
namespace System
{
	public enum LogLevelEnum
	{
		Debug,
		Info,
		Warn,
		Error,
		Fatal
	}
}
