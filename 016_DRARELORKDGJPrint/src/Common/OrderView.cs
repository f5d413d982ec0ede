// Written from the calls of frmOrderView (订单查看), which no file of the first commit holds: the order preview it shows
// (frmPreviewOrderInfo and its transport, package, printer and service records), the order row fields it reads, the
// order lookups and the next waybill number. This program holds neither that platform's order detail nor its upload
// table: CheckOrderDetail finds no detail and the upload-table query finds no row, so a lookup reports 单号不存在.
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Common;

namespace DRARELOR.KDGJModel
{
    public partial class Row
    {
        public string shopName { get; set; }
        public string orderSource { get; set; }
        public string htmlOrderSourceType { get; set; }
        public string state2 { get; set; }
        public string htmlBillState { get; set; }
        public string payType { get; set; }
        public string htmlpayType { get; set; }
        public string htmlBusinessType { get; set; }
        public string kindType { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Company { get; set; }
        public string Country { get; set; }
        public string Distric { get; set; }
        public string CompanyName { get; set; }
        public string recName { get; set; }
        public string recPhone { get; set; }
        public string recCompany { get; set; }
        public string RecProv { get; set; }
        public string recProv { get; set; }
        public string recCity { get; set; }
        public string receiveCountry { get; set; }
        public string RecDistrict { get; set; }
        public string recDistrict { get; set; }
        public string recAddress { get; set; }
        public string indemnity { get; set; }
        public string htmlindemnity { get; set; }
        public string decType { get; set; }
        public string htmlDecType { get; set; }
        public string decValue { get; set; }
        public string fangShi { get; set; }
        public string htmlfangShi { get; set; }
        public string specialQuality { get; set; }
        public string htmlSpecialQuality { get; set; }
        public string cargoWeight { get; set; }
        public string cargoSecInfo { get; set; }
        public string weight { get; set; }
        public string codValue { get; set; }
        public string orderTel { get; set; }
        public string pickCode { get; set; }
        public string markDestination { get; set; }
        public string remark { get; set; }
        public Sender senderInfo { get; set; }
    }

    public partial class Sender
    {
        public string PhoneNumber { get; set; }
        public string ProvinceName { get; set; }
        public string CityName { get; set; }
        public string DistrictName { get; set; }
        public string CompanyName { get; set; }
        public string txLogisticID { get; set; }
        public string ExpressType { get; set; }
        public string CrossCode { get; set; }
        public string ExpressCode { get; set; }
    }

    /// <summary>平台返回的包裹</summary>
    public class expressPackage
    {
        public string code { get; set; }
        public string gdsName { get; set; }
        public string packageQuantity { get; set; }
    }

    /// <summary>平台订单明细</summary>
    public class OurOrderDetail
    {
        public bool success { get; set; }
        public string mail_no { get; set; }
        public string distPackage { get; set; }
        public string sourPackage { get; set; }
        public OrderDate orderDate { get; set; }
        public OrderSend orderSend { get; set; }
        public ServiceType orderServiceInfo { get; set; }

        public class OrderDate
        {
            public string orderSource { get; set; }
            public List<expressPackage> expressPackageItem { get; set; }
        }

        public class OrderSend
        {
            public string ServeType { get; set; }
            public string CompanyName { get; set; }
            public string CrossCode { get; set; }
            public string OName { get; set; }
        }
    }

    public class ServiceType
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Destination { get; set; }
    }
}

namespace DRARELOR.KDGJPrint
{
    /// <summary>包裹(件数)</summary>
    public class expressPackage
    {
        public string code { get; set; }
        public string gdsName { get; set; }
        public string packageQty { get; set; }
    }

    /// <summary>包裹列表的数据集</summary>
    public class ExpressPackageInfoDTO : DataSet
    {
        public DataTable Data { get; set; }
    }

    /// <summary>打印机与运单号</summary>
    public class Printer
    {
        public string ExpressBranch { get; set; }
        public string OdoBarcode { get; set; }
    }

    public class Protocol
    {
    }

    /// <summary>运输信息(订单的寄件人、收件人与服务)</summary>
    public class Transport
    {
        public string orderCode { get; set; }
        public string OrderName { get; set; }
        public string OrderCompany { get; set; }
        public string OrderSource { get; set; }
        public string OrderProv { get; set; }
        public string OrderCity { get; set; }
        public string OrderCountry { get; set; }
        public string OrderDistrict { get; set; }
        public string OrderAddress { get; set; }
        public string OrderPhone { get; set; }
        public string TransportType { get; set; }
        public string ServerType { get; set; }
        public string BusinessType { get; set; }
        public string KindType { get; set; }
        public string OrderState { get; set; }
        public string PayType { get; set; }
        public string InvoiceTitle { get; set; }
        public string DecType { get; set; }
        public string GoodsWeight { get; set; }
        public string InsuranceValue { get; set; }
        public string cargoSecInfo { get; set; }
        public string CodValue { get; set; }
        public string NotekeValue { get; set; }
        public string Remark { get; set; }
        public string RecManName { get; set; }
        public string RecManMobile { get; set; }
        public string RecManProv { get; set; }
        public string RecManCity { get; set; }
        public string RecManCompany { get; set; }
        public string RecManCountry { get; set; }
        public string RecManDistrict { get; set; }
        public string RecManAddress { get; set; }
        public List<string> SpecialQuality { get; set; }
        public string PickupCode { get; set; }
        public string SenderRemark { get; set; }
        public string SenderPhone { get; set; }
        public string SenderProv { get; set; }
        public string SenderCity { get; set; }
        public string SenderDistrict { get; set; }
        public string SenderAddress { get; set; }
        public string SenderCompany { get; set; }
    }

