/*
 * Stores, updates, reads and deletes customer rows through a SQLBuilder, keyed on the
 * CUSTOMER_CODE column. Add sets the Identity and ReturnId flags on the manager and then calls
 * AddObject. AddObject picks how the key is filled for the current database type, copies the
 * entity's columns through SetObject, adds the create and modify audit values and runs the insert.
 * UpdateObject shares SetObject, refreshes only the modify audit values and filters on the key.
 * The flags set by Add stay on the manager, so a later direct call to AddObject reuses them.
 */
using System;
using System.Collections.Generic;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// 客户信息
    /// </summary>
    public class BASECUSTOMERManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public BASECUSTOMERManager()
        {
            // The helper is only created when none is set yet, using the business database type
            // and connection from BaseSystemInfo.
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            // A null or empty table name falls back to the entity's own table name.
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = BASECUSTOMEREntity.TableName;
            }
            // GetObject, UpdateObject, Delete and the insert's key column all read this value.
            PrimaryKey = "CUSTOMER_CODE";
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tableName">自定义当前表名</param>
        public BASECUSTOMERManager(string tableName) : this()
        {
            // The parameterless constructor runs first, so the given name always overrides the
            // default, even when it is null or empty.
            CurrentTableName = tableName;
        }

        #region 业务处理
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity">实体对象</param>
        public string Add(BASECUSTOMEREntity entity, bool identity = false, bool returnId = false)
        {
            // identity asks for a database-generated key and returnId asks for that value back;
            // AddObject reads both from the manager rather than taking them as arguments.
            Identity = identity;
            ReturnId = returnId;
            return AddObject(entity);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体对象</param>
        public int Update(BASECUSTOMEREntity entity)
        {
            return UpdateObject(entity);
        }

        /// <summary>
        /// 获取实体对象
        /// </summary>
        public BASECUSTOMEREntity GetObject(string id)
        {
            // The key/value pair filters the table on CUSTOMER_CODE equal to id, and
            // BaseEntity.Create turns the returned DataTable into an entity.
            return BaseEntity.Create<BASECUSTOMEREntity>(GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id), 0, null));
        }
        #endregion

        #region SQL操作
        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        public string AddObject(BASECUSTOMEREntity entity)
        {
            // This is the default return value: the entity's own code as text, or an empty string
            // when the code is null.
            string result = string.Empty;
            if (entity.CUSTOMER_CODE != null)
            {
                result = entity.CUSTOMER_CODE.ToString();
            }
            SQLBuilder builder = new SQLBuilder(DbHelper, Identity, ReturnId);
            builder.BeginInsert(CurrentTableName, PrimaryKey);
            // Without identity the caller supplies the key, so the builder is told not to return
            // an id and the code is written as a normal value.
            if (!Identity)
            {
                builder.ReturnId = false;
                builder.SetValue(PrimaryKey, entity.CUSTOMER_CODE);
            }
            else
            {
                // With identity but no returned id on Oracle or DB2, the key comes from a sequence
                // named after the upper-cased table. For a table named "customer", Oracle gets
                // SEQ_CUSTOMER.NEXTVAL and DB2 gets NEXT VALUE FOR SEQ_CUSTOMER.
                if (!ReturnId && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        builder.SetFormula(PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        builder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                    }
                }
                else
                {
                    // This branch is reached with identity when returnId is true or the database
                    // is neither Oracle nor DB2. Only Oracle and DB2 then get the entity's code
                    // written; other databases leave the key column out of the insert.
                    if (Identity && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                    {
                        new BaseSequenceManager(DbHelper);
                        builder.SetValue(PrimaryKey, entity.CUSTOMER_CODE);
                    }
                }
            }
            // Audit columns are set after the data columns, so their values come from UserInfo and
            // the database clock rather than from the entity.
            SetObject(builder, entity);
            // With no UserInfo the user id and name columns are skipped, but the timestamp below
            // is still set.
            if (UserInfo != null)
            {
                builder.SetValue(BASECUSTOMEREntity.FieldCreateUserId, UserInfo.Id);
                builder.SetValue(BASECUSTOMEREntity.FieldCreateBy, UserInfo.RealName);
            }
            builder.SetDBNow(BASECUSTOMEREntity.FieldCreateOn);
            if (UserInfo != null)
            {
                builder.SetValue(BASECUSTOMEREntity.FieldModifiedUserId, UserInfo.Id);
                builder.SetValue(BASECUSTOMEREntity.FieldModifiedBy, UserInfo.RealName);
            }
            builder.SetDBNow(BASECUSTOMEREntity.FieldModifiedOn);
            // Only SQL Server and Access with identity use the value from EndInsert as the result.
            // Every other path returns the code prepared at the start, including the Oracle and
            // DB2 sequence paths.
            if (Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                int iReturn = builder.EndInsert();
                result = iReturn.ToString();
            }
            else
            {
                builder.EndInsert();
            }
            return result;
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        public int UpdateObject(BASECUSTOMEREntity entity)
        {
            // An update leaves the create audit columns alone and rewrites only the modify ones.
            SQLBuilder builder = new SQLBuilder(DbHelper);
            builder.BeginUpdate(CurrentTableName);
            // SetObject sends every listed data column, so an update writes all of them from the
            // entity, not only the ones that changed.
            SetObject(builder, entity);
            if (UserInfo != null) {
              builder.SetValue(BASECUSTOMEREntity.FieldModifiedUserId, UserInfo.Id);
              builder.SetValue(BASECUSTOMEREntity.FieldModifiedBy, UserInfo.RealName);
            }
            builder.SetDBNow(BASECUSTOMEREntity.FieldModifiedOn);
            // The row is matched by the entity's CUSTOMER_CODE; the value returned is whatever
            // EndUpdate reports.
            builder.SetWhere(PrimaryKey, entity.CUSTOMER_CODE);
            return builder.EndUpdate();
        }

        /// <summary>
        /// 设置对象字段
        /// </summary>
        /// <param name="builder">SQL生成器</param>
        /// <param name="entity">实体对象</param>
        private void SetObject(SQLBuilder builder, BASECUSTOMEREntity entity)
        {
            // Copies each data column from the entity; the callers set the key and the audit
            // columns. Insert and update both use this method, so a column added here reaches
            // both.
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_QQ, entity.CUSTOMER_QQ); //QQ
            builder.SetValue(BASECUSTOMEREntity.FieldEMPLOYEE_CODE, entity.EMPLOYEE_CODE); //业务员编号
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_LINKMAN, entity.CUSTOMER_LINKMAN); //联系人
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_FULL_NAME, entity.CUSTOMER_FULL_NAME); //公司全称
            // CREATEUSERNAME and MODIFIEDUSERNAME come from the entity, apart from the CreateBy
            // and ModifiedBy columns that the callers fill from UserInfo.
            builder.SetValue(BASECUSTOMEREntity.FieldCREATEUSERNAME, entity.CREATEUSERNAME); //创建用户姓名
            builder.SetValue(BASECUSTOMEREntity.FieldMODIFIEDUSERNAME, entity.MODIFIEDUSERNAME); //修改人姓名
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_FAX, entity.CUSTOMER_FAX); //传真
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_REBATE, entity.CUSTOMER_REBATE); //折扣
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_USERNAME, entity.CUSTOMER_USERNAME); //用户名
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_CITY, entity.CUSTOMER_CITY); //市名称
            builder.SetValue(BASECUSTOMEREntity.FieldSOURCE_TYPE, entity.SOURCE_TYPE); //来源
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_MOBILE, entity.CUSTOMER_MOBILE); //手机
            builder.SetValue(BASECUSTOMEREntity.FieldEMPLOYEE_ID, entity.EMPLOYEE_ID); //业务员ID
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_STREETID, entity.CUSTOMER_STREETID); //街道ID
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_EMAIL, entity.CUSTOMER_EMAIL); //电子邮件
            builder.SetValue(BASECUSTOMEREntity.FieldSITE_ID, entity.SITE_ID); //网点id
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_ID, entity.CUSTOMER_ID); //客户ID
            builder.SetValue(BASECUSTOMEREntity.FieldEMPLOYEE_NAME, entity.EMPLOYEE_NAME); //业务员姓名
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT, entity.CUSTOMER_DISTRICT); //区名称
            builder.SetValue(BASECUSTOMEREntity.FieldDESCRIPTION, entity.DESCRIPTION); //备注
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_WANGWANG, entity.CUSTOMER_WANGWANG); //旺旺
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME); //客户名称
            builder.SetValue(BASECUSTOMEREntity.FieldSITE_NAME, entity.SITE_NAME); //网点
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_DISTRICTID, entity.CUSTOMER_DISTRICTID); //区ID
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_FROM, entity.CUSTOMER_FROM); //客户来自
            builder.SetValue(BASECUSTOMEREntity.FieldPOST_CODE, entity.POST_CODE); //客户邮编
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_PROVINCEID, entity.CUSTOMER_PROVINCEID); //省Id
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_PHONE, entity.CUSTOMER_PHONE); //联系电话
            builder.SetValue(BASECUSTOMEREntity.FieldSITE_CODE, entity.SITE_CODE); //网点编号
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS, entity.CUSTOMER_ADDRESS); //地址
            builder.SetValue(BASECUSTOMEREntity.FieldEMPLOYEE_PHONE, entity.EMPLOYEE_PHONE); //业务员电话
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_CITYID, entity.CUSTOMER_CITYID); //市ID
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_STREET, entity.CUSTOMER_STREET); //街道名称
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_PASSWORD, entity.CUSTOMER_PASSWORD); //口令
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE, entity.CUSTOMER_PROVINCE); //省名称
            builder.SetValue(BASECUSTOMEREntity.FieldCUSTOMER_BALANCE_MODE, entity.CUSTOMER_BALANCE_MODE); //余额模式
        }
        #endregion

        #region 自己编写的方法
        /// <summary>
        /// 根据主键删除
        /// </summary>
        /// <param name="id">ID</param>
        public int Delete(string id)
        {
            // Wraps id in a key/value pair on the primary key and passes it to the base Delete
            // overload.
            return Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
        #endregion
    }
}
