/*
 * Represents the reply from a large-picture upload: a message string, a nullable status, and a
 * nested ReturnData holding fileName, group, timeUsage and url strings. The outer class is marked
 * [Serializable]. Its members are plain lowercase get/set properties with no logic. Callers must
 * handle status being null and result being null, which both happen until they are assigned.
 */
using System;

namespace DRARELOR.ReceiptEntry.Model
{
    /// <summary>
    /// 大图片上传返回结果类
    /// </summary>
    [Serializable]
    public class PictureUploadResult
    {
        /// <summary>
        /// 消息
        /// </summary>
        private string _message = string.Empty;

        /// <summary>
        /// 消息
        /// </summary>
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// 状态(可为空)
        /// </summary>
        private bool? _status;

        /// <summary>
        /// 状态(可为空)
        /// </summary>
        public bool? status
        {
            // bool? lets a missing status, null, be told apart from an explicit false.
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// The nested type holds the details of the returned file. It has no Serializable attribute
        /// of its own.
        /// </summary>
        public class ReturnData
        {
            /// <summary>
            /// All four ReturnData strings start as string.Empty, so a partly filled result never
            /// yields null from these getters.
            /// </summary>
            private string _fileName = string.Empty;
            private string _group = string.Empty;
            private string _timeUsage = string.Empty;
            private string _url = string.Empty;

            public string fileName
            {
                get { return _fileName; }
                set { _fileName = value; }
            }

            public string group
            {
                get { return _group; }
                set { _group = value; }
            }

            public string timeUsage
            {
                get { return _timeUsage; }
                set { _timeUsage = value; }
            }

            public string url
            {
                get { return _url; }
                set { _url = value; }
            }
        }

        /// <summary>
        /// 返回结果
        /// </summary>
        private ReturnData _result;

        /// <summary>
        /// 返回结果
        /// </summary>
        public ReturnData result
        {
            // Unlike message, which starts empty, result stays null until assigned, so callers
            // must null-check before reading result.url.
            get { return _result; }
            set { _result = value; }
        }
    }
}
