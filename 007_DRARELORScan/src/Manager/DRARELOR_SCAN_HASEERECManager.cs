/*
 * Reads and writes rows of the table mapped to DRARELOR_SCAN_HASEERECEntity, with BILL_CODE as the
 * key column for lookups, inserts, updates and deletes. Every constructor passes through the
 * parameterless one, which provides a factory-built database helper, a default table name and the
 * key, before an overload swaps in its own helper, user or table. Add records the Identity and
 * ReturnId flags on the manager, and AddObject reads them to decide how the key column is filled
 * for the current database type. Inserts and updates both fill their columns through SetObject and
 * finish with SQLBuilder.
 */
using System;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.Utilities.TreeTable;
using System.Collections.Generic;
using DRARELOR.Scan.Model;
namespace DRARELOR.Scan.Manager
{
    /// <summary>
	/// 实体类ZTO_SCAN_HASEERECEntity业务接口。
	/// 
	/// 描    述:滞留的实体管理类
    ///</summary>
    [Serializable]
    public class DRARELOR_SCAN_HASEERECManager : BaseManager, DotNet.Business.IBaseManager
    {
        #region 构造函数
        /// <summary>
        /// Every other constructor chains back here, so these defaults are always in place first.
        /// The helper is built only while the field is null, and the table name is filled only
        /// while it is empty. The key column is always set to BILL_CODE.
        /// </summary>
        public DRARELOR_SCAN_HASEERECManager()
        {
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (String.IsNullOrEmpty(this.CurrentTableName))
            {
                CurrentTableName = DRARELOR_SCAN_HASEERECEntity.TableName;
            }
	        PrimaryKey ="BILL_CODE";
        }
        /// <summary>
        /// Chains to the parameterless constructor, then sets the table name given.
        /// </summary>
        public DRARELOR_SCAN_HASEERECManager(string tableName)
            : this()
        {
            CurrentTableName = tableName;
        }
        /// <summary>
        /// After the default setup, the helper passed in is assigned through the DbHelper property
        /// and takes the place of the factory-built one.
        /// </summary>
        public DRARELOR_SCAN_HASEERECManager(IDbHelper dbHelper):this()
        {
            this.DbHelper = dbHelper;
        }
        /// <summary>
        /// Leaves the default helper, table and key as they are and adds only the user info.
        /// </summary>
        public DRARELOR_SCAN_HASEERECManager(BaseUserInfo userInfo)
            : this()
        {
            UserInfo = userInfo;
        }
        /// <summary>
        /// The user-info overload runs first; the table name given here is then the final value.
        /// </summary>
        public DRARELOR_SCAN_HASEERECManager(BaseUserInfo userInfo, string tableName )
            : this(userInfo)
        {
            CurrentTableName = tableName;
        }
        /// <summary>
        /// Runs the helper overload, then sets the user, so neither default helper nor empty user
        /// remains.
        /// </summary>
        public DRARELOR_SCAN_HASEERECManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            UserInfo = userInfo;
        }
        /// <summary>
        /// Sets the table after the helper and user have been applied through the chain.
        /// </summary>
        public DRARELOR_SCAN_HASEERECManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            CurrentTableName = tableName;
        }
        
        #endregion
        #region 对外方法

        /// 插 入：DRARELOR_SCAN_HASEERECEntity对象
        /// </summary>
        /// <param name="entity">DRARELOR_SCAN_HASEERECEntity实体类</param>
        /// <param name="identity">是否单据单号,如果是采用系统自动生成编码</param>
        /// <param name="returnId">如果该表是单据类型的表,则需要采用系统自动生成编码,并返回该编码.</param>
        public string Add(DRARELOR_SCAN_HASEERECEntity entity, bool identity = false, bool returnId = false)
        {
            // These flags live on the manager, not in the call, so AddObject sees the values from
            // the most recent Add. A direct AddObject call reuses earlier flags.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }

        /// <summary>
        /// 更 新：DRARELOR_SCAN_HASEERECEntity对象
        /// </summary>
        /// <param name="entity">DRARELOR_SCAN_HASEERECEntity实体类</param>
        public int Update(DRARELOR_SCAN_HASEERECEntity entity)
        {
            return this.UpdateObject(entity);
        }

        /// <summary>
        /// Looks up rows whose key column BILL_CODE equals id through GetDataTable, then builds the
        /// entity from that table with BaseEntity.Create.
        /// </summary>
        public DRARELOR_SCAN_HASEERECEntity GetObject(string id)
        {
            return BaseEntity.Create<DRARELOR_SCAN_HASEERECEntity>(this.GetDataTable(new KeyValuePair<string,object>(this.PrimaryKey, id)));
        }
        #endregion
        #region 私有方法
        /// <summary>
        /// 插入信息
        /// </summary>
        public string AddObject(DRARELOR_SCAN_HASEERECEntity entity)
        {
            // The default result is the entity's BILL_CODE as text, or an empty string when it is
            // null. Only the SQL Server or Access identity path replaces it.
            string result = string.Empty;
            if (entity.BILL_CODE != null)
            {
                result = entity.BILL_CODE.ToString();
            }
            // The builder receives the manager's Identity and ReturnId flags, and BeginInsert
            // receives the key column name.
            SQLBuilder sqlBuilder = new SQLBuilder(DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(CurrentTableName, this.PrimaryKey);
            // 如果它不是自增列
            if (!this.Identity)
            {
                // 那么它的主键为不是Identity,是业务主键
                // 不需要返回主键
                sqlBuilder.ReturnId = false;
                // A business key: the caller's BILL_CODE is written as the key, and the builder is
                // told not to return an id.
                sqlBuilder.SetValue(this.PrimaryKey, entity.BILL_CODE);
            }
            else
            {
                // 如果不需要返回ID,并且数据库类型是ORACLE或Informaix
                if(!this.ReturnId && (DbHelper.CurrentDbType==CurrentDbType.Oracle ||  DbHelper.CurrentDbType==CurrentDbType.Informix))
                {
                    // 自动采用系统编码的序列号
                    if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        // The sequence name is built from the upper-cased table name. For example,
                        // table rec_x gives SEQ_REC_X.NEXTVAL, which the Oracle database has to
                        // define.
                        sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (DbHelper.CurrentDbType == CurrentDbType.Informix)
                    {
                        // Same naming for Informix: table rec_x gives NEXT VALUE FOR SEQ_REC_X.
                        sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                    }
                }
                // 自动增长列
                else
                {
                    // 本身就需要自动增长,这里是为业务主键赋新值
                    if (this.Identity && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.Informix))
                    {
                        // Reached when Identity is true and either ReturnId is true or the
                        // database is not Oracle or Informix. For Oracle and Informix, the
                        // entity's BILL_CODE is written as the key; other database types get no
                        // key value in this branch.
                        BaseSequenceManager sequenceManager = new BaseSequenceManager(DbHelper);
                        // 采用系统编码的序列号
                        sqlBuilder.SetValue(this.PrimaryKey, entity.BILL_CODE);
                    }
                }
            }
            // Fills the remaining mapped columns from the entity, using the same column set that
            // UpdateObject writes.
            this.SetObject(sqlBuilder, entity);
            // 如果类型是SQLSERER或者ACCESS,那么它就是自增列
            if(this.Identity && (DbHelper.CurrentDbType ==CurrentDbType.SqlServer  || DbHelper.CurrentDbType== CurrentDbType.Access))
            {
                // 那么就返回主键
                result= sqlBuilder.EndInsert().ToString();
            }
            else
            {
                // 否则就是业务主键
                sqlBuilder.EndInsert();
            }
            // Traced cases: Identity true on Access returns what EndInsert gives, as text.
            // Identity false with BILL_CODE set returns that code. Identity true on Informix with
            // a null BILL_CODE returns an empty string.
            return result;
        }
        /// <summary>
        /// 更新信息
        /// </summary>
        public int UpdateObject(DRARELOR_SCAN_HASEERECEntity entity)
        {
            // The builder is created without the insert flags, so Identity and ReturnId from a
            // previous Add do not affect updates.
            SQLBuilder sqlBuilder = new SQLBuilder(DbHelper);
            sqlBuilder.BeginUpdate(CurrentTableName);
            // All mapped columns are written from the entity, so each field carries the entity's
            // current value into the row.
            this.SetObject(sqlBuilder, entity);
            // Matches on BILL_CODE alone through PrimaryKey. Because SetObject also writes
            // BILL_CODE, the value written for that column equals the value being matched, and the
            // count from EndUpdate is returned.
            sqlBuilder.SetWhere(PrimaryKey, entity.BILL_CODE);
            return sqlBuilder.EndUpdate();
        }
        /// <summary>
        /// 设置对象
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_HASEERECEntity entity)
        {
            #region SetObject
            // Shared by the insert and the update, so a column added here reaches both; the order
            // only affects the statement text.
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldPRE_STATION_ID, entity.PRE_STATION_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldDISP_PROVINCE_ID, entity.DISP_PROVINCE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldGOODS_LWH, entity.GOODS_LWH);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldPAIJIAN_FEE, entity.PAIJIAN_FEE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldDISPATCH_SITE_ID, entity.DISPATCH_SITE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldBILL_SUN_CODE, entity.BILL_SUN_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldTRANSFER_FEE, entity.TRANSFER_FEE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldUPLOAD_DATE, entity.UPLOAD_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldSCAN_SITE_ID, entity.SCAN_SITE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldPIECE, entity.PIECE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldDATA_FROM, entity.DATA_FROM);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldPRE_STATION, entity.PRE_STATION);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldSCAN_EQUIPMENT_CODE, entity.SCAN_EQUIPMENT_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldFAST_TYPE, entity.FAST_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldVOLUME_WEIGHT, entity.VOLUME_WEIGHT);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldDISPATCH_SITE, entity.DISPATCH_SITE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldPRE_PROVINCE_ID, entity.PRE_PROVINCE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldRECVICE_MAN_ID, entity.RECVICE_MAN_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldRECVICE_MAN_CODE, entity.RECVICE_MAN_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldRECVICE_MAN, entity.RECVICE_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldWEIGHT, entity.WEIGHT);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldOWNER_BAG_NO, entity.OWNER_BAG_NO);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldCLASS, entity.CLASS);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldSCAN_SITE, entity.SCAN_SITE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldCUSTOMER_ID, entity.CUSTOMER_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldCUSTOMER_CODE, entity.CUSTOMER_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldSCAN_FEE, entity.SCAN_FEE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldSCAN_TYPE, entity.SCAN_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldGOODS_TYPE, entity.GOODS_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldBILL_CODE, entity.BILL_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldREMARK, entity.REMARK);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldOTHER_FEE, entity.OTHER_FEE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldSCAN_PROVINCE_ID, entity.SCAN_PROVINCE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldSCAN_DATE, entity.SCAN_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldSCAN_MAN_CODE, entity.SCAN_MAN_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldSCAN_MAN, entity.SCAN_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldPRE_STATION_CODE, entity.PRE_STATION_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldSCAN_SITE_CODE, entity.SCAN_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldDISPATCH_SITE_CODE, entity.DISPATCH_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldCLASS_CODE, entity.CLASS_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldGOODS_TYPE_CODE, entity.GOODS_TYPE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldFAST_TYPE_CODE, entity.FAST_TYPE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldON_INTERNET, entity.ON_INTERNET);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldIS_INSUREVALUEBILL, entity.IS_INSUREVALUEBILL);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldREAL_NAME_STATUS, entity.REAL_NAME_STATUS);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldRFID, entity.RFID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldSCAN_COST_ID, entity.SCAN_COST_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEERECEntity.FieldON_ERROR_INFO, entity.ON_ERROR_INFO);
            #endregion
        }
        /// <summary>
        /// Hands one condition, BILL_CODE equal to id, to the base Delete overload and passes its
        /// result back.
        /// </summary>
        public int Delete(string id)
        {
            return this.Delete(new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(PrimaryKey, id) });
        }
        #endregion
    }
}
