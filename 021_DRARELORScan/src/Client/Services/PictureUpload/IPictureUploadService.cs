using System;
using System.Collections.Generic;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.PictureUpload;

namespace DRARELOR.Scan.Client.Services.PictureUpload
{
    /// <summary>图片上传</summary>
    public interface IPictureUploadService
    {
    }
}
