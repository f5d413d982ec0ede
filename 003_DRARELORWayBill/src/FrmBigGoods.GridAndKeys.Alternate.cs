/*
 * Serves the big-goods form's inputs, hotkeys, grid and exports: it resets the entry fields, maps
 * hotkeys to toolbar commands, manages the grid's "Check" column, copies bill codes to the
 * clipboard, exports the grid to Word, moves focus through the inputs on Enter and numbers the
 * grid rows. The allChecked field is shared: OnCheckAllClick inverts it and OnHeaderCustomDraw
 * paints it in the "Check" column header. OnRowCellClick toggles a row only after
 * OnCheckColumnInitialized has given that column a RepositoryItemCheckEdit. Closing the form
 * clears the static IsOpen and activeInstance markers.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DotNet.WinForm;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmBigGoods : BaseForm
    {
        #region 前置方法
        #region 重填
        /// <summary>
        /// 重填
        /// </summary>
        private void ClearInputs()
        {
            this.BillCodeEdit.Text = string.Empty;
            // "1" matches what OnDetailMemoKeyDown writes when the sub-number memo is empty, so a
            // cleared form and an empty memo show the same count.
            this.ButtonEditInput.Text = "1";
            this.DetailMemo.Text = string.Empty;
            this.AreaLookUpEdit.Text = string.Empty;
            this.DeliveryAddressEdit.Text = string.Empty;
            this.ActualWeightEdit.Text = string.Empty;
            this.RemarkEdit.Text = string.Empty;
            this.UNGB9WcKQm.Text = string.Empty;
            this.PieceCountEdit.Text = string.Empty;
            this.ServiceTypeEdit.Text = string.Empty;
        }
        #endregion
        #endregion

        #region 事件
        #region OnFormKeyDown(热键)
        /// <summary>
        /// OnFormKeyDown(热键)
        /// </summary>
        private void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            // Each branch returns once its key matches, so one keystroke runs at most one command.
            // Modifiers must equal Keys.Control exactly, so Ctrl+Shift+E does not count as Ctrl+E.
            // A command whose bar item is disabled cannot be reached from the keyboard either.
            if (e.KeyCode == Keys.F3)
            {
                if (this.ConfirmBarItem.Enabled)
                {
                    OnConfirmClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.E && e.Modifiers == Keys.Control)
            {
                if (this.EditBarItem.Enabled)
                {
                    ShowBigGoodsDetail(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.D && e.Modifiers == Keys.Control)
            {
                if (this.ImportBarItem.Enabled)
                {
                    OnImportClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.F2)
            {
                if (this.printItem.Enabled)
                {
                    UploadClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.Q && e.Modifiers == Keys.Control)
            {
                if (this.AddBarItem.Enabled)
                {
                    OnAddClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.I && e.Modifiers == Keys.Control)
            {
                if (this.editItem.Enabled)
                {
                    OnEditClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.B && e.Modifiers == Keys.Control)
            {
                if (this.closeItem.Enabled)
                {
                    OnCloseClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.F5)
            {
                if (this.helpItem.Enabled)
                {
                    OnHelpClick(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.S && e.Modifiers == Keys.Control)
            {
                // Unlike the other hotkeys, Ctrl+S checks no bar item's Enabled state before
                // saving.
                SaveBigGoods(this, null);
                return;
            }
        }
        #endregion

        #region OnFormClosing(窗体关闭)
        /// <summary>
        /// OnFormClosing(窗体关闭)
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Resets the class-wide markers so they no longer point at this form once it closes.
            FrmBigGoods.IsOpen = false;
            FrmBigGoods.activeInstance = null;
        }
        #endregion

        private void OnAutoSaveClick(object sender, ItemClickEventArgs e)
        {
            // The item stays disabled while CheckSiteBalance runs. It is re-enabled only when that
            // call returns normally, so an exception leaves it disabled.
            this.autoSaveItem.Enabled = false;
            CheckSiteBalance();
            this.autoSaveItem.Enabled = true;
        }
        #endregion

        #region OnHeaderCustomDraw(全选)
        /// <summary>
        /// 列头绘制全选框
        /// </summary>
        private void OnHeaderCustomDraw(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // Only the "Check" header is custom drawn; every other header returns here and keeps
            // the grid's default painting.
            if (e.Column == null || e.Column.FieldName != "Check")
            {
                return;
            }
            // Clearing the inner elements removes the default caption and glyphs, so the painter
            // draws only the header background before the checkbox is added.
            e.Info.InnerElements.Clear();
            e.Painter.DrawObject(e.Info);
            DrawCustomCheckBox(e, this.allChecked);
            // Marking the event handled stops the grid from painting its own header over the
            // custom checkbox.
            e.Handled = true;
        }
        #endregion

        #region OnCheckAllClick(全选)
        /// <summary>
        /// 全选
        /// </summary>
        private void OnCheckAllClick(object sender, EventArgs e)
        {
            // The current flag is passed in, and the flag is inverted only when UsedMthod returns
            // true. A false result leaves both the flag and the header checkbox unchanged.
            if (UsedMthod(this.BigGoodsGridView, "Check", this.allChecked))
            {
                this.allChecked = !this.allChecked;
            }
        }
        #endregion

        #region OnCheckColumnInitialized
        /// <summary>
        /// OnCheckColumnInitialized
        /// </summary>
        private void OnCheckColumnInitialized(object sender, EventArgs e)
        {
            GridColumn gridColumn;
            // ColumnByFieldName returns null when the view has no "Check" column; in that case
            // nothing is configured and row clicks on the column are ignored.
            gridColumn = this.BigGoodsGridView.Columns.ColumnByFieldName("Check");
            if (gridColumn != null)
            {
                gridColumn.Width = 40;
                gridColumn.OptionsColumn.AllowEdit = false;
                // With AllowEdit false the check editor only draws the value; toggling goes
                // through OnRowCellClick, which reads the row's value and writes this editor's Tag.
                gridColumn.ColumnEdit = new RepositoryItemCheckEdit();
            }
        }
        #endregion

        #region OnRowCellClick
        /// <summary>
        /// OnRowCellClick
        /// </summary>
        private void OnRowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == "Check")
            {
                // A column without a RepositoryItemCheckEdit, for example before
                // OnCheckColumnInitialized has run, makes the click do nothing.
                RepositoryItemCheckEdit repositoryItemCheckEdit = e.Column.ColumnEdit as RepositoryItemCheckEdit;
                if (repositoryItemCheckEdit == null)
                {
                    return;
                }
                // Equals(value, true) treats null, DBNull and false alike as unchecked, so the
                // first click on an unset cell stores true. The one editor instance serves every
                // row, so its Tag records only the direction of the latest toggle: "1" after
                // checking, null after unchecking.
                if (Equals(this.BigGoodsGridView.GetRowCellValue(e.RowHandle, "Check"), true))
                {
                    repositoryItemCheckEdit.Tag = null;
                    this.BigGoodsGridView.SetRowCellValue(e.RowHandle, "Check", false);
                }
                else
                {
                    repositoryItemCheckEdit.Tag = "1";
                    this.BigGoodsGridView.SetRowCellValue(e.RowHandle, "Check", true);
                }
                // Returning here keeps a "Check" click from reaching the bill-code branch below.
                return;
            }
            if (e.Column.FieldName == DrarelorBigGoodsEntity.FieldBillCode)
            {
                string text = (string)this.BigGoodsGridView.GetRowCellValue(e.RowHandle, e.Column.FieldName);
                // Clipboard.SetText throws on a null or empty string, so an empty bill code leaves
                // the clipboard untouched and is not an error.
                if (!string.IsNullOrEmpty(text))
                {
                    Clipboard.Clear();
                    Clipboard.SetText(text);
                }
            }
        }
        #endregion

        #region OnExportWordClick(导出单号)
        /// <summary>
        /// OnExportWordClick(导出单号)
        /// </summary>
        private void OnExportWordClick(object sender, ItemClickEventArgs e)
        {
            // Only this export checks that Word is installed; when it is missing, a message box is
            // shown and nothing is exported.
            if (StaticMethod.hasWordExe())
            {
                new Export.GridExporter().ExportToWord(ExportFormat.ExportFormat.ExportWaybillNo, this.dataGrid, this.BigGoodsGridView);
                return;
            }
            AppMessage.ShowMessageBox("电脑未安装Word，无法导出", AppMessage.MSG0000);
        }

        /// <summary>
        /// Each export handler builds a new GridExporter and passes its own ExportFormat value
        /// together with the form's dataGrid and BigGoodsGridView, without the Word check.
        /// </summary>
        private void OnExportTypeOneClick(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().ExportToWord(ExportFormat.ExportFormat.ExportDeductionNo, this.dataGrid, this.BigGoodsGridView);
        }

        private void OnExportTypeTwoClick(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().ExportToWord(ExportFormat.ExportFormat.ExportInvoiceNo, this.dataGrid, this.BigGoodsGridView);
        }

        private void OnExportTypeThreeClick(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().ExportToWord(ExportFormat.ExportFormat.ExportContinuousNo, this.dataGrid, this.BigGoodsGridView);
        }

        private void OnExportTypeFourClick(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().ExportToWord(ExportFormat.ExportFormat.ExportPaperNo, this.dataGrid, this.BigGoodsGridView);
        }

        private void OnExportTypeFiveClick(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().ExportToWord(ExportFormat.ExportFormat.NoContinuousNo, this.dataGrid, this.BigGoodsGridView);
        }
        #endregion

        #region 输入框按下回车键,跳转到指定的输入框获取焦点
        private void OnCodeEditKeyDown(object sender, KeyEventArgs e)
        {
            // Every key press in the code edit re-filters DeliveryAddressEdit, whichever control
            // raised the event, and then moves that box's caret to the end of its text and scrolls
            // it into view.
            CommonValidate.FilterSpecialChar(this.DeliveryAddressEdit, false);
            this.DeliveryAddressEdit.SelectionStart = this.DeliveryAddressEdit.Text.Length + 10;
            this.DeliveryAddressEdit.SelectionLength = 0;
            this.DeliveryAddressEdit.ScrollToCaret();
            if (e.KeyCode == Keys.Return)
            {
                this.RemarkEdit.Focus();
            }
        }

        private void OnDetailMemoKeyDown(object sender, KeyEventArgs e)
        {
            // Whitespace-only text counts as empty: the group title goes back to its plain label
            // and the count returns to "1".
            if (string.IsNullOrEmpty(this.DetailMemo.Text.Trim()))
            {
                this.subBillGroup.Text = "子单号";
                this.ButtonEditInput.Text = "1";
                return;
            }
            // KeyDown fires before the keystroke changes the text, so the count reflects the memo
            // as it was before this key. Worked example: three lines from SplitLines give the
            // title "子单号-3条" and the input "4", that is, one more than the number of sub lines.
            string[] lines = (string[])SplitLines(this.DetailMemo.Text, false, true);
            this.subBillGroup.Text = string.Format("子单号-{0}条", lines.Length);
            this.ButtonEditInput.Text = (lines.Length + 1).ToString();
        }

        private void OnBillCodeKeyDown(object sender, KeyEventArgs e)
        {
            // The Enter handlers chain focus: bill code to weight, weight to delivery address,
            // address to piece count, city to service type, phone to UNGB9WcKQm, memo to
            // DetailMemo, lookup to AreaLookUpEdit.
            if (e.KeyCode == Keys.Return)
            {
                this.ActualWeightEdit.Focus();
            }
        }

        private void OnLookUpKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.AreaLookUpEdit.Focus();
            }
        }

        private void OnWeightKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps this Enter from reaching KeyPress handling; none
                // of the other focus handlers do this.
                e.SuppressKeyPress = true;
                this.DeliveryAddressEdit.Focus();
            }
        }

        private void OnPhoneKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.UNGB9WcKQm.Focus();
            }
        }

        private void OnAddressKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.PieceCountEdit.Focus();
            }
        }

        private void OnCityKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ServiceTypeEdit.Focus();
            }
        }

        private void OnMemoKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.DetailMemo.Focus();
            }
        }
        #endregion

        private void OnStatusLoad(object sender, EventArgs e)
        {
            // Runs SelectAll on CodeInputEdit when the status control loads.
            SelectAll(this.CodeInputEdit, false);
        }

        #region 行号
        /// <summary>
        /// 行号
        /// </summary>
        private void OnRowIndicatorCustomDraw(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Negative handles, such as group or new-item rows, get no number. Data rows are shown
            // one-based, so handle 0 displays "1" and handle 9 displays "10".
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// 行号
        /// </summary>
        private void OnRowIndicatorDraw(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Same numbering as OnRowIndicatorCustomDraw, so either handler can be attached to a
            // view's indicator event and give the same result.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }
        #endregion
    }
}
