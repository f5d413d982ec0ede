using System.Data;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>Customer look-ups of the entry window.</summary>
    internal static class Bll
    {
        /// <summary>The local customers with this mobile number (or, when mobile is null, this landline).</summary>
        internal static DataTable SmsQueryFromSender(string mobile, string phone)
        {
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                string field = mobile != null ? BASECUSTOMEREntity.FieldCUSTOMER_MOBILE : BASECUSTOMEREntity.FieldCUSTOMER_PHONE;
                return helper.Fill(string.Format("SELECT * FROM {0} WHERE {1} = @value", BASECUSTOMEREntity.TableName, field),
                    new System.Data.IDbDataParameter[] { helper.MakeParameter("value", mobile ?? phone) });
            }
        }
    }
}
