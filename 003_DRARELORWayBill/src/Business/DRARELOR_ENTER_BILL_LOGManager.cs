using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// 录单数量日志
    /// 表DRARELOR_ENTER_BILL_LOG的管理，ID自增。
    /// </summary>
    public class DRARELOR_ENTER_BILL_LOGManager : BaseManager, IBaseManager
    {
        public DRARELOR_ENTER_BILL_LOGManager(IDbHelper dbHelper)
        {
            DbHelper = dbHelper;
            CurrentTableName = DRARELOR_ENTER_BILL_LOGEntity.TableName;
            PrimaryKey = DRARELOR_ENTER_BILL_LOGEntity.FieldID;
        }

        /// <summary>增加一条日志，返回新记录的标识（失败为空）。</summary>
        public string Add(DRARELOR_ENTER_BILL_LOGEntity entity, bool identity = true, bool returnId = true)
        {
            Identity = identity;
            ReturnId = returnId;
            SQLBuilder sb = new SQLBuilder(DbHelper, Identity, ReturnId);
            sb.BeginInsert(CurrentTableName, PrimaryKey);
            EntityColumns.Set(sb, entity, PrimaryKey);
            object id = sb.EndInsert();
            return id == null ? string.Empty : id.ToString();
        }
    }
}
