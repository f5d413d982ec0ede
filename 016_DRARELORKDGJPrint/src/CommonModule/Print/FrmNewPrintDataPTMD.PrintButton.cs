/*
 * Prepares the selected bills of the plain-waybill form for printing and passes them to
 * NewOnLineClientHelp.UpdateBillState with consecutive waybill numbers. LoadTemplates fills the
 * template combo and a dictionary that maps each combo text to "regex|file path". The print click
 * looks up the chosen entry, loads its report file, checks the start number, and stamps sender
 * data, number and state on each bill. The update call reports back through Callback, which
 * switches to the UI thread, records the state locally and closes the wait form. The click relies
 * on LoadPrinters and LoadTemplates having already filled the combos and the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using grproLib;
using System.Text.RegularExpressions;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Utilities;
using DotNet.Utilities;
using System.ServiceProcess;
using Newtonsoft.Json;
using DRARELOR.KDGJPrint.CommonModule;
using DevExpress.XtraSplashScreen;
using DRARELOR.KDGJBSModel;
using DRARELOR.KDGJBSModel.CS;
using DotNet.Business;
using DevExpress.XtraBars;
using DRARELOR.KDGJPrint.AddBillForm;
using DotNet.Model;


namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 普通面单打印
    /// </summary>
    public partial class FrmNewPrintDataPTMD : BaseForm
    {
        /// <summary>
        /// 点击打印按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (!CheckPrintInput())
            {
                return;
            }

            if (printBillList == null || printBillList.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            if (cmbTemplate.SelectedItem != null)
            {
                // The combo text is the dictionary key built in LoadTemplates. When no entry
                // matches, the default pair has a null Key, which sends control to the built-in
                // template branch.
                KeyValuePair<string, string> firstRule = printDataDictionary.FirstOrDefault(IsSelectedTemplateRule);
                // The text has the form code-remark, so part 0 is the express code compared below
                // and part 1 is the remark. paramValue3 keeps its earlier value when no rule is
                // found.
                this.paramValue1 = cmbTemplate.SelectedItem.ToString().Split('-')[0];
                this.paramValue2 = cmbTemplate.SelectedItem.ToString().Split('-')[1];
                if (string.IsNullOrEmpty(firstRule.Key))
                {
                    //未找到规则,使用系统默认模板
                    gridReport.LoadFromFile(GetStartupPath() + "\\Template\\" + "DRARELORBill.grf");
                    this.paramValue4 = GetStartupPath() + "\\Template\\" + "DRARELORBill.grf";
                }
                else
                {
                    //如果找到规则
                    gridReport.LoadFromFile(firstRule.Value.Substring(firstRule.Value.LastIndexOf('|') + 1));
                    // The stored value is regex|path and is split at the last bar, so a regex that
                    // contains bars stays whole: "^\d{12}$|^7\d{11}$|D:\a.grf" gives the regex
                    // "^\d{12}$|^7\d{11}$" and the path "D:\a.grf".
                    this.paramValue3 = firstRule.Value.Substring(0, firstRule.Value.LastIndexOf('|'));
                    this.paramValue4 = firstRule.Value.Substring(firstRule.Value.LastIndexOf('|') + 1);
                }
            }

            // Only this one express code has its start number checked. The rule is fetched a
            // second time if the first result is blank, and a null rule becomes an empty pattern,
            // which matches any text.
            if (paramValue1 == "中通快递")
            {
                string billRegex = GetBillCodeRule() as string;
                if (string.IsNullOrWhiteSpace(billRegex))
                {
                    billRegex = GetBillCodeRule() as string;
                }
                Regex rule = new Regex(billRegex ?? string.Empty);
                // An empty start number skips the check entirely.
                if (!string.IsNullOrEmpty(TrimText(txtPrintStart.Text)) && !rule.IsMatch(TrimText(txtPrintStart.Text)))
                {
                    XtraMessageBox.Show("星达运单号规则验证失败,请检查运单号是否正确", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
            }

            if (cmbPrinter.SelectedItem != null && !string.IsNullOrWhiteSpace(cmbPrinter.SelectedItem.ToString()))
            {
                // Printer and template choices are saved under the key PTMD before the
                // confirmation, so they stay saved even if the user then cancels.
                SavePrinterName(cmbPrinter.SelectedItem.ToString(), "PTMD");
            }
            if (cmbTemplate.SelectedItem != null && !string.IsNullOrWhiteSpace(cmbTemplate.SelectedItem.ToString()))
            {
                SaveDefaultTemplate(cmbTemplate.SelectedItem.ToString(), "PTMD");
            }
            this.gridReport.Printer.PrinterName = cmbPrinter.SelectedItem.ToString();

            bool z = XtraMessageBox.Show(string.Format("是否立刻打印{0}条记录？", printBillList.Count), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK;
            if (!z)
            {
                return;
            }

            // A null sender selection ends the click here without showing any message of its own.
            shopAddressInfo = GetSelecSendInfo(comboBoxEdit1);
            if (shopAddressInfo == null)
            {
                return;
            }

            SetProgressMaximum(progressBar1, printBillList.Count);
            progressBar1.Value = 0;
            // Numbers are handed out in list order and go up by one per bill: a start of 100 with
            // three bills gives 100, 101 and 102.
            long billCode = ParseBillNumber(txtPrintStart.Text);

            //创建一个List用于状态更新
            List<DrarelorNewOrderPrintBillEntity> updatelist = new List<DrarelorNewOrderPrintBillEntity>();

            foreach (var item in printBillList)
            {
                // The first bill's UseShopAddress flag decides, for every bill, whether the shop's
                // sender details replace the bill's own.
                if (printBillList.FirstOrDefault().UseShopAddress == "1")
                {
                    item.SendMan = shopAddressInfo.SendMan;
                    item.SendPhone = GetSenderPhone(shopAddressInfo);
                    item.SendMobile = GetSenderMobile(shopAddressInfo);
                    item.SendProvince = shopAddressInfo.SendProvince;
                    item.SendCity = shopAddressInfo.SendCity;
                    item.SendCounty = shopAddressInfo.SendCounty;
                    item.SendAddress = shopAddressInfo.SendAddress;
                    item.SendCompany = shopAddressInfo.SendCompany;
                }
                item.SendDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                item.BillCode = billCode.ToString();

                //组建集合
                DrarelorNewOrderPrintBillEntity obj = item;
                // obj refers to the same object as item, so these assignments change the bill
                // inside printBillList itself, and the sender block below writes the same values a
                // second time. OrderState 3 is the same state value passed to the update call.
                obj.Id = item.Id;
                obj.BillCode = item.BillCode;
                obj.RecordNo = item.OrderNo;
                obj.OrderState = "3";
                obj.ExpressName = paramValue1;
                obj.ExpressRegex = paramValue3;
                obj.TemplateUse = "普通面单";
                // GetSendDate reads the bill after its SendDate was set to the current time above.
                obj.SendDate = GetSendDate(item);
                SetRemark(obj, item.Remark);
                if (printBillList.FirstOrDefault().UseShopAddress == "1")
                {
                    obj.SendMan = shopAddressInfo.SendMan;
                    obj.SendPhone = GetSenderPhone(shopAddressInfo);
                    obj.SendMobile = GetSenderMobile(shopAddressInfo);
                    obj.SendProvince = shopAddressInfo.SendProvince;
                    obj.SendCity = shopAddressInfo.SendCity;
                    obj.SendCounty = shopAddressInfo.SendCounty;
                    obj.SendAddress = shopAddressInfo.SendAddress;
                    obj.SendCompany = shopAddressInfo.SendCompany;
                }
                //记录打印的订单信息。用于更新状态
                updatelist.Add(obj);
                billCode++;
            }

            // The wait form stays open after this method returns and is closed only in Callback.
            if (!splashScreenManagerLogin.IsSplashFormVisible)
            {
                splashScreenManagerLogin.ShowWaitForm();
            }
            splashScreenManagerLogin.SetWaitFormDescription("正在处理,请稍后...");
            splashScreenManagerLogin.SetWaitFormCaption("");
            // Callback is passed as the completion handler, so the form is neither closed nor its
            // list cleared here.
            DRARELOR.KDGJPrint.Utilities.YCH.NewOnLineClientHelp.UpdateBillState(updatelist, Callback, _shopSelect, _sordersource, "3", "2", "打印");
        }



        /// <summary>
        /// 加载打印机信息
        /// </summary>
        private void LoadPrinters()
        {
            // Names of the local printers fill the printer combo that the print click reads and
            // saves.
            List<String> printerList = PrinterHelper.GetLocalPrinters();
            cmbPrinter.Properties.Items.AddRange(printerList.ToArray());
        }

        /// <summary>
        /// 初始化规则
        /// </summary>
        private void LoadTemplates()
        {
            //绑定运单规则
            List<BaseExpressEntity> baselist = expressManager.GetList<BaseExpressEntity>(0, null);

            // With no express records, the template combo and the dictionary stay empty, and the
            // click then falls back to the built-in template.
            if (!baselist.Any())
            {
                return;
            }

            foreach (var item1 in baselist)
            {
                // Each express's templates are fetched by its id and kept only when their use is
                // the plain-waybill kind and their state is valid.
                List<BaseTemplateEntity> templateList = templateManager.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, item1.Id), 0, null).FindAll(d => d.TemplateUse == "普通面单" && d.State == "有效");//模板用途为“普通面单”且有效的

                if (templateList.Any())
                {
                    foreach (var m in templateList)
                    {
                        // The list text doubles as the dictionary key, so only the first template
                        // with a given code and remark is listed.
                        if (printDataDictionary.ContainsKey(item1.BingCode + "-" + m.Remark))
                        {
                            continue;
                        }
                        cmbTemplate.Properties.Items.Add(item1.BingCode + "-" + m.Remark);
                        // The key is exactly the combo text. The value joins the express regex and
                        // the template file path with a bar, which the click splits at the last
                        // bar.
                        printDataDictionary.Add(item1.BingCode + "-" + m.Remark, item1.ExpressRegex + "|" + m.References);
                    }
                }
            }

        }

        //打印后,调用更新方法将订单打印状态更新为已打印
        public void Callback(List<DrarelorNewOrderPrintBillEntity> callback_list, List<object> callback_errorlist)
        {
            // BeginInvoke runs the body on the form's UI thread, because it touches controls and
            // DialogResult while the callback may arrive from another thread.
            BeginInvoke((EventHandler)((obj, e) =>
            {
                if (callback_list != null && callback_list.Count > 0)
                {
                    // The form's own UpdateBillState records the returned bills, and printBillList
                    // is cleared only when it succeeds. Setting DialogResult to OK closes a
                    // modally shown form even when that update fails.
                    if (UpdateBillState(callback_list, new List<object>(), _shopSelect, _sordersource, "3", "2", "打印"))
                    {
                        this.printBillList = null;
                    }
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                // The wait form is closed whether or not any bills came back.
                if (splashScreenManagerLogin != null && splashScreenManagerLogin.IsSplashFormVisible)
                {
                    splashScreenManagerLogin.CloseWaitForm();
                }
            }));
        }

    }
}
