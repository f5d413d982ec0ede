/*
 * Event handlers for the bill entry form's grid and its option checkboxes. The checkbox handler
 * either disables and clears the other option boxes or re-enables them with stored default states,
 * depending on whether the status label is visible. The grid handlers number the row indicators,
 * toggle the Check column when it is clicked, and call ClickBind when the focused row changes or a
 * single selected row is clicked. They also style the focused row and ORDER_TYPE cells, and build
 * a tooltip listing a row's visible values when the mouse is over its indicator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        private void CheckGetFromTaoBao_CheckedChanged(object sender, EventArgs e)
        {
            // The handler acts only when all three controlling boxes are checked; if any is
            // unchecked, the other boxes keep their current state.
            if (!CheckRetainSendManInfo.Checked || !CheckAll.Checked || !CheckGetFromTaoBao.Checked)
            {
                return;
            }
            // The three controlling boxes are excluded by their control Name strings. The query is
            // lazy and runs again in whichever loop uses it.
            IEnumerable<CheckEdit> checkBoxes = CheckBoxGroup.Controls.OfType<CheckEdit>()
                .Where(checkbox => checkbox.Name != "ckGetFromTaoBao")
                .Where(checkbox => checkbox.Name != "ckAll")
                .Where(checkbox => checkbox.Name != "ckRetainSendManInfo");
            if (StatusLabel.Visible)
            {
                foreach (CheckEdit checkBox in checkBoxes)
                {
                    checkBox.Enabled = false;
                    checkBox.Checked = false;
                }
            }
            else
            {
                foreach (CheckEdit checkBox in checkBoxes)
                {
                    checkBox.Enabled = true;
                    // The box is copied to a local so the lambda below refers to this iteration's
                    // box.
                    CheckEdit current = checkBox;
                    // If several dictionaries hold this name, the last one enumerated sets the
                    // state. If none does, the box stays enabled with its current check state.
                    foreach (Dictionary<string, bool> defaults in CheckStateGroups.Where(dic => dic.ContainsKey(current.Name)))
                    {
                        checkBox.Checked = defaults[checkBox.Name];
                    }
                }
            }
        }

        private void BillGridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            // Right alignment is applied to every indicator cell, but only row indicators get new
            // text.
            if (!e.Info.IsRowIndicator)
            {
                return;
            }
            if (e.RowHandle >= 0)
            {
                // Data rows are numbered from one, so handle 0 shows "1".
                e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
            }
            else if (e.RowHandle > -1000)
            {
                // Negative handles above -1000 are drawn gray with "G" plus the handle, so -1
                // shows "G-1". Handles at -1000 or lower keep the default drawing.
                e.Info.Appearance.BackColor = Color.Gray;
                e.Info.DisplayText = "G" + e.RowHandle;
            }
        }

        private void BillGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            ClickBind();
        }

        private void BillGridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == "Check")
            {
                RepositoryItemCheckEdit checkEdit = e.Column.ColumnEdit as RepositoryItemCheckEdit;
                if (checkEdit != null)
                {
                    // The repository item is shared by every row in the column, so the toggle
                    // reads the clicked row's own value instead of changing the shared item.
                    object cellValue = BillGridView.GetRowCellValue(e.RowHandle, "Check");
                    // Equals also copes with null or DBNull. Any value that is not a boxed true
                    // becomes true.
                    if (Equals(cellValue, true))
                    {
                        BillGridView.SetRowCellValue(e.RowHandle, "Check", false);
                    }
                    else
                    {
                        BillGridView.SetRowCellValue(e.RowHandle, "Check", true);
                    }
                }
            }
            // Clicks in the bill code column never rebind.
            if (e.Column.FieldName == DRARELOR_BILLEntity.FieldBILL_CODE)
            {
                return;
            }
            // Rebinding on click happens only when exactly one row is selected; zero or several
            // selected rows skip it.
            if (BillGridView.SelectedRowsCount != 1)
            {
                return;
            }
            ClickBind();
        }

        private static readonly Font FocusedRowFont = new Font("宋体", 9f, FontStyle.Bold);

        private void BillGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // These view-wide appearance settings are applied again on every cell style event, not
            // just for the cell in e.
            BillGridView.Appearance.SelectedRow.BackColor = Color.LightSteelBlue;
            BillGridView.OptionsSelection.EnableAppearanceFocusedCell = true;
            BillGridView.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 250, 205);
            BillGridView.OptionsSelection.EnableAppearanceFocusedRow = true;
            if (e.RowHandle == BillGridView.FocusedRowHandle)
            {
                // The one static bold font is reused for every focused cell instead of creating a
                // font per cell.
                e.Appearance.Font = FocusedRowFont;
            }
            if (e.Column.FieldName != "ORDER_TYPE")
            {
                return;
            }
            DataRow dataRow = BillGridView.GetDataRow(e.RowHandle);
            // Rows without a backing DataRow are skipped.
            if (dataRow == null)
            {
                return;
            }
            string orderType = dataRow[e.Column.FieldName].ToString();
            if (string.IsNullOrEmpty(orderType))
            {
                return;
            }
            // An order type of "1" is drawn blue and "2" red; any other value keeps the default
            // color.
            if (orderType == "1")
            {
                e.Appearance.ForeColor = Color.Blue;
            }
            else if (orderType == "2")
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }

        private void ToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl != BillGridView.GridControl)
            {
                return;
            }
            ToolTipControlInfo info = null;
            // The view under the mouse is used, so if it is not a GridView no tooltip is supplied.
            GridView view = BillGridView.GridControl.GetViewAt(e.ControlMousePosition) as GridView;
            if (view == null)
            {
                return;
            }
            GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
            if (hitInfo.HitTest == GridHitTest.RowIndicator)
            {
                // The key joins the hit type and row handle, for example "RowIndicator3", so
                // moving to another row gives a different key.
                object toolTipKey = hitInfo.HitTest.ToString() + hitInfo.RowHandle.ToString(CultureInfo.InvariantCulture);
                StringBuilder text = new StringBuilder();
                text.AppendLine("行数据基本信息：");
                foreach (GridColumn column in view.Columns)
                {
                    if (!column.Visible)
                    {
                        continue;
                    }
                    // The selection column is skipped whether it is found by caption or by field
                    // name.
                    if (column.Caption == "选择" || column.FieldName == "Check")
                    {
                        continue;
                    }
                    string displayText = view.GetRowCellDisplayText(hitInfo.RowHandle, column.FieldName);
                    // Check-style cells whose display text is "Checked" or "Unchecked" are shown
                    // as √ or ×; any other text is copied as it is.
                    if (displayText == "Checked")
                    {
                        text.AppendFormat("  {0}：{1}\r\n", column.GetCaption(), "√");
                    }
                    else if (displayText == "Unchecked")
                    {
                        text.AppendFormat("  {0}：{1}\r\n", column.GetCaption(), "×");
                    }
                    else
                    {
                        text.AppendFormat("  {0}：{1}\r\n", column.Caption, displayText);
                    }
                }
                info = new ToolTipControlInfo(toolTipKey, text.ToString());
            }
            // e.Info is set only when the mouse is over a row indicator; everywhere else it is
            // left unchanged.
            if (info != null)
            {
                e.Info = info;
            }
        }
    }
}
