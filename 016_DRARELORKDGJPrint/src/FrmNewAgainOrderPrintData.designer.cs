using DevExpress.XtraGrid.Columns;
using System.Data;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;

namespace DRARELOR.KDGJPrint
{
    partial class FrmNewAgainOrderPrintData
    {
        private void InitGridColumns()
        {
            #region "初始化列"
            DataTable dtOrderState = GetOrderState();
            gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F);
            gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            cbOrderState.DataSource = dtOrderState;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.Columns["Id"].Visible = false;
            gridView1.Columns["Id"].Fixed = FixedStyle.Left;
            gridView1.Columns["Check"].Width = 22;
            gridView1.Columns["Check"].OptionsColumn.AllowMove = false;
            gridView1.Columns["Check"].OptionsColumn.AllowSort = DefaultBoolean.False;
            gridView1.Columns["Check"].OptionsColumn.AllowSize = false;
            gridView1.Columns["Check"].Fixed = FixedStyle.Left;
            gridView1.Columns["店铺名称"].SummaryItem.SummaryType = SummaryItemType.Count;
            gridView1.Columns["店铺名称"].SummaryItem.DisplayFormat = "{0}";
            gridView1.Columns["店铺名称"].Fixed = FixedStyle.Left;
            gridView1.Columns["店铺名称"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            gridView1.Columns["店铺名称"].Width = 120;
            gridView1.Columns["店铺名称"].AppearanceCell.ForeColor = Color.Blue;
            gridView1.Columns["订单号"].Width = 220;
            gridView1.Columns["订单号"].Fixed = FixedStyle.Left;
            gridView1.Columns["订单类型"].Fixed = FixedStyle.Left;
            gridView1.Columns["订单类型"].Width = 80;
            gridView1.Columns["商品信息"].Width = 160;
            gridView1.Columns["运单号"].Width = 100;
            gridView1.Columns["运单号"].Fixed = FixedStyle.Left;
            gridView1.Columns["大头笔"].Width = 80;
            gridView1.Columns["大头笔"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            gridView1.Columns["大头笔"].AppearanceCell.ForeColor = Color.Blue;
            gridView1.Columns["大头笔"].Fixed = FixedStyle.Left;
            gridView1.Columns["打印状态"].Width = 60;
            gridView1.Columns["打印状态"].AppearanceCell.ForeColor = Color.Green;
            gridView1.Columns["打印状态"].Fixed = FixedStyle.Left;
            gridView1.Columns["平台订单状态"].Width = 60;
            gridView1.Columns["平台订单状态"].AppearanceCell.ForeColor = Color.Red;
            gridView1.Columns["平台订单状态"].Fixed = FixedStyle.Left;
            gridView1.Columns["买家昵称"].Width = 120;
            gridView1.Columns["买家昵称"].Fixed = FixedStyle.Left;
            gridView1.Columns["收件人姓名"].Fixed = FixedStyle.Left;
            gridView1.Columns["收件人姓名"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            gridView1.Columns["收件人姓名"].Width = 80;
            gridView1.Columns["收件人姓名"].AppearanceCell.ForeColor = Color.Blue;
            gridView1.Columns["收件电话"].Width = 100;
            gridView1.Columns["收件省份"].Width = 80;
            gridView1.Columns["收件城市"].Width = 80;
            gridView1.Columns["收件区县"].Width = 80;
            gridView1.Columns["收件镇街"].Width = 80;
            gridView1.Columns["收件人详细地址"].Width = 300;
            gridView1.Columns["物流公司"].Width = 80;
            gridView1.Columns["面单类型"].Width = 80;
            gridView1.Columns["代收金额"].Width = 80;
            gridView1.Columns["到付金额"].Width = 80;
            gridView1.Columns["下单时间"].Width = 160;
            gridView1.Columns["下单时间"].DisplayFormat.FormatString = "yyyy/MM/dd hh:mm:ss";
            gridView1.Columns["付款时间"].Width = 160;
            gridView1.Columns["付款时间"].DisplayFormat.FormatString = "yyyy/MM/dd hh:mm:ss";
            gridView1.Columns["打印时间"].Width = 160;
            gridView1.Columns["打印时间"].DisplayFormat.FormatString = "yyyy/MM/dd hh:mm:ss";
            gridView1.Columns["买家备注"].Width = 100;
            gridView1.Columns["发件人姓名"].Width = 80;
            gridView1.Columns["发件电话"].Width = 100;
            gridView1.Columns["发件省份"].Width = 80;
            gridView1.Columns["发件城市"].Width = 80;
            gridView1.Columns["发件区县"].Width = 80;
            gridView1.Columns["发件镇街"].Width = 80;
            gridView1.Columns["发件详细地址"].Width = 300;
            gridView1.Columns["订单来源"].Width = 80;
            #endregion
        }
    }
}
