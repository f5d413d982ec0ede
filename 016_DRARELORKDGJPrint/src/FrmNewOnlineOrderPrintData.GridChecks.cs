/*
 * Drives the "Check" column of the bill grid on the online order print form. It paints a
 * select-all checkbox in that column's header, checks or unchecks every row or a single row on
 * left clicks, numbers the row indicators, and shows the focused and checked rows in bold red.
 * Checked rows are turned into bill entities by matching each row's "订单号" cell against
 * printBillList by TID. No selection flag is stored: the header state is worked out on each paint
 * by comparing GetCheckedCount with RowCount, and every toggle writes through SetRowCellValue, so
 * the next repaint picks up the change.
 */
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DRARELOR.KDGJPrint.Utilities;
using DotNet.Model;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DRARELOR.KDGJModel;
using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraEditors;
using DRARELOR.KDGJModel.CS;
using DotNet.Business;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.AddBillForm;
using DotNet.Utilities;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting.Export.Pdf;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Registrator;

namespace DRARELOR.KDGJPrint
{    
    public partial class FrmNewOnlineOrderPrintData : BaseForm
    {
        /// <summary>
        /// Only the "Check" column gets custom drawing. Its inner elements (sort and filter glyphs)
        /// are cleared, the plain header is drawn, and a checkbox is drawn on top that is ticked
        /// only when every row is checked. Setting Handled keeps the grid from painting its default
        /// header over this. With zero rows, 0 equals 0, so the box shows as ticked.
        /// </summary>
        private void gridViewBills_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (gridView != null && e.Column == gridView.Columns["Check"])
            {
                e.Info.InnerElements.Clear();
                e.Info.Appearance.ForeColor = Color.Red;
                e.Painter.DrawObject(e.Info);
                DrawCheckBox(e.Graphics, e.Bounds, this.GetCheckedCount(gridViewBills) == gridViewBills.RowCount);
                e.Handled=true;
            }
        }
        
        /// <summary>
        /// A temporary RepositoryItemCheckEdit supplies a view info and a painter. The box is laid
        /// out to fill r and drawn with the given state. The GraphicsCache wrapped around g for
        /// this draw is disposed once drawing is done.
        /// </summary>
        protected void DrawCheckBox(System.Drawing.Graphics g, System.Drawing.Rectangle r, bool Checked) 
        {
            DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs args = null;
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit item = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo info = item.CreateViewInfo() as DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo;
            DevExpress.XtraEditors.Drawing.CheckEditPainter painter = item.CreatePainter() as DevExpress.XtraEditors.Drawing.CheckEditPainter;
            if (info != null)
            {
                info.EditValue = Checked;
                info.Bounds = r;
                info.PaintAppearance.ForeColor = Color.Black;
                info.CalcViewInfo(g);
                args = new DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs(info, new DevExpress.Utils.Drawing.GraphicsCache(g), r);
            }
            painter.Draw(args);
            if (args != null)
            {
                args.Cache.Dispose();
            }
        }

        /// <summary>
        /// Counts Check cells equal to true over row indexes 0 to RowCount-1. The direct cast to
        /// bool expects each cell to hold a boxed bool, not null.
        /// </summary>
        public int GetCheckedCount(DevExpress.XtraGrid.Views.Grid.GridView gridViewBills)
        {
            int num = 0;
            for (int i = 0; i < gridViewBills.RowCount; i++)
            {
                if ((bool)gridViewBills.GetRowCellValue(i, gridViewBills.Columns["Check"]))
                {
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// Data rows show 1-based numbers, so handle 0 shows "1". Negative handles above -1000 get
        /// an antique-white background and the text "G" plus the handle, so handle -1 shows "G-1".
        /// </summary>
        private void gridViewBills_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            int num = e.RowHandle + 1;
            e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = (num).ToString();
                }
                else if (e.RowHandle > -1000)
                {
                    e.Info.Appearance.BackColor = Color.AntiqueWhite;
                    e.Info.DisplayText = "G" + e.RowHandle;
                }
            }
        }

