namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// Stand-in for the obfuscator's runtime check that the print-data toolbar calls with a number
    /// (FrmKDGJPrintData.QueryAndUpload.cs); its logic is not in the code. It reports no error, so the buttons run as written.
    /// </summary>
    internal static class AppContext
    {
        internal static bool RegulatePasErr(int code)
        {
            return false;
        }
    }
}
