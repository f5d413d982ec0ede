/*
 * Reads and writes rows of the DRARELOR_SCAN_REMAIN entity's table, keyed by BILL_CODE. The
 * constructors all run the parameterless body first to set the database helper, default table name
 * and key; the other overloads then replace the helper, user or table name. Add stores the
 * Identity and ReturnId flags on the manager, and AddObject then reads them to choose how the key
 * column is filled and what string comes back. AddObject and UpdateObject both pass their
 * SQLBuilder to SetObject, which adds the same list of non-key columns to each statement.
 * GetObject and Delete look rows up by the key alone.
 */
using System;
using System.Collections.Generic;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;

namespace DRARELOR.Scan.Business
{
    /// <summary>
    ///  DRARELOR_SCAN_REMAIN(快递 - 派件扫描 - 尾差扫描)管理
    /// </summary>
    public partial class DRARELOR_SCAN_REMAINManager : BaseManager, IBaseManager
    {
        #region 构造函数
        /// <summary>
        ///  DRARELOR_SCAN_REMAIN(快递 - 派件扫描 - 尾差扫描)管理
        /// </summary>
        public DRARELOR_SCAN_REMAINManager()
        {
            // Keeps a helper that is already present; otherwise builds one from the configured
            // business database type and connection string.
            if (dbHelper == null) dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            // Sets the default table name only when none is set yet. The tableName overloads
            // assign theirs after this body runs, so theirs wins.
            if (string.IsNullOrEmpty(this.CurrentTableName)) this.CurrentTableName = DRARELOR_SCAN_REMAINEntity.TableName;
            // BILL_CODE is the column that GetObject and Delete match on and that UpdateObject
            // filters by, and it is the key column for inserts.
            this.PrimaryKey = DRARELOR_SCAN_REMAINEntity.FieldBILL_CODE;
        }

        /// <summary>
        ///  DRARELOR_SCAN_REMAIN(快递 - 派件扫描 - 尾差扫描)管理构造函数
        /// </summary>
        /// <param name="tableName">映射表名</param>
        public DRARELOR_SCAN_REMAINManager(string tableName)
            : this()
        {
            // This constructor chains to the parameterless one for the database helper and the
            // primary key, then applies the given table name over the default.
            this.CurrentTableName = tableName;
        }

        /// <summary>
        ///  DRARELOR_SCAN_REMAIN(快递 - 派件扫描 - 尾差扫描)管理构造函数
        /// </summary>
        /// <param name="dbHelper">数据库助手</param>
        public DRARELOR_SCAN_REMAINManager(IDbHelper dbHelper)
            : this()
        {
            // Runs after the parameterless body, so the given helper replaces any helper that body
            // built from configuration.
            this.DbHelper = dbHelper;
        }

        /// <summary>
        ///  DRARELOR_SCAN_REMAIN(快递 - 派件扫描 - 尾差扫描)管理
        /// </summary>
        /// <param name="userInfo">用户信息</param>
        public DRARELOR_SCAN_REMAINManager(BaseUserInfo userInfo)
            : this()
        {
            // Attaches the user after the default setup; the user-and-table overload chains
            // through here.
            this.UserInfo = userInfo;
        }

        /// <summary>
        ///  DRARELOR_SCAN_REMAIN(快递 - 派件扫描 - 尾差扫描)管理
        /// </summary>
        /// <param name="userInfo">用户信息</param>
        /// <param name="tableName">映射表名</param>
        public DRARELOR_SCAN_REMAINManager(BaseUserInfo userInfo, string tableName)
            : this(userInfo)
        {
            // Runs after the user constructor, so the given table name replaces the default entity
            // table name.
            this.CurrentTableName = tableName;
        }

