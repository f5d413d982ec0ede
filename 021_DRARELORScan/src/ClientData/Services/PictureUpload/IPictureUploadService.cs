using System;
using System.Collections.Generic;
using DRARELOR.Scan.Client.Services.PictureUpload;
using DRARELOR.Scan.ClientData.Models.PictureUpload;

namespace DRARELOR.Scan.ClientData.Services.PictureUpload
{
    /// <summary>图片上传到 CDN</summary>
    public interface IPictureUploadCDNService : IPictureUploadService
    {
        /// <summary>按渠道重新加载配置</summary>
        void ReloadConfig(string channel, bool isDrarelorSCanClient);

        /// <summary>上传图片到 CDN</summary>
        List<PictureUploadResultDetail> PictureUploadCDN(List<PictureUploadModel> pictureUploadModels);

        /// <summary>上报待上传的图片数</summary>
        PictureUploadModelResult FileUploadHeartBeat(int totalFile);
    }
}
