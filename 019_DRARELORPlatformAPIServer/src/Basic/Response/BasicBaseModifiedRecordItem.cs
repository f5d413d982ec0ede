using System;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// Each record describes one changed column: the old and new key/value pairs for the table and
    /// column named.
    /// </summary>
    public class BasicBaseModifiedRecordItem
    {
        /// <summary>
        /// Id
        /// </summary>
        public long? Id
        {
            get;
            set;
        }

        /// <summary>
        /// 表代码
        /// </summary>
        public string TableCode
        {
            get;
            set;
        }

        /// <summary>
        /// 表描述
        /// </summary>
        public string TableDescription
        {
            get;
            set;
        }

        /// <summary>
        /// 列代码
        /// </summary>
        public string ColumnCode
        {
            get;
            set;
        }

        /// <summary>
        /// 列描述
        /// </summary>
        public string ColumnDescription
        {
            get;
            set;
        }

        /// <summary>
        /// 记录内容
        /// </summary>
        public string RecordKey
        {
            get;
            set;
        }

        /// <summary>
        /// 修改前列主键
        /// </summary>
        public string OldKey
        {
            get;
            set;
        }

        /// <summary>
        /// 修改前列值
        /// </summary>
        public string OldValue
        {
            get;
            set;
        }

        /// <summary>
        /// 修改后列主键
        /// </summary>
        public string NewKey
        {
            get;
            set;
        }

        /// <summary>
        /// 修改后列值
        /// </summary>
        public string NewValue
        {
            get;
            set;
        }

        /// <summary>
        /// IP地址
        /// </summary>
        public string IPAddress
        {
            get;
            set;
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime? CreateOn
        {
            get;
            set;
        }

        /// <summary>
        /// 创建人Id
        /// </summary>
        public string CreateUserId
        {
            get;
            set;
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateBy
        {
            get;
            set;
        }
    }
}
