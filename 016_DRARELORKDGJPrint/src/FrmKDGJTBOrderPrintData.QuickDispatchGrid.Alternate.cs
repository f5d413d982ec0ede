/*
 * Loads order-print records into the gridControlData grid, builds its right-click menu, and
 * handles quick dispatch of a single waybill. RefreshData copies each entity into a twelve-column
 * DataTable and binds it. When rows exist, it also sets column widths, sorting, editing, fonts and
 * alternating row colours, and adds one row-indicator painter that marks the row stored for the
 * current customer in mMaxStoreRangeDic. gridViewData_MouseDown either flips the SELECT column for
 * every row or shows the context menu for the focused row; a left click opens or closes the detail
 * panel. The quick-dispatch click sends the focused row's CODES value to
 * WinCommonMethod.OperateOnePrintData, then removes the selected rows and updates
 * mCheckedPrintCount and the summaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using DotNet.Model;
using DevExpress.XtraGrid.Columns;
using System.Data;
using DRARELOR.KDGJPrint.Properties;
using DRARELOR.KDGJModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using DevExpress.XtraEditors.Mask;
using DRARELOR.KDGJPrint.FormHandle;
using DRARELOR.KDGJPrint.Utilities;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.UserControls;
using DRARELOR.KDGJPrint.FormData;
using DRARELOR.KDGJPrint.UserControls.PrintTools;
using DevExpress.XtraPrinting;
using System.Web.Util;
using DRARELOR.KDGJPrint.Model;
using System.Web;
using DotNet.Business;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraGrid;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DRARELOR.KDGJPrint.UserControls.Models;
using ICSharpCode.SharpZipLib.Zip;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraGrid.Views.Layout.Customization;
using DevExpress.XtraGrid.Views.Layout;
using System.Windows.Forms.VisualStyles;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 面单管理首页
    /// </summary>
    public partial class FrmKDGJTBOrderPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// 刷新方法
        /// </summary>
        /// <param name="data"></param>
        private void RefreshData(List<DrarelorTBOrderPrintBillEntity> data)
        {
            // The table is rebuilt on every call, so binding it replaces whatever the grid showed
            // before. Columns added without a type hold text, so the grid sorts ORDER_DATE and
            // PAY_DATE as strings, not as dates.
            DataTable dt = new DataTable("dt");
            dt.Columns.Add("RECEIVE_CITY");
            dt.Columns.Add("RECEIVE_COUNTY");
            dt.Columns.Add("RECEIVE_ADDRESS");
            dt.Columns.Add("SEND_PHONE");
            dt.Columns.Add("SEND_PROVINCE");
            dt.Columns.Add("SEND_CITY");
            dt.Columns.Add("SEND_COUNTY");
            dt.Columns.Add("SEND_ADDRESS");
            dt.Columns.Add("ORDER_DATE");
            dt.Columns.Add("PAY_DATE");
            dt.Columns.Add("EXPRESS_NAME");
            dt.Columns.Add("REMARK");
            // With null or empty data the grid is bound to the empty table and keeps its layout.
            // The column setup below is skipped.
            if (data != null && data.Count>0)
            {
                // Rows keep the order of the input list, and the grid's row handles 0, 1, 2…
                // follow that order until the user sorts. The row indicator painter below relies
                // on these handles.
                for (int i = 0; i < data.Count; i++)
                {   
                    DrarelorTBOrderPrintBillEntity entity = data[i];
                    DataRow row = dt.NewRow();
                    row["RECEIVE_CITY"] = entity.RECEIVE_CITY;
                    row["RECEIVE_COUNTY"] = entity.RECEIVE_COUNTY;
                    row["RECEIVE_ADDRESS"] = entity.RECEIVE_ADDRESS;
                    row["SEND_PHONE"] = entity.SEND_PHONE;
                    row["SEND_PROVINCE"] = entity.SEND_PROVINCE;
                    row["SEND_CITY"] = entity.SEND_CITY;
                    row["SEND_COUNTY"] = entity.SEND_COUNTY;
                    row["SEND_ADDRESS"] = entity.SEND_ADDRESS;
                    row["ORDER_DATE"] = entity.ORDER_DATE;
                    row["PAY_DATE"] = entity.PAY_DATE;
                    row["EXPRESS_NAME"] = entity.EXPRESS_NAME;
                    row["REMARK"] = entity.REMARK;
                    dt.Rows.Add(row);
                }

                // The table is bound before the column setup, because the named columns below are
                // looked up in the view after binding. A name the view does not contain makes the
                // lookup fail at the first property set.
                gridControlData.DataSource = dt;
                // With auto width turned off, the fixed 80-pixel widths below apply and the grid
                // scrolls sideways rather than squeezing every column into the visible width.
                gridViewData.OptionsView.ColumnAutoWidth = false;
                gridViewData.Columns["RECEIVE_CITY"].Visible = true;
                // RECEIVE_CITY is pinned to the left edge, so it stays in view while the other
                // eleven columns scroll sideways.
                gridViewData.Columns["RECEIVE_CITY"].Fixed = FixedStyle.Left;
                gridViewData.Columns["RECEIVE_CITY"].Width = 80;
                gridViewData.Columns["RECEIVE_CITY"].OptionsColumn.ShowCaption = true;
                gridViewData.Columns["RECEIVE_CITY"].OptionsColumn.AllowSort = DefaultBoolean.True;
                gridViewData.Columns["RECEIVE_CITY"].OptionsColumn.AllowEdit = true;
                // The count summary on RECEIVE_CITY counts the bound rows and uses a format string
                // from the resources. The quick-dispatch handler calls UpdateSummary after it
                // deletes a row, so the count goes down by one.
                gridViewData.Columns["RECEIVE_CITY"].SummaryItem.SummaryType = SummaryItemType.Count;
                gridViewData.Columns["RECEIVE_CITY"].SummaryItem.DisplayFormat = Resources.FrmPrintData_GridDataBind_;
                gridViewData.Columns["RECEIVE_CITY"].AppearanceCell.ForeColor = System.Drawing.Color.DarkSlateGray;

                gridViewData.Columns["RECEIVE_COUNTY"].Visible = true;
                gridViewData.Columns["RECEIVE_COUNTY"].Width = 80;
                gridViewData.Columns["RECEIVE_COUNTY"].OptionsColumn.ShowCaption = true;
                gridViewData.Columns["RECEIVE_COUNTY"].OptionsColumn.AllowSort = DefaultBoolean.True;
                gridViewData.Columns["RECEIVE_COUNTY"].OptionsColumn.AllowEdit = true;
                gridViewData.Columns["RECEIVE_COUNTY"].AppearanceCell.ForeColor = System.Drawing.Color.DarkSlateGray;

                gridViewData.Columns["RECEIVE_ADDRESS"].Visible = true;
                gridViewData.Columns["RECEIVE_ADDRESS"].Width = 80;
                gridViewData.Columns["RECEIVE_ADDRESS"].OptionsColumn.ShowCaption = true;
                gridViewData.Columns["RECEIVE_ADDRESS"].OptionsColumn.AllowSort = DefaultBoolean.True;
                gridViewData.Columns["RECEIVE_ADDRESS"].OptionsColumn.AllowEdit = true;
                gridViewData.Columns["RECEIVE_ADDRESS"].AppearanceCell.ForeColor = System.Drawing.Color.DarkSlateGray;


                gridViewData.Columns["SEND_PHONE"].Visible = true;
                gridViewData.Columns["SEND_PHONE"].Width = 80;
                gridViewData.Columns["SEND_PHONE"].OptionsColumn.ShowCaption = true;
                gridViewData.Columns["SEND_PHONE"].OptionsColumn.AllowSort = DefaultBoolean.True;
                gridViewData.Columns["SEND_PHONE"].OptionsColumn.AllowEdit = true;
                gridViewData.Columns["SEND_PHONE"].AppearanceCell.ForeColor = System.Drawing.Color.DarkSlateGray;

                gridViewData.Columns["SEND_PROVINCE"].Visible = true;
                gridViewData.Columns["SEND_PROVINCE"].Width = 80;
                gridViewData.Columns["SEND_PROVINCE"].OptionsColumn.ShowCaption = true;
                gridViewData.Columns["SEND_PROVINCE"].OptionsColumn.AllowSort = DefaultBoolean.True;
                gridViewData.Columns["SEND_PROVINCE"].OptionsColumn.AllowEdit = true;
                gridViewData.Columns["SEND_PROVINCE"].AppearanceCell.ForeColor = System.Drawing.Color.DarkSlateGray;

                gridViewData.Columns["SEND_CITY"].Visible = true;
                gridViewData.Columns["SEND_CITY"].Width = 80;
                gridViewData.Columns["SEND_CITY"].OptionsColumn.ShowCaption = true;
                gridViewData.Columns["SEND_CITY"].OptionsColumn.AllowSort = DefaultBoolean.True;
                gridViewData.Columns["SEND_CITY"].OptionsColumn.AllowEdit = true;
                gridViewData.Columns["SEND_CITY"].AppearanceCell.ForeColor = System.Drawing.Color.DarkSlateGray;

                gridViewData.Columns["SEND_COUNTY"].Visible = true;
                gridViewData.Columns["SEND_COUNTY"].Width = 80;
                gridViewData.Columns["SEND_COUNTY"].OptionsColumn.ShowCaption = true;
                gridViewData.Columns["SEND_COUNTY"].OptionsColumn.AllowSort = DefaultBoolean.True;
                gridViewData.Columns["SEND_COUNTY"].OptionsColumn.AllowEdit = true;
                gridViewData.Columns["SEND_COUNTY"].AppearanceCell.ForeColor = System.Drawing.Color.DarkSlateGray;

                gridViewData.Columns["SEND_ADDRESS"].Visible = true;
                gridViewData.Columns["SEND_ADDRESS"].Width = 80;
                gridViewData.Columns["SEND_ADDRESS"].OptionsColumn.ShowCaption = true;
                gridViewData.Columns["SEND_ADDRESS"].OptionsColumn.AllowSort = DefaultBoolean.True;
                gridViewData.Columns["SEND_ADDRESS"].OptionsColumn.AllowEdit = true;
                gridViewData.Columns["SEND_ADDRESS"].AppearanceCell.ForeColor = System.Drawing.Color.DarkSlateGray;

                gridViewData.Columns["ORDER_DATE"].Visible = true;
                gridViewData.Columns["ORDER_DATE"].Width = 80;
                gridViewData.Columns["ORDER_DATE"].OptionsColumn.ShowCaption = true;
                gridViewData.Columns["ORDER_DATE"].OptionsColumn.AllowSort = DefaultBoolean.True;
                gridViewData.Columns["ORDER_DATE"].OptionsColumn.AllowEdit = true;
                gridViewData.Columns["ORDER_DATE"].AppearanceCell.ForeColor = System.Drawing.Color.DarkSlateGray;

                gridViewData.Columns["PAY_DATE"].Visible = true;
                gridViewData.Columns["PAY_DATE"].Width = 80;
                gridViewData.Columns["PAY_DATE"].OptionsColumn.ShowCaption = true;
                gridViewData.Columns["PAY_DATE"].OptionsColumn.AllowSort = DefaultBoolean.True;
                gridViewData.Columns["PAY_DATE"].OptionsColumn.AllowEdit = true;
                gridViewData.Columns["PAY_DATE"].AppearanceCell.ForeColor = System.Drawing.Color.DarkSlateGray;

                gridViewData.Columns["EXPRESS_NAME"].Visible = true;
                gridViewData.Columns["EXPRESS_NAME"].Width = 80;
                gridViewData.Columns["EXPRESS_NAME"].OptionsColumn.ShowCaption = true;
                gridViewData.Columns["EXPRESS_NAME"].OptionsColumn.AllowSort = DefaultBoolean.True;
                gridViewData.Columns["EXPRESS_NAME"].OptionsColumn.AllowEdit = true;
                gridViewData.Columns["EXPRESS_NAME"].AppearanceCell.ForeColor = System.Drawing.Color.DarkSlateGray;

                gridViewData.Columns["REMARK"].Visible = true;
                gridViewData.Columns["REMARK"].Width = 80;
                gridViewData.Columns["REMARK"].OptionsColumn.ShowCaption = true;
                // REMARK is the only one of the twelve columns set to block sorting. All the
                // others are sortable.
                gridViewData.Columns["REMARK"].OptionsColumn.AllowSort = DefaultBoolean.False;
                gridViewData.Columns["REMARK"].OptionsColumn.AllowEdit = true;
                gridViewData.Columns["REMARK"].AppearanceCell.ForeColor = System.Drawing.Color.DarkSlateGray;

                // Row height and fonts come from dsSummaryInfo, so they follow whatever display
                // settings that object holds at refresh time.
                gridViewData.RowHeight = dsSummaryInfo.RowHeight;
                // Data rows have handles from 0 upward, so this negative handle points at no data
                // row. After a refresh, MouseDown sees FocusedRowHandle ≤ -1 and hides the
                // row-specific print items until the user picks a row.
                gridViewData.FocusedRowHandle = -99999;
                gridViewData.Appearance.Row.Font = dsSummaryInfo.DataFont;
                gridViewData.Appearance.HeaderPanel.Font = dsSummaryInfo.SummaryFont;

                //响应奇偶行
                gridViewData.OptionsView.EnableAppearanceOddRow = true;
                gridViewData.Appearance.OddRow.BackColor = Color.White;

                gridViewData.OptionsView.EnableAppearanceEvenRow = true;
                // Together with the white odd rows, this gives alternating white and light-blue
                // bands.
                gridViewData.Appearance.EvenRow.BackColor = Color.FromArgb(235, 245, 253);

                //为最新打印入库数据，进行高亮显示
                if (mMaxStoreRangeDic.ContainsKey(_selectCustomerId) && !mRowIndicatorHandlerAdded)
                {
                    // The flag is set before the handler is attached, so a later refresh cannot
                    // subscribe a second painter. If the customer has no entry in the dictionary
                    // at the first refresh, the painter is added later, on the first refresh where
                    // an entry exists.
                    mRowIndicatorHandlerAdded = true;
                    //获取状态，如果为标识最后打印，则进行背景颜色设定
                    gridViewData.CustomDrawRowIndicator += (sender, e) =>
                    {
                        // The lambda reads _selectCustomerId and the dictionary each time a row is
                        // painted. A change of customer or of the stored row handle therefore
                        // shows without attaching a new handler. While there is no entry, the
                        // grid's default indicator drawing stays.
                        if (e.Info.IsRowIndicator && mMaxStoreRangeDic.ContainsKey(_selectCustomerId))
                        {
                            // Example: if the stored value is 4, the fifth row's indicator gets an
                            // antique-white background and shows "5" followed by a resource text.
                            // Every other row shows just its 1-based number, such as "1" or "2".
                            if (e.RowHandle == mMaxStoreRangeDic[_selectCustomerId])
                            {
                                e.Info.Appearance.BackColor = Color.AntiqueWhite;
                                e.Info.DisplayText = (e.RowHandle + 1) + (string)Resources.FrmGoodsManage_FrmGoodsManage_Load_;
                            }
                            else
                            {
                                e.Info.DisplayText = (e.RowHandle + 1) + "";
                            }
                        }
                    };
                }
            }
            else
            {
                gridControlData.DataSource = dt;
            }
        }

        /// <summary>
        /// Guards against adding the row-indicator lambda more than once per form instance; without
        /// it, every refresh with data would add another painter.
        /// </summary>
        private bool mRowIndicatorHandlerAdded = false;

        /// <summary>
        /// 当前鼠标选中的 GridHitInfo 对象，通过它获取正在鼠标右击着的行号，以便将其选中
        /// </summary>
        private GridHitInfo mRightClickHitInfo = null;

        private void gridViewData_MouseDown(object sender, MouseEventArgs e)
        {
            // Any exception in mouse handling is shown to the user; the menu or layout stays as
            // far as it got.
            try
            {
                // Finds the view under the click point and casts it to GridView. If no view is
                // found or the view is of another type, the exception is caught below.
                GridView gridView = (GridView)gridControlData.GetViewAt(e.Location);
                if (e.Button == MouseButtons.Right)
                {
                    // The hit test uses the current cursor position converted to grid coordinates,
                    // rather than e.Location, which is relative to the control that raised the
                    // event.
                    Point hitPoint = gridView.GridControl.PointToClient(Control.MousePosition);
                    GridHitInfo hitInfo = gridView.CalcHitInfo(hitPoint);
                    mRightClickHitInfo = hitInfo;
                    // A right click on the SELECT column header toggles every row. The new value
                    // is the opposite of the focused row's value: a focused row holding true sets
                    // every row to false. If there is no focused row, the null cell value converts
                    // to false, so every row becomes true. The method then returns without opening
                    // the menu.
                    if (hitInfo.InColumn && hitInfo.Column != null && hitInfo.Column.FieldName == "SELECT")
                    {
                        //全选
                        DataTable data = gridView.GridControl.DataSource as DataTable;
                        //取当前所选列的值，状态值相反
                        if (data != null && data.Columns.Contains("SELECT"))
                        {
                            bool select = !Convert.ToBoolean(gridView.GetFocusedRowCellValue("SELECT"));
                            foreach (DataRow row in data.Rows)
                            {
                                row["SELECT"] = select;
                            }
                        }

                        return;
                    }
                    else if ((hitInfo.InRow || hitInfo.InRowCell) && gridView.FocusedRowHandle == hitInfo.RowHandle)
                    {
                        gridViewToolStripMenuItem.Visible = true;
                        复制ToolStripMenuItem1.Visible = true;
                        contextMenuStrip1.Items["gridViewToolStripMenuItem"].Text = String.Format("正查[`{0}`]", CommonUtil.ConvertToString(gridView.GetFocusedRowCellValue("CODES"), CommonData.FormatFont)) + hitInfo.Column.Caption;
                        contextMenuStrip1.Items["复制ToolStripMenuItem1"].Text = String.Format("复制[`{0}`]", CommonUtil.ConvertToString(gridView.GetFocusedRowCellValue("CODES"), CommonData.FormatFont)) + hitInfo.Column.Caption;
                    }
                    else
                    {
                        gridViewToolStripMenuItem.Visible = false;
                        复制ToolStripMenuItem1.Visible = false;
                    }

                    // The print type chooses the menu items: single-print mode shows rotate, and
                    // multi-print mode shows find and cancel-find. Their labels still use the
                    // focused row's CODES value.
                    rotateToolStripMenuItem.Visible = _typeCode == CommonData.PRINT_TYPE_SINGLE;
                    查找ToolStripMenuItem.Visible = _typeCode == CommonData.PRINT_TYPE_MULTI;
                    取消查找ToolStripMenuItem.Visible = _typeCode == CommonData.PRINT_TYPE_MULTI;
                    contextMenuStrip1.Items["rotateToolStripMenuItem"].Text = String.Format("旋转[`{0}`]", CommonUtil.ConvertToString(gridView.GetFocusedRowCellValue("CODES"), CommonData.FormatFont)) + "面单方向";
                    查找ToolStripMenuItem.Text = String.Format("查找[`{0}`]", CommonUtil.ConvertToString(gridView.GetFocusedRowCellValue("CODES"), CommonData.FormatFont));
                    取消查找ToolStripMenuItem.Text = String.Format("取消查找[`{0}`]", CommonUtil.ConvertToString(gridView.GetFocusedRowCellValue("CODES"), CommonData.FormatFont));

                    // These print items need a focused data row, so they are hidden whenever
                    // FocusedRowHandle is negative, as it is right after RefreshData.
                    GPSBToolStripMenuItem.Visible = gridView.FocusedRowHandle > -1;
                    classPSBToolStripMenuItem.Visible = gridView.FocusedRowHandle > -1;
                    classPSBDdbigBagToolStripMenuItem.Visible = gridView.FocusedRowHandle > -1;
                    单个面单打印ToolStripMenuItem.Visible = gridView.FocusedRowHandle > -1;
                    单个面单打印带明细ToolStripMenuItem.Visible = gridView.FocusedRowHandle > -1;

                    classPSBDdbigBagToolStripMenuItem.Visible = CommonData.UserPermissionType == 1 && CommonData.CurrentUserAccountEntity.ACCOUNT_NO == "demo100001";
                    //订单管理不能从这里进入，选择待打印的数据，其选择只能在订单管理中完成

                    单子快速发货ToolStripMenuItem.Visible = true;
                    // Quick dispatch starts visible and is hidden only when _selectItem is set and
                    // the logistic type for _cusItem's MODULE and PROVIDER is not 1.
                    if (_selectItem != null && LogisticUIUtil.GetModuleLogisticByFormType(_cusItem.MODULE, _cusItem.PROVIDER) != 1)
                    {
                        单子快速发货ToolStripMenuItem.Visible = false;
                    }
                    单子快速发货ToolStripMenuItem.Text = String.Format("[`{0}`]单子快速发货", CommonUtil.ConvertToString(gridView.GetFocusedRowCellValue("CODES"), CommonData.FormatFont));
                    contextMenuStrip1.Items["单子快速发货ToolStripMenuItem"].Text = String.Format("[`{0}`]单子快速发货", CommonUtil.ConvertToString(gridView.GetFocusedRowCellValue("CODES"), CommonData.FormatFont));
                    //打印速度升级
                    bool flag = new XtraMessageBoxEx(UpgradeMsg).CheckUpgrade(32);
                    打印速度升级ToolStripMenuItem.Visible = flag;

                    // The menu is shown first; the loop after it can still disable the
                    // single-waybill print item before the user picks an entry.
                    contextMenuStrip1.Show(gridView.GridControl, e.Location);

                    //如果快递公司的Template设定为空，则打印时报错，所以此处不显示
                    for (int m = 0; m < contextMenuStrip1.Items.Count; m++)
                    {
                        ToolStripItem item = contextMenuStrip1.Items[m];
                        if (item.Name == "单个面单打印ToolStripMenuItem")
                        {
                            // If the template lookup for the selected customer returns no rows,
                            // the single-waybill print item is disabled. It stays visible, but it
                            // cannot be clicked.
                            if (new ExpressCompanyBLL().GetCompanyTemplate(_selectCustomerId).Rows.Count == 0)
                            {
                                item.Enabled = false;
                            }
                        }
                    }
                }
                else if (e.Button == MouseButtons.Left)
                {
                    //显示或者关闭详细信息
                    if (grdPrintData.Location.X == 3)
                    {
                        // The grid's X position works as the open/closed state of the panel. At X
                        // = 3 the detail tab is shown, and the grid moves past it and shrinks by
                        // 200 pixels. Example: with a tab 190 wide and a grid 1000 wide, the grid
                        // moves to X = 200 and becomes 800 wide. The next left click restores X =
                        // 3 and a width of 1000. Every left click in the grid toggles the panel,
                        // including clicks on cells.
                        tabcusdetail.Visible = true;
                        grdPrintData.Location = new System.Drawing.Point(tabcusdetail.Width + 10, 3);
                        grdPrintData.Width = grdPrintData.Width - 200;
                    }
                    else
                    {
                        tabcusdetail.Visible = false;
                        grdPrintData.Location = new System.Drawing.Point(3, 3);
                        grdPrintData.Width = grdPrintData.Width + 200;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// 单个面单快速发货
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 单子快速发货ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //获取运单号
                GridView gridView = gridViewData;
                // The waybill code comes from the focused row of gridViewData, not from the stored
                // right-click hit info. Whatever row has focus when the item is clicked is the one
                // processed.
                string wayBillCode = CommonUtil.ConvertToString(gridView.GetFocusedRowCellValue("CODES"), CommonData.FormatFont);
                string message = "";
                // Any text returned through message is shown as information. An empty message
                // shows nothing. The row is removed either way, unless the call throws.
                WinCommonMethod.OperateOnePrintData(wayBillCode, out message);
                if (!String.IsNullOrEmpty(message))
                {
                    MessageBox.Show(message, "单子快速发货", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                //删除指定行
                gridViewData.DeleteSelectedRows();
                this.mCheckedPrintCount--;
                //重新计算合计项
                gridViewData.UpdateSummary();
            }
            catch (Exception ex)
            {
                // An exception from the lookup, the dispatch or the deletion is shown under the
                // same caption. Any step after the one that threw does not run, so the row and the
                // count stay unchanged if the dispatch call fails.
                MessageBox.Show(ex.Message, "单子快速发货", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
