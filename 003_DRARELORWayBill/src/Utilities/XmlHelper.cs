namespace DRARELOR.WayBill
{
    /// <summary>Where the form's local settings (BaseParameter) and picture rows live: the bill database.</summary>
    public static class XmlHelper
    {
        public static string GetLocalDB()
        {
            return DRARELOR.WayBill.Utilities.DrarelorDataBaseUtil.DrarelorBillSqliteConnection;
        }
    }
}
