using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using DevExpress.Data;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJUtil;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJPrintData : BaseForm
    {
        #region QueryData 查询数据

        void QueryData()
        {
            if (!splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }
            splashScreenManager.SetWaitFormCaption("正在查询,请稍后...");
            splashScreenManager.SetWaitFormDescription("");

            DataTable dt = SqlHelper.ExecuteDataTable(DBConHelper.DbHelper, string.Format(SqlStrHelper.CmdStrCountDrarelorBillPrinter, cmdStr), dbParameters);
            int recordCount = Convert.ToInt32(dt.Rows[0][0].ToString());
            pageCtrl.SetPageCtrl(pageCtrl.PageIndex, recordCount);

            bool isBigQuery = cmdStr.Contains("ORDER_NUMBER");
            if (isBigQuery)
            {
                pageCtrl.PageIndex = 1;
            }
            dt = SqlHelper.ExecuteDataTable(DBConHelper.DbHelper, string.Format(SqlStrHelper.CmdStrPageDrarelorBillPrinter, cmdStr, pageCtrl.PageSize, (pageCtrl.PageIndex - 1) * pageCtrl.PageSize), dbParameters);

            dt.Columns.Add("Check", typeof(bool));
            dt.Columns["Check"].SetOrdinal(0);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["Check"] = false;
            }

            gridView.Appearance.HeaderPanel.Font = new Font("Tahoma", 9f);
            gridView.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            gridControlBills.DataSource = dt;
            gridView.OptionsView.ColumnAutoWidth = false;

            #region 列的显示及宽度

            gridView.Columns["Id"].Visible = false;
            gridView.Columns["Id"].Fixed = FixedStyle.Left;

            gridView.Columns["Check"].Width = 22;
            gridView.Columns["Check"].OptionsColumn.AllowMove = false;
            gridView.Columns["Check"].OptionsColumn.AllowSort = DefaultBoolean.False;
            gridView.Columns["Check"].OptionsColumn.AllowSize = false;
            gridView.Columns["Check"].Fixed = FixedStyle.Left;

            gridView.Columns["订单号"].Width = 120;
            gridView.Columns["订单号"].Fixed = FixedStyle.Left;

            gridView.Columns["到付款"].Width = 60;
            gridView.Columns["到付款"].SummaryItem.SummaryType = SummaryItemType.Sum;
            gridView.Columns["到付款"].SummaryItem.DisplayFormat = "合计:{0}";
            gridView.Columns["到付款"].Fixed = FixedStyle.Left;

            gridView.Columns["代收货款"].Width = 60;
            gridView.Columns["代收货款"].SummaryItem.SummaryType = SummaryItemType.Sum;
            gridView.Columns["代收货款"].SummaryItem.DisplayFormat = "合计:{0}";
            gridView.Columns["代收货款"].Fixed = FixedStyle.Left;

            gridView.Columns["运单号"].Width = 100;
            gridView.Columns["运单号"].Fixed = FixedStyle.Left;

            gridView.Columns["大头笔"].Width = 80;
            gridView.Columns["大头笔"].AppearanceCell.Font = new Font("宋体", 9f, FontStyle.Bold);
            gridView.Columns["大头笔"].AppearanceCell.ForeColor = Color.Red;
            gridView.Columns["大头笔"].Fixed = FixedStyle.Left;

            gridView.Columns["收件人姓名"].SummaryItem.SummaryType = SummaryItemType.Count;
            gridView.Columns["收件人姓名"].SummaryItem.DisplayFormat = "合计:{0}件";
            gridView.Columns["收件人姓名"].Fixed = FixedStyle.Left;
            gridView.Columns["收件人姓名"].AppearanceCell.Font = new Font("宋体", 9f, FontStyle.Bold);
            gridView.Columns["收件人姓名"].AppearanceCell.ForeColor = Color.Red;
            gridView.Columns["收件人姓名"].Width = 80;

            gridView.Columns["收件电话"].Width = 100;
            gridView.Columns["收件省份"].Width = 80;
            gridView.Columns["收件城市"].Width = 80;
            gridView.Columns["收件区县"].Width = 80;
            gridView.Columns["收件人详细地址"].Width = 300;
            gridView.Columns["收件人单位"].Width = 80;
            gridView.Columns["收件人邮编"].Width = 80;

            gridView.Columns["发件电话"].Width = 100;
            gridView.Columns["发件省份"].Width = 80;
            gridView.Columns["发件城市"].Width = 80;
            gridView.Columns["发件区县"].Width = 80;
            gridView.Columns["发件单位"].Width = 80;
            gridView.Columns["发件详细地址"].Width = 300;
            gridView.Columns["发件邮编"].Width = 80;

            gridView.Columns["始发地"].Width = 80;
            gridView.Columns["目的地"].Width = 80;
            gridView.Columns["品名"].Width = 80;
            gridView.Columns["长"].Width = 30;
            gridView.Columns["宽"].Width = 30;
            gridView.Columns["高"].Width = 30;

            gridView.Columns["重量"].Width = 60;
            gridView.Columns["重量"].SummaryItem.SummaryType = SummaryItemType.Sum;
            gridView.Columns["重量"].SummaryItem.DisplayFormat = "合计:{0}";

            gridView.Columns["数量"].Width = 60;
            gridView.Columns["数量"].SummaryItem.SummaryType = SummaryItemType.Sum;
            gridView.Columns["数量"].SummaryItem.DisplayFormat = "合计:{0}";

            gridView.Columns["费用总计"].Width = 60;
            gridView.Columns["费用总计"].SummaryItem.SummaryType = SummaryItemType.Sum;
            gridView.Columns["费用总计"].SummaryItem.DisplayFormat = "合计:{0}";

            gridView.Columns["备注"].Width = 100;
            gridView.Columns["口岸"].Width = 60;
            gridView.Columns["海外地址"].Width = 100;
            gridView.Columns["创建时间"].Width = 160;
            gridView.Columns["创建人"].Width = 100;
            gridView.Columns["创建时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";
            #endregion

            #region 初始化选中

            List<int> checkedRowHandles = new List<int>();
            if (printBillList.Any())
            {
                foreach (var item in printBillList)
                {
                    for (int i = 0; i < gridView.DataRowCount; i++)
                    {
                        if (gridView.GetRowCellValue(i, "订单号").ToString() == item.OrderNumber)
                        {
                            gridView.SetRowCellValue(i, gridView.Columns["Check"], true);
                            checkedRowHandles.Add(gridView.GetRowHandle(i));
                        }
                    }
                }

                if (checkedRowHandles.Count == gridView.RowCount)
                {
                    gridView.FocusedRowHandle = gridView.RowCount - 1;
                }
                else if (checkedRowHandles.Count > 0)
                {
                    gridView.FocusedRowHandle = checkedRowHandles.First();
                }
                else
                {
                    gridView.FocusedRowHandle = gridView.RowCount - 1;
                }
            }
            else
            {
                gridView.FocusedRowHandle = gridView.RowCount - 1;
            }

            #endregion

            if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.CloseWaitForm();
            }
        }


        #endregion
    }
}
