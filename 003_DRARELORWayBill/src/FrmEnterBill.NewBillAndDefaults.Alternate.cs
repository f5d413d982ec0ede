/*
 * Handles the waybill entry form's keyboard shortcuts, prepares the form for a new bill, and fills
 * in default sender fields. HandleShortcutKey sends each key combination to one of the form's
 * click handlers, passing a null event argument. Most of those routes run only while a matching
 * toolbar item is enabled, so the toolbar's enabled states decide what the keyboard can do.
 * SaveDefaults and RestoreDefaults copy the goods type and remark through two shared fields.
 * OnNewBillClick and LoadSenderInfo both put DefaultLookupValue into an empty lookup editor.
 */
namespace DRARELOR.WayBill
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraEditors;
    using DotNet.Utilities;
    using DotNet.WinForm;
    using DRARELOR.WayBill.UserControl.ScreenCapturer;
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DRARELOR.WayBill.Utilities;
    using DRARELOR.WayBill.WinFormUtil;

    /// <summary>
    /// 运单录入
    /// </summary>
    public partial class FrmEnterBill : BaseForm
    {
        /// <summary>
        /// Ignores every key while the toolbar is hidden. Each branch returns after its check, so
        /// one key press triggers at most one action. Most branches run their handler only when a
        /// particular toolbar item is enabled. Ctrl+S and Ctrl+Y have no such check, and Ctrl+W
        /// only opens the side panel if it is not already visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleShortcutKey(object sender, KeyEventArgs e)
        {
            if (!this.ToolBar.Visible)
            {
                return;
            }
            if (e.KeyCode == Keys.F3)
            {
                if (this.ConfirmItem.Enabled)
                {
                    this.OnNewBillClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.E && e.Modifiers == Keys.Control)
            {
                if (this.DeleteBarItem.Enabled)
                {
                    this.OnSaveBillClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.D && e.Modifiers == Keys.Control)
            {
                if (this.ModifyItem.Enabled)
                {
                    this.OnDeleteBillClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.F2)
            {
                if (this.ImportBarItem.Enabled)
                {
                    this.UploadBillsItemClick(this, null);
                }
                return;
            }
            // Ctrl+Q and Escape both lead to the same cancel handler.
            if ((e.KeyCode == Keys.Q && e.Modifiers == Keys.Control) || e.KeyCode == Keys.Escape)
            {
                if (this.CancelItem.Enabled)
                {
                    this.CancelItemClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.I && e.Modifiers == Keys.Control)
            {
                if (this.PreviewBarItem.Enabled)
                {
                    this.PreviewItemClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.R && e.Modifiers == Keys.Control)
            {
                if (this.ExportBarItem.Enabled)
                {
                    this.ExportItemClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.B && e.Modifiers == Keys.Control)
            {
                if (this.ScanBarItem.Enabled)
                {
                    this.ScanItemClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.P && e.Modifiers == Keys.Control)
            {
                if (this.CloseBarItem.Enabled)
                {
                    this.PrintBillsItemClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Control)
            {
                if (this.CopyBarItem.Enabled)
                {
                    this.ImportItemClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.F5)
            {
                if (this.EditBarItem.Enabled)
                {
                    this.OnLoadBillsClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.S && e.Modifiers == Keys.Control)
            {
                this.CheckSignedBillOnEnter(this, null);
                return;
            }
            if (e.KeyCode == Keys.Y && e.Modifiers == Keys.Control)
            {
                this.OnImportBarItemClick(this, null);
                return;
            }
            if (e.KeyCode == Keys.W && e.Modifiers == Keys.Control)
            {
                if (this.SidePanel.Visibility != DockVisibility.Visible)
                {
                    this.SidePanel.Visibility = DockVisibility.Visible;
                    this.SidePanel.Show();
                }
                return;
            }
            // The using block disposes the capture dialog. The clipboard is changed only when the
            // dialog returns OK, so a cancelled capture leaves the clipboard as it was.
            if (e.KeyCode == Keys.X && e.Modifiers == Keys.Control)
            {
                using (FrmScreenCapturer capturer = new FrmScreenCapturer())
                if (capturer.ShowDialog() == DialogResult.OK)
                {
                    Clipboard.SetImage(capturer.CapturedImage);
                }
            }
        }

        /// <summary>
        /// For the two listed company codes, the method shows a message saying headquarters may not
        /// enter bills and returns before any editor is touched. Otherwise it enables input and
        /// turns off the confirm, delete and modify items so that only cancel stays available. It
        /// then clears the bill code and resets the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNewBillClick(object sender, ItemClickEventArgs e)
        {
            if (BaseSystemInfo.UserInfo.CompanyCode == "02100" || BaseSystemInfo.UserInfo.CompanyCode == "88888")
            {
                XtraMessageBox.Show("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }
            this.InitializeAreaEditors();
            CommonValidate.InitEnable(this, true, false);
            this.ConfirmItem.Enabled = false;
            this.DeleteBarItem.Enabled = false;
            this.ModifyItem.Enabled = false;
            this.CancelItem.Enabled = true;
            this.BillCodeEdit.Text = string.Empty;
            this.BillCodeEdit.EditValue = null;
            // Convert.ToString turns a null EditValue into an empty string, so a null code counts
            // as empty here. An empty code leads to ResetForm(true, true) followed by
            // ApplyCheckStates. A non-empty code leads to ResetForm(false, false), with no
            // check-state pass.
            if (Convert.ToString(this.CodeButtonEdit.EditValue).Length <= 0)
            {
                this.ResetForm(true, true);
                this.ApplyCheckStates();
            }
            else
            {
                this.ResetForm(false, false);
            }
            // This runs after the reset, so a lookup value that survived the reset is kept, and
            // only an empty one gets the default.
            if (Convert.ToString(this.LookupEdit.EditValue).Length == 0)
            {
                this.LookupEdit.Text = DefaultLookupValue;
            }
            this.GoodsTypeCombo.Text = "物品";
            this.CodAmountEdit.Enabled = false;
            this.MobileEdit.Enabled = false;
            // The bill code editor gets focus so the user can type or scan a number straight away.
            // The SMS subscription tip then shows for 4000 ms under the check box group.
            this.BillCodeEdit.Focus();
            TooltipHelper.ShowTip(this.CheckBoxGroup, null, "短信订阅需要网点自身承担费用，无需订阅请不勾选，并点击保存默认值，点击查看更多", ToolTipLocation.BottomLeft, ToolTipType.Standard, 4000, true, ToolTipIconType.None, null, 0);
            // Debug.WriteLine is conditional on DEBUG, so this line has no effect in release
            // builds.
            Debug.WriteLine("短信订阅需要网点自身承担费用，无需订阅请不勾选，并点击保存默认值，点击查看更多");
        }

        /// <summary>
        /// The casts require both EditValues to be strings or null; any other value type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveDefaults()
        {
            SavedGoodsType = (string) this.GoodsTypeCombo.EditValue;
            SavedRemark = (string) this.ExtraInfoEdit.EditValue;
        }

        /// <summary>
        /// Writes Text, not EditValue. Before SaveDefaults has run, this restores whatever the two
        /// fields start with.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestoreDefaults()
        {
            this.GoodsTypeCombo.Text = SavedGoodsType;
            this.ExtraInfoEdit.Text = SavedRemark;
        }

        /// <summary>
        /// Only the first row of AddressTable is read. With no table or no rows, both address and
        /// contact take the company name. With a row, each field falls back to the company name on
        /// its own when its column is empty. DBNull.ToString() is empty, so a null column also
        /// falls back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSenderInfo()
        {
            try
            {
                if (AddressTable == null || AddressTable.Rows.Count <= 0)
                {
                    this.AddressEdit.Text = BaseSystemInfo.UserInfo.CompanyName;
                    this.ContactEdit.Text = BaseSystemInfo.UserInfo.CompanyName;
                }
                else
                {
                    if (string.IsNullOrEmpty(AddressTable.Rows[0]["ADDRESS"].ToString()))
                    {
                        this.AddressEdit.Text = BaseSystemInfo.UserInfo.CompanyName;
                    }
                    else
                    {
                        this.AddressEdit.Text = AddressTable.Rows[0]["ADDRESS"].ToString();
                    }
                    if (string.IsNullOrEmpty(AddressTable.Rows[0]["FULLNAME"].ToString()))
                    {
                        this.ContactEdit.Text = BaseSystemInfo.UserInfo.CompanyName;
                    }
                    else
                    {
                        this.ContactEdit.Text = AddressTable.Rows[0]["FULLNAME"].ToString();
                    }
                    // The goods type is set only on the branch where a row exists. With no table,
                    // the current goods type stays as it is.
                    this.GoodsTypeCombo.Text = "物品";
                }
                if (Convert.ToString(this.LookupEdit.EditValue).Length == 0)
                {
                    this.LookupEdit.Text = DefaultLookupValue;
                }
            }
            catch (Exception exception)
            {
                // A missing ADDRESS or FULLNAME column throws here. The user then sees a message
                // tagged with this method's name, and any fields already set keep their values.
                BllHelper.ShowExceptionMsg(this, exception, MethodInfo.GetCurrentMethod().Name);
            }
        }
    }
}
