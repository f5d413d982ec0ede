/*
 * Reads and writes rows of one scan-record table through the shared BaseManager and SQLBuilder
 * helpers. The constructors settle the database helper, the table name, the user and SCAN_DATE as
 * the key column. Add stores the Identity and ReturnId flags on the instance, and AddObject reads
 * them to decide how the key reaches the insert. Both insert and update then take every other
 * column from the entity through SetObject, so those two paths always write the same set of
 * columns. GetObject loads a row by the PrimaryKey column through the base class's GetDataTable.
 */
using System;
using System.Collections.Generic;


using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// DRARELOR_SCAN_COME
    /// </summary>
    public class DRARELOR_SCAN_COMEManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// Every other constructor chains here first, so these defaults are in place before any
        /// argument overrides them.
        /// </summary>
        public DRARELOR_SCAN_COMEManager()
        {
            // A default helper for the business database is built only when the base class has not
            // already supplied one.
            if (dbHelper == null)
            {
                // 设置默认的主库
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            // The entity's table name is only a fallback, so a table name the base class has
            // already set is kept.
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName=DRARELOR_SCAN_COMEEntity.TableName;
            }
            // This is set unconditionally, so whatever key name the base class held is replaced;
            // GetObject and the insert path both read this value.
            this.PrimaryKey = "SCAN_DATE";
        }

        /// <summary>
        /// This overload chains to the default constructor, so the default helper and PrimaryKey
        /// are assigned before the table name is set here.
        /// </summary>
        public DRARELOR_SCAN_COMEManager(string tableName)
            : this()
        {
            // The table name is assigned after this() has run, so it replaces the entity's default
            // table.
            this.CurrentTableName = tableName;
        }

        /// <summary>
        /// this() has already built a default business-database helper; this constructor then swaps
        /// in the given one through the DbHelper property.
        /// </summary>
        public DRARELOR_SCAN_COMEManager(IDbHelper dbHelper)
            : this()
        {
            // Assigning through the property after this() means the caller's helper wins over the
            // default.
            this.DbHelper = dbHelper;
        }

        /// <summary>
        /// The user is attached after the defaults are set, so it does not affect the helper or the
        /// table name.
        /// </summary>
        public DRARELOR_SCAN_COMEManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// The chain runs this(), then sets the user, then the table name, so the table name given
        /// here is the final one.
        /// </summary>
        public DRARELOR_SCAN_COMEManager(BaseUserInfo userInfo, string tableName)
            : this(userInfo)
        {
            this.CurrentTableName = tableName;
        }

        /// <summary>
        /// The chain runs this(), then the DbHelper override, then the user.
        /// </summary>
        public DRARELOR_SCAN_COMEManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// This is the longest chain: defaults, then the helper, then the user, then the table
        /// name, each overriding the one before.
        /// </summary>
        public DRARELOR_SCAN_COMEManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }

        /// <summary>
        /// 添加表ZTO_SCAN_COME相关数据
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="identity">auto add identity</param>
        /// <param name="returnId">return auto add identity</param>
        /// <returns>主键</returns>
        public string Add(DRARELOR_SCAN_COMEEntity entity,bool identity = false,bool returnId = false)
        {
            // Both flags stay on the instance after the call; a later direct AddObject call uses
            // whatever values were left here.
            this.Identity = identity;
            this.ReturnId = returnId;
            // With both defaults false, AddObject takes the client-key branch and returns
            // SCAN_DATE as text.
            return AddObject(entity);
        }

        /// <summary>
        /// 自动更新表ZTO_SCAN_COME相关数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(DRARELOR_SCAN_COMEEntity entity)
        {
            return this.UpdateObject(entity);
        }

        /// <summary>
        /// 实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DRARELOR_SCAN_COMEEntity GetObject(string id)
        {
            // Filters on the current PrimaryKey column, SCAN_DATE unless a caller changed it, and
            // builds the entity from the resulting table.
            return BaseEntity.Create<DRARELOR_SCAN_COMEEntity>(GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id)));
        }


        /// <summary>
        /// 根据实体添加表ZTO_SCAN_COME相关数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public string AddObject(DRARELOR_SCAN_COMEEntity entity)
        {
            string result = string.Empty;
            result = entity.SCAN_DATE.ToString();

            // The builder receives the same flags, so it knows whether an identity value is
            // expected back from EndInsert.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(this.CurrentTableName, PrimaryKey);
            // When Identity is false, the client supplies the key; ReturnId is forced off on the
            // builder because there is no generated value to fetch.
            if (!this.Identity)// 不自动添加,客户端要补充完整主键
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(PrimaryKey, entity.SCAN_DATE);
            }
            else
            {
                // Only Identity true with ReturnId false on Oracle or DB2 reaches this branch. The
                // key is then written as a sequence expression instead of a value.
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))//使用数据库自增ID
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)//Oracle使用序列
                    {
                        // For a table named scan_come the formula is "SEQ_SCAN_COME.NEXTVAL ", so
                        // a sequence with exactly that upper-cased name must exist.
                        sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)//DB2使用序列
                    {
                        // For the same table name, DB2 gets "NEXT VALUE FOR SEQ_SCAN_COME".
                        sqlBuilder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else
                {
                    // This branch is reached for Oracle or DB2 with both flags true, or for any
                    // other database with Identity true. For the other databases nothing is set
                    // here, so the key is left to the database.
                    if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                    {
                        BaseSequenceManager sequence = new BaseSequenceManager(this.DbHelper);
                        sqlBuilder.SetValue(PrimaryKey, entity.SCAN_DATE);
                    }
                }
            }
                        // Runs after the key handling on every branch and adds all the non-key
                        // columns to the insert.
                        this.SetObject(sqlBuilder, entity);

            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.MySql))
            {
                result = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                // The insert still runs here; only its return value is discarded.
                sqlBuilder.EndInsert();
            }
            return result;
        }

        /// <summary>
        /// 根据实体更新表ZTO_SCAN_COME相关数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateObject(DRARELOR_SCAN_COMEEntity entity)
        {
            // No identity flags are passed because an update never generates a key.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(this.CurrentTableName);
            // The update writes the same columns as an insert, so any column added to SetObject
            // changes both operations.
            this.SetObject(sqlBuilder, entity);
            sqlBuilder.SetWhere("BILL_CODE", entity.BILL_CODE);
            // The caller receives whatever EndUpdate reports.
            return sqlBuilder.EndUpdate();
        }

        /// <summary>
        /// 根据实体设置数据库字段值
        /// </summary>
        /// <param name="sqlBuilder">传入的SQLBuilder</param>
        /// <param name="entity">实体</param>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_COMEEntity entity)
        {
            // Each value is copied straight from the entity, with no null or empty filtering. A
            // property left unset on the entity is therefore written as-is on both insert and
            // update.
            sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldSCAN_PROVINCE_ID, entity.SCAN_PROVINCE_ID);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldSCAN_SITE_ID, entity.SCAN_SITE_ID);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldBILL_CODE, entity.BILL_CODE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldDISPATCH_ID, entity.DISPATCH_ID);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldPRE_OR_NEXT_STATION, entity.PRE_OR_NEXT_STATION);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldPRE_OR_NEX_STA_ID, entity.PRE_OR_NEX_STA_ID);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldFACT_WEIGHT, entity.FACT_WEIGHT);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldBL_RETURN_BILL_ID, entity.BL_RETURN_BILL_ID);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldTRANSFER_FEE, entity.TRANSFER_FEE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldPDA_CODE, entity.PDA_CODE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldNET_MANAGE_FEE, entity.NET_MANAGE_FEE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldPIECE, entity.PIECE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldDATA_FROM, entity.DATA_FROM);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldREGISTER_DATE, entity.REGISTER_DATE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldFAST_TYPE, entity.FAST_TYPE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldVOLUME_WEIGHT, entity.VOLUME_WEIGHT);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldTRANSFERE_BILL_CODE, entity.TRANSFERE_BILL_CODE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldBL_UNTREAD_PIECE_ID, entity.BL_UNTREAD_PIECE_ID);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldDISPATCH_SITE, entity.DISPATCH_SITE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldWEIGHT, entity.WEIGHT);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldOWNER_BAG_NO, entity.OWNER_BAG_NO);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldCLASS, entity.CLASS);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldSCAN_SITE, entity.SCAN_SITE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldSCAN_FEE, entity.SCAN_FEE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldCAR_CODE, entity.CAR_CODE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldSCAN_TYPE, entity.SCAN_TYPE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldLWH, entity.LWH);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldGOODS_TYPE, entity.GOODS_TYPE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldAGENT_SERIAL, entity.AGENT_SERIAL);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldREMARK, entity.REMARK);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldPREP_PROVINCE_ID, entity.PREP_PROVINCE_ID);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldDISPATCH_OR_SEND_MAN, entity.DISPATCH_OR_SEND_MAN);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldOTHER_FEE, entity.OTHER_FEE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldSCAN_MAN_CODE, entity.SCAN_MAN_CODE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldAGENT_NO, entity.AGENT_NO);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldAGENT_NAME, entity.AGENT_NAME);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldSCAN_MAN, entity.SCAN_MAN);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldPRE_OR_NEX_STA_CODE, entity.PRE_OR_NEX_STA_CODE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldSCAN_SITE_CODE, entity.SCAN_SITE_CODE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldDISPATCH_OR_SEND_MAN_CODE, entity.DISPATCH_OR_SEND_MAN_CODE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldDISPATCH_CODE, entity.DISPATCH_CODE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldCLASS_CODE, entity.CLASS_CODE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldGOODS_TYPE_CODE, entity.GOODS_TYPE_CODE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldFAST_TYPE_CODE, entity.FAST_TYPE_CODE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldPAIJIAN_FEE, entity.PAIJIAN_FEE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldSCAN_DATE, entity.SCAN_DATE);
sqlBuilder.SetValue(DRARELOR_SCAN_COMEEntity.FieldON_ERROR_INFO, entity.ON_ERROR_INFO);
        }

        /// <summary>
        /// 根据id删除表数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(string id)
        {
                // 真删除，从数据库去掉了
                return Delete(new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(PrimaryKey, id) });
        }
    }
}
