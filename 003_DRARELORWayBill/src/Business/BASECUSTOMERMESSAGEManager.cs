using System;
using System.Collections.Generic;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// 客户消息管理类
    /// </summary>
    public class BASECUSTOMERMESSAGEManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public BASECUSTOMERMESSAGEManager()
        {
            // A helper or table name already set is kept; otherwise the business database settings
            // and the entity's table name are used.
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.TableName;
            }
            // Every lookup, update and delete in this class keys on CUSTOMER_CODE.
            PrimaryKey = "CUSTOMER_CODE";
        }

        /// <summary>
        /// 参数构造函数
        /// </summary>
        /// <param name="tableName">表名称</param>
        public BASECUSTOMERMESSAGEManager(string tableName) : this()
        {
            CurrentTableName = tableName;
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="identity">自增量方式</param>
        /// <param name="returnId">返回主键</param>
        /// <returns>主键</returns>
        public string Add(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity entity, bool identity = false, bool returnId = false)
        {
            // The flags are kept on the instance and still apply to later AddObject calls made on
            // it directly.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>影响行数</returns>
        public int Update(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity entity)
        {
            return this.UpdateObject(entity);
        }

        /// <summary>
        /// 返回对象实体
        /// </summary>
        /// <param name="id">传入对象主键</param>
        /// <returns>实体对象</returns>
        public DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity GetObject(string id)
        {
            // The row is looked up by CUSTOMER_CODE and converted into an entity.
            return BaseEntity.Create<DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity>(GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id)));
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>主键</returns>
        public string AddObject(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity entity)
        {
            string result = string.Empty;
            // The result starts empty, so a null CUSTOMER_CODE yields an empty string unless the
            // SQL Server or Access identity path sets it.
            if (entity.CUSTOMER_CODE != null)
            {
                result = entity.CUSTOMER_CODE.ToString();
            }
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, Identity, ReturnId);
            sqlBuilder.BeginInsert(CurrentTableName, PrimaryKey);
            if (!Identity)
            {
                // With no identity the caller supplies the key, so returning a generated id is
                // switched off and CUSTOMER_CODE is written as a plain value.
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(PrimaryKey, entity.CUSTOMER_CODE);
            }
            else if (!ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                {
                    // Oracle keys come from a sequence named after the table, so a table "abc"
                    // gives the formula "SEQ_ABC.NEXTVAL " evaluated inside the INSERT.
                    sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                }
                if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    // This branch also builds the sequence name from the upper-cased table name,
                    // so the sequence must exist under that exact name.
                    sqlBuilder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                }
            }
            else if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.MySql || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
            {
                BaseSequenceManager sequenceManager = new BaseSequenceManager(this.DbHelper);
                // When identity and returnId are both set on Oracle, MySql or DB2, the key is still
                // taken from the entity's CUSTOMER_CODE.
                sqlBuilder.SetValue(PrimaryKey, entity.CUSTOMER_CODE);
            }

            // Insert and update share this column list, so a field added here is written by both.
            this.SetEntityToSQLBuilder(sqlBuilder, entity);
            // Only SQL Server and Access with identity replace the result with the value EndInsert
            // hands back.
            if (Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                result = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }

            // In every other case the result is CUSTOMER_CODE as a string, or empty when
            // CUSTOMER_CODE is null.
            return result;
        }

        /// <summary>
        /// 更新对象实体
        /// </summary>
        /// <param name="entity">对象实体</param>
        /// <returns>影响行数</returns>
        public int UpdateObject(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity entity)
        {
            int result = 0;
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(CurrentTableName);
            this.SetEntityToSQLBuilder(sqlBuilder, entity);
            // Rows are matched on CUSTOMER_CODE only, and the return is 0 when no row has that
            // code.
            sqlBuilder.SetWhere(PrimaryKey, entity.CUSTOMER_CODE);
            result = sqlBuilder.EndUpdate();
            return result;
        }

        /// <summary>
        /// The primary key is not set here; callers add it as a value on insert or as the WHERE
        /// condition on update.
        /// </summary>
        private void SetEntityToSQLBuilder(SQLBuilder sqlBuilder, DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity entity)
        {
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldMECHAT_ID, entity.MECHAT_ID);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldBL_EACHAT, entity.BL_EACHAT);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldCUSTOMER_CITY, entity.CUSTOMER_CITY);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldSITE_CODE, entity.SITE_CODE);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldBL_EMAIL, entity.BL_EMAIL);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldSITE_NAME, entity.SITE_NAME);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldBL_MESSAGE, entity.BL_MESSAGE);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldMESSAGE_TYPE, entity.MESSAGE_TYPE);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldCUSTOMER_PROVINCEID, entity.CUSTOMER_PROVINCEID);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldSITE_ID, entity.SITE_ID);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldEACHAT_ID, entity.EACHAT_ID);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldCUSTOMER_CITYID, entity.CUSTOMER_CITYID);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldCUSTOMER_EMAIL, entity.CUSTOMER_EMAIL);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldCUSTOMER_PROVINCE, entity.CUSTOMER_PROVINCE);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldCUSTOMER_MOBILE, entity.CUSTOMER_MOBILE);
            sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASECUSTOMERMESSAGEEntity.FieldBL_MECHAT, entity.BL_MECHAT);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">传入对象主键</param>
        /// <returns>影响行数</returns>
        public int Delete(string id)
        {
            // Removes the rows whose CUSTOMER_CODE equals id and returns how many were deleted.
            return Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
    }
}
