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
    }
}
