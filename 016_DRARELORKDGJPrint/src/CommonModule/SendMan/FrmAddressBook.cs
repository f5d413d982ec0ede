/*
 * Shows the current user's recipient address book in a DevExpress grid, 100 rows per page, and
 * filters it by company, address, name and mobile number. The search handler builds a WHERE
 * fragment and its parameter array, stores them in cmdStr and dbParameters, then calls
 * SendManDataBind. That method runs a count query first, lets pagingPage pull the page index back
 * if needed, then runs the page query and binds the result with an extra Check column placed
 * first. The grid event handlers style rows, number the row indicators, and draw a select-all
 * checkbox in the Check column header.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.CommonModule.UserControl;

namespace DRARELOR.KDGJPrint.CommonModule.SendMan
{
    /// <summary>
    /// 收件
    /// </summary>
    public partial class FrmAddressBook : BaseForm
    {
        #region 字段
        /// <summary>
        /// The filter fragment is formatted into both the count and the page SQL templates. Both it
        /// and dbParameters persist between calls, so a refresh re-runs the last applied search.
        /// </summary>
        protected string cmdStr;
        protected IDbDataParameter[] dbParameters;

        /// <summary>
        /// 收件人ID
        /// </summary>
        public string ChooseId;
        /// <summary>
        /// 收件人信息
        /// </summary>
        public string Chooses;
        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        public DevExpress.XtraEditors.SimpleButton btnRefreshSendMan;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnClearSendManSearch;
        private DevExpress.XtraEditors.SimpleButton btnOKSendManSearch;
        private DevExpress.XtraEditors.TextEdit txtMobileNum;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtPerson;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtCompany;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraGrid.GridControl gridControlSendMan;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSendMan;
        private DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl SendManPageCtrl;
        private DevExpress.XtraEditors.PanelControl panelControl3;

        /// <summary>
        ///  分页功能
        /// </summary>
        /// <param name="dt">一个DataTabe数据集</param>
        /// <param name="pagesize">页面大小</param>
        public int pagingPage(DataTable dt, int pagesize)
        {
            // The total is read from the first cell of the count result, so the count query must
            // return at least one row.
            int rows = int.Parse(dt.Rows[0][0].ToString());
            // Page 1 never needs clamping; later pages are pulled back to the last page when a new
            // filter shrinks the result.
            if (SendManPageCtrl.PageIndex > 1)
            {
                int p = 1;
                // Computes the last page number p. For example, 250 rows at pagesize 100 leaves
                // 50, so p = 2 + 1 = 3. 200 rows gives exactly 2, and 0 rows gives Math.Max(0, 1)
                // = 1, so the index never drops below 1.
                if (rows % pagesize == 0)
                    p = Math.Max(rows / pagesize, 1); //整页
                else
                    p = rows / pagesize + 1;//非整页
                if (SendManPageCtrl.PageIndex > p)
                    SendManPageCtrl.PageIndex = p;
            }

            return rows;
        }

        /// <summary>
        /// 填充收件地址簿
        /// </summary>
        public void SendManDataBind()
        {
            DataTable dt = (DataTable)DBConHelper.DbHelper.Fill(string.Format(SqlStrHelper.CmdStrForSendUserCouunt,
                cmdStr, BaseSystemInfo.CurrentUserName), dbParameters);
            // The count must run before the page query, because pagingPage may lower PageIndex,
            // and the page offset below is computed from it.
            int sum = pagingPage(dt, 100);
            SendManPageCtrl.SetPageCtrl(SendManPageCtrl.PageIndex, sum, 100);
            // The second format argument is the number of rows to skip. Page 3 with a page size of
            // 100 skips (3 - 1) * 100 = 200 rows.
            DataTable customers = (DataTable)DBConHelper.DbHelper.Fill(string.Format(SqlStrHelper.CmdStrForSendUserPage,
                                        SendManPageCtrl.PageSize,
                                        (SendManPageCtrl.PageIndex - 1) * SendManPageCtrl.PageSize,
                                        cmdStr, BaseSystemInfo.CurrentUserName), dbParameters);
            // Check exists only in the client-side table. It is moved to ordinal 0 and reset to
            // false on every bind, so paging, refreshing or searching clears any ticks.
            customers.Columns.Add("Check", typeof(bool));
            customers.Columns["Check"].SetOrdinal(0);
            for (int i = 0; i < customers.Rows.Count; i++)
            {
                customers.Rows[i]["Check"] = false;
            }
            gridViewSendMan.Appearance.HeaderPanel.Font = new Font("Tahoma", 9f);
            gridViewSendMan.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridControlSendMan.DataSource = customers;
            gridViewSendMan.OptionsView.ColumnAutoWidth = false;
            // These column names must match the columns returned by the page query, or the indexer
            // lookups fail.
            gridViewSendMan.Columns["Id"].Visible = false;
            gridViewSendMan.Columns["Check"].Width = 22;
            gridViewSendMan.Columns["Check"].OptionsColumn.AllowSize = false;
            gridViewSendMan.Columns["Check"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridViewSendMan.Columns["Check"].OptionsColumn.AllowMove = false;
            gridViewSendMan.Columns["Check"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridViewSendMan.Columns["姓名"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            gridViewSendMan.Columns["姓名"].SummaryItem.DisplayFormat = "总计：{0}";//统计姓名条数
            gridViewSendMan.Columns["姓名"].Width = 400; // 姓名列
            gridViewSendMan.Columns["省份"].Width = 400;
            gridViewSendMan.Columns["城市"].Width = 400;
            gridViewSendMan.Columns["区县"].Width = 400;
            gridViewSendMan.Columns["详细地址"].Width = 600;
            gridViewSendMan.Columns["单位"].Width = 400;
            gridViewSendMan.Columns["电话"].Width = 150;
            gridViewSendMan.Columns["手机"].Width = 120;  //手机列
            gridViewSendMan.Columns["邮编"].Width = 100;
            gridViewSendMan.Columns["备注"].Width = 400;
            gridViewSendMan.Columns["部门"].Visible = false;
            gridViewSendMan.RefreshData();
        }

        /// <summary>
        /// Re-runs the stored filter on the current page index.
        /// </summary>
        private void btnRefreshSendMan_Click(object sender, EventArgs e)
        {
            SendManDataBind();
        }

        // 根据查询条件查询收件人信息列表
        private void btnOKSendManSearch_Click(object sender, EventArgs e)
        {
            #region 查询
            // The button is disabled while the query runs so it cannot be clicked again
            // mid-search. The finally block always turns it back on, whether or not an exception
            // occurs.
            btnOKSendManSearch.Enabled = false;
            string sendCompanyStr = txtCompany.Text;
            string sendAddress = txtAddress.Text;
            string sendPeopleStr = txtPerson.Text;
            string sendmobilenumStr = txtMobileNum.Text;

            List<KeyValuePair<string, object>> tempList = new List<KeyValuePair<string, object>>();
            List<string> tempCmdList = new List<string>();
            // " 1=1 " keeps the WHERE fragment valid when no box is filled, and lets every
            // condition start with "and".
            tempCmdList.Add(" 1=1 ");
            try
            {
                IDbHelper dbHelper = DBConHelper.DbHelper;

                if (!string.IsNullOrEmpty(sendCompanyStr))
                {
                    // Only the column names come from the entity constants. The typed text travels
                    // as a parameter whose name matches the placeholder in the SQL, wrapped in %
                    // for a substring match, so "abc" becomes "%abc%".
                    tempCmdList.Add(string.Format("  and {0} like {1} ", DrarelorUserEntity.FieldCompany, "$"
                        + DrarelorUserEntity.FieldCompany));
                    tempList.Add(new KeyValuePair<string, object>("$" + DrarelorUserEntity.FieldCompany, "%" + sendCompanyStr + "%"));
                }
                if (!string.IsNullOrEmpty(sendAddress))
                {
                    tempCmdList.Add(string.Format("  and {0} like {1} ", DrarelorUserEntity.FieldAddress, "$"
                        + DrarelorUserEntity.FieldAddress));
                    tempList.Add(new KeyValuePair<string, object>("$" + DrarelorUserEntity.FieldAddress, "%" + sendAddress + "%"));
                }
                if (!string.IsNullOrEmpty(sendPeopleStr))
                {
                    tempCmdList.Add(string.Format("  and {0} like {1} ", DrarelorUserEntity.FieldRealname, "$"
                        + DrarelorUserEntity.FieldRealname));
                    tempList.Add(new KeyValuePair<string, object>("$" + DrarelorUserEntity.FieldRealname, "%" + sendPeopleStr + "%"));
                }
                // 手机查询
                if (!string.IsNullOrEmpty(sendmobilenumStr))
                {
                    tempCmdList.Add(string.Format("  and {0} like {1} ", DrarelorUserEntity.FieldMobile, "$"
                        + DrarelorUserEntity.FieldMobile));
                    tempList.Add(new KeyValuePair<string, object>("$" + DrarelorUserEntity.FieldMobile, "%" + sendmobilenumStr + "%"));
                }

                // cmdStr and dbParameters are assigned together from the same lists, so every
                // placeholder in the fragment has its parameter.
                IDbDataParameter[] parameters = dbHelper.MakeParameters(tempList);
                cmdStr = string.Join(" ", tempCmdList);
                dbParameters = parameters;
                // The current PageIndex is kept. If the new filter yields fewer pages, pagingPage
                // clamps it to the last page.
                SendManDataBind();
            }
            catch (Exception ex)
            {
                ProcessException(ex);
                btnOKSendManSearch.Enabled = true;
            }
            finally
            {
                btnOKSendManSearch.Enabled = true;
            }
            #endregion
        }

        /// <summary>
        /// Only the text boxes are cleared. The stored filter and the grid keep the previous search
        /// until the search button is pressed again.
        /// </summary>
        private void btnClearSendManSearch_Click(object sender, EventArgs e)
        {
            txtCompany.Text = "";
            txtAddress.Text = "";
            txtPerson.Text = "";
            txtMobileNum.Text = "";
        }

        /// <summary>
        /// A single static font is shared by every cell-style event, instead of a new font being
        /// allocated for each cell.
        /// </summary>
        private static readonly System.Drawing.Font focusedRowFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);

        /// <summary>
        /// Runs for each cell. It reapplies white odd rows and light-yellow even rows each time,
        /// and bolds every cell of the focused row.
        /// </summary>
        private void gridViewSendMan_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            gridViewSendMan.Appearance.OddRow.BackColor = Color.White;
            gridViewSendMan.OptionsView.EnableAppearanceOddRow = true;
            gridViewSendMan.Appearance.EvenRow.BackColor = Color.FromArgb(255, 250, 205);
            gridViewSendMan.OptionsView.EnableAppearanceEvenRow = true;
            bool b = (e.RowHandle == gridViewSendMan.FocusedRowHandle);
            if (b)
            {
                e.Appearance.Font = focusedRowFont;//加粗
            }
        }

        /// <summary>
        /// Text is right-aligned in the indicator column.
        /// </summary>
        private void gridViewSendMan_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // Data rows show a 1-based number counted within the loaded page, so the first row of
            // page 2 shows 1 again.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = string.Format("{0}", e.RowHandle + 1);//改为相对行号
            }
            // Negative handles down to -999 are group rows. They are painted light blue and
            // labelled "G" plus the handle, so handle -2 shows "G-2".
            if (e.Info.IsRowIndicator && e.RowHandle < 0 && e.RowHandle > -1000)
            {
                e.Info.Appearance.BackColor = Color.LightBlue;
                e.Info.DisplayText = "G" + e.RowHandle;
            }
        }

        /// <summary>
        /// Only the Check header gets custom painting. All other headers fall through to default
        /// drawing.
        /// </summary>
        private void gridViewSendMan_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            bool flag = e.Column == (sender as GridView).Columns["Check"];
            if (flag)
            {
                // Inner elements such as sort or filter glyphs are removed, so only the background
                // is painted before the checkbox.
                e.Info.InnerElements.Clear();
                e.Info.Appearance.ForeColor = Color.Black;
                e.Painter.DrawObject(e.Info);
                // The checkbox is drawn ticked only when the checked count equals the number of
                // grid rows. Setting Handled stops the grid from painting over it.
                this.DrawCheckBox(e.Graphics, e.Bounds, this.GetCheckedCount(gridViewSendMan) == gridViewSendMan.RowCount);
                e.Handled = true;
            }
        }
    }
}