        /// <summary>
        ///  DRARELOR_SCAN_REMAIN(快递 - 派件扫描 - 尾差扫描)管理
        /// </summary>
        /// <param name="dbHelper">数据库助手</param>
        /// <param name="userInfo">用户信息</param>
        public DRARELOR_SCAN_REMAINManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        ///  DRARELOR_SCAN_REMAIN(快递 - 派件扫描 - 尾差扫描)管理
        /// </summary>
        /// <param name="dbHelper">数据库助手</param>
        /// <param name="userInfo">用户信息</param>
        /// <param name="tableName">映射表名</param>
        public DRARELOR_SCAN_REMAINManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            // The chain runs parameterless, then helper, then user, and this table assignment
            // comes last.
            this.CurrentTableName = tableName;
        }
        #endregion

        #region 公开方法
		/// <summary>
        /// 添加对象
        /// 需要更新主键时请自己传入要插入主键的值
        /// </summary>
        /// <param name="entity">DRARELOR_SCAN_REMAINEntity实体</param>
        /// <param name="identity">是否设置主键自增</param>
        /// <param name="returnId">是否返回ID</param>
        /// <returns>主键</returns>
        public string Add(DRARELOR_SCAN_REMAINEntity entity, bool identity = false, bool returnId = false)
        {
            // The flags go onto the manager rather than into AddObject's arguments, because
            // AddObject reads them from this instance and they stay set for later calls.
            this.Identity = identity;
            this.ReturnId = returnId;
            // The result is the entity's BILL_CODE as text, or EndInsert's return value when
            // identity is on under SQL Server or Access.
            return this.AddObject(entity);
        }

		/// <summary>
        /// 通过ZTO_SCAN_REMAINEntity实体更改对象
        /// </summary>
        /// <param name="entity">DRARELOR_SCAN_REMAINEntity实体</param>
        public int Update(DRARELOR_SCAN_REMAINEntity entity)
        {
            // Returns the integer that EndUpdate produces inside UpdateObject.
            return this.UpdateObject(entity);
        }

