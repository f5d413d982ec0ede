using System;
using System.Data;
using System.Linq;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Utilities
{
    // The day's entered count of the enter-bill log, as the image-entry forms show it (CheckFirtEnterForToday starts the row).
    public partial class CommonValidate
    {
        /// <summary>Bills entered today at the user's site.</summary>
        public static int GetTodayEnterCount()
        {
            string today = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
            DataTable dt = InitEnterReportData(today, today);
            return dt == null ? 0 : dt.Rows.Cast<DataRow>().Sum(dr => Convert.ToInt32(dr["BillCount"]));
        }
    }
}
