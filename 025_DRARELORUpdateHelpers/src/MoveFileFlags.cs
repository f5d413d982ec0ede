using System;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// MOVEFILE_DELAY_UNTIL_REBOOT不操作目录，会导致文件夹没有删除
    /// </summary>
    [Flags]
    enum MoveFileFlags
    {
        /// <summary>
        /// Values are the Win32 MoveFileEx flag bits, so members combine with bitwise OR.
        /// </summary>
        MOVEFILE_REPLACE_EXISTING = 0x00000001,
        MOVEFILE_COPY_ALLOWED = 0x00000002,
        MOVEFILE_DELAY_UNTIL_REBOOT = 0x00000004,
        MOVEFILE_WRITE_THROUGH = 0x00000008,
        MOVEFILE_CREATE_HARDLINK = 0x00000010,
        MOVEFILE_FAIL_IF_NOT_TRACKABLE = 0x00000020
    }
}
