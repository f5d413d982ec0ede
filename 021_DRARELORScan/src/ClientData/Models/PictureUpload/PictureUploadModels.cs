using System;
using System.Collections.Generic;
using NewLife.Reflection;
using NewLife.Xml;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Models.PictureUpload
{
    /// <summary>一张待上传的面单图片</summary>
    public class PictureUploadModel
    {
        public string source { get; set; }
        public string DeviceSN { get; set; }
        public int siteId { get; set; }
        public string siteCode { get; set; }
        public string manCode { get; set; }
        public string picId { get; set; }
        public string billCode { get; set; }
        public string fileFullName { get; set; }
        public string ext { get; set; }
        public string orignalFileFullName { get; set; }
        public byte[] fileBuffer { get; set; }
        public long orignalFileLength { get; set; }
    }

    /// <summary>上传给 CDN / 图片服务的一张图片</summary>
    public class PictureUploadPDARequest
    {
        public string source { get; set; }
        public string DeviceSN { get; set; }
        public int siteId { get; set; }
        public string siteCode { get; set; }
        public string manCode { get; set; }
        public string picId { get; set; }
        public string billCode { get; set; }
        public string fileFullName { get; set; }
        public string ext { get; set; }
        public string picSuffix { get; set; }
        public byte[] fileBuffer { get; set; }
        public long orignalFileLength { get; set; }
        public string picUrl { get; set; }
        public int imgType { get; set; }
    }

    /// <summary>一张图片的上传结果</summary>
    public class PictureUploadResultDetail
    {
        public string billCode { get; set; }
        public string ext { get; set; }
        public string fileFullName { get; set; }
        public string orignalFileFullName { get; set; }
        public bool status { get; set; }
        public bool isPatternCompany { get; set; }
    }

    /// <summary>图片接口的应答</summary>
    public class PictureUploadModelResult
    {
        public bool status { get; set; }
        public string message { get; set; }
        /// <summary>数据（JSON 文本）</summary>
        public string result { get; set; }
    }

    /// <summary>图片上传设置（Config/PictureUpload.config）</summary>
    [XmlConfigFile("Config/PictureUpload.config", 10_000)]
    public class PictureUploadSetting : XmlConfig<PictureUploadSetting>
    {
        /// <summary>当前配置</summary>
        public static PictureUploadSetting CurrentConfig => Current;

        /// <summary>版本</summary>
        public string Version { get; set; }

        /// <summary>图片服务地址</summary>
        public string CDNService { get; set; }

        /// <summary>Venus 路径前缀</summary>
        public string VenusService { get; set; }

        /// <summary>服务列表</summary>
        public ServiceItem[] Services { get; set; }

        /// <summary>扫描图片目录</summary>
        public string ImgUploadPath { get; set; }

        /// <summary>忽略的目录（逗号分隔）</summary>
        public string IgnoreFilePath { get; set; }

        /// <summary>出错的目录（逗号分隔）</summary>
        public string ErrorFilePath { get; set; }

        /// <summary>只上传多少天内的图片</summary>
        public int MaxUploadPicDate { get; set; } = 3;

        /// <summary>并行上传线程数</summary>
        public int MultThreadNum { get; set; } = 2;

        /// <summary>厂商图片保留天数</summary>
        public int VendorExpiredDate { get; set; } = 7;

        /// <summary>扫描终端图片保留天数</summary>
        public int ScanClientExpiredDate { get; set; } = 7;

        /// <summary>失败重试间隔（毫秒）</summary>
        public string TimeTickRetry { get; set; }

        /// <summary>记住的登录账号（ElbeZa 的登录窗）</summary>
        public string UserName { get; set; }

        /// <summary>是否记住账号</summary>
        public bool RememberMe { get; set; }

        /// <summary>登录令牌</summary>
        public string AccessToken { get; set; }

        /// <summary>刷新令牌</summary>
        public string RefershToken { get; set; }

        /// <summary>获取程序集</summary>
        public static AssemblyX GetAssembly() => AssemblyX.Entry;
    }
}

namespace DRARELOR.Scan.ClientData.Models.PictureUpload
{
    /// <summary>CDN 上传接口的应答：result.fileName 为图片地址</summary>
    public class PictureUploadCDNResponse
    {
        public bool status { get; set; }
        public string message { get; set; }
        public PictureUploadCDNFile result { get; set; }
    }

    public class PictureUploadCDNFile
    {
        public string fileName { get; set; }
    }
}
