using System;
using System.Data;
using System.Linq;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Utilities
{
    // The day's row of the enter-bill log, as the image-entry forms read and start it.
    public partial class CommonValidate
    {
        /// <summary>On the first entry of a day, start the day's row (UpdateEnterCountByDate then adds to it).</summary>
        public static void EnsureTodayEnterLog()
        {
            if (!Exsit(null))
            {
                InsertEnterCount(new DRARELOR_ENTER_BILL_LOGEntity { ENTER_COUNT = 0, ENTER_DATE = DateTime.Now.Date, CREATESITE = BaseSystemInfo.UserInfo.CompanyCode, CreateOn = DateTime.Now, CREATEUSERNAME = BaseSystemInfo.UserInfo.RealName });
            }
        }

        /// <summary>Bills entered today at the user's site.</summary>
        public static int GetTodayEnterCount()
        {
            string today = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
            DataTable dt = InitEnterReportData(today, today);
            return dt == null ? 0 : dt.Rows.Cast<DataRow>().Sum(dr => Convert.ToInt32(dr["BillCount"]));
        }
    }
}
