using NewLife.Log;

namespace DRARELOR.Scan.Update
{
    /// <summary>
    /// Process-wide flags shared between upgrade steps; they start as false and null.
    /// </summary>
    public class SystemInfoHelper
    {
        public static bool UpgradeHasError { get; set; }
        public static string UpgradeErrorMsg { get; set; }

    }
}
