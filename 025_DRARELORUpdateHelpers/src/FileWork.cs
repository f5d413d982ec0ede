/*
 * Declares ConvertType, which names the GZip, BZip2 and Zip formats, and MoveFileFlags, a set of
 * bit flags.
 */
using System;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip;

namespace DRARELOR.Update.Helpers
{
	/// <summary>
	/// 类型转换
	/// </summary>
	public enum ConvertType
    {
		GZip,
		BZip2,
        Zip
    }

    /// <summary>
    /// Each value is a distinct power of two, so flags combine with bitwise or: replace-existing
    /// plus write-through gives 1 | 8 = 9.
    /// </summary>
    [Flags]
    internal enum MoveFileFlags
    {
        MOVEFILE_REPLACE_EXISTING = 1,
        MOVEFILE_COPY_ALLOWED = 2,
        MOVEFILE_DELAY_UNTIL_REBOOT = 4,
        MOVEFILE_WRITE_THROUGH = 8,
        MOVEFILE_CREATE_HARDLINK = 16,
        MOVEFILE_FAIL_IF_NOT_TRACKABLE = 32
    }
}
