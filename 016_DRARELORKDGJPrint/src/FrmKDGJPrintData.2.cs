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
using DRARELOR.KDGJPrint.Utilities.Extention;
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
            if (!F40SZ5DK1Y.IsSplashFormVisible)
            {
                F40SZ5DK1Y.ShowWaitForm();
            }
            F40SZ5DK1Y.SetWaitFormCaption("正在查询,请稍后...");
            F40SZ5DK1Y.SetWaitFormDescription("");

            DataTable dt = SqlHelper.ExecuteDataTable(DBConHelper.DbHelper, string.Format(SqlStrHelper.CmdStrCountDrarelorBillPrinter, cmdStr), dbParameters);
            int recordCount = Convert.ToInt32(dt.Rows[0][0].ToString());
            nbiSqIIYxS.InitPageInfo(nbiSqIIYxS.PageIndex, recordCount);

            bool isBigQuery = cmdStr.Contains("ORDER_NUMBER");
            if (isBigQuery)
            {
                nbiSqIIYxS.PageIndex = 1;
            }
            dt = SqlHelper.ExecuteDataTable(DBConHelper.DbHelper, string.Format(SqlStrHelper.CmdStrPageDrarelorBillPrinter, cmdStr, nbiSqIIYxS.PageSize, (nbiSqIIYxS.PageIndex - 1) * nbiSqIIYxS.PageSize), dbParameters);

            dt.Columns.Add("Check", typeof(bool));
            dt.Columns["Check"].SetOrdinal(0);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["Check"] = false;
            }

            kz.Appearance.HeaderPanel.Font = new Font("Tahoma", 9f);
            kz.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            txtSendName.DataSource = dt;
            kz.OptionsView.ColumnAutoWidth = false;

            #region 列的显示及宽度

            kz.Columns["Id"].Visible = false;
            kz.Columns["Id"].Fixed = FixedStyle.Left;

            kz.Columns["Check"].Width = 22;
            kz.Columns["Check"].OptionsColumn.AllowMove = false;
            kz.Columns["Check"].OptionsColumn.AllowSort = DefaultBoolean.False;
            kz.Columns["Check"].OptionsColumn.AllowSize = false;
            kz.Columns["Check"].Fixed = FixedStyle.Left;

            kz.Columns["订单号"].Width = 120;
            kz.Columns["订单号"].Fixed = FixedStyle.Left;

            kz.Columns["到付款"].Width = 60;
            kz.Columns["到付款"].SummaryItem.SummaryType = SummaryItemType.Sum;
            kz.Columns["到付款"].SummaryItem.DisplayFormat = "合计:{0}";
            kz.Columns["到付款"].Fixed = FixedStyle.Left;

            kz.Columns["代收货款"].Width = 60;
            kz.Columns["代收货款"].SummaryItem.SummaryType = SummaryItemType.Sum;
            kz.Columns["代收货款"].SummaryItem.DisplayFormat = "合计:{0}";
            kz.Columns["代收货款"].Fixed = FixedStyle.Left;

            kz.Columns["运单号"].Width = 100;
            kz.Columns["运单号"].Fixed = FixedStyle.Left;

            kz.Columns["大头笔"].Width = 80;
            kz.Columns["大头笔"].AppearanceCell.Font = new Font("宋体", 9f, FontStyle.Bold);
            kz.Columns["大头笔"].AppearanceCell.ForeColor = Color.Red;
            kz.Columns["大头笔"].Fixed = FixedStyle.Left;

            kz.Columns["收件人姓名"].SummaryItem.SummaryType = SummaryItemType.Count;
            kz.Columns["收件人姓名"].SummaryItem.DisplayFormat = "合计:{0}件";
            kz.Columns["收件人姓名"].Fixed = FixedStyle.Left;
            kz.Columns["收件人姓名"].AppearanceCell.Font = new Font("宋体", 9f, FontStyle.Bold);
            kz.Columns["收件人姓名"].AppearanceCell.ForeColor = Color.Red;
            kz.Columns["收件人姓名"].Width = 80;

            kz.Columns["收件电话"].Width = 100;
            kz.Columns["收件省份"].Width = 80;
            kz.Columns["收件城市"].Width = 80;
            kz.Columns["收件区县"].Width = 80;
            kz.Columns["收件人详细地址"].Width = 300;
            kz.Columns["收件人单位"].Width = 80;
            kz.Columns["收件人邮编"].Width = 80;

            kz.Columns["发件电话"].Width = 100;
            kz.Columns["发件省份"].Width = 80;
            kz.Columns["发件城市"].Width = 80;
            kz.Columns["发件区县"].Width = 80;
            kz.Columns["发件单位"].Width = 80;
            kz.Columns["发件详细地址"].Width = 300;
            kz.Columns["发件邮编"].Width = 80;

            kz.Columns["始发地"].Width = 80;
            kz.Columns["目的地"].Width = 80;
            kz.Columns["品名"].Width = 80;
            kz.Columns["长"].Width = 30;
            kz.Columns["宽"].Width = 30;
            kz.Columns["高"].Width = 30;

            kz.Columns["重量"].Width = 60;
            kz.Columns["重量"].SummaryItem.SummaryType = SummaryItemType.Sum;
            kz.Columns["重量"].SummaryItem.DisplayFormat = "合计:{0}";

            kz.Columns["数量"].Width = 60;
            kz.Columns["数量"].SummaryItem.SummaryType = SummaryItemType.Sum;
            kz.Columns["数量"].SummaryItem.DisplayFormat = "合计:{0}";

            kz.Columns["费用总计"].Width = 60;
            kz.Columns["费用总计"].SummaryItem.SummaryType = SummaryItemType.Sum;
            kz.Columns["费用总计"].SummaryItem.DisplayFormat = "合计:{0}";

            kz.Columns["备注"].Width = 100;
            kz.Columns["口岸"].Width = 60;
            kz.Columns["海外地址"].Width = 100;
            kz.Columns["创建时间"].Width = 160;
            kz.Columns["创建人"].Width = 100;
            kz.Columns["创建时间"].DisplayFormat.FormatString = "yyyy/MM/dd hh:mm:ss";
            #endregion

            #region 初始化选中

            List<int> checkedRowHandles = new List<int>();
            if (dN96GTVJSf.Any())
            {
                foreach (var item in dN96GTVJSf)
                {
                    for (int i = 0; i < kz.DataRowCount; i++)
                    {
                        if (kz.GetRowCellValue(i, "订单号").ToString() == item.OrderNumber)
                        {
                            kz.SetRowCellValue(i, kz.Columns["Check"], true);
                            checkedRowHandles.Add(kz.GetRowHandle(i));
                        }
                    }
                }

                if (checkedRowHandles.Count == kz.RowCount)
                {
                    kz.FocusedRowHandle = kz.RowCount - 1;
                }
                else if (checkedRowHandles.Count > 0)
                {
                    kz.FocusedRowHandle = checkedRowHandles.First();
                }
                else
                {
                    kz.FocusedRowHandle = kz.RowCount - 1;
                }
            }
            else
            {
                kz.FocusedRowHandle = kz.RowCount - 1;
            }

            #endregion

            if (F40SZ5DK1Y != null && F40SZ5DK1Y.IsSplashFormVisible)
            {
                F40SZ5DK1Y.CloseWaitForm();
            }
        }


        #endregion
    }
}
