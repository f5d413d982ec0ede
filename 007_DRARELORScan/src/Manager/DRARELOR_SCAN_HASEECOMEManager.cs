/*
 * Reads and writes rows of the table mapped to DRARELOR_SCAN_HASEECOMEEntity, using SCAN_DATE as
 * the key column for lookups, inserts and deletes. Each constructor runs the parameterless one
 * first. That one supplies a database helper built from the business connection settings, a
 * default table name and the key column, and the other overloads then replace the helper, user or
 * table. Add stores the Identity and ReturnId flags on the manager and hands the entity to
 * AddObject, which chooses how the key is filled for the current database type. AddObject and
 * UpdateObject both push the entity's columns through SetObject before SQLBuilder ends the
 * statement.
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
	/// 实体类ZTO_SCAN_HASEECOMEEntity业务接口。
	/// 
	/// 描    述:已扫到件的实体管理类
    ///</summary>
    [Serializable]
    public class DRARELOR_SCAN_HASEECOMEManager : BaseManager, DotNet.Business.IBaseManager
    {
        #region 构造函数
        /// <summary>
        /// Sets the defaults that every other constructor relies on, since each one chains back
        /// here through this(). The helper is created only while the field is still null, and the
        /// table name only while none is set, so values already present are kept. The key column is
        /// always reset to SCAN_DATE.
        /// </summary>
        public DRARELOR_SCAN_HASEECOMEManager()
        {
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (String.IsNullOrEmpty(this.CurrentTableName))
            {
                CurrentTableName = DRARELOR_SCAN_HASEECOMEEntity.TableName;
            }
	        PrimaryKey ="SCAN_DATE";
        }
        /// <summary>
        /// Chains to the parameterless constructor, then sets the table name given.
        /// </summary>
        public DRARELOR_SCAN_HASEECOMEManager(string tableName)
            : this()
        {
            CurrentTableName = tableName;
        }
        /// <summary>
        /// The default setup runs first, so a factory-built helper exists before the one passed in
        /// is assigned through the DbHelper property.
        /// </summary>
        public DRARELOR_SCAN_HASEECOMEManager(IDbHelper dbHelper):this()
        {
            this.DbHelper = dbHelper;
        }
        /// <summary>
        /// Keeps the default helper, table and key, and only adds the user info.
        /// </summary>
        public DRARELOR_SCAN_HASEECOMEManager(BaseUserInfo userInfo)
            : this()
        {
            UserInfo = userInfo;
        }
        /// <summary>
        /// Goes through the user-info overload first, so the table name given here is the last
        /// value set and wins over the default.
        /// </summary>
        public DRARELOR_SCAN_HASEECOMEManager(BaseUserInfo userInfo, string tableName )
            : this(userInfo)
        {
            CurrentTableName = tableName;
        }
        /// <summary>
        /// Chains through the helper overload and then sets the user, so both the given helper and
        /// the given user replace the defaults.
        /// </summary>
        public DRARELOR_SCAN_HASEECOMEManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            UserInfo = userInfo;
        }
        /// <summary>
        /// The table name is set last, after the helper and user chain has run.
        /// </summary>
        public DRARELOR_SCAN_HASEECOMEManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            CurrentTableName = tableName;
        }
        
        #endregion
        #region 对外方法

        /// 插 入：DRARELOR_SCAN_HASEECOMEEntity对象
        /// </summary>
        /// <param name="entity">DRARELOR_SCAN_HASEECOMEEntity实体类</param>
        /// <param name="identity">是否单据单号,如果是采用系统自动生成编码</param>
        /// <param name="returnId">如果该表是单据类型的表,则需要采用系统自动生成编码,并返回该编码.</param>
        public string Add(DRARELOR_SCAN_HASEECOMEEntity entity, bool identity = false, bool returnId = false)
        {
            // Identity and ReturnId are kept on the manager rather than passed along, so AddObject
            // reads whatever flags were last set. Calling AddObject directly skips this step and
            // reuses the previous values.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }

        /// <summary>
        /// 更 新：DRARELOR_SCAN_HASEECOMEEntity对象
        /// </summary>
        /// <param name="entity">DRARELOR_SCAN_HASEECOMEEntity实体类</param>
        public int Update(DRARELOR_SCAN_HASEECOMEEntity entity)
        {
            return this.UpdateObject(entity);
        }

        /// <summary>
        /// Builds a single condition that pairs the key column SCAN_DATE with id, loads the
        /// matching rows with GetDataTable and turns that table into an entity with
        /// BaseEntity.Create. The id stays a string here and is not converted to a date.
        /// </summary>
        public DRARELOR_SCAN_HASEECOMEEntity GetObject(string id)
        {
            return BaseEntity.Create<DRARELOR_SCAN_HASEECOMEEntity>(this.GetDataTable(new KeyValuePair<string,object>(this.PrimaryKey, id)));
        }
        #endregion
        #region 私有方法
        /// <summary>
        /// 插入信息
        /// </summary>
        public string AddObject(DRARELOR_SCAN_HASEECOMEEntity entity)
        {
            // This is the fallback return value: the entity's own key as text, or an empty string
            // when SCAN_DATE is null. It is kept unless the SQL Server or Access identity path
            // below replaces it.
            string result = string.Empty;
            if (entity.SCAN_DATE != null)
            {
                result = entity.SCAN_DATE.ToString();
            }
            // The builder gets the same Identity and ReturnId flags as the manager, and
            // BeginInsert is told which column is the key.
            SQLBuilder sqlBuilder = new SQLBuilder(DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(CurrentTableName, this.PrimaryKey);
            // 如果它不是自增列
            if (!this.Identity)
            {
                // 那么它的主键为不是Identity,是业务主键
                // 不需要返回主键
                sqlBuilder.ReturnId = false;
                // With Identity false, the caller's SCAN_DATE goes in as the key and no id is
                // requested back from the database.
                sqlBuilder.SetValue(this.PrimaryKey, entity.SCAN_DATE);
            }
            else
            {
                // 如果不需要返回ID,并且数据库类型是ORACLE或Informix
                if(!this.ReturnId && (DbHelper.CurrentDbType==CurrentDbType.Oracle ||  DbHelper.CurrentDbType==CurrentDbType.Informix))
                {
                    // 自动采用系统编码的序列号
                    if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        // The key comes from a sequence named after the upper-cased table. For
                        // example, table scan_x gives the formula SEQ_SCAN_X.NEXTVAL, so that
                        // sequence has to exist in the database for the insert to succeed.
                        sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (DbHelper.CurrentDbType == CurrentDbType.Informix)
                    {
                        // This is the Informix form of the same naming rule: table scan_x gives
                        // NEXT VALUE FOR SEQ_SCAN_X.
                        sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                    }
                }
                // 自动增长列
                else
                {
                    // 本身就需要自动增长,这里是为业务主键赋新值
                    if (this.Identity && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.Informix))
                    {
                        // This branch is reached when Identity is true and either ReturnId is true
                        // or the database is neither Oracle nor Informix. Only for Oracle and
                        // Informix does it write the entity's own SCAN_DATE as the key; for any
                        // other type, no key value is set here.
                        BaseSequenceManager sequenceManager = new BaseSequenceManager(DbHelper);
                        // 采用系统编码的序列号
                        sqlBuilder.SetValue(this.PrimaryKey, entity.SCAN_DATE);
                    }
                }
            }
            // Adds every mapped column from the entity, the same set the update writes, after the
            // key handling has been decided.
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
            // Traced cases: Identity true on SQL Server returns the value EndInsert gives, as
            // text. Identity false with SCAN_DATE set returns that value's ToString text. Identity
            // true on Oracle with a null SCAN_DATE returns an empty string.
            return result;
        }
        /// <summary>
        /// 更新信息
        /// </summary>
        public int UpdateObject(DRARELOR_SCAN_HASEECOMEEntity entity)
        {
            // The update builder is made without the Identity and ReturnId flags, so those
            // settings from an earlier Add have no effect here.
            SQLBuilder sqlBuilder = new SQLBuilder(DbHelper);
            sqlBuilder.BeginUpdate(CurrentTableName);
            // Every column from SetObject is written, including BILL_CODE and SCAN_DATE, so each
            // mapped field takes the entity's current value as it stands.
            this.SetObject(sqlBuilder, entity);
            // Matches on the BILL_CODE and SCAN_DATE columns, so only the row of that scan is
            // updated; the count of those rows is returned.
            sqlBuilder.SetWhere("BILL_CODE", entity.BILL_CODE);
            sqlBuilder.SetWhere(DRARELOR_SCAN_HASEECOMEEntity.FieldSCAN_DATE, entity.SCAN_DATE);
            return sqlBuilder.EndUpdate();
        }
        /// <summary>
        /// 设置对象
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_HASEECOMEEntity entity)
        {
            #region SetObject
            // The column order here only sets the order within the statement. A new column added
            // to this one method reaches both the insert and the update.
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldSCAN_PROVINCE_ID, entity.SCAN_PROVINCE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldSCAN_SITE_ID, entity.SCAN_SITE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldBILL_CODE, entity.BILL_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldDISPATCH_ID, entity.DISPATCH_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldPRE_OR_NEXT_STATION, entity.PRE_OR_NEXT_STATION);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldPRE_OR_NEX_STA_ID, entity.PRE_OR_NEX_STA_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldFACT_WEIGHT, entity.FACT_WEIGHT);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldBL_RETURN_BILL_ID, entity.BL_RETURN_BILL_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldTRANSFER_FEE, entity.TRANSFER_FEE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldPDA_CODE, entity.PDA_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldNET_MANAGE_FEE, entity.NET_MANAGE_FEE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldPIECE, entity.PIECE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldDATA_FROM, entity.DATA_FROM);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldREGISTER_DATE, entity.REGISTER_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldFAST_TYPE, entity.FAST_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldVOLUME_WEIGHT, entity.VOLUME_WEIGHT);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldTRANSFERE_BILL_CODE, entity.TRANSFERE_BILL_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldBL_UNTREAD_PIECE_ID, entity.BL_UNTREAD_PIECE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldDISPATCH_SITE, entity.DISPATCH_SITE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldWEIGHT, entity.WEIGHT);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldOWNER_BAG_NO, entity.OWNER_BAG_NO);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldCLASS, entity.CLASS);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldSCAN_SITE, entity.SCAN_SITE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldSCAN_FEE, entity.SCAN_FEE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldCAR_CODE, entity.CAR_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldSCAN_TYPE, entity.SCAN_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldLWH, entity.LWH);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldGOODS_TYPE, entity.GOODS_TYPE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldAGENT_SERIAL, entity.AGENT_SERIAL);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldREMARK, entity.REMARK);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldPREP_PROVINCE_ID, entity.PREP_PROVINCE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldDISPATCH_OR_SEND_MAN, entity.DISPATCH_OR_SEND_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldOTHER_FEE, entity.OTHER_FEE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldSCAN_MAN_CODE, entity.SCAN_MAN_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldAGENT_NO, entity.AGENT_NO);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldAGENT_NAME, entity.AGENT_NAME);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldSCAN_MAN, entity.SCAN_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldPRE_OR_NEX_STA_CODE, entity.PRE_OR_NEX_STA_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldSCAN_SITE_CODE, entity.SCAN_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldDISPATCH_OR_SEND_MAN_CODE, entity.DISPATCH_OR_SEND_MAN_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldDISPATCH_CODE, entity.DISPATCH_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldCLASS_CODE, entity.CLASS_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldGOODS_TYPE_CODE, entity.GOODS_TYPE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldFAST_TYPE_CODE, entity.FAST_TYPE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldPAIJIAN_FEE, entity.PAIJIAN_FEE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldSCAN_DATE, entity.SCAN_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_HASEECOMEEntity.FieldON_ERROR_INFO, entity.ON_ERROR_INFO);
            #endregion
        }
        /// <summary>
        /// Passes one condition, the key column SCAN_DATE equal to id, to the base Delete overload
        /// and returns whatever count it reports.
        /// </summary>
        public int Delete(string id)
        {
            return this.Delete(new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(PrimaryKey, id) });
        }
        #endregion
    }
}
