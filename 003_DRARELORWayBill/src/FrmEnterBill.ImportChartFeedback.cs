/*
 * Handles the waybill entry form's toolbar and input events: importing bills, opening the chart
 * and feedback dialogs, and keeping a helper field that mirrors the waybill number in groups of
 * four. The grouping handler and the initializer both do nothing while ActionBarItem is enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using DevExpress.XtraPrinting;
using DRARELOR.Scan;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        private void ImportBillsItemClick(object sender, ItemClickEventArgs e)
        {
            // Users whose company code is either of these two values get a message and no import
            // dialog.
            if (AreStringsEqual(GetUserCompanyCode(GetSystemUserInfo()), "02100"))
            {
                ShowConfirmMessage("上海总部不允许录单", AppMessage.MSG0000,
                                 MessageBoxButtons.OK);
                return;
            }
            if (AreStringsEqual(GetUserCompanyCode(GetSystemUserInfo()), "88888")) { ShowConfirmMessage("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);return; }  
            FrmImportData frmImportData = new FrmImportData();
            SetFormOwner(frmImportData, this);
            // The list refreshes only when the import dialog returns OK; the dialog is released
            // whatever it returns.
            if (frmImportData.ShowDialog() == DialogResult.OK)
            {
                OnRefreshItemClick(null, null);
            }
            ReleaseComponent(frmImportData);
        }

        private void ShowChartItemClick(object sender, ItemClickEventArgs e)
        {
            ShowDialogForm(new FrmEnterBillChart());
        }

        private void WaybillNoChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (ActionBarItem.Enabled)
            {
                return;
            }
            // This emptiness test, like the checks and grouping below, uses the incoming
            // e.NewValue.
            if (string.IsNullOrEmpty(Convert.ToString(e.NewValue).Trim()))
            {
                ResultTextEdit.Visible = false;
                return;
            }
            ResultTextEdit.Visible = true;
            string text = e.NewValue.ToString();
            // At exactly MaxLength characters the helper is hidden and disabled.
            if (text.Length == BillCodeEdit.Properties.MaxLength)
            {
                ResultTextEdit.Enabled = false;
                ResultTextEdit.Visible = false;
                return;
            }
            ResultTextEdit.Enabled = true;
            ResultTextEdit.Visible = true;
            if (text.Length <= 4)
            {
                ResultTextEdit.Text = e.NewValue.ToString();
                return;
            }
            // For a 10-character value, groupCount is 2, giving the groups of characters 1–4 and
            // 5–8; the remaining 2 characters form a third group, joined with single spaces.
            int groupCount = text.Length / 4;
            List<string> groups = new List<string>();
            for (int i = 0; i < groupCount; i++)
            {
                groups.Add(text.Substring(i * 4, 4));
            }
            if (text.Length % 4 != 0)
            {
                groups.Add(text.Substring(groupCount * 4));
            }
            ResultTextEdit.Text = string.Join(" ", groups.ToArray());
        }
        
        private void FeedBackItemClick(object sender, ItemClickEventArgs e)
        {
            ShowDialogForm(new FrmFeedBack());
        }

        private void InitializeInputState(object sender, EventArgs e)
        {
            if (ActionBarItem.Enabled)
            {
                return;
            }
            // The helper starts hidden and disabled until WaybillNoChanging shows it for non-empty
            // text.
            ResultTextEdit.Enabled = false;
            ResultTextEdit.Visible = false;
        }
    }
}
