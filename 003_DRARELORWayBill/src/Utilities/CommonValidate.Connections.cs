using System;
using System.Data;
using System.Text;
using DotNet.Utilities;
using Newtonsoft.Json;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// The one-call wrappers the other CommonValidate files use (connections, current user, JSON, logging).
    /// </summary>
    public partial class CommonValidate
    {
        /// <summary>Module name written with the errors of this class.</summary>
        internal const string ModuleBase = "CommonValidate";

        internal static BaseUserInfo GetSystemUserInfo()
        {
            return BaseSystemInfo.UserInfo;
        }

        internal static string GetBillSqliteConnection()
        {
            return DrarelorDataBaseUtil.DrarelorBillSqliteConnection;
        }

        internal static string GetBillPictureSqliteConnection()
        {
            return DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection;
        }

        internal static string GetUserCenterConnection()
        {
            return BaseSystemInfo.UserCenterDbConnection;
        }

        internal static string GetCompanyName(BaseUserInfo userInfo)
        {
            return userInfo.CompanyName;
        }

        internal static string GetNickName(BaseUserInfo userInfo)
        {
            return userInfo.NickName;
        }

        internal static string GetOpenId(BaseUserInfo userInfo)
        {
            return userInfo.OpenId;
        }

        internal static Encoding GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        internal static dynamic DeserializeJsonObject(string json)
        {
            return JsonConvert.DeserializeObject(json);
        }

        internal static void WriteLogException(Exception ex)
        {
            LogUtil.WriteException(ex);
        }

        /// <summary>The sub-bills of the given bills in the local bill database.</summary>
        internal static DataTable GetLocalSubBill(string[] billCodes)
        {
            return BillHelper.GetBillSubTable(billCodes);
        }

        /// <summary>Posts the request to the bill interface with the message type and returns its data as a table.</summary>
        internal static object GetJavaDynamicData(object request, string msgType)
        {
            return JavaInterface.GetDynamicData(request, msgType);
        }
    }
}
