using System;
using System.Collections.Generic;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Business
{
	/// <summary>
	/// BASE_GOODSPAYMENT_SETTING
	/// </summary>
    public class BASE_GOODSPAYMENT_SETTINGManager : BaseManager, IBaseManager
    {
		#region 构造函数
        public BASE_GOODSPAYMENT_SETTINGManager()
        {
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = BASE_GOODSPAYMENT_SETTINGEntity.TableName;
            }
            PrimaryKey = "ID";

			if (dbHelper == null)
				dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterDbConnection);
        }

        /// <summary>
        /// This overload chains to the parameterless constructor for PrimaryKey and dbHelper, then
        /// sets the given table name.
        /// </summary>
        public BASE_GOODSPAYMENT_SETTINGManager(string tableName)
            : this()
        {
            CurrentTableName = tableName;
        }
		#endregion

        #region 添加带主键BASE_GOODSPAYMENT_SETTING
        /// <summary>
        /// Identity and ReturnId are stored on the manager, so they stay in effect for later
        /// AddObject calls on the same instance.
        /// </summary>
        public string Add(BASE_GOODSPAYMENT_SETTINGEntity entity, bool identity = false, bool returnId = false)
        {
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }
        #endregion

        #region 修改BASE_GOODSPAYMENT_SETTING
        public int Update(BASE_GOODSPAYMENT_SETTINGEntity entity)
        {
            return this.UpdateObject(entity);
        }
        #endregion

        #region 获取BASE_GOODSPAYMENT_SETTING实体
        public BASE_GOODSPAYMENT_SETTINGEntity GetObject(string id)
        {
            return BaseEntity.Create<BASE_GOODSPAYMENT_SETTINGEntity>(this.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id)));
        }
        #endregion

        #region 添加BASE_GOODSPAYMENT_SETTING
        /// <summary>
        /// 添加BASE_GOODSPAYMENT_SETTING
        /// </summary>
        public string AddObject(BASE_GOODSPAYMENT_SETTINGEntity entity)
        {
            // Taken from the entity before the insert; this is the return value unless the SQL
            // Server/Access branch below replaces it.
            string primaryKeyValue = entity.ID.ToString();
            //添加主表
            SQLBuilder sb = new SQLBuilder(this.DbHelper, Identity, ReturnId);
            sb.BeginInsert(CurrentTableName, PrimaryKey);

            // Without Identity the caller owns the key: entity.ID is written as is, and nothing is
            // read back.
            if (!this.Identity)
            {
                sb.ReturnId = false;
                sb.SetValue(PrimaryKey, entity.ID);
            }
            else
            {
                // Sequence branch: on Oracle or DB2, when no key is to be returned, the key comes
                // from the table's sequence inside the INSERT itself, e.g. table "base_x" gives
                // SEQ_BASE_X.NEXTVAL on Oracle. The sequence name is upper-cased, so it must exist
                // under that upper-case name.
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sb.SetFormula(PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sb.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                    }
                }
                else
                {
                    // Reached for Oracle or DB2 when ReturnId is true, and for every other
                    // database when Identity is true. Only the Oracle/DB2 case writes entity.ID;
                    // elsewhere the key column is left for the database to fill.
                    if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                    {
                        BaseSequenceManager sequenceManager = new BaseSequenceManager(DbHelper);
                        primaryKeyValue = sequenceManager.Increment(CurrentTableName);
                        sb.SetValue(PrimaryKey, primaryKeyValue);
                    }
                }
            }

            UpdateEntity(sb, entity);

            if (UserInfo != null)
            {
                sb.SetValue( BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateUserId, UserInfo.Id);
                sb.SetValue( BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateBy, UserInfo.RealName);
            }
            // Creation and modification times both come from the database clock, so a new row
            // starts with equal stamps. The user columns are skipped when UserInfo is null.
            sb.SetDBNow( BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateOn);

            if (UserInfo != null)
            {
                sb.SetValue( BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedUserId, UserInfo.Id);
                sb.SetValue( BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedBy, UserInfo.RealName);
            }
            sb.SetDBNow( BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedOn);

            // Only SQL Server and Access with Identity take the key back from EndInsert. On every
            // other path the returned value is still entity.ID as read before the insert, which
            // may not be the stored key.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                int retutnId = sb.EndInsert();
                primaryKeyValue = retutnId.ToString();
            }
            else
            {
                sb.EndInsert();
            }

            return primaryKeyValue;
        }
		#endregion

        #region 修改BASE_GOODSPAYMENT_SETTING
        /// <summary>
        /// 修改BASE_GOODSPAYMENT_SETTING
        /// </summary>
        public int UpdateObject(BASE_GOODSPAYMENT_SETTINGEntity entity)
        {
            SQLBuilder sb = new SQLBuilder(this.DbHelper);

            sb.BeginUpdate(CurrentTableName);
            UpdateEntity(sb, entity);
            
            if (UserInfo != null)
            {
                sb.SetValue( BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedUserId, UserInfo.Id);
                sb.SetValue( BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedBy, UserInfo.RealName);
            }
            sb.SetDBNow( BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedOn);
            // Matches on entity.ID only; if no row has that key, EndUpdate's count is what the
            // caller gets.
            sb.SetWhere(PrimaryKey, entity.ID);
            return sb.EndUpdate();
        }
        #endregion

        #region 添加或更新实体
        /// <summary>
        /// Shared by insert and update, so every business column, DeletionStateCode among them, is
        /// overwritten from the entity on each update.
        /// </summary>
        private void UpdateEntity(SQLBuilder sb, BASE_GOODSPAYMENT_SETTINGEntity entity)
        {
            sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldGOODSPAYMENT, entity.GOODSPAYMENT);
            sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_PROVINCE, entity.SEND_PROVINCE);
            sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_CITY_ID, entity.SEND_CITY_ID);
            sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_CITY_ID, entity.RECEIVE_CITY_ID);
            sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_CITY, entity.RECEIVE_CITY);
            sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_PRO_ID, entity.RECEIVE_PRO_ID);
            sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldGOODS_CATEGORY, entity.GOODS_CATEGORY);
            sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_CITY, entity.SEND_CITY);
            sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_PROVINCE, entity.RECEIVE_PROVINCE);
            sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldDeletionStateCode, entity.DeletionStateCode);
            sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_PRO_ID, entity.SEND_PRO_ID);
        }
		#endregion
               
        #region 删除BASE_GOODSPAYMENT_SETTING
        /// <summary>
        /// Deletes by primary key through the base class; the result is whatever the base Delete
        /// returns.
        /// </summary>
        public int Delete(string id)
        {
            return this.Delete(new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(PrimaryKey, id) });
        }
		#endregion
    }
}
