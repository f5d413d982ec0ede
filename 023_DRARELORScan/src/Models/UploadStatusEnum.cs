using System.ComponentModel;

namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 描述:网点称重上传状态,值10未上传，值20,已上传,值30上传失败
    /// </summary>
    public enum UploadStatusEnum
    {
        /// <summary>
        /// 未上传
        /// </summary>
        [Description("待处理")]
        Ready = 10,    

        /// <summary>
        /// 已上传
        /// </summary>
        [Description("已上传")]
        Uploaded = 20,  

        /// <summary>
        ///　上传失败
        /// </summary>
        [Description("上传失败")]
        UploadFail = 30   
    }
}
