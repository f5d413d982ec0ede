using DotNet.Utilities;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Business
{
    public partial class DrarelorBigGoodsManager
    {
        /// <summary>A manager of the big-goods table on the given database.</summary>
        public DrarelorBigGoodsManager(IDbHelper dbHelper) : base(dbHelper)
        {
            CurrentTableName = DrarelorBigGoodsEntity.TableName;
            PrimaryKey = "BILL_CODE";
        }
    }
}
