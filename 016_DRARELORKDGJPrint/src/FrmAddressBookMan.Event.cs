/*
 * Keeps a boolean "Check" column in the address-book grid in step with the user's clicks and cell
 * selection, and turns the checked rows into user entities for the edit button. That column on
 * this.gridView is the shared state: mouse-up and selection-change handlers write it, while the
 * counting and record-building helpers read it back row by row. Header clicks toggle every row,
 * cell clicks toggle the focused row, and a selection change rebuilds all checks from the selected
 * cells. The create and edit buttons open a FrmAddSendMan dialog and call SendManDataBind only
 * when it returns OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 地址簿管理
    /// </summary>
    public partial class FrmAddressBookMan
    {
        #region 地址簿

        #region 绘制复选行

        /// <summary>
        /// 绘制复选行
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="Checked"></param>
        protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked)
        {
            // A fresh repository item, view info and painter are built on every call, so no
            // checkbox state carries over between drawn cells.
            var _checkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            var _checkBox = _checkEdit.CreateViewInfo() as DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo;
            var _checkBoxPainter = _checkEdit.CreatePainter() as DevExpress.XtraEditors.Drawing.CheckEditPainter;

            _checkBox.EditValue = Checked;
            _checkBox.Bounds = r;
            _checkBox.PaintAppearance.ForeColor = Color.Black;
            // CalcViewInfo must run after the value, bounds and colour are set and before Draw,
            // because the painter works from the layout it computes.
            _checkBox.CalcViewInfo(g);
            var _controlGraphicsInfoArgs = new DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs(_checkBox, new DevExpress.Utils.Drawing.GraphicsCache(g), r);
            _checkBoxPainter.Draw(_controlGraphicsInfoArgs);
            // The GraphicsCache wrapping g is created only for this one draw and is disposed right
            // after it.
            _controlGraphicsInfoArgs.Cache.Dispose();
        }

        #endregion

        #region 获得所有的选中

        /// <summary>
        /// 获得所有的选中
        /// </summary>
        /// <returns></returns>
        public int GetCheckedCount(GridView gridViewBill)
        {
            // Counts rows whose Check cell is true; for example, 3 checked rows out of 5 return 3.
            // The direct cast requires every row's Check value to be a bool.
            int count = 0;
            for (int i = 0; i < gridViewBill.RowCount; i++)
            {
                bool b = (bool)gridViewBill.GetRowCellValue(i, gridViewBill.Columns["Check"]);
                if (b)
                    count++;
            }
            return count;
        }
        #endregion

        #region 绘制行号
        /// <summary>
        /// 绘制行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gv_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Right-aligns the indicator text so row numbers line up on their last digit.
            e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            if (e.Info.IsRowIndicator)
            {
                // Data rows have handles from 0 upward, so handle 0 is shown as "1".
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
                else if (e.RowHandle < 0 && e.RowHandle > -1000)
                {
                    // DevExpress gives group rows negative handles, which this branch shows with a
                    // G prefix, so handle -3 reads "G-3". The -1000 bound keeps out the far more
                    // negative handles of special rows such as the new-item row.
                    e.Info.Appearance.BackColor = Color.AntiqueWhite;
                    e.Info.DisplayText = string.Format("G{0}", e.RowHandle);
                }
            }
        }
        #endregion

        #region 界面编辑数据做数据校验处理
        /// <summary>
        /// 验证文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvUserLogistics_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (e.Valid)
            {
                DataRow currentRow = this.gridView.GetFocusedDataRow();
                if (currentRow != null)
                {
                }
            }
        }
        #endregion

        #region 编辑地址簿表格数据
        /// <summary>
        /// 编辑地址簿表格数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvUserLogistics_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a single left click toggles checks; double clicks and other buttons fall
            // through.
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi;
                // The hit test uses the current cursor position mapped into grid coordinates, not
                // the event's own location.
                System.Drawing.Point pt = this.gridView.GridControl.PointToClient(Control.MousePosition);
                hi = this.gridView.CalcHitInfo(pt);

                #region 全选

                // A click on the Check header clears all rows when every row is checked and checks
                // all rows otherwise; with 5 rows, 5 checked clears them and 4 checked fills them.
                // With zero rows the counts match at 0, so the clearing loop runs over nothing.
                if (hi.InColumn && hi.Column.FieldName == "Check")
                {
                    if (GetCheckedCount(this.gridView) == this.gridView.RowCount)
                    {
                        DataGridViewSelectCancel(this.gridView);
                    }
                    else
                    {
                        DataGridViewSelectAll(this.gridView);
                    }
                }

                #endregion

                #region 单选

                // A click inside a Check cell inverts the focused row's value, read before the
                // write; a missing value converts to false and so becomes checked.
                if (hi.InRow && hi.InRowCell && hi.Column.FieldName == "Check")
                {
                    bool check = !Convert.ToBoolean(this.gridView.GetFocusedRowCellValue("Check"));
                    if (check)
                    {
                        CheckFocusedRow(this.gridView);
                    }
                    else
                    {
                        UncheckFocusedRow(this.gridView);
                    }
                }

                #endregion
            }
        }
        #endregion

        #region 选择表格数据
        /// <summary>
        /// 选择表格数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvUserLogistics_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Every check is cleared first, so after the loop the checked rows are exactly those
            // holding at least one selected cell.
            DataGridViewSelectCancel(this.gridView);
            DevExpress.XtraGrid.Views.Base.GridCell[] gcs = gridView.GetSelectedCells();
            for (int index = 0; index < gcs.Length; index++)
            {
                DevExpress.XtraGrid.Views.Base.GridCell gc = gcs[index];
                // A row with several selected cells is set to true once per cell, which leaves the
                // same result.
                this.gridView.SetRowCellValue(gc.RowHandle, this.gridView.Columns["Check"], true);
            }
        }
        #endregion

        /// <summary>
        /// 批量选择数据
        /// </summary>
        /// <param name="gridView"></param>
        private void DataGridViewSelectAll(GridView gridView)
        {
            // Row indexes 0 to RowCount-1 are passed as row handles, so only the visible rows the
            // view counts are written.
            int i = 0;
            for (i = 0; i < gridView.RowCount; i++)
            {
                gridView.SetRowCellValue(i, gridView.Columns["Check"], true);
            }
        }

        /// <summary>
        /// 全部取消
        /// </summary>
        /// <param name="gridView"></param>
        private void DataGridViewSelectCancel(GridView gridView)
        {
            int i = 0;
            for (i = 0; i < gridView.RowCount; i++)
            {
                gridView.SetRowCellValue(i, gridView.Columns["Check"], false);
            }
        }

        /// <summary>
        /// 选中当前行
        /// </summary>
        /// <param name="gridView"></param>
        private void CheckFocusedRow(GridView gridView)
        {
            // Acts on whichever row holds focus, so the focus must already be on the clicked row.
            gridView.SetRowCellValue(gridView.FocusedRowHandle, gridView.Columns["Check"], true);
        }

        /// <summary>
        /// 取消选中当前行
        /// </summary>
        /// <param name="gridView"></param>
        private void UncheckFocusedRow(GridView gridView)
        {
            gridView.SetRowCellValue(gridView.FocusedRowHandle, gridView.Columns["Check"], false);
        }

        /// <summary>
        /// 获取选择的客户信息
        /// </summary>
        /// <param name="gridView"></param>
        /// <returns></returns>
        public List<DrarelorUserEntity> GetCheckedUserRecord(GridView gridView)
        {
            // Returns an empty list when no row is checked, which btnEdit_Click treats as nothing
            // selected.
            var dataSource = new List<DrarelorUserEntity>();
            if (gridView.RowCount > 0)
            {
                for (int numberRow = 0; numberRow < gridView.RowCount; numberRow++)
                {
                    // A null Check value skips the row without reaching the parse.
                    var isCheckValue = gridView.GetRowCellValue(numberRow, gridView.Columns["Check"]);
                    if (isCheckValue != null)
                    {
                        bool isChecked;
                        // A value whose text is not "True" or "False" fails the parse, leaves
                        // isChecked false, and the row is skipped.
                        bool.TryParse(isCheckValue.ToString(), out isChecked);
                        if (isChecked)
                        {
                            // Cells are read by field names matching the bound table's columns,
                            // and each is converted with ToString, so every one of these columns
                            // must exist and hold a non-null value for a checked row.
                            var address = new DrarelorUserEntity
                            {
                                Id = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal((gridView.GetRowCellValue(numberRow, "Id")).ToString()),
                                Realname = (gridView.GetRowCellValue(numberRow, "姓名")).ToString(),
                                Province = (gridView.GetRowCellValue(numberRow, "省份")).ToString(),
                                City = (gridView.GetRowCellValue(numberRow, "城市")).ToString(),
                                County = (gridView.GetRowCellValue(numberRow, "区县")).ToString(),
                                Address = (gridView.GetRowCellValue(numberRow, "详细地址")).ToString(),
                                Company = (gridView.GetRowCellValue(numberRow, "单位")).ToString(),
                                TelePhone = (gridView.GetRowCellValue(numberRow, "电话")).ToString(),
                                Mobile = (gridView.GetRowCellValue(numberRow, "手机")).ToString(),
                                Postcode = (gridView.GetRowCellValue(numberRow, "邮编")).ToString(),
                                Department = (gridView.GetRowCellValue(numberRow, "部门")).ToString(),
                                CreateBy = (gridView.GetRowCellValue(numberRow, "createBy")).ToString(),
                                CreateUserName = (gridView.GetRowCellValue(numberRow, "创建人")).ToString(),
                                ModifiedUserName = (gridView.GetRowCellValue(numberRow, "更新人")).ToString()
                            };
                            // ModifiedOn is set only when the update-time cell passes this check;
                            // otherwise it keeps the entity's default.
                            var modifiedOn = gridView.GetRowCellValue(numberRow, "更新时间");
                            if (modifiedOn != null && modifiedOn != (object)"")
                            {
                                address.ModifiedOn =
                                    DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(gridView.GetRowCellValue(numberRow, "更新时间"));
                            }
                            dataSource.Add(address);
                        }
                    }
                }
            }
            return dataSource;
        }

        #region 新增
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the modal dialog is open and is re-enabled on every
            // path out.
            this.simpleButton1.Enabled = false;
            FrmAddSendMan myForm = new FrmAddSendMan();
            if (myForm.ShowDialog() == DialogResult.OK)
            {
                this.simpleButton1.Enabled = true;
                SendManDataBind();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // whatever the result.
            myForm.Dispose();
            this.simpleButton1.Enabled = true;
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.simpleButton2.Enabled = false;
            // Exactly one checked record is required: more than one shows a warning and returns,
            // none shows a prompt, and only a single record opens the dialog.
            var signupList = GetCheckedUserRecord(gridView);
            if (signupList.Any())
            {
                if (signupList.Count() > 1)
                {
                    this.simpleButton2.Enabled = true;
                    DevExpress.XtraEditors.XtraMessageBox.Show("请勿选择多条收件人记录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    FrmAddSendMan myForm = new FrmAddSendMan();
                    // The chosen record's decimal Id is passed to the dialog as a string.
                    myForm.Id = signupList.First().Id.ToString();

                    if (myForm.ShowDialog() == DialogResult.OK)
                    {
                        this.simpleButton2.Enabled = true;
                        SendManDataBind();
                    }
                    this.simpleButton2.Enabled = true;
                    myForm.Dispose();
                }
            }
            else
            {
                // Re-enabled before the message box so the button works again once the prompt is
                // closed.
                this.simpleButton2.Enabled = true;
                DevExpress.XtraEditors.XtraMessageBox.Show("请选择地址簿数据。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #endregion
    }
}
