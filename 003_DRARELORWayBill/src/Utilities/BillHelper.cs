using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Media;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// Bill-code rules and local bill housekeeping used by the entry and import forms.
    /// The rules are regular expressions kept as system parameters (SystemParameter, category System,
    /// id DRARELOR) in the user-center database; a code matches a kind when it matches that kind's rule.
    /// </summary>
    public class BillHelper
    {
        private static readonly Dictionary<string, string> ParameterCache = new Dictionary<string, string>();

        /// <summary>
        /// Value of the system parameter System/DRARELOR/parameterCode ("" when missing).
        /// With useCache the first value read is kept for the rest of the run.
        /// </summary>
        public static string GetParameter(string parameterCode, bool useCache)
        {
            lock (ParameterCache)
            {
                string value;
                if (useCache && ParameterCache.TryGetValue(parameterCode, out value))
                {
                    return value;
                }
                var manager = new BaseParameterManager(new SqLiteHelper(BaseSystemInfo.UserCenterDbConnection), BaseSystemInfo.UserInfo, "SystemParameter");
                value = manager.GetParameterByKey("SystemParameter", "System", "DRARELOR", parameterCode) ?? string.Empty;
                if (useCache && !string.IsNullOrEmpty(value))
                {
                    ParameterCache[parameterCode] = value;
                }
                return value;
            }
        }

        /// <summary>A user setting kept in the local bill database's BaseParameter table (User/DRARELOR/code; null when never saved).</summary>
        public static string GetUserParameter(string parameterCode)
        {
            var manager = new BaseParameterManager(new SqLiteHelper(CommonValidate.GetBillSqliteConnection()), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);
            return manager.GetParameter(BaseParameterEntity.TableName, "User", "DRARELOR", parameterCode);
        }

        /// <summary>Saves a user setting into the local bill database's BaseParameter table.</summary>
        public static void SetUserParameter(string parameterCode, string value)
        {
            var manager = new BaseParameterManager(new SqLiteHelper(CommonValidate.GetBillSqliteConnection()), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);
            manager.SetParameter("User", "DRARELOR", parameterCode, value ?? string.Empty);
        }

        public static string GetBillRule() { return GetParameter("AllBillRule", true); }
        public static string GetReturnBillRule() { return GetParameter("ReturnBillRule", true); }
        public static string GetToBillRule() { return GetParameter("ToBillRule", true); }
        public static string GetGoodsPayBillRule() { return GetParameter("GoodsPay", true); }
        public static string GetElecBillRule() { return GetParameter("ElecBill", true); }
        public static string GetDangDangBillRule() { return GetParameter("DangDangBillRule", true); }
        public static string GetJalvoVoBillRule() { return GetParameter("JalvoVoBillRule", true); }
        public static string GetMobileRule() { return GetParameter("MobilePhoneRule", false); }
        public static string GetPhoneRule() { return GetParameter("PhoneRule", false); }

        /// <summary>Insured-value rule: SupValueTwo (10000) when two, else SupValueOne (5000).</summary>
        public static string GetStoreBillRule(bool two) { return GetParameter(two ? "SupValueTwo" : "SupValueOne", true); }

        public static bool IsToPayBillCode(string billCode) { return CommonValidate.IsBillRule(billCode, GetToBillRule()); }
        public static bool IsToPaymentBillCode(string billCode) { return IsToPayBillCode(billCode); }
        public static bool IsCodBillCode(string billCode) { return CommonValidate.IsBillRule(billCode, GetGoodsPayBillRule()); }
        public static bool IsGoodsPayMent(string billCode) { return IsCodBillCode(billCode); }
        public static bool IsDangDangBillCode(string billCode) { return CommonValidate.IsBillRule(billCode, GetDangDangBillRule()); }
        public static bool IsBagBill(string billCode) { return CommonValidate.IsBillRule(billCode, GetParameter("BagBillRule", true)); }

        /// <summary>Electronic (e-waybill) code by the published ElecBill rule.</summary>
        public static bool IsElecBill(string billCode) { return CommonValidate.IsBillRule(billCode, GetElecBillRule()); }
        public static bool IsElectronicBillCode(string billCode) { return IsElecBill(billCode); }

        /// <summary>Electronic code inside the company's own number range (ElecBillRange).</summary>
        public static bool IsElectronicBillRange(string billCode) { return CommonValidate.IsBillRule(billCode, GetParameter("ElecBillRange", true)); }
        public static bool IsElecBillInternal(string billCode) { return IsElecBill(billCode) && IsElectronicBillRange(billCode); }

        /// <summary>Electronic code of the newer numbering (NewElecBillRule).</summary>
        public static bool IsNewElectronicBillCode(string billCode) { return CommonValidate.IsBillRule(billCode, GetParameter("NewElecBillRule", true)); }

        /// <summary>
        /// True when freight-collect (to-pay) is open for the receiver's area: a row of
        /// BASE_GOODSPAYMENT_SETTING for the province/city/county (an empty city or county in the row
        /// covers the whole province or city). maxToPayment gets that row's GOODSPAYMENT.
        /// </summary>
        public static bool IsOpenToPayment(string province, string city, string county, ref decimal maxToPayment)
        {
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                string sql = "SELECT GOODSPAYMENT FROM BASE_GOODSPAYMENT_SETTING WHERE IFNULL(DELETIONSTATECODE,0) = 0"
                    + " AND RECEIVE_PROVINCE = @province"
                    + " AND (IFNULL(RECEIVE_CITY,'') = '' OR RECEIVE_CITY = @city)"
                    + " AND (IFNULL(RECEIVE_COUNTY,'') = '' OR RECEIVE_COUNTY = @county)"
                    + " ORDER BY LENGTH(IFNULL(RECEIVE_COUNTY,'')) DESC, LENGTH(IFNULL(RECEIVE_CITY,'')) DESC";
                DataTable table = helper.Fill(sql, new IDbDataParameter[]
                {
                    helper.MakeParameter("province", (province ?? string.Empty).Trim()),
                    helper.MakeParameter("city", (city ?? string.Empty).Trim()),
                    helper.MakeParameter("county", (county ?? string.Empty).Trim())
                });
                if (table.Rows.Count == 0)
                {
                    return false;
                }
                maxToPayment = Convert.ToDecimal(table.Rows[0][0]);
                return true;
            }
        }

        /// <summary>The sub-bills of the given bills (of all bills for null), from the local bill database.</summary>
        public static DataTable GetBillSubTable(string[] billCodes)
        {
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                // no codes (null): every sub-bill, as the lists that show them under their bills ask for
                if (billCodes == null) return Named(helper.Fill("SELECT * FROM " + DRARELOR_BILL_SUBEntity.TableName));
                var names = billCodes.Select((c, i) => "@c" + i).ToArray();
                string sql = string.Format("SELECT * FROM {0} WHERE {1} IN ({2})", DRARELOR_BILL_SUBEntity.TableName, DRARELOR_BILL_SUBEntity.FieldBILL_CODE, names.Length == 0 ? "''" : string.Join(",", names));
                return Named(helper.Fill(sql, billCodes.Select((c, i) => helper.MakeParameter("c" + i, c)).ToArray()));
            }
        }

        /// <summary>The sub-bill table under the name the lists relate it by (table2Name).</summary>
        private static DataTable Named(DataTable table)
        {
            table.TableName = "table2Name";
            return table;
        }

        /// <summary>Deletes the bills and their messages from the local bill database; true when a bill was deleted.</summary>
        public static bool DeleteBills(string[] billCodes)
        {
            return DeleteByCodes(DrarelorDataBaseUtil.DrarelorBillSqliteConnection, billCodes, DRARELOR_BILLEntity.TableName, DRARELOR_BILL_MESSAGEEntity.TableName) > 0;
        }

        /// <summary>Deletes the sub-bills of the bills from the local bill database.</summary>
        public static void DeleteBillSubs(string[] billCodes)
        {
            DeleteByCodes(DrarelorDataBaseUtil.DrarelorBillSqliteConnection, billCodes, DRARELOR_BILL_SUBEntity.TableName);
        }

        /// <summary>Number of bills entered and kept in the local bill database.</summary>
        public static int GetBillCount()
        {
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                return Convert.ToInt32(helper.ExecuteScalar("SELECT COUNT(*) FROM " + DRARELOR_BILLEntity.TableName));
            }
        }

        /// <summary>
        /// The server's time as text, from the user center (LogOnService.ashx, function GetServerDateTime);
        /// "" when the server can't be asked.
        /// </summary>
        public static string GetServerDataTime()
        {
            try
            {
                using (var client = new System.Net.WebClient())
                {
                    return client.DownloadString(BaseSystemInfo.WebHost + "UserCenterV42/LogOnService.ashx?function=GetServerDateTime");
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>Deletes from the backup database the bills backed up more than 30 days ago.</summary>
        public static void DeleteBackUpBill()
        {
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection))
            {
                string limit = DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd HH:mm:ss");
                foreach (string table in new[] { DRARELOR_BILLEntity.TableName, DRARELOR_BILL_MESSAGEEntity.TableName })
                {
                    if (DbLogic.Exists(helper, table))
                    {
                        helper.ExecuteNonQuery("DELETE FROM " + table + " WHERE CREATEON < @limit", new IDbDataParameter[] { helper.MakeParameter("limit", limit) });
                    }
                }
            }
        }

        /// <summary>Sound played after a successful scan or save.</summary>
        public static void PlaySuccessSound()
        {
            SystemSounds.Asterisk.Play();
        }

        private static int DeleteByCodes(string connection, string[] billCodes, params string[] tables)
        {
            if (billCodes == null || billCodes.Length == 0)
            {
                return 0;
            }
            int count = 0;
            using (var helper = new SqLiteHelper(connection))
            {
                var names = billCodes.Select((c, i) => "@c" + i).ToArray();
                foreach (string table in tables)
                {
                    int n = helper.ExecuteNonQuery(string.Format("DELETE FROM {0} WHERE BILL_CODE IN ({1})", table, string.Join(",", names)),
                        billCodes.Select((c, i) => helper.MakeParameter("c" + i, c)).ToArray());
                    if (count == 0)
                    {
                        count = n;
                    }
                }
            }
            return count;
        }
    }
}
