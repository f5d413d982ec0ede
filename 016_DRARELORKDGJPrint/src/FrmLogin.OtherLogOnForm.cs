/*
 * Login form handling covering Enter-key login, the password-change round trip, full-screen
 * layout, close-button hover images and exit confirmation, plus a helper that runs one SQL
 * statement against the local SQLite database. Password change reads and fills static state on
 * ManagerHelper: the extended user entity must be loaded first, because its site code drives the
 * site lookup. The change dialog is prefilled from that entity, its edited user and password are
 * copied back, and on success the user's T_CUR_LOGIN rows get live_flag set to 0 through
 * executeSqlite before the login handler runs again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DotNet.Business;
using DotNet.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DRARELOR.KDGJModel.Print;
using DRARELOR.KDGJPrint.Utilities.Cache;
using System.Data;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 登录作业
    /// </summary>
    public partial class FrmLogin : DevExpress.XtraEditors.XtraForm
    {
        #region 回车登录
        /// <summary>
        /// KeyDown事件
        /// </summary>
        private void FrmLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reuses the login button handler, passing the KeyEventArgs through as plain
            // EventArgs.
            if (e.KeyCode == Keys.Enter)
                btnLogin_Click(sender, e);
        }
        #endregion
        #region 密码修改
        /// <summary>
        /// 修改密码
        /// </summary>
        private void tslblChagePsw_Click(object sender, EventArgs e)
        {
            // With no user code there is nothing to look up, so the click does nothing.
            if (txtUserNo.EditValue == null)
                return;
            // Order matters: this fills drarelorElecUserInfoExtendEntity, whose siteCode is then
            // used to fetch the site, whose SITENAME is copied back into the entity.
            DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.SetDrarelorCustomerExtendInfo(txtUserNo.EditValue.ToString());
            DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.siteBusiness = DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.GetDrarelorBaseSite(DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.drarelorElecUserInfoExtendEntity.siteCode);
            DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.drarelorElecUserInfoExtendEntity.siteName = DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.siteBusiness.SITENAME;
            this.Visible = false;
            using (DRARELOR.KDGJPrint.FrmRegPsw oFrmRegPsw = new DRARELOR.KDGJPrint.FrmRegPsw())
            {
                oFrmRegPsw.txtUserNo.Text = DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.drarelorElecUserInfoExtendEntity.userCode;
                oFrmRegPsw.txted_SITECODE.Text = DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.drarelorElecUserInfoExtendEntity.siteCode;
                oFrmRegPsw.txted_SITENAME.Text = DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.drarelorElecUserInfoExtendEntity.siteName;
                oFrmRegPsw.txtPsw.Text = txtPassword.Text;
                oFrmRegPsw.ShowDialog();
                // The dialog's edited values are copied back so the follow-up login uses whatever
                // user and password were entered there.
                txtUserNo.EditValue = oFrmRegPsw.txtUserNo.Text;
                txtPassword.Text = oFrmRegPsw.txtPsw.Text;
                if (oFrmRegPsw.tsbRegSucc)
                {
                    // Single quotes are doubled so a user code such as o'neil stays one SQL string
                    // literal.
                    executeSqlite("UPDATE T_CUR_LOGIN SET live_flag = 0  where login_user_code='" + this.txtUserNo.Text.Trim().Replace("'", "''") + "'");
                    btnLogin_Click(sender, e);
                }
            }
        }
        #endregion
        #region 窗体全屏显示
        private void FrmLogin_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            this.pnlLogin.BackgroundImage = DRARELOR.KDGJPrint.Properties.Resources.denglu_10;
            // The panel keeps a fixed 571x471 size even though the window is maximized.
            this.pnlLogin.Size = new Size(571, 471);
        }
        #endregion
        #region 右上角按钮效果
        private void closeButton_Click(object sender, EventArgs e)
        {
            // Exits only when the user answers Yes.
            if (ShowYesNoAndTips("您确定退出登录吗?") == DialogResult.Yes)
                Application.Exit();
        }
        private void closeButton_MouseEnter(object sender, EventArgs e)
        {
            // Hovering swaps the button image; leaving restores denglu_10.
            this.btnZxdl.BackgroundImage = DRARELOR.KDGJPrint.Properties.Resources.denglu_09;          
        }
        private void closeButton_MouseLeave(object sender, EventArgs e)
        {
            this.btnZxdl.BackgroundImage = DRARELOR.KDGJPrint.Properties.Resources.denglu_10;
        }
        #endregion
        #region 重复登录
        /// <summary>
        /// 执行Sqlite脚本
        /// </summary>
        /// <param name="sqlstr"></param>
        public int executeSqlite(string sqlstr)
        {
            int intresult = 0;
            // The connection string comes from the KDGJ_APP_CONFIG section under
            // Constants.LOCAL_DB_KEY_NAME, and the helper is used through the IDbHelper interface.
            using (DotNet.Utilities.IDbHelper OracleDbHelper = (DotNet.Utilities.IDbHelper)new DRARELOR.KDGJPrint.Utilities.SQLiteDbHelper(DotNet.Utilities.Configs.GetValue("KDGJ_APP_CONFIG", DRARELOR.KDGJPrint.Utilities.Helper.Constants.LOCAL_DB_KEY_NAME)))
            {
                // Any exception is swallowed, so the method returns 0 both on failure and when no
                // rows were affected.
                try
                {
                    OracleDbHelper.Open();
                    intresult = OracleDbHelper.ExecuteNonQuery(sqlstr);
                }
                catch
                { }
                finally
                {
                    // Close runs even after an exception, before the using block disposes the
                    // helper.
                    OracleDbHelper.Close();
                }
            }
            return intresult;
        }
        #endregion
        #region  对话框
        /// <summary>
        /// 询问并提示对话框
        /// </summary>
        public DialogResult ShowYesNoAndTips(string message)
        {
            // Yes/No question box titled with BaseSystemInfo.UserCenterMsgTitle; callers compare
            // the result to DialogResult.Yes.
            return XtraMessageBox.Show(message, BaseSystemInfo.UserCenterMsgTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
        }
        #endregion
    }
}
