namespace System
{
    /// <summary>
    /// Values rise with severity from Trace -1 to Fatal 4, so threshold checks can compare them
    /// numerically.
    /// </summary>
    public enum LogLevelEnum
    {
        Trace = -1,
        Debug = 0,
        Info = 1,
        Warn = 2,
        Error = 3,
        Fatal = 4
    }
}
