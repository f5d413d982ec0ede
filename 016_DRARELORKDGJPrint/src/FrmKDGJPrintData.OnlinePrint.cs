/*
 * Handles this form's toolbar, button and key events: online printing of checked grid rows,
 * re-running the query, and Enter-key scan printing. For online printing, each checked row's Id
 * loads a bill entity from the SQLite bill-print database. If any checked row has a blank "大头笔"
 * cell, the whole batch is rejected. Otherwise the loaded list goes to PrintOnline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJPrintData : BaseForm
    { 
         
        private void barButtonOnlinePrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty grid gets the same "select at least one record" prompt as a grid with
            // nothing checked.
            if (gridView.RowCount > 0)
            {
                List<DrarelorPrintBillEntity> billList = new List<DrarelorPrintBillEntity>();
                // The helper is disposed when this using block ends, before PrintOnline runs, so
                // printing works only on entities already loaded.
                using (IDbHelper billPrintDbHelper = DbHelperFactory.GetDbHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString))
                {
                    try
                    {
                        DrarelorPrintBillManager drarelorPrintBillManager = new DrarelorPrintBillManager(billPrintDbHelper);
                        int emptyMarkCount = 0;
                        //获取选中数据
                        for (var i = 0; i < gridView.RowCount; i++)
                        {
                            // Rows whose Check cell is null are skipped. TryParse leaves dms false
                            // for text that is not a boolean, so such rows count as unchecked.
                            var checkValue = gridView.GetRowCellValue(i, gridView.Columns["Check"]);
                            if (checkValue == null)
                            {
                                continue;
                            }
                            bool dms;
                            bool.TryParse(checkValue.ToString(), out dms);
                            if (dms)
                            {
                                var id = gridView.GetRowCellValue(i, "Id");
                                // Blank-mark rows are counted but still loaded. For example, 5
                                // checked rows with 2 blanks give emptyMarkCount 2, and the check
                                // at 51 rejects all 5 without printing.
                                var mark = gridView.GetRowCellValue(i, "大头笔");
                                if (mark == null || string.IsNullOrEmpty(mark.ToString()))
                                {
                                    emptyMarkCount++;
                                }
                                DrarelorPrintBillEntity print = drarelorPrintBillManager.GetObject(id.ToString());
                                billList.Add(print);
                            }
                        }
                        if (emptyMarkCount > 0)
                        {
                            MessageBoxHelper.ShowMessage(string.Format("选择的订单有 {0} 条大头笔为空 请点击系统右上角更新大头笔", emptyMarkCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any error while reading rows or loading entities ends the handler
                        // without printing.
                        ProcessException(ex);
                        return;
                    }
                }
                // The list is empty here when rows exist but none are checked.
                if (billList.Any())
                {//线上打印
                    this.PrintOnline(billList);
                }
                else
                {
                    MessageBoxHelper.ShowMessage("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBoxHelper.ShowMessage("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        private void barButtonEditPrint_ItemClick(object sender, ItemClickEventArgs e)
        { }

        private void button_Click(object sender, EventArgs e)
        {
            this.QueryData();
        }

        private void control_Changed(object sender, EventArgs e)
        { }

        private void BarCode2D_KeyPress(object sender, KeyEventArgs e)
        {
            // Only Enter triggers scan printing, and only while checkEdit is checked.
            if (e.KeyCode == Keys.Return)
            {
                if (!checkEdit.Checked)
                    return;
                if (!string.IsNullOrEmpty(memoEdit.Text))
                {
                    // ScanPrint runs before the memo is cleared, so it still sees the scanned
                    // text.
                    this.ScanPrint();
                }
                memoEdit.Text = memoEdit.Text.Replace("\n", "").Replace("\t", "").Replace("\r", "");//去除换行
                memoEdit.Text = "";
            }
        }
    }
}
