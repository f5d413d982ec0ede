/*
 * Reads and writes rows of the DRARELOR_SCAN_SELF entity's table, with BILL_CODE as the key. The
 * constructor chain always runs the parameterless body first, which chooses the helper, default
 * table and key, before an overload swaps in its own helper, user or table name. Add records the
 * Identity and ReturnId flags on the instance; AddObject uses them to decide between an entity
 * key, a sequence formula or a value returned by the insert. Insert and update both fill their
 * builder through SetObject, so both statements get the same column list. GetObject and Delete
 * work from the key value alone.
 */
using System;
using System.Collections.Generic;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;

namespace DRARELOR.Scan.Business
{
    /// <summary>
    ///  DRARELOR_SCAN_SELF(快递 - 自取件扫描)管理
    /// </summary>
    public partial class DRARELOR_SCAN_SELFManager : BaseManager, IBaseManager
    {
        #region 构造函数
        /// <summary>
        ///  DRARELOR_SCAN_SELF(快递 - 自取件扫描)管理
        /// </summary>
        public DRARELOR_SCAN_SELFManager()
        {
            // Builds a helper from the configured business database type and connection string
            // only when none exists yet.
            if (dbHelper == null) dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            // The default name is applied only when the table name is still empty; overloads
            // taking a table name replace it afterwards.
            if (string.IsNullOrEmpty(this.CurrentTableName)) this.CurrentTableName = DRARELOR_SCAN_SELFEntity.TableName;
            // The key column is used for lookups, deletes, update filters and insert keys.
            this.PrimaryKey = DRARELOR_SCAN_SELFEntity.FieldBILL_CODE;
        }

        /// <summary>
        ///  DRARELOR_SCAN_SELF(快递 - 自取件扫描)管理构造函数
        /// </summary>
        /// <param name="tableName">映射表名</param>
        public DRARELOR_SCAN_SELFManager(string tableName)
            : this()
        {
            // This runs after the default setup, so the given table name replaces the default.
            this.CurrentTableName = tableName;
        }

        /// <summary>
        ///  DRARELOR_SCAN_SELF(快递 - 自取件扫描)管理构造函数
        /// </summary>
        /// <param name="dbHelper">数据库助手</param>
        public DRARELOR_SCAN_SELFManager(IDbHelper dbHelper)
            : this()
        {
            // Replaces whatever helper the parameterless body set up, because this assignment runs
            // after it.
            this.DbHelper = dbHelper;
        }

        /// <summary>
        ///  DRARELOR_SCAN_SELF(快递 - 自取件扫描)管理
        /// </summary>
        /// <param name="userInfo">用户信息</param>
        public DRARELOR_SCAN_SELFManager(BaseUserInfo userInfo)
            : this()
        {
            // The user is set after the defaults; the user-and-table overload builds on this one.
            this.UserInfo = userInfo;
        }

        /// <summary>
        ///  DRARELOR_SCAN_SELF(快递 - 自取件扫描)管理
        /// </summary>
        /// <param name="userInfo">用户信息</param>
        /// <param name="tableName">映射表名</param>
        public DRARELOR_SCAN_SELFManager(BaseUserInfo userInfo, string tableName)
            : this(userInfo)
        {
            // Runs after the user is set and replaces the default table name.
            this.CurrentTableName = tableName;
        }

        /// <summary>
        ///  DRARELOR_SCAN_SELF(快递 - 自取件扫描)管理
        /// </summary>
        /// <param name="dbHelper">数据库助手</param>
        /// <param name="userInfo">用户信息</param>
        public DRARELOR_SCAN_SELFManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        ///  DRARELOR_SCAN_SELF(快递 - 自取件扫描)管理
        /// </summary>
        /// <param name="dbHelper">数据库助手</param>
        /// <param name="userInfo">用户信息</param>
        /// <param name="tableName">映射表名</param>
        public DRARELOR_SCAN_SELFManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            // Runs last in the chain of parameterless, helper and user constructors, so this table
            // name is the one used.
            this.CurrentTableName = tableName;
        }
        #endregion

        #region 公开方法
		/// <summary>
        /// 添加对象
        /// 需要更新主键时请自己传入要插入主键的值
        /// </summary>
        /// <param name="entity">DRARELOR_SCAN_SELFEntity实体</param>
        /// <param name="identity">是否设置主键自增</param>
        /// <param name="returnId">是否返回ID</param>
        /// <returns>主键</returns>
        public string Add(DRARELOR_SCAN_SELFEntity entity, bool identity = false, bool returnId = false)
        {
            // Stored on the instance because AddObject takes only the entity; they also remain set
            // for later direct AddObject calls.
            this.Identity = identity;
            this.ReturnId = returnId;
            // Yields BILL_CODE as text, or EndInsert's value for identity inserts on SQL Server or
            // Access.
            return this.AddObject(entity);
        }

		/// <summary>
        /// 通过ZTO_SCAN_SELFEntity实体更改对象
        /// </summary>
        /// <param name="entity">DRARELOR_SCAN_SELFEntity实体</param>
        public int Update(DRARELOR_SCAN_SELFEntity entity)
        {
            // Passes through the integer that UpdateObject gets from EndUpdate.
            return this.UpdateObject(entity);
        }

