using System.Collections.Generic;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    /// <summary>
    /// Excel 导入：列标题(中文)对应的数据库字段
    /// </summary>
    public static class ExcelToDBHelper
    {
        /// <summary>
        /// 地址簿列标题(SqlStrHelper.CmdStrForSendUser 的别名)对应 DRARELOR_USER 的字段
        /// </summary>
        private static readonly Dictionary<string, string> UserFields = new Dictionary<string, string>
        {
            { "姓名", DrarelorUserEntity.FieldRealname },
            { "省份", DrarelorUserEntity.FieldProvince },
            { "城市", DrarelorUserEntity.FieldCity },
            { "区县", DrarelorUserEntity.FieldCounty },
            { "详细地址", DrarelorUserEntity.FieldAddress },
            { "单位", DrarelorUserEntity.FieldCompany },
            { "电话", DrarelorUserEntity.FieldTelePhone },
            { "手机", DrarelorUserEntity.FieldMobile },
            { "邮编", DrarelorUserEntity.FieldPostcode },
            { "备注", DrarelorUserEntity.FieldRemark },
            { "IsDefault", DrarelorUserEntity.FieldIsDefault }
        };

        /// <summary>
        /// 地址簿列标题对应的字段名，没有对应时原样返回
        /// </summary>
        public static string GetUserFieldByName(string caption)
        {
            string field;
            return UserFields.TryGetValue(caption, out field) ? field : caption;
        }

        /// <summary>
        /// 面单列标题(SqlStrHelper 中 DRARELOR_PRINT_BILL 查询的别名)对应的字段
        /// </summary>
        private static readonly Dictionary<string, string> BillFields = new Dictionary<string, string>
        {
            { "订单号", DrarelorPrintBillEntity.FieldOrderNumber },
            { "运单号", DrarelorPrintBillEntity.FieldBillCode },
            { "大头笔", DrarelorPrintBillEntity.FieldBigPen },
            { "打印状态", DrarelorPrintBillEntity.FieldPrintStatus },
            { "发件人姓名", DrarelorPrintBillEntity.FieldSendMan },
            { "发件电话", DrarelorPrintBillEntity.FieldSendPhone },
            { "发件省份", DrarelorPrintBillEntity.FieldSendProvince },
            { "发件城市", DrarelorPrintBillEntity.FieldSendCity },
            { "发件区县", DrarelorPrintBillEntity.FieldSendCounty },
            { "发件详细地址", DrarelorPrintBillEntity.FieldSendAddress },
            { "发件单位", DrarelorPrintBillEntity.FieldSendCompany },
            { "发件邮编", DrarelorPrintBillEntity.FieldSendPostcode },
            { "始发地", DrarelorPrintBillEntity.FieldSendDeparture },
            { "收件人姓名", DrarelorPrintBillEntity.FieldReceiveMan },
            { "收件电话", DrarelorPrintBillEntity.FieldReceivePhone },
            { "收件省份", DrarelorPrintBillEntity.FieldReceiveProvince },
            { "收件城市", DrarelorPrintBillEntity.FieldReceiveCity },
            { "收件区县", DrarelorPrintBillEntity.FieldReceiveCounty },
            { "收件人详细地址", DrarelorPrintBillEntity.FieldReceiveAddress },
            { "收件人单位", DrarelorPrintBillEntity.FieldReceiveCompany },
            { "收件邮编", DrarelorPrintBillEntity.FieldReceivePostcode },
            { "收件人邮编", DrarelorPrintBillEntity.FieldReceivePostcode },
            { "目的地", DrarelorPrintBillEntity.FieldReceiveDestination },
            { "品名", DrarelorPrintBillEntity.FieldGoodsName },
            { "数量", DrarelorPrintBillEntity.FieldTotalNumber },
            { "重量", DrarelorPrintBillEntity.FieldWeight },
            { "长", DrarelorPrintBillEntity.FieldLength },
            { "宽", DrarelorPrintBillEntity.FieldWidth },
            { "高", DrarelorPrintBillEntity.FieldHeight },
            { "费用总计", DrarelorPrintBillEntity.FieldTranFee },
            { "到付款", DrarelorPrintBillEntity.FieldToPayMent },
            { "代收货款", DrarelorPrintBillEntity.FieldGoodsPayMent },
            { "备注", DrarelorPrintBillEntity.FieldRemark },
            { "口岸", DrarelorPrintBillEntity.FieldHarborName },
            { "海外地址", DrarelorPrintBillEntity.FieldHarborAddress },
            { "创建时间", DrarelorPrintBillEntity.FieldCreateOn },
            { "创建人", DrarelorPrintBillEntity.FieldCreateUserName }
        };

        /// <summary>
        /// 面单列标题对应的字段名，没有对应时原样返回
        /// </summary>
        public static string GetFieldByName(string caption)
        {
            string field;
            return BillFields.TryGetValue(caption, out field) ? field : caption;
        }
    }
}
