/*
 * Declares five log severity levels, numbered from 0 (Debug) to 4 (Fatal) in rising order.
 */
using System.Diagnostics;

namespace System
{
    public enum LogLevelEnum
    {
        Debug = 0,
        Info = 1,
        Warn = 2,
        Error = 3,
        Fatal = 4
    }
}
