/*
 * Sets up the print-data grid and reacts to clicks on it, as one part of the partial form.
 * GridDataBind and GridDataBindSiChuan follow the same sequence. They hand the current data source
 * to updateColumns, bind _ListPrintDataNum, and set column visibility, header style and a sum on
 * ValueAddService. They then rebind the grid to a copy of _customerDt whose DaoCheckMessage codes
 * have been turned into text by MessageType. The two double-click handlers either call GetInitData
 * from the OrderNumber header, or recolour the rows and call ScanPrintingCommon(true) for the
 * focused row. The draw and style handlers number the rows from 1 and tint rows with even handles.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRARELOR.KDGJModel.CS.Search;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Properties;
using DRARELOR.KDGJPrint.Tools;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJUtil.Print;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Business;
using DotNet.Utilities;
using Newtonsoft.Json;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJOrderPrintData : BaseForm
    {
        #region MyRegion

        /// <summary>
        /// 绑定打印数据表格
        /// </summary>
        private void GridDataBind()
        {
            // updateColumns receives whatever source the grid held before this call, because the
            // rebinding happens on the next line.
            updateColumns(gridControlYl.GetDataSource());

            // This binding lasts only until the end of the method, where the grid is rebound to
            // the converted customer table.
            gridControlYl.DataSource = _ListPrintDataNum;

            //取消列的自动宽度;
            gridViewYl.OptionsView.ColumnAutoWidth = false;

           
            gridColumnOrderNumber.Visible = true;
            gridColumnReceiver.Visible = true;
            gridColumnExpressCompanyName.Visible = true;
            gridColumnQuhuoClerkName.Visible = true;
            gridColumnQuhuoTime.Visible = true;
           
            //锁定列;
            gridColumnOrderNumber.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            // Width is set in pixels and only after the column is fixed to the left.
            gridColumnOrderNumber.Width = 120;
           
            //客户姓名;
            var _gridColumnClientName = gridViewYl.Columns["ClientName"];
            // Each column lookup by field name below is used without a null check, so every named
            // column must already exist in gridViewYl at this point.
            _gridColumnClientName.Visible = _StationSetting.ShowUserName;

            //电话;
            var _gridColumnTelephone = gridViewYl.Columns["Telephone"];
            _gridColumnTelephone.Visible = _StationSetting.ShowPhone;

            //地址;
            var _gridColumnAddress = gridViewYl.Columns["Address"];
            _gridColumnAddress.Visible = _StationSetting.ShowAddress;

            //物品类型id;
            var _gridColumnGoodsTypeId = gridViewYl.Columns["GoodsTypeId"];
            // The type id and type name columns are both driven by ShowGoodsType, so they are
            // always shown or hidden together.
            _gridColumnGoodsTypeId.Visible = _StationSetting.ShowGoodsType;

            //物品类型;
            var _gridColumnGoodsTypeName = gridViewYl.Columns["GoodsTypeName"];
            _gridColumnGoodsTypeName.Visible = _StationSetting.ShowGoodsType;

            //到付金额;
            var _gridColumnDaofuYuanJine = gridViewYl.Columns["DaofuYuanJine"];
            _gridColumnDaofuYuanJine.Visible = _StationSetting.ShowChecktoPrice;

            //实际保价金额;
            var _gridColumnPriceInsured = gridViewYl.Columns["PriceInsured"];
            _gridColumnPriceInsured.Visible = _StationSetting.ShowInsurePrice;

            //增值服务单价;
            var _gridColumnValueAddService = gridViewYl.Columns["ValueAddService"];
            _gridColumnValueAddService.Visible = _StationSetting.ShowValueAddService;

            //重量;
            var _gridColumnWeight = gridViewYl.Columns["Weight"];
            _gridColumnWeight.Visible = _StationSetting.ShowGoodsWeight;

            //快递员编号;
            var _gridColumnExpressCode = gridViewYl.Columns["ExpressCode"];
            _gridColumnExpressCode.Visible = _StationSetting.ShowExpressCode;

            // Header font and centring apply to every column header of gridViewYl, not only to the
            // columns configured here.
            gridViewYl.Appearance.HeaderPanel.Font = new Font("微软雅黑", 7.8F);
            gridViewYl.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Editing and sorting are disabled on the order number column; both double-click
            // handlers treat a click on its header as a request to reload through GetInitData.
            gridColumnOrderNumber.OptionsColumn.AllowEdit = false;
            gridColumnOrderNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            gridColumnDaoCheckMessage.OptionsColumn.AllowEdit = false;
            gridColumnDaoCheckMessage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumnDaoCheckMessage.OptionsColumn.AllowEdit = false;
            gridColumnDaoCheckMessage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            gridColumnKuaidiyuanMobile.OptionsColumn.AllowEdit = false;

            //获取总计列;
            var _GridSummarycolumn = gridViewYl.Columns["ValueAddService"];
            //自定义统计格式;
            _GridSummarycolumn.SummaryItem.DisplayFormat = @"运费总计： {0:n2}元";
            //自定义统计类型(求总和)
            _GridSummarycolumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;

            // The status text is written into a copy, so the codes kept in _customerDt itself stay
            // unchanged for later rebinding.
            DataTable dt = _customerDt.Copy();
            foreach (DataRow dr in dt.Rows)
            {
                // Example: a stored "1" becomes 已发件, while a code MessageType does not know, such
                // as "2", is shown as it is.
                dr["DaoCheckMessage"] = MessageType(dr["DaoCheckMessage"].ToString());
            }

            // The caption is taken from GetKuaiDiNumberTypeName on every bind, so it follows
            // whatever that method returns at the time.
            this.gridViewYl.Columns["OrderNumber"].Caption = GetKuaiDiNumberTypeName();//运单编码
            gridViewYl.Appearance.FooterPanel.ForeColor = Color.Blue;

            // This is the data source the user finally sees; the sum footer on ValueAddService is
            // computed over this table.
            gridControlYl.DataSource = dt;
        }

        /// <summary>
        /// 绑定打印数据表格(显示体积列)
        /// </summary>
        private void GridDataBindSiChuan()
        {
            // Same steps as GridDataBind except that the _StationSetting visibility switches are
            // not applied, so those columns keep their current visibility.
            updateColumns(gridControlYl.GetDataSource());

            gridControlYl.DataSource = _ListPrintDataNum;

            //取消列的自动宽度;
            gridViewYl.OptionsView.ColumnAutoWidth = false;

            gridColumnOrderNumber.Visible = true;
            gridColumnReceiver.Visible = true;
            gridColumnExpressCompanyName.Visible = true;
            gridColumnQuhuoClerkName.Visible = true;
            gridColumnQuhuoTime.Visible = true;


            //锁定列;
            gridColumnOrderNumber.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridColumnOrderNumber.Width = 120;

            gridViewYl.Appearance.HeaderPanel.Font = new Font("微软雅黑", 7.8F);
            gridViewYl.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumnOrderNumber.OptionsColumn.AllowEdit = false;
            gridColumnOrderNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            gridColumnDaoCheckMessage.OptionsColumn.AllowEdit = false;
            gridColumnDaoCheckMessage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumnDaoCheckMessage.OptionsColumn.AllowEdit = false;
            gridColumnDaoCheckMessage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            gridColumnKuaidiyuanMobile.OptionsColumn.AllowEdit = false;

            //获取总计列;
            var _GridSummarycolumn = gridViewYl.Columns["ValueAddService"];
            //自定义统计格式;
            _GridSummarycolumn.SummaryItem.DisplayFormat = @"运费总计： {0:n2}元";
            //自定义统计类型(求总和)
            _GridSummarycolumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;

            DataTable dt = _customerDt.Copy();
            foreach (DataRow dr in dt.Rows)
            {
                dr["DaoCheckMessage"] = MessageType(dr["DaoCheckMessage"].ToString());
            }

            this.gridViewYl.Columns["OrderNumber"].Caption = GetKuaiDiNumberTypeName();//运单编码
            gridViewYl.Appearance.FooterPanel.ForeColor = Color.Blue;

            gridControlYl.DataSource = dt;

            // Volume is looked up only after dt has been bound, so it must exist in the view under
            // that field name after the rebinding.
            var _gridColumnVolume = gridViewYl.Columns["Volume"];
            _gridColumnVolume.Visible = true;

        }

#endregion

        private void grid_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                // RowHandle is zero-based, so handle 0 is labelled "1" and handle 9 is labelled
                // "10"; the invariant culture keeps the digits plain.
                e.Info.DisplayText = (e.RowHandle + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        private void gridViewYl_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Even handles (0, 2, 4) are tinted, which are the first, third and fifth data rows.
            // C# keeps the sign of the remainder, so handle -1 gives -1 and is not tinted.
            if (e.RowHandle%2 == 0)
            {
                e.Appearance.BackColor = Color.AntiqueWhite;
            }
        }

        /// <summary>
        /// Only the codes "0", "1" and "3" are translated; any other string, including an empty
        /// one, is returned unchanged.
        /// </summary>
        private string MessageType(string name)
        {
            switch (name)
            {
                case "0":
                    return "待寄件";

                case "1":
                    return "已发件";

                case "3":
                    return "已唯一签";
            }

            return name;
        }

        private void gridControlYl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //设置双击事件;
            if (e.Clicks == 0)
                return;
            if (e.Button == MouseButtons.Left)
            {
                // The hit point comes from the current cursor position converted to grid
                // coordinates, not from the event arguments.
                Point p = gridControlYl.PointToClient(Control.MousePosition);
                var gridViewOrderInfo = (GridView)gridControlYl.GetViewAt(p);

                //计算鼠标点相应的位置信息;
                var gridHitInfo = gridViewOrderInfo.CalcHitInfo(p);
                // A hit on a column header reloads only when the header belongs to OrderNumber;
                // this handler calls GetInitData with no argument.
                if (gridHitInfo.InColumn)
                {
                    var _gridColumn = gridHitInfo.Column;
                    var _columnFieldName = _gridColumn.FieldName;
                    if (_columnFieldName == "OrderNumber")
                    {
                        GetInitData();
                    }
                }
                // Both row and cell hits lead to the focused row, whose OptionRowId flag decides
                // whether anything happens. Convert.ToBoolean of a null value gives false.
                if (gridHitInfo.InRow || gridHitInfo.InRowCell)
                {
                    var optionRowId = Convert.ToBoolean(gridViewYl.GetFocusedRowCellValue("OptionRowId"));
                    if (optionRowId)
                    {
                        var focusrow = gridViewYl.FocusedRowHandle;
                        if (focusrow >= 0)
                        {
                            int focusedRowHandle = gridViewYl.FocusedRowHandle;
                           

                            // Both odd and even appearances are reset to white first, and the
                            // branch below then recolours them by the parity of the focused
                            // handle.
                            gridViewYl.OptionsView.EnableAppearanceOddRow = true;
                            gridViewYl.Appearance.OddRow.BackColor = Color.White;
                            gridViewYl.OptionsView.EnableAppearanceEvenRow = true;
                            gridViewYl.Appearance.EvenRow.BackColor = Color.White;
                            // Example: focused handle 4 gives white odd rows and AntiqueWhite even
                            // rows; handle 3 paints every row with the (250, 237, 189) colour.
                            if (focusedRowHandle%2 == 0)
                            {
                                //双数行，设置某种颜色 ,0也表示未选中 
                                gridViewYl.OptionsView.EnableAppearanceOddRow = true;
                                gridViewYl.Appearance.OddRow.BackColor = Color.White;
                                gridViewYl.OptionsView.EnableAppearanceEvenRow = true;
                                gridViewYl.Appearance.EvenRow.BackColor = Color.AntiqueWhite;
                            }
                            else
                            {
                                //单数行，设置某种颜色  
                                gridViewYl.OptionsView.EnableAppearanceOddRow = true;
                                gridViewYl.Appearance.OddRow.BackColor = Color.FromArgb(250, 237, 189);
                                gridViewYl.OptionsView.EnableAppearanceEvenRow = true;
                                gridViewYl.Appearance.EvenRow.BackColor = Color.FromArgb(250, 237, 189);
                            }
                        }
                        // Printing runs whenever the flag is true, even when the focused handle is
                        // negative and the recolouring was skipped.
                        ScanPrintingCommon(true);
                    }
                }
            }
        }

        /// <summary>
        /// Same numbering as grid_CustomDrawRowIndicator: handle n is shown as n + 1.
        /// </summary>
        private void gridViewYl_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Same flow as gridControlYl_MouseDoubleClick, except that a header hit on OrderNumber
        /// passes "OrderNumber+" to GetInitData.
        /// </summary>
        private void gridControlYl_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            //设置双击事件;
            if (e.Clicks == 0)
                return;
            if (e.Button == MouseButtons.Left)
            {
                Point p = gridControlYl.PointToClient(Control.MousePosition);
                // The view under the cursor is cast to GridView, while the OptionRowId flag and
                // the row colours below are always taken from gridViewYl.
                var gridViewOrderInfo = (GridView)gridControlYl.GetViewAt(p);

                //计算鼠标点相应的位置信息;
                var gridHitInfo = gridViewOrderInfo.CalcHitInfo(p);
                if (gridHitInfo.InColumn)
                {
                    var _gridColumn = gridHitInfo.Column;
                    var _columnFieldName = _gridColumn.FieldName;
                    if (_columnFieldName == "OrderNumber")
                    {
                        GetInitData("OrderNumber+");
                    }
                }
                if (gridHitInfo.InRow || gridHitInfo.InRowCell)
                {
                    var optionRowId = Convert.ToBoolean(gridViewYl.GetFocusedRowCellValue("OptionRowId"));
                    if (optionRowId)
                    {
                        var focusrow = gridViewYl.FocusedRowHandle;
                        // The parity test below uses this same focusrow value, so a negative
                        // handle skips the recolouring entirely.
                        if (focusrow >= 0)
                        {
                            gridViewYl.OptionsView.EnableAppearanceOddRow = true;
                            gridViewYl.Appearance.OddRow.BackColor = Color.White;
                            gridViewYl.OptionsView.EnableAppearanceEvenRow = true;
                            gridViewYl.Appearance.EvenRow.BackColor = Color.White;
                            // Even focused handles keep white odd rows and AntiqueWhite even rows;
                            // odd handles give every row the (250, 237, 189) colour.
                            if (focusrow%2 == 0)
                            {
                                //双数行，设置某种颜色 ,0也表示未选中 
                                gridViewYl.OptionsView.EnableAppearanceOddRow = true;
                                gridViewYl.Appearance.OddRow.BackColor = Color.White;
                                gridViewYl.OptionsView.EnableAppearanceEvenRow = true;
                                gridViewYl.Appearance.EvenRow.BackColor = Color.AntiqueWhite;
                            }
                            else
                            {
                                //单数行，设置某种颜色  
                                gridViewYl.OptionsView.EnableAppearanceOddRow = true;
                                gridViewYl.Appearance.OddRow.BackColor = Color.FromArgb(250, 237, 189);
                                gridViewYl.OptionsView.EnableAppearanceEvenRow = true;
                                gridViewYl.Appearance.EvenRow.BackColor = Color.FromArgb(250, 237, 189);
                            }
                        }
                        // Called with true, as in the other double-click handler, after any
                        // recolouring has been applied.
                        ScanPrintingCommon(true);
                    }
                }
            }
        }
    }
}
