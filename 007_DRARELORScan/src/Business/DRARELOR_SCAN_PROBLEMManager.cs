/*
 * Reads and writes records of one table whose rows the entity class maps, through a shared base
 * manager and a SQLBuilder. The constructors settle the database helper, the table name, the key
 * column "ID" and an optional current user, and every other member reads that state. Add stores
 * the Identity and ReturnId flags and then calls AddObject. Update calls UpdateObject. Both
 * writers fill the builder with the same column list from SetObject, stamp the modifier columns
 * and then run the statement. GetObject and Delete select rows by the key column.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.IO;

using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// drarelor_scan_problem
    /// </summary>
    public class DRARELOR_SCAN_PROBLEMManager : BaseManager, IBaseManager
    {
        #region 构造函数
        /// <summary>
        /// Every other constructor chains to this one, so its defaults are applied first and then
        /// overwritten by whatever the chained constructor sets.
        /// </summary>
        public DRARELOR_SCAN_PROBLEMManager()
        {
            // A business-database helper is built from BaseSystemInfo only when the base class
            // holds none yet, so an existing helper is kept.
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            // The entity's default table name is used only when no name is set yet; the table-name
            // constructors replace it afterwards.
            if (string.IsNullOrEmpty(this.CurrentTableName))
            {
                this.CurrentTableName = DRARELOR_SCAN_PROBLEMEntity.TableName;
            }
            // The key column is fixed to "ID", and GetObject, the update WHERE clause and Delete
            // all filter on it.
            this.PrimaryKey = "ID";
        }
        /// <summary>
        /// This overload chains to the default constructor for the helper and the "ID" key, then
        /// sets the table name.
        /// </summary>
        public DRARELOR_SCAN_PROBLEMManager(string tableName)
            : this()
        {
            this.CurrentTableName = tableName;
        }
        /// <summary>
        /// The default constructor runs first and may create the business helper, which the helper
        /// passed in here then replaces.
        /// </summary>
        public DRARELOR_SCAN_PROBLEMManager(IDbHelper dbHelper)
            : this()
        {
            this.DbHelper = dbHelper;
        }
        public DRARELOR_SCAN_PROBLEMManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }
        /// <summary>
        /// The chain runs the default constructor, then the user constructor, then sets the table
        /// name, so the name given here wins.
        /// </summary>
        public DRARELOR_SCAN_PROBLEMManager(BaseUserInfo userInfo, string tableName)
            : this(userInfo)
        {
            this.CurrentTableName = tableName;
        }
        public DRARELOR_SCAN_PROBLEMManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }
        /// <summary>
        /// The chain runs default, then helper, then user, and the table name is set last.
        /// </summary>
        public DRARELOR_SCAN_PROBLEMManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }
        #endregion

        #region 添加实体
        /// <summary>
        /// 添加实体
        /// </summary>
        /// <returns></returns>
        public string Add(DRARELOR_SCAN_PROBLEMEntity entity, bool identity = false, bool returnId = false)
        {
            // The flags are stored on the instance rather than passed along, so a later direct
            // call to AddObject on the same manager reuses whatever the last Add set.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }
        #endregion

        #region 修改数据库实体
        /// <summary>
        /// 修改数据库实体
        /// </summary>
        /// <returns></returns>
        public int Update(DRARELOR_SCAN_PROBLEMEntity entity)
        {
            return this.UpdateObject(entity);
        }
        #endregion

        #region 查询单个对象
        /// <summary>
        /// 查询单个对象
        /// </summary>
        /// <param name="id">键</param>
        public DRARELOR_SCAN_PROBLEMEntity GetObject(string id)
        {
            // The table is filtered on ID equal to the given key, and the entity is built from the
            // resulting rows.
            return BaseEntity.Create<DRARELOR_SCAN_PROBLEMEntity>(this.GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id)));
        }

        #endregion

        #region 添加对象
        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="entity">本体</param>
        public string AddObject(DRARELOR_SCAN_PROBLEMEntity entity)
        {
            // Returns the caller-supplied ID, or empty when ID is null, unless a generated key
            // replaces it below.
            string newId = string.Empty;

            // A null ID leaves newId empty, and in that case the method returns an empty string
            // unless a later branch assigns a generated key.
            if (entity.ID != null)
            {
                newId = entity.ID.ToString();
            }
            SQLBuilder sqlBuilder = new SQLBuilder(DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(CurrentTableName, PrimaryKey);            
            // Without Identity, the builder's ReturnId is forced off and the caller's ID is
            // written as the key, so the return value is that ID as a string.
            if (!this.Identity)
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(PrimaryKey, entity.ID);
            }
            else
            {
                // Oracle and DB2 with identity but no ReturnId: the key comes from a sequence
                // named "SEQ_" plus the upper-cased table name. For table "drarelor_scan_problem"
                // the Oracle formula is "SEQ_DRARELOR_SCAN_PROBLEM.NEXTVAL".
                if (this.ReturnId == false && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    //采用从序列获取当前主键
                    if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        //Oracle
                        sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    // This is a separate check rather than an else branch, but the database type
                    // holds one value, so at most one sequence formula is set.
                    if (DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        //DB2
                        sqlBuilder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                    }
                }
                else
                {
                    // Within the identity branch this is reached for Oracle or DB2 only when
                    // ReturnId is true; a key drawn from the sequence manager is then written and
                    // returned.
                    if (this.Identity == true && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                    {
                        //自动增长,且返回自动增长列的值
                        BaseSequenceManager baseSequenceManager = new BaseSequenceManager(DbHelper);
                        // The sequence manager yields the next key for this table name, and that
                        // key is both written to the row and returned to the caller.
                        newId = baseSequenceManager.Increment(CurrentTableName);
                        sqlBuilder.SetValue(PrimaryKey, newId);

                    }
                }
            }
            // SetObject fills the ordinary columns after the key is settled; the key and modifier
            // columns are not in its list and are set here instead.
            SetObject(sqlBuilder, entity);
            // The modifier's id and name are written only when a user is attached, while
            // ModifiedOn is always set to the database's own current time.
            if (UserInfo != null)
            {
                sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldModifiedUserId, UserInfo.Id);
                sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldModifiedBy, UserInfo.RealName);
            }
            sqlBuilder.SetDBNow(DRARELOR_SCAN_PROBLEMEntity.FieldModifiedOn);

            //临时处理Access自动增长不返回的问题
            if (this.Identity == true && (DbHelper.CurrentDbType == CurrentDbType.SqlServer|| DbHelper.CurrentDbType == CurrentDbType.Access))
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

        #region public int UpdateObject(DRARELOR_SCAN_PROBLEMEntity entity) 修改对象
        /// <summary>
        /// 修改对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>影响行数</returns>
        public int UpdateObject(DRARELOR_SCAN_PROBLEMEntity entity)
        {
            // This builder gets no identity flags, because an update never generates a key.
            SQLBuilder sqlBuilder = new SQLBuilder(DbHelper);
            sqlBuilder.BeginUpdate(CurrentTableName);
            // The update uses the same column list as the insert, so a column added to SetObject
            // is written by both.
            SetObject(sqlBuilder, entity);
            if (UserInfo != null)
            {
                sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldModifiedUserId, UserInfo.Id);
                sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldModifiedBy, UserInfo.RealName);
            }
            sqlBuilder.SetDBNow(DRARELOR_SCAN_PROBLEMEntity.FieldModifiedOn);
            // The key column is used only in the WHERE clause; SetObject does not write it, so an
            // update never changes a row's ID.
            sqlBuilder.SetWhere(PrimaryKey, entity.ID);
            // The value returned is whatever EndUpdate reports, which the method's doc comment
            // describes as the number of rows affected.
            return sqlBuilder.EndUpdate();
        }
        #endregion

        #region private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_PROBLEMEntity entity) 设置对象
        /// <summary>
        /// 设置对象
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_PROBLEMEntity entity)
        {
            // Each listed property is copied to its mapped column. A new entity column is saved by
            // Add and Update only once a line for it is added here.
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldREASON, entity.REASON);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldPICURL, entity.PICURL);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldSEND_SITE_ID, entity.SEND_SITE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldRECEIVE_PROVINCE, entity.RECEIVE_PROVINCE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldMODIFIEDSITE, entity.MODIFIEDSITE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldSERVICER_CODE, entity.SERVICER_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldBL_DEAL, entity.BL_DEAL);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldPDA_CODE, entity.PDA_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldSERVICER_ID, entity.SERVICER_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldSERVICE_SITE_CODE, entity.SERVICE_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldDATA_FROM, entity.DATA_FROM);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldREGISTER_SITE_ID, entity.REGISTER_SITE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldRECEIVE_PHONE, entity.RECEIVE_PHONE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldDEAL_DATE, entity.DEAL_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldTYPE_CODE, entity.TYPE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldREGISTER_SITE, entity.REGISTER_SITE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldRECEIVE_COUNTY, entity.RECEIVE_COUNTY);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldRECEIVE_PROVINCEID, entity.RECEIVE_PROVINCEID);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldSERVICE_SITE, entity.SERVICE_SITE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldISREPLY, entity.ISREPLY);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldTAKE_MAN, entity.TAKE_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldSCAN_DATE, entity.SCAN_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldREGISTER_SITE_CODE, entity.REGISTER_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldRECEIVE_CITY, entity.RECEIVE_CITY);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldREPLAY_NUM, entity.REPLAY_NUM);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldRECEIVE_MAN, entity.RECEIVE_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldISDISCUSS, entity.ISDISCUSS);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldRECEIVE_CITYID, entity.RECEIVE_CITYID);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldBL_OVER, entity.BL_OVER);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldCOMPLAIN_DATE, entity.COMPLAIN_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldRECEIVE_ADDRESS, entity.RECEIVE_ADDRESS);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldALLOT_DATE, entity.ALLOT_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldALLOT_MAN, entity.ALLOT_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldDISP_MAN, entity.DISP_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldREGISTER_DATE, entity.REGISTER_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldRECEIVE_COUNTYID, entity.RECEIVE_COUNTYID);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldTYPE_NAME, entity.TYPE_NAME);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldREGISTER_MAN_CODE, entity.REGISTER_MAN_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldSEND_SITE_CODE, entity.SEND_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldDELAL_LEVEL, entity.DELAL_LEVEL);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldBILL_CODE, entity.BILL_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldALLOT_MAN_CODE, entity.ALLOT_MAN_CODE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldSEND_SITE, entity.SEND_SITE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldSERVICE_SITE_ID, entity.SERVICE_SITE_ID);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldSERVICER_NAME, entity.SERVICER_NAME);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldBL_ALLOT, entity.BL_ALLOT);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldOVER_DATE, entity.OVER_DATE);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldREGISTER_MAN, entity.REGISTER_MAN);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldBL_COMPLAIN, entity.BL_COMPLAIN);
            sqlBuilder.SetValue(DRARELOR_SCAN_PROBLEMEntity.FieldON_ERROR_INFO, entity.ON_ERROR_INFO);
        }
        #endregion

        #region public int Delete(string id) 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">键</param>
        /// <returns>影响行数</returns>
        public int Delete(string id)
        {
            // This calls the base Delete overload with a single filter on the key column, so it
            // removes the rows whose ID matches.
            return this.Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
        #endregion
    }
}
