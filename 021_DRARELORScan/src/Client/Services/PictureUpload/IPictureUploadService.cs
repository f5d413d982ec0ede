using System;
using System.Collections.Generic;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.PictureUpload;

namespace DRARELOR.Scan.Client.Services.PictureUpload
{
    /// <summary>图片上传</summary>
    public interface IPictureUploadService
    {
        /// <summary>上传设置</summary>
        PictureUploadSetting UploadSetting { get; set; }

        /// <summary>扫描终端的设置</summary>
        Setting DrarelorClientSetting { get; set; }

        /// <summary>单号规则</summary>
        DRARELORRegexVO GetDRARELORRegex();

        /// <summary>上传图片</summary>
        List<PictureUploadResultDetail> PictureUpload(List<PictureUploadModel> pictureUploadModels);
    }
}
