namespace DRARELOR.CyvaVik.Update
{
    /// <summary>
    /// 升级文件（服务器版本清单中的一项，或本地 LocalUpdate.xml 中已装的文件）
    /// </summary>
    public class FileEntity
    {
        /// <summary>
        /// 文件名（相对程序目录）
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 文件 MD5
        /// </summary>
        public string Hash { get; set; }

        /// <summary>
        /// 文件在文件服务器上的路径（相对 ServerConfig.Url）
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        public int Size { get; set; }
    }
}
