using System.Collections.Generic;
using System.Linq;
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// 运单消息（短信订阅）
    /// 表DRARELOR_BILL_MESSAGE的管理，以运单号定位。
    /// </summary>
    public class DRARELOR_BILL_MESSAGEManager : BaseManager, IBaseManager
    {
        public DRARELOR_BILL_MESSAGEManager()
        {
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DRARELOR_BILL_MESSAGEEntity.TableName;
            }
            PrimaryKey = "ID";
        }

        public DRARELOR_BILL_MESSAGEManager(IDbHelper dbHelper) : this()
        {
            DbHelper = dbHelper;
        }

        /// <summary>增加一条运单消息（db 为当前事务所用的连接）；返回影响行数。</summary>
        public int AddBillMessage(DRARELOR_BILL_MESSAGEEntity entity, SqLiteHelper db)
        {
            if (entity == null)
            {
                return 0;
            }
            SQLBuilder sb = new SQLBuilder(db);
            sb.BeginInsert(CurrentTableName, PrimaryKey);
            // Unset (null) values are left out, so the table's defaults apply to them.
            EntityColumns.Set(sb, entity, EntityColumns.Values(entity).Where(c => c.Value == null).Select(c => c.Key).Concat(new[] { "ID" }).ToArray());
            return sb.EndInsert() == null ? 0 : 1;
        }

        /// <summary>按运单号更新运单消息。</summary>
        public int UpdateByCode(DRARELOR_BILL_MESSAGEEntity entity, IDbHelper db)
        {
            SQLBuilder sb = new SQLBuilder(db);
            sb.BeginUpdate(CurrentTableName);
            EntityColumns.Set(sb, entity, "ID", DRARELOR_BILL_MESSAGEEntity.FieldBILL_CODE);
            sb.SetWhere(DRARELOR_BILL_MESSAGEEntity.FieldBILL_CODE, entity.BILL_CODE);
            return sb.EndUpdate();
        }

        /// <summary>按运单号更新运单消息（db 为当前事务所用的连接）。</summary>
        public int Update(DRARELOR_BILL_MESSAGEEntity entity, IDbHelper db)
        {
            return UpdateByCode(entity, db);
        }

        /// <summary>按运单号更新运单消息（db 为当前事务所用的连接）。</summary>
        public int UpdateBillMessage(DRARELOR_BILL_MESSAGEEntity entity, IDbHelper db)
        {
            return UpdateByCode(entity, db);
        }
    }
}
