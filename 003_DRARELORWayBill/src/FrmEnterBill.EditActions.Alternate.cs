/*
 * Toolbar handlers for a bill-entry form: edit the focused grid bill, delete the checked bills,
 * cancel an edit, and reload the grid. Edit and cancel flip the same toolbar items in opposite
 * directions: Confirm, Delete and Modify on one side, Cancel on the other. Cancel does nothing
 * unless an edit has enabled CancelItem. Both run BuildBillEntity with EnterBillCodeText set true
 * and then reset it to false. Delete and load both bind the grid to the "table1Name" table and
 * rewrite the bill-code column summary with the current row count.
 */
namespace DRARELOR.WayBill
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraSplashScreen;
    using DotNet.Business;
    using DotNet.Model;
    using DotNet.Utilities;
    using DotNet.WinForm;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using DRARELOR.WayBill.Model;
    using DRARELOR.WayBill.Utilities;

    /// <summary>
    /// 运单录入
    /// </summary>
    public partial class FrmEnterBill : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 编辑选中运单
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSaveBillClick(object sender, ItemClickEventArgs e)
        {
            // The two placeholders receive the start and end dates of the allowed pickup window
            // computed below.
            string infoFormat = "当前寄件日期不在编辑日期七天范围之内（{0}-{1}），请检查";

            if (this.BillGridView.RowCount <= 0)
            {
                XtraMessageBox.Show("暂无运单数据，请添加", AppMessage.MSG0000);
                return;
            }

            if (this.BillGridView.GetFocusedDataRow() == null)
            {
                return;
            }

            // A COD flag of "1" on the focused row ends the edit before any control state is
            // changed.
            if (this.BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldISCOD).ToString() == "1")
            {
                XtraMessageBox.Show("此单为淘宝/拍拍COD订单，不能修改代收金额。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // This puts the form into editing state, the reverse of what OnCancelBillClick
            // restores.
            ConfirmItem.Enabled = false;
            DeleteBarItem.Enabled = false;
            ModifyItem.Enabled = false;
            CancelItem.Enabled = true;
            BillCodeEdit.Enabled = false;
            // EnterBillCodeText stays true while the editors are refilled and the sub-codes and
            // amount are loaded, and is cleared before the date check.
            EnterBillCodeText = true;
            InitializeAreaEditors();
            BuildBillEntity();

            string billCode = string.Empty;
            // Only sub rows whose BILL_CODE equals the current bill are joined with "/". For
            // example, sub codes A1 and A2 become "A1/A2" in the editor and "A1" and "A2" on
            // separate lines in the tooltip.
            DataTable dt = BillHelper.GetBillSubTable(new string[] { BillCodeEdit.Text });

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr[DRARELOR_BILL_SUBEntity.FieldBILL_CODE].ToString() == BillCodeEdit.Text)
                    {
                        billCode += dr[DRARELOR_BILL_SUBEntity.FieldSUB_CODE] + "/";
                    }
                }

                if (billCode.Length > 0)
                {
                    // This drops the trailing "/" left by the loop. When nothing matched, the
                    // editor keeps its previous value.
                    billCode = billCode.Substring(0, billCode.Length - 1);
                    BillCodeListEdit.EditValue = billCode;
                    BillCodeListEdit.ToolTip = billCode.Replace("/", "\r\n");
                }
            }

            decimal sum = 0;
            // IsStoreBillCode fills sum by reference. When it returns true, the amount editor is
            // enabled with that sum; otherwise it is disabled and cleared.
            if (CommonValidate.IsStoreBillCode(BillCodeEdit.Text.Trim(), ref sum))
            {
                AmountEdit.Enabled = true;
                AmountEdit.EditValue = sum;
            }
            else
            {
                AmountEdit.Enabled = false;
                AmountEdit.Text = string.Empty;
            }

            EnterBillCodeText = false;

            //寄件日期
            DateTime enterOn = DateTime.Parse(PickupDateEdit.Text.Trim());
            // The window starts six days back and is cut to midnight by the format round-trip.
            // Counting today, that is seven calendar days. For example, at 15:00 on the 10th the
            // window runs from the 4th at 00:00 to now, so a pickup on the 3rd triggers the
            // warning and one on the 4th does not.
            DateTime daysRangeDate = DateTime.Now.AddDays(-6);//改为自然7天

            //寄件日期/编辑日期 范围
            DateTime onStartDate = DateTime.Parse(daysRangeDate.ToString(BaseSystemInfo.DateFormat));
            // An out-of-range pickup date only shows a warning; the edit still goes ahead.
            if (enterOn < onStartDate || enterOn > DateTime.Now)
            {
                XtraMessageBox.Show(string.Format(infoFormat, onStartDate.ToString(BaseSystemInfo.DateFormat), DateTime.Now.ToString(BaseSystemInfo.DateFormat)), AppMessage.MSG0000);
            }

            // The phone validation and form-load handlers are called directly with null event args
            // to refresh dependent editors for the loaded bill.
            ValidateSenderPhone(this, null);
            OnFormLoad(this, null);
            // or0vXsteP2 is enabled only while CodeButtonEdit is empty.
            or0vXsteP2.Enabled = string.IsNullOrEmpty(CodeButtonEdit.Text);
            CommonValidate.InitEnable(this, true, false);
            ContactEdit.Focus();
        }

        /// <summary>
        /// 删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeleteBillClick(object sender, ItemClickEventArgs e)
        {
            if (this.BillGridView.RowCount <= 0)
            {
                XtraMessageBox.Show("本地无运单数据，请添加", AppMessage.MSG0000);
                return;
            }

            int i;
            //按单号删除
            List<string> bills = new List<string>();
            Dictionary<string, int> dic = new Dictionary<string, int>();
            // Rows whose Check value is null, or does not parse as true, are skipped. A failed
            // TryParse leaves isCheck false.
            for (i = 0; i < this.BillGridView.RowCount; i++)
            {
                object check = this.BillGridView.GetRowCellValue(i, "Check");
                if (check == null)
                {
                    continue;
                }

                bool isCheck;
                bool.TryParse(check.ToString(), out isCheck);
                if (isCheck)
                {
                    bills.Add(this.BillGridView.GetRowCellValue(i, DRARELOR_BILLEntity.FieldBILL_CODE).ToString());

                    // The first ten characters of CreateOn are taken as the date. Only bills
                    // created today are counted in dic, keyed by that string. For example, three
                    // checked bills created today add up to one entry with a count of 3.
                    string dateTime = this.BillGridView.GetRowCellValue(i, DRARELOR_BILLEntity.FieldCreateOn.ToUpper()).ToString().Substring(0, 10);
                    DateTime count;
                    if (DateTime.TryParse(dateTime, out count)
                        && count.ToString(BaseSystemInfo.DateFormat) == DateTime.Now.ToString(BaseSystemInfo.DateFormat))
                    {
                        if (!dic.Keys.Contains(dateTime))
                        {
                            dic.Add(dateTime, 1);
                        }
                        else
                        {
                            dic[dateTime] = dic[dateTime] + 1;
                        }
                    }
                }
            }
            if (bills.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条运单记录", AppMessage.MSG0000);
                return;
            }
            // The confirmation shows the number of checked bills, and Yes is the default button.
            if (DialogResult.Yes != XtraMessageBox.Show(string.Format("确定删除{0}条运单记录吗？", bills.Count), AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
            {
                return;
            }

            // If the main delete fails, the method stops before sub rows, the form or the counters
            // are touched. The result of DeleteBillSubs is not checked.
            if (!BillHelper.DeleteBills(bills.ToArray()))
            {
                XtraMessageBox.Show("删除失败", AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }

            BillHelper.DeleteBillSubs(bills.ToArray());

            // If the bill shown in the editors was deleted, the bill code is cleared and the form
            // is reset.
            if (bills.Contains(BillCodeEdit.Text.Trim()))
            {
                BillCodeEdit.Text = string.Empty;
                BillCodeEdit.EditValue = null;
                ResetForm(true, false);
            }

            const string Table1Name = "table1Name";
            DataTable dt = Global.ds.Tables[Table1Name];
            // LoadCheckStates runs only when the table is left empty, before the grid is rebound.
            if (dt.Rows.Count == 0)
            {
                LoadCheckStates();
            }
            this.BillGrid.DataSource = dt;
            this.BillGridView.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].Summary[0].DisplayFormat = string.Format("小计{0}条", this.BillGridView.RowCount);

            // Each date's count of deleted bills created today is passed to
            // UpdateEnterCountByDate. This runs only after a successful delete.
            foreach (string s in dic.Keys)
            {
                CommonValidate.UpdateEnterCountByDate(DateTime.Parse(s), dic[s], 0);
            }

            XtraMessageBox.Show(string.Format("成功删除{0}条运单记录", bills.Count), AppMessage.MSG0000, MessageBoxButtons.OK);
        }

        /// <summary>
        /// 取消
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCancelBillClick(object sender, ItemClickEventArgs e)
        {
            // The handler acts only while CancelItem is enabled, which the edit handler sets.
            if (!CancelItem.Enabled)
            {
                return;
            }

            // No is the default button here, so pressing Enter keeps the edit.
            if (XtraMessageBox.Show("确定取消吗？", AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            CodTypeEdit.Visible = false;
            CodTypeEdit.Enabled = false;
            ConfirmItem.Enabled = true;
            DeleteBarItem.Enabled = true;
            ModifyItem.Enabled = true;
            CancelItem.Enabled = false;

            int focusedRowHandle;
            if (this.BillGridView.RowCount > 0)
            {
                EnterBillCodeText = true;
                // The focused row handle is assigned back to itself, and BuildBillEntity is then
                // rerun for that row inside the same EnterBillCodeText bracket used by the edit
                // handler.
                focusedRowHandle = this.BillGridView.FocusedRowHandle;
                this.BillGridView.FocusedRowHandle = focusedRowHandle;
                BuildBillEntity();
                EnterBillCodeText = false;
            }
            else
            {
                // With no rows left, the form is reset instead of rebuilt.
                ResetForm(true, false);
            }

            this.BillCodeEdit.Enabled = true;
            // InitEnable gets false here, where the edit handler passes true.
            CommonValidate.InitEnable(this, false, false);
        }

        /// <summary>
        /// 加载
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLoadBillsClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // EditBarItem is disabled for the whole load and re-enabled on both the success
                // and the failure path.
                EditBarItem.Enabled = false;
                // The wait form is shown only if it is not already visible. DoEvents lets it paint
                // before the table is bound.
                if (!this.LoadingSplash.IsSplashFormVisible)
                {
                    LoadingSplash.ShowWaitForm();
                }
                Application.DoEvents();
                LoadingSplash.SetWaitFormDescription("请稍后");
                LoadingSplash.SetWaitFormCaption("");
                DataTable dt = Global.ds.Tables["table1Name"];
                this.BillGrid.DataSource = dt;
                //修改为小计{X}条
                this.BillGridView.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].Summary[0].DisplayFormat = string.Format("小计{0}条", this.BillGridView.RowCount);
                LoadingSplash.SetWaitFormDescription(string.Format("成功加载{0}条运单记录", dt.Rows.Count));
                // This keeps the success message on screen for one second, blocking the UI thread.
                Thread.Sleep(1000);
                LoadingSplash.CloseWaitForm();
                EditBarItem.Enabled = true;
            }
            catch (Exception ex)
            {
                // On failure the wait form is closed if it is open, and then the exception message
                // is shown.
                if (this.LoadingSplash.IsSplashFormVisible)
                {
                    LoadingSplash.CloseWaitForm();
                }
                EditBarItem.Enabled = true;
                XtraMessageBox.Show(ex.Message, AppMessage.MSG0000);
            }
        }
    }
}
