using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraTreeList;
using DotNet.Model;
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Enums;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Manager;
using grproLib;
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 订单打印数据
    /// </summary>
    public partial class FrmKDGJOrderPrintData : BaseForm
    {
        /// <summary>
        /// 加载有效的电子面单模板
        /// </summary>
        private void LoadTemplateList()
        {
            List<BaseExpressEntity> expressList = H6y3jNLe4I.GetList<BaseExpressEntity>(0);
            if (expressList != null && expressList.Count > 0)
            {
                foreach (BaseExpressEntity expressEntity in expressList)
                {
                    //获取当前时间点下的默认模版
                    List<BaseTemplateEntity> templateList = bFh3hlC2Ax.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, expressEntity.CAINIAO_WLB_COMPANY_CODE));
                    templateList = templateList.FindAll(f => f.CARRIERTYPE == "电子面单" && f.TEMPLATESTATUS == "有效");
                    if (templateList.Any())
                    {
                        foreach (BaseTemplateEntity templateEntity in templateList)
                        {
                            Rao3NvSPB0.Add(expressEntity.CAINIAO_WLB_COMPANY_CODE + "-" + templateEntity.TEMPLATECODE, templateEntity.TEMPLATECODE + "|" + templateEntity.TEMPLATEPATH + "|" + expressEntity.CAINIAO_WLB_COMPANY_CODE);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置默认模板路径和模板名称
        /// </summary>
        private void SetTemplateNameAndPath(string selectTemplet, ref string expressCode, ref string templetName, ref string templateCode)
        {
            KeyValuePair<string, string> item = Rao3NvSPB0.FirstOrDefault(f => f.Key == selectTemplet);
            expressCode = selectTemplet.Split('-')[0];
            templetName = selectTemplet.Split('-')[1];
            if (!string.IsNullOrEmpty(item.Key))
            {
                //加载选中的模板
                avu.LoadFromFile(item.Value.Split('|')[1]);
                avt = item.Value.Split('|')[1];
                templateCode = item.Value.Split('|')[0];
            }
            else
            {
                avu.LoadFromFile(@System.Windows.Forms.Application.StartupPath + "\\Template\\DRARELORBill.grf");
                MessageBoxEx.Show("没有设置默认模板，将采用系统默认模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                avt = @System.Windows.Forms.Application.StartupPath + "\\Template\\DRARELORBill.grf";
            }
        }

        /// <summary>
        /// 定义报表字段
        /// </summary>
        private void SetReportField()
        {
            TO83vWKgHR = avu.FieldByName("运单号");

            //发件人姓名
            avv = avu.FieldByName("寄件人姓名");
            //发件人地址
            TC83Ovb358 = avu.FieldByName("寄件人详址");
            //发件人电话
            avx = avu.FieldByName("寄件人电话");
            //发件人单位
            avw = avu.FieldByName("寄件人公司");

            Oxl32siVOx = avu.FieldByName("发件网点");

            HKn3eMaGdM = avu.FieldByName("始发地");
            //目的地
            QoH3mVWUCw = avu.FieldByName("目的地");
            //收件人姓名
            avy = avu.FieldByName("收件人姓名");
            //收件人电话
            pAD3dTdwl8 = avu.FieldByName("收件人电话");
            //收件人公司
            ZgU3YaWeRc = avu.FieldByName("收件人公司");
            //收件人地址
            SAQ3EeIMuN = avu.FieldByName("收件人详址");
            //代收货款
            COx3cbClFf = avu.FieldByName("代收货款");
            //订单号-客户单号
            mok3FhmM75 = avu.FieldByName("订单号");
            //数量
            aYL3P3JXnX = avu.FieldByName("数量");
            //品名
            byr3qoraQP = avu.FieldByName("品名");
            //重量
            GJk3kp1T23 = avu.FieldByName("重量");
            //备注
            KQQ3TWOywp = avu.FieldByName("备注");
            //打印时间
            avz = avu.FieldByName("打印时间");
            //费用总计
            awa = avu.FieldByName("费用总计");
            //到付款
            awb = avu.FieldByName("到付款");
            //大头笔
            QLi3xABeXc = avu.FieldByName("大头笔");
            //页
            rTp3V5P9ak = avu.FieldByName("Page");
            //总记录数
            ch03wyYRlI = avu.FieldByName("Count");
            //二维码
            G583WJFJo0 = avu.FieldByName("二维码");
        }

        /// <summary>
        /// 填充报表文件
        /// </summary>
        private void FillReport()
        {
            if (avr != null && avr.Count > 0)
            {
                int count = 0;
                DrarelorElecUserInfoExtendEntity userInfo = GlobalStaticObj.UserInfo;
                foreach (DrarelorOrderPrintBillEntity item in avr)
                {
                    count++;
                    avu.DetailGrid.Recordset.Append();
                    //运单号
                    if (TO83vWKgHR != null)
                        TO83vWKgHR.AsString = TempletUtil.GetExpressNo(item);
                    //寄件人姓名
                    if (avv != null)
                        avv.AsString = TempletUtil.GetSenderName(item);
                    //寄件人地址
                    if (TC83Ovb358 != null)
                    {
                        string address = TempletUtil.GetSenderAddr(item);
                        TC83Ovb358.AsString = TempletUtil.GetSenderProvince(item) + TempletUtil.GetSenderCity(item) + TempletUtil.GetSenderDistrict(item) + address;
                    }
                    //寄件人单位
                    if (avw != null)
                        avw.AsString = TempletUtil.GeSenderDepartment(item);
                    //寄件人电话
                    if (avx != null)
                        avx.AsString = TempletUtil.GetSenderPhone(item);
                    //始发地
                    if (HKn3eMaGdM != null)
                        HKn3eMaGdM.AsString = TempletUtil.GetOrigin(item);
                    //收件人姓名
                    if (avy != null)
                        avy.AsString = TempletUtil.GetRecipientsName(item);
                    //收件人地址
                    if (SAQ3EeIMuN != null)
                    {
                        string address = TempletUtil.GetRecipientsAddr(item);
                        if (!string.IsNullOrEmpty(address))
                        {
                            if (!string.IsNullOrEmpty(TempletUtil.GetRecipientsProvince(item)))
                                address = address.Replace(TempletUtil.GetRecipientsProvince(item), "");
                            if (!string.IsNullOrEmpty(TempletUtil.GetRecipientsCity(item)))
                                address = address.Replace(TempletUtil.GetRecipientsCity(item), "");
                            if (!string.IsNullOrEmpty(TempletUtil.GetRecipientsDistrict(item)))
                                address = address.Replace(TempletUtil.GetRecipientsDistrict(item), "");
                        }
                        SAQ3EeIMuN.AsString = TempletUtil.GetRecipientsProvince(item) + TempletUtil.GetRecipientsCity(item) + TempletUtil.GetRecipientsDistrict(item) + address;
                    }
                    //收件人公司
                    if (ZgU3YaWeRc != null)
                        ZgU3YaWeRc.AsString = TempletUtil.GetRecipientsDepartment(item);
                    //收件人电话
                    if (pAD3dTdwl8 != null)
                        pAD3dTdwl8.AsString = TempletUtil.GetRecipientsPhon(item);
                    //目的地
                    if (QoH3mVWUCw != null)
                        QoH3mVWUCw.AsString = TempletUtil.GetDestination(item);
                    //品名
                    if (byr3qoraQP != null)
                        byr3qoraQP.AsString = TempletUtil.GetTypeName(item);
                    //数量
                    if (aYL3P3JXnX != null)
                        aYL3P3JXnX.AsString = TempletUtil.GetQuantity(item);
                    //备注
                    if (KQQ3TWOywp != null)
                        KQQ3TWOywp.AsString = TempletUtil.GetNoteInfo(item);
                    //打印时间
                    if (avz != null)
                    {
                        item.PrintTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        avz.AsString = TempletUtil.GetPrintTime(item);
                    }
                    //重量
                    if (GJk3kp1T23 != null)
                        GJk3kp1T23.AsString = TempletUtil.GetWeight(item);
                    //大头笔
                    if (QLi3xABeXc != null)
                        QLi3xABeXc.AsString = TempletUtil.GetDaTouBi(item);
                    //计算(页数)总数
                    if (ch03wyYRlI != null)
                        ch03wyYRlI.AsString = avr.Count.ToString(DefaultFormat.DefaultNumber2Format);
                    //页
                    if (rTp3V5P9ak != null)
                        rTp3V5P9ak.AsString = count.ToString(DefaultFormat.DefaultNumber2Format);
                    //订单号
                    if (mok3FhmM75 != null)
                        mok3FhmM75.AsString = TempletUtil.GetTradeNo(item);
                    //到付款
                    if (awb != null)
                        awb.AsString = item.TOPAYMENT + "元";
                    //代收货款
                    if (COx3cbClFf != null)
                        COx3cbClFf.AsString = item.GOODS_PAYMENT + "元";
                    if (Oxl32siVOx != null && userInfo != null)
                    {
                        Oxl32siVOx.AsString = string.Format("{0}({1})", userInfo.VLG_STATION_NAME, userInfo.VLG_STATION_CODE);
                    }
                    avu.DetailGrid.Recordset.Post();
                }
            }
        }

        /// <summary>
        /// 检查打印服务和打印机状态
        /// </summary>
        private void CanPrint()
        {
            string remark = avu.Printer.PrinterName + "正在打印" + avr.Count + "条打印记录，已经提交给打印机，提交时间：" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
            //显示预警框体,在窗口的右下角弹出
            ShowAlertControl(gdrINn6qxS, this, AppMessage.MSG0000, remark);
            var RpcSsStatus = CheckWindowsServiceStatus("RpcSs");
            var SpoolerStatus = CheckWindowsServiceStatus("Spooler");
            if (!RpcSsStatus.Contains("服务已经启动") || !SpoolerStatus.Contains("服务已经启动"))
            {
                MessageBoxEx.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //判断当前打印机状态，出提示语句
            string printerStatus = GetPrinterStatus(avu.Printer.PrinterName);
            string statusRemark = avu.Printer.PrinterName + "打印机状态：" + printerStatus;
            ShowAlertControl(gdrINn6qxS, this, AppMessage.MSG0000, statusRemark);
        }
    }
}
