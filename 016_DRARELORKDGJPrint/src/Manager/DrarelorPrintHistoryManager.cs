/*
 * Saves and loads print history records through a SQL builder: insert, update, fetch by id, delete
 * by primary key, and logging of field-by-field changes. The parameterless constructor falls back
 * to the business database connection and the entity's own table name, and sets the primary key to
 * "Id". Most other constructors chain to it and then override the helper, user or table. Add
 * stores the identity and return-id flags on the manager, and AddObject reads them to decide how
 * the key is produced. AddObject and UpdateObject share SetEntity, so both write the same four
 * business columns, and UpdateModifyRecord compares two entities by reflection and writes one log
 * row per changed property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using DotNet.Model;
using DotNet.Utilities;
using DotNet.Business;

using DRARELOR.KDGJPrint.Model;


namespace DRARELOR.KDGJPrint.Manager
{
    /// <summary>
    /// 打印历史记录管理
    /// </summary>
    public class DrarelorPrintHistoryManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DrarelorPrintHistoryManager()
        {
            // A helper that is already set is kept, and a new one is built only when none exists.
            if (DbHelper == null) {
                DbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (string.IsNullOrEmpty(this.CurrentTableName))
            {
                this.CurrentTableName = DrarelorPrintHistoryEntity.TableName;
            }
            PrimaryKey = "Id";
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tableName">当前表名</param>
        public DrarelorPrintHistoryManager(string tableName)
        {
            // This constructor does not chain to the parameterless one, so it sets only the table
            // name and leaves DbHelper and PrimaryKey as they already are.
            this.CurrentTableName = tableName;
        }

        public DrarelorPrintHistoryManager(IDbHelper dbHelper)
            : this()
        {
            // Runs after this(), so the given helper replaces any default helper created there.
            this.DbHelper = dbHelper;
        }

        public DrarelorPrintHistoryManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        public DrarelorPrintHistoryManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        public DrarelorPrintHistoryManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            // The table name is applied last, after the chained constructors have set their
            // defaults.
            this.CurrentTableName = tableName;
        }


        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="identity"></param>
        /// <param name="returnId"></param>
        /// <returns>主键</returns>
        public string Add(DrarelorPrintHistoryEntity entity, bool identity = false, bool returnId = false)
        {
            // The flags stay on the instance, so they also govern later AddObject calls made on
            // the same manager.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }

        /// <summary>
        /// 更新数据库，只更新出现修改的属性值
        /// </summary>
        /// <param name="entity">业务实体</param>
        /// <returns></returns>
        public int Update(DrarelorPrintHistoryEntity entity)
        {
            return this.UpdateObject(entity);
        }

        /// <summary>
        /// 获取对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DrarelorPrintHistoryEntity GetObject(string id)
        {
            // Reads the row whose Id column equals id and maps the reader into a new entity.
            return BaseEntity.Create<DrarelorPrintHistoryEntity>(this.ExecuteReader(new KeyValuePair<string, object>(DrarelorPrintHistoryEntity.FieldId, id), 0, null), true);
        }

        /// <summary>
        /// 创建一个新的对象实体。
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>返回主键，非自动增加需要主键</returns>
        public string AddObject(DrarelorPrintHistoryEntity entity)
        {
            // The default result is the caller's own Id, which is returned unless a
            // database-specific branch below replaces it.
            string result = entity.Id.ToString();
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(this.CurrentTableName, this.PrimaryKey);
            // Without identity, the caller's Id is written as a plain value, and ReturnId is
            // forced off because the key is already known.
            if (!this.Identity)
            {
                // 已指定主键，不需要返回主键
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(this.PrimaryKey, entity.Id);
            }
            else
            {
                // For identity on Oracle or DB2 without a returned id, the key comes from a
                // sequence inside the INSERT itself; for example, table "print_history" gives
                // SEQ_PRINT_HISTORY.NEXTVAL.
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        // oracle 自动增加必须指定主键和序列号
                        sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    // 通过序列表获取主键
                    BaseSequenceManager sequenceManager = new BaseSequenceManager(this.DbHelper);
                    // When an id must be returned, the key is taken from the sequence table first
                    // and stored back into the entity, so the caller's object carries the new key.
                    entity.Id = Convert.ToDecimal(sequenceManager.Increment(this.CurrentTableName));
                    sqlBuilder.SetValue(this.PrimaryKey, entity.Id);
                }
            }

            // The business columns and the CreateOn stamp are added after the key column, for
            // inserts of every kind.
            this.SetEntity(sqlBuilder, entity);
            sqlBuilder.SetDBNow(DrarelorPrintHistoryEntity.FieldCreateOn);

            // On SQL Server and Access with identity, the value returned by EndInsert becomes the
            // result in place of the entity's Id.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                result = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }

            // On Oracle and DB2 with identity, the result is read from entity.Id, which the
            // sequence-table branch has updated.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                result = entity.Id.ToString();
            }

            return result;
        }

        /// <summary>
        /// 更新一个业务对象实体。
        /// </summary>
        /// <param name="entity">业务对象实体</param>
        /// <returns>影响行数</returns>
        public int UpdateObject(DrarelorPrintHistoryEntity entity)
        {
            // No identity flags are passed because an update never creates keys.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(CurrentTableName);
            this.SetEntity(sqlBuilder, entity);
            // The row is matched on the primary key alone, and all four SetEntity columns are
            // written whatever their current values.
            sqlBuilder.SetWhere(this.PrimaryKey, entity.Id, null, " AND ");

            return sqlBuilder.EndUpdate();
        }

        /// <summary>
        /// 设置实体对象
        /// </summary>
        /// <param name="sqlBuilder">SQL生成器</param>
        /// <param name="entity">实体对象</param>
        private void SetEntity(SQLBuilder sqlBuilder, DrarelorPrintHistoryEntity entity)
        {
            // Id and CreateOn are not set here: the insert sets them separately, and an update
            // leaves them unchanged.
            sqlBuilder.SetValue(DrarelorPrintHistoryEntity.FieldBillCode, entity.BillCode);
            sqlBuilder.SetValue(DrarelorPrintHistoryEntity.FieldExpressType, entity.ExpressType);
            sqlBuilder.SetValue(DrarelorPrintHistoryEntity.FieldReceiveCompany, entity.ReceiveCompany);
            sqlBuilder.SetValue(DrarelorPrintHistoryEntity.FieldReceiveMan, entity.ReceiveMan);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(string id)
        {
            // Wraps the id in a single primary-key condition and passes it to the base Delete.
            return this.Delete(new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(PrimaryKey,id) });
        }

        /// <summary>
        /// 用户修改记录
        /// </summary>
        /// <param name="oldShow"></param>
        /// <param name="newShow"></param>
        /// <param name="tableName"></param>
        public void UpdateModifyRecord(DrarelorPrintHistoryEntity oldShow, DrarelorPrintHistoryEntity newShow, string tableName = null)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                // The default log table is the current table name plus "_LOG"; for example,
                // "PRINT_HISTORY" gives "PRINT_HISTORY_LOG".
                tableName = this.CurrentTableName + "_LOG";
            }

            // 使用独立的数据库连接，写入数据库
            BaseModifyRecordManager baseModifyRecordManager = new BaseModifyRecordManager(this.DbHelper, this.UserInfo, tableName);

            // 要比较的属性
            PropertyInfo[] propertys = typeof(DrarelorPrintHistoryEntity).GetProperties();
            foreach (PropertyInfo property in propertys)
            {
                // The property's FieldDescription supplies NeedLog, which decides whether a change
                // is logged, and Text, which gives its label.
                FieldDescription fieldExtensions = property.GetCustomAttributes(typeof(FieldDescription), false).FirstOrDefault() as FieldDescription;

                // Both values are compared as strings, so a null and an empty string both become
                // "" and count as no change.
                string oldValue = Convert.ToString(property.GetValue(oldShow, null));
                string newValue = Convert.ToString(property.GetValue(newShow, null));

                // 这里需要判断是否记录此列
                if (!fieldExtensions.NeedLog || oldValue == newValue)
                {
                    continue;
                }

                BaseModifyRecordEntity baseModifyRecordEntity = new BaseModifyRecordEntity();

                // 字段名
                baseModifyRecordEntity.ColumnCode = property.Name.ToUpper();
                // 显示名称
                baseModifyRecordEntity.ColumnDescription = fieldExtensions.Text;

                baseModifyRecordEntity.NewValue = newValue;
                baseModifyRecordEntity.OldValue = oldValue;

                // TableCode comes from the entity's fixed TableName, not from the tableName
                // argument or CurrentTableName.
                baseModifyRecordEntity.TableCode = DrarelorPrintHistoryEntity.TableName.ToUpper();

                // 获取表的中文详细描述
                baseModifyRecordEntity.TableDescription = FieldExtensions.ToDescription(typeof(DrarelorPrintHistoryEntity), "TableName");

                // The record key is taken from the old entity's Id.
                baseModifyRecordEntity.RecordKey = oldShow.Id.ToString();
                baseModifyRecordEntity.IPAddress = DotNet.Business.Utilities.GetIPAddress(true);
                baseModifyRecordEntity.CreateBy = this.UserInfo.RealName;
                baseModifyRecordEntity.CreateOn = DateTime.Now;

                // Each changed property is written as its own log row, whose key the database
                // generates; three changed properties give three rows.
                baseModifyRecordManager.Add(baseModifyRecordEntity, true, false);
            }
        }
    }
}
