using System;

namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// Describes a requested upload; the existing comment marks Type 0 as a file.
    /// </summary>
    public class CommandUploadModel
    {
        /// <summary>
        ///  0=文件
        /// </summary>
        public int Type { get; set; }

        public string Path { get; set; }

        /// <summary>
        /// Size in bytes, held as long for files over 2 GB.
        /// </summary>
        public long FileSize { get; set; }
    }
}
