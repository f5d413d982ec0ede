/*
 * Fills the bill grid with one page of query results, pre-checking rows that are already queued
 * for printing. Bind runs two queries with the same cmdStr filter and dbParameters. The first is a
 * count that sizes the pager, and the second fetches the current page. It then replaces order-type
 * codes and shop ids with display text, sets widths and left pinning on columns looked up by their
 * header names, and picks which row gets focus. A wait form stays visible for the whole run and is
 * closed at the end.
 */
using DotNet.Utilities;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSplashScreen;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using System.Web;
using DRARELOR.KDGJPrint;
using DRARELOR.KDGJPrint.Model;
using Xilium.CefGlue;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.CommonModule;
using System.Data.SqlClient;
namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 存在订单
    /// </summary>
    public partial class FrmLocalPrintData : AddBillForm.BaseForm
    {
		#region  execute Tempbill

        /// <summary>
        /// 绑定
        /// </summary>
        private void Bind()
        {
            DataTable dt;
            int recordCount;
            List<int> seleltedIndex;
            string orderType;
            string shopStore;
            int i;
            int shopIndex;

            // Only show the wait form if one is not already up, but always reset its caption and
            // description so a form that is already open shows the query message.
            if (!splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }
            splashScreenManager.SetWaitFormCaption("正在查询,请稍后...");
            splashScreenManager.SetWaitFormDescription("(若数据多建议缩小时间范围)");

            #region 绑定数据
            // Count query: its table goes to pagingPage with the page size, and the result becomes
            // the total record count that SetPageCtrl uses to size the pager.
            dt = DBConHelper.DbHelper.Fill(string.Format(SqlStrHelper.CmdStrCountLocalDrarelorBillPrinter, cmdStr, PubConstant.BillSourceNameZL), dbParameters);
            recordCount = pagingPage(dt, pageCtrl.PageSize);
            pageCtrl.SetPageCtrl(pageCtrl.PageIndex, recordCount, pageCtrl.PageSize);
            // An order-number filter matches few rows, so the page is reset to 1. Otherwise the
            // offset below could skip past every match; for example, page 3 at size 50 would skip
            // 100 rows.
            if (cmdStr.Contains("ORDER_NUMBER"))
            {
                pageCtrl.PageIndex = 1;
            }
            // Page query: the last two format arguments are the page size and the row offset,
            // (PageIndex - 1) * PageSize, so page 2 at size 50 skips 50 rows.
            dt = DBConHelper.DbHelper.Fill(string.Format(SqlStrHelper.CmdStrPagelocalDrarelorBillPrinter, cmdStr, PubConstant.BillSourceNameZL, pageCtrl.PageSize, (pageCtrl.PageIndex - 1) * pageCtrl.PageSize), dbParameters);
            // The added column starts as DBNull in every row. Moving it to ordinal 0 makes it the
            // grid's first column, and the loop below sets each cell to false.
            dt.Columns.Add("Check", typeof(bool));
            dt.Columns["Check"].SetOrdinal(0);
            #endregion

            #region 绑定订单类型以及店铺
            for (i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["Check"] = false;
                orderType = dt.Rows[i]["订单类型"].ToString();
                shopStore = dt.Rows[i]["店铺"].ToString();
                // Codes "|1", "|0", "2", "|3" and "|4" become display names, with both "|0" and
                // "2" shown as a normal order; any other value, or an empty one, is left
                // unchanged.
                if (!string.IsNullOrEmpty(orderType))
                {
                    if (orderType.Equals("|1"))
                    {
                        dt.Rows[i]["订单类型"] = "代收货款订单";
                    }
                    else if (orderType.Equals("|0"))
                    {
                        dt.Rows[i]["订单类型"] = "普通订单";
                    }
                    else if (orderType.Equals("2"))
                    {
                        dt.Rows[i]["订单类型"] = "普通订单";
                    }
                    else if (orderType.Equals("|3"))
                    {
                        dt.Rows[i]["订单类型"] = "到付订单";
                    }
                    else if (orderType.Equals("|4"))
                    {
                        dt.Rows[i]["订单类型"] = "优鲜送订单";
                    }
                }
                // The stored shop id is replaced by the name of the first ShopInfos entry with the
                // same ShopId; if none matches, the raw id stays in the cell.
                if (!string.IsNullOrEmpty(shopStore) && ShopInfos.Count > 0)
                {
                    for (shopIndex = 0; shopIndex < ShopInfos.Count; shopIndex++)
                    {
                        if (ShopInfos[shopIndex].ShopId == shopStore)
                        {
                            dt.Rows[i]["店铺"] = ShopInfos[shopIndex].ShopName.ToString();
                            break;
                        }
                    }
                }
            }
            #endregion

            #region 设置列
            gridViewBills.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F);
            gridViewBills.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            // The data source is bound before any column is configured, because the column lookups
            // by name below depend on the columns the bound table provides; a header missing from
            // the query result fails at its lookup.
            this.gridControlBills.DataSource = dt;
            gridViewBills.OptionsView.ColumnAutoWidth = false;
            gridViewBills.Columns["Id"].Visible = false;
            gridViewBills.Columns["Id"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["Check"].Width = 22;//固定宽度
            gridViewBills.Columns["Check"].OptionsColumn.AllowSize = false;
            gridViewBills.Columns["Check"].OptionsColumn.AllowSort = DefaultBoolean.False;
            gridViewBills.Columns["Check"].OptionsColumn.AllowMove = false;
            gridViewBills.Columns["Check"].Fixed = FixedStyle.Left;

            gridViewBills.Columns["订单号"].AppearanceCell.BackColor = Color.LightYellow;
            gridViewBills.Columns["订单号"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["订单号"].Width = 120;
            gridViewBills.Columns["店铺"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["店铺"].Width = 80;
            gridViewBills.Columns["订单类型"].Width = 220;
            gridViewBills.Columns["订单类型"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["到付款"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["到付款"].Width = 60;
            gridViewBills.Columns["代收货款"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["代收货款"].Width = 60;
            gridViewBills.Columns["收件人姓名"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["收件人姓名"].AppearanceHeader.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            gridViewBills.Columns["收件人姓名"].AppearanceHeader.ForeColor = Color.Red;
            gridViewBills.Columns["收件人姓名"].Width = 80;

            gridViewBills.Columns["收件电话"].Width = 100;
            gridViewBills.Columns["收件省份"].Width = 80;
            gridViewBills.Columns["收件城市"].Width = 80;
            gridViewBills.Columns["收件区县"].Width = 80;
            gridViewBills.Columns["收件人详细地址"].Width = 300;
            gridViewBills.Columns["收件人单位"].Width = 80;
            gridViewBills.Columns["收件邮编"].Width = 80;

            gridViewBills.Columns["发件人姓名"].Width = 80;
            gridViewBills.Columns["发件电话"].Width = 100;
            gridViewBills.Columns["发件省份"].Width = 80;
            gridViewBills.Columns["发件城市"].Width = 80;
            gridViewBills.Columns["发件区县"].Width = 80;
            gridViewBills.Columns["发件详细地址"].Width = 300;
            gridViewBills.Columns["发件单位"].Width = 80;
            gridViewBills.Columns["发件邮编"].Width = 80;

            gridViewBills.Columns["品名"].Width = 80;
            gridViewBills.Columns["数量"].Width = 60;//固定宽度
            gridViewBills.Columns["数量"].AppearanceCell.BackColor = Color.LightYellow;
            gridViewBills.Columns["备注"].Width = 100;
            gridViewBills.Columns["创建时间"].Width = 160;
            gridViewBills.Columns["创建人"].Width = 100;
            gridViewBills.Columns["创建时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";
            #endregion

            #region 自动选中
            // Every queued bill is compared with every loaded row by order number; each match is
            // checked and its row handle recorded, so a queued bill whose order number is not on
            // this page has no effect.
            seleltedIndex = new List<int>();
            if (queuedPrintBills.Any())
            {
                foreach (DrarelorPrintBillEntity printBill in queuedPrintBills)
                {
                    for (int rowHandle = 0; rowHandle < gridViewBills.DataRowCount; rowHandle++)
                    {
                        if (gridViewBills.GetRowCellValue(rowHandle, "订单号").ToString() == printBill.OrderNumber)
                        {
                            gridViewBills.SetRowCellValue(rowHandle, gridViewBills.Columns["Check"], true);
                            seleltedIndex.Add(rowHandle);
                        }
                    }
                }
                // Focus choice: if every row matched, or no queued bill matched, focus goes to the
                // last row; otherwise it goes to the first matched row. For example, with 5 rows
                // and only row 2 matched, row 2 is focused.
                if (seleltedIndex.Count == gridViewBills.RowCount)
                {
                    gridViewBills.FocusedRowHandle = gridViewBills.RowCount - 1;
                }
                else if (seleltedIndex.Count > 0)
                {
                    gridViewBills.FocusedRowHandle = seleltedIndex.First();
                }
                else
                {
                    gridViewBills.FocusedRowHandle = gridViewBills.RowCount - 1;
                }
            }
            else
            {
                gridViewBills.FocusedRowHandle = gridViewBills.RowCount - 1;
            }
            #endregion

            // The null check and the visibility check make the close a no-op when the wait form is
            // already gone.
            if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.CloseWaitForm();
            }
        }
        #endregion
    }
}