        /// <summary>
        /// Only single left clicks are handled. The cursor's screen position is converted to grid
        /// client coordinates and hit-tested. A click on the Check header checks every row unless
        /// all rows are already checked, in which case it unchecks them, so a partly checked grid
        /// becomes fully checked. A click on a Check cell flips only that row.
        /// </summary>
        private void gridViewBills_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                Point pt = gridViewBills.GridControl.PointToClient(Control.MousePosition);
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gridViewBills.CalcHitInfo(pt);
                if (info.InColumn && info.Column.FieldName == "Check")
                {
                    bool enable = GetCheckedCount(gridViewBills) == gridViewBills.RowCount;
                    if (enable)
                    {
                        UnSelectAll(gridViewBills);
                    }
                    else
                    {
                        this.SelectAll(gridViewBills);
                    }
                }
                if (info.InRow && info.InRowCell && info.Column.FieldName == "Check")
                {
                    // This holds the new state: the inverse of the clicked row's current value (mouse
                    // down comes before the grid moves focus to that row).
                    bool isChecked = !Convert.ToBoolean(gridViewBills.GetRowCellValue(info.RowHandle, "Check"));
                    if (isChecked)
                    {
                        gridViewBills.SetRowCellValue(info.RowHandle, "Check", true);
                    }
                    else
                    {
                        gridViewBills.SetRowCellValue(info.RowHandle, "Check", false);
                    }
                }
            }
        }

        /// <summary>
        /// Sets Check to true on each row index from 0 to RowCount-1, one cell change at a time.
        /// </summary>
        private void SelectAll(GridView c)
        {
            for (int i = 0; i < c.RowCount; i++)
            {
                c.SetRowCellValue(i, "Check", true);
            }
        }

        /// <summary>
        /// Acts only on the focused row handle, whatever row was clicked.
        /// </summary>
        private void SelectRow(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            int row = gridView.FocusedRowHandle;
            gridView.SetRowCellValue(row, "Check", true);
        }

        /// <summary>
        /// Mirror of SelectAll: sets Check to false on row indexes 0 to RowCount-1.
        /// </summary>
        private void UnSelectAll(GridView c)
        {
            for (int i = 0; i < c.RowCount; i++)
            {
                c.SetRowCellValue(i, "Check", false);
            }
        }

        private void UnSelectRow(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            int row = gridView.FocusedRowHandle;
            gridView.SetRowCellValue(row, "Check", false);
        }

        /// <summary>
        /// Called for each cell, so the even-row (white) and odd-row (light yellow) colours are set
        /// again on every call. The focused row, and any row whose Check text is "true" in any
        /// letter case, is drawn in 9pt bold 宋体 in red.
        /// </summary>
        private void gridViewBills_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            gridViewBills.Appearance.EvenRow.BackColor = Color.White;
            gridViewBills.OptionsView.EnableAppearanceEvenRow = true;
            gridViewBills.Appearance.OddRow.BackColor = Color.FromArgb(255, 250, 205);
            gridViewBills.OptionsView.EnableAppearanceOddRow = true;
            if (e.RowHandle == gridViewBills.FocusedRowHandle)
            {
                e.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
                e.Appearance.ForeColor = Color.Red;
            }
            else if (gridViewBills.GetRowCellValue(e.RowHandle, "Check").ToString().ToLower() == "true")
            {
                e.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
                e.Appearance.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// The template is the focused row's value in whichever column has focus. Nothing happens
        /// when no row is focused or that value is empty. Exceptions from ProductDefaultPrinter are
        /// caught and discarded.
        /// </summary>
        private void cmbPrintModel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (gridViewBills.GetFocusedRow() == null)
            {
                return;
            }
            string template = gridViewBills.GetFocusedRowCellValue(gridViewBills.FocusedColumn.FieldName).ToString();
            bool isHaveBackNo = !string.IsNullOrEmpty(template);          
            if (!isHaveBackNo)
            {
                return;
            }
            try
            {
                ProductDefaultPrinter(template);
            }
            catch (Exception)
            {
            }         
        }

        /// <summary>
        /// Check values that are null are skipped. The rest go through bool.TryParse on their
        /// string form, so a value that does not parse counts as unchecked. For each checked row,
        /// the first printBillList entry whose TID equals the row's "订单号" is added. If there is no
        /// match, null is added. The list follows grid row order.
        /// </summary>
        public List<DrarelorNewOrderPrintBillEntity> GetCheckedRecord(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            List<DrarelorNewOrderPrintBillEntity> list = new List<DrarelorNewOrderPrintBillEntity>();
            if (gridView.RowCount > 0)
            {
                for (int i = 0; i < gridView.RowCount; i++)
                {
                    object rowCellValue = gridView.GetRowCellValue(i, gridView.Columns["Check"]);
                    if (rowCellValue == null)
                    {
                        continue;
                    }
                    bool flag;
                    bool.TryParse(rowCellValue.ToString(), out flag);
                    if (flag)
                    {
                        string ORDER_NUMBER = gridView.GetRowCellValue(i, "订单号").ToString();
                        DrarelorNewOrderPrintBillEntity entity = printBillList.FirstOrDefault(p => p.TID == ORDER_NUMBER);
                        list.Add(entity);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Unlike the header click, this checks every row regardless of the current state.
        /// </summary>
        private void btnSelectAll_Click(object sender, System.EventArgs e)
        {
            SelectAll(gridViewBills);
        }

        /// <summary>
        /// Unchecks every row regardless of the current state.
        /// </summary>
        private void btnUnSelectAll_Click(object sender, System.EventArgs e)
        {
            UnSelectAll(gridViewBills);
        }

        /// <summary>
        /// Returns the ShopName of the shop info resolved from cmbPrintModel, or an empty string
        /// when GetSelectOrderInfo returns null.
        /// </summary>
        private string GetTemplateName()
        {
            string tempateName;
            DrarelorShopInfo shopInfo = this.GetSelectOrderInfo(cmbPrintModel);
            if (shopInfo != null)
            {
                tempateName = shopInfo.ShopName;
            }
            else
            {
                tempateName = "";
            }
            return tempateName;
        }

    }
}