    /// <summary>
    /// 订单预览：订单查看窗体显示与修改的订单
    /// </summary>
    public class frmPreviewOrderInfo : Form
    {
        public Form m_frm;
        public Row _row;
        public bool isPrepare;
        public string orderSource;
        public string OrderNo;
        public string returnCode;
        public string sourcePack;
        public string distPack;
        public string sendOrgName;
        public Sender orderSendSing2;
        public Printer printer;
        public Protocol proctocolResult;
        public Transport transportInfo = new Transport();
        public ServiceType m_ServiceType = new ServiceType();
        public List<expressPackage> expressPackageItem = new List<expressPackage>();
    }

    /// <summary>
    /// 修改订单的寄件信息：确定时以 OK 关闭
    /// </summary>
    public class frmSenderOrderInfo : Form
    {
        public frmSenderOrderInfo(Form owner, frmPreviewOrderInfo preview)
        {
            this.Text = "修改订单 " + preview.OrderNo;
        }
    }

    /// <summary>订单提示行</summary>
    public class MessageRow
    {
        public string Address { get; set; }
        public string BussinessType { get; set; }
        public string KindType { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string MailCode { get; set; }
        public string SendCity { get; set; }
        public string SendCompany { get; set; }
        public string SendCountry { get; set; }
        public string SendDistric { get; set; }
        public string SendProv { get; set; }
        public string PayType { get; set; }
        public string Pold_address { get; set; }
        public string memo { get; set; }
    }

    public static partial class Print
    {
        public static MessageRow MessageRow;
    }

    /// <summary>系统设置：默认包裹</summary>
    public class SystemSetting
    {
        public SystemSetting(bool reload)
        {
        }

        public List<expressPackage> GetDefaultexpressPackage()
        {
            return new List<expressPackage> { new expressPackage { code = "1", gdsName = "包裹", packageQty = "1" } };
        }
    }

    /// <summary>运单号</summary>
    public class WaybillManager
    {
        /// <summary>勾选时为下一个号(数字加一，位数不变)，否则为原号</summary>
        public string GetNextWaybillCode(string code, bool next)
        {
            long number;
            if (!next || !long.TryParse(code, out number))
                return code;
            return (number + 1).ToString().PadLeft(code.Length, '0');
        }
    }
}

namespace DRARELOR.KDGJPrint.Common
{
    public static class EOrderSource
    {
        public const string Local = "Local";
    }

    public enum ConditionOperator
    {
        Equal
    }

    public class QueryCondition
    {
        public string FieldName { get; set; }
        public string FieldValue { get; set; }
        public ConditionOperator Operator { get; set; }
    }

    public class Pagination2
    {
        public string Where { get; set; }
        public string OrderBy { get; set; }
        public int PageSize { get; set; }
    }

    public partial class OrderUploadManage
    {
        public Pagination2 InstallPagination(string where, string orderBy)
        {
            return new Pagination2 { Where = where, OrderBy = orderBy };
        }

        /// <summary>上传表的订单(本程序没有该表：无)</summary>
        public IList<Row> GetAllTableReportByAlias(List<QueryCondition> conditions, ref Pagination2 pagination)
        {
            return new List<Row>();
        }
    }

    public partial class DRARELOROrderManage
    {
        /// <summary>平台订单明细(本程序没有该平台：无)</summary>
        public OurOrderDetail CheckOrderDetail(string billCode)
        {
            return null;
        }
    }

    public static partial class ModelHelper
    {
        /// <summary>把 source 的同名属性值复制到 target</summary>
        public static void CopyValue(object target, object source)
        {
            if (target == null || source == null) return;
            foreach (PropertyInfo property in source.GetType().GetProperties())
            {
                PropertyInfo to = target.GetType().GetProperty(property.Name);
                if (to != null && to.CanWrite && to.PropertyType.IsAssignableFrom(property.PropertyType))
                    to.SetValue(target, property.GetValue(source, null), null);
            }
        }
    }

    public static partial class CommonHelp
    {
        /// <summary>下拉框中以 code 结尾("名称,编号")或等于 code 的项的序号，没有时为 0</summary>
        public static int SetSelectIndex(string code, ComboBoxEdit combo)
        {
            for (int i = 0; i < combo.Properties.Items.Count; i++)
            {
                string item = Convert.ToString(combo.Properties.Items[i]);
                if (item == code || item.EndsWith("," + code))
                    return i;
            }
            return 0;
        }
    }

    public static partial class CommonAppSetting
    {
        /// <summary>HKEY_CURRENT_USER\Software\{key} 的 name 值，没有时为 defaultValue</summary>
        public static string GetRegKeyValue(string key, string name, string defaultValue)
        {
            using (var regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\" + key))
            {
                return regKey == null ? defaultValue : Convert.ToString(regKey.GetValue(name, defaultValue));
            }
        }
    }
}
