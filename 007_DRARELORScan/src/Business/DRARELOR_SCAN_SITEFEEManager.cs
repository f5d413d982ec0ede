/*
 * Reads and writes rows of a scan site fee table through the business database helper, with
 * SCAN_COST_ID as the key. Add and AddObject build an INSERT with SQLBuilder, choosing how the key
 * is filled from the Identity and ReturnId flags and the database type. UpdateObject builds an
 * UPDATE, and GetObject and Delete work through the base manager's key-based calls. Both writes
 * share SetObject, which copies every non-key column from the entity, so a column added to the
 * entity must be added there to be saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// DRARELOR_SCAN_SITEFEE
    /// </summary>
    public class DRARELOR_SCAN_SITEFEEManager : BaseManager, IBaseManager
    {
        #region 构造函数
        public DRARELOR_SCAN_SITEFEEManager()
        {
            // A helper is created from the configured business connection only when none exists
            // yet, so an existing helper is kept.
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }

            // The entity's table name is only a default: a non-empty CurrentTableName is left as
            // it is.
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DRARELOR_SCAN_SITEFEEEntity.TableName;
            }

            // The key is set on every construction, whatever table name is in use, so every
            // key-based call here targets SCAN_COST_ID.
            PrimaryKey = "SCAN_COST_ID";
        }

        /// <summary>
        /// This constructor chains to the parameterless one, so PrimaryKey and the helper are set
        /// before the table name.
        /// </summary>
        public DRARELOR_SCAN_SITEFEEManager(string tableName)
            : this()
        {
            CurrentTableName = tableName;
        }

        /// <summary>
        /// The parameterless constructor runs first, so the table name and key defaults are in
        /// place before the supplied helper is assigned.
        /// </summary>
        public DRARELOR_SCAN_SITEFEEManager(IDbHelper dbHelper)
            : this()
        {
            this.DbHelper = dbHelper;
        }
        public DRARELOR_SCAN_SITEFEEManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// This chains through the user-info constructor and on to the parameterless one, so all
        /// defaults are set before the table name is replaced.
        /// </summary>
        public DRARELOR_SCAN_SITEFEEManager(BaseUserInfo userInfo, string tableName)
            : this(userInfo)
        {
            CurrentTableName = tableName;
        }

        /// <summary>
        /// This chains through the helper constructor, so the supplied helper is assigned before
        /// the user info.
        /// </summary>
        public DRARELOR_SCAN_SITEFEEManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        public DRARELOR_SCAN_SITEFEEManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            CurrentTableName = tableName;
        }

        #endregion

        #region 增加
        /// <summary>
        /// Identity and ReturnId are stored on the manager and read later by AddObject, so a direct
        /// call to AddObject uses whatever values the last Add left.
        /// </summary>
        public string Add(DRARELOR_SCAN_SITEFEEEntity entity, bool identity = false, bool returnId = false)
        {
            this.Identity = identity;
            this.ReturnId = returnId;
            return AddObject(entity);
        }
        #endregion

        #region 修改
        public int Update(DRARELOR_SCAN_SITEFEEEntity entity)
        {
            return UpdateObject(entity);
        }
        #endregion

        #region 获得对象实体 -- GetObject(string id)
        /// <summary>
        /// 获得对象实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DRARELOR_SCAN_SITEFEEEntity GetObject(string id)
        {
            // The id is paired with PrimaryKey, so the lookup is always by SCAN_COST_ID and never
            // by bill code.
            KeyValuePair<string, object> primaryKV = new KeyValuePair<string, object>(PrimaryKey, id);
            DataTable dataTable = this.GetDataTable(primaryKV, 0, null);
            return BaseEntity.Create<DRARELOR_SCAN_SITEFEEEntity>(dataTable);
        }
        #endregion

        #region AddObject(DRARELOR_SCAN_SITEFEEEntity entity)
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="entity"></param>
        public string AddObject(DRARELOR_SCAN_SITEFEEEntity entity)
        {
            string returnValue = String.Empty;
            // By default the caller's own SCAN_COST_ID is returned as a string; only the SQL
            // Server and Access identity case below replaces it with the value from EndInsert.
            string tempPrimaryKey = entity.SCAN_COST_ID.ToString();

            returnValue = tempPrimaryKey.ToString();

            // The builder gets the current Identity and ReturnId flags, and the branches below
            // then set the key column in one of three ways.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(this.CurrentTableName, PrimaryKey);
            // Without Identity, ReturnId is turned off on the builder and the key is written from
            // the entity, so the caller must supply a SCAN_COST_ID.
            if (!Identity)
            {
                // 不是自增方式
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(PrimaryKey, entity.SCAN_COST_ID);
            }
            else
            {
                // 自增方式
                if (!ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                   // 返回自增ID
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        // With Identity on and ReturnId off, Oracle fills the key from a sequence
                        // named after the table. For example, table "DRARELOR_SCAN_SITEFEE" gives
                        // "SEQ_DRARELOR_SCAN_SITEFEE.NEXTVAL". The table name is upper-cased, so the
                        // sequence must exist under that upper-case name.
                        sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL "); // Oracle
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        // DB2 uses the same upper-cased naming: table "DRARELOR_SCAN_SITEFEE"
                        // gives "NEXT VALUE FOR SEQ_DRARELOR_SCAN_SITEFEE".
                        sqlBuilder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper()); // DB2
                    }
                }
                else
                {
                    // Identity is on in this branch. On Oracle or DB2, ReturnId must be on to
                    // reach here, and the key is then written from the entity. On any other
                    // database no key value is set, so SQL Server or Access fill the column
                    // themselves.
                    if (Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                        {
                            BaseSequenceManager baseSequenceManager = new BaseSequenceManager(this.DbHelper);
                            sqlBuilder.SetValue(PrimaryKey, entity.SCAN_COST_ID);
                        }
                }
            }

            // The key is handled before SetObject, so the same column copy serves both the
            // explicit key and the generated key paths.
            SetObject(sqlBuilder,entity);
            // Only for SQL Server and Access with Identity is the EndInsert result used. For
            // example, with Identity on SQL Server the value from EndInsert is returned, while the
            // same call on Oracle returns the entity's SCAN_COST_ID.
            if (Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                returnValue = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }

            return returnValue;
        }
        #endregion

        #region UpdateObject(DRARELOR_SCAN_SITEFEEEntity entity)
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        public int UpdateObject(DRARELOR_SCAN_SITEFEEEntity entity)
        {
            // Unlike AddObject, this builder is made without the Identity and ReturnId flags,
            // since no key is generated on update.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(this.CurrentTableName);
            // SetObject writes every column except SCAN_COST_ID, so an update never changes the
            // key but overwrites all other columns with the entity's values, including unset ones.
            SetObject(sqlBuilder,entity);
            // The update's condition is built on BILL_CODE and not on PrimaryKey. The same
            // BILL_CODE value is also written as a column in SetObject.
            sqlBuilder.SetWhere("BILL_CODE", entity.BILL_CODE);
            // The int returned is whatever EndUpdate reports for the statement.
            return sqlBuilder.EndUpdate();
        }

        /// <summary>
        /// This must be called between a Begin call and its End call on the same builder, because
        /// it only adds column values to the statement being built. It writes every column on the
        /// entity except SCAN_COST_ID, which each caller handles itself.
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_SITEFEEEntity entity)
        {
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldPRE_STATION_ID, entity.PRE_STATION_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldDISP_PROVINCE_ID, entity.DISP_PROVINCE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldGOODS_LWH, entity.GOODS_LWH);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldPAIJIAN_FEE, entity.PAIJIAN_FEE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldDISPATCH_SITE_ID, entity.DISPATCH_SITE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldBILL_SUN_CODE, entity.BILL_SUN_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldTRANSFER_FEE, entity.TRANSFER_FEE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldUPLOAD_DATE, entity.UPLOAD_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldSCAN_SITE_ID, entity.SCAN_SITE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldPIECE, entity.PIECE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldDATA_FROM, entity.DATA_FROM);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldPRE_STATION, entity.PRE_STATION);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldSCAN_EQUIPMENT_CODE, entity.SCAN_EQUIPMENT_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldFAST_TYPE, entity.FAST_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldVOLUME_WEIGHT, entity.VOLUME_WEIGHT);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldDISPATCH_SITE, entity.DISPATCH_SITE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldPRE_PROVINCE_ID, entity.PRE_PROVINCE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldRECVICE_MAN_ID, entity.RECVICE_MAN_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldRECVICE_MAN_CODE, entity.RECVICE_MAN_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldRECVICE_MAN, entity.RECVICE_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldWEIGHT, entity.WEIGHT);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldOWNER_BAG_NO, entity.OWNER_BAG_NO);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldCLASS, entity.CLASS);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldSCAN_SITE, entity.SCAN_SITE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldCUSTOMER_ID, entity.CUSTOMER_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldCUSTOMER_CODE, entity.CUSTOMER_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldSCAN_FEE, entity.SCAN_FEE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldSCAN_TYPE, entity.SCAN_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldGOODS_TYPE, entity.GOODS_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldBILL_CODE, entity.BILL_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldREMARK, entity.REMARK);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldOTHER_FEE, entity.OTHER_FEE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldSCAN_PROVINCE_ID, entity.SCAN_PROVINCE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldSCAN_DATE, entity.SCAN_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldSCAN_MAN_CODE, entity.SCAN_MAN_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldSCAN_MAN, entity.SCAN_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldPRE_STATION_CODE, entity.PRE_STATION_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldSCAN_SITE_CODE, entity.SCAN_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldDISPATCH_SITE_CODE, entity.DISPATCH_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldCLASS_CODE, entity.CLASS_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldGOODS_TYPE_CODE, entity.GOODS_TYPE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldFAST_TYPE_CODE, entity.FAST_TYPE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldON_INTERNET, entity.ON_INTERNET);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldIS_INSUREVALUEBILL, entity.IS_INSUREVALUEBILL);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldREAL_NAME_STATUS, entity.REAL_NAME_STATUS);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldRFID, entity.RFID);
            sqlBuilder.SetValue(DRARELOR_SCAN_SITEFEEEntity.FieldON_ERROR_INFO, entity.ON_ERROR_INFO);

        }
        #endregion
        #region 删除


        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        public int Delete(string id)
        {
            // The id is wrapped as a single key-value pair on PrimaryKey and passed to the base
            // Delete that takes pairs, so rows are matched by SCAN_COST_ID, and the int from that
            // call is returned unchanged.
            return Delete(new System.Collections.Generic.KeyValuePair<string, object>[] { new System.Collections.Generic.KeyValuePair<string, object>(PrimaryKey, id) });
        }
        #endregion
    }
}
