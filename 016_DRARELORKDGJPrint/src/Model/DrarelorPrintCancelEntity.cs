using System;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 实体类DrarelorPrintCancelEntity：取消打印的单据(DRARELOR_PRINT_CANCEL)
    /// </summary>
    public class DrarelorPrintCancelEntity : BaseEntity
    {
        public DrarelorPrintCancelEntity()
        {
            Id = string.Empty;
            BillCode = string.Empty;
            OrderNumber = string.Empty;
            SendMan = string.Empty;
            SendPhone = string.Empty;
            SendProvince = string.Empty;
            SendAddress = string.Empty;
            ReceiveMan = string.Empty;
            ReceivePhone = string.Empty;
            ReceiveAddress = string.Empty;
            Remark = string.Empty;
            CreateUserName = string.Empty;
            CreateSite = string.Empty;
            ModifiedUserName = string.Empty;
            ModifiedSite = string.Empty;
        }

        /// <summary>
        /// 表名
        /// </summary>
        [FieldDescription("取消打印的单据", true)]
        public static string TableName = "DRARELOR_PRINT_CANCEL";

        /// <summary>
        /// 主键
        /// </summary>
        public static string FieldId = "ID";

        /// <summary>
        /// 运单号
        /// </summary>
        public static string FieldBillCode = "BILL_CODE";

        /// <summary>
        /// 订单号
        /// </summary>
        public static string FieldOrderNumber = "ORDER_NUMBER";

        /// <summary>
        /// 寄件人姓名
        /// </summary>
        public static string FieldSendMan = "SEND_MAN";

        /// <summary>
        /// 寄件人电话
        /// </summary>
        public static string FieldSendPhone = "SEND_PHONE";

        /// <summary>
        /// 寄件省份
        /// </summary>
        public static string FieldSendProvince = "SEND_PROVINCE";

        /// <summary>
        /// 寄件详细地址
        /// </summary>
        public static string FieldSendAddress = "SEND_ADDRESS";

        /// <summary>
        /// 收件人姓名
        /// </summary>
        public static string FieldReceiveMan = "RECEIVE_MAN";

        /// <summary>
        /// 收件人电话
        /// </summary>
        public static string FieldReceivePhone = "RECEIVE_PHONE";

        /// <summary>
        /// 收件详细地址
        /// </summary>
        public static string FieldReceiveAddress = "RECEIVE_ADDRESS";

        /// <summary>
        /// 备注
        /// </summary>
        public static string FieldRemark = "REMARK";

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
        public string Id { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        [FieldDescription("运单号", true)]
        public string BillCode { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [FieldDescription("订单号", true)]
        public string OrderNumber { get; set; }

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
        /// 寄件省份
        /// </summary>
        [FieldDescription("寄件省份", true)]
        public string SendProvince { get; set; }

        /// <summary>
        /// 寄件详细地址
        /// </summary>
        [FieldDescription("寄件详细地址", true)]
        public string SendAddress { get; set; }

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
        /// 收件详细地址
        /// </summary>
        [FieldDescription("收件详细地址", true)]
        public string ReceiveAddress { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [FieldDescription("备注", true)]
        public string Remark { get; set; }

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
                Id = BaseBusinessLogic.ConvertToString(dr[FieldId]);
            }
            if (dr.ContainsColumn(FieldBillCode))
            {
                BillCode = BaseBusinessLogic.ConvertToString(dr[FieldBillCode]);
            }
            if (dr.ContainsColumn(FieldOrderNumber))
            {
                OrderNumber = BaseBusinessLogic.ConvertToString(dr[FieldOrderNumber]);
            }
            if (dr.ContainsColumn(FieldSendMan))
            {
                SendMan = BaseBusinessLogic.ConvertToString(dr[FieldSendMan]);
            }
            if (dr.ContainsColumn(FieldSendPhone))
            {
                SendPhone = BaseBusinessLogic.ConvertToString(dr[FieldSendPhone]);
            }
            if (dr.ContainsColumn(FieldSendProvince))
            {
                SendProvince = BaseBusinessLogic.ConvertToString(dr[FieldSendProvince]);
            }
            if (dr.ContainsColumn(FieldSendAddress))
            {
                SendAddress = BaseBusinessLogic.ConvertToString(dr[FieldSendAddress]);
            }
            if (dr.ContainsColumn(FieldReceiveMan))
            {
                ReceiveMan = BaseBusinessLogic.ConvertToString(dr[FieldReceiveMan]);
            }
            if (dr.ContainsColumn(FieldReceivePhone))
            {
                ReceivePhone = BaseBusinessLogic.ConvertToString(dr[FieldReceivePhone]);
            }
            if (dr.ContainsColumn(FieldReceiveAddress))
            {
                ReceiveAddress = BaseBusinessLogic.ConvertToString(dr[FieldReceiveAddress]);
            }
            if (dr.ContainsColumn(FieldRemark))
            {
                Remark = BaseBusinessLogic.ConvertToString(dr[FieldRemark]);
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
