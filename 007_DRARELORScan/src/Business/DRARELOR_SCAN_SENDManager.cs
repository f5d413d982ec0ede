/*
 * Persists send-scan records to a database table: constructors choose the database helper, the
 * table name (defaulting to the entity's TableName) and SCAN_SITE_ID as the key, and the other
 * methods build SQL through SQLBuilder. Add stores the Identity and ReturnId flags on the manager,
 * and AddObject then reads them to decide how the key column is filled and which id it returns.
 * Inserts and updates share SetObject for the column list. Updates match rows by BILL_CODE, while
 * GetObject and Delete match rows by the SCAN_SITE_ID key.
 */
using System.Collections.Generic;
using DotNet.Business;
using DotNet.Utilities;

namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// 发件扫描管理
    /// </summary>
    public class DRARELOR_SCAN_SENDManager : DotNet.Business.BaseManager, DotNet.Business.IBaseManager
    {
        /// <summary>
        /// Every other constructor chains here, so the default helper, the default table and the
        /// key are in place before their own assignments override them.
        /// </summary>
        public DRARELOR_SCAN_SENDManager()
        {
            // The business connection from BaseSystemInfo is looked up only when no helper is set
            // yet.
            if (dbHelper == null)
            {
                dbHelper = DotNet.Utilities.DbHelperFactory.GetHelper(DotNet.Utilities.BaseSystemInfo.BusinessDbType, DotNet.Utilities.BaseSystemInfo.BusinessDbConnection);
            }
            // A table name that is already set is kept; only an empty one takes the entity's
            // default.
            if (string.IsNullOrEmpty(this.CurrentTableName))
            {
                this.CurrentTableName = DRARELOR_SCAN_SENDEntity.TableName;
            }
            // Set unconditionally, so no constructor can end with a different key column.
            this.PrimaryKey = "SCAN_SITE_ID";
        }

        /// <summary>
        /// This overload chains to the parameterless constructor, so the helper lookup and
        /// the SCAN_SITE_ID primary key are set before the table name is replaced.
        /// </summary>
        public DRARELOR_SCAN_SENDManager(string tableName)
            : this()
        {
            this.CurrentTableName = tableName;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbHelper"></param>
        public DRARELOR_SCAN_SENDManager(IDbHelper dbHelper)
            : this()
        {
            // The helper found by the parameterless constructor is replaced by the caller's
            // helper.
            this.DbHelper = dbHelper;
        }

        public DRARELOR_SCAN_SENDManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// Chaining through the userInfo constructor sets the user first; the table name then
        /// replaces the default.
        /// </summary>
        public DRARELOR_SCAN_SENDManager(BaseUserInfo userInfo, string tableName)
            : this(userInfo)
        {
            this.CurrentTableName = tableName;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="userInfo"></param>
        public DRARELOR_SCAN_SENDManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            // The helper is already replaced by the chained constructor, so only the user is added
            // here.
            this.UserInfo = userInfo;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="userInfo"></param>
        /// <param name="tableName"></param>
        public DRARELOR_SCAN_SENDManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }


        /// <summary>
        /// 添加一个新的实体
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="identity">标识是否是自增列</param>
        /// <param name="returnId">返回码</param>
        /// <returns>返回Id</returns>
        public string Add(DRARELOR_SCAN_SENDEntity entity, bool identity = false, bool returnId = false)
        {
            // Both flags stay on the instance after this call, so a later direct AddObject call
            // reuses them.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }

        /// <summary>
        /// 更新一个新的实体
        /// </summary>
        public int Update(DRARELOR_SCAN_SENDEntity entity)
        {
            return this.UpdateObject(entity);
        }

        /// <summary>
        /// 获取一个实体对象
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        public DRARELOR_SCAN_SENDEntity GetObject(string id)
        {
            // The lookup filters on the key column equal to id, and the returned table is turned
            // into an entity by BaseEntity.Create.
            return DotNet.Model.BaseEntity.Create<DRARELOR_SCAN_SENDEntity>(this.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id), 0, null));
        }

        /// <summary>
        /// 添加一个新的实体
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>返回码</returns>
        public string AddObject(DRARELOR_SCAN_SENDEntity entity)
        {
            string newId = string.Empty;
            var result = entity.SCAN_SITE_ID;
            // The caller's key is the default return value; only the SQL Server and Access
            // identity branch below replaces it.
            newId = entity.SCAN_SITE_ID.ToString();
            var sqlBuilder = new DotNet.Business.SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);

            sqlBuilder.BeginInsert(CurrentTableName, this.PrimaryKey);
            // Without Identity the caller supplies the key, so it is written as a plain value and
            // the builder is told not to fetch an id.
            if (!Identity)
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(PrimaryKey, entity.SCAN_SITE_ID);
            }
            else
            {
                // For an Identity insert on Oracle or DB2 without ReturnId, the key comes from a
                // sequence named after the table; for a table "scan_send" the Oracle formula is
                // "SEQ_SCAN_SEND.NEXTVAL " and the DB2 formula is "NEXT VALUE FOR SEQ_SCAN_SEND".
                if (!ReturnId && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                {

                    if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                        sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                    if (DbHelper.CurrentDbType == CurrentDbType.DB2)
                        sqlBuilder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                }
                else
                {
                    // With ReturnId on Oracle or DB2, the entity's own SCAN_SITE_ID is written;
                    // for other database types in Identity mode no key value is set here.
                    if (Identity && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                    {
                        BaseSequenceManager sequenceManager = new BaseSequenceManager(this.DbHelper);
                        sqlBuilder.SetValue(PrimaryKey, entity.SCAN_SITE_ID);
                    }
                }
            }

            // The key column is handled only by the branches above, because SetObject's column
            // list does not include SCAN_SITE_ID.
            this.SetObject(sqlBuilder, entity);

            // Only SQL Server and Access identity inserts take the id that EndInsert returns;
            // every other path returns the entity's SCAN_SITE_ID text, even when an Oracle or DB2
            // sequence produced the stored key.
            if (Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                newId = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }


            return newId;
        }

        /// <summary>
        /// 更新一个新的实体
        /// </summary>
        /// <param name="entity">实体对象</param>
        public int UpdateObject(DRARELOR_SCAN_SENDEntity entity)
        {
            // Unlike inserts, no identity flags are passed, so updates do not depend on what Add
            // last set.
            var sqlBuilder = new DotNet.Business.SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(CurrentTableName);
            // Rows are matched by BILL_CODE, not by PrimaryKey, so every row sharing that bill
            // code receives the same column values.
            this.SetObject(sqlBuilder, entity); sqlBuilder.SetWhere("BILL_CODE", entity.BILL_CODE);
            return sqlBuilder.EndUpdate();
        }
        /// <summary>
        /// 设置实体的字段值
        /// </summary>
        /// <param name="entity">实体对象</param>
        private void SetObject(DotNet.Business.SQLBuilder sqlBuilder, DRARELOR_SCAN_SENDEntity entity)
        {

            // Every listed column is written whatever its value, so null or default properties on
            // the entity overwrite stored data on update.
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldSCAN_SITE, entity.SCAN_SITE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldSCAN_PROVINCE_ID, entity.SCAN_PROVINCE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldSCAN_DATE, entity.SCAN_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldREGISTER_DATE, entity.REGISTER_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldDISPATCH_OR_SEND_MAN, entity.DISPATCH_OR_SEND_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldPIECE, entity.PIECE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldWEIGHT, entity.WEIGHT);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldGOODS_TYPE, entity.GOODS_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldFAST_TYPE, entity.FAST_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldCLASS, entity.CLASS);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldDISPATCH_ID, entity.DISPATCH_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldDISPATCH_SITE, entity.DISPATCH_SITE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldLWH, entity.LWH);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldVOLUME_WEIGHT, entity.VOLUME_WEIGHT);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldBL_RETURN_BILL_ID, entity.BL_RETURN_BILL_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldBL_UNTREAD_PIECE_ID, entity.BL_UNTREAD_PIECE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldPDA_CODE, entity.PDA_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldDATA_FROM, entity.DATA_FROM);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldCAR_CODE, entity.CAR_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldREMARK, entity.REMARK);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldTRANSFERE_BILL_CODE, entity.TRANSFERE_BILL_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldAGENT_NO, entity.AGENT_NO);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldAGENT_NAME, entity.AGENT_NAME);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldAGENT_SERIAL, entity.AGENT_SERIAL);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldFACT_WEIGHT, entity.FACT_WEIGHT);
            // On update BILL_CODE is written with the same value used in the WHERE clause, so the
            // matched rows keep their bill code.
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldBILL_CODE, entity.BILL_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldOWNER_BAG_NO, entity.OWNER_BAG_NO);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldSCAN_TYPE, entity.SCAN_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldPRE_OR_NEXT_STATION, entity.PRE_OR_NEXT_STATION);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldPRE_OR_NEX_STA_ID, entity.PRE_OR_NEX_STA_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldPREP_PROVINCE_ID, entity.PREP_PROVINCE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldSCAN_MAN_CODE, entity.SCAN_MAN_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldSCAN_MAN, entity.SCAN_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldPRE_OR_NEX_STA_CODE, entity.PRE_OR_NEX_STA_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldSCAN_SITE_CODE, entity.SCAN_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldDISPATCH_OR_SEND_MAN_CODE, entity.DISPATCH_OR_SEND_MAN_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldDISPATCH_CODE, entity.DISPATCH_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldCLASS_CODE, entity.CLASS_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldGOODS_TYPE_CODE, entity.GOODS_TYPE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldFAST_TYPE_CODE, entity.FAST_TYPE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SENDEntity.FieldON_ERROR_INFO, entity.ON_ERROR_INFO);
        }

        /// <summary>
        /// 从数据库删除一个实体
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>影响行数</returns>
        public int Delete(string id)
        {
            // Removes rows whose SCAN_SITE_ID equals id, unlike UpdateObject, which matches on
            // BILL_CODE.
            return this.Delete(new KeyValuePair<string, object>(this.PrimaryKey, id));
        }
    }
}
