using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Business
{
    public partial class DRARELOR_BILL_PICTUREManager
    {
        /// <summary>A manager of the bill-picture table on the given database.</summary>
        public DRARELOR_BILL_PICTUREManager(IDbHelper dbHelper) : base(dbHelper)
        {
            CurrentTableName = DRARELOR_BILL_PICTUREEntity.TableName;
            PrimaryKey = "BILL_CODE";
        }

        /// <summary>Records the upload state text of a bill's picture (same as UpdateLocalBillPictureState).</summary>
        public void UpdataPictureStatus(string billCode, string message)
        {
            UpdateLocalBillPictureState(billCode, message);
        }
    }
}
