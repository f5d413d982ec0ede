/*
 * Handles the import button for waybill data. It checks the chosen template file, then reads it
 * twice through ExcelHelper: once for the data rows and once for sheet 0 to validate the header.
 * The cleaned list of waybill codes is passed to DispatchBillCodes. A wait form from splashManager
 * is shown while reading; inside the try block it is closed before each early return or by the
 * finally block. The save button is disabled before codes are collected and is re-enabled only on
 * the two branches that stop before dispatch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using TextBox = System.Windows.Forms.TextBox;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 导入让单数据
    /// </summary>
    public partial class FrmImportData : BaseForm
    {

        #region 业务处理
      
        /// <summary>
        /// 确定事件
        /// </summary>
        private void OnImportClick(object sender, EventArgs e)
        {

            StartDt = DateTime.Now;

            // These three checks return before the try block, so no wait form is open yet and
            // nothing needs closing.
            if (string.IsNullOrEmpty(txtFilePath.Text.Trim()))
            {
                MessageBoxEx.Show("请选择录单模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (!IsFileAccessible(txtFilePath.Text))
            {
                MessageBoxEx.Show("该文件正被其它程序占用，请先关闭。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
 
            if (!System.IO.File.Exists(txtFilePath.Text))
            {
                MessageBoxEx.Show("该文件不存在，请检查！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                if (null != splashManager && !splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                splashManager.SetWaitFormCaption("");
                // DoEvents lets the wait form paint before the blocking Excel read starts.
                Application.DoEvents();
                 
                var dt = DRARELOR.WayBill.Utilities.ExcelHelper.ExcelToDataTable(txtFilePath.Text.Trim(), 28, 0, 3);
                splashManager.SetWaitFormDescription(string.Format("正在检查{0}条运单记录.....", dt.Rows.Count));
                if (Text != null)
                {
                    var dtWayBill = ExcelHelper.ExcelToDataTableSheetIndex(txtFilePath.Text.Trim(), 0, 0);
                    var templateColumnNames = new[]
                    {
                        "运单编号", "月结客户", "订单类型", "发件人", "寄件电话", "寄件省份", "寄件城市", "寄件区县", "寄件详细地址",
                        "收件人", "收件电话", "收件省份", "收件城市", "收件区县", "收件详细地址", "物品类型", "物品重量", "运费", "代收货款", "到付款", "回单编号", "揽件人", "保价金额","录单备注", "短信状态（填写“是”或者“否”）"
                    };
                    // The template has exactly 25 headers, so a sheet with a column added or
                    // removed is rejected here before any caption is compared.
                    if (dtWayBill.Columns.Count != templateColumnNames.Length)
                    {
                        splashManager.CloseWaitForm();

                        MessageBoxEx.Show("导入模板不正确，请重新下载导入模板填充数据，然后再尝试导入。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    for (var i = 0; i < dtWayBill.Columns.Count; i++)
                    {
                        // Headers are compared position by position, so the right names in a
                        // different order still fail.
                        if (dtWayBill.Columns[i].Caption != templateColumnNames[i])
                        {
                            splashManager.CloseWaitForm();

                            MessageBoxEx.Show("导入模板不正确，请检查导入模板。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                // The empty-data check runs after header validation, so a wrong template is
                // reported before an empty one.
                if (dt.Rows.Count <= 0)
                {
                    if (null != splashManager && splashManager.IsSplashFormVisible)
                    {
                        splashManager.CloseWaitForm();
                    }
                    MessageBoxEx.Show("模板无数据，请填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                saveButton.Enabled = false;
                applicationErrors.Clear();
                var waybillCodes = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    // Only the first column is read as the waybill code. Null or empty cells are
                    // skipped, and spaces are stripped, so "SF 123 456" becomes "SF123456".
                    // Duplicate codes are kept.
                    if (dr[0] == DBNull.Value || string.IsNullOrEmpty(dr[0].ToString())) continue;
                    waybillCodes.Add(dr[0].ToString().Replace(" ", ""));
                }
                if (waybillCodes.Any())
                {
                    // The limit counts non-empty codes, not rows: 20000 filled codes pass and
                    // 20001 are rejected. The wait form is then closed by the finally block.
                    if (waybillCodes.Count > 20000)
                    {
                        MessageBoxEx.Show("一次性最大导入20000个单号", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        saveButton.Enabled = true;
                        return;
                    }
                    // On this path the save button is not re-enabled by this method.
                    DispatchBillCodes(waybillCodes);
                }
                else
                {
                    MessageBoxEx.Show("模板单号都未填写，请正确填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    saveButton.Enabled = true;
                }
            }
            catch (Exception)
            {
                if (null != splashManager && splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
                // Any exception raised during reading or dispatch produces this template message,
                // and the exception itself is discarded.
                MessageBoxEx.Show("导入模板不正确，请重新下载导入模板填充数据，然后再尝试导入。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The visibility check prevents a second close after the catch block or an early
                // return has already closed the wait form.
                if (null != splashManager && splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
            }
        }

        #endregion

    }
}
