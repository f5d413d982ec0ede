/*
 * Builds a print bill from the form's inputs and feeds it to the report hhg. BtnPrintClick calls
 * GetPrintBillEntity, stores the bill as the one-item list yJT9PVJrq, loads a template into hhg
 * and opens a print preview. ReportFetchRecord reads that list and writes each bill into the field
 * references that ReportInitialize looks up by Chinese field name, so both must run before records
 * carry data. SendCheckedChanged keeps the "send today" setting and the date box in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJUtil;
using grproLib;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class FrmAddDrarelorTaoBaoBill : BaseForm
    {
        /// <summary>
        /// 获取当前要打印的对象
        /// </summary>
        /// <returns></returns>
        private DrarelorPrintBillEntity GetPrintBillEntity()
        {
            // When SelectedId names a stored entity, it is the starting point, so any property not
            // overwritten below (for example ReceiveAddress or TotalFee) keeps its stored value;
            // otherwise every such property starts from a new entity's defaults.
            DrarelorPrintBillEntity bill = null;
            if (!string.IsNullOrEmpty(SelectedId))
                bill = this.LPCyHMapS.GetCommonModel(this.SelectedId);
            if (bill == null)
                bill = new DrarelorPrintBillEntity();

            bill.ElecPrintWaybillNo = hhk.Text.Trim();
            bill.FaJianRen = rBkBsDKH9.Text.Trim();
            bill.Phone = mLpH1mxxT.Text.Trim();
            bill.DaToubi = kdiAF9LH3.Text.Trim();
            bill.YunDanHao = tHI4iPdIX.Text.Trim();
            bill.PrintTime = "";
            bill.ShouJianRen = d6v3gROPKj.Text.Trim();
            bill.NetCode = XNZ3ZMOcfh.Text.Trim();
            bill.Address = ZNxzMrFQb.Text.Trim();
            bill.JingYingXuKeZheng = RFd3IRKITn.Text.Trim();
            bill.Company = jwi33BtPcG.Text.Trim();
            // Only the emptiness test trims: "  " becomes "", but " 12 " is kept as " 12 ",
            // untrimmed. Weight below follows the same rule.
            bill.COD = string.IsNullOrEmpty(j7o3Gr1t7v.Text.Trim()) ? "" : j7o3Gr1t7v.Text;
            bill.UserName = LHQ3RXBlLe.Text.Trim();
            bill.Weight = string.IsNullOrEmpty(OsK3UlmH2n.Text.Trim()) ? "" : OsK3UlmH2n.Text;
            bill.CaiJiFsCode = "";
            bill.Remark = tTa3VYWgSk.Text;

            // When the box is checked the current time, formatted with BaseSystemInfo.DateFormat,
            // replaces the empty PrintTime set above; otherwise the text of iPm38wDcrs is used as
            // typed.
            if (hhl.Checked)//当日发送
                bill.PrintTime = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
            else
                bill.PrintTime = iPm38wDcrs.Text;

            if (!string.IsNullOrEmpty(Gvl3PNGK69.Text.Trim()))
            {
                // The site text is split into parts on '-': "A-B-C" gives
                // province A, city B and site C. Missing parts are left empty, and any part past the third is
                // dropped.
                string[] sendSites = Gvl3PNGK69.Text.Split('-');
                bill.ProvinceProvideSite = sendSites[0];
                bill.ShiProvideSite = sendSites.Length > 1 ? sendSites[1] : "";
                bill.ProvideSite = sendSites.Length > 2 ? sendSites[2] : "";
            }
            if (!string.IsNullOrEmpty(bQj3w0xURr.Text.Trim()))
            {
                // The receiver sites are split by the same rule as the sender sites. A blank box
                // leaves all three target parts as they were loaded.
                string[] targetSites = bQj3w0xURr.Text.Split('-');
                bill.ProvinceTargetSite = targetSites[0];
                bill.ShiTargetSite = targetSites.Length > 1 ? targetSites[1] : "";
                bill.TargetSite = targetSites.Length > 2 ? targetSites[2] : "";
            }
            bill.Provider = lcueb1tI1.Text.Trim();
            return bill;
        }

        /// <summary>
        /// 获取报表字段
        /// </summary>
        private void ReportInitialize()
        {
            // Each reference stays whatever FieldByName returns. ReportFetchRecord checks every
            // reference for null before writing, so a null reference only leaves that column
            // unfilled.
            kgHDfSeWi = (IGRField)hhg.FieldByName("运单号");
            QMehnKdck = (IGRField)hhg.FieldByName("寄件人姓名");
            rfdcSJo48 = (IGRField)hhg.FieldByName("始发地");
            p1giypvCq = (IGRField)hhg.FieldByName("寄件人详址");
            hhh = (IGRField)hhg.FieldByName("寄件人公司");
            igbxvas5Y = (IGRField)hhg.FieldByName("寄件人电话");
            ssO1L8Koe = (IGRField)hhg.FieldByName("收件人姓名");
            eYWobpiXu = (IGRField)hhg.FieldByName("目的地");
            hoQnDwpiS = (IGRField)hhg.FieldByName("收件人详址");
            hhi = (IGRField)hhg.FieldByName("收件人公司");
            iLWCSf0QT = (IGRField)hhg.FieldByName("收件人电话");
            mrpvEHKtk = (IGRField)hhg.FieldByName("品名");
            too5vSjNk = (IGRField)hhg.FieldByName("数量");
            hsLumgra3 = (IGRField)hhg.FieldByName("备注");
            LImkyUmUa = (IGRField)hhg.FieldByName("打印时间");
            MUlE7OQMC = (IGRField)hhg.FieldByName("重量");
            gQkFCwIv8 = (IGRField)hhg.FieldByName("费用总计");
            Zm8KX9nAi = (IGRField)hhg.FieldByName("大头笔");
            d0G6Kdo10 = (IGRField)hhg.FieldByName("发件网点");
        }

        #region 控制方法
        #region 事件方法
        private void BtnPrintClick(object sender, EventArgs e)
        {
            DrarelorPrintBillEntity printBill = GetPrintBillEntity();
            if (printBill == null)
                return;
            yJT9PVJrq = new List<DrarelorPrintBillEntity>() { printBill };
            // A template path from GetTemplateFilePath wins. An empty one falls back to
            // Template\DRARELORBill.grf under the startup path.
            string templatePath = GetTemplateFilePath();
            if (!string.IsNullOrEmpty(templatePath))
                hhg.LoadFromFile(templatePath);
            else
                hhg.LoadFromFile(GetStartupPath() + "\\Template\\DRARELORBill.grf");
            hhg.PrintPreview(true);
        }

        #endregion
        #region 方法
        #region 给Gridppreport赋值
        /// <summary>
        /// 给Gridppreport赋值
        /// </summary>
        private void ReportFetchRecord()
        {
            // A null or empty list adds no records.
            if (yJT9PVJrq == null || yJT9PVJrq.Count <= 0)
                return;
            // The user info is read once and the same site text is written into every record.
            DrarelorElecUserInfoExtendEntity userInfo = GetElecUserInfo();
            foreach (DrarelorPrintBillEntity bill in yJT9PVJrq)
            {
                // Append and the Post at the end of the loop bracket one record, so each bill in
                // the list gives exactly one detail row.
                hhg.DetailGrid.Recordset.Append();
                if (kgHDfSeWi != null)
                    kgHDfSeWi.AsString = bill.YunDanHao;
                if (QMehnKdck != null)
                    QMehnKdck.AsString = bill.FaJianRen;
                if (p1giypvCq != null)
                    p1giypvCq.AsString = bill.ProvinceProvideSite + bill.ShiProvideSite + bill.ProvideSite + bill.Address;
                if (hhh != null)
                    hhh.AsString = bill.Company;
                if (igbxvas5Y != null)
                    igbxvas5Y.AsString = bill.Phone;
                if (rfdcSJo48 != null)
                    rfdcSJo48.AsString = bill.SendSite;
                if (ssO1L8Koe != null)
                    ssO1L8Koe.AsString = bill.ShouJianRen;
                if (hoQnDwpiS != null)
                {
                    // Replace removes every occurrence of each part, not just a leading one. With
                    // province "P", city "C" and site "" as the parts, and "PC Road 1" as the
                    // address, the three removals leave " Road 1", and the parts are put back in
                    // front as "PC Road 1". An empty address prints only the joined parts.
                    string address = bill.ReceiveAddress;
                    if (!string.IsNullOrEmpty(address))
                    {
                        //去掉详址中重复的省市区
                        if (!string.IsNullOrEmpty(bill.ProvinceTargetSite))
                            address = address.Replace(bill.ProvinceTargetSite, "");
                        if (!string.IsNullOrEmpty(bill.ShiTargetSite))
                            address = address.Replace(bill.ShiTargetSite, "");
                        if (!string.IsNullOrEmpty(bill.TargetSite))
                            address = address.Replace(bill.TargetSite, "");
                    }
                    hoQnDwpiS.AsString = bill.ProvinceTargetSite + bill.ShiTargetSite + bill.TargetSite + address;
                }
                if (hhi != null)
                    hhi.AsString = bill.ReceiveCompany;
                if (iLWCSf0QT != null)
                    iLWCSf0QT.AsString = bill.ReceivePhone;
                if (eYWobpiXu != null)
                    eYWobpiXu.AsString = bill.Destination;
                if (mrpvEHKtk != null)
                    mrpvEHKtk.AsString = bill.GoodsName;
                if (too5vSjNk != null)
                    too5vSjNk.AsString = bill.Quantity.ToString();
                if (hsLumgra3 != null)
                    hsLumgra3.AsString = bill.Remark;
                if (LImkyUmUa != null)
                    LImkyUmUa.AsString = bill.PrintTime;
                if (MUlE7OQMC != null)
                    MUlE7OQMC.AsString = bill.Weight;
                if (gQkFCwIv8 != null)
                    gQkFCwIv8.AsString = bill.TotalFee.ToString();
                if (Zm8KX9nAi != null)
                    Zm8KX9nAi.AsString = bill.DaToubi;
                if (d0G6Kdo10 != null && userInfo != null)
                    d0G6Kdo10.AsString = string.Format("{0}({1})", userInfo.SiteName, userInfo.SiteCode);
                hhg.DetailGrid.Recordset.Post();
            }
        }
        #endregion

        #endregion

        private void SendCheckedChanged(object sender, EventArgs e)
        {
            // 控制发送参数
            ManagerHelper.SetTodaySend(hhl.Checked);
            // The date box is reset to now whether the box was checked or cleared, so an unchecked
            // print uses today's date unless the user edits it.
            iPm38wDcrs.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
        }
        #endregion
    }
}
