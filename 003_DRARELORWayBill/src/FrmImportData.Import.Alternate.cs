/*
 * Handles the import button on the waybill import form: it checks the chosen template file, reads
 * it twice through ExcelHelper, and confirms that the header row matches the expected 25 column
 * names in order. It then collects the non-blank waybill codes from the first column and passes
 * them to SplitBillCodesIntoBatches. A wait form from splashManager stays up during the work, and
 * the finally block closes it on every exit path. Any exception thrown while reading or checking
 * is reported to the user as an incorrect template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;

using DotNet.Utilities;
using DotNet.WinForm;

using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmImportData : DotNet.WinForm.BaseForm
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void btnImport_Click(object sender, EventArgs e)
        {
            DataRow dataRow;

            // The start time is stored before any check, so it is set even when the import is
            // later rejected.
            StartDt = DateTime.Now;

            if (string.IsNullOrEmpty(templatePathBox.Text.Trim()))
            {
                AppMessage.ShowMsg("请选择录单模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // When IsFileOpen returns false, the user is told that another program has the file
            // open.
            if (!IsFileOpen(templatePathBox.Text))
            {
                AppMessage.ShowMsg("该文件正被其它程序占用，请先关闭。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!File.Exists(templatePathBox.Text))
            {
                AppMessage.ShowMsg("该文件不存在，请检查！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {

                if (!splashManager.IsSplashFormVisible)
                    splashManager.ShowWaitForm();
                splashManager.SetWaitFormCaption("请稍后");
                // Pumps pending window messages so the wait form can draw its caption before the
                // blocking Excel read starts.
                Application.DoEvents();

                var dataTable = ExcelHelper.ExcelToDataTable(templatePathBox.Text.Trim(), 28, 0, 3);
                splashManager.SetWaitFormDescription("正在检查" + dataTable.Rows.Count + "条运单记录.....");

                if (Text != null)
                {
                    // A second read of the same file supplies the header names used for the
                    // template check.
                    var dataTable2 = (DataTable) ExcelHelper.ReadExcelToTable(templatePathBox.Text.Trim(), 0, 0);

                    var array = new[]
                                    {
                                        "运单编号", "月结客户", "订单类型", "发件人", "寄件电话", "寄件省份", "寄件城市", "寄件区县", "寄件详细地址", "收件人", "收件电话",
                                        "收件省份", "收件城市", "收件区县", "收件详细地址", "物品类型", "物品重量", "运费", "代收货款", "到付款", "回单编号", "揽件人", "保价金额",
                                        "录单备注", "短信状态（填写“是”或者“否”）"
                                    };
                    // Both the column count and each position must match, so an extra column or
                    // two swapped columns both reject the file.
                    if (dataTable2.Columns.Count != array.Length)
                    {
                        splashManager.CloseWaitForm();
                        AppMessage.ShowMsg("导入模板不正确，请重新下载导入模板填充数据，然后再尝试导入。", AppMessage.MSG0000,
                                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    for (var i = 0; i < dataTable2.Columns.Count; i++)
                        if (dataTable2.Columns[i].ColumnName != array[i])
                        {
                            splashManager.CloseWaitForm();
                            AppMessage.ShowMsg("导入模板不正确，请检查导入模板。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                }

                if (dataTable.Rows.Count > 0)
                {
                    // Cancel is hidden while the import runs and is shown again only when no codes
                    // are found.
                    btnCancel.Visible = false;
                    applicationErrors.Clear();
                    var list = new List<string>();
                    var enumerator = dataTable.Rows.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            dataRow = (DataRow) enumerator.Current;
                            // Rows whose first cell is DBNull or an empty string are skipped.
                            // Duplicate codes are kept.
                            if (dataRow[0] != DBNull.Value && !string.IsNullOrEmpty(dataRow[0].ToString()))
                            {
                                // All spaces are removed, so " 12 34 " becomes "1234". A cell with
                                // only spaces still passes the check above and adds an empty
                                // string.
                                list.Add((dataRow[0].ToString()).Replace(" ", ""));
                            }
                        }
                    }
                    finally
                    {
                        var disposable = enumerator as IDisposable;
                        if (disposable != null)
                            disposable.Dispose();
                    }
                    if (list.Any())
                    {
                        // The limit counts collected codes rather than rows, so 20000 codes are
                        // accepted and 20001 are rejected with no batching.
                        if (list.Count > 20000)
                        {
                            AppMessage.ShowMsg("一次性最大导入20000个单号", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                        	    SplitBillCodesIntoBatches(list);

                        }

                    }
                    else
                    {
                        AppMessage.ShowMsg("模板单号都未填写，请正确填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        btnCancel.Visible = true;
                    }
                }
                else
                {
                    // The wait form is closed before the message so it does not sit over the
                    // dialog.
                    if (splashManager != null)
                    {
                        if (splashManager.IsSplashFormVisible)
                            splashManager.CloseWaitForm();
                    }
                    AppMessage.ShowMsg("模板无数据，请填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                // Every failure, including unreadable files and errors inside batching, is
                // reported with the same template message.
                if (splashManager != null)
                {
                    if (splashManager.IsSplashFormVisible)
                        splashManager.CloseWaitForm();
                }
                AppMessage.ShowMsg("导入模板不正确，请重新下载导入模板填充数据，然后再尝试导入。"
                                   , AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {

                // This runs after every return above as well, and the visibility check keeps the
                // form from being closed a second time.
                if (splashManager != null)
                {
                    if (splashManager.IsSplashFormVisible)
                        splashManager.CloseWaitForm();
                }
            }
        }
    }
}
