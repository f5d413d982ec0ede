/*
 * Bill code checks and input filters. The code pattern is read from the local SQLite parameter
 * table and, when that gives nothing, is fetched from the user-center web service. IsBillCode
 * without a pattern repeats that lookup on every call, while GetBillCodeRegex together with the
 * two-argument IsBillCode lets a caller fetch the pattern once and reuse it. The character filters
 * return the characters to strip, not the cleaned text.
 */
using System.Text.RegularExpressions;
using DotNet.Utilities;
using DotNet.Business;
using DotNet.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text;

namespace DRARELOR.ReceiptEntry.Utilities
{
    public class ValidateUtil
    {
        public static bool IsBillCode(string billCode)
        {
            string regex = GetBillRule();
            return Regex.IsMatch(billCode, regex);
        }

        public static string GetBillRule()
        {
            string regex = string.Empty;
            using (SqLiteHelper sqLiteHelper = new SqLiteHelper(DRARELORDataBaseUtil.DrarelorUserCenterSqliteConnection))
            {
                BaseParameterManager manager = new BaseParameterManager(sqLiteHelper, BaseSystemInfo.UserInfo, "SystemParameter");
                // Selects rows with category System, parameter id DRARELOR and code AllBillRule;
                // only the first match is used.
                List<BaseParameterEntity> entitys = manager.GetList<BaseParameterEntity>(string.Format(" {0} = 'System' AND {1}='DRARELOR'"
                + " AND {2} ='{3}'", BaseParameterEntity.FieldCategoryCode, BaseParameterEntity.FieldParameterId,
                BaseParameterEntity.FieldParameterCode, "AllBillRule"));
                if (entitys.Count > 0)
                {
                    BaseParameterEntity entity = entitys[0];
                    if (entity != null)
                    {
                        regex = entity.ParameterContent;
                    }
                }
            }
            // An empty or missing local value falls back to a network request.
            if (string.IsNullOrEmpty(regex))
            {
                regex = ValidateUtil.GetParameter("AllBillRule");
            }
            return regex;
        }

        /// <summary>
        /// 获取系统参数
        /// </summary>
        /// <param name="parameterCod"></param>
        /// <returns></returns>
        public static string GetParameter(string parameterCod)
        {
            string url = BaseSystemInfo.WebHost + "UserCenterV42/ParameterService.ashx";
            System.Collections.Specialized.NameValueCollection parameters = new System.Collections.Specialized.NameValueCollection
            {
                {"function", "GetParameter"},
                {"userInfo",  BaseSystemInfo.UserInfo.Serialize()},
                {"categoryCode", "System"},
                {"parameterId",  "DRARELOR"},
                {"parameterCode", parameterCod}
            };
            byte[] result;
            using (WebClient wc = new WebClient())
            {
                // UploadValues sends the fields as a form POST and returns the raw response body;
                // a failed request raises a WebException instead of returning.
                result = wc.UploadValues(url, parameters);
            }
            string msg = Encoding.UTF8.GetString(result);
            if (!string.IsNullOrEmpty(msg))
            {
                return msg;
            }
            return "";
        }

        /// <summary>
        /// billCode must not be null, because Regex.IsMatch throws on null input. The pattern is
        /// used as given, with no anchors added.
        /// </summary>
        public static bool IsBillCode(string billCode, string regex)
        {
            return Regex.IsMatch(billCode, regex);
        }

        public static string GetBillCodeRegex()
        {
            return ValidateUtil.GetBillRule();
        }

        /// <summary>
        /// 过滤除字母数字以为的字符
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static string FilterChar(string inputValue)
        {
            // Runs of CJK ideographs in U+4E00 to U+9FFF, ASCII letters and digits are deleted,
            // leaving only the other characters: "单号 #1" gives " #".
            return Regex.Replace(inputValue, @"[\u4e00-\u9fffa-zA-Z0-9]+", "", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 过滤数字以为的字符
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static string FilterNumber(string inputValue)
        {
            // Removes the digits, so the result is the unwanted characters: "AB-12" gives
            // "AB-".
            return Regex.Replace(inputValue, @"[0-9]+", "", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 检查POS号段
        /// </summary>
        /// <param name="openId"></param>
        /// <returns></returns>
        public static bool IsExsitOpenId(string openId)
        {
            // Passes the fixed code "QSGL" and the signed-in user's id together with the open id,
            // and returns the result unchanged.
            return LogOnUtilities.ValidateOpenId(BaseSystemInfo.UserInfo, "QSGL", BaseSystemInfo.UserInfo.Id, openId);
        }

    }
}
