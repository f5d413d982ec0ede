using DotNet.Utilities;

namespace DRARELOR.Scan
{
    /// <summary>Where the client runs: the signed-in user's site (store) code.</summary>
    public static class OperationEnvironment
    {
        public static string GetStoreCode()
        {
            return BaseSystemInfo.UserInfo == null ? string.Empty : BaseSystemInfo.UserInfo.CompanyCode;
        }
    }
}

namespace System
{
    /// <summary>String comparison the import entry uses (ordinal, null-safe).</summary>
    public static class StringExtensions
    {
        public static bool Equals(string left, string right)
        {
            return string.Equals(left, right, StringComparison.Ordinal);
        }
    }
}
