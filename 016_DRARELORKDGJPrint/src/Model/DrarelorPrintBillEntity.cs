using System;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 实体类DrarelorPrintBillEntity：打印单据(DRARELOR_PRINT_BILL)
    /// </summary>
    public class DrarelorPrintBillEntity : BaseEntity
    {
        public DrarelorPrintBillEntity()
        {
            OrderNumber = string.Empty;
            BillCode = string.Empty;
            BigPen = string.Empty;
            ExpressId = string.Empty;
            PrintStatus = string.Empty;
            SendMan = string.Empty;
            SendPhone = string.Empty;
            SendMobile = string.Empty;
            SendProvince = string.Empty;
            SendCity = string.Empty;
            SendCounty = string.Empty;
            SendAddress = string.Empty;
            SendCompany = string.Empty;
            SendPostcode = string.Empty;
            SendDepartment = string.Empty;
            SendDeparture = string.Empty;
            SendSite = string.Empty;
            SendDate = string.Empty;
            ReceiveMan = string.Empty;
            ReceivePhone = string.Empty;
            ReceiveMobile = string.Empty;
            ReceiveProvince = string.Empty;
            ReceiveCity = string.Empty;
            ReceiveCounty = string.Empty;
            ReceiveAddress = string.Empty;
            ReceiveCompany = string.Empty;
            ReceivePostcode = string.Empty;
            ReceiveDestination = string.Empty;
            GoodsName = string.Empty;
            TotalNumber = string.Empty;
            Weight = string.Empty;
            Length = string.Empty;
            Width = string.Empty;
            Height = string.Empty;
            TranFee = string.Empty;
            PaymentType = string.Empty;
            Remark = string.Empty;
            HarborName = string.Empty;
            HarborAddress = string.Empty;
            Surplus1 = string.Empty;
            Surplus2 = string.Empty;
            Surplus3 = string.Empty;
            Surplus4 = string.Empty;
            Surplus5 = string.Empty;
            BillType = string.Empty;
            CreateUserName = string.Empty;
            CreateSite = string.Empty;
            ModifiedUserName = string.Empty;
            ModifiedSite = string.Empty;
        }

        /// <summary>
        /// 表名
        /// </summary>
        [FieldDescription("打印单据", true)]
        public static string TableName = "DRARELOR_PRINT_BILL";

        /// <summary>
        /// 主键
        /// </summary>
        public static string FieldId = "ID";

        /// <summary>
        /// 订单号
        /// </summary>
        public static string FieldOrderNumber = "ORDER_NUMBER";

        /// <summary>
        /// 运单号
        /// </summary>
        public static string FieldBillCode = "BILL_CODE";

        /// <summary>
        /// 大头笔
        /// </summary>
        public static string FieldBigPen = "BIG_PEN";

        /// <summary>
        /// 快递公司
        /// </summary>
        public static string FieldExpressId = "EXPRESS_ID";

        /// <summary>
        /// 打印状态
        /// </summary>
        public static string FieldPrintStatus = "PRINT_STATUS";

        /// <summary>
        /// 寄件人姓名
        /// </summary>
        public static string FieldSendMan = "SEND_MAN";

        /// <summary>
        /// 寄件人电话
        /// </summary>
        public static string FieldSendPhone = "SEND_PHONE";

        /// <summary>
        /// 寄件手机
        /// </summary>
        public static string FieldSendMobile = "SEND_MOBILE";

        /// <summary>
        /// 寄件省份
        /// </summary>
        public static string FieldSendProvince = "SEND_PROVINCE";

        /// <summary>
        /// 寄件城市
        /// </summary>
        public static string FieldSendCity = "SEND_CITY";

        /// <summary>
        /// 寄件区县
        /// </summary>
        public static string FieldSendCounty = "SEND_COUNTY";

        /// <summary>
        /// 寄件详细地址
        /// </summary>
        public static string FieldSendAddress = "SEND_ADDRESS";

        /// <summary>
        /// 寄件单位
        /// </summary>
        public static string FieldSendCompany = "SEND_COMPANY";

        /// <summary>
        /// 寄件邮编
        /// </summary>
        public static string FieldSendPostcode = "SEND_POSTCODE";

        /// <summary>
        /// 寄件部门
        /// </summary>
        public static string FieldSendDepartment = "SEND_DEPARTMENT";

        /// <summary>
        /// 始发地
        /// </summary>
        public static string FieldSendDeparture = "SEND_DEPARTURE";

        /// <summary>
        /// 寄件网点
        /// </summary>
        public static string FieldSendSite = "SEND_SITE";

        /// <summary>
        /// 寄件日期
        /// </summary>
        public static string FieldSendDate = "SEND_DATE";

        /// <summary>
        /// 收件人姓名
        /// </summary>
        public static string FieldReceiveMan = "RECEIVE_MAN";

        /// <summary>
        /// 收件人电话
        /// </summary>
        public static string FieldReceivePhone = "RECEIVE_PHONE";

        /// <summary>
        /// 收件手机
        /// </summary>
        public static string FieldReceiveMobile = "RECEIVE_MOBILE";

        /// <summary>
        /// 收件省份
        /// </summary>
        public static string FieldReceiveProvince = "RECEIVE_PROVINCE";

        /// <summary>
        /// 收件城市
        /// </summary>
        public static string FieldReceiveCity = "RECEIVE_CITY";

        /// <summary>
        /// 收件区县
        /// </summary>
        public static string FieldReceiveCounty = "RECEIVE_COUNTY";

        /// <summary>
        /// 收件详细地址
        /// </summary>
        public static string FieldReceiveAddress = "RECEIVE_ADDRESS";

        /// <summary>
        /// 收件单位
        /// </summary>
        public static string FieldReceiveCompany = "RECEIVE_COMPANY";

        /// <summary>
        /// 收件邮编
        /// </summary>
        public static string FieldReceivePostcode = "RECEIVE_POSTCODE";

        /// <summary>
        /// 目的地
        /// </summary>
        public static string FieldReceiveDestination = "RECEIVE_DESTINATION";

        /// <summary>
        /// 物品名称
        /// </summary>
        public static string FieldGoodsName = "GOODS_NAME";

        /// <summary>
        /// 数量
        /// </summary>
        public static string FieldTotalNumber = "TOTAL_NUMBER";

        /// <summary>
        /// 重量
        /// </summary>
        public static string FieldWeight = "WEIGHT";

        /// <summary>
        /// 长
        /// </summary>
        public static string FieldLength = "LENGTH";

        /// <summary>
        /// 宽
        /// </summary>
        public static string FieldWidth = "WIDTH";

        /// <summary>
        /// 高
        /// </summary>
        public static string FieldHeight = "HEIGHT";

        /// <summary>
        /// 费用总计
        /// </summary>
        public static string FieldTranFee = "TRAN_FEE";

        /// <summary>
        /// 付款方式
        /// </summary>
        public static string FieldPaymentType = "PAYMENT_TYPE";

        /// <summary>
        /// 到付款
        /// </summary>
        public static string FieldToPayMent = "TOPAYMENT";

        /// <summary>
        /// 代收货款
        /// </summary>
        public static string FieldGoodsPayMent = "GOODS_PAYMENT";

        /// <summary>
        /// 备注
        /// </summary>
        public static string FieldRemark = "REMARK";

        /// <summary>
        /// 港口名称
        /// </summary>
        public static string FieldHarborName = "HARBORNAME";

        /// <summary>
        /// 港口地址
        /// </summary>
        public static string FieldHarborAddress = "HARBORADDRESS";

        /// <summary>
        /// 备用字段1
        /// </summary>
        public static string FieldSurplus1 = "SURPLUS1";

        /// <summary>
        /// 备用字段2
        /// </summary>
        public static string FieldSurplus2 = "SURPLUS2";

        /// <summary>
        /// 备用字段3
        /// </summary>
        public static string FieldSurplus3 = "SURPLUS3";

        /// <summary>
        /// 备用字段4
        /// </summary>
        public static string FieldSurplus4 = "SURPLUS4";

        /// <summary>
        /// 备用字段5
        /// </summary>
        public static string FieldSurplus5 = "SURPLUS5";

        /// <summary>
        /// 面单类型(录单方式，如散客录单 2|0)
        /// </summary>
        public static string FieldBillType = "BILL_TYPE";

        /// <summary>
        /// 创建时间
        /// </summary>
        public static string FieldCreateOn = "CREATEON";

        /// <summary>
        /// 创建人
        /// </summary>
        public static string FieldCreateUserName = "CREATEUSERNAME";

        /// <summary>
        /// 创建网点
        /// </summary>
        public static string FieldCreateSite = "CREATESITE";

        /// <summary>
        /// 修改时间
        /// </summary>
        public static string FieldModifiedOn = "MODIFIEDON";

        /// <summary>
        /// 修改人
        /// </summary>
        public static string FieldModifiedUserName = "MODIFIEDUSERNAME";

        /// <summary>
        /// 修改网点
        /// </summary>
        public static string FieldModifiedSite = "MODIFIEDSITE";

        /// <summary>
        /// 主键
        /// </summary>
        [FieldDescription("主键", true)]
        public decimal? Id { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [FieldDescription("订单号", true)]
        public string OrderNumber { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        [FieldDescription("运单号", true)]
        public string BillCode { get; set; }

        /// <summary>
        /// 大头笔
        /// </summary>
        [FieldDescription("大头笔", true)]
        public string BigPen { get; set; }

        /// <summary>
        /// 快递公司
        /// </summary>
        [FieldDescription("快递公司", true)]
        public string ExpressId { get; set; }

        /// <summary>
        /// 打印状态
        /// </summary>
        [FieldDescription("打印状态", true)]
        public string PrintStatus { get; set; }

        /// <summary>
        /// 寄件人姓名
        /// </summary>
        [FieldDescription("寄件人姓名", true)]
        public string SendMan { get; set; }

        /// <summary>
        /// 寄件人电话
        /// </summary>
        [FieldDescription("寄件人电话", true)]
        public string SendPhone { get; set; }

        /// <summary>
        /// 寄件手机
        /// </summary>
        [FieldDescription("寄件手机", true)]
        public string SendMobile { get; set; }

        /// <summary>
        /// 寄件省份
        /// </summary>
        [FieldDescription("寄件省份", true)]
        public string SendProvince { get; set; }

        /// <summary>
        /// 寄件城市
        /// </summary>
        [FieldDescription("寄件城市", true)]
        public string SendCity { get; set; }

        /// <summary>
        /// 寄件区县
        /// </summary>
        [FieldDescription("寄件区县", true)]
        public string SendCounty { get; set; }

        /// <summary>
        /// 寄件详细地址
        /// </summary>
        [FieldDescription("寄件详细地址", true)]
        public string SendAddress { get; set; }

        /// <summary>
        /// 寄件单位
        /// </summary>
        [FieldDescription("寄件单位", true)]
        public string SendCompany { get; set; }

        /// <summary>
        /// 寄件邮编
        /// </summary>
        [FieldDescription("寄件邮编", true)]
        public string SendPostcode { get; set; }

        /// <summary>
        /// 寄件部门
        /// </summary>
        [FieldDescription("寄件部门", true)]
        public string SendDepartment { get; set; }

        /// <summary>
        /// 始发地
        /// </summary>
        [FieldDescription("始发地", true)]
        public string SendDeparture { get; set; }

        /// <summary>
        /// 寄件网点
        /// </summary>
        [FieldDescription("寄件网点", true)]
        public string SendSite { get; set; }

        /// <summary>
        /// 寄件日期
        /// </summary>
        [FieldDescription("寄件日期", true)]
        public string SendDate { get; set; }

        /// <summary>
        /// 收件人姓名
        /// </summary>
        [FieldDescription("收件人姓名", true)]
        public string ReceiveMan { get; set; }

        /// <summary>
        /// 收件人电话
        /// </summary>
        [FieldDescription("收件人电话", true)]
        public string ReceivePhone { get; set; }

        /// <summary>
        /// 收件手机
        /// </summary>
        [FieldDescription("收件手机", true)]
        public string ReceiveMobile { get; set; }

        /// <summary>
        /// 收件省份
        /// </summary>
        [FieldDescription("收件省份", true)]
        public string ReceiveProvince { get; set; }

        /// <summary>
        /// 收件城市
        /// </summary>
        [FieldDescription("收件城市", true)]
        public string ReceiveCity { get; set; }

        /// <summary>
        /// 收件区县
        /// </summary>
        [FieldDescription("收件区县", true)]
        public string ReceiveCounty { get; set; }

        /// <summary>
        /// 收件详细地址
        /// </summary>
        [FieldDescription("收件详细地址", true)]
        public string ReceiveAddress { get; set; }

        /// <summary>
        /// 收件单位
        /// </summary>
        [FieldDescription("收件单位", true)]
        public string ReceiveCompany { get; set; }

        /// <summary>
        /// 收件邮编
        /// </summary>
        [FieldDescription("收件邮编", true)]
        public string ReceivePostcode { get; set; }

        /// <summary>
        /// 目的地
        /// </summary>
        [FieldDescription("目的地", true)]
        public string ReceiveDestination { get; set; }

        /// <summary>
        /// 物品名称
        /// </summary>
        [FieldDescription("物品名称", true)]
        public string GoodsName { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [FieldDescription("数量", true)]
        public string TotalNumber { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        [FieldDescription("重量", true)]
        public string Weight { get; set; }

        /// <summary>
        /// 长
        /// </summary>
        [FieldDescription("长", true)]
        public string Length { get; set; }

        /// <summary>
        /// 宽
        /// </summary>
        [FieldDescription("宽", true)]
        public string Width { get; set; }

        /// <summary>
        /// 高
        /// </summary>
        [FieldDescription("高", true)]
        public string Height { get; set; }

        /// <summary>
        /// 费用总计
        /// </summary>
        [FieldDescription("费用总计", true)]
        public string TranFee { get; set; }

        /// <summary>
        /// 付款方式
        /// </summary>
        [FieldDescription("付款方式", true)]
        public string PaymentType { get; set; }

        /// <summary>
        /// 到付款
        /// </summary>
        [FieldDescription("到付款", true)]
        public decimal? TOPAYMENT { get; set; }

        /// <summary>
        /// 代收货款
        /// </summary>
        [FieldDescription("代收货款", true)]
        public decimal? GOODS_PAYMENT { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [FieldDescription("备注", true)]
        public string Remark { get; set; }

        /// <summary>
        /// 港口名称
        /// </summary>
        [FieldDescription("港口名称", true)]
        public string HarborName { get; set; }

        /// <summary>
        /// 港口地址
        /// </summary>
        [FieldDescription("港口地址", true)]
        public string HarborAddress { get; set; }

        /// <summary>
        /// 备用字段1
        /// </summary>
        [FieldDescription("备用字段1", true)]
        public string Surplus1 { get; set; }

        /// <summary>
        /// 备用字段2
        /// </summary>
        [FieldDescription("备用字段2", true)]
        public string Surplus2 { get; set; }

        /// <summary>
        /// 备用字段3
        /// </summary>
        [FieldDescription("备用字段3", true)]
        public string Surplus3 { get; set; }

        /// <summary>
        /// 备用字段4
        /// </summary>
        [FieldDescription("备用字段4", true)]
        public string Surplus4 { get; set; }

        /// <summary>
        /// 备用字段5
        /// </summary>
        [FieldDescription("备用字段5", true)]
        public string Surplus5 { get; set; }

        /// <summary>
        /// 面单类型
        /// </summary>
        [FieldDescription("面单类型", true)]
        public string BillType { get; set; }

        /// <summary>
        /// 服务类型(录单时设置，不入库)
        /// </summary>
        public string ORDER_SERVICETYPE { get; set; }

        /// <summary>
        /// 商品明细(录单时设置，不入库)
        /// </summary>
        public string GOODS_NAMES { get; set; }

        /// <summary>
        /// 寄件口岸区域编码(不入库)
        /// </summary>
        public string EntryPortRegionCode { get; set; }

        /// <summary>
        /// 目的口岸区域编码(不入库)
        /// </summary>
        public string DestPortRegionCode { get; set; }

        /// <summary>
        /// 拼接的寄收件地址(不入库)
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [FieldDescription("创建时间", true)]
        public DateTime CreateOn { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [FieldDescription("创建人", true)]
        public string CreateUserName { get; set; }

        /// <summary>
        /// 创建网点
        /// </summary>
        [FieldDescription("创建网点", true)]
        public string CreateSite { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [FieldDescription("修改时间", true)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        [FieldDescription("修改人", true)]
        public string ModifiedUserName { get; set; }

        /// <summary>
        /// 修改网点
        /// </summary>
        [FieldDescription("修改网点", true)]
        public string ModifiedSite { get; set; }


        /// <summary>
        /// 从IDataRow中获取实体
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            if (dr.ContainsColumn(FieldId))
            {
                Id = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldId]);
            }
            if (dr.ContainsColumn(FieldOrderNumber))
            {
                OrderNumber = BaseBusinessLogic.ConvertToString(dr[FieldOrderNumber]);
            }
            if (dr.ContainsColumn(FieldBillCode))
            {
                BillCode = BaseBusinessLogic.ConvertToString(dr[FieldBillCode]);
            }
            if (dr.ContainsColumn(FieldBigPen))
            {
                BigPen = BaseBusinessLogic.ConvertToString(dr[FieldBigPen]);
            }
            if (dr.ContainsColumn(FieldExpressId))
            {
                ExpressId = BaseBusinessLogic.ConvertToString(dr[FieldExpressId]);
            }
            if (dr.ContainsColumn(FieldPrintStatus))
            {
                PrintStatus = BaseBusinessLogic.ConvertToString(dr[FieldPrintStatus]);
            }
            if (dr.ContainsColumn(FieldSendMan))
            {
                SendMan = BaseBusinessLogic.ConvertToString(dr[FieldSendMan]);
            }
            if (dr.ContainsColumn(FieldSendPhone))
            {
                SendPhone = BaseBusinessLogic.ConvertToString(dr[FieldSendPhone]);
            }
            if (dr.ContainsColumn(FieldSendMobile))
            {
                SendMobile = BaseBusinessLogic.ConvertToString(dr[FieldSendMobile]);
            }
            if (dr.ContainsColumn(FieldSendProvince))
            {
                SendProvince = BaseBusinessLogic.ConvertToString(dr[FieldSendProvince]);
            }
            if (dr.ContainsColumn(FieldSendCity))
            {
                SendCity = BaseBusinessLogic.ConvertToString(dr[FieldSendCity]);
            }
            if (dr.ContainsColumn(FieldSendCounty))
            {
                SendCounty = BaseBusinessLogic.ConvertToString(dr[FieldSendCounty]);
            }
            if (dr.ContainsColumn(FieldSendAddress))
            {
                SendAddress = BaseBusinessLogic.ConvertToString(dr[FieldSendAddress]);
            }
            if (dr.ContainsColumn(FieldSendCompany))
            {
                SendCompany = BaseBusinessLogic.ConvertToString(dr[FieldSendCompany]);
            }
            if (dr.ContainsColumn(FieldSendPostcode))
            {
                SendPostcode = BaseBusinessLogic.ConvertToString(dr[FieldSendPostcode]);
            }
            if (dr.ContainsColumn(FieldSendDepartment))
            {
                SendDepartment = BaseBusinessLogic.ConvertToString(dr[FieldSendDepartment]);
            }
            if (dr.ContainsColumn(FieldSendDeparture))
            {
                SendDeparture = BaseBusinessLogic.ConvertToString(dr[FieldSendDeparture]);
            }
            if (dr.ContainsColumn(FieldSendSite))
            {
                SendSite = BaseBusinessLogic.ConvertToString(dr[FieldSendSite]);
            }
            if (dr.ContainsColumn(FieldSendDate))
            {
                SendDate = BaseBusinessLogic.ConvertToString(dr[FieldSendDate]);
            }
            if (dr.ContainsColumn(FieldReceiveMan))
            {
                ReceiveMan = BaseBusinessLogic.ConvertToString(dr[FieldReceiveMan]);
            }
            if (dr.ContainsColumn(FieldReceivePhone))
            {
                ReceivePhone = BaseBusinessLogic.ConvertToString(dr[FieldReceivePhone]);
            }
            if (dr.ContainsColumn(FieldReceiveMobile))
            {
                ReceiveMobile = BaseBusinessLogic.ConvertToString(dr[FieldReceiveMobile]);
            }
            if (dr.ContainsColumn(FieldReceiveProvince))
            {
                ReceiveProvince = BaseBusinessLogic.ConvertToString(dr[FieldReceiveProvince]);
            }
            if (dr.ContainsColumn(FieldReceiveCity))
            {
                ReceiveCity = BaseBusinessLogic.ConvertToString(dr[FieldReceiveCity]);
            }
            if (dr.ContainsColumn(FieldReceiveCounty))
            {
                ReceiveCounty = BaseBusinessLogic.ConvertToString(dr[FieldReceiveCounty]);
            }
            if (dr.ContainsColumn(FieldReceiveAddress))
            {
                ReceiveAddress = BaseBusinessLogic.ConvertToString(dr[FieldReceiveAddress]);
            }
            if (dr.ContainsColumn(FieldReceiveCompany))
            {
                ReceiveCompany = BaseBusinessLogic.ConvertToString(dr[FieldReceiveCompany]);
            }
            if (dr.ContainsColumn(FieldReceivePostcode))
            {
                ReceivePostcode = BaseBusinessLogic.ConvertToString(dr[FieldReceivePostcode]);
            }
            if (dr.ContainsColumn(FieldReceiveDestination))
            {
                ReceiveDestination = BaseBusinessLogic.ConvertToString(dr[FieldReceiveDestination]);
            }
            if (dr.ContainsColumn(FieldGoodsName))
            {
                GoodsName = BaseBusinessLogic.ConvertToString(dr[FieldGoodsName]);
            }
            if (dr.ContainsColumn(FieldTotalNumber))
            {
                TotalNumber = BaseBusinessLogic.ConvertToString(dr[FieldTotalNumber]);
            }
            if (dr.ContainsColumn(FieldWeight))
            {
                Weight = BaseBusinessLogic.ConvertToString(dr[FieldWeight]);
            }
            if (dr.ContainsColumn(FieldLength))
            {
                Length = BaseBusinessLogic.ConvertToString(dr[FieldLength]);
            }
            if (dr.ContainsColumn(FieldWidth))
            {
                Width = BaseBusinessLogic.ConvertToString(dr[FieldWidth]);
            }
            if (dr.ContainsColumn(FieldHeight))
            {
                Height = BaseBusinessLogic.ConvertToString(dr[FieldHeight]);
            }
            if (dr.ContainsColumn(FieldTranFee))
            {
                TranFee = BaseBusinessLogic.ConvertToString(dr[FieldTranFee]);
            }
            if (dr.ContainsColumn(FieldPaymentType))
            {
                PaymentType = BaseBusinessLogic.ConvertToString(dr[FieldPaymentType]);
            }
            if (dr.ContainsColumn(FieldToPayMent))
            {
                TOPAYMENT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldToPayMent]);
            }
            if (dr.ContainsColumn(FieldGoodsPayMent))
            {
                GOODS_PAYMENT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldGoodsPayMent]);
            }
            if (dr.ContainsColumn(FieldRemark))
            {
                Remark = BaseBusinessLogic.ConvertToString(dr[FieldRemark]);
            }
            if (dr.ContainsColumn(FieldHarborName))
            {
                HarborName = BaseBusinessLogic.ConvertToString(dr[FieldHarborName]);
            }
            if (dr.ContainsColumn(FieldHarborAddress))
            {
                HarborAddress = BaseBusinessLogic.ConvertToString(dr[FieldHarborAddress]);
            }
            if (dr.ContainsColumn(FieldSurplus1))
            {
                Surplus1 = BaseBusinessLogic.ConvertToString(dr[FieldSurplus1]);
            }
            if (dr.ContainsColumn(FieldSurplus2))
            {
                Surplus2 = BaseBusinessLogic.ConvertToString(dr[FieldSurplus2]);
            }
            if (dr.ContainsColumn(FieldSurplus3))
            {
                Surplus3 = BaseBusinessLogic.ConvertToString(dr[FieldSurplus3]);
            }
            if (dr.ContainsColumn(FieldSurplus4))
            {
                Surplus4 = BaseBusinessLogic.ConvertToString(dr[FieldSurplus4]);
            }
            if (dr.ContainsColumn(FieldSurplus5))
            {
                Surplus5 = BaseBusinessLogic.ConvertToString(dr[FieldSurplus5]);
            }
            if (dr.ContainsColumn(FieldBillType))
            {
                BillType = BaseBusinessLogic.ConvertToString(dr[FieldBillType]);
            }
            if (dr.ContainsColumn(FieldCreateOn))
            {
                CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            }
            if (dr.ContainsColumn(FieldCreateUserName))
            {
                CreateUserName = BaseBusinessLogic.ConvertToString(dr[FieldCreateUserName]);
            }
            if (dr.ContainsColumn(FieldCreateSite))
            {
                CreateSite = BaseBusinessLogic.ConvertToString(dr[FieldCreateSite]);
            }
            if (dr.ContainsColumn(FieldModifiedOn))
            {
                ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
            }
            if (dr.ContainsColumn(FieldModifiedUserName))
            {
                ModifiedUserName = BaseBusinessLogic.ConvertToString(dr[FieldModifiedUserName]);
            }
            if (dr.ContainsColumn(FieldModifiedSite))
            {
                ModifiedSite = BaseBusinessLogic.ConvertToString(dr[FieldModifiedSite]);
            }
            return this;
        }
    }
}
