/*
 * Handles the address book form's button, link and grid events: adding, editing, importing and
 * exporting sender records, and picking one by double-click. Add, edit and import each disable
 * their button while a modal dialog runs, and call SendManDataBind to reload the list only when
 * that dialog returns OK. Export runs one query with the form's cmdStr and dbParameters plus the
 * current user name, then writes the rows to Excel either through a save dialog or directly,
 * depending on SoftConfig.IsByNPOI. Double-clicking stores the focused row's Id in ChooseId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.SendMan
{
    /// <summary>
    /// <para>Description:地址簿-列表层</para>
    /// <para>CreatDate:2013年5月3日 15:29:57</para>
    /// </summary>
    public partial class FrmAddressBook : BaseForm
    {
        #region 页面事件
        /// <summary>
        /// 添加事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the modal dialog is open, so it cannot be clicked
            // again until the dialog closes.
            simpleButton1.Enabled = false;
            using (FrmAddSendMan frmSendMan = new FrmAddSendMan())
            {
                if (frmSendMan.ShowDialog() == DialogResult.OK)
                {
                    simpleButton1.Enabled = true;
                    SendManDataBind();
                }
            }
            // Re-enables the button also when the dialog is cancelled, because the OK branch is
            // the only other place that does it.
            simpleButton1.Enabled = true;
        }
        /// <summary>
        /// 修改按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            simpleButton2.Enabled = false;
            // The count decides the branch: more than one record shows a warning, exactly one
            // opens the editor, and none shows a prompt.
            List<DrarelorUserEntity> list = GetCheckedUserRecord(gridViewSendMan);
            bool isRec = list.Any();

            if (list.Count > 1)
            {
                simpleButton2.Enabled = true;
                MessageBoxEx.Show("请勿选择多条收件人记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (isRec)
            {
                using (FrmAddSendMan frmSendMan = new FrmAddSendMan())
                {
                    // The editor receives the single selected record's Id converted to a string.
                    frmSendMan.Id = list.First().Id.ToString();
                    if (frmSendMan.ShowDialog() == DialogResult.OK)
                    {
                        simpleButton2.Enabled = true;
                        SendManDataBind();
                    }
                    simpleButton2.Enabled = true;
                }
            }
            else
            {
                simpleButton2.Enabled = true;
                MessageBoxEx.Show("请选择收件人数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 发件人信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkSendMan_Click(object sender, EventArgs e)
        {
            OpenWindowToHome("sendInfomation");
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            DataTable dt = null;
            string strFilter = "Excel文件(*.xlsx)|*.xlsx";

            // Paging is forced to page 1 with size 50000, so the offset (1 - 1) * 50000 is 0 and
            // the query is formatted with size 50000 and offset 0.
            SendManPageCtrl.PageIndex = 1;
            SendManPageCtrl.PageSize = 50000;
            // The export reuses the form's cmdStr and dbParameters together with
            // BaseSystemInfo.CurrentUserName.
            dt = DBConHelper.DbHelper.Query(string.Format(SqlStrHelper.CmdStrForSendUserPageImportExcle,SendManPageCtrl.PageSize,(SendManPageCtrl.PageIndex -1)*SendManPageCtrl.PageSize,cmdStr,BaseSystemInfo.CurrentUserName),dbParameters).Tables[0];

            // A missing or empty result stops here with a prompt, so no file is written.
            if (dt == null || dt.Rows.Count <= 0)
            {
                MessageBoxEx.Show("当前还没有要导出的数据，请你添加数据！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The setting must equal "true" exactly; any other value, including "True", takes the
            // direct export branch.
            if (SoftConfig.IsByNPOI == "true")
            {
                System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                sfd.Title = "导出数据";
                sfd.DefaultExt = "xls";
                sfd.Filter = strFilter;
                // A new GUID is used as the default file name, so repeated exports get different
                // names unless the user renames them.
                sfd.FileName = Guid.NewGuid().ToString();
                // Cancelling the dialog ends the export without writing anything.
                if (sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                string fullName = sfd.FileName;

                // The chosen path is split into the name without extension and the directory,
                // which the helper takes as separate arguments.
                ExcelHelper.ExportExcelFromDataTable(dt, System.IO.Path.GetFileNameWithoutExtension(fullName), false, System.IO.Path.GetDirectoryName(fullName));

                XtraMessageBox.Show("导出完成!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // No save dialog is shown here; the helper gets a null name and true instead.
                ExcelHelper.ExportExcelFromDataTable(dt, null, true);
            }
        }
        /// <summary>
        /// 导入Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImportExcel_Click(object sender, EventArgs e)
        {
            simpleButton4.Enabled = false;
            using (FrmImportExcelForSendMan frmForImport = new FrmImportExcelForSendMan())
            {
                if (frmForImport.ShowDialog() == DialogResult.OK)
                {
                    simpleButton4.Enabled = true;
                    SendManDataBind();
                }
                simpleButton4.Enabled = true;
            }
        }
        /// <summary> 
        /// 双击表格控件行，选中该地址簿记录。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void gvSendMan_DoubleClick(object sender, EventArgs e)
        {
            var rowCount = gridViewSendMan.RowCount;
            if (rowCount > 0)
            {

                // The focused row, not a checked one, decides the choice.
                DataRow dr = (DataRow)gridViewSendMan.GetFocusedDataRow();
                if (dr != null)
                {
                    ChooseId = (dr["Id"]).ToString();
                    // ChooseId is set in either case, but the form closes only when Chooses is
                    // non-empty.
                    if (!string.IsNullOrEmpty(Chooses))
                    {
                        Close();
                    }
                }
                else
                {
                    MessageBoxEx.Show("请添加地址簿信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBoxEx.Show("请添加地址簿信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        #endregion

        #region 资源释放
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing is true; the base form's Dispose runs in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
