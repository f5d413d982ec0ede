/*
 * Checks the current user's company code before a waybill import and stops with a message box for
 * two reserved codes. For any other code it opens the customer import dialog as a modal window and
 * reruns the refresh handler only when the dialog returns OK. A separate handler keeps
 * ReceiverMarkCheck the opposite of AgreeCheckEdit.
 */
using System;
using System.Windows.Forms;
using DotNet.WinForm;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.Business;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every change sets ReceiverMarkCheck to the inverse of AgreeCheckEdit, so the two boxes
        /// never end up ticked together.
        /// </summary>
        private void HandleCheckedChanged(object sender, EventArgs e)
        {
            if (this.AgreeCheckEdit.Checked)
            {
                this.ReceiverMarkCheck.Checked = false;
            }
            else
            {
                this.ReceiverMarkCheck.Checked = true;
            }
        }

        private void OnEnterBillItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string companyCode = BaseSystemInfo.UserInfo.CompanyCode;
            // The match is exact, so any other code, including an empty one, goes on to the
            // import.
            if (companyCode == "02100" || companyCode == "88888")
            {
                XtraMessageBox.Show("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }
            // The using block disposes the dialog once it closes, whatever result it returned.
            using (FrmImportDataDRARELORCustomer customer = new FrmImportDataDRARELORCustomer())
            {
                customer.Owner = this;
                if (customer.ShowDialog() == DialogResult.OK)
                {
                    // Calls the refresh handler directly with null sender and arguments.
                    this.OnRefreshItemClick(null, null);
                }
            }
        }

        private void OnNoAction(object sender, EventArgs e)
        {
        }


    }
}
