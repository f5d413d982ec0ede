/*
 * Supplies the operations managers' contact details. Each property reads its app setting on every
 * access, falls back to a built-in default when the setting is null or empty, and stores the
 * result in its backing field. BillManagerEmail is built from the QQ number.
 */
using DotNet.Utilities;
namespace DRARELOR.WayBill.Utilities
{
    public class DrarelorContactUtil
    {
        /// <summary>
        /// 运单系统邮箱账号
        /// </summary>
        public static string BillManagerEmail = BillProjectManagerQQ + "@qq.com";
        /// <summary>
        /// 运单运营经理邮箱前缀(邮箱由此前缀 + @qq.com构成)
        /// </summary>
        private static string billProjectManager;
        /// <summary>
        /// 运单运营经理QQ号码
        /// </summary>
        public static string BillProjectManagerQQ
        {
            get
            {
                // The key and BaseSystemInfo.EncryptDbConnection are passed to
                // ConfigurationHelper.AppSettings; a null or empty result selects the default on
                // the next line.
                string oBillProjectManager = ConfigurationHelper.AppSettings("BillProjectManager", BaseSystemInfo.EncryptDbConnection);
                billProjectManager = string.IsNullOrEmpty(oBillProjectManager) ? "123456789" : oBillProjectManager;
                return billProjectManager;
            }
            set { billProjectManager = value; }
        }

        /// <summary>
        /// 运单运营经理企联UserId
        /// </summary>
        private static string billProjectManagerUserId;
        /// <summary>
        /// 运单运营经理企联UserId
        /// </summary>
        public static string BillProjectManagerUserId
        {
            get
            {
                string oBillProjectManager = ConfigurationHelper.AppSettings("BillProjectManagerUserId", BaseSystemInfo.EncryptDbConnection);
                billProjectManagerUserId = string.IsNullOrEmpty(oBillProjectManager) ? "102403" : oBillProjectManager;
                return billProjectManagerUserId;
            }
            set { billProjectManagerUserId = value; }
        }

        /// <summary>
        /// 运单运营经理企联UserId
        /// </summary>
        private static string billPictureProjectManagerUserId;
        /// <summary>
        /// 运单图片运营经理企联UserId
        /// </summary>
        public static string BillPictureProjectManagerUserId
        {
            get
            {
                // This property reads its own key, BillPictureProjectManagerUserId, separate from
                // BillProjectManagerUserId, and has its own default.
                string oBillProjectManager = ConfigurationHelper.AppSettings("BillPictureProjectManagerUserId", BaseSystemInfo.EncryptDbConnection);
                billPictureProjectManagerUserId = string.IsNullOrEmpty(oBillProjectManager) ? "206151" : oBillProjectManager;
                return billPictureProjectManagerUserId;
            }
            set { billPictureProjectManagerUserId = value; }
        }

    }
}
