/*
 * Reads and writes harbor records through a SQLBuilder. The constructors choose the database
 * helper, the table name and the primary key. GetObject loads one row by Id, Add/AddObject build
 * an INSERT, and Update/UpdateObject build an UPDATE. Both write paths take the business columns
 * from SqlBuilderRefactor and then set the audit columns from UserInfo and the database clock. Add
 * first stores its flags in the inherited Identity and ReturnId properties, which AddObject then
 * reads, so calling AddObject directly uses whatever those properties last held.
 */
using System;
using System.Collections.Generic;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.Manager
{
    /// <summary>
    /// DRARELOR_HARBOR
    /// </summary>
    public class DrarelorHarborManager : BaseManager, IBaseManager
    {
        #region 构造函数
        /// <summary>
        /// Sets a helper from the user-center settings only when none is set yet, and uses the
        /// entity's table name only when CurrentTableName is empty; the key column is always "Id".
        /// </summary>
        public DrarelorHarborManager()
        {
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterDbConnection);
            }
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DrarelorHarborEntity.TableName;
            }
            PrimaryKey = "Id";
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so only the table name is assigned
        /// here.
        /// </summary>
        public DrarelorHarborManager(string tableName)
        {
            CurrentTableName = tableName;
        }

        /// <summary>
        /// Runs the parameterless constructor first, then replaces its default helper with the one
        /// given.
        /// </summary>
        public DrarelorHarborManager(IDbHelper dbHelper)
            : this()
        {
            this.DbHelper = dbHelper;
        }

        public DrarelorHarborManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        public DrarelorHarborManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// The table name is assigned last, so it overrides the default set by the chained
        /// constructors.
        /// </summary>
        public DrarelorHarborManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }
        #endregion

        #region public DrarelorHarborEntity GetObject(string id)
        /// <summary>
        /// 通过ID得到一个对象实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DrarelorHarborEntity GetObject(string id)
        {
            // Filters on the Id column and passes the resulting table to BaseEntity.Create, which
            // builds the entity from it.
            DrarelorHarborEntity entity = BaseEntity.Create<DrarelorHarborEntity>(GetDataTable(new KeyValuePair<string, object>(DrarelorHarborEntity.FieldId, id), 0, null));
            return entity;
        }
        #endregion

        #region public string Add(DrarelorHarborEntity entity, bool identity = true, bool returnId = true)
        /// <summary>
        /// 插入一条新记录
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="identity">主键自增长</param>
        /// <param name="returnId">是否返回新插入记录的ID</param>
        /// <returns>主键</returns>
        public string Add(DrarelorHarborEntity entity, bool identity = true, bool returnId = true)
        {
            string r;
            // These are instance properties, so the flags stay in force for later AddObject calls
            // on the same manager.
            Identity = identity;
            ReturnId = returnId;
            r = AddObject(entity).ToString();
            return r;
        }
        #endregion

        #region public string AddObject(DrarelorHarborEntity entity)
        /// <summary>
		/// 插入一条新记录
		/// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
		public string AddObject(DrarelorHarborEntity entity)
        {
            string result = string.Empty;
            SQLBuilder sb = new SQLBuilder(DbHelper, Identity, ReturnId);
            sb.BeginInsert(CurrentTableName, PrimaryKey);
            // With Identity off, the caller's entity.Id is written as the key and no generated id
            // is requested; both later result branches require Identity, so the method then
            // returns an empty string.
            if (!Identity)
            {
                sb.ReturnId = false;
                sb.SetValue(PrimaryKey, entity.Id);
            }
            else
            {
                // On Oracle or DB2 with ReturnId off, the key is filled by a sequence expression
                // inside the INSERT itself, and entity.Id is not changed in this branch.
                if (!ReturnId && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        // The sequence name is built from the upper-cased table name, so
                        // "drarelor_harbor" gives SEQ_DRARELOR_HARBOR.NEXTVAL.
                        sb.SetFormula(PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        // DB2 uses the NEXT VALUE FOR form of the same sequence name.
                        sb.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                    }
                }
                else
                {
                    // Otherwise, on Oracle or DB2 the next key is taken from BaseSequenceManager
                    // for this table and written explicitly, so entity.Id holds the new key before
                    // the insert runs.
                    if (Identity && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                    {
                        BaseSequenceManager sequenceManager = new BaseSequenceManager(DbHelper);
                        entity.Id = sequenceManager.Increment(CurrentTableName);
                        sb.SetValue(PrimaryKey, entity.Id);
                    }
                }
            }
            SqlBuilderRefactor(sb, entity);
            // CreateBy uses the current user's RealName when a user is attached, and the entity's
            // own CreateBy value otherwise.
            if (UserInfo != null)
            {
                sb.SetValue(DrarelorHarborEntity.FieldCreateBy, UserInfo.RealName);
            }
            else
            {
                sb.SetValue(DrarelorHarborEntity.FieldCreateBy, entity.CreateBy);
            }
            // SetDBNow takes the time from the database, not from the client clock.
            sb.SetDBNow(DrarelorHarborEntity.FieldCreateOn);
            // Unlike CreateBy, ModifiedBy has no fallback to the entity value; it is only set when
            // a user is attached.
            if (UserInfo != null)
            {
                sb.SetValue(DrarelorHarborEntity.FieldModifiedBy, UserInfo.RealName);
            }
            sb.SetDBNow(DrarelorHarborEntity.FieldModifiedOn);
            // Only SQL Server and Access with Identity on take the result from the value EndInsert
            // returns; for other databases that value is discarded.
            if (Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                result = sb.EndInsert().ToString();
            }
            else
            {
                sb.EndInsert();
            }
            // On Oracle and DB2 the result comes from entity.Id; for example, if the sequence
            // manager returned 42, the method returns "42".
            if (Identity && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                result = entity.Id.ToString();
            }
            return result;
        }
        #endregion

        #region public int Update(DrarelorHarborEntity entity)
        /// <summary>
        /// 修改信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(DrarelorHarborEntity entity)
        {
            int returnValue = UpdateObject(entity);
            return returnValue;
        }
        #endregion

        #region public int UpdateObject(DrarelorHarborEntity entity)
        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateObject(DrarelorHarborEntity entity)
        {
            // The builder is created without the Identity and ReturnId flags, because an update
            // produces no new key.
            SQLBuilder sb = new SQLBuilder(DbHelper);
            sb.BeginUpdate(CurrentTableName);
            // Every column listed in SqlBuilderRefactor is written from the entity on each update,
            // not only the columns that changed.
            SqlBuilderRefactor(sb, entity);
            if (UserInfo != null)
            {
                sb.SetValue(DrarelorHarborEntity.FieldModifiedBy, UserInfo.RealName);
            }
            sb.SetDBNow(DrarelorHarborEntity.FieldModifiedOn);
            // Targets the single row whose primary key equals entity.Id, and returns the value
            // that EndUpdate produces.
            sb.SetWhere(PrimaryKey, entity.Id, null, " AND ");
            return sb.EndUpdate();
        }
        #endregion

        #region private void SqlBuilderRefactor(SQLBuilder sb, DrarelorHarborEntity entity)
        /// <summary>
        /// Sql
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="entity"></param>
        private void SqlBuilderRefactor(SQLBuilder sb, DrarelorHarborEntity entity)
        {
            // One column list serves both the insert and the update, so a column added here is
            // written by both; the key and audit columns are set by the callers.
            sb.SetValue(DrarelorHarborEntity.FieldIsdefault, entity.Isdefault);
            sb.SetValue(DrarelorHarborEntity.FieldProperty2, entity.Property2);
            sb.SetValue(DrarelorHarborEntity.FieldProvince, entity.Province);
            sb.SetValue(DrarelorHarborEntity.FieldIsvilid, entity.Isvilid);
            sb.SetValue(DrarelorHarborEntity.FieldProperty5, entity.Property5);
            sb.SetValue(DrarelorHarborEntity.FieldPortname, entity.Portname);
            sb.SetValue(DrarelorHarborEntity.FieldDistrict, entity.District);
            sb.SetValue(DrarelorHarborEntity.FieldProperty3, entity.Property3);
            sb.SetValue(DrarelorHarborEntity.FieldProperty1, entity.Property1);
            sb.SetValue(DrarelorHarborEntity.FieldCity, entity.City);
            sb.SetValue(DrarelorHarborEntity.FieldArea, entity.Area);
            sb.SetValue(DrarelorHarborEntity.FieldProperty4, entity.Property4);
        }
        #endregion
    }
}
