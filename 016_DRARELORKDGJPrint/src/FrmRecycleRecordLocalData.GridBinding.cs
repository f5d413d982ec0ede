/*
 * Fills the bills grid from a lookup table and sets its column layout: widths, columns pinned to
 * the left edge, highlight fonts and colours, and a date format for the time columns. After the
 * layout is set, it ticks the Check cell of each row whose order number matches the TID of an
 * entry in m_bills. It then moves focus to the first ticked row, or to the last row. SetColumn and
 * SetDateTimeColumn are shared helpers that apply width, pinning and date formatting to one
 * column, found by its field name.
 */
namespace DRARELOR.KDGJPrint
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using DRARELOR.KDGJPrint.Model;

    public partial class FrmRecycleRecordLocalData : AddBillForm.BaseForm
    {
        /// <summary>
        /// A 24-hour pattern shared by the three time columns, so a payment at 2:05 pm shows as
        /// something like 2024/01/31 14:05:00.
        /// </summary>
        private const string DateTimeFormat = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// Assigns the data source before any column is looked up, because every later step finds
        /// its column by its field name in gridViewBills.Columns.
        /// </summary>
        private void BindGridData()
        {
            DataTable table = getlookupTB(true);
            gridViewBills.Appearance.HeaderPanel.Font = new Font("Tahoma", 9f);
            gridViewBills.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            gridControlBills.DataSource = table;
            // With auto width off, the fixed widths set below are kept and the grid scrolls
            // sideways instead of shrinking columns to fit.
            gridViewBills.OptionsView.ColumnAutoWidth = false;

            // Id stays in the grid for data access but is hidden from the user.
            GridColumn idColumn = gridViewBills.Columns["Id"];
            idColumn.Visible = false;
            idColumn.Fixed = FixedStyle.Left;

            // The Check column is a narrow, pinned tick box that the user cannot resize, sort or
            // move.
            GridColumn checkColumn = gridViewBills.Columns["Check"];
            checkColumn.Width = 22;
            checkColumn.OptionsColumn.AllowSize = false;
            checkColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
            checkColumn.OptionsColumn.AllowMove = false;
            checkColumn.Fixed = FixedStyle.Left;

            SetColumn("买家昵称", 120, true);

            GridColumn shopColumn = gridViewBills.Columns["店铺名称"];
            // A Count summary shows the number of rows in the plain {0} format, so 25 rows appear
            // as "25".
            shopColumn.SummaryItem.SummaryType = SummaryItemType.Count;
            shopColumn.SummaryItem.DisplayFormat = "{0}";
            shopColumn.Fixed = FixedStyle.Left;
            shopColumn.AppearanceCell.Font = new Font("宋体", 9f, FontStyle.Bold);
            shopColumn.Width = 120;
            shopColumn.AppearanceCell.ForeColor = Color.Red;

            SetColumn("订单号", 120, true);
            SetColumn("订单类型", 80, true);
            SetColumn("商品信息", 160, false);
            SetColumn("运单号", 100, true);

            GridColumn markColumn = gridViewBills.Columns["大头笔"];
            markColumn.Width = 80;
            markColumn.AppearanceCell.Font = new Font("宋体", 9f, FontStyle.Bold);
            markColumn.AppearanceCell.ForeColor = Color.Red;
            markColumn.Fixed = FixedStyle.Left;

            GridColumn printStateColumn = gridViewBills.Columns["打印状态"];
            printStateColumn.Width = 60;
            printStateColumn.AppearanceCell.ForeColor = Color.Green;
            printStateColumn.Fixed = FixedStyle.Left;

            GridColumn platformStateColumn = gridViewBills.Columns["平台订单状态"];
            platformStateColumn.Width = 60;
            platformStateColumn.AppearanceCell.ForeColor = Color.Blue;
            platformStateColumn.Fixed = FixedStyle.Left;

            GridColumn receiverColumn = gridViewBills.Columns["收件人姓名"];
            receiverColumn.Fixed = FixedStyle.Left;
            receiverColumn.AppearanceCell.Font = new Font("宋体", 9f, FontStyle.Bold);
            receiverColumn.Width = 80;
            receiverColumn.AppearanceCell.ForeColor = Color.Red;

            SetColumn("收件电话", 100, false);
            SetColumn("收件省份", 80, false);
            SetColumn("收件城市", 80, false);
            SetColumn("收件区县", 80, false);
            SetColumn("收件镇街", 80, false);
            SetColumn("收件人详细地址", 300, false);
            SetColumn("物流公司", 80, false);
            SetColumn("面单类型", 80, false);
            SetColumn("代收金额", 80, false);
            SetColumn("到付金额", 80, false);
            SetDateTimeColumn("下单时间");
            SetDateTimeColumn("付款时间");
            SetDateTimeColumn("打印时间");
            SetColumn("买家备注", 100, false);
            SetColumn("发件人姓名", 80, false);
            SetColumn("发件电话", 100, false);
            SetColumn("发件省份", 80, false);
            SetColumn("发件城市", 80, false);
            SetColumn("发件区县", 80, false);
            SetColumn("发件镇街", 80, false);
            SetColumn("发件详细地址", 300, false);
            SetColumn("订单来源", 80, false);

            // Collects the visible index of each row that gets ticked, in the order the matches
            // are found.
            List<int> checkedRows = new List<int>();
            // With no bills to match, focus goes to the last row; if the grid has zero rows, that
            // handle is -1.
            if (!m_bills.Any())
            {
                gridViewBills.FocusedRowHandle = gridViewBills.RowCount - 1;
                return;
            }

            // Compares each bill against every row, so the work grows as bills times rows. A TID
            // that appears on several rows ticks all of them. The 订单号 cell must not be null,
            // because ToString is called on it.
            foreach (DrarelorNewOrderPrintBillEntity bill in m_bills)
            {
                for (int rowHandle = 0; rowHandle < gridViewBills.DataRowCount; rowHandle++)
                {
                    if (gridViewBills.GetRowCellValue(rowHandle, "订单号").ToString() == bill.TID)
                    {
                        gridViewBills.SetRowCellValue(rowHandle, gridViewBills.Columns["Check"], true);
                        checkedRows.Add(gridViewBills.GetVisibleIndex(rowHandle));
                    }
                }
            }

            // The count includes every match, even repeated ones. For example, with 3 rows that
            // all match, focus goes to the last row (index 2). With only some matches, focus goes
            // to the first match found. With no matches, focus falls back to the last row.
            if (checkedRows.Count == gridViewBills.RowCount)
            {
                gridViewBills.FocusedRowHandle = gridViewBills.RowCount - 1;
            }
            else if (checkedRows.Count > 0)
            {
                gridViewBills.FocusedRowHandle = checkedRows.First();
            }
            else
            {
                gridViewBills.FocusedRowHandle = gridViewBills.RowCount - 1;
            }
        }

        /// <summary>
        /// Sets the width and optionally pins the column to the left. Passing false leaves the
        /// current pinning unchanged.
        /// </summary>
        private void SetColumn(string fieldName, int width, bool fixedLeft)
        {
            GridColumn column = gridViewBills.Columns[fieldName];
            column.Width = width;
            if (fixedLeft)
            {
                column.Fixed = FixedStyle.Left;
            }
        }

        /// <summary>
        /// Applies a fixed width of 160 and the shared date-time pattern to a time column.
        /// </summary>
        private void SetDateTimeColumn(string fieldName)
        {
            GridColumn column = gridViewBills.Columns[fieldName];
            column.Width = 160;
            column.DisplayFormat.FormatString = DateTimeFormat;
        }
    }
}
