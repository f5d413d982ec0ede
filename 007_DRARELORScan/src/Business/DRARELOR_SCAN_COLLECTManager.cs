/*
 * Maps a collect-scan entity onto a table keyed by SCAN_DATE, building INSERT and UPDATE
 * statements through SQLBuilder and reading or deleting by key through the inherited BaseManager
 * helpers. Instance constructors all pass through the parameterless one, which falls back to a
 * business-database helper, defaults the table name and fixes the key column. Separately, a static
 * SQLite helper serves GetAllDataTable, which reads the entity's table without any instance. Add
 * records the Identity and ReturnId flags that AddObject reads, and AddObject and UpdateObject
 * share SetObject for the non-key columns.
 */
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace DRARELOR.Scan.Business
{
    ///<summary>
    /// DRARELOR_SCAN_COLLECT
    ///</summary>
    public class DRARELOR_SCAN_COLLECTManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// This static helper hides the inherited dbHelper field, which is why the constructor
        /// writes base.dbHelper explicitly; it is opened on the scan SQLite connection and is used
        /// only by the static GetAllDataTable.
        /// </summary>
        private static readonly SqLiteHelper dbHelper = new SqLiteHelper(Utilities.DrarelorDataBaseUtil.DrarelorScanSqliteConnection);

        public DRARELOR_SCAN_COLLECTManager()
        {
            // The base prefix is required here, because a bare dbHelper would name the static
            // SQLite helper above rather than the inherited field this check concerns.
            if (base.dbHelper == null)
            {
                base.dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);//连接业务库
            }
            // The entity's table name is applied only when none is set yet; PrimaryKey is then
            // fixed to SCAN_DATE unconditionally.
            if (string.IsNullOrEmpty(this.CurrentTableName))
            {
                this.CurrentTableName = DRARELOR_SCAN_COLLECTEntity.TableName;
            }
            //默认的主键
            this.PrimaryKey = "SCAN_DATE";
        }

        /// <summary>
        /// This chains to the parameterless constructor, so the helper fallback and PrimaryKey are
        /// set before the table name is assigned.
        /// </summary>
        public DRARELOR_SCAN_COLLECTManager(string tableName)
            : this()
        {
            this.CurrentTableName = tableName;
        }

        /// <summary>
        /// The default constructor may already have created a factory helper; the supplied helper
        /// is assigned afterwards and takes its place.
        /// </summary>
        public DRARELOR_SCAN_COLLECTManager(IDbHelper dbHelper)
            : this()
        {
            this.DbHelper = dbHelper;
        }

        public DRARELOR_SCAN_COLLECTManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// Chains through the user-info constructor and then the default one, so this table name is
        /// applied last and overrides the entity default.
        /// </summary>
        public DRARELOR_SCAN_COLLECTManager(BaseUserInfo userInfo, string tableName)
            : this(userInfo)
        {
            this.CurrentTableName = tableName;
        }

        public DRARELOR_SCAN_COLLECTManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        public DRARELOR_SCAN_COLLECTManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }

        /// <summary>
        /// 增加对象实体
        /// </summary>
        public string Add(DRARELOR_SCAN_COLLECTEntity entity, bool identity = false, bool returnId = false)
        {
            // The flags are kept on the instance because AddObject reads them from there; calling
            // AddObject directly reuses whatever values were set last.
            this.Identity = identity;
            this.ReturnId = returnId;
            return AddObject(entity);
        }

        /// <summary>
        /// 更新对象实体
        /// </summary>
        public int Update(DRARELOR_SCAN_COLLECTEntity entity)
        {
            return UpdateObject(entity);
        }

        /// <summary>
        /// 获取对象实体
        /// </summary>
        /// <param name="id">ID</param>
        public DRARELOR_SCAN_COLLECTEntity GetObject(string id)
        {
            // Queries rows whose SCAN_DATE key matches id and builds one entity from the resulting
            // table.
            return BaseEntity.Create<DRARELOR_SCAN_COLLECTEntity>(this.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id), 0));
        }

        #region 获取所有的单据数据 static DataTable GetAllDataTable()
        /// <summary>
        /// 获取所有的单据数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAllDataTable()
        {
            // No conditions are added to this list, so the query is not filtered by any column.
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            // A fresh BaseManager bound to the static SQLite helper and the entity's default table
            // is used, so a helper or table name set on an instance has no effect here.
            BaseManager manager = new BaseManager(dbHelper, DRARELOR_SCAN_COLLECTEntity.TableName);
            return manager.GetDataTable(parameters, 0, DRARELOR_SCAN_COLLECTEntity.FieldSCAN_DATE);
        }
        #endregion

        #region public string AddObject(DRARELOR_SCAN_COLLECTEntity entity) 增加操作
        /// <summary>
        /// 增加操作
        /// </summary>
        public string AddObject(DRARELOR_SCAN_COLLECTEntity entity)
        {
            // Starts as SCAN_DATE's text, or empty when it is null; because SCAN_DATE is the key,
            // the returned id is that text unless the Access/MySql identity branch replaces it.
            string newId = string.Empty;
            if (entity.SCAN_DATE != null) newId = entity.SCAN_DATE.ToString();

            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(this.CurrentTableName, PrimaryKey);
            // Without identity the caller supplies the key, so SCAN_DATE is written as a plain
            // value and returning a generated id is switched off.
            if (!Identity)
            {
                sqlBuilder.ReturnId = false;

                sqlBuilder.SetValue(PrimaryKey, entity.SCAN_DATE);

            }
            else
            {
                // With identity but no id requested on Oracle or SQL Server, the key comes from a
                // sequence named after the upper-cased table, e.g. a table scan_collect gives
                // SEQ_SCAN_COLLECT.NEXTVAL on Oracle or NEXT VALUE FOR SEQ_SCAN_COLLECT on SQL
                // Server.
                if (!ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.SqlServer))
                {
                    //如果主键是递增的，可以由数据库直接完成递增

                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer)
                    {
                        sqlBuilder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }

                }
                else
                {
                    //如果主键不是递增的，就需要插入指定的
                    if (Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.SqlServer))
                    {
                        BaseSequenceManager sequenceManager = new BaseSequenceManager(this.DbHelper);

                        // Reached on Oracle or SQL Server only when an id is requested, so the
                        // entity's SCAN_DATE is inserted instead of a sequence value.
                        sqlBuilder.SetValue(PrimaryKey, entity.SCAN_DATE);
                    }
                }
            }

            SetObject(sqlBuilder, entity);

            // For identity inserts on Access or MySQL no key was set, so the generated key comes
            // from EndInsert's result; every other path returns the text captured at the start.
            if (Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Access || this.DbHelper.CurrentDbType == CurrentDbType.MySql))
            {
                newId = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }

            return newId;
        }
        #endregion

        #region public int UpdateObject(DRARELOR_SCAN_COLLECTEntity entity) 更新操作
        /// <summary>
        /// 更新操作
        /// </summary>
        public int UpdateObject(DRARELOR_SCAN_COLLECTEntity entity)
        {
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(this.CurrentTableName);
            // Every column SetObject lists is overwritten with whatever the entity currently
            // holds, not only changed fields.
            SetObject(sqlBuilder, entity);
            // SCAN_DATE is only the WHERE key and never a SET column, so an update cannot change a
            // row's scan date, and every row sharing that key value is matched.
            sqlBuilder.SetWhere(PrimaryKey, entity.SCAN_DATE);

            return sqlBuilder.EndUpdate();
        }
        #endregion

        #region private void SetObject(SQLBuilder sqlBuilder,DRARELOR_SCAN_COLLECTEntity entity) 设置操作对象
        /// <summary>
        /// 设置操作对象
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_COLLECTEntity entity)
        {
            // BILL_CODE is an ordinary column here, unlike the bag table where it is the key, and
            // SCAN_DATE is left out because the key is handled by the insert branches and the
            // update WHERE.
            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldBILL_CODE, entity.BILL_CODE);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldSCAN_TYPE, entity.SCAN_TYPE);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldSCAN_TYPE_NAME, entity.SCAN_TYPE_NAME);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldRECEIVE_MAN_ID, entity.RECEIVE_MAN_ID);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldRECEIVE_MAN, entity.RECEIVE_MAN);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldRECEIVE_MAN_NAME, entity.RECEIVE_MAN_NAME);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldDISP_MAN_ID, entity.DISP_MAN_ID);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldDISP_MAN, entity.DISP_MAN);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldDISP_MAN_NAME, entity.DISP_MAN_NAME);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldGOODS_TYPE, entity.GOODS_TYPE);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldGOODS_TYPE_NAME, entity.GOODS_TYPE_NAME);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldFAST_TYPE, entity.FAST_TYPE);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldFAST_TYPE_NAME, entity.FAST_TYPE_NAME);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldSCAN_MAN_ID, entity.SCAN_MAN_ID);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldSCAN_MAN, entity.SCAN_MAN);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldSCAN_MAN_NAME, entity.SCAN_MAN_NAME);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldSCAN_SITE_ID, entity.SCAN_SITE_ID);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldSCAN_SITE, entity.SCAN_SITE);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldSCAN_SITE_NAME, entity.SCAN_SITE_NAME);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldLAST_SITE_ID, entity.LAST_SITE_ID);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldLAST_SITE, entity.LAST_SITE);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldLAST_SITE_NAME, entity.LAST_SITE_NAME);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldNEXT_SITE_ID, entity.NEXT_SITE_ID);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldNEXT_SITE, entity.NEXT_SITE);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldNEXT_SITE_NAME, entity.NEXT_SITE_NAME);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldCLASS, entity.CLASS);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldCLASS_NAME, entity.CLASS_NAME);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldOWNER_BAG_NO, entity.OWNER_BAG_NO);

            sqlBuilder.SetValue(DRARELOR_SCAN_COLLECTEntity.FieldOWNER_BILL_CODE, entity.OWNER_BILL_CODE);
        }
        #endregion

        #region public int Delete(string id) 根据ID删除对象
        /// <summary>
        /// 根据ID删除对象
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>影响的行数</returns>
        public int Delete(string id)
        {
            // The condition uses SCAN_DATE, so the id passed in must be a scan-date value, not a
            // bill code.
            return this.Delete(new KeyValuePair<string, object>(this.PrimaryKey, id));
        }
        #endregion
    }
}