        /// <summary>
        /// 通过ID获取对象
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>DRARELOR_SCAN_REMAINEntity实体</returns>
        public DRARELOR_SCAN_REMAINEntity GetObject(string id)
        {
            // Selects the rows whose key equals id and builds an entity from the resulting table
            // with BaseEntity.Create.
            return BaseEntity.Create<DRARELOR_SCAN_REMAINEntity>(this.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id)));
        }
		
		/// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="entity">entity</param>
        public string AddObject(DRARELOR_SCAN_REMAINEntity entity)
        {
            // Starts empty, so a null BILL_CODE gives an empty string unless the SQL Server/Access
            // identity path below replaces it.
            string result = string.Empty;
            if (entity.BILL_CODE != null) result = entity.BILL_CODE.ToString();
			SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
			sqlBuilder.BeginInsert(this.CurrentTableName,this.PrimaryKey);
            // Without identity, the key comes from the entity, and ReturnId on the builder is
            // turned off, overriding the value given to its constructor.
            if (!this.Identity)
            {
                sqlBuilder.ReturnId = false;
                //添加了设置主键
                sqlBuilder.SetValue(this.PrimaryKey, entity.BILL_CODE);
            }
            else
            {
                // Identity on, ReturnId off, and Oracle or DB2: the key comes from a sequence
                // named SEQ_ plus the upper-cased table name. For example, table abc on Oracle
                // gives SEQ_ABC.NEXTVAL, and on DB2 gives NEXT VALUE FOR SEQ_ABC.
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle) sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2) sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                }
                else if (Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    BaseSequenceManager sequenceManager = new BaseSequenceManager(this.DbHelper);
                    sqlBuilder.SetValue(this.PrimaryKey, entity.BILL_CODE);
                }
            }

            // Adds the non-key columns after the key decision, the same list UpdateObject uses.
            SetObject(sqlBuilder, entity);
            // Only identity inserts on SQL Server or Access take EndInsert's return value as the
            // result. Every other case returns the BILL_CODE text or empty.
            if (Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                result = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            return result;
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="entity">entity</param>
        public int UpdateObject(DRARELOR_SCAN_REMAINEntity entity)
        {
			// Uses the builder constructor without identity flags, because an update never
			// generates a key.
			SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
			sqlBuilder.BeginUpdate(this.CurrentTableName);
            SetObject(sqlBuilder, entity);
            // Filters on the entity's BILL_CODE. SetObject never writes the key column, so an
            // update cannot change a row's key.
            sqlBuilder.SetWhere(this.PrimaryKey, entity.BILL_CODE);
            return sqlBuilder.EndUpdate();
        }

        /// <summary>
        /// Adds every non-key column of the entity to the builder, in one fixed order shared by
        /// insert and update. A column left out here is neither inserted nor updated.
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_REMAINEntity entity)
		{
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldSCAN_SITE_ID, entity.SCAN_SITE_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldSCAN_PROVINCE_ID, entity.SCAN_PROVINCE_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldSCAN_DATE, entity.SCAN_DATE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldDISPATCH_ID, entity.DISPATCH_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldPRE_OR_NEXT_STATION, entity.PRE_OR_NEXT_STATION);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldPRE_OR_NEX_STA_ID, entity.PRE_OR_NEX_STA_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldFACT_WEIGHT, entity.FACT_WEIGHT);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldBL_RETURN_BILL_ID, entity.BL_RETURN_BILL_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldPDA_CODE, entity.PDA_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldPIECE, entity.PIECE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldDATA_FROM, entity.DATA_FROM);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldREGISTER_DATE, entity.REGISTER_DATE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldFAST_TYPE, entity.FAST_TYPE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldVOLUME_WEIGHT, entity.VOLUME_WEIGHT);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldTRANSFERE_BILL_CODE, entity.TRANSFERE_BILL_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldBL_UNTREAD_PIECE_ID, entity.BL_UNTREAD_PIECE_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldDISPATCH_SITE, entity.DISPATCH_SITE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldWEIGHT, entity.WEIGHT);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldOWNER_BAG_NO, entity.OWNER_BAG_NO);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldCLASS, entity.CLASS);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldSCAN_SITE, entity.SCAN_SITE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldREASON, entity.REASON);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldCAR_CODE, entity.CAR_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldSCAN_TYPE, entity.SCAN_TYPE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldLWH, entity.LWH);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldGOODS_TYPE, entity.GOODS_TYPE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldAGENT_SERIAL, entity.AGENT_SERIAL);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldREMARK, entity.REMARK);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldPREP_PROVINCE_ID, entity.PREP_PROVINCE_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldDISPATCH_OR_SEND_MAN, entity.DISPATCH_OR_SEND_MAN);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldSCAN_MAN_CODE, entity.SCAN_MAN_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldAGENT_NO, entity.AGENT_NO);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldAGENT_NAME, entity.AGENT_NAME);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldSCAN_MAN, entity.SCAN_MAN);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldPRE_OR_NEX_STA_CODE, entity.PRE_OR_NEX_STA_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldSCAN_SITE_CODE, entity.SCAN_SITE_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldDISPATCH_OR_SEND_MAN_CODE, entity.DISPATCH_OR_SEND_MAN_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldDISPATCH_CODE, entity.DISPATCH_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldCLASS_CODE, entity.CLASS_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldGOODS_TYPE_CODE, entity.GOODS_TYPE_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldFAST_TYPE_CODE, entity.FAST_TYPE_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldTYPE_CODE, entity.TYPE_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldTYPE_NAME, entity.TYPE_NAME);
			sqlBuilder.SetValue(DRARELOR_SCAN_REMAINEntity.FieldON_ERROR_INFO, entity.ON_ERROR_INFO);
        }

        /// <summary>
        /// 通过主键删除
        /// </summary>
        /// <param name="id">BILL_CODE</param>
        public int Delete(string id)
        {
            // Deletes the rows whose BILL_CODE equals id, through the base Delete overload that
            // takes a column-value pair.
            return this.Delete(new KeyValuePair<string, object>(this.PrimaryKey, id));
        }
        #endregion
    }
}
