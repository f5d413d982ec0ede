/*
 * Wraps strongly typed calls behind static methods that take and return object, so a caller can
 * chain them without naming the concrete types. Each method casts its arguments to one concrete
 * type and forwards a single call, property read or assignment, returning the result unchanged or
 * boxed. No state is kept between calls, so they may run in any order; the only link is the caller
 * handing one result (for example a Match from MatchRegex) into another (GetCaptureValue). An
 * argument of the wrong type throws InvalidCastException at the cast, before any work is done.
 */
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Server.Basic.Request;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using static DRARELOR.WayBill.Model.DrarelorInterfaceReturnValue;
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 校验工具
    /// </summary>
    public partial class CommonValidate
    {
        /// <summary>
        /// 设置面单类型
        /// </summary>
        internal static void SetBillType(object entity, object type)
        {
            ((TAB_TAOBAO_BILLEntity)entity).TYPE = (string)type;
        }

        /// <summary>
        /// 转换为数值
        /// </summary>
        internal static decimal ToDecimal(object value)
        {
            // The conversion rule belongs to BaseBusinessLogic.ConvertToDecimal; ToDecimalValue
            // below goes through Convert.ToDecimal instead, so the two are not interchangeable.
            return BaseBusinessLogic.ConvertToDecimal(value);
        }

        /// <summary>
        /// 添加列
        /// </summary>
        internal static object AddColumn(object columns, object columnName)
        {
            // DataColumnCollection.Add(string) creates a string-typed column and throws
            // DuplicateNameException if the name is already in the table; the new DataColumn is
            // returned as object.
            return ((DataColumnCollection)columns).Add((string)columnName);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        internal static object QueryByWhere(object manager, object where, object parameters, object order)
        {
            // The where text, parameter array and order text reach GetDataTableByWhere as given; a
            // null parameters argument casts to a null array without error.
            return ((BaseManager)manager).GetDataTableByWhere((string)where, (IDbDataParameter[])parameters, (string)order);
        }

        /// <summary>
        /// 设置收货数量
        /// </summary>
        internal static void SetEnterCount(object log, decimal value)
        {
            ((DRARELOR_ENTER_BILL_LOGEntity)log).ENTER_COUNT = value;
        }

        /// <summary>
        /// 设置收货日期
        /// </summary>
        internal static void SetEnterDate(object log, DateTime value)
        {
            ((DRARELOR_ENTER_BILL_LOGEntity)log).ENTER_DATE = value;
        }

        /// <summary>
        /// 设置创建时间
        /// </summary>
        internal static void SetCreateOn(object log, DateTime value)
        {
            ((DRARELOR_ENTER_BILL_LOGEntity)log).CreateOn = value;
        }

        /// <summary>
        /// 设置创建网点
        /// </summary>
        internal static void SetCreateSite(object log, object site)
        {
            ((DRARELOR_ENTER_BILL_LOGEntity)log).CREATESITE = (string)site;
        }

        /// <summary>
        /// 设置创建人
        /// </summary>
        internal static void SetCreateUserName(object log, object userName)
        {
            ((DRARELOR_ENTER_BILL_LOGEntity)log).CREATEUSERNAME = (string)userName;
        }

        /// <summary>
        /// 增加收货明细
        /// </summary>
        internal static bool InsertEnterLog(object log)
        {
            // The result comes entirely from InsertEnterCount of this class.
            return InsertEnterCount((DRARELOR_ENTER_BILL_LOGEntity)log);
        }

        /// <summary>
        /// 按单号更新面单
        /// </summary>
        internal static int UpdateBillById(object manager, object entity, object billCode)
        {
            // The entity and the bill code are passed straight to UpdateObjectById, and its int
            // result is returned unchanged.
            return ((DRARELOR_BILLManager)manager).UpdateObjectById((DRARELOR_BILLEntity)entity, (string)billCode);
        }

        /// <summary>
        /// 按单号更新面单消息
        /// </summary>
        internal static int UpdateMessageByCode(object manager, object entity, object db)
        {
            // The caller's IDbHelper is passed through as the helper the update uses.
            return ((DRARELOR_BILL_MESSAGEManager)manager).UpdateByCode((DRARELOR_BILL_MESSAGEEntity)entity, (IDbHelper)db);
        }

        /// <summary>
        /// 获取用户名
        /// </summary>
        internal static object GetUserName(object userInfo)
        {
            // A null userInfo passes the cast but throws NullReferenceException on the property
            // read.
            return ((BaseUserInfo)userInfo).UserName;
        }

        /// <summary>
        /// 序列化为JSON
        /// </summary>
        internal static object SerializeToJson(object value)
        {
            // Uses JsonConvert default settings; a null value serializes to the text null.
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// 替换文本
        /// </summary>
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // string.Replace swaps every ordinal, case-sensitive occurrence, e.g. "A-B-C" with "-"
            // to "" gives "ABC"; an empty oldValue throws ArgumentException.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// 面单接口地址
        /// </summary>
        internal static object GetBillUrl()
        {
            // Reads the static BillUrl on every call, with nothing cached here.
            return DrarelorInterfaceUrlUtil.BillUrl;
        }

        /// <summary>
        /// 面单接口签名
        /// </summary>
        internal static object GetBillInterfaceSign()
        {
            // Read fresh on each call, like GetBillUrl.
            return DrarelorInterfaceUrlUtil.BillInterfaceSign;
        }

        /// <summary>
        /// 格式化文本
        /// </summary>
        internal static object FormatText(object format, object arg0, object arg1)
        {
            // Only {0} and {1} can be filled; "{0}/{1}" with 3 and 5 gives "3/5", while a {2} in
            // the format throws FormatException.
            return string.Format((string)format, arg0, arg1);
        }

        /// <summary>
        /// 设置表名
        /// </summary>
        internal static void SetTableName(object table, object tableName)
        {
            ((DataTable)table).TableName = (string)tableName;
        }

        /// <summary>
        /// 转换为数值
        /// </summary>
        internal static decimal ToDecimalValue(object value)
        {
            // Convert.ToDecimal returns 0 for null, parses strings with the current culture and
            // throws on values it cannot convert.
            return Convert.ToDecimal(value);
        }

        /// <summary>
        /// 获取视图对应的表
        /// </summary>
        internal static object GetDataViewTable(object view)
        {
            // Returns the whole underlying table, so any row filter or sort on the view does not
            // apply to the result.
            return ((DataView)view).Table;
        }

        /// <summary>
        /// 按条件筛选行
        /// </summary>
        internal static object SelectRows(object table, object filter)
        {
            // The filter uses DataTable expression syntax, such as TYPE = '1'; the DataRow array
            // is empty when nothing matches.
            return ((DataTable)table).Select((string)filter);
        }

        /// <summary>
        /// 填充数据
        /// </summary>
        internal static object FillTable(object manager, object commandText)
        {
            // Fill's result is returned boxed, so the caller must cast it back.
            return ((BaseManager)manager).Fill((string)commandText);
        }

        /// <summary>
        /// 转换为整数
        /// </summary>
        internal static int ParseInt(object value)
        {
            // int.Parse accepts surrounding whitespace, so " 42 " gives 42; empty or non-numeric
            // text throws FormatException, and values beyond the int range throw
            // OverflowException.
            return int.Parse((string)value);
        }

        /// <summary>
        /// JSON反序列化
        /// </summary>
        internal static object DeserializeFromJson(object json, Type type)
        {
            // The type argument decides the runtime type, which the caller casts to afterwards,
            // for example ExistServerBillReturn before GetStatusCode.
            return JsonConvert.DeserializeObject((string)json, type);
        }

        /// <summary>
        /// 获取返回状态码
        /// </summary>
        internal static object GetStatusCode(object result)
        {
            // Returns the statusCode field boxed.
            return ((ExistServerBillReturn)result).statusCode;
        }

        /// <summary>
        /// 文本是否相等
        /// </summary>
        internal static bool AreEqual(object left, object right)
        {
            // Casting both sides to string makes == compare values, ordinal and case-sensitive,
            // rather than object references; two nulls count as equal.
            return (string)left == (string)right;
        }

        /// <summary>
        /// 获取返回结果标识
        /// </summary>
        internal static object GetResultFlag(object result)
        {
            // Returns the flag field boxed.
            return ((resultBillCode)result).flag;
        }

        /// <summary>
        /// 去除首尾空白
        /// </summary>
        internal static object TrimText(object text)
        {
            // Removes Unicode whitespace at both ends, so text of only spaces becomes empty.
            return ((string)text).Trim();
        }

        /// <summary>
        /// 获取控件文本
        /// </summary>
        internal static object GetControlText(object control)
        {
            // Reads Control.Text.
            return ((Control)control).Text;
        }

        /// <summary>
        /// 过滤字符
        /// </summary>
        internal static string FilterChars(object text)
        {
            // The filtering rule is FilterChar's; this only casts and forwards.
            return FilterChar((string)text);
        }

        /// <summary>
        /// 过滤数字
        /// </summary>
        internal static string FilterNumbers(object text)
        {
            // The filtering rule is FilterNumber's; this only casts and forwards.
            return FilterNumber((string)text);
        }

        /// <summary>
        /// 设置控件文本
        /// </summary>
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// 滚动到光标处
        /// </summary>
        internal static void ScrollTextToCaret(object textEdit)
        {
            ((TextEdit)textEdit).ScrollToCaret();
        }

        /// <summary>
        /// 是否包含文本
        /// </summary>
        internal static bool ContainsText(object text, object value)
        {
            // Ordinal, case-sensitive search; an empty value always returns true.
            return ((string)text).Contains((string)value);
        }

        /// <summary>
        /// 正则匹配
        /// </summary>
        internal static object MatchRegex(object input, object pattern)
        {
            // Always returns a Match, even with no hit, in which case Success is false and Value
            // is empty, so GetCaptureValue can read it either way.
            return Regex.Match((string)input, (string)pattern);
        }

        /// <summary>
        /// 获取匹配值
        /// </summary>
        internal static object GetCaptureValue(object capture)
        {
            // Works for Match and Group too, because both derive from Capture.
            return ((Capture)capture).Value;
        }

        /// <summary>
        /// 获取指定位置的字符
        /// </summary>
        internal static char GetCharAt(object text, int index)
        {
            // "AB" at index 1 gives 'B'; an index outside the text throws
            // IndexOutOfRangeException.
            return ((string)text)[index];
        }

        /// <summary>
        /// 是否大于
        /// </summary>
        internal static bool IsGreaterThan(decimal left, decimal right)
        {
            // Strict comparison: equal values return false.
            return left > right;
        }

        /// <summary>
        /// 获取子控件
        /// </summary>
        internal static object GetControls(object control)
        {
            // The collection is live, so later additions or removals on the control show up
            // through it.
            return ((Control)control).Controls;
        }

        /// <summary>
        /// 获取第二面板
        /// </summary>
        internal static object GetSplitPanel2(object splitContainer)
        {
            // Returns the second panel of the SplitContainerControl.
            return ((SplitContainerControl)splitContainer).Panel2;
        }

        /// <summary>
        /// 设置控件是否可用
        /// </summary>
        internal static void SetEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        /// <summary>
        /// 获取第一面板
        /// </summary>
        internal static object GetSplitPanel1(object splitContainer)
        {
            // Returns the first panel of the SplitContainerControl.
            return ((SplitContainerControl)splitContainer).Panel1;
        }

        /// <summary>
        /// 截取指定长度的文本
        /// </summary>
        internal static object SubstringRange(object text, int startIndex, int length)
        {
            // "ABCDE" from 1 for 3 gives "BCD"; a start plus length beyond the text throws
            // ArgumentOutOfRangeException.
            return ((string)text).Substring(startIndex, length);
        }

        /// <summary>
        /// 查找字符位置
        /// </summary>
        internal static int IndexOfChar(object text, char value)
        {
            // Returns -1 when the character is absent, and passing that on to SubstringFrom would
            // throw.
            return ((string)text).IndexOf(value);
        }

        /// <summary>
        /// 从指定位置截取文本
        /// </summary>
        internal static object SubstringFrom(object text, int startIndex)
        {
            // "ABCDE" from 2 gives "CDE"; a start equal to the length gives an empty string.
            return ((string)text).Substring(startIndex);
        }

        /// <summary>
        /// 正则是否匹配
        /// </summary>
        internal static bool IsRegexMatch(object regex, object input)
        {
            // Takes a built Regex rather than pattern text, unlike MatchRegex.
            return ((Regex)regex).IsMatch((string)input);
        }

        /// <summary>
        /// 整数转换为数值
        /// </summary>
        internal static decimal IntToDecimal(int value)
        {
            // Exact, since every int fits in decimal.
            return value;
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        internal static int SetParameter2(object manager, object tableName, object categoryId, object parameterId, object parameterCode, object parameterContent)
        {
            // Returns SetParameter's int result; GetParameter3 takes the same first four
            // arguments, so reading a value back means passing them unchanged.
            return ((BaseParameterManager)manager).SetParameter((string)tableName, (string)categoryId, (string)parameterId, (string)parameterCode, (string)parameterContent);
        }

        /// <summary>
        /// 读取参数
        /// </summary>
        internal static object GetParameter3(object manager, object tableName, object categoryId, object parameterId, object parameterCode)
        {
            // Returns GetParameter's result boxed.
            return ((BaseParameterManager)manager).GetParameter((string)tableName, (string)categoryId, (string)parameterId, (string)parameterCode);
        }

        /// <summary>
        /// 设置查询的组织ID
        /// </summary>
        internal static void SetRequestId(object request, long id)
        {
            ((BasicOrganizeeQueryByIdRequest)request).Id = id;
        }
    }
}
