using System;
using System.Collections.Generic;

namespace DRARELOR.Scan.ClientData.Models.PictureUpload
{
    public class PictureUploadModel { }
    public class PictureUploadModelResult { }
    public class PictureUploadResultDetail { }
    public class PictureUploadSetting { }
    public class PictureUploadPDARequest { }
}
