/*
 * Maps customer entities to and from the table set in the constructor, using CUSTOMER_CODE as the
 * key. Add stores the Identity and ReturnId choices on the manager and hands off to AddObject.
 * AddObject decides per database type whether the key is written, taken from a sequence or left to
 * the database, then adds the data columns from SetObject and the audit columns and runs the
 * insert. UpdateObject reuses SetObject, updates the modify audit columns and limits the statement
 * to the entity's key. GetObject and Delete filter on the same PrimaryKey value.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using DRARELOR.WayBill.Model;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// BASECUSTOMER
    /// 客户信息（后续外部系统取这个表）
    /// </summary>
    public class BASECUSTOMERManager : BaseManager, IBaseManager
    {
        #region 构造函数
        /// <summary>
        /// BASECUSTOMERManager构造函数
        /// </summary>
        public BASECUSTOMERManager()
        {
            // A helper that is already set is kept; otherwise one is built from the business
            // database type and connection in BaseSystemInfo.
            if (dbHelper == null) this.dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            // A null or empty table name is replaced by the entity's own table name.
            if (string.IsNullOrEmpty(CurrentTableName)) CurrentTableName = DRARELOR.WayBill.Model.BASECUSTOMEREntity.TableName;
            // Every key filter in this class and the key column of the insert read this column
            // name.
            this.PrimaryKey = "CUSTOMER_CODE";
        }

        /// <summary>
        /// BASECUSTOMERManager构造函数
        /// <param name="tableName">表名</param>
        /// </summary>
        public BASECUSTOMERManager(string tableName) : this()
        {
            // this() runs first, so the argument replaces the default table name even when it is
            // null or empty.
            CurrentTableName = tableName;
        }
        #endregion

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="identity">是否标识增长的列</param>
        /// <param name="returnId">返回新ID</param>
        /// <returns>ID</returns>
        public string Add(DRARELOR.WayBill.Model.BASECUSTOMEREntity entity, bool identity = false, bool returnId = false)
        {
            // These flags are instance state that AddObject reads, so they also affect later
            // direct AddObject calls on the same manager.
            this.Identity = identity;
            this.ReturnId = returnId;
            return AddObject(entity);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>影响行数</returns>
        public int Update(DRARELOR.WayBill.Model.BASECUSTOMEREntity entity)
        {
            return UpdateObject(entity);
        }

        /// <summary>
        /// 取得BASECUSTOMER对象
        /// </summary>
        public DRARELOR.WayBill.Model.BASECUSTOMEREntity GetObject(string id)
        {
            // Builds a filter of PrimaryKey equal to id, fetches the matching rows and converts
            // the table to an entity with BaseEntity.Create.
            return BaseEntity.Create<DRARELOR.WayBill.Model.BASECUSTOMEREntity>(GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id)));
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>主键</returns>
        public string AddObject(DRARELOR.WayBill.Model.BASECUSTOMEREntity entity)
        {
            // This is the result on every path except identity inserts on SQL Server or Access:
            // the entity's code as text, or empty when the code is null.
            string strId = string.Empty;
            if (entity.CUSTOMER_CODE != null) strId = entity.CUSTOMER_CODE.ToString();
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(this.CurrentTableName, this.PrimaryKey);
            // With a caller-supplied key, no id is asked back and CUSTOMER_CODE is inserted as
            // given.
            if (!this.Identity)
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(this.PrimaryKey, entity.CUSTOMER_CODE);
            }
            else
            {
                // On Oracle without returnId, the key is the next value of a sequence built from
                // the upper-cased table name; for example, table "customer" gives
                // SEQ_CUSTOMER.NEXTVAL.
                if (!this.ReturnId && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                }
                else if (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    BaseSequenceManager seqManager = new BaseSequenceManager(this.DbHelper);
                    // On Oracle or DB2 with returnId, the entity's code is written as the key
                    // value.
                    sqlBuilder.SetValue(this.PrimaryKey, entity.CUSTOMER_CODE);
                }
                // DB2 without returnId is handled here, after the first block, and takes its key
                // from NEXT VALUE FOR SEQ_ plus the upper-cased table name. Any other database
                // with identity leaves the key column out so the database fills it.
                if (!this.ReturnId && DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                }
            }
            // Data columns are set first, then the audit columns from UserInfo and the database
            // clock.
            this.SetObject(sqlBuilder, entity);
            if (this.UserInfo != null)
            {
                sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCreateUserId, UserInfo.Id);
                sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCreateBy, UserInfo.RealName);
            }
            sqlBuilder.SetDBNow(BASECUSTOMEREntity.FieldCreateOn);
            // Both the create and modify user columns need a UserInfo; without one only the two
            // timestamps are written.
            if (this.UserInfo != null)
            {
                sqlBuilder.SetValue(BASECUSTOMEREntity.FieldModifiedUserId, UserInfo.Id);
                sqlBuilder.SetValue(BASECUSTOMEREntity.FieldModifiedBy, UserInfo.RealName);
            }
            sqlBuilder.SetDBNow(BASECUSTOMEREntity.FieldModifiedOn);

            // Here the value from EndInsert becomes the returned id. For the Oracle and DB2
            // identity paths the method still returns strId, the entity's code or empty.
            if (this.Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                return sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            return strId;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>影响行数</returns>
        public int UpdateObject(DRARELOR.WayBill.Model.BASECUSTOMEREntity entity)
        {
            // The builder is made without the identity flags, because an update never produces a
            // key.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(CurrentTableName);
            // All data columns are sent, so properties left unset on the entity are written too;
            // the create audit columns stay as inserted.
            this.SetObject(sqlBuilder, entity);
            if (this.UserInfo != null)
            {
                sqlBuilder.SetValue(BASECUSTOMEREntity.FieldModifiedUserId, UserInfo.Id);
                sqlBuilder.SetValue(BASECUSTOMEREntity.FieldModifiedBy, UserInfo.RealName);
            }
            sqlBuilder.SetDBNow(BASECUSTOMEREntity.FieldModifiedOn);
            // Only the row whose CUSTOMER_CODE equals the entity's code is changed, and the method
            // returns what EndUpdate reports.
            sqlBuilder.SetWhere(this.PrimaryKey, entity.CUSTOMER_CODE);

            return sqlBuilder.EndUpdate();
        }
#region private void SetObject(SQLBuilder sqlBuilder, DRARELOR.WayBill.Model.BASECUSTOMEREntity entity)

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sqlBuilder">SQL生成器</param>
        /// <param name="entity">实体对象</param>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR.WayBill.Model.BASECUSTOMEREntity entity)
        {
            
                        // Writes each data column from the entity; the callers handle the key and
                        // the create/modify audit columns. Insert and update both go through here,
                        // so a column added to this list reaches both statements.
                        sqlBuilder.SetValue(BASECUSTOMEREntity.FieldSITE_ID, entity.SITE_ID);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_ID, entity.CUSTOMER_ID);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldSITE_NAME, entity.SITE_NAME);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_FULL_NAME, entity.CUSTOMER_FULL_NAME);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_DISTRICTID, entity.CUSTOMER_DISTRICTID);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT, entity.CUSTOMER_DISTRICT);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldDESCRIPTION, entity.DESCRIPTION);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_USERNAME, entity.CUSTOMER_USERNAME);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_PASSWORD, entity.CUSTOMER_PASSWORD);
		
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_BALANCE_MODE, entity.CUSTOMER_BALANCE_MODE);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_FROM, entity.CUSTOMER_FROM);
		
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_WANGWANG, entity.CUSTOMER_WANGWANG);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_LINKMAN, entity.CUSTOMER_LINKMAN);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldEMPLOYEE_CODE, entity.EMPLOYEE_CODE);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldEMPLOYEE_NAME, entity.EMPLOYEE_NAME);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_MOBILE, entity.CUSTOMER_MOBILE);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_PHONE, entity.CUSTOMER_PHONE);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldEMPLOYEE_PHONE, entity.EMPLOYEE_PHONE);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldEMPLOYEE_ID, entity.EMPLOYEE_ID);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_FAX, entity.CUSTOMER_FAX);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_QQ, entity.CUSTOMER_QQ);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_EMAIL, entity.CUSTOMER_EMAIL);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldSITE_CODE, entity.SITE_CODE);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldSOURCE_TYPE, entity.SOURCE_TYPE);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS, entity.CUSTOMER_ADDRESS);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_CITYID, entity.CUSTOMER_CITYID);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_CITY, entity.CUSTOMER_CITY);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_PROVINCEID, entity.CUSTOMER_PROVINCEID);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE, entity.CUSTOMER_PROVINCE);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_STREETID, entity.CUSTOMER_STREETID);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_STREET, entity.CUSTOMER_STREET);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldPOST_CODE, entity.POST_CODE);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_REBATE, entity.CUSTOMER_REBATE);
        
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldMODIFIEDUSERNAME, entity.MODIFIEDUSERNAME);
        
            // CREATEUSERNAME and MODIFIEDUSERNAME come from the entity itself, apart from the
            // FieldCreateBy and FieldModifiedBy columns that the callers fill from UserInfo.
            sqlBuilder.SetValue(BASECUSTOMEREntity.FieldCREATEUSERNAME, entity.CREATEUSERNAME);
        
        }
#endregion
        
        
        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(string id)
        {
            // Wraps the single key filter in an array and hands it to the base Delete; the result
            // is whatever that call returns.
            return this.Delete(new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(this.PrimaryKey, id) });
        }
    }
}
