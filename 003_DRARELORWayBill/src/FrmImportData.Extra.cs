using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    // The rest of what the Excel import form's files name: the check-thread holder, the step
    // that saves the rows once every bill code has been checked (as the two other import forms
    // do it), and the handlers the designer wires.
    public partial class FrmImportData
    {
        /// <summary>The template path editor.</summary>
        private DevExpress.XtraEditors.TextEdit txtFilePath { get { return filePathEdit; } }

        /// <summary>Posted to the form's thread after a slice of codes has been checked.</summary>
        private delegate void UiInvokeHandler(object state);

        /// <summary>One check thread and its slice of bill codes.</summary>
        private sealed class BillCheckWorker
        {
            public List<string> BillCodeList = new List<string>();
            private string handle;
            private Thread thread;
            public void SetHandle(string value) { handle = value; }
            public string GetHandle() { return handle; }
            public void SetThread(Thread value) { thread = value; }
            public Thread GetThread() { return thread; }
        }

        /// <summary>The state handed to UpdateValidateForm: the worker that finished a slice.</summary>
        private static object RunImportWorker(object worker) { return worker; }

        /// <summary>Sent once before the check threads start: the checks need the server, so a missing network is said at once.</summary>
        private void NetWorkShow()
        {
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                MessageBox.Show("您的电脑已经断网。请检查网络 !", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>True when the file can be opened for reading (no other program holds it exclusively).</summary>
        private static bool IsFileAccessible(string path)
        {
            try
            {
                using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) { }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs on the form's thread after each slice: shows progress, and once every code has
        /// been checked, drops the rows with errors and saves the rest through ImportToLocal.
        /// </summary>
        private void UpdateValidateForm(object state)
        {
            try
            {
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                splashManager.SetWaitFormCaption("");
                splashManager.SetWaitFormDescription(string.Format("导入{0}条,成功：{1},失败：{2}", BillCodeCount, BillCodeCount - applicationErrors.Count, applicationErrors.Count));
                if (BillCodeCount != BillCodeIndex)
                {
                    return;
                }
                saveButton.Enabled = true;
                DataTable chooseDt = ExcelHelper.ExcelToDataTable(filePathEdit.Text.Trim(), 28, 0, 3);
                var imported = new List<DRARELOR_BILLEntityExtend>();
                var errors = new List<ApplicationErrorInfo>();
                if (applicationErrors.Any())
                {
                    for (int i = 0; i < chooseDt.Rows.Count; i++)
                    {
                        string code = chooseDt.Rows[i][0].ToString().Replace(" ", "");
                        if (applicationErrors.Any(u => (u.BillCode ?? string.Empty).Replace(" ", "") == code))
                        {
                            chooseDt.Rows.RemoveAt(i);
                            i--;
                        }
                    }
                }
                splashManager.SetWaitFormDescription(string.Format("正在导入{0}条运单记录.....", chooseDt.Rows.Count));
                if (chooseDt.Rows.Count == 0)
                {
                    splashManager.SetWaitFormDescription("所有单号不符合条件，导入失败");
                }
                else if (ImportToLocal(chooseDt, ref imported, ref errors))
                {
                    CommonValidate.UpdateEnterCountByDate(DateTime.Now, imported.Count, 1);
                    splashManager.SetWaitFormDescription(string.Format("成功导入{0}条，失败：{1}", imported.Count, errors.Count));
                }
                Thread.Sleep(1500);
                if (splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
                applicationErrors.AddRange(errors);
                if (applicationErrors.Count > 0)
                {
                    new FrmImportError { ErrorList = applicationErrors.OrderBy(u => u.BillCode).ToList() }.Show(this);
                }
                TimeSpan ts = DateTime.Now - StartDt;
                excelTemplateLabel.Text = string.Format("通知:有{0}个错误消息 耗时:{1}时{2}分{3}秒{4}毫秒", applicationErrors.Count, ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
            }
            catch (Exception ex)
            {
                CommonValidate.WriteLogException(ex);
            }
        }

        /// <summary>Opens the chosen Excel file with the program the system associates with it.</summary>
        private void ClearButtonClick(object sender, EventArgs e)
        {
            string path = filePathEdit.Text.Trim();
            if (!File.Exists(path))
            {
                MessageBox.Show("该文件不存在，请检查！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                Process.Start(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The close button (Ctrl+Q).</summary>
        private void StartButtonClick(object sender, EventArgs e) { Close(); }
        private void OnStartClick(object sender, EventArgs e) { Close(); }

        private void DrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>Cells keep the grid's own style.</summary>
        private void StyleRowCell(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e) { }

        /// <summary>Columns show their values as they are.</summary>
        private void FormatColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e) { }

        /// <summary>Asks before closing while a template file is chosen.</summary>
        private void ConfirmFormClosing(object sender, FormClosingEventArgs e)
        {
            if (string.IsNullOrEmpty(filePathEdit.Text.Trim()) || !File.Exists(filePathEdit.Text))
            {
                return;
            }
            if (MessageBox.Show("确定关闭当前窗体吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            SaveDefaultExcelPath(filePathEdit.Text);
        }

        /// <summary>The site name shown in the title ("导入运单Excel（site）").</summary>
        private static object GetStartupText(object unused)
        {
            return BaseSystemInfo.UserInfo == null ? string.Empty : BaseSystemInfo.UserInfo.CompanyName;
        }

        /// <summary>Nothing to prepare before the controls are built: the local bill database is opened per save.</summary>
        private static void InitializeBillStore() { }

        /// <summary>Construction hook run before InitializeComponent: nothing to set.</summary>
        private static void PrepareForm(FrmImportData form) { }

        private static object GetTitleControl(FrmImportData form) { return form.smsBalanceTitleLabel; }

        /// <summary>Bills already entered in the local bill database.</summary>
        private static int GetPendingCount() { return BillHelper.GetBillCount(); }

        private static void SaveDefaultExcelPath(string path) { CommonValidate.SaveDefaultExcelPath(path); }

        private static string Cell(DataRow row, int index)
        {
            return index < row.Table.Columns.Count && row[index] != DBNull.Value ? row[index].ToString().Trim() : string.Empty;
        }

        private static decimal CellDecimal(DataRow row, int index)
        {
            decimal d;
            return decimal.TryParse(Cell(row, index), out d) ? d : 0m;
        }

        /// <summary>
        /// Saves the template rows (column order as the template's header: bill code, monthly
        /// customer, order type, sender, sender phone, sender province/city/county/address,
        /// receiver, receiver phone, receiver province/city/county/address, goods type, weight,
        /// freight, cash on delivery, to-pay, return bill code, collector, insured value, remark,
        /// SMS yes/no) as local bills. A row with no bill code, a code that breaks the bill rule,
        /// a code already stored, or no receiver adds one error and is skipped. Returns true when
        /// the accepted rows were saved; list then holds them and the grid shows them.
        /// </summary>
        public bool ImportToLocal(DataTable chooseDt, ref List<DRARELOR_BILLEntityExtend> list, ref List<ApplicationErrorInfo> errorList)
        {
            var accepted = new List<DRARELOR_BILLEntityExtend>();
            string billRule = BillHelper.GetBillRule();
            var user = BaseSystemInfo.UserInfo;
            foreach (DataRow row in chooseDt.Rows)
            {
                string code = Cell(row, 0).Replace(" ", "");
                string problem = null;
                if (code.Length == 0) problem = "运单编号为空";
                else if (!CommonValidate.IsBillRule(code, billRule)) problem = "运单编号不符合规则";
                else if (accepted.Any(b => b.BILL_CODE == code) || CommonValidate.ExistLocalBill(code)) problem = "此运单号码已经录入";
                else if (Cell(row, 9).Length == 0) problem = "收件人为空";
                if (problem != null)
                {
                    errorList.Add(new ApplicationErrorInfo { BillCode = code, ErrorInfo = code + problem });
                    continue;
                }
                var bill = new DRARELOR_BILLEntityExtend();
                bill.BILL_CODE = code;
                bill.CUSTOMER = Cell(row, 1);
                decimal orderType;
                bill.ORDER_TYPE = decimal.TryParse(Cell(row, 2), out orderType) ? orderType : 1;
                bill.SEND_MAN = Cell(row, 3);
                bill.SEND_PHONE = Cell(row, 4);
                bill.SEND_PROVINCE = Cell(row, 5);
                bill.SEND_CITY = Cell(row, 6);
                bill.SEND_COUNTY = Cell(row, 7);
                bill.LOAD_DEPARTURE = Cell(row, 8);
                bill.SEND_ADDRESS = bill.SEND_PROVINCE + bill.SEND_CITY + bill.SEND_COUNTY + bill.LOAD_DEPARTURE;
                bill.RECEIVE_MAN = Cell(row, 9);
                bill.RECEIVE_PHONE = Cell(row, 10);
                bill.RECEIVE_PROVINCE = Cell(row, 11);
                bill.RECEIVE_CITY = Cell(row, 12);
                bill.RECEIVE_COUNTY = Cell(row, 13);
                bill.LOAD_DESTINATION = Cell(row, 14);
                bill.RECEIVE_ADDRESS = bill.RECEIVE_PROVINCE + bill.RECEIVE_CITY + bill.RECEIVE_COUNTY + bill.LOAD_DESTINATION;
                bill.GOODS_NAME = Cell(row, 15);
                bill.FEE_WEIGHT = CellDecimal(row, 16);
                bill.TRAN_FEE = CellDecimal(row, 17);
                bill.GOODS_PAYMENT = CellDecimal(row, 18);
                bill.TOPAYMENT = CellDecimal(row, 19);
                bill.RETURN_BILL_CODE = Cell(row, 20);
                bill.TAKE_MAN = Cell(row, 21);
                bill.STORE_PRICE = CellDecimal(row, 22);
                bill.REMARK = Cell(row, 23);
                bill.BL_MESSAGE = Cell(row, 24) == "是" ? 1 : 0;
                bill.BL_STORE_PRICE = bill.STORE_PRICE > 0 ? 1 : 0;
                bill.BL_RETURN_BILL = bill.RETURN_BILL_CODE.Length > 0 ? 1 : 0;
                bill.INER_NUM = 1;
                bill.SEND_DATE = DateTime.Now;
                bill.SEND_SITE = user.CompanyName;
                decimal id;
                bill.SEND_SITE_ID = decimal.TryParse(user.CompanyId, out id) ? id : 0;
                bill.CREATESITE = user.CompanyCode;
                bill.CREATESITEID = bill.SEND_SITE_ID;
                bill.CREATEUSERNAME = user.RealName;
                bill.CREATEUSERNAMEID = decimal.TryParse(user.Id, out id) ? id : 0;
                bill.CreateOn = DateTime.Now;
                bill.SEND_PROVI_ID = CommonValidate.GetAreaId(bill.SEND_PROVINCE, null);
                bill.SEND_CITY_ID = CommonValidate.GetAreaId(bill.SEND_CITY, null);
                bill.SEND_COU_ID = CommonValidate.GetAreaId(bill.SEND_COUNTY, null);
                bill.RECEIVE_PROVI_ID = CommonValidate.GetAreaId(bill.RECEIVE_PROVINCE, null);
                bill.RECEIVE_CITY_ID = CommonValidate.GetAreaId(bill.RECEIVE_CITY, null);
                bill.RECEIVE_COU_ID = CommonValidate.GetAreaId(bill.RECEIVE_COUNTY, null);
                bill.PAYMENT_TYPE = CommonValidate.BackPayMentType(bill.CUSTOMER, bill.TOPAYMENT, bill.GOODS_PAYMENT);
                accepted.Add(bill);
            }
            if (accepted.Count == 0 || !CommonValidate.AddMultiLocalBill(accepted))
            {
                return false;
            }
            list = accepted;
            billGrid.DataSource = accepted;
            billBandedView.MoveLast();
            return true;
        }
    }
}
