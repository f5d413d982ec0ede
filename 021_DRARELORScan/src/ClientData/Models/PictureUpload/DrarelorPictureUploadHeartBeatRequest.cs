using System;

namespace DRARELOR.Scan.ClientData.Models.PictureUpload
{
    /// <summary>
    /// 中转图片上传心跳接口请求参数
    /// </summary>
    public class DrarelorPictureUploadHeartBeatRequest
    {
        /// <summary>
        /// 中转场代码
        /// </summary>
        private string _siteCode;

        /// <summary>
        /// 大小件标记
        /// </summary>
        private int _bigOrSmall = 2;

        /// <summary>
        /// 心跳时间
        /// </summary>
        private DateTime _heartbeatTime;

        /// <summary>
        /// 服务器IP地址
        /// </summary>
        private string _serverIp;

        /// <summary>
        /// 服务器端口
        /// </summary>
        private string _serverPort;

        /// <summary>
        /// 服务器MAC地址
        /// </summary>
        private string _serverMac;

        /// <summary>
        /// 客户端版本号
        /// </summary>
        private string _programVersion;

        /// <summary>
        /// 原始图片存储地址
        /// </summary>
        private string _originalPictureStorageAddress;

        /// <summary>
        /// 创建人
        /// </summary>
        private string _createBy;

        /// <summary>
        /// 待上传文件数量
        /// </summary>
        private int _waitUploadFileNumber;

        /// <summary>
        /// 客户端备注
        /// </summary>
        private string _remark;

        /// <summary>
        /// 中转场代码
        /// </summary>
        public string siteCode { get => _siteCode; set => _siteCode = value; }

        /// <summary>
        /// 大小件标记
        /// </summary>
        public int bigOrSmall { get => _bigOrSmall; set => _bigOrSmall = value; }

        /// <summary>
        /// 心跳时间
        /// </summary>
        public DateTime heartbeatTime { get => _heartbeatTime; set => _heartbeatTime = value; }

        /// <summary>
        /// 服务器IP地址
        /// </summary>
        public string serverIp { get => _serverIp; set => _serverIp = value; }

        /// <summary>
        /// 服务器端口
        /// </summary>
        public string serverPort { get => _serverPort; set => _serverPort = value; }

        /// <summary>
        /// 服务器MAC地址
        /// </summary>
        public string serverMac { get => _serverMac; set => _serverMac = value; }

        /// <summary>
        /// 客户端版本号
        /// </summary>
        public string programVersion { get => _programVersion; set => _programVersion = value; }

        /// <summary>
        /// 原始图片存储地址
        /// </summary>
        public string originalPictureStorageAddress { get => _originalPictureStorageAddress; set => _originalPictureStorageAddress = value; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string createBy { get => _createBy; set => _createBy = value; }

        /// <summary>
        /// 待上传文件数量
        /// </summary>
        public int waitUploadFileNumber { get => _waitUploadFileNumber; set => _waitUploadFileNumber = value; }

        /// <summary>
        /// 客户端备注
        /// </summary>
        public string remark { get => _remark; set => _remark = value; }
    }
}
