/*
 * Reads and writes customer contact records (name, site, province, city, mobile, e-mail and chat
 * fields) in one table keyed by CUSTOMER_CODE. The constructor picks the database helper and
 * table, and every write builds a statement with a SQLBuilder on that helper. Add stores the
 * Identity and ReturnId flags, then AddObject chooses how the key column is filled for the current
 * database type before the shared SetValue step fills the other columns. UpdateObject reuses
 * SetValue and filters on the key, while GetObject and Delete pass a key filter to base-class
 * calls.
 */
using System;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Business
{
	/// <summary>
	/// 客户常用信息
	/// </summary>
	public class BASECUSTOMERMESSAGEManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public BASECUSTOMERMESSAGEManager()
        {
            // A helper is built from the configured business database type and connection only
            // when none is set yet, so one that is already present is kept.
            if (DbHelper == null)
                DbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            // The entity's table name is used only when no table name has been set, so a name that
            // is already present wins.
            if (string.IsNullOrEmpty(CurrentTableName))
                CurrentTableName = BASECUSTOMERMESSAGEEntity.TableName;
            // Every key-based call below (insert key, update filter, load, delete) relies on this
            // column name.
            PrimaryKey = "CUSTOMER_CODE";
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tableName">表名</param>
        public BASECUSTOMERMESSAGEManager(string tableName) : this()
        {
            // The helper and key setup of the parameterless constructor runs first; the given
            // table name then replaces the default one.
            CurrentTableName = tableName;
        }

        #region 业务实现

        /// <summary>
        /// 添加一个实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>主键</returns>
        public string Add(BASECUSTOMERMESSAGEEntity entity, bool identity = false, bool returnId = false)
        {
            // These flags are kept in shared members that AddObject reads, so they must be set
            // before that call; calling AddObject directly uses whatever values were last stored.
            Identity = identity;
            ReturnId = returnId;

            return AddObject(entity);
        }

        /// <summary>
        /// 修改一个实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>影响行数</returns>
        public int Update(BASECUSTOMERMESSAGEEntity entity)
        {
            return UpdateObject(entity);
        }

        /// <summary>
        /// 获取一个实体
        /// </summary>
        /// <param name="id">标识</param>
        /// <returns>实体</returns>
        public BASECUSTOMERMESSAGEEntity GetObject(string id)
        {
            // The load filters rows on the key column equal to id and builds a typed entity from
            // the returned table.
            return BaseEntity.Create<BASECUSTOMERMESSAGEEntity>(GetDataTable(new System.Collections.Generic.KeyValuePair<string, object>(PrimaryKey,id),0,null));
        }

        /// <summary>
        /// 添加一个实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>主键</returns>
        public string AddObject(BASECUSTOMERMESSAGEEntity entity)
        {
            // The returned ID is the caller's CUSTOMER_CODE as text, or stays empty when that code
            // is null, unless the SQL Server or Access identity branch below replaces it.
            string ID= string.Empty;
            if (entity.CUSTOMER_CODE != null)
            {
                ID = entity.CUSTOMER_CODE.ToString();
            }
            SQLBuilder sqlBuilder = new SQLBuilder(DbHelper, Identity, ReturnId);
            sqlBuilder.BeginInsert(CurrentTableName, PrimaryKey);
            // Without identity, the caller's code is written as the key and ReturnId is forced
            // off, so EndInsert is not asked for a generated value.
            if (!Identity)
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(PrimaryKey, entity.CUSTOMER_CODE);
            }
            else if (!ReturnId && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                // For a table named cust_msg, Oracle gets the formula SEQ_CUST_MSG.NEXTVAL and DB2
                // gets NEXT VALUE FOR SEQ_CUST_MSG. The name is upper-cased, so the sequence name
                // must match in that form.
                if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                {
                    sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                }
                if (DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    sqlBuilder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                }
            }
            else if (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2)
            {
                new BaseSequenceManager(DbHelper);
                // In this branch (identity, ReturnId on, Oracle or DB2), the key value written is
                // still the caller's CUSTOMER_CODE.
                sqlBuilder.SetValue(PrimaryKey, entity.CUSTOMER_CODE);
            }
            // All non-key columns are added after the key handling, whichever branch ran.
            SetValue(sqlBuilder, entity);
            // Only an identity insert on SQL Server or Access reads EndInsert's result as the new
            // key. With identity on any other database type that is not Oracle or DB2, no key
            // value is set, and the returned ID is still built from CUSTOMER_CODE.
            if (Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                var Data = sqlBuilder.EndInsert();
                ID = Data.ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            return ID;
        }

        /// <summary>
        /// 修改一个实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>影响行数</returns>
        public int UpdateObject(BASECUSTOMERMESSAGEEntity entity)
        {
            SQLBuilder sqlBuilder = null;
            sqlBuilder = new SQLBuilder(DbHelper);
            sqlBuilder.BeginUpdate(CurrentTableName);
            // The same column list as the insert is written, so an update overwrites every non-key
            // column with the entity's current values, not only the changed ones.
            SetValue(sqlBuilder, entity);
            // CUSTOMER_CODE is used only in the filter and is never among the set columns, so an
            // update cannot change a record's key.
            sqlBuilder.SetWhere(PrimaryKey, entity.CUSTOMER_CODE);
            // The returned count is whatever EndUpdate reports for the rows matched by that key.
            return sqlBuilder.EndUpdate();
        }

        /// <summary>
        /// 设置实体数据
        /// </summary>
        /// <param name="sqlBuilder">sql生成器</param>
        /// <param name="entity">实体类</param>
        private void SetValue(SQLBuilder sqlBuilder, BASECUSTOMERMESSAGEEntity entity)
        {
                        {
                            // Each non-key column is set unconditionally from the entity. Both
                            // insert and update share this list, so a new column must be added
                            // here to be saved by either.
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldBL_EACHAT, entity.BL_EACHAT);
                        }
                        {
                            // 客户姓名
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME);
                        }
                        {
                            // 网点名称
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldSITE_NAME, entity.SITE_NAME);
                        }
                        {
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldMESSAGE_TYPE, entity.MESSAGE_TYPE);
                        }
                        {
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldBL_EMAIL, entity.BL_EMAIL);
                        }
                        {
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldCUSTOMER_CITYID, entity.CUSTOMER_CITYID);
                        }
                        {
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldMECHAT_ID, entity.MECHAT_ID);
                        }
                        {
                            // 客户省份ID
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldCUSTOMER_PROVINCEID, entity.CUSTOMER_PROVINCEID);
                        }
                        {
                            // 网点编码
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldSITE_CODE, entity.SITE_CODE);
                        }
                        {
                            // 客户城市
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldCUSTOMER_CITY, entity.CUSTOMER_CITY);
                        }
                        {
                            // 客户电话
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldCUSTOMER_MOBILE, entity.CUSTOMER_MOBILE);
                        }
                        {
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldEACHAT_ID, entity.EACHAT_ID);
                        }
                        {
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldBL_MECHAT, entity.BL_MECHAT);
                        }
                        {
                            // 客户邮箱
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldCUSTOMER_EMAIL, entity.CUSTOMER_EMAIL);
                        }
                        {
                            // 网点
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldSITE_ID, entity.SITE_ID);
                        }
                        {
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldBL_MESSAGE, entity.BL_MESSAGE);
                        }
                        {
                            sqlBuilder.SetValue(BASECUSTOMERMESSAGEEntity.FieldCUSTOMER_PROVINCE, entity.CUSTOMER_PROVINCE);
                        }
        }
        /// <summary>
        /// 删除一个实体
        /// </summary>
        /// <param name="id">标识</param>
        /// <returns>影响行数</returns>
        public int Delete(string id)
        {
            // The id is wrapped as a key/value filter on the key column and passed to the base
            // Delete overload, which supplies the row count.
            return Delete(new System.Collections.Generic.KeyValuePair<string, object>(PrimaryKey,id));
        }
        #endregion
    }
}
