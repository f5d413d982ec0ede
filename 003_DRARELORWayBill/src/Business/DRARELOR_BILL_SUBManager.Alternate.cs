/*
 * Reads and writes sub-parcel rows keyed by BILL_CODE, using the business database chosen in
 * BaseSystemInfo unless a helper is already present. Add stores the identity flags, then AddObject
 * builds the INSERT through SQLBuilder, and SetEntity fills the non-key columns. Update matches
 * rows on SUB_CODE, while Delete and GetObject filter on the primary key. A second Add overload
 * skips SQLBuilder and writes one row into a given SQLite helper as a literal INSERT string with
 * single quotes doubled.
 */
namespace DRARELOR.WayBill.Business
{
    using System;
    using System.Collections.Generic;
    using DotNet.Business;
    using DotNet.Model;
    using DotNet.Utilities;
    using DRARELOR.WayBill.Model;

    /// <summary>
    /// 子单管理
    /// </summary>
    public class DRARELOR_BILL_SUBManager : BaseManager, IBaseManager
    {
        #region 构造函数
        /// <summary>
        /// Each assignment is made only when no value is present, so a table name or helper set
        /// earlier is kept.
        /// </summary>
        public DRARELOR_BILL_SUBManager()
        {
            PrimaryKey = "BILL_CODE";
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DRARELOR_BILL_SUBEntity.TableName;
            }
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
        }

        /// <summary>
        /// Chains to the default constructor for the primary key and database helper, then sets the
        /// table name.
        /// </summary>
        public DRARELOR_BILL_SUBManager(string tableName)
            : this()
        {
            this.CurrentTableName = tableName;
        }
        #endregion

