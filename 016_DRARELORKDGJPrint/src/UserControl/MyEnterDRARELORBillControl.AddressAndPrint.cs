/*
 * Lets the user fill the sender or receiver fields of the bill form from an address-book pick, and
 * print an electronic waybill. The two address handlers open a FrmAddressBook dialog, load the
 * chosen record through DrarelorUserManager and copy its fields into the matching text boxes.
 * Print_Click checks the input and the default printer and template, builds the bill entity, and
 * hands it to ElecBillHelper with ConfirmTransId as the callback. ConfirmTransId adds each
 * confirmed model to EntityList before printing with _grdReport. Print_Click's finally block then
 * clears that list and the other per-print state.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.CommonModule.SendMan;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DotNet.Utilities;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Utilities;
using grproLib;


namespace DRARELOR.KDGJPrint.UserControl
{
    public partial class MyEnterDRARELORBillControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The button is disabled while the dialog is open so a second click cannot open another
        /// picker, and it is re-enabled after the dialog is disposed.
        /// </summary>
        private void SendAddress_Click(object sender, EventArgs e)
        {
            simpleButton3.Enabled = false;
            FrmAddressBook frmAddressBook = new FrmAddressBook();
            frmAddressBook.Chooses = "选择地址信息";
            // Fields are read only when the dialog returns Cancel and ChooseId is non-empty. A
            // closed dialog with no pick leaves the form unchanged.
            if (frmAddressBook.ShowDialog() == DialogResult.Cancel)
            {

                if (!string.IsNullOrEmpty(frmAddressBook.ChooseId))
                {
                    DrarelorUserManager drarelorUserManager = new DrarelorUserManager(DBConHelper.DbHelper);

                    DrarelorUserEntity model = (DrarelorUserEntity)drarelorUserManager.GetObject(frmAddressBook.ChooseId);
                    if (model != null)
                    {
                        txtSendMan.Text = model.Realname;
                        // The area is shown as "Province-City-County", for example "P-C-D". Empty
                        // parts still keep their dashes, so all three empty gives "--".
                        dgvSendArea.Text = string.Format("{0}-{1}-{2}", model.Province, model.City, model.County);
                        txtSendAddress.Text = model.Address;
                        // When both numbers exist the result is "mobile/telephone"; otherwise
                        // whichever one is non-empty is used. If both are empty the phone box
                        // keeps its previous text.
                        if (!string.IsNullOrEmpty(model.TelePhone) && !string.IsNullOrEmpty(model.Mobile))
                        {
                            txtSendPhone.Text = model.Mobile + "/" + model.TelePhone;
                        }
                        else if (!string.IsNullOrEmpty(model.TelePhone))
                        {
                            txtSendPhone.Text = model.TelePhone;
                        }
                        else if (!string.IsNullOrEmpty(model.Mobile))
                        {
                            txtSendPhone.Text = model.Mobile;
                        }
                        txtSendCompany.Text = model.Company;
                        btnSendPostcode.Text = model.Postcode;
                        txtSendMan.Focus();
                        txtSendMan.SelectAll();
                        // The flag is set after a manual pick, and the receiver handler sets the
                        // same flag.
                        ManagerHelper.SetLoadDefaultSendMan(true);
                    }
                }
            }
            frmAddressBook.Dispose();
            simpleButton3.Enabled = true;
        }

        private void ReceiveAddress_Click(object sender, EventArgs e)
        {
            simpleButton5.Enabled = false;
            FrmAddressBook frmAddressBook = new FrmAddressBook();
            frmAddressBook.Chooses = "选择地址信息";
            if (frmAddressBook.ShowDialog() == DialogResult.Cancel)
            {

                if (!string.IsNullOrEmpty(frmAddressBook.ChooseId))
                {
                    DrarelorUserManager drarelorUserManager = new DrarelorUserManager(DBConHelper.DbHelper);

                    DrarelorUserEntity model = (DrarelorUserEntity)drarelorUserManager.GetObject(frmAddressBook.ChooseId);
                    if (model != null)
                    {
                        txtReceiveMan.Text = model.Realname;
                        dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", model.Province, model.City, model.County);
                        txtReceiveAddress.Text = model.Address;
                        // This is the same phone rule as the sender side, with the single-number
                        // checks in the other order. Because those checks are mutually exclusive,
                        // the order does not change the outcome.
                        if (!string.IsNullOrEmpty(model.TelePhone) && !string.IsNullOrEmpty(model.Mobile))
                        {
                            txtReceivePhone.Text = model.Mobile + "/" + model.TelePhone;
                        }
                        else if (!string.IsNullOrEmpty(model.Mobile))
                        {
                            txtReceivePhone.Text = model.Mobile;
                        }
                        else if (!string.IsNullOrEmpty(model.TelePhone))
                        {
                            txtReceivePhone.Text = model.TelePhone;
                        }
                        txtReceiveCompany.Text = model.Company;
                        btnReceivePostcode.Text = model.Postcode;
                        txtReceiveMan.Focus();
                        txtReceiveMan.SelectAll();
                        ManagerHelper.SetLoadDefaultSendMan(true);
                    }
                }
            }
            frmAddressBook.Dispose();
            simpleButton5.Enabled = true;
        }

        private void Print_Click(object sender, EventArgs e)
        {
            simpleButton6.Enabled = false;
            if (!CheckInput())
            {
                return;
            }

            // Both the printer and the template path are looked up under the same "DZMD" key, and
            // printing stops if either is empty.
            string printerName = ManagerHelper.GetMDDefaultPrinter("DZMD");
            string printName = ManagerHelper.GetMDDefaultTemplatePath("DZMD");
            if (string.IsNullOrEmpty(printerName) || string.IsNullOrEmpty(printName))
            {
                XtraMessageBox.Show("请先前往【其他】-【默认打印机】里面设置默认电子面单打印信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                simpleButton6.Enabled = true;
                return;
            }
            DrarelorPrintBillEntity drarelorOrderEntity = GetPrintBillEntity();
            bool isRePrint;

            string sendArea = "";
            string receiveArea = "";
            string sendFence = "";
            string receiveFence = "";
            // The four strings start empty and are filled by reference from the template. The
            // receiver area is then used to pick the electronic-bill settings.
            GetPrintAreaInfo(printName, ref sendArea, ref receiveArea, ref sendFence, ref receiveFence);
            // The printer is assigned before the helper runs, so the later PrintEx call in
            // ConfirmTransId goes to that device.
            _grdReport.Printer.PrinterName = printerName;
            DrarelorElectronicInfo electronicInfo = GetNewTBElectronicInfo(receiveArea);
            if (electronicInfo == null)
            {
                simpleButton1.Enabled = true;
                XtraMessageBox.Show("请先维护【基础折】-【电子面单设置】中设置线下电子面单信息,然后才能打印哦！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (drarelorOrderEntity == null)
            {
                XtraMessageBox.Show("数据不完整，操作失败！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                simpleButton6.Enabled = true;
                return;
            }
            // A non-empty PrintBillId marks a reprint of an existing bill, and its id is parsed as
            // an int. A non-numeric value makes Convert.ToInt32 throw here, before the try block.
            if (!string.IsNullOrEmpty(PrintBillId))
            {
                isRePrint = true;
                drarelorOrderEntity.Id = Convert.ToInt32(PrintBillId);
            }
            else
            {
                isRePrint = false;
                // A new order number is "GJ", a 16-digit timestamp (year down to hundredths of a
                // second) and a 10-digit zero-padded random number. For example, a random value of
                // 42 becomes "0000000042", giving 28 characters in all.
                drarelorOrderEntity.OrderNumber = "GJ" + DateTime.Now.ToString("yyyyMMddHHmmssff") + new Random().Next(1, 1000000000).ToString().PadLeft(10, '0');
            }
            // The try/finally makes the cleanup below run even if the helper throws, though the
            // exception itself still propagates.
            try
            {
                ElecBillHelper.GetDrarelorThreadPrintLoclImprotExclGeneralOrCollection(drarelorOrderEntity, electronicInfo, new Action<DrarelorNewOrderPrintBillEntity, string>(ConfirmTransId), sendArea, sendFence, receiveFence, isRePrint, receiveArea, simpleButton1);
            }
            finally
            {
                simpleButton6.Enabled = true;
                // After totals are refreshed, the print ids, cache, order number and EntityList
                // are reset so the next print starts clean. On a reprint the main view is also
                // closed.
                PrintTotal();
                ClearBillPrintIds();
                ResetPrintCache();
                drarelorOrderEntity.OrderNumber = "";
                if (!string.IsNullOrEmpty(PrintBillId))
                {
                    CloseMain();
                }
                EntityList.Clear();
            }

        }

        /// <summary>
        /// This callback is given to the helper. It prints only when the returned model carries a
        /// BILL_CODE; otherwise it chooses one of two failure messages.
        /// </summary>
        private void ConfirmTransId(DrarelorNewOrderPrintBillEntity model, string ConfirmmarkTransId)
        {
            if (model != null && !string.IsNullOrEmpty(model.BILL_CODE))
            {
                if (string.IsNullOrEmpty(model.PrintInfo))
                {
                    // string.Join treats a null entry as empty, so missing company, name or phone
                    // values just leave adjacent commas.
                    List<string> sendMode = new List<string>() { model.SEND_COMPANY, model.SEND_MAN, model.SEND_PHONE };
                    List<string> recMode = new List<string>() { model.REC_COMPANY, model.REC_MAN, model.REC_PHONE };
                    // Each side is its comma-joined fields, then area and address with no
                    // separator. For example, company "A", name "B", phone "1", area "X" and
                    // address "Y" give "A,B,1XY", and the receiver part is appended directly after
                    // it.
                    model.PrintInfo = string.Join(",", sendMode) + (model.SendArea + model.SEND_ADDRESS) + string.Join(",", recMode) + (model.RevArea + model.REC_ADDRESS);
                }
                // The model is added to EntityList before PrintEx, and the list is cleared in
                // Print_Click's finally block.
                EntityList.Add(model);
                _grdReport.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
                XtraMessageBox.Show(string.Format("打印成功，生成订单请在已打印订单列表中查看。"), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (!string.IsNullOrEmpty(ConfirmmarkTransId))
            {
                XtraMessageBox.Show(string.Format("打印失败!未能获取运单号"), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                XtraMessageBox.Show(string.Format("打印失败！生成订单请在本地订单列表中查看，获取的运单号不会丢失!"), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
