/*
 * Builds a waybill print record from the form's inputs and previews it through a report template.
 * GetBillInfo either refreshes the record found by SelectedId or creates a new one, then sets
 * print time, the split area fields and the bill number. SetValue puts that single record in the
 * yJT9PVJrq list, loads a template into hjk and opens a preview. InitComBo caches the template's
 * named fields and SetData writes each listed record into them as one detail row, so InitComBo
 * must run before SetData for any value to appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Manager;
using DevExpress.XtraEditors.Controls;
using DotNet.Model;
using DotNet.Business;
using DevExpress.XtraGrid.Columns;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DotNet.Utilities;
using grproLib;
using DevExpress.XtraPrinting.Preview;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.NetUtil;
using DRARELOR.KDGJUtil.DrarelorTempAccount.WebService;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Utilities.CCProxy;
using DRARELOR.KDGJPrint.Utilities.PrintHelper;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class FrmAddDrarelorToPayMentBill : BaseForm
    {
        /// <summary>
        /// 创建订单记录
        /// </summary>
        /// <returns></returns>
        private DrarelorPrintBillEntity GetBillInfo()
        {
            // Starts as null, so a blank SelectedId, or an id with no stored record, falls through
            // to creating a new entity below.
            DrarelorPrintBillEntity model = null;
            if (!string.IsNullOrEmpty(SelectedId))
                model = LPCyHMapS.GetModelById(SelectedId);

            if (model != null)
            {
                // For an existing record only the form-edited fields are overwritten, so values
                // not set here, such as count, weight and collected money, stay as loaded.
                model.SenderName = hjo.Text.Trim();
                model.SenderPhone = rBkBsDKH9.Text.Trim();
                model.SenderDetailAddress = mLpH1mxxT.Text.Trim();
                model.SenderCompany = kdiAF9LH3.Text.Trim();
                model.SenderZip = tHI4iPdIX.Text.Trim();
                model.ReceiverName = d6v3gROPKj.Text.Trim();
                model.ReceiverPhone = XNZ3ZMOcfh.Text.Trim();
                model.ReceiverDetailAddress = ZNxzMrFQb.Text.Trim();
                model.ReceiverCompany = RFd3IRKITn.Text.Trim();
                model.ReceiverZip = jwi33BtPcG.Text.Trim();
                // GoodsName keeps the untrimmed text when it has any non-space content and becomes
                // an empty string when it is blank. Remark follows the same rule, and DestOrgName
                // is taken untrimmed.
                model.GoodsName = string.IsNullOrEmpty(j7o3Gr1t7v.Text.Trim()) ? "" : j7o3Gr1t7v.Text;
                model.BigPen = LHQ3RXBlLe.Text.Trim();
                model.Remark = string.IsNullOrEmpty(OsK3UlmH2n.Text.Trim()) ? "" : OsK3UlmH2n.Text;
                model.SenderOrgName = bis3s0HOAZ.Text.Trim();
                model.DestOrgName = tTa3VYWgSk.Text;
            }
            else
            {
                // The new-record branch uses the same field mapping as the update branch, so a
                // change to one branch should be mirrored in the other.
                model = new DrarelorPrintBillEntity
                {
                    SenderName = hjo.Text.Trim(),
                    SenderPhone = rBkBsDKH9.Text.Trim(),
                    SenderDetailAddress = mLpH1mxxT.Text.Trim(),
                    SenderCompany = kdiAF9LH3.Text.Trim(),
                    SenderZip = tHI4iPdIX.Text.Trim(),
                    ReceiverName = d6v3gROPKj.Text.Trim(),
                    ReceiverPhone = XNZ3ZMOcfh.Text.Trim(),
                    ReceiverDetailAddress = ZNxzMrFQb.Text.Trim(),
                    ReceiverCompany = RFd3IRKITn.Text.Trim(),
                    ReceiverZip = jwi33BtPcG.Text.Trim(),
                    GoodsName = string.IsNullOrEmpty(j7o3Gr1t7v.Text.Trim()) ? "" : j7o3Gr1t7v.Text,
                    BigPen = LHQ3RXBlLe.Text.Trim(),
                    Remark = string.IsNullOrEmpty(OsK3UlmH2n.Text.Trim()) ? "" : OsK3UlmH2n.Text,
                    SenderOrgName = bis3s0HOAZ.Text.Trim(),
                    DestOrgName = tTa3VYWgSk.Text
                };
            }

            // When hjp is checked, the print time is the current moment in
            // BaseSystemInfo.DateFormat; otherwise the text in iPm38wDcrs is stored as it is.
            if (hjp.Checked)
            {
                model.Printtime = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
            }
            else
            {
                model.Printtime = iPm38wDcrs.Text;
            }

            if (!string.IsNullOrEmpty(Gvl3PNGK69.Text.Trim()))
            {
                // The area text is split on '-' and assigned by position, so "A-B-C" gives
                // province A, city B and county C. A blank area leaves these fields as they were.
                var sendArea = Gvl3PNGK69.Text.Split(new[] { '-' });
                model.SenderProvince = sendArea[0];
                model.SenderCity = sendArea[1];
                model.SenderCounty = sendArea[2];
            }

            if (!string.IsNullOrEmpty(bQj3w0xURr.Text.Trim()))
            {
                // The receiver area uses the same '-' split and position order as the sender area.
                var receiveArea = bQj3w0xURr.Text.Split(new[] { '-' });
                model.ReceiverProvince = receiveArea[0];
                model.ReceiverCity = receiveArea[1];
                model.ReceiverCounty = receiveArea[2];
            }

            // The bill number is set on both paths, after all the other fields.
            model.BillNo = lcueb1tI1.Text.Trim();
            return model;
        }

        private void SetValue(object sender, EventArgs e)
        {
            var print = GetBillInfo();
            if (print == null)
            {
                return;
            }
            // The list is replaced rather than appended to, so each preview holds exactly this one
            // bill.
            this.yJT9PVJrq = new List<DrarelorPrintBillEntity> { print };
            // A configured default template path takes precedence; when it is empty,
            // DRARELORBill.grf in the application's Template folder is loaded.
            var templatePath = PrintTemplateHelper.GetDefaultTemplatePath();
            if (string.IsNullOrEmpty(templatePath))
            {
                hjk.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
            }
            else
            {
                hjk.LoadFromFile(templatePath);
            }
            hjk.PrintPreview(true);
        }

        private void InitComBo()
        {
            // Each field object is looked up by its column name in the loaded template and cached.
            // SetData checks each one for null and skips it, so a template without a given column
            // still fills the rest.
            kgHDfSeWi = hjk.FieldByName("运单号");
            QMehnKdck = hjk.FieldByName("寄件人姓名");
            rfdcSJo48 = hjk.FieldByName("始发地");
            p1giypvCq = hjk.FieldByName("寄件人详址");
            hjl = hjk.FieldByName("寄件人公司");
            igbxvas5Y = hjk.FieldByName("寄件人电话");
            ssO1L8Koe = hjk.FieldByName("收件人姓名");
            eYWobpiXu = hjk.FieldByName("目的地");
            hoQnDwpiS = hjk.FieldByName("收件人详址");
            hjm = hjk.FieldByName("收件人公司");
            iLWCSf0QT = hjk.FieldByName("收件人电话");
            mrpvEHKtk = hjk.FieldByName("品名");
            too5vSjNk = hjk.FieldByName("数量");
            hsLumgra3 = hjk.FieldByName("备注");
            LImkyUmUa = hjk.FieldByName("打印时间");
            MUlE7OQMC = hjk.FieldByName("重量");
            gQkFCwIv8 = hjk.FieldByName("费用总计");
            Zm8KX9nAi = hjk.FieldByName("大头笔");
            d0G6Kdo10 = hjk.FieldByName("发件网点");
        }

        private void SetData()
        {
            // A null or empty list returns before any row is appended, so the report gets no
            // detail rows.
            if (yJT9PVJrq == null || yJT9PVJrq.Count <= 0)
            {
                return;
            }

            // Site info is fetched once for all records; when it is null, the sending-site field
            // is left unset.
            var userInfo = DrarelorElecUserInfoHelper.GetElecUserInfo();
            foreach (var model in yJT9PVJrq)
            {
                // Append opens a new detail row and Post commits it, so every field assignment for
                // this record must sit between the two calls.
                hjk.DetailGrid.Recordset.Append();
                if (kgHDfSeWi != null) kgHDfSeWi.AsString = model.BillNo;
                if (QMehnKdck != null) QMehnKdck.AsString = model.SenderName;
                // The sender address is the province, city, county and detail text joined with no
                // separator.
                if (p1giypvCq != null)
                    p1giypvCq.AsString = string.Concat(model.SenderProvince, model.SenderCity, model.SenderCounty, model.SenderDetailAddress);
                if (hjl != null) hjl.AsString = model.SenderCompany;
                if (igbxvas5Y != null) igbxvas5Y.AsString = model.SenderPhone;
                if (rfdcSJo48 != null) rfdcSJo48.AsString = model.SenderOrgName;
                if (ssO1L8Koe != null) ssO1L8Koe.AsString = model.ReceiverName;
                if (hoQnDwpiS != null)
                {
                    // For the receiver, the province, city and county text is removed from the
                    // detail address before they are prepended, so they are not doubled. For
                    // example, province P, city C, county D and detail "PCDRoad5" reduce to
                    // "Road5" and print as "PCDRoad5". Replace removes every occurrence, including
                    // any inside the street text.
                    var address = model.ReceiverDetailAddress;
                    if (!string.IsNullOrEmpty(address))
                    {
                        if (!string.IsNullOrEmpty(model.ReceiverProvince))
                            address = address.Replace(model.ReceiverProvince, "");
                        if (!string.IsNullOrEmpty(model.ReceiverCity))
                            address = address.Replace(model.ReceiverCity, "");
                        if (!string.IsNullOrEmpty(model.ReceiverCounty))
                            address = address.Replace(model.ReceiverCounty, "");
                    }
                    hoQnDwpiS.AsString = string.Concat(model.ReceiverProvince, model.ReceiverCity, model.ReceiverCounty, address);
                }
                if (hjm != null) hjm.AsString = model.ReceiverCompany;
                if (iLWCSf0QT != null) iLWCSf0QT.AsString = model.ReceiverPhone;
                if (eYWobpiXu != null) eYWobpiXu.AsString = model.DestOrgName;
                if (mrpvEHKtk != null) mrpvEHKtk.AsString = model.GoodsName;
                if (too5vSjNk != null) too5vSjNk.AsString = model.GoodsCount.ToString();
                if (hsLumgra3 != null) hsLumgra3.AsString = model.Remark;
                if (LImkyUmUa != null) LImkyUmUa.AsString = model.Printtime;
                if (MUlE7OQMC != null) MUlE7OQMC.AsString = model.Weight.ToString();
                if (gQkFCwIv8 != null) gQkFCwIv8.AsString = model.CollectMoney.ToString();
                if (Zm8KX9nAi != null) Zm8KX9nAi.AsString = model.BigPen;
                if (d0G6Kdo10 != null && userInfo != null)
                    d0G6Kdo10.AsString = string.Format("{0}({1})", userInfo.SiteName, userInfo.SiteCode);
                hjk.DetailGrid.Recordset.Post();
            }
        }

        private void chkMyPrint_CheckedChanged(object sender, EventArgs e)
        {
            // The checked state is passed on, and the print time text is reset to now in either
            // case, so unchecking leaves the current moment as the editable default.
            ManagerHelper.SetTodaySend(hjp.Checked);
            iPm38wDcrs.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
        }
    }
}
