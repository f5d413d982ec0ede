/*
 * Formats the bill grid after turning the order list into a data table. The table is handed to the
 * order-state combo box, and each grid column is then looked up by its display name and given a
 * width, left pinning, font, colour or date format. The method only adjusts columns that must
 * already exist in gridViewBills with these exact names; it adds none.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.KDGJPrint.AddBillForm;
using DevExpress.Data;
using DevExpress.XtraTreeList;
using DRARELOR.KDGJUtil;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewAlreadyOrderPrintData : BaseForm
    {
        #region 展示视图操作

        /// <summary>
        /// Every name looked up below must match a column in gridViewBills; the string indexer yields
        /// null for an unknown name, so the property access that follows would throw.
        /// </summary>
        void SetGridView()
        {
            // The table is built here and used only for the combo box; the grid's columns are not
            // taken from it in this method.
            DataTable dataTable = ConvertListToDataTable();
            // The header font and centring apply to every column header, whatever the per-column
            // settings below.
            gridViewBills.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F);
            gridViewBills.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            // The combo box gets the data table here; the grid columns below are found by name on
            // gridViewBills.
            cbOrderState.DataSource = dataTable;
            // With AutoWidth off, printing keeps the widths set below instead of squeezing all
            // columns to the page width, so the 300-pixel address columns print at full size.
            gridViewBills.OptionsPrint.AutoWidth = false;

            //Id
            gridViewBills.Columns["Id"].Visible = false;
            gridViewBills.Columns["Id"].Fixed = FixedStyle.Left;

            // At 22 pixels the column fits little more than a check box; the four settings below
            // stop users from resizing it, grouping by it or dragging it out of the left-pinned
            // block.
            gridViewBills.Columns["Check"].Width = 22;
            gridViewBills.Columns["Check"].OptionsColumn.AllowSize = false;
            gridViewBills.Columns["Check"].OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridViewBills.Columns["Check"].OptionsColumn.AllowMove = false;
            gridViewBills.Columns["Check"].Fixed = FixedStyle.Left;

            //商铺名称
            gridViewBills.Columns["店铺名称"].SummaryItem.SummaryType = SummaryItemType.Count;
            // A Count summary with a bare "{0}" shows just the number of rows, e.g. 15, under the
            // store-name column.
            gridViewBills.Columns["店铺名称"].SummaryItem.DisplayFormat = "{0}";
            gridViewBills.Columns["店铺名称"].Fixed = FixedStyle.Left;
            // The same bold 宋体 9pt blue styling recurs on 大头笔 and 收件人姓名; each assignment builds
            // its own Font object.
            gridViewBills.Columns["店铺名称"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            gridViewBills.Columns["店铺名称"].Width = 120;
            gridViewBills.Columns["店铺名称"].AppearanceCell.ForeColor = Color.Blue;

            //订单号
            gridViewBills.Columns["订单号"].Width = 220;
            // Pinned columns stay in view during horizontal scrolling. Adding up the visible
            // pinned widths gives 22+120+220+80+100+80+60+80+60+120+80 = 1022 pixels (Id is
            // hidden), which is always on screen and leaves less room for the scrolling columns.
            gridViewBills.Columns["订单号"].Fixed = FixedStyle.Left;

            //订单类型
            gridViewBills.Columns["订单类型"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["订单类型"].Width = 80;

            //商品信息
            gridViewBills.Columns["商品信息"].Width = 160;

            //运单号
            gridViewBills.Columns["运单号"].Width = 100;
            gridViewBills.Columns["运单号"].Fixed = FixedStyle.Left;

            //大头笔
            gridViewBills.Columns["大头笔"].Width = 80;
            gridViewBills.Columns["大头笔"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            gridViewBills.Columns["大头笔"].AppearanceCell.ForeColor = Color.Blue;
            gridViewBills.Columns["大头笔"].Fixed = FixedStyle.Left;

            //打印状态
            gridViewBills.Columns["打印状态"].Width = 60;
            // Red marks the two print columns, 打印状态 and 打印次数, while green is used below for the
            // platform order state.
            gridViewBills.Columns["打印状态"].AppearanceCell.ForeColor = Color.Red;
            gridViewBills.Columns["打印状态"].Fixed = FixedStyle.Left;

            gridViewBills.Columns["打印次数"].Width = 80;
            gridViewBills.Columns["打印次数"].AppearanceCell.ForeColor = Color.Red;
            gridViewBills.Columns["打印次数"].Fixed = FixedStyle.Left;

            //平台订单状态
            gridViewBills.Columns["平台订单状态"].Width = 60;
            gridViewBills.Columns["平台订单状态"].AppearanceCell.ForeColor = Color.Green;
            gridViewBills.Columns["平台订单状态"].Fixed = FixedStyle.Left;

            //买家昵称
            gridViewBills.Columns["买家昵称"].Width = 120;
            gridViewBills.Columns["买家昵称"].Fixed = FixedStyle.Left;

            //收件人姓名
            gridViewBills.Columns["收件人姓名"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["收件人姓名"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            gridViewBills.Columns["收件人姓名"].Width = 80;
            gridViewBills.Columns["收件人姓名"].AppearanceCell.ForeColor = Color.Blue;

            //收件电话
            gridViewBills.Columns["收件电话"].Width = 100;
            gridViewBills.Columns["收件省份"].Width = 80;

            //收件城市
            gridViewBills.Columns["收件城市"].Width = 80;
            //收件区县
            gridViewBills.Columns["收件区县"].Width = 80;

            //收件镇街
            gridViewBills.Columns["收件镇街"].Width = 80;

            //收件人详细地址
            gridViewBills.Columns["收件人详细地址"].Width = 300;

            //物流公司
            gridViewBills.Columns["物流公司"].Width = 80;

            //面单类型
            gridViewBills.Columns["面单类型"].Width = 80;

            //代收金额
            gridViewBills.Columns["代收金额"].Width = 80;
            
            //到付金额
            gridViewBills.Columns["到付金额"].Width = 80;

            //订单时间 = 创建时间
            gridViewBills.Columns["下单时间"].Width = 160;
            // The format string only changes the text shown in these cells, not the stored values;
            // 付款时间 and 打印时间 use the same pattern.
            gridViewBills.Columns["下单时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";

            //付款时间
            gridViewBills.Columns["付款时间"].Width = 160;
            gridViewBills.Columns["付款时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";

            //打印时间
            gridViewBills.Columns["打印时间"].Width = 160;
            gridViewBills.Columns["打印时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";

            //买家备注
            gridViewBills.Columns["买家备注"].Width = 100;

            //发件人姓名
            gridViewBills.Columns["发件人姓名"].Width = 80;

            //发件电话
            gridViewBills.Columns["发件电话"].Width = 100;

            //发件省份
            gridViewBills.Columns["发件省份"].Width = 80;

            //发件城市
            gridViewBills.Columns["发件城市"].Width = 80;
            //发件区县
            gridViewBills.Columns["发件区县"].Width = 80;
            //发件镇街
            gridViewBills.Columns["发件镇街"].Width = 80;

            //发件详细地址
            gridViewBills.Columns["发件详细地址"].Width = 300;

            //订单来源
            gridViewBills.Columns["订单来源"].Width = 80;
        }

        #endregion
    }
}
