/*
 * Holds the reply from a picture upload: a nullable status, a message, and a nested ReturnData
 * with the stored file name, group, time used and url. The text members start as empty strings
 * while status and result start as null, so both need a check before the url is used.
 */
using System;

namespace DRARELOR.Scan.Model
{
	/// <summary>
	/// 图片上传接口返回数据实体
	/// </summary>
	[Serializable]
	public class PictureUploadResult
	{
		/// <summary>
		/// 返回数据状态
		/// </summary>       
        private bool? _status;
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        private string _message = String.Empty;
		/// <summary>
		/// 成功或失败
		/// </summary>
        public bool? status
        {
            // Because status is bool?, a reply that never sets it stays null, which is neither
            // success nor failure. HasValue should be tested before Value is read.
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// _result has no initial value, so a reply without a result leaves it null and reading
        /// result.url would throw.
        /// </summary>
        private ReturnData _result;
        /// <summary>
        /// Msg对象
        /// </summary> 
        public ReturnData result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// ReturnData's four strings start empty, so an unset url reads as "" rather than null.
        /// </summary>
        public class ReturnData
        {
            /// <summary>
            /// 上传图片时，返回的文件名
            /// </summary>       
            private string _fileName = String.Empty;
            public string fileName
            {
                get { return _fileName; }
                set { _fileName = value; }
            }
            /// <summary>
            /// 上传图片时，返回的文件组
            /// </summary>       
            private string _group = String.Empty;
            public string group
            {
                get { return _group; }
                set { _group = value; }
            }
            /// <summary>
            /// 上传图片时，返回的时间使用
            /// </summary>       
            private string _timeUsage = String.Empty;
            public string timeUsage
            {
                get { return _timeUsage; }
                set { _timeUsage = value; }
            }
            /// <summary>
            /// 上传图片时，返回的图片上传URL地址
            /// </summary>       
            private string _url = String.Empty;
            public string url
            {
                get { return _url; }
                set { _url = value; }
            }
        }
	} 
}
