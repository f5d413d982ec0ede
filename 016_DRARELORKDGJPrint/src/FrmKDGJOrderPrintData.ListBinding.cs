/*
 * Loads the order list into the bill grid and sets up how it looks and which rows start ticked.
 * BindListData runs the order query and adds a leading boolean "Check" column to the result. It
 * binds the table, then sets widths, frozen columns, the date format, footer summaries and cell
 * styles by column name. Next it re-ticks rows whose 订单号 matches an entry in checkedOrders and
 * picks the focused row. The header draw handler paints a select-all checkbox on the Check column,
 * ticked when GetCheckedCount equals the grid's row count.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJOrderPrintData : AddBillForm.BaseForm
    {
        #region 绑定订单数据
        #region 方法
        /// <summary>
        /// 查询订单并绑定到视图
        /// </summary>
        private void BindListData()
        {
            // The SQL template is filled with cmdStr and the current user name by string.Format,
            // and dbParameters are passed with it to the query.
            DataTable dt = (DataTable)DBConHelper.DbHelper.ExecuteTable(string.Format(SqlStrHelper.CmdStrForDrarelorOrderBillPrinter, cmdStr, BaseSystemInfo.CurrentUserName), dbParameters);
            // Check exists only in the client-side table, not in the query. SetOrdinal(0) makes it
            // the first column, so the grid creates it leftmost.
            dt.Columns.Add("Check", typeof(bool));
            dt.Columns["Check"].SetOrdinal(0);
            foreach (DataRow dr in dt.Rows)
            {
                // A newly added DataColumn holds DBNull in existing rows, so every row is set to
                // an explicit false before binding.
                dr["Check"] = false;
            }
            gridViewBills.Appearance.Row.Font = new Font("Tahoma", 9F);
            gridViewBills.Appearance.Row.TextOptions.HAlignment = HorzAlignment.Center;
            // Binding makes the grid create its columns from the table. Every name used in
            // Columns[...] below must therefore be a column of the query result.
            gridViewBillsConstrl.DataSource = dt;
            // With auto width off, the widths set below are kept rather than squeezed to fit the
            // view.
            gridViewBills.OptionsView.ColumnAutoWidth = false;

            #region 设置列宽
            // Id stays in the data source and in the grid's columns but is not shown.
            gridViewBills.Columns["Id"].Visible = false;
            gridViewBills.Columns["Id"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["Check"].Width = 22;
            gridViewBills.Columns["Check"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["订单号"].Width = 120;
            gridViewBills.Columns["订单号"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["运单号"].Width = 100;
            gridViewBills.Columns["运单号"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["大头笔"].Width = 80;
            gridViewBills.Columns["大头笔"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["打印状态"].Width = 80;
            gridViewBills.Columns["打印状态"].Fixed = FixedStyle.Left;
            // This column ends the left-frozen group: Check, 订单号, 运单号, 大头笔, 打印状态 and 收件人姓名 stay in
            // view while scrolling sideways. Its width is set further down.
            gridViewBills.Columns["收件人姓名"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["发件省份"].Width = 80;
            gridViewBills.Columns["发件城市"].Width = 80;
            gridViewBills.Columns["发件区县"].Width = 80;
            gridViewBills.Columns["发件电话"].Width = 100;
            gridViewBills.Columns["发件单位"].Width = 80;
            gridViewBills.Columns["始发地"].Width = 80;
            gridViewBills.Columns["发件邮编"].Width = 80;
            gridViewBills.Columns["发件详细地址"].Width = 300;
            gridViewBills.Columns["收件人姓名"].Width = 80;
            gridViewBills.Columns["发件人姓名"].Width = 80;
            gridViewBills.Columns["收件省份"].Width = 80;
            gridViewBills.Columns["收件城市"].Width = 80;
            gridViewBills.Columns["收件区县"].Width = 80;
            gridViewBills.Columns["收件电话"].Width = 100;
            gridViewBills.Columns["收件人详细地址"].Width = 300;
            gridViewBills.Columns["收件人单位"].Width = 80;
            gridViewBills.Columns["目的地"].Width = 80;
            gridViewBills.Columns["收件人邮编"].Width = 80;
            gridViewBills.Columns["品名"].Width = 80;
            gridViewBills.Columns["长"].Width = 30;
            gridViewBills.Columns["宽"].Width = 30;
            gridViewBills.Columns["高"].Width = 30;
            gridViewBills.Columns["重量"].Width = 60;
            gridViewBills.Columns["数量"].Width = 60;
            gridViewBills.Columns["到付款"].Width = 60;
            gridViewBills.Columns["代收货款"].Width = 60;
            gridViewBills.Columns["费用总计"].Width = 60;
            gridViewBills.Columns["备注"].Width = 100;
            gridViewBills.Columns["创建时间"].Width = 160;
            gridViewBills.Columns["创建人"].Width = 100;
            #endregion
            #region 设置显示格式
            GridColumn gc = gridViewBills.Columns["创建时间"];
            // Shows creation time to the second, e.g. 2024/01/05 14:03:09.
            gc.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";
            #endregion
            #region 设置合计栏
            // A Count summary counts rows, so 12 rows display as "共 12 订单". The numeric columns
            // below are summed instead.
            gridViewBills.Columns["收件人姓名"].SummaryItem.SummaryType = SummaryItemType.Count;
            gridViewBills.Columns["收件人姓名"].SummaryItem.DisplayFormat = "共 {0} 订单";
            gridViewBills.Columns["重量"].SummaryItem.SummaryType = SummaryItemType.Sum;
            gridViewBills.Columns["重量"].SummaryItem.DisplayFormat = "{0}";
            gridViewBills.Columns["数量"].SummaryItem.SummaryType = SummaryItemType.Sum;
            gridViewBills.Columns["数量"].SummaryItem.DisplayFormat = "{0}";
            gridViewBills.Columns["到付款"].SummaryItem.SummaryType = SummaryItemType.Sum;
            gridViewBills.Columns["到付款"].SummaryItem.DisplayFormat = "{0}";
            gridViewBills.Columns["代收货款"].SummaryItem.SummaryType = SummaryItemType.Sum;
            gridViewBills.Columns["代收货款"].SummaryItem.DisplayFormat = "{0}";
            gridViewBills.Columns["费用总计"].SummaryItem.SummaryType = SummaryItemType.Sum;
            gridViewBills.Columns["费用总计"].SummaryItem.DisplayFormat = "{0}";
            #endregion* 
            #region 设置标题栏样式
            // The Check column cannot be resized, sorted or moved, so the select-all box drawn in
            // its header stays in the first position.
            gridViewBills.Columns["Check"].OptionsColumn.AllowSize = false;
            gridViewBills.Columns["Check"].OptionsColumn.AllowSort = DefaultBoolean.False;
            gridViewBills.Columns["Check"].OptionsColumn.AllowMove = false;
            gridViewBills.Columns["大头笔"].AppearanceCell.Font = new Font("宋体", 9F, FontStyle.Bold);
            gridViewBills.Columns["大头笔"].AppearanceCell.ForeColor = Color.Red;
            gridViewBills.Columns["打印状态"].AppearanceCell.ForeColor = Color.Blue;
            gridViewBills.Columns["收件人姓名"].AppearanceCell.Font = new Font("宋体", 9F, FontStyle.Bold);
            gridViewBills.Columns["收件人姓名"].AppearanceCell.ForeColor = Color.Red;
            #endregion

            // Collects the row handles ticked in the loop below, so the focused row can be chosen
            // afterwards.
            List<int> chooseRowHanles = new List<int>();
            if (checkedOrders.Any())
            {
                using (var ordersEnumerator = checkedOrders.GetEnumerator())
                {
                    while (ordersEnumerator.MoveNext())
                    {
                        var order = ordersEnumerator.Current;
                        // Each entry in checkedOrders is compared with every row's 订单号, so the
                        // work grows as orders times rows. Each match is ticked and its handle
                        // recorded.
                        for (int rowIndex = 0; rowIndex < gridViewBills.RowCount; rowIndex++)
                        {
                            if (gridViewBills.GetRowCellValue(rowIndex, "订单号").ToString() == order.OrderNumber)
                            {
                                gridViewBills.SetRowCellValue(rowIndex, gridViewBills.Columns["Check"], true);
                                chooseRowHanles.Add(gridViewBills.GetRowHandle(rowIndex));
                            }
                        }
                    }
                }
                // If every data row matched, focus goes to the last row. If only some matched,
                // focus goes to the first recorded match, which follows checkedOrders order. For
                // example, with 5 rows and matches recorded as [3, 1], row 3 is focused. On an
                // empty grid, 0 equals 0 and the focus becomes -1.
                if (chooseRowHanles.Count == gridViewBills.DataRowCount)
                {
                    gridViewBills.FocusedRowHandle = gridViewBills.DataRowCount - 1;
                }
                else if (chooseRowHanles.Count > 0)
                {
                    gridViewBills.FocusedRowHandle = chooseRowHanles.First();
                }
                else
                {
                    // No order in checkedOrders was found among the new rows, so focus falls back
                    // to the last row.
                    gridViewBills.FocusedRowHandle = gridViewBills.DataRowCount - 1;
                }
            }
            else
            {
                // With nothing to re-tick, the last row gets focus. With zero rows this sets the
                // focus to -1.
                gridViewBills.FocusedRowHandle = gridViewBills.DataRowCount - 1;
            }
        }

        /// <summary>
        /// 在选择列的标题上绘制全选框
        /// </summary>
        private void HuanGsGridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // Other senders and other columns return early with Handled left false, so they keep
            // the default header drawing.
            GridView view = sender as GridView;
            if (view == null)
            {
                return;
            }
            if (e.Column != view.Columns["Check"])
            {
                return;
            }
            // Clearing the inner elements drops the default caption and glyphs. DrawObject then
            // paints only the header background, and the checkbox is drawn on top of it.
            e.Info.InnerElements.Clear();
            e.Info.Appearance.ForeColor = Color.Blue;
            e.Painter.DrawObject(e.Info);
            // The tick state is read from gridViewBills rather than the sender. For example, 3
            // checked out of 4 rows draws an unticked box.
            DrawCheckBox(e.Graphics, e.Bounds, GetCheckedCount(gridViewBills) == gridViewBills.RowCount);
            // Handled stops the grid's own header painting, which would otherwise draw over the
            // checkbox.
            e.Handled = true;
        }
        #endregion
        #endregion
    }
}
