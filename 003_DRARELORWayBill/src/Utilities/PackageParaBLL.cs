namespace DRARELOR.WayBill.Utilities
{
    /// <summary>Where the client keeps its data: the local bill database and the bill service address.</summary>
    public class PackageParaBLL
    {
        /// <summary>Connection of the local bill database (DRARELOR.Bill.db).</summary>
        public string OtherSqliteFileName
        {
            get { return DrarelorDataBaseUtil.DrarelorBillSqliteConnection; }
        }

        /// <summary>The bill service the customer search posts to.</summary>
        public string WebServiceUrl
        {
            get { return DrarelorInterfaceUrlUtil.BillUrl; }
        }
    }
}
