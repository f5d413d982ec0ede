/*
 * Log severities ordered from Debug (0) upward to Fatal.
 */
namespace System
{
    public enum LogLevelEnum
    {
        Debug = 0,
        Info,
        Warn,
        Error,
        Fatal
    }
}
