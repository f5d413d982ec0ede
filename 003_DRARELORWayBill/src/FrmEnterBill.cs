/*
 * Runs the waybill entry form's toolbar logic. A reset handler refuses two company codes, locks
 * and unlocks toolbar items, clears the form and fills in defaults. A key handler maps function
 * keys and Ctrl combinations to the same toolbar handlers, and each shortcut depends on the
 * enabled state that the reset handler leaves behind. Two helpers copy two field values into form
 * fields and back, and they must be called as a pair. A sender loader fills the address and name
 * boxes from the first row of the customer search, falling back to the user's company name.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.Management;
using System.Windows.Forms;
using DRARELOR.WayBill.Entity;
using DRARELOR.WayBill.Entity.Common;
using DRARELOR.WayBill.Entity.WayBill;
using DRARELOR.WayBill.UserControl.ChiefComplain;
using DRARELOR.WayBill.UserControl.ControlExtension;
using DRARELOR.WayBill.UserControl.microMsg;
using DRARELOR.WayBill.UserControl.MsMqWebapi;
using DRARELOR.WayBill.UserControl.NewVersion;
using DRARELOR.WayBill.UserControl.OrderExpress;
using DRARELOR.WayBill.UserControl.ScreenCapturer;
using DRARELOR.WayBill.UserControl.ValidateValue;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : DotNet.WinForm.BaseForm
    {
        private void OnToolbarItemClick(object sender, ItemClickEventArgs e)
        {
            // Both company codes are refused with the same message, and the form is left untouched
            // because the handler returns before any reset. The user info is looked up again for
            // each check.
            if (GetUserCompanyCode(GetSystemUserInfo()) == "02100")
            {
                ShowConfirmMessage("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }

            if (GetUserCompanyCode(GetSystemUserInfo()) == "88888")
            {
                ShowConfirmMessage("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }

            InitAreaLookups();
            CommonValidate.InitEnable(this, true, false);

            // ActionBarItem, clearButtonItem and ToolbarMenuItem guard F3, Ctrl+E and Ctrl+D, so
            // those shortcuts stop working after this reset. SaveBarButton guards Esc and Ctrl+Q,
            // so cancelling becomes available.
            ActionBarItem.Enabled = false;
            clearButtonItem.Enabled = false;
            ToolbarMenuItem.Enabled = false;
            SaveBarButton.Enabled = true;
            // Both Text and Tag are cleared, so nothing from the previous bill stays attached to
            // the bill code box.
            BillCodeEdit.Text = string.Empty;
            BillCodeEdit.Tag = null;

            // If the customer button still shows text, a partial reset keeps the customer context.
            // Otherwise a full reset runs and the checkbox states are restored afterwards.
            if (CustomerButton.Text.Trim().Length > 0)
            {
                ResetForm(false, false);
            }
            else
            {
                ResetForm(true, true);
                RestoreCheckBoxes();
            }

            // CachedValue is only a fallback. An area the reset left in place is kept, and only a
            // blank or whitespace-only area is filled.
            if (SenderAreaLookUp.Text.Trim().Length == 0)
            {
                SenderAreaLookUp.Text = CachedValue;
            }

            // Set after ResetForm so the reset cannot overwrite the default goods type. The
            // payment and fee boxes are disabled after that same reset.
            GoodsNameCombo.Text = "物品";
            GoodsPaymentText.Enabled = false;
            ToPaymentEdit.Enabled = false;
            BillCodeEdit.Focus();
            // The same notice is shown as a tooltip on checkGroup and then read aloud, so any edit
            // to the wording must be made in both places.
            WinFormUtil.TooltipHelper.ShowTip(checkGroup, null, "短信订阅需要网点自身承担费用，无需订阅请不勾选，并点击保存默认值，点击查看更多", ToolTipLocation.BottomCenter, ToolTipType.Standard, 4000, true, ToolTipIconType.None, null, 0);
            SpeakText("短信订阅需要网点自身承担费用，无需订阅请不勾选，并点击保存默认值，点击查看更多");
        }

        #region 快捷键实现

        private void HandleKeyShortcuts(object sender, KeyEventArgs e)
        {
            // While the status bar is hidden, every shortcut is ignored, including screen capture.
            if (!StatusBar.Visible)
            {
                return;
            }
            //Esc
            if (e.KeyCode == Keys.Escape)
            {
                if (!SaveBarButton.Enabled)
                {
                    return;
                }
                // Every shortcut passes null event args, so the handlers it calls must not read e.
                this.OnCancelEditItemClick(this, null);
            }
            //F2
            if (e.KeyCode == Keys.F2)
            {
                if (!printItem.Enabled)
                {
                    return;
                }
                this.UploadBillsItemClick(this, null);
            }
            //F3
            if (e.KeyCode == Keys.F3)
            {
                if (!ActionBarItem.Enabled)
                {
                    return;
                }
                this.OnToolbarItemClick(this, null);
            }
            //F5
            if (e.KeyCode == Keys.F5)
            {
                if (!loadButtonItem.Enabled)
                {
                    return;
                }
                this.OnRefreshItemClick(this, null);
            }

            // This needs Control alone. Ctrl+Shift+E has Modifiers equal to Control|Shift, so it
            // matches none of these branches.
            if (e.Modifiers == Keys.Control)
            {
                //Ctrl+E
                if (e.KeyCode == Keys.E)
                {
                    if (!clearButtonItem.Enabled)
                    {
                        return;
                    }
                    this.OnAddBillItemClick(this, null);
                }
                //Ctrl+P
                if (e.KeyCode == Keys.P)
                {
                    if (!exitItem.Enabled)
                    {
                        return;
                    }
                    this.OnPrintBillsClick(this, null);
                }
                //Ctrl+Q
                if (e.KeyCode == Keys.Q)
                {
                    // Ctrl+Q uses the same guard and handler as Esc.
                    if (!SaveBarButton.Enabled)
                    {
                        return;
                    }
                    this.OnCancelEditItemClick(this, null);
                }
                //Ctrl+S
                if (e.KeyCode == Keys.S)
                {
                    // Ctrl+S and Ctrl+Y run their handlers with no enabled-state guard.
                    this.LoadBillStatus(this, null);
                }
                //Ctrl+D
                if (e.KeyCode == Keys.D)
                {
                    if (!ToolbarMenuItem.Enabled)
                    {
                        return;
                    }
                    this.OnDeleteBillsItemClick(this, null);
                }
                //Ctrl+Y
                if (e.KeyCode == Keys.Y)
                {
                    this.OnImportTaoBaoClick(this, null);
                }

                //Ctrl+T
                if (e.KeyCode == Keys.T)
                {
                    if (!deleteItem.Enabled)
                    {
                        return;
                    }
                    this.OnImportBillMenuClick(this, null);
                }

                //Ctrl+B
                if (e.KeyCode == Keys.B)
                {
                    if (!queryItem.Enabled)
                    {
                        return;
                    }
                    this.FeedBackItemClick(this, null);
                }

                //Ctrl+R
                if (e.KeyCode == Keys.R)
                {
                    if (!clearItem.Enabled)
                    {
                        return;
                    }
                    this.ShowChartItemClick(this, null);
                }

                //Ctrl+W
                if (e.KeyCode == Keys.W)
                {
                    // This only opens the panel. A second Ctrl+W while the panel is visible does
                    // nothing.
                    if (sidePanel.Visibility == DockVisibility.Visible)
                    {
                        return;
                    }
                    sidePanel.Visibility = DockVisibility.Visible;
                    sidePanel.ShowSliding();
                }

                //Ctrl+I
                if (e.KeyCode == Keys.I)
                {
                    if (!submitItem.Enabled)
                    {
                        return;
                    }
                    this.ImportBillsItemClick(this, null);
                }

                //Ctrl+X  截图
                if (e.KeyCode == Keys.X)
                {
                    using (FrmScreenCapturer current = new FrmScreenCapturer())
                    {
                        // The clipboard is only written when the capture dialog returns OK, so a
                        // cancelled capture leaves it unchanged.
                        if (current.ShowDialog() == DialogResult.OK)
                        {
                            CopyImageToClipboard(GetCapturedImage(current));
                        }
                    }
                }
            }
        }

        #endregion

        private void SaveFormState()
        {
            // BillNoText stores the service type and BillCode stores the consigner text.
            // RestoreFormState reads them back crosswise in the same pairing.
            BillNoText = GoodsNameCombo.Text;
            BillCode = SenderPhoneText.Text;
        }

        private void RestoreFormState()
        {
            GoodsNameCombo.Text = BillNoText;
            SenderPhoneText.Text = BillCode;
        }

        private void LoadSenderInfo()
        {
            try
            {
                // Only the first row is used, even if the search returned several.
                if (searchCustom != null && searchCustom.Rows.Count > 0)
                {
                    // A DBNull cell also converts to an empty string, so a null ADDRESS falls back
                    // to the company name too.
                    if (string.IsNullOrEmpty(searchCustom.Rows[0]["ADDRESS"].ToString()))
                    {
                        SenderAddressEdit.Text = GetUserCompanyName(GetSystemUserInfo());
                    }
                    else
                    {
                        SenderAddressEdit.Text = searchCustom.Rows[0]["ADDRESS"].ToString();
                    }

                    if (string.IsNullOrEmpty(searchCustom.Rows[0]["FULLNAME"].ToString()))
                    {
                        SenderNameText.Text = GetUserCompanyName(GetSystemUserInfo());
                    }
                    else
                    {
                        SenderNameText.Text = searchCustom.Rows[0]["FULLNAME"].ToString();
                    }

                    // The goods type default is set only when a customer row exists. With no rows,
                    // the service type keeps its current text.
                    GoodsNameCombo.Text = "物品";
                }
                else
                {
                    // With a null or empty search result, both the address and the name get the
                    // company name.
                    SenderAddressEdit.Text = GetUserCompanyName(GetSystemUserInfo());
                    SenderNameText.Text = GetUserCompanyName(GetSystemUserInfo());
                }

                // This is the same blank-area fallback as the reset handler, so sender loading
                // also leaves an area that is already chosen unchanged.
                if (SenderAreaLookUp.Text.Trim().Length == 0)
                {
                    SenderAreaLookUp.Text = CachedValue;
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the rows is passed to the form's exception handling
                // instead of being thrown, so the boxes may be left partly filled.
                ProcessFormException(this, ex, GetBillProjectManagerUserId());
            }
        }
    }
}
