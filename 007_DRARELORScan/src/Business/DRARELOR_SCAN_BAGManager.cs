/*
 * Maps one bag-scan entity onto rows of a table keyed by BILL_CODE, building INSERT and UPDATE
 * statements through SQLBuilder and reading or deleting rows through the inherited BaseManager
 * helpers. Every constructor funnels into the parameterless one, which creates a business-database
 * helper if none exists, defaults the table name and fixes the key column; the overloads then
 * override the helper, user or table. Add stores the Identity and ReturnId flags on the instance,
 * and AddObject reads them to decide how the key is supplied for each database type. AddObject and
 * UpdateObject share SetObject, which writes every non-key column, so the column list lives in one
 * place.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using DotNet.Business;
using DotNet.Utilities;
using DotNet.Model;
namespace DRARELOR.Scan.Business
{
    ///<summary>
    /// DRARELOR_SCAN_BAG
    ///</summary>
    public class DRARELOR_SCAN_BAGManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// Runs before every other constructor through the chained calls, so the helper fallback,
        /// default table name and PrimaryKey are in place before an overload changes anything.
        /// </summary>
        public DRARELOR_SCAN_BAGManager()
        {
            // A helper is created from the business connection settings only when none exists yet;
            // an overload that supplies its own helper still passes through here first.
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);//连接业务库
            }
            // The entity's table name is used only when no name is set yet, whereas PrimaryKey
            // below is assigned unconditionally.
            if (string.IsNullOrEmpty(this.CurrentTableName))
            {
                this.CurrentTableName = DRARELOR_SCAN_BAGEntity.TableName;
            }
            //默认的主键
            this.PrimaryKey = "BILL_CODE";
        }

        /// <summary>
        /// The default constructor runs first, so the helper fallback and PrimaryKey are set, and
        /// the supplied table name overrides the entity's default table.
        /// </summary>
        public DRARELOR_SCAN_BAGManager(string tableName)
            : this()
        {
            this.CurrentTableName = tableName;
        }

        /// <summary>
        /// The default constructor may already have created a factory helper; the supplied helper
        /// is assigned afterwards and takes its place.
        /// </summary>
        public DRARELOR_SCAN_BAGManager(IDbHelper dbHelper)
            : this()
        {
            this.DbHelper = dbHelper;
        }

        public DRARELOR_SCAN_BAGManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// Chains through the user-info constructor and then the default one, so the table name set
        /// here is applied last and wins over the entity default.
        /// </summary>
        public DRARELOR_SCAN_BAGManager(BaseUserInfo userInfo, string tableName)
            : this(userInfo)
        {
            this.CurrentTableName = tableName;
        }

        public DRARELOR_SCAN_BAGManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// The chain runs default, then helper, then user, then table name, so each later
        /// assignment overrides the earlier defaults.
        /// </summary>
        public DRARELOR_SCAN_BAGManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }

        /// <summary>
        /// 增加对象实体
        /// </summary>
        public string Add(DRARELOR_SCAN_BAGEntity entity, bool identity = false, bool returnId = false)
        {
            // The flags are stored on the manager rather than passed along because AddObject reads
            // Identity and ReturnId from instance state; calling AddObject directly reuses
            // whatever flags were set last.
            this.Identity = identity;
            this.ReturnId = returnId;
            return AddObject(entity);
        }

        /// <summary>
        /// 更新对象实体
        /// </summary>
        public int Update(DRARELOR_SCAN_BAGEntity entity)
        {
            return UpdateObject(entity);
        }

        /// <summary>
        /// 获取对象实体
        /// </summary>
        /// <param name="id">ID</param>
        public DRARELOR_SCAN_BAGEntity GetObject(string id)
        {
            // Queries rows whose BILL_CODE equals id and builds one entity from the resulting
            // table.
            return BaseEntity.Create<DRARELOR_SCAN_BAGEntity>(this.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id), 0));
        }

        #region public string AddObject(DRARELOR_SCAN_BAGEntity entity) 增加操作
        /// <summary>
        /// 增加操作
        /// </summary>
        public string AddObject(DRARELOR_SCAN_BAGEntity entity)
        {
            // The return value starts as the entity's own key text, or an empty string when
            // BILL_CODE is null, and only the Access/MySql identity path below replaces it.
            string newId = string.Empty;
            if (entity.BILL_CODE != null) newId = entity.BILL_CODE.ToString();

            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(this.CurrentTableName, PrimaryKey);
            // Without identity the caller owns the key: BILL_CODE is written as a plain value, and
            // returning a generated id is switched off.
            if (!Identity)
            {
                sqlBuilder.ReturnId = false;

                sqlBuilder.SetValue(PrimaryKey, entity.BILL_CODE);

            }
            else
            {
                // With identity but no id requested on Oracle or SQL Server, the key comes from a
                // sequence named after the upper-cased table. For example, a table
                // drarelor_scan_bag gives SEQ_DRARELOR_SCAN_BAG.NEXTVAL on Oracle or NEXT VALUE
                // FOR SEQ_DRARELOR_SCAN_BAG on SQL Server, so that sequence must exist in the
                // database.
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
                        // entity's own BILL_CODE is inserted instead of a sequence value.
                        sqlBuilder.SetValue(PrimaryKey, entity.BILL_CODE);
                    }
                }
            }

            // SetObject never writes BILL_CODE; the key, when set at all, comes only from the
            // branches above.
            SetObject(sqlBuilder, entity);

            // For identity inserts on Access or MySQL no key value was set, so the
            // database-generated key is taken from EndInsert's result; other databases keep the
            // key text captured at the start.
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

        #region public int UpdateObject(DRARELOR_SCAN_BAGEntity entity) 更新操作
        /// <summary>
        /// 更新操作
        /// </summary>
        public int UpdateObject(DRARELOR_SCAN_BAGEntity entity)
        {
            // The builder is created without the identity flags, so key generation plays no part
            // in updates.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(this.CurrentTableName);
            // Every column SetObject lists is written from the entity, so the update replaces all
            // of them with whatever the entity currently holds, not only changed fields.
            SetObject(sqlBuilder, entity);
            // BILL_CODE appears only in the WHERE condition and never among the SET columns, so an
            // update cannot change a row's key; the affected row count is returned.
            sqlBuilder.SetWhere(PrimaryKey, entity.BILL_CODE);

            return sqlBuilder.EndUpdate();
        }
        #endregion

        #region private void SetObject(SQLBuilder sqlBuilder,DRARELOR_SCAN_BAGEntity entity) 设置操作对象
        /// <summary>
        /// 设置操作对象
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_BAGEntity entity)
        {
            // The same column list feeds both insert and update, so a column added to the table
            // must be added here before either one writes it.
            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldSCAN_SITE_ID, entity.SCAN_SITE_ID);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldSCAN_PROVINCE_ID, entity.SCAN_PROVINCE_ID);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldSCAN_DATE, entity.SCAN_DATE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldDISPATCH_ID, entity.DISPATCH_ID);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldPRE_OR_NEXT_STATION, entity.PRE_OR_NEXT_STATION);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldPRE_OR_NEX_STA_ID, entity.PRE_OR_NEX_STA_ID);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldFACT_WEIGHT, entity.FACT_WEIGHT);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldBL_RETURN_BILL_ID, entity.BL_RETURN_BILL_ID);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldPDA_CODE, entity.PDA_CODE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldPIECE, entity.PIECE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldDATA_FROM, entity.DATA_FROM);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldREGISTER_DATE, entity.REGISTER_DATE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldFAST_TYPE, entity.FAST_TYPE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldVOLUME_WEIGHT, entity.VOLUME_WEIGHT);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldTRANSFERE_BILL_CODE, entity.TRANSFERE_BILL_CODE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldBL_UNTREAD_PIECE_ID, entity.BL_UNTREAD_PIECE_ID);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldDISPATCH_SITE, entity.DISPATCH_SITE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldWEIGHT, entity.WEIGHT);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldOWNER_BAG_NO, entity.OWNER_BAG_NO);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldCLASS, entity.CLASS);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldSCAN_SITE, entity.SCAN_SITE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldCAR_CODE, entity.CAR_CODE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldSCAN_TYPE, entity.SCAN_TYPE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldLWH, entity.LWH);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldGOODS_TYPE, entity.GOODS_TYPE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldAGENT_SERIAL, entity.AGENT_SERIAL);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldREMARK, entity.REMARK);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldPREP_PROVINCE_ID, entity.PREP_PROVINCE_ID);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldDISPATCH_OR_SEND_MAN, entity.DISPATCH_OR_SEND_MAN);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldSCAN_MAN_CODE, entity.SCAN_MAN_CODE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldAGENT_NO, entity.AGENT_NO);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldAGENT_NAME, entity.AGENT_NAME);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldSCAN_MAN, entity.SCAN_MAN);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldPRE_OR_NEX_STA_CODE, entity.PRE_OR_NEX_STA_CODE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldSCAN_SITE_CODE, entity.SCAN_SITE_CODE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldDISPATCH_OR_SEND_MAN_CODE, entity.DISPATCH_OR_SEND_MAN_CODE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldDISPATCH_CODE, entity.DISPATCH_CODE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldCLASS_CODE, entity.CLASS_CODE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldGOODS_TYPE_CODE, entity.GOODS_TYPE_CODE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldFAST_TYPE_CODE, entity.FAST_TYPE_CODE);

            sqlBuilder.SetValue(DRARELOR_SCAN_BAGEntity.FieldON_ERROR_INFO, entity.ON_ERROR_INFO);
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
            // Builds a single key/value condition on the primary key column and hands it to the
            // inherited Delete.
            return this.Delete(new KeyValuePair<string, object>(this.PrimaryKey, id));
        }
        #endregion
    }
}
