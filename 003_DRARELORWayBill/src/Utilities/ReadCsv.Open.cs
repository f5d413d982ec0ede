using System.Data;

namespace DRARELOR.WayBill.Utilities
{
    public partial class ReadCsv
    {
        /// <summary>Reads the file (same as CreateTable).</summary>
        public void Open() { CreateTable(); }

        /// <summary>The table read by Open.</summary>
        public DataTable ToDataTable() { return GetResoultTable(); }
    }
}
