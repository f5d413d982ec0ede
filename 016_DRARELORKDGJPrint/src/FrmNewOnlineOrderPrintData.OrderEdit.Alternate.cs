/*
 * Edits an online print order, resolves print templates, and handles Enter in a search box for the
 * order print form. UpdateOrderInfo refuses printed orders and copies the selected order into a
 * fresh entity. It resets waybill fields according to the edit type, sends a modify request
 * through NewOnLineClientHelp, and shows either the returned save messages or a success notice.
 * UCvc7v8jU maps a template key to a report file, falling back to the bundled DRARELORBill.grf,
 * and stores the loaded path in Bco3BJQ7X. wdVHQ9l45 reacts to Enter while a check box is ticked,
 * calling geqInhoys on non-blank text and then emptying the box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DotNet.Business;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJModel.QueryModel;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DRARELOR.KDGJUtil;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Controls;
using DRARELOR.KDGJPrint.Utilities;
using Newtonsoft.Json;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities.Taobao;
using System.Net.Sockets;
using Grid = grproLib;
using DRARELOR.KDGJUtil.BSClientHelper;
using DRARELOR.KDGJPrint.Model.MerchantBack;
using DRARELOR.KDGJPrint.Model.OnStar;
using DRARELOR.KDGJPrint.Model.IL;
using DRARELOR.KDGJPrint.Model.JD;
using DRARELOR.KDGJPrint.Model.YCH;
using DRARELOR.KDGJPrint.Model.YJ;
using DRARELOR.KDGJPrint.Model.Iwoaika;
using DRARELOR.KDGJPrint.Model.DY;
using DRARELOR.KDGJPrint.Model.HT;
using DRARELOR.KDGJPrint.Model.XHD;
using DRARELOR.KDGJPrint.Model.TB;
using DRARELOR.KDGJPrint.Model.KDG;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewOnlineOrderPrintData : BaseForm
    {
        /// <summary>
        /// The type argument selects how carrier data is treated: "2" blanks every waybill and
        /// express field, and any other value keeps them from the selected order.
        /// </summary>
        public void UpdateOrderInfo(DrarelorNewOrderPrintBillEntity selectList, string type)
        {
            DrarelorNewGoodsInfoEntity goodInfo = new DrarelorNewGoodsInfoEntity();
            List<DrarelorNewGoodsInfoEntity> goodInfoList2 = new List<DrarelorNewGoodsInfoEntity>();
            // An order whose PrintStatus is "3" cannot be edited. The message tells the user to
            // add an offline order with a different order number and print that one instead.
            if (selectList.PrintStatus == "3")
            {
                XtraMessageBox.Show(string.Format("订单号{0} 已经打印,不可以再次编辑,若打印订单错误 可以线下增加一个订单 重新打印(订单号请不要一样)。", selectList.OrderId), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DrarelorNewOrderPrintBillEntity drarelorOrder2 = new DrarelorNewOrderPrintBillEntity();
            drarelorOrder2.Recordid = selectList.Recordid;
            drarelorOrder2.OrderId = selectList.OrderId;
            drarelorOrder2.CreateUser = BaseSystemInfo.CurrentUserName;
            // The copy is stamped with the current user and the current local time as a string,
            // not the original creation data.
            drarelorOrder2.OrderTime = DateTime.Now.ToString();
            drarelorOrder2.SenderName = selectList.SenderName;
            drarelorOrder2.SenderMobile = selectList.SenderMobile;
            drarelorOrder2.SenderProvince = selectList.SenderProvince;
            drarelorOrder2.SenderCity = selectList.SenderCity;
            drarelorOrder2.SenderContry = selectList.SenderContry;
            drarelorOrder2.SenderFullAddress = selectList.SenderFullAddress;
            drarelorOrder2.ReceiverName = selectList.ReceiverName;
            drarelorOrder2.ReceiverMobile = selectList.ReceiverMobile;
            drarelorOrder2.ReceiverProvince = selectList.ReceiverProvince;
            // DefaultTemplet is always set to "1" on the edited copy, whatever the source order
            // held.
            drarelorOrder2.DefaultTemplet = "1";
            drarelorOrder2.ReceiverCity = selectList.ReceiverCity;
            drarelorOrder2.ReceiverContry = selectList.ReceiverContry;
            drarelorOrder2.ReceiverFullAddress = selectList.ReceiverFullAddress;
            // Without goods, a single placeholder line "物品" with quantity "1" is attached, so the
            // copy always carries at least one goods entry.
            if (selectList.GoodInfo != null)
            {
                drarelorOrder2.GoodInfo = selectList.GoodInfo;
            }
            else
            {
                goodInfo.GoodsName = "物品";
                goodInfo.GoodsNumber = "1";
                goodInfoList2.Add(goodInfo);
                drarelorOrder2.GoodInfo = goodInfoList2;
            }
            drarelorOrder2.OrderSource = selectList.OrderSource;
            drarelorOrder2.GoodRemark = selectList.GoodRemark;
            drarelorOrder2.PermitRemark = selectList.PermitRemark;

            // With type "2", MailNumber is empty, so the ReceiverBillCode sent in the modify
            // request is empty too.
            if (type == "2")
            {
                drarelorOrder2.MailNumber = "";
                drarelorOrder2.DistriCode = "";
                drarelorOrder2.Month = "";
                drarelorOrder2.OnlineOrderCode = "";
                drarelorOrder2.logisticscompanyname = "";
                drarelorOrder2.logisticscompanycode = "";
                drarelorOrder2.ExpressType = "";
                drarelorOrder2.ExpressName = "";
                drarelorOrder2.BigPen = "";
                drarelorOrder2.wlbbillcode = "";
                drarelorOrder2.wlbroutelineCode = "";
                drarelorOrder2.WaybillQrcodePath = "";
            }
            else
            {
                // For other types, wlbbillcode and BigPen are blanked when the source had either
                // one. The later success message then asks the user to refresh both values.
                if (!DataUtil.IsNullorEmptyorWhiteSpace(selectList.wlbbillcode) || !DataUtil.IsNullorEmptyorWhiteSpace(selectList.BigPen))
                {
                    drarelorOrder2.wlbbillcode = "";
                    drarelorOrder2.BigPen = "";
                }
                drarelorOrder2.MailNumber = selectList.MailNumber;
                drarelorOrder2.DistriCode = selectList.DistriCode;
                drarelorOrder2.Month = selectList.Month;
                drarelorOrder2.OnlineOrderCode = selectList.OnlineOrderCode;
                drarelorOrder2.logisticscompanyname = selectList.logisticscompanyname;
                drarelorOrder2.logisticscompanycode = selectList.logisticscompanycode;
                drarelorOrder2.ExpressType = selectList.ExpressType;
                drarelorOrder2.ExpressName = selectList.ExpressName;
                drarelorOrder2.wlbroutelineCode = selectList.wlbroutelineCode;
                drarelorOrder2.WaybillQrcodePath = selectList.WaybillQrcodePath;
            }

            // A blank Recordid means no order row was really chosen, so the user is asked to
            // select at least one order.
            if (drarelorOrder2 == null || DataUtil.IsNullorEmptyorWhiteSpace(drarelorOrder2.Recordid))
            {
                XtraMessageBox.Show("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The modify record uses source "1", type "6" and content "编辑". ModifyUser takes the
            // nickname, and ModifyReason takes the login user name.
            DrarelorModifyInfo drarelorModifyInfo = new DrarelorModifyInfo()
            {
                ModifySources = "1",
                ModifyType = "6",
                ModifyContent = "编辑",
                ModifyUser = BaseSystemInfo.CurrentNickName,
                ModifyReason = BaseSystemInfo.CurrentUserName,
                ReceiverBillCode = drarelorOrder2.MailNumber
            };

            // The request also carries ztoshopinfo and the order source derived from bHu6C6RPOO. A
            // false status stops the method and shows the server message.
            StandardResult<DrarelorQueryUpdateInfo> standResult = NewOnLineClientHelp.NewOrderModifyInfo(drarelorModifyInfo, ztoshopinfo, GetSelectOrderSource(bHu6C6RPOO));
            if (!standResult.status)
            {
                XtraMessageBox.Show("更新订单信息失败,请重新操作！" + standResult.message, AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }

            List<Object> lstObj = new List<Object>();
            // Each returned entry becomes an anonymous object holding only savecode and
            // saveresultmessage, which is the shape FrmImportError receives in errorList.
            foreach (DrarelorQueryUpdateInfo updateInfo in standResult.data)
            {
                var item = new { savecode = updateInfo.savecode, saveresultmessage = updateInfo.saveresultmessage };
                lstObj.Add(item);
            }
            // Any returned entries are shown modally. PtGSQJuuf("0") is called only after that
            // dialog closes, and the success messages are skipped.
            if (lstObj.Any())
            {
                FrmImportError FIE = new FrmImportError() { errorList = lstObj };
                FIE.ShowDialog();
                PtGSQJuuf("0");
            }
            else if (!DataUtil.IsNullorEmptyorWhiteSpace(selectList.wlbbillcode) || !DataUtil.IsNullorEmptyorWhiteSpace(selectList.BigPen))
            {
                XtraMessageBox.Show("修改订单信息成功！亲~请重更新运单号和大头笔", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                XtraMessageBox.Show("修改订单信息成功！亲~", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// selectTemplet must contain a '-'. For example, "K1-U9" gives buscode "K1" and userid
        /// "U9", while a key without '-' throws IndexOutOfRangeException. Matching entries in
        /// Q3gVYhFIU hold "name|path", and templateUrl is left untouched.
        /// </summary>
        private void UCvc7v8jU(string selectTemplet, ref string buscode, ref string templateName, ref string userid, ref string templateUrl)
        {
            var temp = Q3gVYhFIU.FirstOrDefault(t => t.Key == selectTemplet);
            buscode = selectTemplet.Split('-')[0];
            userid = selectTemplet.Split('-')[1];
            // An unmatched key yields a default entry with an empty Key, which selects the
            // fallback branch.
            var result = DataUtil.IsNullorEmptyorWhiteSpace(temp.Key);

            // The fallback loads DRARELORBill.grf from the Template folder under the application
            // directory and leaves templateName unchanged.
            if (result)
            {
                yjlOGxqqW.LoadFromFile(AppDomain.CurrentDomain.BaseDirectory + "\\Template\\DRARELORBill.grf");
                XtraMessageBox.Show("没有设置默认模板，将采用系统默认模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Bco3BJQ7X = AppDomain.CurrentDomain.BaseDirectory + "\\Template\\DRARELORBill.grf";
            }
            else
            {
                // With the value "Label|D:\T\a.grf", the file a.grf is loaded, its path is stored
                // in Bco3BJQ7X, and templateName becomes "Label". A value without '|' throws.
                yjlOGxqqW.LoadFromFile(temp.Value.Split('|')[1]);
                Bco3BJQ7X = temp.Value.Split('|')[1];
                templateName = temp.Value.Split('|')[0];
            }
        }

        private void wdVHQ9l45(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return && MbBqYM0K0c.Checked)
            {
                // geqInhoys runs only for non-blank text, and it runs before the box is cleared,
                // while the typed text is still present.
                if (!DataUtil.IsNullorEmptyorWhiteSpace(puM6ccUegC.Text))
                {
                    geqInhoys();
                }
                // After line breaks and tabs are stripped, the text is overwritten with an empty
                // string, so the box is always empty after Enter and the next entry starts fresh.
                string SearchCode = puM6ccUegC.Text.Replace("\n", "").Replace("\t", "").Replace("\r", "");
                puM6ccUegC.Text = SearchCode;
                puM6ccUegC.Text = "";
            }
        }
    }

}
