/*
 * Shows the current user's sender address-book entries in a paged DevExpress grid. The search
 * handler builds a parameterised filter and stores it in cmdStr and dbParameters. SendManDataBind
 * then reads that shared state for two queries: a total count that adjusts the pager, then the
 * page of rows. It prepends an unbound "Check" column and lays out the grid columns by name. The
 * grid event handlers style the focused and even rows and draw a check box in the Check header.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using System.Reflection;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.Data;
using System.Drawing;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmAddressBookMan : AddBillForm.BaseForm
    {
        /// <summary>
        /// Filter fragment placed into the count and page SQL format strings; it starts as "" and
        /// is replaced by each search with " 1=1 " plus one "and ... like" clause per filled box.
        /// </summary>
        protected string cmdStr = "";
        /// <summary>
        /// 输出数据列表参数
        /// </summary>
        protected IDbDataParameter[] dbParameters;
        public string ChooseId;

        public string Chooses = "";

        private System.ComponentModel.IContainer components;
        private SimpleButton btnReset;
        private SimpleButton btnSearch;
        private TextEdit txtMobile;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit txtName;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private PageCtrl pageCtrl;
        private TextEdit txtCompany;
        private TextEdit txtAddress;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;
        public SimpleButton btnRefreshSendMan;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private PanelControl panelControl3;
        private GridControl gridControl;
        private GridView gridView;
        private SimpleButton simpleButton7;
        private SimpleButton simpleButton8;
        private ProgressBar progressBar;
        private SimpleButton simpleButton9;

        #region 分页数据绑定
        /// <summary>
        /// 分页
        /// </summary>
        /// <returns></returns>
        public int pagingPage(DataTable dt, int pagesize)
        {
            // The total is read from the first cell of the count result, so that result must have
            // at least one row or the indexer throws.
            int counts = Convert.ToInt32(dt.Rows[0][0].ToString());
            int page = 1;
            // The page index is changed only when it is past 1 and the total divides evenly by the
            // page size. Example: 40 rows, page size 20, index 3 gives page 2 and index 2; index 2
            // is not past 2, so it is set to 1. With 45 rows the index is left as is.
            bool b = (pageCtrl.PageIndex) > 1;
            if (b)
            {
                if (counts % pagesize == 0)
                {
                    page = Math.Max(counts / pagesize, 1);
                    bool bn = ((pageCtrl.PageIndex) > page);
                    if (bn)
                    {
                        pageCtrl.PageIndex = page;
                    }
                    else
                    {
                        pageCtrl.PageIndex = 1;
                    }
                }
            }
            // The total is returned whether or not the index changed, and the caller passes it to
            // SetPageCtrl.
            return counts;
        }
        #endregion
        #region DataTable转List
        /// <summary>
        /// DataTable转List
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable dt) where T : class, new()
        {
            List<T> list = new List<T>();
            string tempName = "";//temp用来临时记录
            foreach (DataRow dr in dt.Rows)
            {
                T t = new T();
                // Properties are read from each new object and matched to columns by exact name;
                // unmatched properties keep their defaults.
                PropertyInfo[] proInfolist = t.GetType().GetProperties();
                foreach (PropertyInfo proInfo in proInfolist)
                {
                    tempName = proInfo.Name;
                    if (dt.Columns.Contains(tempName))
                    {
                        object value = dr[tempName];
                        // DBNull cells are skipped so the property keeps its default. Other values
                        // are assigned as they are, and SetValue throws if the column type cannot
                        // be assigned to the property.
                        if (value != DBNull.Value)
                        {
                            proInfo.SetValue(t, value, null);
                        }
                    }
                }
                list.Add(t);
            }
            return list;
        }
        #endregion
        #region 数据绑定
        /// <summary>
        /// 密友寄件人绑定
        /// </summary>
        public void SendManDataBind()
        {
            // The count must run before the page query so pagingPage can clamp pageCtrl.PageIndex
            // before the offset is computed from it.
            DataTable dtSource = (DataTable)DBConHelper.DbHelper.ExecuteDataTable(string.Format(SqlStrHelper.CmdStrForSendUserCouunt, cmdStr, DotNet.Utilities.BaseSystemInfo.CurrentUserName), dbParameters);
            int counts = pagingPage(dtSource, pageCtrl.PageSize);
            pageCtrl.SetPageCtrl(pageCtrl.PageIndex, counts);

            // The format arguments are page size, row offset, filter and user name. Example: page
            // size 20 and page 3 give offset (3-1)*20 = 40.
            dtSource = (DataTable)DBConHelper.DbHelper.ExecuteDataTable(string.Format(SqlStrHelper.CmdStrForSendUserPage, pageCtrl.PageSize, (pageCtrl.PageIndex - 1) * pageCtrl.PageSize, cmdStr, DotNet.Utilities.BaseSystemInfo.CurrentUserName), dbParameters);
            // Check is not a database column. It is added after the query, moved to position 0 to
            // be the leftmost column, and each row is set to false so none starts checked.
            dtSource.Columns.Add("Check", typeof(bool));
            dtSource.Columns["Check"].SetOrdinal(0);
            for (int i = 0; i < dtSource.Rows.Count; i++)
            {
                dtSource.Rows[i]["Check"] = false;
            }

            GridView view = gridView;
            view.Appearance.HeaderPanel.Font = new Font("Tahoma", 9);
            view.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            // The columns below are looked up by name after binding, so each name must be in the
            // page query's result.
            this.gridControl.DataSource = dtSource;
            view.OptionsView.ShowGroupPanel = false;
            this.gridView.Columns["Id"].Visible = false;

            view.Columns["Check"].Width = 22;
            // Editing is turned off on the Check column, so the grid's own editor does not change
            // its value.
            view.Columns["Check"].OptionsColumn.AllowEdit = false;
            view.Columns["Check"].OptionsColumn.AllowSort = DefaultBoolean.False;
            view.Columns["Check"].OptionsColumn.AllowMove = false;
            this.gridView.Columns["Check"].Fixed = FixedStyle.Left;

            // A Count summary on the name column shows how many rows are on the current page in
            // the footer format "总计：{0}".
            this.gridView.Columns["姓名"].SummaryItem.SummaryType = SummaryItemType.Count;
            this.gridView.Columns["姓名"].SummaryItem.DisplayFormat = "总计：{0}";
            //查询结果显示
            this.gridView.Columns["姓名"].Width = 90;
            this.gridView.Columns["省份"].Width = 90;
            this.gridView.Columns["城市"].Width = 90;
            this.gridView.Columns["区县"].Width = 110;
            this.gridView.Columns["详细地址"].Width = 200;
            this.gridView.Columns["单位"].Width = 110;
            this.gridView.Columns["电话"].Width = 110;
            this.gridView.Columns["手机"].Width = 110;
            this.gridView.Columns["邮编"].Width = 110;
            this.gridView.Columns["备注"].Width = 200;
            this.gridView.Columns["创建人"].Width = 100;
            this.gridView.Columns["更新人"].Width = 100;
            this.gridView.Columns["createBy"].Width = 100;
            this.gridView.Columns["更新时间"].Width = 100;

            // These columns stay in the table but are hidden. createBy and 更新时间 still get widths
            // above, which apply only if they are shown again.
            this.gridView.Columns["createBy"].Visible = false;
            this.gridView.Columns["更新时间"].Visible = false;
            this.gridView.Columns["部门"].Visible = false;
            this.gridView.Columns["更新人"].Visible = false;
            this.gridView.Columns["创建人"].Visible = false;
        }
        #endregion
        #region 界面控制
        /// <summary>
        /// 刷新寄件人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefreshSendMan_Click(object sender, EventArgs e)
        {
            SendManDataBind();
        }
        #region 数据查询
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e) {
            // Empty or null boxes count as not filled and add no condition.
            string address = (string)txtAddress.EditValue,
            name = (string)txtName.EditValue,
            company = (string)txtCompany.EditValue,
            mobile = (string)txtMobile.EditValue;
            List<KeyValuePair<string, object>> paramList = new List<KeyValuePair<string, object>>();
            List<string> conditions = new List<string>();
            try {
                btnSearch.Enabled = false;
                // " 1=1 " always holds, so each later clause can start with "and" however many
                // boxes are filled, and an empty search matches all of the user's entries.
                conditions.Add(" 1=1 ");

                if (!string.IsNullOrEmpty(company)) {
                    // Example: company "abc" adds the clause "  and <company field> like $<company
                    // field> " and the parameter value "%abc%", matching any entry that contains
                    // abc.
                    conditions.Add(string.Format("  and {0} like {1} ", DrarelorUserEntity.FieldCompany, "$" + DrarelorUserEntity.FieldCompany));
                    paramList.Add(new KeyValuePair<string, object>("$" + DrarelorUserEntity.FieldCompany, "%" + company + "%"));
                }
                if (!string.IsNullOrEmpty(address)) {
                    conditions.Add(string.Format("  and {0} like {1} ", DrarelorUserEntity.FieldAddress, "$" + DrarelorUserEntity.FieldAddress));
                    paramList.Add(new KeyValuePair<string, object>("$" + DrarelorUserEntity.FieldAddress, "%" + address + "%"));
                }
                if (!string.IsNullOrEmpty(name)) {
                    conditions.Add(string.Format("  and {0} like {1} ", DrarelorUserEntity.FieldRealname, "$" + DrarelorUserEntity.FieldRealname));
                    paramList.Add(new KeyValuePair<string, object>("$" + DrarelorUserEntity.FieldRealname, "%" + name + "%"));
                }
                if (!string.IsNullOrEmpty(mobile)) {
                    conditions.Add(string.Format("  and {0} like {1} ", DrarelorUserEntity.FieldMobile, "$" + DrarelorUserEntity.FieldMobile));
                    paramList.Add(new KeyValuePair<string, object>("$" + DrarelorUserEntity.FieldMobile, "%" + mobile + "%"));
                }

                IDbDataParameter[] dbParams = DBConHelper.DbHelper.MakeParameters(paramList);
                // The filter is saved in the fields before the bind, so later refreshes and page
                // changes keep the same filter.
                cmdStr = string.Join(" ", conditions);
                dbParameters = dbParams;

                // The button stays disabled during the bind, so a second click cannot start a
                // second query until this one returns.
                SendManDataBind();
            } catch (Exception) {
                btnSearch.Enabled = true;
            } finally {
                // finally re-enables the button whether the bind succeeds or throws. The catch
                // stops the exception from leaving the handler.
                btnSearch.Enabled = true;
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e) {
            // Only the boxes are cleared. cmdStr and dbParameters keep the last filter until the
            // next search.
            txtName.Text = "";
            txtMobile.Text = "";
            txtCompany.Text = "";
            txtAddress.Text = "";

        }

        #endregion
        #region 绘图与颜色处理
        /// <summary>
        /// 给行着色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e) {
            // These view-wide settings are applied again on every cell-style event.
            gridView.Appearance.FocusedRow.BackColor = Color.DarkTurquoise;
            gridView.OptionsView.EnableAppearanceOddRow = true;
            gridView.Appearance.EvenRow.BackColor = Color.FromArgb(255, 250, 205);
            gridView.OptionsView.EnableAppearanceEvenRow = true;
            // Only cells of the focused row get the bold font. Other cells keep the view's
            // appearance.
            if (e.RowHandle == gridView.FocusedRowHandle) {
                e.Appearance.Font = new Font("宋体", 9, FontStyle.Bold);
            }
        }
        /// <summary>
        /// 绘制多选列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e) {
            // Only the Check header is custom drawn. Other headers return without Handled and are
            // painted by the grid as usual.
            if (e.Column == (sender as GridView).Columns["Check"]) {
                // The inner elements and caption are removed so the background painted by
                // DrawObject has no text or sort glyph under the check box.
                e.Info.InnerElements.Clear();
                e.Info.Caption = string.Empty;
                e.Painter.DrawObject(e.Info);
                // The header box is drawn checked only when GetCheckedCount equals the row count.
                // With zero rows and nothing counted, 0 equals 0 and it is drawn checked.
                DrawCheckBox(e.Graphics, e.Bounds, GetCheckedCount(gridView) == gridView.RowCount);
                // Handled stops the grid from painting the default header over the custom drawing.
                e.Handled = true;
            }
        }
        #endregion
        #endregion
    }
}
