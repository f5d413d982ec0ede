using System;
using System.Data;
using DevExpress.XtraEditors;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Utilities
{
    public partial class CommonValidate
    {
        /// <summary>True when the SMS balance the label shows is used up (zero or less, or not a number).</summary>
        public static bool IsArrears(LabelControl balanceLabel)
        {
            int balance;
            return !int.TryParse(balanceLabel.Text, out balance) || balance <= 0;
        }

        /// <summary>The name with all but its first character masked, e.g. 张三丰 gives 张**.</summary>
        public static string FuzzyUserName(string userName)
        {
            if (string.IsNullOrEmpty(userName) || userName.Length == 1)
            {
                return userName;
            }
            return userName.Substring(0, 1) + new string('*', userName.Length - 1);
        }

        /// <summary>
        /// True when cash on delivery is open from the sender's province to the receiver's area: a row of
        /// BASE_GOODSPAYMENT_SETTING for the sender province and the receiver province/city/county (an empty
        /// city or county in the row covers the whole province or city). goodsPayment gets that row's GOODSPAYMENT.
        /// </summary>
        public static bool CheckProvinceToProvinceGoodsPayMent(string sendProvince, string receiveProvince, string receiveCity, string receiveCounty, ref decimal goodsPayment)
        {
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                string sql = "SELECT GOODSPAYMENT FROM BASE_GOODSPAYMENT_SETTING WHERE IFNULL(DELETIONSTATECODE,0) = 0"
                    + " AND SEND_PROVINCE = @sendProvince AND RECEIVE_PROVINCE = @province"
                    + " AND (IFNULL(RECEIVE_CITY,'') = '' OR RECEIVE_CITY = @city)"
                    + " AND (IFNULL(RECEIVE_COUNTY,'') = '' OR RECEIVE_COUNTY = @county)"
                    + " ORDER BY LENGTH(IFNULL(RECEIVE_COUNTY,'')) DESC, LENGTH(IFNULL(RECEIVE_CITY,'')) DESC";
                DataTable table = helper.Fill(sql, new IDbDataParameter[]
                {
                    helper.MakeParameter("sendProvince", (sendProvince ?? string.Empty).Trim()),
                    helper.MakeParameter("province", (receiveProvince ?? string.Empty).Trim()),
                    helper.MakeParameter("city", (receiveCity ?? string.Empty).Trim()),
                    helper.MakeParameter("county", (receiveCounty ?? string.Empty).Trim())
                });
                if (table.Rows.Count == 0)
                {
                    return false;
                }
                goodsPayment = Convert.ToDecimal(table.Rows[0][0]);
                return true;
            }
        }

        /// <summary>The folder of the last Excel import (System/System/ExcelPath in the local parameter table).</summary>
        public static string GetDefaultExcelPath()
        {
            return BillHelper.GetUserParameter("ExcelPath");
        }

        /// <summary>Remembers the folder of the last Excel import.</summary>
        public static void SaveDefaultExcelPath(string filePath)
        {
            BillHelper.SetUserParameter("ExcelPath", filePath);
        }
    }
}
