using DotNet.Utilities;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 联系人工具类
    /// </summary>
    public class DrarelorContactUtil
    {
        /// <summary>
        /// 运单项目负责人
        /// </summary>
        private static string m_billProjectManagerQQ;

        public static string BillProjectManagerQQ
        {
            get
            {
                // Re-read from app settings on every get. The second argument controls whether the
                // stored value is decrypted.
                string qq = ConfigurationHelper.AppSettings("BillProjectManager", BaseSystemInfo.EncryptDbConnection);
                // An empty or missing setting falls back to the built-in default. The getter
                // overwrites the backing field each time, so it never returns a value assigned
                // through the setter.
                m_billProjectManagerQQ = string.IsNullOrEmpty(qq) ? "100000000" : qq;
                return m_billProjectManagerQQ;
            }
            set { m_billProjectManagerQQ = value; }
        }

        /// <summary>
        /// 运单项目负责人的UserId
        /// </summary>
        private static string m_billProjectManagerUserId;

        public static string BillProjectManagerUserId
        {
            get
            {
                string userId = ConfigurationHelper.AppSettings("BillProjectManagerUserId", BaseSystemInfo.EncryptDbConnection);
                // Same pattern as the QQ property: config first, default only when the setting is
                // null or empty.
                m_billProjectManagerUserId = string.IsNullOrEmpty(userId) ? "102403" : userId; //运单项目负责人
                return m_billProjectManagerUserId;
            }
            set { m_billProjectManagerUserId = value; }
        }

        /// <summary>
        /// 手机端运单图片项目负责人
        /// </summary>
        private static string m_billPictureProjectManagerUserId;

        public static string BillPictureProjectManagerUserId
        {
            get
            {
                string userId = ConfigurationHelper.AppSettings("BillPictureProjectManagerUserId", BaseSystemInfo.EncryptDbConnection);
                // Uses its own config key, separate from BillProjectManagerUserId, so the two ids
                // can differ.
                m_billPictureProjectManagerUserId = string.IsNullOrEmpty(userId) ? "206151" : userId; //运单图片项目负责人
                return m_billPictureProjectManagerUserId;
            }
            set { m_billPictureProjectManagerUserId = value; }
        }

        /// <summary>
        /// 运单项目负责人QQ邮箱格式
        /// </summary>
        public static string BillManagerEmail;

        /// <summary>
        /// The setter calls only reset the backing fields. BillManagerEmail is computed once, here,
        /// from the getter's current config value. Config changes after the type loads do not
        /// update it.
        /// </summary>
        static DrarelorContactUtil()
        {
            BillProjectManagerQQ = string.Empty;
            BillPictureProjectManagerUserId = string.Empty;
            BillProjectManagerUserId = string.Empty;
            // This must run after the QQ getter can resolve config, because it reads the getter
            // rather than the field.
            BillManagerEmail = BillProjectManagerQQ + "@qq.com";
        }
    }
}
