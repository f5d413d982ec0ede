/*
 * Cleans and checks text typed into waybill fields, masks phone numbers for display, and reads and
 * writes two local SQLite stores: the user-centre database for region names and branch areas, and
 * the bill database for upload states. Free-text values are put into SQL strings only after
 * EscapeSqlValue doubles their single quotes. The area lookups chain together: GetAreaFullName
 * first tries an exact match through GetAreaId and falls back to a prefix search only when that
 * returns zero. ExistServerBillFlag is the only remote call; any failure or unexpected reply makes
 * it report the bill number as not usable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using OrderSDK;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using static DRARELOR.WayBill.Model.DrarelorInterfaceReturnValue;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 检查数据是否可用的通用方法
    /// </summary>
    public partial class CommonValidate
    {
        /// <summary>
        /// 获取单号是否已打过印信息
        /// </summary>
        /// <param name="billCode"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public static bool ExistServerBillFlag(string billCode, out string info)
        {
            // Returns false only when the service answers SUCCESS with a result whose first status
            // is "0" or "3"; every other outcome, including exceptions, returns true with info set
            // to "FAIL" or the exception text.
            bool flag;
            try
            {
                string opUrl = "http://api.example/api_utf8/SortService";

                // Only one bill code is sent, so only the first element of result is read.
                ExistServerBillReturn baseResultEntity = JsonConvert.DeserializeObject<ExistServerBillReturn>(OrderRequest.Send(JsonConvert.SerializeObject(new List<string> { billCode }), opUrl, Encoding.UTF8, false, "YOUR_APP_SECRET", "QUERY_RECORD_STATUS", "drarelor", null).ToString());
                string value;
                if ("SUCCESS".Equals(GetStatusCode(baseResultEntity)) && baseResultEntity.result != null)
                {
                    value = baseResultEntity.result[0].status.ToString();
                    if (value == "0" || value == "3")
                    {
                        info = "SUCCESS";
                        flag = false;
                    }
                    else
                    {
                        info = "FAIL";
                        flag = true;
                    }
                }
                else
                {
                    info = "FAIL";
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                WriteLogException(ex);
                info = "接口异常";
                flag = true;
            }

            return flag;
        }
        /// <summary>
        /// 获取网点所在的省市区
        /// </summary>
        /// <param name="companyCode"></param>
        /// <returns></returns>
        public static string GetCurrentSiteArea(string companyCode)
        {
            string commandText;
            DataTable areas;
            using (var helper = new SqLiteHelper(GetUserCenterConnection()))
            {
                if (string.IsNullOrEmpty(companyCode))
                {
                    companyCode = GetSystemUserInfo().CompanyCode;
                }
                // The second format argument turns each placeholder into a subquery. For example,
                // ({1}= PROVINCEID) becomes (SELECT FULLNAME FROM BASEAREA WHERE ID = PROVINCEID),
                // so the row reads like "Province-City-District". In SQLite, || with a NULL gives
                // NULL, so one missing area makes the whole value null.
                commandText = string.Format("SELECT ({1}= PROVINCEID)||'-'||({1}= CITYID)||'-'||({1}= DISTRICTID) FROM BASEORGANIZE WHERE CODE ='{0}' AND DELETIONSTATECODE = 0", EscapeSqlValue(companyCode), "SELECT FULLNAME FROM BASEAREA WHERE ID ");
                areas = helper.Fill(commandText);
                if (areas.Rows.Count > 0)
                {
                    return areas.Rows[0][0].ToString();
                }
            }
            // Empty string when no undeleted branch has this code.
            return "";
        }
        /// <summary>
        /// 根据区域名称获取区域ID
        /// </summary>
        /// <param name="fullName"></param>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public static decimal GetAreaId(string fullName, string parentId = null)
        {
            // Looks for an undeleted area whose full name equals the trimmed input, optionally
            // limited to one parent. Returns zero when nothing is found or the id is not numeric.
            // GetAreaFullName relies on that zero. fullName must not be null, because Trim is
            // called on it.
            using (var helper = new SqLiteHelper(GetUserCenterConnection()))
            {
                var baseBLL = new BASEAREAManagerExtend(helper, GetSystemUserInfo());
                var strWhere = new List<KeyValuePair<string, object>>
                {
                    new KeyValuePair<string, object>(BASEAREAEntityExtend.FieldFULLNAME, fullName.Trim())
                    , new KeyValuePair<string, object>(BASEAREAEntityExtend.FieldDeletionStateCode, 0)
                };
                if (!string.IsNullOrEmpty(parentId))
                {
                    strWhere.Add(new KeyValuePair<string, object>(BASEAREAEntityExtend.FieldPARENTID, parentId));
                }
                var id = baseBLL.GetId(strWhere);
                decimal result;
                if (!string.IsNullOrEmpty(id) && decimal.TryParse(id, out result))
                {
                    return result;
                }
            }
            return decimal.Zero;
        }
        /// <summary>
        /// 将本地单号的上传状态更新为指定状态
        /// </summary>
        /// <param name="billCodeArray"></param>
        /// <param name="statusMessage"></param>
        public static bool UpdateLocalBillState(string[] billCodeArray, string statusMessage)
        {
            bool flag;

            using (var helper = new SqLiteHelper(GetBillSqliteConnection()))
            {
                // The codes are escaped and joined into an IN list, so { "A1", "B2" } becomes IN
                // ('A1','B2'). An empty array gives IN (''), which matches no normal code. The
                // upload date is taken from DateTime.Now when the statement is built.
                string str2 = string.Format("UPDATE {0} SET {1}='{6}',{2}=datetime('{3}') WHERE {4} in ('{5}')", DRARELOR.WayBill.Model.DRARELOR_BILLEntity.TableName, DRARELOR.WayBill.Model.DRARELOR_BILLEntityExtend.FieldUPLOADSTATE, DRARELOR.WayBill.Model.DRARELOR_BILLEntityExtend.FieldUPLOADDATE, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldBILL_CODE, string.Join("','", billCodeArray.Select(billCode => EscapeSqlValue(billCode))), EscapeSqlValue(statusMessage));
                try
                {
                    helper.BeginTransaction();
                    // If no row is affected, nothing matched and the transaction is rolled back,
                    // so false means no bill was updated.
                    if (helper.ExecuteNonQuery(str2) <= 0)
                    {
                        helper.RollbackTransaction();
                        flag = false;
                    }
                    else
                    {
                        helper.CommitTransaction();
                        flag = true;
                    }
                }
                catch (Exception exception)
                {
                    helper.RollbackTransaction();
                    WriteLogException(exception);
                    flag = false;
                }
            }
            return flag;
        }
        /// <summary>
        /// 过滤特殊字符
        /// 特殊符号：| ^ * , ? \ $ [ ] { } / . : -
        /// </summary>
        /// <param name="control"></param>
        public static void FilterSpecialChar(Control control, bool isFilterNumber = false)
        {
            // Replaces the text of a TextEdit in place with its filtered form. Other controls,
            // empty text and exceptions leave the control unchanged, and exceptions are logged
            // rather than thrown.
            try
            {
                if (control == null)
                {
                    return;
                }
                var txtControl = control as TextEdit;
                if (txtControl == null || string.IsNullOrEmpty(txtControl.Text))
                {
                    return;
                }
                if (txtControl.Text.Length > 0)
                {
                    string text;
                    if (isFilterNumber)
                    {
                        text = FilterNumbers(txtControl.Text);
                    }
                    else
                    {
                        text = FilterChars(txtControl.Text);
                    }
                    txtControl.Text = text;
                    // Called after the text is reassigned, since setting Text does not keep the
                    // caret where the user was typing.
                    ScrollTextToCaret(txtControl);
                }
            }
            catch (Exception exception)
            {
                WriteLogException(exception);
            }
        }

        /// <summary>
        /// 过滤门店 送件人、发件人：去掉空格后取第一段连续汉字
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string FilterStringByRegular(string data)
        {
            var afterFilter = string.Empty;
            if (string.IsNullOrEmpty(data))
            {
                return data;
            }
            else
            {
                if (data.Contains(" "))
                {
                    afterFilter = data.Replace(" ", "");
                }
                else
                {
                    afterFilter = data;
                }
            }
            // Example: "张 三abc李四" becomes "张三abc李四", and only the first run "张三" is returned. Text
            // with no Chinese characters gives an empty string.
            return Regex.Match(afterFilter, @"[一-龥]+").Value;
        }

        /// <summary>
        /// 过滤特殊字符
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static string FilterChar(string inputValue)
        {

            // Returns the first run of letters, digits, Chinese characters or hyphens, so "#A-12
            // b" gives "A-12". A null input makes Regex throw.
            if (Regex.IsMatch(inputValue, @"[A-Za-z0-9一-龥-]+"))
            {
                return Regex.Match(inputValue, @"[A-Za-z0-9一-龥-]+").Value;
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// 去掉空格，含有不允许的字符时返回空
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static string FilterCharSpace(string inputValue)
        {
            string afterFilterValue;

            // The allowed set is letters, digits, Chinese characters, hyphen, brackets, commas and
            // full stops in both ASCII and full-width forms.
            if (!Regex.IsMatch(inputValue, @"[A-Za-z0-9一-龥-()（），,.。]+"))
            {
                return "";
            }
            if (inputValue.Contains(" "))
            {
                afterFilterValue = inputValue.Replace(" ", "");
            }
            else
            {
                afterFilterValue = inputValue;
            }
            // After spaces are removed, the first allowed run must cover the whole string. "A 1"
            // passes as "A1", while "A1#" gives a run "A1" of length 2 against 3 and returns "".
            // Tabs and other whitespace are not removed, so they also reject the input.
            if (Regex.Match(afterFilterValue, @"[A-Za-z0-9一-龥-()（），,.。]+").Value.Length < afterFilterValue.Length)
            {
                return "";
            }
            else
            {
                return afterFilterValue;
            }
        }

        /// <summary>
        /// 获取第一段连续的汉字或字母
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static string FilterNumber(string inputValue)
        {

            // Example: "12张三b" gives "张三b". Digits only give "".
            if (Regex.IsMatch(inputValue, @"[一-龥a-zA-Z]+"))
            {
                return Regex.Match(inputValue, @"[一-龥a-zA-Z]+").Value;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 过滤非数字
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static string FilterTelNumber(string inputValue)
        {

            // Only the first digit run is kept, so "tel:138-1234" gives "138", not every digit.
            if (Regex.IsMatch(inputValue, @"[0-9]+"))
            {
                return Regex.Match(inputValue, @"[0-9]+").Value;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 根据正则表达式,过滤特殊字符
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static bool FilterCharFlag(string inputValue)
        {
            var afterFilterValue = inputValue;
            // Returns true as soon as one character is outside letters, digits, Chinese
            // characters, hyphen and ASCII or full-width comma. "ab,c" gives false and "ab c"
            // gives true. An empty string gives false.
            for (var i = 0; i < afterFilterValue.Length; i++)
            {
                char c = afterFilterValue[i];
                if (Regex.IsMatch(c.ToString(), @"[A-Za-z0-9一-龥-,，]+"))
                {
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 通过父id，获得所有区域
        /// </summary>
        /// <param name="areaId"></param>
        /// <returns></returns>
        public static DataTable GetAreaByParentId(decimal areaId)
        {
            DataTable result;
            DataTable table;
            using (var helper = new SqLiteHelper(GetUserCenterConnection()))
            {
                // Children are returned in SORTCODE order. With no children, the method returns
                // null rather than an empty table, so callers must check for null.
                var commandText = string.Format("SELECT {1} AS FULLNAME,{2} AS SIMPLESPELLING FROM BASEAREA WHERE PARENTID ={0} ORDER BY SORTCODE", areaId, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
                table = helper.Fill(commandText);
                if (table == null || table.Rows.Count <= 0)
                {
                    result = null;
                }
                else
                {
                    result = table;
                }
            }
            return result;
        }

        /// <summary>
        /// 获得区域的完整名
        /// </summary>
        /// <param name="areaName"></param>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public static string GetAreaFullName(string areaName, string parentId = null)
        {
            if (string.IsNullOrEmpty(areaName))
            {
                return "";
            }
            // An exact match returns the input as given, untrimmed, without a second query.
            if (GetAreaId(areaName, parentId) > decimal.Zero)
            {
                return areaName;
            }
            string result;
            using (var helper = new SqLiteHelper(GetUserCenterConnection()))
            {
                string commandText;
                if (string.IsNullOrEmpty(parentId))
                {
                    // With no parent, only top-level areas (PARENTID IS NULL) are searched.
                    // ExecuteScalar gives the first matching full name that starts with the typed
                    // text.
                    commandText = string.Format("SELECT FULLNAME FROM BASEAREA WHERE FULLNAME LIKE '{0}%' AND PARENTID IS NULL AND DELETIONSTATECODE = 0;", EscapeSqlValue(areaName.Trim()));
                }
                else
                {
                    commandText = string.Format("SELECT FULLNAME FROM BASEAREA WHERE FULLNAME LIKE '{0}%' AND PARENTID ={1} AND DELETIONSTATECODE = 0;", EscapeSqlValue(areaName.Trim()), parentId);
                }
                object obj2 = helper.ExecuteScalar(commandText);
                if (obj2 == null)
                {
                    result = "";
                }
                else
                {
                    result = obj2.ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// 初始化组件的Enable状态
        /// </summary>
        /// <param name="form"></param>
        /// <param name="isEnable"></param>
        /// <param name="isEnablePanel2"></param>
        public static void InitEnable(XtraForm form, bool isEnable = false, bool isEnablePanel2 = false)
        {
            // Only SplitContainerControl instances placed directly on the form are affected, not
            // nested ones. With the defaults, Panel1 of each container is disabled.
            foreach (var splitContainer in form.Controls.OfType<SplitContainerControl>())
            {
                if (isEnablePanel2)
                {
                    splitContainer.Panel2.Enabled = isEnable;
                }
                else
                {
                    splitContainer.Panel1.Enabled = isEnable;
                }
            }
        }


        /// <summary>
        /// 对传入的手机号码与电话号码进行模糊处理
        /// </summary>
        /// <param name="telephone"></param>
        /// <returns></returns>
        public static string FuzzyTelephone(string telephone)
        {
            // telephone must not be null. An 11-character value keeps its first 3 and last 4
            // characters: "13812345678" becomes "138****5678".
            var indexOf = telephone.IndexOf('-');
            string s;
            if (telephone.Length == 11)
            {
                return telephone.Substring(0, 3) + "****" + telephone.Substring(7, 4);
            }
            if (telephone.Contains("-"))
            {
                if (telephone.Length > 4)
                {
                    s = telephone.Substring(indexOf + 1);
                    if (s.Length > 4)
                    {
                        // The part after the first hyphen keeps its last 4 characters.
                        // "010-12345678" becomes "010-****5678", and a 7-character part becomes
                        // "0571-***4567". A part of 4 characters or fewer gives null.
                        if (s.Length - 4 == 3)
                        {
                            return telephone.Substring(0, indexOf + 1) + "***" + s.Substring(s.Length - 4);
                        }
                        return telephone.Substring(0, indexOf + 1) + "****" + s.Substring(s.Length - 4);
                    }
                }
                return null;
            }
            if (telephone.Length > 4)
            {
                // Without a hyphen, a 7-character value keeps 3 characters ("1234567" becomes
                // "123****") and other lengths above 4 keep 4. Four characters or fewer give null.
                return telephone.Substring(0, telephone.Length == 7 ? 3 : 4) + "****";
            }
            return null;
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubles single quotes so a value stays inside a quoted SQLite literal: O'Neil
            // becomes O''Neil. Null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
