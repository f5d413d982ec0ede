/*
 * Models an upload response made of a message, a nullable status flag and a nested ReturnData
 * holding the stored file's name, group, time used and URL. Both classes are plain property bags
 * over backing fields, and their strings default to empty. Only the outer class carries
 * [Serializable].
 */
using System;
using System.Xml.Serialization;

namespace DRARELOR.TruckWeight.Model
{
    /// <summary>
    /// 图片辅助文件对象，用于json序列化
    /// </summary>
    [Serializable]
    public class PictureUploadResult
    {
        private string _message = System.String.Empty;
        public string message
        {
            get
            {
                return this._message;
            }
            set
            {
                this._message = value;
            }
        }
        /// <summary>
        /// Left unset, the nullable status stays null, which lets a caller tell a response with no
        /// status apart from an explicit false.
        /// </summary>
        private bool? _status;
        public bool? status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }



        /// <summary>
        /// Null until assigned, so callers must check result before reading its fields, for example
        /// on a response that only carried a message.
        /// </summary>
        private PictureUploadResult.ReturnData _result;
        public PictureUploadResult.ReturnData result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }


        /// <summary>
        /// 上传接口反馈签单参数
        /// </summary>
        public class ReturnData
        {
            /// <summary>
            /// ReturnData strings start as String.Empty, so reading fileName or url on a fresh
            /// instance gives an empty string, not null.
            /// </summary>
            private string _fileName = System.String.Empty;
            public string fileName
            {
                get
                {
                    return this._fileName;
                }
                set
                {
                    this._fileName = value;
                }
            }
            private string _group = System.String.Empty;
            public string group
            {
                get
                {
                    return this._group;
                }
                set
                {
                    this._group = value;
                }
            }
            private string _timeUsage = System.String.Empty;
            public string timeUsage
            {
                get
                {
                    return this._timeUsage;
                }
                set
                {
                    this._timeUsage = value;
                }
            }
            private string _url = System.String.Empty;
            public string url
            {
                get
                {
                    return this._url;
                }
                set
                {
                    this._url = value;
                }
            }
        }
    }
}
