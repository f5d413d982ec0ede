/*
 * Holds an upgrade reply: the target version, download source, executable to run, a force flag and
 * a description. Version is a plain string, so any comparison with the running version is left to
 * the caller, and Force defaults to false.
 */
using System.Xml.Serialization;

namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 升级响应报文
    /// </summary>
    public class UpgradeResponse
	{
        private string _Version;
        /// <summary>
        /// Kept as a string; nothing here checks that it is a valid address.
        /// </summary>
        private string _Source;
        private string _Executor;
        private bool _Force;
        private string _Description;

        /// <summary>
        /// 版本
        /// </summary>
        public string Version
        {
            get { return this._Version; }
            set { this._Version = value; }
        }

        /// <summary>
        /// 下载地址
        /// </summary>
        public string Source
        {
            get { return this._Source; }
            set { this._Source = value; }
        }

        /// <summary>
        /// 程序
        /// </summary>
        public string Executor
        {
            get { return this._Executor; }
            set { this._Executor = value; }
        }

        /// <summary>
        /// 是否强制升级
        /// </summary>
        public bool Force
        {
            get { return this._Force; }
            set { this._Force = value; }
        }

        /// <summary>
        /// 更新描述
        /// </summary>
        public string Description
        {
            get { return this._Description; }
            set { this._Description = value; }
        }
    }
}
