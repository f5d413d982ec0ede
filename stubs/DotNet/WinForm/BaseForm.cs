// Stand-in for DotNet.WinForm.BaseForm, written from this code's calls: the base of the programs' forms, built on the
// DevExpress stand-in's XtraForm. FormOnLoad runs once on Load; ProcessException logs and shows an error; the
// signed-in user is BaseSystemInfo.UserInfo.
using System;
using System.Windows.Forms;
using DotNet.Utilities;

namespace DotNet.WinForm
{
    public class BaseForm : DevExpress.XtraEditors.XtraForm
    {
        private BaseUserInfo userInfo;

        /// <summary>The signed-in site's kind: 1 transfer centre, 0 sorting centre/site.</summary>
        public static int IsCenterOrSiteStatus { get; set; }

        /// <summary>Whether the signed-in site is newly registered (set by the shell at start).</summary>
        public static bool NewOld { get; set; }

        /// <summary>The signed-in site's province.</summary>
        public static string ProvinceId { get; set; } = string.Empty;
        public static string ProvinceName { get; set; } = string.Empty;

        public BaseForm()
        {
            this.Load += new EventHandler(this.BaseForm_Load);
        }

        /// <summary>The signed-in user (BaseSystemInfo.UserInfo unless set for this form).</summary>
        public BaseUserInfo UserInfo
        {
            get { return userInfo ?? BaseSystemInfo.UserInfo; }
            set { userInfo = value; }
        }

        /// <summary>Set when FormOnLoad has run.</summary>
        public bool FormLoaded { get; protected set; }

        /// <summary>Whether the machine is authorised for the form's device jobs.</summary>
        public static bool Authorization { get; set; }

        public string PermissionItemCode { get; set; }

        /// <summary>Set when the program is exiting: a form that hides instead of closing then really closes.</summary>
        public bool ExitApplication { get; set; }

        /// <summary>Set by forms that are only shown as dialogs.</summary>
        public bool ShowDialogOnly { get; set; }

        private void BaseForm_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.FormOnLoad();
                this.SetControlState();
                this.FormLoaded = true;
            }
            catch (Exception exception)
            {
                this.ProcessException(exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>The form's own loading; runs once on Load.</summary>
        public virtual void FormOnLoad()
        {
        }

        /// <summary>Enables/disables the form's controls for its state.</summary>
        public virtual void SetControlState()
        {
        }

        /// <summary>Checks the form's input before saving; true when it may go on.</summary>
        public virtual bool CheckInput()
        {
            return true;
        }

        /// <summary>Shows a form as a dialog and disposes it afterwards.</summary>
        public static DialogResult ShowDialogForm(Form form)
        {
            using (form)
            {
                return form.ShowDialog();
            }
        }

        /// <summary>Logs the exception and shows its message.</summary>
        public virtual void ProcessException(Exception exception)
        {
            LogUtil.WriteException(this.UserInfo, exception, null);
            MessageBox.Show(this, exception.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Logs the exception with the caller's note and shows its message.</summary>
        public virtual void ProcessException(Exception exception, string message)
        {
            LogUtil.WriteException(this.UserInfo, exception, message);
            MessageBox.Show(this, string.IsNullOrEmpty(message) ? exception.Message : message + Environment.NewLine + exception.Message,
                AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
