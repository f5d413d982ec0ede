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
        private void vuhSZId4Z(object sender, EventArgs e)
        {
            // Stops before any other check when the form's own validation fails.
            if (!dUIqLXguA())
            {
                return;
            }

            if (tbZTA5FZI == null || tbZTA5FZI.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            if (jGi6oT8fGU.SelectedItem != null)
            {
                // Looks up the waybill rule matching the chosen template; a default KeyValuePair
                // with a null key means no rule matched.
                KeyValuePair<string, string> firstRule = YHTrAt2yY.FirstOrDefault(AtA5Rs7SL);
                // Template entries are stored as "code-remark", so the part before the first '-'
                // is the express name and the next part is the template remark; a remark
                // containing '-' is cut at that point.
                this.MKhFXa7CP = jGi6oT8fGU.SelectedItem.ToString().Split('-')[0];
                this.j0tcafRWf = jGi6oT8fGU.SelectedItem.ToString().Split('-')[1];
                if (string.IsNullOrEmpty(firstRule.Key))
                {
                    //未找到规则,使用系统默认模板
                    dis.LoadFromFile(KUWKpwprVOsibFBL1IdR() + "\\Template\\" + "DRARELORBill.grf");
                    this.PohsYfogl = KUWKpwprVOsibFBL1IdR() + "\\Template\\" + "DRARELORBill.grf";
                }
                else
                {
                    //如果找到规则
                    dis.LoadFromFile(firstRule.Value.Substring(firstRule.Value.LastIndexOf('|') + 1));
                    this.Fusbbkr0L = firstRule.Value.Substring(0, firstRule.Value.LastIndexOf('|'));
                    this.PohsYfogl = firstRule.Value.Substring(firstRule.Value.LastIndexOf('|') + 1);
                }
            }

            if (MKhFXa7CP == "中通快递")
            {
                string billRegex = JlMyWNprI1ljDGc9tb6y() as string;
                if (string.IsNullOrWhiteSpace(billRegex))
                {
                    billRegex = L8ZeIPprWkyOecsxJZO9() as string;
                }
                Regex rule = new Regex(billRegex ?? string.Empty);
                // An empty waybill number skips this check; only a non-empty number must match the
                // rule.
                if (!string.IsNullOrEmpty(dje(acB6i818Bw.Text)) && !rule.IsMatch(dje(acB6i818Bw.Text)))
                {
                    XtraMessageBox.Show("星达运单号规则验证失败,请检查运单号是否正确", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
            }

            if (ucL6VBmtLW.SelectedItem != null && !string.IsNullOrWhiteSpace(ucL6VBmtLW.SelectedItem.ToString()))
            {
                djf(ucL6VBmtLW.SelectedItem.ToString(), "PTMD");
            }
            if (jGi6oT8fGU.SelectedItem != null && !string.IsNullOrWhiteSpace(jGi6oT8fGU.SelectedItem.ToString()))
            {
                NLeVkmprtMEgJPKatbBl(jGi6oT8fGU.SelectedItem.ToString(), "PTMD");
            }
            // Assumes a printer is selected; with no selection SelectedItem is null and this line
            // throws.
            this.dis.Printer.PrinterName = ucL6VBmtLW.SelectedItem.ToString();

            bool z = XtraMessageBox.Show(string.Format("是否立刻打印{0}条记录？", tbZTA5FZI.Count), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK;
            if (!z)
            {
                return;
            }

            // A null result ends the print with nothing numbered or sent.
            shopAddressInfo = GetSelecSendInfo(Qwx6xNVrhM);
            if (shopAddressInfo == null)
            {
                return;
            }

            // The progress bar gets one step per selected order and starts from zero.
            djg(dnx6Y1YWur, tbZTA5FZI.Count);
            dnx6Y1YWur.Value = 0;
            long billCode = djh(acB6i818Bw.Text);

            //创建一个List用于状态更新
            List<DrarelorNewOrderPrintBillEntity> updatelist = new List<DrarelorNewOrderPrintBillEntity>();

            // Every selected order is numbered from the starting waybill number in list order:
            // starting at 1000 with three orders gives 1000, 1001 and 1002.
            foreach (var item in tbZTA5FZI)
            {
                // The shop-address choice is read from the first selected order only and applied
                // to all of them, so every waybill in one run uses the same sender source.
                if (tbZTA5FZI.FirstOrDefault().UseShopAddress == "1")
                {
                    item.SendMan = shopAddressInfo.SendMan;
                    item.SendPhone = dji(shopAddressInfo);
                    item.SendMobile = djj(shopAddressInfo);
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
                obj.Id = item.Id;
                obj.BillCode = item.BillCode;
                obj.RecordNo = item.OrderNo;
                // "3" is the order state sent with the update, matching the "3" passed to
                // UpdateBillState.
                obj.OrderState = "3";
                obj.ExpressName = MKhFXa7CP;
                obj.ExpressRegex = Fusbbkr0L;
                obj.TemplateUse = "普通面单";
                obj.SendDate = djk(item);
                djl(obj, item.Remark);
                if (tbZTA5FZI.FirstOrDefault().UseShopAddress == "1")
                {
                    obj.SendMan = shopAddressInfo.SendMan;
                    obj.SendPhone = dji(shopAddressInfo);
                    obj.SendMobile = djj(shopAddressInfo);
                    obj.SendProvince = shopAddressInfo.SendProvince;
                    obj.SendCity = shopAddressInfo.SendCity;
                    obj.SendCounty = shopAddressInfo.SendCounty;
                    obj.SendAddress = shopAddressInfo.SendAddress;
                    obj.SendCompany = shopAddressInfo.SendCompany;
                }
                //记录打印的订单信息。用于更新状态
                updatelist.Add(obj);
                // Increments only after the current order has taken its number, so the first order
                // keeps the starting value unchanged.
                billCode++;
            }

            if (!splashScreenManagerLogin.IsSplashFormVisible)
            {
                splashScreenManagerLogin.ShowWaitForm();
            }
            splashScreenManagerLogin.SetWaitFormDescription("正在处理,请稍后...");
            splashScreenManagerLogin.SetWaitFormCaption("");
            DRARELOR.KDGJPrint.Utilities.YCH.NewOnLineClientHelp.UpdateBillState(updatelist, Callback, _shopSelect, _sordersource, "3", "2", "打印");
        }



        /// <summary>
        /// 加载打印机信息
        /// </summary>
        private void dja()
        {
            // Only printers installed on this machine are offered.
            List<String> printerList = PrinterHelper.GetLocalPrinters();
            ucL6VBmtLW.Properties.Items.AddRange(printerList.ToArray());
        }

        /// <summary>
        /// 初始化规则
        /// </summary>
        private void djb()
        {
            //绑定运单规则
            List<BaseExpressEntity> baselist = RcC3utY6m.GetList<BaseExpressEntity>(0, null);

            // With no express entries, no templates are listed and the print button finds no rule,
            // falling back to the default template.
            if (!baselist.Any())
            {
                return;
            }

            foreach (var item1 in baselist)
            {
                // Only templates meant for standard waybills and marked valid are offered for each
                // express entry.
                List<BaseTemplateEntity> templateList = o3mUnkujJ.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, item1.Id), 0, null).FindAll(d => d.TemplateUse == "普通面单" && d.State == "有效");//模板用途为“普通面单”且有效的

                if (templateList.Any())
                {
                    foreach (var m in templateList)
                    {
                        // The list text doubles as the dictionary key, so only the first template
                        // with a given code and remark is listed.
                        if (YHTrAt2yY.ContainsKey(item1.BingCode + "-" + m.Remark))
                        {
                            continue;
                        }
                        jGi6oT8fGU.Properties.Items.Add(item1.BingCode + "-" + m.Remark);
                        YHTrAt2yY.Add(item1.BingCode + "-" + m.Remark, item1.ExpressRegex + "|" + m.References);
                    }
                }
            }

        }

        //打印后,调用更新方法将订单打印状态更新为已打印
        public void Callback(List<DrarelorNewOrderPrintBillEntity> callback_list, List<object> callback_errorlist)
        {
            // The service may report back on another thread, so the grid, dialog result and wait
            // form are only touched through BeginInvoke on the form's thread.
            BeginInvoke((EventHandler)((obj, e) =>
            {
                if (callback_list != null && callback_list.Count > 0)
                {
                    if (UpdateBillState(callback_list, new List<object>(), _shopSelect, _sordersource, "3", "2", "打印"))
                    {
                        // Clears the selection only when the local state update succeeds; the
                        // dialog still closes with OK either way.
                        this.tbZTA5FZI = null;
                    }
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                // The wait form is closed even when nothing came back, so a failed or empty update
                // does not leave it on screen.
                if (splashScreenManagerLogin != null && splashScreenManagerLogin.IsSplashFormVisible)
                {
                    splashScreenManagerLogin.CloseWaitForm();
                }
            }));
        }

    }
}
