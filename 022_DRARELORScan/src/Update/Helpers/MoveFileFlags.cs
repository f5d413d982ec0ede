using System;

namespace DRARELOR.Scan.Update.Helpers
{
    /// <summary>
    /// These are the flag values of the Win32 MoveFileEx call and can be combined with bitwise OR.
    /// </summary>
    [Flags]
    internal enum MoveFileFlags
    {
        /// <summary>
        /// 目的文件已存在时覆盖
        /// </summary>
        MOVEFILE_REPLACE_EXISTING = 0x00000001,

        /// <summary>
        /// 目的文件在其它驱动器时，按copy+delete方式处理
        /// </summary>
        MOVEFILE_COPY_ALLOWED = 0x00000002,

        /// <summary>
        /// 告诉系统，将操作推迟到系统重启后进行。只用于administrator权限，操作结果保存到注册表
        /// </summary>
        MOVEFILE_DELAY_UNTIL_REBOOT = 0x00000004,

        /// <summary>
        /// 文件实际写入磁盘后才返回
        /// </summary>
        MOVEFILE_WRITE_THROUGH = 0x00000008,

        /// <summary>
        /// The values must stay equal to the Win32 constants because they are passed to the system
        /// as they are.
        /// </summary>
        MOVEFILE_CREATE_HARDLINK = 0x00000010, //在目标和源之间做一个链接
        MOVEFILE_FAIL_IF_NOT_TRACKABLE = 0x00000020 //只用于NTFS。如果无法跟踪，则失败
    }
}
