/*
 * Lets the user pick one reason from a list read from the local SQLite user-center database, and
 * hands its code, name and reason back to the scan control that opened the form. The query result
 * gets an extra boolean Check column at the front. Header and row clicks toggle that column by
 * hand, because the grid itself is read-only. A double-click or the OK button reads the focused
 * row, not the Check column, writes its fields into whichever control was passed to the
 * constructor, and closes the form. Data is loaded in the Load handler, so the grid stays empty
 * until the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DRARELOR.Scan.Business;
using System.Windows.Forms;
using DotNet.WinForm;
using System.Data;
using DotNet.Utilities;
using DRARELOR.Scan.Utilities;
using DRARELOR.Scan.UserControls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
namespace DRARELOR.Scan
{
    /// <summary>
    /// 问题原因
    /// </summary>
    public class FrmProblemType : BaseForm
    {
        public GridControl gridControlProblem;
        public GridView gridViewProblem;

        SimpleButton btnOk;
        SimpleButton btnCancel;
        /// <summary>
        /// 实例化操作本地数据对象dbHelperForDrarelorUserCenter
        /// </summary>
        SqLiteHelper dbHelperForDrarelorUserCenter = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
        //获取包含复选字段的数据库执行语句
        string cmdStr = UCHelper.GetCmdStrForReason(BaseSystemInfo.UserInfo.CompanyName);

        /// <summary>
        /// Serves only as the source of the view info and painter that DrawCheckBox uses to paint
        /// the header checkbox.
        /// </summary>
        RepositoryItemCheckEdit chkEdit = new RepositoryItemCheckEdit();
        /// <summary>
        /// Holds the loaded table with its added Check column; it stays null until GridDataBind
        /// runs.
        /// </summary>
        DataTable dt = null;

        /// <summary>
        /// The constructor used decides which of these two is set; with the parameterless
        /// constructor both stay null, and confirming only closes the form.
        /// </summary>
        UCScanProb ucScanProb = null;
        UCScanRemain ucScanRemain = null;

        private System.ComponentModel.IContainer components = null;

        public FrmProblemType()
        {
            InitializeComponent();
        }

        public FrmProblemType(UCScanProb ucScanProb)
            : this()
        {
            this.ucScanProb = ucScanProb;
        }

        public FrmProblemType(UCScanRemain ucScanRemain)
            : this()
        {
            this.ucScanRemain = ucScanRemain;
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmProblemReson_Load(object sender, EventArgs e)
        {
            // A load failure is shown as a warning instead of ending the form, and the footer
            // setup below runs in either case, looking up the 编号 column that the query supplies.
            try
            {
                GridDataBind();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            //合计信息
            this.gridViewProblem.Columns["编号"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            // The footer counts rows, so 12 loaded rows show 记录数：12; ShowFooter is enabled in
            // InitializeComponent.
            this.gridViewProblem.Columns["编号"].SummaryItem.DisplayFormat = "记录数：{0}";
        }

        /// <summary>
        /// gridview数据绑定
        /// </summary>
        private void GridDataBind()
        {
            dt = dbHelperForDrarelorUserCenter.Fill(cmdStr);
            // Check is added after filling and moved to position 0, which shifts each query column
            // one index to the right, so GetReasonInfo reads the query's first three columns as
            // dr[1] to dr[3].
            dt.Columns.Add("Check", typeof(bool));
            dt.Columns["Check"].SetOrdinal(0);
            // Every row must start as false rather than DBNull, because GetCheckedCount unboxes
            // the cell with a direct bool cast.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["Check"] = false;
            }
            gridControlProblem.DataSource = dt;
            // These settings come after the DataSource assignment, because the grid builds its
            // columns from the bound table; a width of 13 leaves room for little more than the
            // box.
            gridViewProblem.Columns["Check"].OptionsColumn.ShowCaption = false;
            gridViewProblem.Columns["Check"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridViewProblem.Columns["Check"].Width = 13;
        }

        /// <summary>
        /// 绘制CheckBox
        /// </summary>
        protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked)
        {
            DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo info;
            DevExpress.XtraEditors.Drawing.CheckEditPainter painter;
            DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs args;
            // A fresh view info and painter are made on each call; EditValue decides whether the
            // box is drawn checked, and CalcViewInfo lays it out inside r before painting.
            info = chkEdit.CreateViewInfo() as DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo;
            painter = chkEdit.CreatePainter() as DevExpress.XtraEditors.Drawing.CheckEditPainter;
            info.EditValue = Checked;
            info.Bounds = r;
            info.PaintAppearance.ForeColor = System.Drawing.Color.Black;
            info.CalcViewInfo(g);
            args = new DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs(info, new DevExpress.Utils.Drawing.GraphicsCache(g), r);
            painter.Draw(args);
            // The GraphicsCache wraps g only for this one draw and is disposed right after it.
            args.Cache.Dispose();
        }

        /// <summary>
        /// 表头绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // Only the Check header is drawn by hand; every other header falls through to default
            // drawing.
            if (e.Column == (sender as DevExpress.XtraGrid.Views.Grid.GridView).Columns["Check"])
            {
                // Clearing the inner elements drops the caption and glyphs, the header background
                // is painted, then the checkbox goes on top; Handled stops the grid from drawing
                // the header again over it.
                e.Info.InnerElements.Clear();
                e.Info.Appearance.ForeColor = Color.Blue;
                e.Painter.DrawObject(e.Info);
                // The box shows checked only when every data row is checked; with zero rows, 0
                // equals 0, so an empty grid shows a checked header.
                DrawCheckBox(e.Graphics, e.Bounds, GetCheckedCount() == this.gridViewProblem.DataRowCount);
                e.Handled = true;
            }
        }

        /// <summary>
        /// gridview鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicks are handled here because the view is not editable, so the grid never toggles
            // Check cells on its own.
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                Point pt = gridViewProblem.GridControl.PointToClient(Control.MousePosition);
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gridViewProblem.CalcHitInfo(pt);
                if (info.InColumn && info.Column.FieldName == "Check") //判断鼠标点击的是否是checkbox列
                {
                    // A header click toggles all rows: with 5 of 5 checked it clears them all, and
                    // with 3 of 5 checked it checks all 5.
                    if (GetCheckedCount() == this.gridViewProblem.DataRowCount) //当前已经全部选中，点击则全部不选中
                    {
                        UnCheckAll();
                    }
                    else
                        CheckAll();
                }
                // A click on any cell of a row, not just the Check cell, flips that row; the
                // target is FocusedRowHandle rather than the hit row handle.
                if (info.InRow && info.InRowCell)
                {
                    if (!Convert.ToBoolean(gridViewProblem.GetFocusedRowCellValue("Check")))
                    {
                        CheckSingle();
                    }
                    else
                    {
                        UnCheckSingle();
                    }
                }
            }
        }

        /// <summary>
        /// 获取已选中条目数
        /// </summary>
        /// <returns></returns>
        private int GetCheckedCount()
        {
            int count = 0;
            // Visits row handles 0 to DataRowCount-1 and runs on every header repaint, so its cost
            // grows with the row count.
            for (int i = 0; i < this.gridViewProblem.DataRowCount; i++)
            {
                if ((bool)this.gridViewProblem.GetRowCellValue(i, gridViewProblem.Columns["Check"]))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 全部选中
        /// </summary>
        private void CheckAll()
        {
            // SetRowCellValue writes into the bound table, and the header box follows on its next
            // repaint.
            for (int i = 0; i < this.gridViewProblem.DataRowCount; i++)
            {
                this.gridViewProblem.SetRowCellValue(i, gridViewProblem.Columns["Check"], true);
            }
        }

        /// <summary>
        /// 全部不选中
        /// </summary>
        private void UnCheckAll()
        {
            for (int i = 0; i < this.gridViewProblem.DataRowCount; i++)
            {
                this.gridViewProblem.SetRowCellValue(i, gridViewProblem.Columns["Check"], false);
            }
        }

        /// <summary>
        /// 选中某行
        /// </summary>
        private void CheckSingle()
        {
            this.gridViewProblem.SetRowCellValue(gridViewProblem.FocusedRowHandle, gridViewProblem.Columns["Check"], true);
        }

        /// <summary>
        /// 不选中某行
        /// </summary>
        private void UnCheckSingle()
        {
            this.gridViewProblem.SetRowCellValue(gridViewProblem.FocusedRowHandle, gridViewProblem.Columns["Check"], false);
        }

        /// <summary>
        /// Shared by double-click and OK: copies the focused row to the calling control, then
        /// closes the form.
        /// </summary>
        private void GetReasonInfo()
        {
            DataRow dr = gridViewProblem.GetFocusedDataRow();
            // With no focused data row, for example in an empty list, nothing is copied and the
            // form stays open.
            if (dr == null)
            {
                return;
            }

            if (ucScanProb != null)
            {
                ucScanProb.problemTypeCode = string.Empty;
                ucScanProb.problemTypeName = string.Empty;
                ucScanProb.problemReason = string.Empty;
                ucScanProb.problemTypeCode = dr[1].ToString();
                ucScanProb.problemTypeName = dr[2].ToString();
                ucScanProb.problemReason = dr[3].ToString();
                // The button text gets the name from dr[2], so the caller shows the chosen reason.
                ucScanProb.btnEditProbReason.Text = dr[2].ToString();
            }
            if (ucScanRemain != null)
            {
                ucScanRemain.remainTypeCode = string.Empty;
                ucScanRemain.remainTypeName = string.Empty;
                ucScanRemain.remainReason = string.Empty;
                ucScanRemain.remainTypeCode = dr[1].ToString();
                ucScanRemain.remainTypeName = dr[2].ToString();
                ucScanRemain.remainReason = dr[3].ToString();
                ucScanRemain.btnEditRemainReason.Text = dr[2].ToString();
            }
            // The form closes only after the copy; Cancel closes without touching the caller.
            this.Close();
        }
        #region 点击事件
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            GetReasonInfo();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            GetReasonInfo();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid and the two buttons and wires the header drawing, mouse-up, double-click
        /// and Load handlers; the grid is anchored on all sides so it resizes with the form, while
        /// the buttons keep fixed positions.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlProblem = new GridControl();
            this.gridViewProblem = new GridView();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProblem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProblem)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlProblem
            // 
            this.gridControlProblem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControlProblem.EmbeddedNavigator.Margin = new Padding(3, 4, 3, 4);
            this.gridControlProblem.Location = new Point(0, 0);
            this.gridControlProblem.MainView = this.gridViewProblem;
            this.gridControlProblem.Margin = new Padding(3, 4, 3, 4);
            this.gridControlProblem.Name = "gridControlProblem";
            this.gridControlProblem.Size = new Size(728, 375);
            this.gridControlProblem.TabIndex = 35;
            this.gridControlProblem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewProblem});
            // 
            // gridViewProblem
            // 
            this.gridViewProblem.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewProblem.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewProblem.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gridViewProblem.GridControl = this.gridControlProblem;
            this.gridViewProblem.Name = "gridViewProblem";
            this.gridViewProblem.OptionsBehavior.Editable = false;
            this.gridViewProblem.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewProblem.OptionsCustomization.AllowFilter = false;
            this.gridViewProblem.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewProblem.OptionsView.ShowFooter = true;
            this.gridViewProblem.OptionsView.ShowGroupPanel = false;
            this.gridViewProblem.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(this.gridView_CustomDrawColumnHeader);
            this.gridViewProblem.MouseUp += new MouseEventHandler(this.gridView_MouseUp);
            this.gridViewProblem.DoubleClick += new EventHandler(this.gridView1_DoubleClick);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(424, 386);
            this.btnOk.Margin = new Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(86, 30);
            this.btnOk.TabIndex = 36;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(559, 386);
            this.btnCancel.Margin = new Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(86, 30);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FrmProblemType
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(728, 426);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gridControlProblem);
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProblemType";
            this.Tag = "";
            this.Text = "问题原因";
            this.Load += new EventHandler(this.FrmProblemReson_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProblem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProblem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
