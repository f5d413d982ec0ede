/*
 * Models the reply to a picture upload: a message, a nullable status and a nested result record
 * giving file name, group, time used and URL.
 */
using System;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 签收单上传结果信息
    /// </summary>
    [global::System.Serializable]
    public class PictureUploadResult
    {
        public class ReturnData
        {
            public string fileName { get; set; }
            public string group { get; set; }
            public string timeUsage { get; set; }
            public string url { get; set; }

            /// <summary>
            /// Starts all four strings as empty rather than null.
            /// </summary>
            public ReturnData()
            {
                this.timeUsage = string.Empty;
                this.group = string.Empty;
                this.fileName = string.Empty;
                this.url = string.Empty;
            }
        }
        public string message { get; set; }
        public ReturnData result { get; set; }
        /// <summary>
        /// Nullable, so a reply without a status stays null instead of false; result also starts
        /// null, while message starts empty.
        /// </summary>
        public bool? status { get; set; }

        public PictureUploadResult()
        {
            this.message = string.Empty;
        }
    }
}
