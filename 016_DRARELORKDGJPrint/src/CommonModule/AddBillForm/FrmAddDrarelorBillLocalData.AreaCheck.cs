/*
 * Checks the receive-area text on the partial local bill-entry form: blank text is accepted
 * silently, and non-blank text without a hyphen shows a format warning.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Microsoft.Win32;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Business;
using DrarelorPrintBillManager = DRARELOR.KDGJPrint.Manager.DrarelorPrintBillManager;
using DRARELOR.KDGJUtil;
using DevExpress.XtraGrid.Views.Grid;

namespace DRARELOR.KDGJPrint.CommonModule.AddBillForm
{
    /// <summary>
    /// 本地录单
    /// </summary>
    public partial class FrmAddDrarelorBillLocalData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// 测试收件地址
        /// </summary>
        private void TestReceiveAreaData()
        {
            // Trimming first means whitespace-only input counts as blank and skips the format
            // check.
            bool valid = dgvReceiveArea.Text.Trim().Length == 0;
            if (valid)
            {
                return;
            }

            // Only the presence of at least one hyphen is tested, so input such as "x-" passes.
            bool isOne = !dgvReceiveArea.Text.Trim().Contains("-");

            if(isOne){
                // The method only warns and returns nothing, leaving the text unchanged.
                XtraMessageBox.Show("请按照给定的格式填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
