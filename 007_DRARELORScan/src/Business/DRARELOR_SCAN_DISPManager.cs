/*
 * Reads and writes rows of one table keyed by BILL_CODE, building INSERT and UPDATE statements
 * with SQLBuilder on top of the inherited BaseManager plumbing. Every constructor first runs the
 * parameterless one, which supplies a default helper, table name and key; the other constructors
 * then overwrite whichever of these they receive. Add stores the Identity and ReturnId flags on
 * the instance, and AddObject reads them to decide where the key value comes from. AddObject and
 * UpdateObject both call SetObject, so inserts and updates write the same list of non-key columns.
 * GetObject and Delete pass a single PrimaryKey/value pair to base-class methods.
 */
using System;
using System.Collections.Generic;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;

namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// TDT_SCAN_DISP
    /// </summary>
    public class DRARELOR_SCAN_DISPManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// Holds the defaults that every other constructor relies on, because each of them chains
        /// here before assigning its own arguments.
        /// </summary>
        public DRARELOR_SCAN_DISPManager()
        {
            // A helper is built from the business database settings only when none is present yet,
            // so an existing helper is never replaced here.
            if (dbHelper == null)
            {
                this.dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            // The table name falls back to the entity's TableName only when no name has been set
            // yet.
            if (string.IsNullOrEmpty(this.CurrentTableName))
            {
                this.CurrentTableName = DRARELOR_SCAN_DISPEntity.TableName;
            }
            // The key is fixed to BILL_CODE, and GetObject, AddObject, UpdateObject and Delete all
            // filter or insert on it.
            this.PrimaryKey = "BILL_CODE";
        }

        public DRARELOR_SCAN_DISPManager(String tableName)
            : this()
        {
            this.CurrentTableName = tableName;
        }

        /// <summary>
        /// this() may already have created a helper from the business connection, so the helper
        /// passed in overwrites it afterwards.
        /// </summary>
        public DRARELOR_SCAN_DISPManager(IDbHelper dbHelper):this()
        {
            this.DbHelper = dbHelper;
        }

        public DRARELOR_SCAN_DISPManager(BaseUserInfo userInfo):this()
        {
            this.UserInfo = userInfo;
        }

         /// <summary>
         /// The chain runs this(), then this(userInfo), then this body, so the defaults are set
         /// first and the user and table name are applied last.
         /// </summary>
         public DRARELOR_SCAN_DISPManager(BaseUserInfo userInfo, String tableName)
             : this(userInfo)
        {
            this.CurrentTableName = tableName;
        }


         public DRARELOR_SCAN_DISPManager(IDbHelper dbHelper, BaseUserInfo userInfo)
             : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

         public DRARELOR_SCAN_DISPManager(IDbHelper dbHelper, BaseUserInfo userInfo, String tableName)
             : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }
        #region 添加数据 string Add(DRARELOR_SCAN_DISPEntity entity,bool identity = false, bool returnId = false)
        /// <summary>
        /// 添加一个实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name = "identity">是否自动增加，默认为false不是，如果数据库中主键不是使用自动增长类型，则设置为false，自己处理主键添加</param>
        /// <param name = "returnId">是否返回主键,默认为false不返回</param>
        /// <returns>返回添加后数据库中的主键值</returns>
        public string Add(DRARELOR_SCAN_DISPEntity entity, bool identity = false, bool returnId = false)
        {
            // Both flags stay on the manager after this call, so a later direct call to AddObject
            // reuses the most recent values.
            this.Identity = identity;
            this.ReturnId = returnId;
            return AddObject(entity);
        }
        #endregion

        #region 更新数据 int Update(DRARELOR_SCAN_DISPEntity entity)
        /// <summary>
        /// 更新一个实体，所有数据都更新，除了主键
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>影响的行数</returns>
        public int Update(DRARELOR_SCAN_DISPEntity entity)
        {
           return UpdateObject(entity);
        }
        #endregion

        #region 获取数据 DRARELOR_SCAN_DISPEntity GetObject(string id)
        /// <summary>
        /// 获取一个实体
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>实体</returns>
        public DRARELOR_SCAN_DISPEntity GetObject(string id)
        {
            return BaseEntity.Create<DRARELOR_SCAN_DISPEntity>(GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id)));
        }
        #endregion

        #region 添加 string AddObject(DRARELOR_SCAN_DISPEntity entity)
        /// <summary>
        /// 添加一个对象
        /// </summary>
        /// <param name="entity">对象</param>
        /// <returns>返回添加后的数据库中的对象Id</returns>
        public string AddObject(DRARELOR_SCAN_DISPEntity entity)
        {
            // By default the caller's BILL_CODE is returned as a string, or an empty string when
            // it is null. This result is replaced only on the Access/SQL Server identity path.
            string result = string.Empty;
            if (entity.BILL_CODE != null)
            {
                result = entity.BILL_CODE.ToString();
            }
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper,this.Identity,this.ReturnId);
            sqlBuilder.BeginInsert(this.CurrentTableName, this.PrimaryKey);
            // Without identity the caller must supply the key, and the builder is told not to
            // fetch a generated id.
            if (!this.Identity)
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(this.PrimaryKey, entity.BILL_CODE);
            }
            else
            {
                // When identity is set, ReturnId is off and the database is Oracle or DB2, the key
                // comes from a sequence named after the upper-cased table. For a table named abc,
                // Oracle gets SEQ_ABC.NEXTVAL and DB2 gets NEXT VALUE FOR SEQ_ABC.
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else
                {
                    // This branch is reached when identity is set and either ReturnId is on or the
                    // database is not Oracle or DB2. Only on Oracle or DB2 is the entity's own
                    // BILL_CODE written here; for other databases the key column is left for the
                    // database to fill.
                    if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                    {
                        // 获取ID
                        BaseSequenceManager baseSequenceManager = new BaseSequenceManager(this.DbHelper);
                        // 设置请求ID
                        sqlBuilder.SetValue(this.PrimaryKey, entity.BILL_CODE);
                    }
                }
            }
            // The non-key columns are added after the key, so the key handling above stays
            // separate from the shared column list.
            SetObject(sqlBuilder, entity);
            // Only an identity insert on Access or SQL Server returns the value from EndInsert.
            // Every other case executes the insert, discards that value and returns the
            // BILL_CODE-based result.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Access || this.DbHelper.CurrentDbType == CurrentDbType.SqlServer))
            {
                result = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            return result;
        }
        #endregion

        #region 更新 int UpdateObject(DRARELOR_SCAN_DISPEntity entity)
        /// <summary>
        /// 更新一个实体对象，所有数据都更新,除了主键
        /// </summary>
        /// <param name="entity">对象</param>
        /// <returns>影响的行数</returns>
        public int UpdateObject(DRARELOR_SCAN_DISPEntity entity)
        {
            // This builder is created without the identity flags, because an update never produces
            // a new key.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(this.CurrentTableName);
            SetObject(sqlBuilder, entity);
            // SetObject leaves BILL_CODE out of the SET list, so the key is used only to pick the
            // row and is never changed.
            sqlBuilder.SetWhere(this.PrimaryKey, entity.BILL_CODE);
            // The affected-row count from EndUpdate is returned unchanged.
            return sqlBuilder.EndUpdate();
        }
        #endregion

        #region private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_DISPEntity entity)
        /// <summary>
        /// 设置对象
        /// </summary>
        /// <param name="sqlBuilder">SQL对象</param>
        /// <param name="entity">实体</param>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_DISPEntity entity)
        {
            // Every mapped column except BILL_CODE is written from the entity as it stands. A new
            // column has to be added here to reach both inserts and updates.
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldSCAN_SITE_ID, entity.SCAN_SITE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldSCAN_PROVINCE_ID, entity.SCAN_PROVINCE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldSCAN_DATE, entity.SCAN_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldDISPATCH_ID, entity.DISPATCH_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldPRE_OR_NEXT_STATION, entity.PRE_OR_NEXT_STATION);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldPRE_OR_NEX_STA_ID, entity.PRE_OR_NEX_STA_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldFACT_WEIGHT, entity.FACT_WEIGHT);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldBL_RETURN_BILL_ID, entity.BL_RETURN_BILL_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldPDA_CODE, entity.PDA_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldPIECE, entity.PIECE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldDATA_FROM, entity.DATA_FROM);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldREGISTER_DATE, entity.REGISTER_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldFAST_TYPE, entity.FAST_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldVOLUME_WEIGHT, entity.VOLUME_WEIGHT);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldTRANSFERE_BILL_CODE, entity.TRANSFERE_BILL_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldBL_UNTREAD_PIECE_ID, entity.BL_UNTREAD_PIECE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldDISPATCH_SITE, entity.DISPATCH_SITE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldWEIGHT, entity.WEIGHT);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldOWNER_BAG_NO, entity.OWNER_BAG_NO);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldCLASS, entity.CLASS);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldSCAN_SITE, entity.SCAN_SITE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldCAR_CODE, entity.CAR_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldSCAN_TYPE, entity.SCAN_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldLWH, entity.LWH);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldGOODS_TYPE, entity.GOODS_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldAGENT_SERIAL, entity.AGENT_SERIAL);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldREMARK, entity.REMARK);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldPREP_PROVINCE_ID, entity.PREP_PROVINCE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldDISPATCH_OR_SEND_MAN, entity.DISPATCH_OR_SEND_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldSCAN_MAN_CODE, entity.SCAN_MAN_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldAGENT_NO, entity.AGENT_NO);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldAGENT_NAME, entity.AGENT_NAME);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldSCAN_MAN, entity.SCAN_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldPRE_OR_NEX_STA_CODE, entity.PRE_OR_NEX_STA_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldSCAN_SITE_CODE, entity.SCAN_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldDISPATCH_OR_SEND_MAN_CODE, entity.DISPATCH_OR_SEND_MAN_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldDISPATCH_CODE, entity.DISPATCH_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldCLASS_CODE, entity.CLASS_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldGOODS_TYPE_CODE, entity.GOODS_TYPE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldFAST_TYPE_CODE, entity.FAST_TYPE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_DISPEntity.FieldON_ERROR_INFO, entity.ON_ERROR_INFO);
        }
        #endregion

        #region 删除数据 int Delete(string id)
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>影响的行数</returns>
        public int Delete(string id)
        {
            // Builds the same key pair that GetObject uses and hands it to the base-class Delete
            // overload, which returns the affected-row count.
            return Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
        #endregion
    }
}
