using DRARELOR.Scan.Client;
using System;

namespace DRARELOR.Scan.ClientData.Models.PictureUpload
{
    /// <summary>
    /// One photo file waiting for upload. FileBuffer holds the bytes in memory, and
    /// OrignalFileLength is kept separately so it can differ from the buffer length.
    /// </summary>
    public class PictureUploadFileInfo
    {
        /// <summary>
        /// 运单号
        /// </summary>
        public string BillCode { get; set; }

        /// <summary>
        /// 文件完整名称
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 文件字节流
        /// </summary>
        public byte[] FileBuffer { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 待解析图片文件大小:实际长度
        /// </summary>
        public long OrignalFileLength { get; set; }

        /// <summary>
        /// 图片解析配置
        /// </summary>
        public Setting ResolveSetting { get;  set; }
    }
}
