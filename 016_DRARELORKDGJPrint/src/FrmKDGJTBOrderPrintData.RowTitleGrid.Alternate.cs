/*
 * Fills the order grid from Rows and restores earlier check marks from SelectedRows. BindOrderData
 * copies each item of Rows into a new DataTable that has an unchecked Check column. It makes that
 * table the data source of cbOrderState and then styles the columns of gVRowTitle by name, so
 * those columns must exist once the source is set. It then ticks every grid row whose 订单号 matches
 * an entry of SelectedRows. Focus moves to the first ticked row unless the focused row is already
 * ticked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities;
using DotNet.Model;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using Xilium.CefGlue.WindowsForms;
using Xilium.CefGlue;
using System.Data;

namespace DRARELOR.KDGJPrint
{
      public partial class FrmKDGJTBOrderPrintData : BaseForm
    {
          /// <summary>
          /// Builds a new table on each call, so any check marks held in the previous table are not
          /// carried over unless their orders are also in SelectedRows.
          /// </summary>
          private void BindOrderData()
          {
              DataTable dtRowTitle = new DataTable();
              // Check is the only typed column; the others are added without a type, so they are
              // string columns.
              dtRowTitle.Columns.Add("Check", typeof(bool));
              dtRowTitle.Columns.Add("Id");
              dtRowTitle.Columns.Add("买家昵称");
              dtRowTitle.Columns.Add("订单号");
              dtRowTitle.Columns.Add("运单号");
              dtRowTitle.Columns.Add("大头笔");
              dtRowTitle.Columns.Add("打印状态");
              dtRowTitle.Columns.Add("订单状态");
              dtRowTitle.Columns.Add("收件人姓名");
              dtRowTitle.Columns.Add("收件电话");
              dtRowTitle.Columns.Add("收件省份");
              dtRowTitle.Columns.Add("收件城市");
              dtRowTitle.Columns.Add("收件区县");
              dtRowTitle.Columns.Add("收件人详细地址");
              dtRowTitle.Columns.Add("发件人姓名");
              dtRowTitle.Columns.Add("发件电话");
              dtRowTitle.Columns.Add("发件省份");
              dtRowTitle.Columns.Add("发件城市");
              dtRowTitle.Columns.Add("发件区县");
              dtRowTitle.Columns.Add("发件详细地址");
              dtRowTitle.Columns.Add("下单时间");
              dtRowTitle.Columns.Add("付款时间");
              dtRowTitle.Columns.Add("物流公司");
              dtRowTitle.Columns.Add("买家备注");
              foreach (var item in Rows)
              {
                  DataRow rows = dtRowTitle.NewRow();
                  rows["收件人姓名"] = item.收件人姓名 ;
                  rows["发件人姓名"] = item.发件人姓名;
                  rows["打印状态"] = item.打印状态;
                  // Every row starts unchecked; only the SelectedRows pass at the end sets Check
                  // to true.
                  rows["Check"] = false;
                  rows["付款时间"] = item.付款时间;
                  // Id and 买家昵称 are the only fields turned from null into an empty string; every
                  // other field is copied as it comes.
                  rows["Id"] = item.Id == null ? "" : item.Id;
                  rows["买家昵称"] = item.买家昵称 == null ? "" : item.买家昵称;
                  rows["订单号"] = item.订单号;
                  rows["收件人详细地址"] = item.收件人详细地址;
                  rows["运单号"] = item.运单号;
                  rows["下单时间"] = item.下单时间;
                  rows["收件区县"] = item.收件区县;
                  rows["物流公司"] = item.物流公司;
                  rows["收件电话"] = item.收件电话;
                  rows["发件城市"] = item.发件城市;
                  rows["大头笔"] = item.大头笔;
                  rows["发件省份"] = item.发件省份;
                  rows["买家备注"] = item.买家备注;
                  rows["发件详细地址"] = item.发件详细地址;
                  rows["发件区县"] = item.发件区县;
                  rows["发件电话"] = item.发件电话;
                  rows["收件省份"] = item.收件省份;
                  rows["收件城市"] = item.收件城市;
                  rows["订单状态"] = item.订单状态;
                  dtRowTitle.Rows.Add(rows);

              }
              gVRowTitle.Appearance.HeaderPanel.Font = new Font("Tahoma", 9f);
              gVRowTitle.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
              // gVRowTitle columns are looked up by the DataTable column names right after this
              // assignment, so renaming or removing a column in the table above means changing the
              // matching lookups below too.
              cbOrderState.DataSource = dtRowTitle;
              gVRowTitle.OptionsView.ShowGroupPanel = false;

              // Id is kept in every row but is not shown in the grid.
              gVRowTitle.Columns["Id"].Visible = false;
              gVRowTitle.Columns["Id"].Fixed = FixedStyle.Left;
              // Check and the columns after it, up to 收件人姓名, are pinned to the left. They stay in
              // view while the remaining columns, including the 300-pixel address columns, scroll
              // horizontally.
              gVRowTitle.Columns["Check"].Width = 22;
              gVRowTitle.Columns["Check"].OptionsColumn.AllowSize = false;
              gVRowTitle.Columns["Check"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
              gVRowTitle.Columns["Check"].OptionsColumn.ShowCaption = false;
              gVRowTitle.Columns["Check"].Fixed = FixedStyle.Left;

              // The Count summary on 买家昵称 counts rows, and the text is built from the format, so
              // 25 rows read 读数：25.
              gVRowTitle.Columns["买家昵称"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
              gVRowTitle.Columns["买家昵称"].SummaryItem.DisplayFormat = "读数：{0}";
              gVRowTitle.Columns["买家昵称"].Fixed = FixedStyle.Left; 
              gVRowTitle.Columns["买家昵称"].AppearanceCell.Font = new Font("宋体", 9, System.Drawing.FontStyle.Bold);
              gVRowTitle.Columns["买家昵称"].Width = 80;
              gVRowTitle.Columns["买家昵称"].AppearanceCell.ForeColor = Color.Red;

              gVRowTitle.Columns["订单号"].Width = 120;
              gVRowTitle.Columns["订单号"].Fixed = FixedStyle.Left;   

              gVRowTitle.Columns["运单号"].Width = 100;
              gVRowTitle.Columns["运单号"].Fixed = FixedStyle.Left;

              gVRowTitle.Columns["大头笔"].Width = 80;
              gVRowTitle.Columns["大头笔"].AppearanceCell.Font = new Font("宋体", 9, System.Drawing.FontStyle.Bold);
              gVRowTitle.Columns["大头笔"].AppearanceCell.ForeColor = Color.Red;
              gVRowTitle.Columns["大头笔"].Fixed = FixedStyle.Left;

              gVRowTitle.Columns["打印状态"].Width = 60;
              gVRowTitle.Columns["打印状态"].AppearanceCell.ForeColor = Color.Blue;
              gVRowTitle.Columns["打印状态"].Fixed = FixedStyle.Left; 

              gVRowTitle.Columns["订单状态"].Width = 60;
              gVRowTitle.Columns["订单状态"].AppearanceCell.ForeColor = Color.Green;
              gVRowTitle.Columns["订单状态"].Fixed = FixedStyle.Left;

              gVRowTitle.Columns["收件人姓名"].Fixed = FixedStyle.Left;
              gVRowTitle.Columns["收件人姓名"].AppearanceCell.Font = new Font("宋体", 9, System.Drawing.FontStyle.Bold);
              gVRowTitle.Columns["收件人姓名"].Width = 80;
              gVRowTitle.Columns["收件人姓名"].AppearanceCell.ForeColor = Color.Red;

              gVRowTitle.Columns["收件电话"].Width = 100;

              gVRowTitle.Columns["收件省份"].Width = 80;

              gVRowTitle.Columns["收件城市"].Width = 80;

              gVRowTitle.Columns["收件区县"].Width = 80;

              gVRowTitle.Columns["收件人详细地址"].Width = 300;

              gVRowTitle.Columns["发件人姓名"].Width = 80;

              gVRowTitle.Columns["发件电话"].Width = 100;

              gVRowTitle.Columns["发件省份"].Width = 80;

              gVRowTitle.Columns["发件城市"].Width = 80;

              gVRowTitle.Columns["发件区县"].Width = 80;

              gVRowTitle.Columns["发件详细地址"].Width = 300;

              gVRowTitle.Columns["物流公司"].Width = 80;

              gVRowTitle.Columns["买家备注"].Width = 100;

              gVRowTitle.Columns["下单时间"].Width = 160;
              gVRowTitle.Columns["下单时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";

              gVRowTitle.Columns["付款时间"].Width = 160;
              gVRowTitle.Columns["付款时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";

              // Holds the handle of each row ticked below, in the order the matches are found. The
              // first entry decides where focus goes.
              List<int> checkedHandles = new List<int>();
              if (SelectedRows.Any())
              {
                  // Each selected entry is compared with every grid row, so the work grows as
                  // selected count times row count. If one 订单号 appears in several rows, all of
                  // them are ticked, and duplicate entries in SelectedRows add the same handle
                  // more than once.
                  foreach (var selected in SelectedRows)
                  {
                      for (int i = 0; i < gVRowTitle.RowCount; i++)
                      {
                          // Matching uses only the 订单号 cell text as an exact string comparison.
                          // Rows are visited by visible index 0 to RowCount-1 and turned into
                          // handles.
                          if (gVRowTitle.GetRowCellValue(gVRowTitle.GetRowHandle(i), "订单号").ToString() == selected.订单号)
                          {
                              gVRowTitle.SetRowCellValue(gVRowTitle.GetRowHandle(i), gVRowTitle.Columns["Check"], true);
                              checkedHandles.Add(gVRowTitle.GetRowHandle(i));
                          }
                      }
                  }
                  // When the focused row is already a checked order row, focus stays on it.
                  if (checkedHandles.Contains(gVRowTitle.FocusedRowHandle))
                  {
                  }
                  else if (checkedHandles.Count > 0)
                  {
                      // The first handle comes from the first SelectedRows entry that matched, not
                      // from the topmost row. If SelectedRows lists order B at visible row 3
                      // before order A at visible row 1, focus goes to row 3.
                      gVRowTitle.FocusedRowHandle = checkedHandles.First();
                  }
                  else
                  {
                      // No order row is checked, so focus stays where it is.
                  }
              }
              else
              {
                  // With no earlier selection, focus stays on the current row.
              }
          }
    }
}