        /// <summary>
        /// 通过ID获取对象
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>DRARELOR_SCAN_SELFEntity实体</returns>
        public DRARELOR_SCAN_SELFEntity GetObject(string id)
        {
            // Queries by key equal to id and turns the returned table into an entity through
            // BaseEntity.Create.
            return BaseEntity.Create<DRARELOR_SCAN_SELFEntity>(this.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id)));
        }
		
		/// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="entity">entity</param>
        public string AddObject(DRARELOR_SCAN_SELFEntity entity)
        {
            // Stays empty when BILL_CODE is null, unless the SQL Server/Access identity branch
            // overwrites it.
            string result = string.Empty;
            if (entity.BILL_CODE != null) result = entity.BILL_CODE.ToString();
			SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
			sqlBuilder.BeginInsert(this.CurrentTableName,this.PrimaryKey);
            // With identity off, the entity supplies the key, and the builder's ReturnId is forced
            // off whatever was passed in.
            if (!this.Identity)
            {
                sqlBuilder.ReturnId = false;
                //添加了设置主键
                sqlBuilder.SetValue(this.PrimaryKey, entity.BILL_CODE);
            }
            else
            {
                // Identity on, ReturnId off, and Oracle or DB2: the key comes from sequence SEQ_
                // plus the upper-cased table name. For example, table abc on Oracle gives
                // SEQ_ABC.NEXTVAL.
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

            // Appends the shared non-key column list after the key handling.
            SetObject(sqlBuilder, entity);
            // Only identity inserts on SQL Server or Access return the builder's result; the
            // others return the precomputed key text.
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
        public int UpdateObject(DRARELOR_SCAN_SELFEntity entity)
        {
			// Creates the builder without identity settings, because updates never produce a key.
			SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
			sqlBuilder.BeginUpdate(this.CurrentTableName);
            SetObject(sqlBuilder, entity);
            // Uses BILL_CODE only as the filter; the key is never among the columns written, so it
            // cannot be changed by an update.
            sqlBuilder.SetWhere(this.PrimaryKey, entity.BILL_CODE);
            return sqlBuilder.EndUpdate();
        }

        /// <summary>
        /// Holds the one ordered column list for both insert and update, so adding or dropping a
        /// column here affects both statements.
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_SELFEntity entity)
		{
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldSCAN_SITE_ID, entity.SCAN_SITE_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldSCAN_PROVINCE_ID, entity.SCAN_PROVINCE_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldSCAN_DATE, entity.SCAN_DATE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldDISPATCH_ID, entity.DISPATCH_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldPRE_OR_NEXT_STATION, entity.PRE_OR_NEXT_STATION);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldPRE_OR_NEX_STA_ID, entity.PRE_OR_NEX_STA_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldFACT_WEIGHT, entity.FACT_WEIGHT);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldBL_RETURN_BILL_ID, entity.BL_RETURN_BILL_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldPDA_CODE, entity.PDA_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldPIECE, entity.PIECE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldDATA_FROM, entity.DATA_FROM);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldREGISTER_DATE, entity.REGISTER_DATE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldFAST_TYPE, entity.FAST_TYPE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldVOLUME_WEIGHT, entity.VOLUME_WEIGHT);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldTRANSFERE_BILL_CODE, entity.TRANSFERE_BILL_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldBL_UNTREAD_PIECE_ID, entity.BL_UNTREAD_PIECE_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldDISPATCH_SITE, entity.DISPATCH_SITE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldWEIGHT, entity.WEIGHT);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldOWNER_BAG_NO, entity.OWNER_BAG_NO);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldCLASS, entity.CLASS);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldSCAN_SITE, entity.SCAN_SITE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldCAR_CODE, entity.CAR_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldSCAN_TYPE, entity.SCAN_TYPE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldLWH, entity.LWH);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldGOODS_TYPE, entity.GOODS_TYPE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldAGENT_SERIAL, entity.AGENT_SERIAL);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldREMARK, entity.REMARK);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldPREP_PROVINCE_ID, entity.PREP_PROVINCE_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldDISPATCH_OR_SEND_MAN, entity.DISPATCH_OR_SEND_MAN);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldSCAN_MAN_CODE, entity.SCAN_MAN_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldAGENT_NO, entity.AGENT_NO);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldAGENT_NAME, entity.AGENT_NAME);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldSCAN_MAN, entity.SCAN_MAN);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldPRE_OR_NEX_STA_CODE, entity.PRE_OR_NEX_STA_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldSCAN_SITE_CODE, entity.SCAN_SITE_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldDISPATCH_OR_SEND_MAN_CODE, entity.DISPATCH_OR_SEND_MAN_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldDISPATCH_CODE, entity.DISPATCH_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldCLASS_CODE, entity.CLASS_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldGOODS_TYPE_CODE, entity.GOODS_TYPE_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SELFEntity.FieldFAST_TYPE_CODE, entity.FAST_TYPE_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldON_ERROR_INFO, entity.ON_ERROR_INFO); 
        }

        /// <summary>
        /// 通过主键删除
        /// </summary>
        /// <param name="id">BILL_CODE</param>
        public int Delete(string id)
        {
            // Removes the rows whose BILL_CODE equals id, using the base Delete that accepts a
            // column-value pair.
            return this.Delete(new KeyValuePair<string, object>(this.PrimaryKey, id));
        }
        #endregion
    }
}