        #region 公共方法
        #region public string Add(DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity entity, bool identity = false, bool returnId = false)
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="identity">是否自动增加ID，主要针对Access和SqlServer</param>
        /// <param name="returnId">是否返回自动增加的ID</param>
        /// <returns>ID</returns>
        public string Add(DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity entity, bool identity = false, bool returnId = false)
        {
            // These flags stay on the manager after the call and steer every later AddObject until
            // changed.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }
        #endregion

        #region public int Update(DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity entity)
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity">实体</param>
        public int Update(DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity entity)
        {
            return this.UpdateObject(entity);
        }
        #endregion

        #region public int Delete(string id)
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">主键</param>
        public int Delete(string id)
        {
            // Builds a single key/value filter on the current primary key, so all rows whose
            // BILL_CODE equals id are removed.
            return this.Delete(new KeyValuePair<string, object>(this.PrimaryKey, id));
        }
        #endregion

        #region public Model.DRARELOR_BILL_SUB GetObject(string id)
        /// <summary>
        /// 取得模型
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>实体</returns>
        public DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity GetObject(string id)
        {
            // BaseEntity.Create turns the table filtered on the primary key into an entity.
            return BaseEntity.Create<DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity>(GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id), 0, null));
        }
        #endregion

        #endregion

        #region 私有方法
        #region public string AddObject(DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity entity)
        /// <summary>
        /// 添加实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>主键</returns>
        public string AddObject(DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity entity)
        {
            // When the key is not database-generated, the caller gets back the BILL_CODE it
            // supplied, or an empty string if that is null.
            string result = string.Empty;
            if (entity.BILL_CODE != null)
            {
                result = entity.BILL_CODE.ToString();
            }
            SQLBuilder sql = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sql.BeginInsert(this.CurrentTableName, this.PrimaryKey);
            // Without identity the key is written explicitly and ReturnId is forced off, so
            // EndInsert is not asked for a generated value.
            if (!this.Identity)
            {
                sql.ReturnId = false;
                sql.SetValue(this.PrimaryKey, entity.BILL_CODE, null);
            }
            else
            {
                // Identity on Oracle or DB2 without a returned id draws the key from a sequence
                // named after the table, e.g. table drarelor_bill_sub gives
                // SEQ_DRARELOR_BILL_SUB.NEXTVAL.
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sql.SetFormula(this.PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sql.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    new BaseSequenceManager(this.DbHelper);
                    // On Oracle or DB2 with ReturnId, the entity's BILL_CODE is written as
                    // supplied.
                    sql.SetValue(this.PrimaryKey, entity.BILL_CODE, null);
                }
            }

            // Adds the four non-key columns after the key handling above.
            this.SetEntity(sql, entity);
            // Only SqlServer and Access with identity take the key from EndInsert; every other
            // case returns the BILL_CODE text set at the start.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                result = sql.EndInsert().ToString();
            }
            else
            {
                sql.EndInsert();
            }

            return result;
        }
        #endregion

        #region private void SetEntity(SQLBuilder sql, DRARELOR_BILL_SUBEntity subEntity)
        /// <summary>
        /// 设置实体更新时的SQLBuilder的参数
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="subEntity"></param>
        private void SetEntity(SQLBuilder sql, DRARELOR_BILL_SUBEntity subEntity)
        {
            // SUB_CODE is written here on insert, whereas UpdateObject uses it only as the match
            // condition.
            sql.SetValue(DRARELOR_BILL_SUBEntity.FieldSITE_NAME, subEntity.SITE_NAME, null);
            sql.SetValue(DRARELOR_BILL_SUBEntity.FieldCREATE_DATE, subEntity.CREATE_DATE, null);
            sql.SetValue(DRARELOR_BILL_SUBEntity.FieldSITE_ID, subEntity.SITE_ID, null);
            sql.SetValue(DRARELOR_BILL_SUBEntity.FieldSUB_CODE, subEntity.SUB_CODE, null);
        }
        #endregion

        #region public int UpdateObject(DRARELOR_BILL_SUBEntity entity)
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="entity">实体</param>
        public int UpdateObject(DRARELOR_BILL_SUBEntity entity)
        {
            // Rows are matched on SUB_CODE rather than the BILL_CODE primary key, and neither of
            // those two columns is changed; the result is what EndUpdate returns.
            SQLBuilder sql = new SQLBuilder(this.DbHelper);
            sql.BeginUpdate(this.CurrentTableName);
            sql.SetValue(DRARELOR_BILL_SUBEntity.FieldSITE_NAME, entity.SITE_NAME, null);
            sql.SetValue(DRARELOR_BILL_SUBEntity.FieldCREATE_DATE, entity.CREATE_DATE, null);
            sql.SetValue(DRARELOR_BILL_SUBEntity.FieldSITE_ID, entity.SITE_ID, null);
            sql.SetWhere(DRARELOR_BILL_SUBEntity.FieldSUB_CODE, entity.SUB_CODE, null, " AND ");          
            return sql.EndUpdate();
        }
        #endregion

        #region public int Add(DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity entity, DotNet.Utilities.SqLiteHelper db)
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="db">数据库访问类</param>
        /// <returns></returns>
        public int Add(DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity entity, DotNet.Utilities.SqLiteHelper db)
        {
            // Text values are quoted after doubling single quotes, e.g. O'Hara becomes 'O''Hara';
            // SITE_ID is inserted unquoted and CREATE_DATE is formatted with
            // BaseSystemInfo.DateFormat.
            string insertState = string.Format("INSERT INTO DRARELOR_BILL_SUB(BILL_CODE,SUB_CODE,SITE_NAME,SITE_ID,CREATE_DATE) values('{0}','{1}','{2}',{3},'{4}')",EscapeSqlValue(entity.BILL_CODE),EscapeSqlValue(entity.SUB_CODE),EscapeSqlValue(entity.SITE_NAME),entity.SITE_ID,entity.CREATE_DATE.ToString(DotNet.Utilities.BaseSystemInfo.DateFormat));
            // Returns what ExecuteNonQuery reports for the single INSERT.
            return db.ExecuteNonQuery(insertState);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>转义后的字符串</returns>
        private static string EscapeSqlValue(object value)
        {
            // A null value yields null, which string.Format renders as empty text, so a null field
            // is stored as ''.
            return value == null ? null : value.ToString().Replace("'", "''");
        }
        #endregion
        #endregion
    }
}
