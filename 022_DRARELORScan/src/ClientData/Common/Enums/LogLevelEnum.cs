/*
 * Log severity levels numbered 0 to 4 in the order Debug, Info, Warn, Error, Fatal.
 */
namespace DRARELOR.Scan.ClientData.Common.Enums
{
    public enum LogLevelEnum
    {
        Debug=0,
        Info=1,
        Warn=2,
        Error=3,
        Fatal=4
    }
}
