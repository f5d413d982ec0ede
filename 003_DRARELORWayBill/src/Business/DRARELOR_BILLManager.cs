using System.Collections.Generic;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// 物流运单
    /// 表DRARELOR_BILL的管理:增改删查，以运单号为主键。
    /// </summary>
    public class DRARELOR_BILLManager : BaseManager, IBaseManager
    {
        public DRARELOR_BILLManager()
        {
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DRARELOR_BILLEntity.TableName;
            }
            PrimaryKey = DRARELOR_BILLEntity.FieldBILL_CODE;
        }

        public DRARELOR_BILLManager(IDbHelper dbHelper) : this()
        {
            DbHelper = dbHelper;
        }

        /// <summary>增加一条运单。</summary>
        public string Add(DRARELOR_BILLEntity entity, bool identity = false, bool returnId = false)
        {
            Identity = identity;
            ReturnId = returnId;
            return AddObject(entity);
        }

        /// <summary>更改运单（按运单号）。</summary>
        public int Update(DRARELOR_BILLEntity entity)
        {
            return UpdateObjectById(entity, DRARELOR_BILLEntity.FieldBILL_CODE);
        }

        public DRARELOR_BILLEntity GetObject(string id)
        {
            return BaseEntity.Create<DRARELOR_BILLEntity>(GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id), 0, null));
        }

        public string AddObject(DRARELOR_BILLEntity entity)
        {
            SQLBuilder sb = new SQLBuilder(DbHelper, Identity, ReturnId);
            sb.BeginInsert(CurrentTableName, PrimaryKey);
            EntityColumns.Set(sb, entity);
            sb.EndInsert();
            return entity.BILL_CODE ?? string.Empty;
        }

        /// <summary>更新运单，以 field 列等于运单号定位记录。</summary>
        public int UpdateObjectById(DRARELOR_BILLEntity entity, string field)
        {
            SQLBuilder sb = new SQLBuilder(DbHelper);
            sb.BeginUpdate(CurrentTableName);
            EntityColumns.Set(sb, entity, DRARELOR_BILLEntity.FieldBILL_CODE);
            sb.SetWhere(field, entity.BILL_CODE);
            return sb.EndUpdate();
        }

        public int Delete(string id)
        {
            return Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
    }
}
