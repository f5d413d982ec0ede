using System;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 实体类DrarelorPrintHistoryEntity：打印历史(DRARELOR_PRINT_HISTORY)
    /// </summary>
    public class DrarelorPrintHistoryEntity : BaseEntity
    {
        public DrarelorPrintHistoryEntity()
        {
            BillCode = string.Empty;
            ExpressType = string.Empty;
            ReceiveCompany = string.Empty;
            ReceiveMan = string.Empty;
        }

        /// <summary>
        /// 表名
        /// </summary>
        [FieldDescription("打印历史", true)]
        public static string TableName = "DRARELOR_PRINT_HISTORY";

        /// <summary>
        /// 主键
        /// </summary>
        public static string FieldId = "ID";

        /// <summary>
        /// 运单号
        /// </summary>
        public static string FieldBillCode = "BILL_CODE";

        /// <summary>
        /// 快递类型
        /// </summary>
        public static string FieldExpressType = "EXPRESS_TYPE";

        /// <summary>
        /// 收件单位
        /// </summary>
        public static string FieldReceiveCompany = "RECEIVE_COMPANY";

        /// <summary>
        /// 收件人姓名
        /// </summary>
        public static string FieldReceiveMan = "RECEIVE_MAN";

        /// <summary>
        /// 创建时间
        /// </summary>
        public static string FieldCreateOn = "CREATEON";

        /// <summary>
        /// 主键
        /// </summary>
        [FieldDescription("主键", true)]
        public decimal? Id { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        [FieldDescription("运单号", true)]
        public string BillCode { get; set; }

        /// <summary>
        /// 快递类型
        /// </summary>
        [FieldDescription("快递类型", true)]
        public string ExpressType { get; set; }

        /// <summary>
        /// 收件单位
        /// </summary>
        [FieldDescription("收件单位", true)]
        public string ReceiveCompany { get; set; }

        /// <summary>
        /// 收件人姓名
        /// </summary>
        [FieldDescription("收件人姓名", true)]
        public string ReceiveMan { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [FieldDescription("创建时间", true)]
        public DateTime CreateOn { get; set; }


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
            if (dr.ContainsColumn(FieldBillCode))
            {
                BillCode = BaseBusinessLogic.ConvertToString(dr[FieldBillCode]);
            }
            if (dr.ContainsColumn(FieldExpressType))
            {
                ExpressType = BaseBusinessLogic.ConvertToString(dr[FieldExpressType]);
            }
            if (dr.ContainsColumn(FieldReceiveCompany))
            {
                ReceiveCompany = BaseBusinessLogic.ConvertToString(dr[FieldReceiveCompany]);
            }
            if (dr.ContainsColumn(FieldReceiveMan))
            {
                ReceiveMan = BaseBusinessLogic.ConvertToString(dr[FieldReceiveMan]);
            }
            if (dr.ContainsColumn(FieldCreateOn))
            {
                CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            }
            return this;
        }
    }
}
