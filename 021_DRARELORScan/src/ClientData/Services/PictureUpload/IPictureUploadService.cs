using System;
using System.Collections.Generic;
using DRARELOR.Scan.Client.Services.PictureUpload;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.PictureUpload;

namespace DRARELOR.Scan.ClientData.Services.PictureUpload
{
    /// <summary>图片上传到 CDN</summary>
    public interface IPictureUploadCDNService : IPictureUploadService
    {
    }
}
