/*
 * Checks a StandardResult's message for three error codes, shows an error dialog for the first one
 * found, and returns false so the caller can stop; otherwise it returns true.
 */
using System;
using System.Linq;
using DotNet.Utilities;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.Utilities
{
    public class ShowUtilErrorHelper
    {
        #region 根据后台方法返回的StandardResult 中的 msg，进行特定错误的处理，若找到是特定错误的提示则返回False；
        /// <summary>
        /// A null result or null msg counts as no error and returns true.
        /// </summary>
        public static bool ShowUtilError(StandardResult result) {
            if (null != result && null!= result.msg) {
                Boolean containServerException = result.msg.Contains("异常S009");
                Boolean containLoginException = result.msg.Contains("异常S115");
                Boolean containOutPutErr = result.msg.Contains("异常S010");
                // The codes are tested in this order, so a msg containing both S009 and S115 shows
                // only the fixed login-timeout text instead of the server's message.
                if (containServerException) {
                    XtraMessageBox.Show("您的登录已超时，请重新登录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                } else if (containLoginException) {
                    // For S115 and S010 the server's own msg is shown unchanged.
                    XtraMessageBox.Show(result.msg, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                } else if (containOutPutErr)
                {
                    XtraMessageBox.Show(result.msg, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                } else {
                    return true;
                }
            } else {
                return true;
            }
        }
        #endregion
    }
}
