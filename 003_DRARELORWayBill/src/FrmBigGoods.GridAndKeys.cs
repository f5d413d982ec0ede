/*
 * Event handlers for the big-goods waybill grid and its entry form. They draw a select-all
 * checkbox in the "Check" column header and tick rows one at a time. Clicking a bill-code cell
 * copies it to the clipboard, and the grid can be exported in six formats with its rows numbered.
 * Keyboard shortcuts run the toolbar handlers, and Enter moves focus from one entry field to the
 * next. The allChecked field is shared state: the header painter reads it, and the header click
 * handler flips it.
 */
#pragma warning disable 109
using System;
using DevExpress.XtraBars;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.WayBill.Model;
using DotNet.Model;
using System.Windows.Forms;

namespace DRARELOR.WayBill
{
    public partial class FrmBigGoods : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Paints the "Check" header itself by clearing the inner elements, drawing only the header
        /// background, and then drawing a checkbox that reflects allChecked. Setting Handled stops
        /// the grid's default painting from drawing over it. Every other column falls through to
        /// default drawing.
        /// </summary>
        private void DrawCheckHeader(object a, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs b)
        {
            if (b.Column != null && b.Column.FieldName.Equals("Check"))
            {
                b.Info.InnerElements.Clear();
                b.Painter.DrawObject(b.Info);
                this.DrawHeaderCheckBox(b, this.allChecked);
                b.Handled = true;
            }
        }
        /// <summary>
        /// 状态全选
        /// </summary>
        private void OnCheckHeaderClick(object a, EventArgs b)
        {
            // ToggleGridCheckBox gets the current allChecked value, and the flag is flipped only
            // when it returns true. If it returns false, the next header repaint still shows the
            // old state.
            if (this.ToggleGridCheckBox(this.BigGoodsBandedView, "Check", this.allChecked))
            {
                this.allChecked = !this.allChecked;
            }
        }
        private void InitCheckColumn(object a, EventArgs b)
        {
            // The Columns indexer gives null when no column has this field name, so the setup is
            // skipped instead of throwing.
            DevExpress.XtraGrid.Columns.GridColumn checkColumn = this.BigGoodsBandedView.Columns["Check"];
            if (checkColumn != null)
            {
                checkColumn.Width = 40;
                checkColumn.OptionsColumn.ShowCaption = false;
                // A fresh check editor makes the cells render as checkboxes. OnCellClick only
                // toggles rows when ColumnEdit is a RepositoryItemCheckEdit, so it depends on this
                // assignment.
                checkColumn.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            }
        }
        private void OnCellClick(object a, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs b)
        {
            if (b.Column.FieldName.Equals("Check"))
            {
                DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEdit = b.Column.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit;
                if (checkEdit != null)
                {
                    // Comparing with the boxed true means null, false or any non-bool value counts
                    // as unchecked. For example, a new row holding null becomes true on its first
                    // click.
                    if (!Equals(this.BigGoodsBandedView.GetRowCellValue(b.RowHandle, "Check"), true))
                    {
                        // Tag belongs to the single repository item shared by all rows, so it only
                        // records the outcome of the most recent click.
                        checkEdit.Tag = "1";
                        this.BigGoodsBandedView.SetRowCellValue(b.RowHandle, "Check", true);
                    }
                    else
                    {
                        checkEdit.Tag = null;
                        this.BigGoodsBandedView.SetRowCellValue(b.RowHandle, "Check", false);
                    }
                }
            }
            else if (b.Column.FieldName.Equals(DrarelorBigGoodsEntity.FieldBillCode))
            {
                // Display text is used, so what gets copied is the formatted value the user sees.
                // Clipboard.SetText rejects null or empty text, which is why empty cells are
                // skipped.
                string billCode = this.BigGoodsBandedView.GetRowCellDisplayText(b.RowHandle, b.Column.FieldName);
                if (!string.IsNullOrEmpty(billCode))
                {
                    Clipboard.Clear();
                    Clipboard.SetText(billCode);
                }
            }
        }
        private void ExportWord(object a, ItemClickEventArgs b)
        {
            // Only the Word export checks for an installed application first; the other five
            // formats go straight to GridExporter.
            if (!IsWordInstalled())
            {
                ShowMessage("电脑未安装Word，无法导出", DotNet.Utilities.AppMessage.MSG0000);
                return;
            }
            new GridExporter().Export(ExportFormat.Word, BigGoodsGrid, BigGoodsBandedView);
        }
        private void ExportExcel(object a, ItemClickEventArgs b)
        {
            new GridExporter().Export(ExportFormat.Excel, BigGoodsGrid, BigGoodsBandedView);
        }
        private void ExportCsv(object a, ItemClickEventArgs b)
        {
            new GridExporter().Export(ExportFormat.Csv, BigGoodsGrid, BigGoodsBandedView);
        }
        private void ExportPdf(object a, ItemClickEventArgs b)
        {
            new GridExporter().Export(ExportFormat.Pdf, this.BigGoodsGrid, this.BigGoodsBandedView);
        }
        private void ExportHtml(object a, ItemClickEventArgs b)
        {
            new GridExporter().Export(ExportFormat.Html, this.BigGoodsGrid, this.BigGoodsBandedView);
        }
        private void ExportText(object a, ItemClickEventArgs b)
        {
            new GridExporter().Export(ExportFormat.Text, BigGoodsGrid, BigGoodsBandedView);
        }
        private void DrawRowNumber(object a, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs b)
        {
            if (b.Info.IsRowIndicator && b.RowHandle >= 0)
            {
                // Row handles are zero-based, and group or special rows have negative handles,
                // which are skipped. Data rows therefore show 1-based numbers, so handle 0
                // displays "1".
                b.Info.DisplayText = (b.RowHandle + 1).ToString();
            }
        }
        private void OnFormKeyDown(object a, KeyEventArgs b)
        {
            // Each shortcut fires only while its button is enabled, so keys follow the same state
            // as the toolbar. In the else-if chain the first match wins. Modifiers must equal
            // Control exactly, so Ctrl+Shift+E does not count as Ctrl+E. Ctrl+S at the end has no
            // enabled check.
            if (this.AddButton.Enabled && b.KeyCode == Keys.F3)
            {
                this.OnAddButtonClick(this, null);
            }
            else if (this.EditButton.Enabled && b.KeyCode == Keys.E && b.Modifiers == Keys.Control)
            {
                this.LoadGoodsDetails(this, null);
            }
            else if (this.DeleteButton.Enabled && b.KeyCode == Keys.D && b.Modifiers == Keys.Control)
            {
                this.DeleteSelectedBills(this, null);
            }
            else if (this.SaveServerButton.Enabled && b.KeyCode == Keys.F2)
            {
                this.UploadClick(this, null);
            }
            else if (this.CancelEditButton.Enabled && b.KeyCode == Keys.Q && b.Modifiers == Keys.Control)
            {
                this.OnCancelButtonClick(this, null);
            }
            else if (this.ImportItemButton.Enabled && b.KeyCode == Keys.I && b.Modifiers == Keys.Control)
            {
                this.OnImportButtonClick(this, null);
            }
            else if (this.BugButton.Enabled && b.KeyCode == Keys.B && b.Modifiers == Keys.Control)
            {
                this.OnFeedBackButtonClick(this, null);
            }
            else if (this.RefreshButton.Enabled && b.KeyCode == Keys.F5)
            {
                this.LoadBills(this, null);
            }
            else if (b.KeyCode == Keys.S && b.Modifiers == Keys.Control)
            {
                this.SaveBigGoods(this, null);
            }
        }
        private void OnWeightKeyDown(object a, KeyEventArgs b)
        {
            // Runs on every key press, not just Enter. It filters special characters out of
            // AddressEdit, then puts the caret at the end and scrolls so the newest text stays
            // visible.
            DRARELOR.WayBill.Utilities.CommonValidate.FilterSpecialChar(AddressEdit, false);
            AddressEdit.SelectionStart = AddressEdit.Text.Length + 10;
            AddressEdit.SelectionLength = 0;
            AddressEdit.ScrollToCaret();
            if (b.KeyCode == Keys.Return)
            {
                this.LengthEdit.Focus();
            }
        }
        private void OnBillCodesKeyDown(object a, KeyEventArgs b)
        {
            // A blank or whitespace-only memo clears both the caption and the piece count and
            // returns before any splitting.
            if (string.IsNullOrEmpty(this.SubBillMemo.Text.Trim()))
            {
                this.subBillGroup.Text = "";
                this.GoodsNumEdit.Text = "";
                return;
            }
            // The piece count is the number of sub-bill codes plus one. For example, three codes
            // give the caption "子单号-3条" and a GoodsNumEdit value of "4".
            string[] codes = this.SplitMobileNumber(this.SubBillMemo.Text, false, true);
            this.subBillGroup.Text = string.Format("子单号-{0}条", codes.Length);
            this.GoodsNumEdit.Text = (codes.Length + 1).ToString();
        }
        private void FocusOnEnterFirst(object a, KeyEventArgs b)
        {
            // Part of an Enter chain in which each handler moves focus to the next field: here to
            // WeightEdit, then Length to Breadth to Height to Remark, and separately to
            // AreaLookUpEdit, AddressEdit and SubBillMemo.
            if (b.KeyCode == Keys.Return)
            {
                this.WeightEdit.Focus();
            }
        }
        private void FocusOnEnterLookup(object a, KeyEventArgs b)
        {
            if (b.KeyCode == Keys.Return)
            {
                this.AreaLookUpEdit.Focus();
            }
        }
        private void HandleBillCodeKey(object a, KeyEventArgs b)
        {
            if (b.KeyCode == Keys.Return)
            {
                // Unlike the other Enter handlers, this one marks the key as handled, so the
                // control does not process Enter itself.
                b.Handled = true;
                this.AddressEdit.Focus();
            }
        }
        private void FocusOnEnterSecond(object a, KeyEventArgs b)
        {
            if (b.KeyCode == Keys.Return)
            {
                this.BreadthEdit.Focus();
            }
        }
        private void FocusOnEnterThird(object a, KeyEventArgs b)
        {
            if (b.KeyCode == Keys.Return)
            {
                this.HeightEdit.Focus();
            }
        }
        private void FocusOnEnterFourth(object a, KeyEventArgs b)
        {
            if (b.KeyCode == Keys.Return)
            {
                this.RemarkEdit.Focus();
            }
        }
        private void FocusOnEnterMemo(object a, KeyEventArgs b)
        {
            if (b.KeyCode == Keys.Return)
            {
                this.SubBillMemo.Focus();
            }
        }
        private void DisableKsField(object a, EventArgs b)
        {
            // Hides CodeSegmentEdit whenever the event that is wired here fires.
            this.CodeSegmentEdit.Visible = false;
        }
        private void DrawDetailRowNumber(object a, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs b)
        {
            if (b.Info.IsRowIndicator && b.RowHandle >= 0)
            {
                // Uses the same 1-based numbering as DrawRowNumber, applied to the detail view.
                b.Info.DisplayText = (b.RowHandle + 1).ToString();
            }
        }
        private void OnFormClosing(object a, FormClosingEventArgs b)
        {
            // Clearing IsOpen and instance means the next request builds a new form instead of
            // reusing the one that is closing.
            IsOpen = false;
            instance = null;
        }
        private void OnToggleSendButton(object a, ItemClickEventArgs b)
        {
            // The button stays disabled while LoadSiteBalance runs, so it cannot be clicked again
            // in the middle of the call.
            this.CheckSiteIsOpenButton.Enabled = false;
            this.LoadSiteBalance();
            this.CheckSiteIsOpenButton.Enabled = true;
        }
    }
}
#pragma warning restore 109
