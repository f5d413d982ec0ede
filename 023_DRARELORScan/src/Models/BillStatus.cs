/*
 * Lists bill states. Values 0 to 3 are the upload states, Waiting and Failed are aliases sharing
 * the values of Ready and Fail, and 100 to 123 form a separate range without 104 or 120.
 */
using System.ComponentModel;

namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 单据状态
    /// </summary>
    public enum BillStatus
    {

        /// <summary>
        /// 待处理
        /// </summary>
        [Description(@"待处理")]
        Ready = 0,
        /// <summary>
        /// 已上传
        /// </summary>
        [Description(@"已上传")]
        Success = 1,
        /// <summary>
        /// 上传失败
        /// </summary>
        [Description(@"上传失败")]
        Fail = 2,
        /// <summary>
        /// 业务异常
        /// </summary>
        [Description(@"业务异常")]
        Fatal = 3,

        // 扫描界面（021）与 ScanService 保存、上报的状态：待处理与上传失败
        [Description(@"待处理")]
        Waiting = Ready,
        /// <summary>
        /// Failed has the value 2, so a stored 2 cannot tell Failed from Fail. Which of the two
        /// names Enum.ToString returns for it is not specified.
        /// </summary>
        [Description(@"上传失败")]
        Failed = Fail,
        // 扫描界面（021）用到的取值
        All_Success = 100,
        Cancel = 101,
        Enter = 102,
        Error = 103,
        Failure = 105,
        Finish = 106,
        Fix = 107,
        None = 108,
        OK = 109,
        Partial_Success = 110,
        Repeat = 111,
        Running = 112,
        ShortPaging = 113,
        SignIn = 114,
        Succeed = 115,
        Unknown = 116,
        UploadSuccess = 117,
        Uploaded = 118,
        WaitUpload = 119,
        丢失 = 121,
        扫描中 = 122,
        错发 = 123,
    }
}
