// Stand-in for DotNet.Utilities.Validator, written from DRARELOR.KDGJPrint's calls (the order screens' input checks).
namespace DotNet.Utilities
{
    public static class Validator
    {
        /// <summary>空、null 或只有空白</summary>
        public static bool StrIsNullOrEmpty(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
