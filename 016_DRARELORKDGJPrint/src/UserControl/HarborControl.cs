/*
 * Shows the harbor table in a DevExpress grid with a leading check-box column, where the user can
 * tick rows, pick one harbor, mark one as the default, export the list or delete the ticked
 * records. HarBorataBind loads the table through the shared database helper, adds the "Check"
 * column with every row set to false, and rewrites the default flag as 是/否 before binding. It runs
 * on Load, on refresh, and after a successful delete or default change. The ticks live only in
 * that DataTable: the mouse handler, header drawing, context menu and selection handler read and
 * write them through gvHarBor, and the delete and default actions scan them. The public HarborId
 * field is both input and output: a host sets it before the control loads ("-1" hides refresh and
 * export), and sbOk or btnChooseOk store a chosen Id in it, then close the host form when that
 * form is named FrmHarBorData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.UserControl
{
    public class HarborControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Read on Load and by btnChooseOk to choose the mode ("-1" or anything else), and
        /// overwritten with a row's Id by sbOk_Click and by btnChooseOk in "-1" mode, so the host
        /// can read the choice after its form closes.
        /// </summary>
        public string HarborId;//口岸id

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        public DevExpress.XtraGrid.GridControl gcHarBor;
        private DevExpress.XtraGrid.Views.Grid.GridView gvHarBor;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnDeleteSendMan;
        public DevExpress.XtraEditors.SimpleButton btnRefreshSendMan;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tspCopyCellText;
        private System.Windows.Forms.ToolStripMenuItem tspSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tspUnSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tspbtnSetFont;
        private DevExpress.XtraEditors.SimpleButton btnChooseOk;
        private DevExpress.XtraEditors.SimpleButton btnExportSendMan;
        private DevExpress.XtraEditors.SimpleButton btnDefaultSendMan;
        private DevExpress.XtraEditors.SimpleButton sbOk;

        public HarborControl()
        {
            InitializeComponent();
            // Load is wired here rather than in InitializeComponent; because the handler reads
            // HarborId, the host has to set that field before the control is first shown.
            this.Load += new EventHandler(HarborControl_Load);
        }

        private void HarborControl_Load(object sender, EventArgs e)
        {
            // The grid is bound in both modes; only the visibility of the refresh and export
            // buttons depends on HarborId.
            HarBorataBind();
            if (HarborId == "-1")
            {
                btnRefreshSendMan.Visible = false;
                btnExportSendMan.Visible = false;
            }
        }

        #region 鼠标操作
        /// <summary>
        /// 鼠标点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvbillBase_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a single left click changes ticks; double clicks and right clicks (the right
            // click opens contextMenuStrip1) are ignored here.
            if (e.Clicks != 1 || e.Button != MouseButtons.Left)
                return;

            // MousePosition is in screen coordinates, so it is mapped into the grid control's
            // client space before hit testing.
            Point p = gvHarBor.GridControl.PointToClient(MousePosition);
            GridHitInfo hitInfo = gvHarBor.CalcHitInfo(p);

            #region====全选====
            // A click on the Check header toggles every row: if at least one row is unticked, all
            // become ticked; if all are ticked, all are cleared. With 5 rows and 3 ticked, 3 != 5,
            // so all 5 get ticked.
            if (hitInfo.InColumn && hitInfo.Column.FieldName == "Check")
            {
                if (GetCheckedCount(gvHarBor) != gvHarBor.DataRowCount)
                {
                    SelectAll(gvHarBor);
                }
                else
                {
                    UnSelectAll(gvHarBor);
                }
            }
            #endregion

            #region====单行选择====
            // A click in a Check cell flips that row. The value is read from the focused row, so
            // this relies on the click having already moved focus to that row; with AllowEdit off,
            // this handler is what changes the cell.
            if (hitInfo.InRow && hitInfo.InRowCell && hitInfo.Column.FieldName == "Check")
            {
                if (Convert.ToBoolean(gvHarBor.GetFocusedRowCellValue("Check")))
                {
                    CancelSelect(gvHarBor);
                }
                else
                {
                    nowRowSelect(gvHarBor);
                }
            }
            #endregion
        }
        #endregion

        #region===选中个数统计===
        /// <summary>
        /// 选中个数统计
        /// </summary>
        /// <param name="gridViewBills"></param>
        /// <returns></returns>
        public int GetCheckedCount(GridView gridViewBills)
        {
            // Walks the data rows by index 0..DataRowCount-1. The direct cast needs every Check
            // cell to hold a bool, which HarBorataBind ensures by setting each row to false.
            int result = 0;
            for (int i = 0; i < gridViewBills.DataRowCount; i++)
            {
                if ((bool)gridViewBills.GetRowCellValue(i, gridViewBills.Columns["Check"]))
                {
                    result++;
                }
            }
            return result;
        }
        #endregion

        #region===全选===
        private void SelectAll(GridView gridViewBills)
        {
            // Each SetRowCellValue writes into the bound DataTable, so the tick survives sorting;
            // with no rows nothing happens.
            for (int i = 0; i < gridViewBills.DataRowCount; i++)
            {
                gridViewBills.SetRowCellValue(i, gridViewBills.Columns["Check"], true);//全选
            }
        }
        #endregion

        #region===单行选中===
        private void nowRowSelect(GridView gridViewBills)
        {
            int indexBill = gridViewBills.FocusedRowHandle;
            // Acts on whatever row is focused, which is the row under a preceding Check-cell
            // click.
            gridViewBills.SetRowCellValue(indexBill, gridViewBills.Columns["Check"], true);//设置为选中
        }
        #endregion

        #region===全不选===
        private void UnSelectAll(GridView gridViewBills)
        {
            for (int i = 0; i < gridViewBills.DataRowCount; i++)
            {
                gridViewBills.SetRowCellValue(i, gridViewBills.Columns["Check"], false);
            }
        }
        #endregion

        #region===单行取消===
        private void CancelSelect(GridView gridViewBills)
        {
            int indexBill = gridViewBills.FocusedRowHandle;
            gridViewBills.SetRowCellValue(indexBill, gridViewBills.Columns["Check"], false);
        }
        #endregion

        /// <summary>
        /// 表头全选复选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvbillBase_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // Only the Check header is custom drawn; other headers return before Handled is set,
            // so the grid paints them itself.
            if (e.Column != (sender as GridView).Columns["Check"])
            {
                return;
            }
            // Clearing InnerElements leaves only the header background for the painter, and the
            // check box is then drawn on top of it.
            e.Info.InnerElements.Clear();
            e.Info.Appearance.ForeColor = Color.Blue;
            e.Painter.DrawObject(e.Info);
            // The header box shows ticked only when every data row is ticked; with zero rows the
            // count 0 equals DataRowCount 0, so it shows ticked.
            DrawCheckBox(e.Graphics, e.Bounds, GetCheckedCount(gvHarBor) == gvHarBor.DataRowCount);
            e.Handled = true;
        }

        /// <summary>
        /// Paints a check box without a live editor: a throwaway RepositoryItemCheckEdit supplies a
        /// view info and a painter, the view info gets the value and bounds, CalcViewInfo lays it
        /// out, and the painter draws through a GraphicsCache wrapping the caller's Graphics.
        /// </summary>
        private void DrawCheckBox(Graphics g, System.Drawing.Rectangle r, bool Checked)
        {
            RepositoryItemCheckEdit ri = new RepositoryItemCheckEdit();
            CheckEditViewInfo info = (CheckEditViewInfo)ri.CreateViewInfo();//创建显示方式对象 
            CheckEditPainter painter = (CheckEditPainter)ri.CreatePainter();//绘图单元格对象
            ControlGraphicsInfoArgs args = new ControlGraphicsInfoArgs(info, new GraphicsCache(g), r);//为绘图单元格设置参数
            //设置该对象的选中状态
            info.EditValue = Checked;
            // The box is shifted right and down inside the header, e.g. a header rectangle (100,
            // 0, 22, 20) gives bounds (114, 3, 27, 20).
            info.Bounds = new System.Drawing.Rectangle(r.X + 14, r.Y + 3, r.Width + 5, r.Height);//根据参数对象计算绘图方式
            info.PaintAppearance.ForeColor = Color.Black;
            info.CalcViewInfo(g);
            //绘图
            painter.Draw(args);
            // Only the cache created here is disposed; the Graphics belongs to the paint event.
            args.Cache.Dispose();
        }

        #region ===绑定口岸表格===
        /// <summary>
        /// 绑定口岸表格
        /// </summary>
        public void HarBorataBind()
        {
            DataTable dt;
            //绑定数据
            dt = DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper.Fill(DRARELOR.KDGJPrint.Utilities.Helper.SqlStrHelper.CmdStrForHarBor);
            dt.Columns.Add("Check", typeof(bool));
            dt.Columns["Check"].SetOrdinal(0);

            string IsDefalut = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Every row starts unticked, which also keeps the bool casts in GetCheckedCount
                // from meeting a null.
                dt.Rows[i]["Check"] = false;
                IsDefalut = dt.Rows[i]["默认口岸"].ToString();
                // An empty flag is left unchanged; "1" becomes 是 and any other non-empty value
                // becomes 否, e.g. "1" → 是, "0" → 否. After this the column holds display text
                // rather than the numeric flag.
                if (string.IsNullOrEmpty(IsDefalut))
                {
                    continue;
                }
                if (IsDefalut == "1")
                {
                    dt.Rows[i]["默认口岸"] = "是";
                }
                else
                {
                    dt.Rows[i]["默认口岸"] = "否";
                }
            }

            gvHarBor.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F);//Grid标题字体
            gvHarBor.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;//标题行居中
            // The grid builds gvHarBor.Columns from the bound table, so the column lookups by name
            // below only work after this assignment.
            gcHarBor.DataSource = dt;//表格数据源
            gvHarBor.OptionsView.ColumnAutoWidth = false;//设置表格的列不自动填满宽度

            gvHarBor.Columns["Id"].Visible = false;//设置Id列不可见

            gvHarBor.Columns["Check"].Width = 22;//设置Check列宽度
            gvHarBor.Columns["Check"].OptionsColumn.ShowCaption = false;//设置Check列不显示标题
            gvHarBor.Columns["Check"].OptionsColumn.AllowSort = DefaultBoolean.False;//设置Check列不可排序
            // With AllowEdit off and the view not editable, no in-place editor opens, and ticks
            // change only through SetRowCellValue calls in this class.
            gvHarBor.Columns["Check"].OptionsColumn.AllowEdit = false;//设置Check列是否可编辑

            // The footer (ShowFooter is on) counts harbor rows, e.g. 12 rows display "总计：12".
            gvHarBor.Columns["港口名称"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;//港口名称列计数
            gvHarBor.Columns["港口名称"].SummaryItem.DisplayFormat = "总计：{0}";

            gvHarBor.Columns["港口名称"].Width = 200;//设置港口名称列宽度
            gvHarBor.Columns["省份"].Width = 200;//设置省份列宽度
            gvHarBor.Columns["城市"].Width = 160;//设置城市列宽度
            gvHarBor.Columns["区县"].Width = 160;//设置区县列宽度
            gvHarBor.Columns["详细地址"].Width = 450;//设置详细地址列宽度

            // BestFitColumns runs last, so it can resize the widths set above to fit their
            // content.
            gvHarBor.BestFitColumns();//设置自适应列宽 
        }
        #endregion

        /// <summary>
        /// 刷新列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefreshSendMan_Click(object sender, EventArgs e)
        {
            HarBorataBind();
        }

        /// <summary>
        /// 删除列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteSendMan_Click(object sender, EventArgs e)
        {
            // An empty grid gets a message; a grid with rows but no ticks returns silently at the
            // Any check below.
            if (gvHarBor.RowCount == 0)
            {
                XtraMessageBox.Show("请选择发件人数据。",
                   AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            List<DrarelorUserEntity> listCheckSenderUsers = GetCheckedUserRecord(gvHarBor);

            if (!listCheckSenderUsers.Any())
            {
                return;
            }

            // The prompt includes the count, e.g. 3 ticked rows give "确定删除选中的3条发件人记录吗？"; Cancel
            // ends without touching the database.
            if (XtraMessageBox.Show(string.Format("确定删除选中的{0}条发件人记录吗？", listCheckSenderUsers.Count),
                   AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;

            // The delete runs on its own SQLite helper and transaction, separate from the shared
            // helper used for loading, and this helper is disposed in the finally block.
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DRARELOR.KDGJPrint.Utilities.Helper.ConStrHelper.BillPrintConnectionString);
            bool committed = false;
            try
            {
                dbHelper.BeginTransaction();
                DrarelorUserManager sendmanage = new DrarelorUserManager(dbHelper);
                string[] nArrId = listCheckSenderUsers.Select(delegate(DrarelorUserEntity p) { return p.Id.ToString(); }).ToArray();
                int retcount = sendmanage.Delete(nArrId);
                // At least one deleted row commits; a count of 0 rolls back and reports failure.
                if (retcount > 0)
                {
                    dbHelper.CommitTransaction();
                    // Set right after the commit so an exception from the rebind or the message
                    // box that follows does not lead the catch block to roll back a committed
                    // transaction.
                    committed = true;
                    // Rebinding reloads from the database and resets all ticks to false.
                    HarBorataBind();
                    XtraMessageBox.Show(string.Format("成功删除{0}条发件人记录。", retcount),
                    AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    dbHelper.RollbackTransaction();
                    XtraMessageBox.Show("删除失败", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any exception rolls back an uncommitted deletion and shows the error; the finally
                // block still disposes the helper.
                if (!committed)
                {
                    dbHelper.RollbackTransaction();
                }
                XtraMessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            finally
            {
                if (dbHelper != null)
                {
                    ((IDisposable)dbHelper).Dispose();
                }
            }
        }

        /// <summary>
        /// 取表格选中的数据
        /// </summary>
        /// <param name="gridView">表格</param>
        /// <returns></returns>
        public List<DrarelorUserEntity> GetCheckedUserRecord(GridView gridView)
        {
            // Walks rows by handle 0..RowCount-1 and copies the named columns of each ticked row
            // into a new entity, keeping grid order; an empty grid yields an empty list.
            int rowHandle = 0;
            List<DrarelorUserEntity> nList = new List<DrarelorUserEntity>();
            if (gridView.RowCount > 0)
            {
                object obj;
                bool result = false;
                DrarelorUserEntity nObj;
                for (rowHandle = 0; rowHandle < gridView.RowCount; rowHandle++)
                {
                    obj = gridView.GetRowCellValue(rowHandle, gridView.Columns["Check"]);
                    if (obj != null)
                    {
                        // The Check value is parsed from its string form; a null cell is skipped,
                        // and an unparsable one counts as unticked because TryParse leaves result
                        // false.
                        bool.TryParse(obj.ToString(), out result);
                        if (result)
                        {
                            nObj = new DrarelorUserEntity();
                            nObj.Id = BaseBusinessLogic.ConvertToDecimal(gridView.GetRowCellValue(rowHandle, "Id").ToString());
                            nObj.Realname = gridView.GetRowCellValue(rowHandle, "姓名").ToString();
                            nObj.Province = gridView.GetRowCellValue(rowHandle, "省份").ToString();
                            nObj.City = gridView.GetRowCellValue(rowHandle, "城市").ToString();
                            nObj.County = gridView.GetRowCellValue(rowHandle, "区县").ToString();
                            nObj.Address = gridView.GetRowCellValue(rowHandle, "详细地址").ToString();
                            nObj.Company = gridView.GetRowCellValue(rowHandle, "单位").ToString();
                            nObj.Department = gridView.GetRowCellValue(rowHandle, "部门").ToString();
                            nObj.TelePhone = gridView.GetRowCellValue(rowHandle, "电话").ToString();
                            nObj.Mobile = gridView.GetRowCellValue(rowHandle, "手机").ToString();
                            nObj.Postcode = gridView.GetRowCellValue(rowHandle, "邮编").ToString();
                            nList.Add(nObj);
                        }
                    }
                }
            }
            return nList;
        }

        private void btnExportSendMan_Click(object sender, EventArgs e)
        {
            // Exports what gvHarBor shows in gcHarBor to Xlsx under the title 口岸数据.
            DRARELOR.KDGJPrint.Utilities.ExportHelper.Export(DRARELOR.KDGJPrint.Utilities.ExportEnum.Xlsx, gcHarBor, gvHarBor, "口岸数据");
        }

        #region ===复制单元格数据===
        /// <summary>
        /// 复制单元格数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tspCopyCellText_Click(object sender, EventArgs e)
        {
            // Nothing is copied when no data row is focused or the cell is empty; the empty check
            // also matters because Clipboard.SetText rejects an empty string.
            if (gvHarBor.GetFocusedDataRow() == null)
                return;
            // The cell is looked up by the focused column itself; an empty value is not copied.
            string cellText = Convert.ToString(gvHarBor.GetFocusedRowCellValue(gvHarBor.FocusedColumn));
            if (string.IsNullOrEmpty(cellText))
                return;
            Clipboard.SetText(cellText);
        }
        #endregion

        /// <summary>
        /// 设置表格字体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tspbtnSetFont_Click(object sender, EventArgs e)
        {
            FontDialog setFontDlg = new FontDialog();
            // The dialog starts from the DevExpress default font rather than the grid's current
            // font.
            setFontDlg.Font = AppearanceObject.DefaultFont;
            if (setFontDlg.ShowDialog() == DialogResult.OK)
            {
                // The chosen font goes to every appearance of the view, the header included, until
                // the next HarBorataBind sets the header back to Tahoma 9.
                foreach (AppearanceObject ap in gvHarBor.Appearance)
                {
                    ap.Font = setFontDlg.Font;
                }
            }
        }

        private void tspSelectAll_Click(object sender, EventArgs e)
        {
            SelectAll(gvHarBor);
        }

        private void tspUnSelectAll_Click(object sender, EventArgs e)
        {
            UnSelectAll(gvHarBor);
        }

        /// <summary>
        /// 交替行颜色，焦点行文字加粗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvbillBase_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Runs for each painted cell: rows alternate between white and pale yellow (255, 250,
            // 205), and the cells of the focused row use bold 9pt 宋体.
            gvHarBor.Appearance.OddRow.BackColor = Color.White;
            gvHarBor.OptionsView.EnableAppearanceOddRow = true;
            gvHarBor.Appearance.EvenRow.BackColor = Color.FromArgb(255, 250, 205);
            gvHarBor.OptionsView.EnableAppearanceEvenRow = true;
            if (e.RowHandle == gvHarBor.FocusedRowHandle)
            {
                e.Appearance.Font = new System.Drawing.Font("宋体", 9F, FontStyle.Bold);
            }
        }

        private void gvbillBase_RowIndicatorCustomDrawEvent(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // The right alignment is set before the IsRowIndicator check, so it also applies to
            // indicator cells that return early.
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (!e.Info.IsRowIndicator)
                return;
            // Data rows are numbered from 1, e.g. handle 0 shows "1" and handle 4 shows "5".
            if (e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
                return;
            }
            // Other negative handles above -1000 are labelled "G" plus the handle, e.g. -1 →
            // "G-1"; handles of -1000 or below keep their default text.
            if (e.RowHandle > -1000)
            {
                e.Info.Appearance.BackColor = Color.AntiqueWhite;
                e.Info.DisplayText = string.Concat("G", e.RowHandle);
            }
        }

        /// <summary>
        /// 选中单元格时勾选对应行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvbillBase_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Ticks follow the cell selection: all are cleared first, then every row holding a
            // selected cell is ticked, so ticks set by a click can be replaced when the selection
            // changes.
            UnSelectAll(gvHarBor);
            GridCell[] cells = gvHarBor.GetSelectedCells();
            for (int i = 0; i < cells.Length; i++)
            {
                gvHarBor.SetRowCellValue(cells[i].RowHandle, gvHarBor.Columns["Check"], true);
            }
        }

        private void gridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (e.Valid)
            {
                gvHarBor.GetFocusedDataRow();
            }
        }

        #region===释放资源 ===
        protected override void Dispose(bool disposing)
        {
            // components owns contextMenuStrip1, so disposing it also releases the menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// 设置默认口岸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChooseOk_Click(object sender, EventArgs e)
        {
            if (gvHarBor.RowCount <= 0)
            {
                return;
            }

            // Rows are scanned in handle order and every branch that reaches a ticked row returns,
            // so only the first ticked row is used; with no ticked row the loop ends without a
            // message.
            for (int i = 0; i < gvHarBor.RowCount; i++)
            {
                object obj = gvHarBor.GetRowCellValue(i, gvHarBor.Columns["Check"]);
                if (obj == null)
                {
                    continue;
                }
                bool isck;
                bool.TryParse(obj.ToString(), out isck);
                if (!isck)
                {
                    continue;
                }

                // The manager uses the shared DBConHelper helper, the same one HarBorataBind reads
                // through.
                DrarelorHarborManager har = new DrarelorHarborManager(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper);
                decimal harbor = BaseBusinessLogic.ConvertToDecimal(gvHarBor.GetRowCellValue(i, "Id").ToString());

                // In chooser mode the first ticked row becomes the default and the value left in
                // HarborId, and the method ends after closing the host form.
                if (HarborId == "-1")
                {
                    this.HarborId = harbor.ToString();
                    Console.WriteLine(har.ExecuteNonQuery("update drarelor_harbor set ISDEFAULT=0"));
                    har.SetProperty(new KeyValuePair<string, object>(DrarelorHarborEntity.FieldId, harbor)
                                    , new KeyValuePair<string, object>(DrarelorHarborEntity.FieldIsdefault, 1));
                    if (ParentForm != null && ParentForm.Name == "FrmHarBorData")
                    {
                        ParentForm.Close();
                    }
                    return;
                }

                // Clearing ISDEFAULT on every row and setting it on the chosen Id are two separate
                // calls; WriteLine prints whatever the clearing call returns.
                Console.WriteLine(har.ExecuteNonQuery("update drarelor_harbor set ISDEFAULT=0"));
                // SetProperty locates the row by Id and writes 1 to the default field. A result
                // above 0 rebinds, which shows 是 on the new default and clears the ticks; 0 shows
                // the failure message, and the clearing update stays applied.
                if (har.SetProperty(new KeyValuePair<string, object>(DrarelorHarborEntity.FieldId, harbor)
                                , new KeyValuePair<string, object>(DrarelorHarborEntity.FieldIsdefault, 1)) > 0)
                {
                    HarBorataBind();
                    XtraMessageBox.Show("设置成功",
                        AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    XtraMessageBox.Show("设置失败",
                        AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }
        }

        /// <summary>
        /// 确定选择口岸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbOk_Click(object sender, EventArgs e)
        {
            if (gvHarBor.RowCount == 0)
            {
                XtraMessageBox.Show("请选择口岸数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The choice comes from the focused row, not the ticked rows; Id is stored as text,
            // and a host with another form name must read HarborId itself.
            HarborId = gvHarBor.GetFocusedDataRow()["Id"].ToString();
            if (ParentForm != null && ParentForm.Name == "FrmHarBorData")
            {
                ParentForm.Close();
            }
        }

        /// <summary>
        /// Builds the layout: a 40-pixel button strip docked on top and the grid filling the rest,
        /// with contextMenuStrip1 attached to it. It also makes the view read-only with the footer
        /// shown and the group panel hidden, and attaches every grid event handler above, so
        /// renaming a handler means changing its += line here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HarborControl));
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnExportSendMan = new DevExpress.XtraEditors.SimpleButton();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnChooseOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefreshSendMan = new DevExpress.XtraEditors.SimpleButton();
            this.gcHarBor = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tspCopyCellText = new System.Windows.Forms.ToolStripMenuItem();
            this.tspSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tspUnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tspbtnSetFont = new System.Windows.Forms.ToolStripMenuItem();
            this.gvHarBor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcHarBor)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvHarBor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnExportSendMan);
            this.panelControl3.Controls.Add(this.sbOk);
            this.panelControl3.Controls.Add(this.btnChooseOk);
            this.panelControl3.Controls.Add(this.btnRefreshSendMan);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1027, 40);
            this.panelControl3.TabIndex = 8;
            // 
            // btnExportSendMan
            // 
            this.btnExportSendMan.Image = ((System.Drawing.Image)(resources.GetObject("btnExportSendMan.Image")));
            this.btnExportSendMan.Location = new System.Drawing.Point(262, 11);
            this.btnExportSendMan.Name = "btnExportSendMan";
            this.btnExportSendMan.Size = new System.Drawing.Size(105, 23);
            this.btnExportSendMan.TabIndex = 16;
            this.btnExportSendMan.Text = "导出口岸信息";
            this.btnExportSendMan.Click += new System.EventHandler(this.btnExportSendMan_Click);
            // 
            // sbOk
            // 
            this.sbOk.Image = ((System.Drawing.Image)(resources.GetObject("sbOk.Image")));
            this.sbOk.Location = new System.Drawing.Point(13, 11);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(84, 23);
            this.sbOk.TabIndex = 15;
            this.sbOk.Text = "确定选择";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // btnChooseOk
            // 
            this.btnChooseOk.Image = ((System.Drawing.Image)(resources.GetObject("btnChooseOk.Image")));
            this.btnChooseOk.Location = new System.Drawing.Point(103, 12);
            this.btnChooseOk.Name = "btnChooseOk";
            this.btnChooseOk.Size = new System.Drawing.Size(84, 23);
            this.btnChooseOk.TabIndex = 15;
            this.btnChooseOk.Text = "默认选择";
            this.btnChooseOk.Click += new System.EventHandler(this.btnChooseOk_Click);
            // 
            // btnRefreshSendMan
            // 
            this.btnRefreshSendMan.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshSendMan.Image")));
            this.btnRefreshSendMan.Location = new System.Drawing.Point(193, 11);
            this.btnRefreshSendMan.Name = "btnRefreshSendMan";
            this.btnRefreshSendMan.Size = new System.Drawing.Size(63, 23);
            this.btnRefreshSendMan.TabIndex = 0;
            this.btnRefreshSendMan.Text = "刷新";
            this.btnRefreshSendMan.Click += new System.EventHandler(this.btnRefreshSendMan_Click);
            // 
            // gcHarBor
            // 
            this.gcHarBor.ContextMenuStrip = this.contextMenuStrip1;
            this.gcHarBor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcHarBor.Location = new System.Drawing.Point(2, 2);
            this.gcHarBor.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcHarBor.MainView = this.gvHarBor;
            this.gcHarBor.Name = "gcHarBor";
            this.gcHarBor.Size = new System.Drawing.Size(1023, 487);
            this.gcHarBor.TabIndex = 7;
            this.gcHarBor.TabStop = false;
            this.gcHarBor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvHarBor});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspCopyCellText,
            this.tspSelectAll,
            this.tspUnSelectAll,
            this.toolStripSeparator1,
            this.tspbtnSetFont});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 98);
            // 
            // tspCopyCellText
            // 
            this.tspCopyCellText.Image = ((System.Drawing.Image)(resources.GetObject("tspCopyCellText.Image")));
            this.tspCopyCellText.Name = "tspCopyCellText";
            this.tspCopyCellText.Size = new System.Drawing.Size(160, 22);
            this.tspCopyCellText.Text = "复制单元格内容";
            this.tspCopyCellText.Click += new System.EventHandler(this.tspCopyCellText_Click);
            // 
            // tspSelectAll
            // 
            this.tspSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("tspSelectAll.Image")));
            this.tspSelectAll.Name = "tspSelectAll";
            this.tspSelectAll.Size = new System.Drawing.Size(160, 22);
            this.tspSelectAll.Text = "全选";
            this.tspSelectAll.Click += new System.EventHandler(this.tspSelectAll_Click);
            // 
            // tspUnSelectAll
            // 
            this.tspUnSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("tspUnSelectAll.Image")));
            this.tspUnSelectAll.Name = "tspUnSelectAll";
            this.tspUnSelectAll.Size = new System.Drawing.Size(160, 22);
            this.tspUnSelectAll.Text = "反选";
            this.tspUnSelectAll.Click += new System.EventHandler(this.tspUnSelectAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // tspbtnSetFont
            // 
            this.tspbtnSetFont.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnSetFont.Image")));
            this.tspbtnSetFont.Name = "tspbtnSetFont";
            this.tspbtnSetFont.Size = new System.Drawing.Size(160, 22);
            this.tspbtnSetFont.Text = "设置表格字体";
            this.tspbtnSetFont.Click += new System.EventHandler(this.tspbtnSetFont_Click);
            // 
            // gvHarBor
            // 
            this.gvHarBor.GridControl = this.gcHarBor;
            this.gvHarBor.IndicatorWidth = 50;
            this.gvHarBor.Name = "gvHarBor";
            this.gvHarBor.OptionsBehavior.Editable = false;
            this.gvHarBor.OptionsPrint.AutoWidth = false;
            this.gvHarBor.OptionsView.ShowFooter = true;
            this.gvHarBor.OptionsView.ShowGroupPanel = false;
            this.gvHarBor.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gvbillBase_CustomDrawColumnHeader);
            this.gvHarBor.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvbillBase_RowIndicatorCustomDrawEvent);
            this.gvHarBor.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvbillBase_RowCellStyle);
            this.gvHarBor.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvbillBase_SelectionChanged);
            this.gvHarBor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvbillBase_MouseUp);
            this.gvHarBor.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridView1_ValidatingEditor);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gcHarBor);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 40);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1027, 491);
            this.panelControl1.TabIndex = 9;
            // 
            // HarborControl
            // 
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl3);
            this.Name = "HarborControl";
            this.Size = new System.Drawing.Size(1027, 531);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcHarBor)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvHarBor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
