/*
 * Stores and reads records of finished express waybill prints through the BaseManager data layer.
 * The constructors settle the db helper, the table name and the primary key. Add and AddObject
 * build an INSERT with SQLBuilder and pick how the key is produced for each database type. Update
 * and UpdateObject build an UPDATE keyed on Id, and both paths share SetValue for the column list,
 * so a new column only needs adding there once. Lookups build an entity from the reader returned
 * for a one-field filter on Id, order number or bill code. UpdateModifyRecord compares two
 * entities by reflection and writes one change-log row for each logged property that differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data;
using DRARELOR.KDGJPrint.Model;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.Business;

namespace DRARELOR.KDGJPrint.Business
{
    /// <summary>
	/// DrarelorPrintBillCompleteManager
	/// 快递运单打印完成记录
	/// </summary>
    public class DrarelorPrintBillCompleteManager : BaseManager, IBaseManager
    {

        #region 构造函数
        /// <summary>
        /// Falls back to the user-center connection only when the base class left dbHelper null,
        /// and takes the entity's table name only when none is set yet; PrimaryKey "Id" is then
        /// used by insert, update, the where clause and delete.
        /// </summary>
        public DrarelorPrintBillCompleteManager()
        {
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterDbConnection);
            }
            if (string.IsNullOrEmpty(this.CurrentTableName))
            {
                this.CurrentTableName = DrarelorPrintBillCompleteEntity.TableName;
            }
            PrimaryKey = "Id";
        }

        /// <summary>
        /// Unlike the other constructors, this one does not chain to the parameterless one, so
        /// neither the default db helper nor PrimaryKey = "Id" is assigned here.
        /// </summary>
        public DrarelorPrintBillCompleteManager(string tableName)
        {
            this.CurrentTableName = tableName;
        }

        public DrarelorPrintBillCompleteManager(IDbHelper dbHelper)
            : this()
        {
            // Runs after this(), so the passed helper replaces any default helper chosen there.
            this.DbHelper = dbHelper;
        }

        public DrarelorPrintBillCompleteManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        public DrarelorPrintBillCompleteManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        public DrarelorPrintBillCompleteManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            // Assigned last, so it overrides the entity's default table name set by this().
            this.CurrentTableName = tableName;
        }
        #endregion
    
        #region 公共方法
        #region public string Add(DrarelorPrintBillCompleteEntity entity, bool identity = true, bool returnId = true )
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="identity">是否自增字段</param>
        /// <param name="returnId">是否返回ID</param>
        /// <returns>返回ID</returns>
        public string Add(DrarelorPrintBillCompleteEntity entity, bool identity = true, bool returnId = true)
        {
            // Identity and ReturnId are kept on the manager instance, so they also apply to later
            // AddObject calls made directly on the same instance.
            this.Identity = identity;
            this.ReturnId = returnId;
            string result = AddObject(entity);
            return result;
        }
        #endregion

        #region public int Update(DrarelorPrintBillCompleteEntity entity)
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">DrarelorPrintBillCompleteEntity实体类</param>
        /// <returns>影响行数</returns>
        public int Update(DrarelorPrintBillCompleteEntity entity)
        {
            int result = UpdateObject(entity);
            return result;
        }
        #endregion

        #region public DrarelorPrintBillCompleteEntity GetObject(string id)
        /// <summary>
        /// 获取对象实体
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>实体</returns>
        public DrarelorPrintBillCompleteEntity GetObject(string id)
        {
            DrarelorPrintBillCompleteEntity entity = BaseEntity.Create<DrarelorPrintBillCompleteEntity>(this.GetDataReader(new KeyValuePair<string, object>(DrarelorPrintBillCompleteEntity.FieldId, id))) as DrarelorPrintBillCompleteEntity;
            return entity;
        }
        #endregion

        #region public DrarelorPrintBillCompleteEntity GetObjectOrderNumber(string OrderNumber)
        /// <summary>
        /// 查订单获取对象实体
        /// </summary>
        /// <param name="OrderNumber">订单号</param>
        /// <returns>实体</returns>
        public DrarelorPrintBillCompleteEntity GetObjectOrderNumber(string OrderNumber)
        {
            DrarelorPrintBillCompleteEntity entity = BaseEntity.Create<DrarelorPrintBillCompleteEntity>(this.GetDataReader(new KeyValuePair<string, object>(DrarelorPrintBillCompleteEntity.FieldOrderNumber, OrderNumber))) as DrarelorPrintBillCompleteEntity;
            return entity;
        }
        #endregion
        
        #region public DrarelorPrintBillCompleteEntity GetObjectBillCode(string BillCode)
        /// <summary>
        /// 查BillCode获取对象实体
        /// </summary>
        /// <param name="BillCode">运单号</param>
        /// <returns>实体</returns>
        public DrarelorPrintBillCompleteEntity GetObjectBillCode(string BillCode)
        {
            DrarelorPrintBillCompleteEntity entity = BaseEntity.Create<DrarelorPrintBillCompleteEntity>(this.GetDataReader(new KeyValuePair<string, object>(DrarelorPrintBillCompleteEntity.FieldBillCode, BillCode))) as DrarelorPrintBillCompleteEntity;
            return entity;
        }
        #endregion

        #region public string AddObject(DrarelorPrintBillCompleteEntity entity)
        /// <summary>
        /// 增加对象实体
        /// </summary>
        /// <param name="entity">DrarelorPrintBillCompleteEntity实体</param>
        /// <returns>ID</returns>
        public string AddObject(DrarelorPrintBillCompleteEntity entity)
        {
            string result;
            // The result starts as the caller's Id text, or empty, and stays the return value
            // unless a later branch replaces it: for example a non-identity insert, or an identity
            // insert on a database that is neither SQL Server, Access, Oracle nor DB2.
            if (entity.Id != null)
            {
                result = entity.Id.ToString();
            }
            else
            {
                result = string.Empty;
            }
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(this.CurrentTableName, PrimaryKey);
            // With identity off, the caller's Id is written as the key and no generated id is
            // asked for.
            if (!this.Identity)
            {
                // 已指定主键，不需要返回主键
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(PrimaryKey, entity.Id);
            }
            else
            {
                // On Oracle and DB2 the key comes from a sequence named SEQ_ plus the upper-cased
                // table name.
                bool useSequence = (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2);
                // When no id is wanted, the sequence's next value goes in as a SQL formula, so the
                // database fills the key and the manager never learns it; for a table "T" on
                // Oracle the formula is SEQ_T.NEXTVAL.
                if (!this.ReturnId && useSequence)
                {
                    // 序列处理
                    if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sqlBuilder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else if (this.Identity && useSequence)
                {
                    BaseSequenceManager seq = new BaseSequenceManager(this.DbHelper);
                    // On a sequence database that returns an id, entity.Id is drawn from the
                    // sequence manager and written as the key; it is also what gets returned
                    // further down.
                    entity.Id = decimal.Parse(seq.Increment(this.CurrentTableName));
                    sqlBuilder.SetValue(PrimaryKey, entity.Id);
                }
            }

            // Column values are shared with UpdateObject; CreateOn is then set to database time,
            // and only on insert.
            SetValue(sqlBuilder, entity);

            // 公共字段
            sqlBuilder.SetDBNow(DrarelorPrintBillCompleteEntity.FieldCreateOn);

            // On SQL Server and Access with identity, the int from EndInsert becomes the returned
            // id; on the other paths the EndInsert result is discarded.
            if (this.Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                int iResult = sqlBuilder.EndInsert();
                result = iResult.ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            // Returns entity.Id for both Oracle/DB2 identity branches; in the formula branch Id
            // keeps the value the entity came in with.
            if (this.Identity && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                result = entity.Id.ToString();
            }
            return result;
        }
        #endregion

        #region public int UpdateObject(DrarelorPrintBillCompleteEntity entity)
        /// <summary>
        /// 更新对象实体
        /// </summary>
        /// <param name="entity">DrarelorPrintBillCompleteEntity实体</param>
        /// <returns>影响行数</returns>
        public int UpdateObject(DrarelorPrintBillCompleteEntity entity)
        {
            // Built without identity flags, since an update generates no key.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(this.CurrentTableName);
            SetValue(sqlBuilder, entity);
            // The entity must carry its Id to match a row; because SetValue leaves out CreateOn,
            // an update keeps the original creation time.
            sqlBuilder.SetWhere(PrimaryKey, entity.Id, null, " AND ");
            int result = sqlBuilder.EndUpdate();
            return result;
        }
        #endregion
        
        #region private void SetValue(SQLBuilder sqlBuilder, DrarelorPrintBillCompleteEntity entity)
        /// <summary>
        /// 对集合赋值
        /// </summary>
        /// <param name="sqlBuilder"></param>
        /// <param name="entity"></param>
        private void SetValue(SQLBuilder sqlBuilder, DrarelorPrintBillCompleteEntity entity)
        {
            // Writes every column except Id and CreateOn, which insert handles separately and
            // update never changes.
            sqlBuilder.SetValue(DrarelorPrintBillCompleteEntity.FieldTemplateid, entity.Templateid);
            sqlBuilder.SetValue(DrarelorPrintBillCompleteEntity.FieldTemplatename, entity.Templatename);
            sqlBuilder.SetValue(DrarelorPrintBillCompleteEntity.FieldExpressname, entity.Expressname);
            sqlBuilder.SetValue(DrarelorPrintBillCompleteEntity.FieldOrderNumber, entity.OrderNumber);
            sqlBuilder.SetValue(DrarelorPrintBillCompleteEntity.FieldBillCode, entity.BillCode);
            sqlBuilder.SetValue(DrarelorPrintBillCompleteEntity.FieldBusinessesid, entity.Businessesid);
            sqlBuilder.SetValue(DrarelorPrintBillCompleteEntity.FieldCreateUserName, entity.CreateUserName);
            sqlBuilder.SetValue(DrarelorPrintBillCompleteEntity.FieldLayer, entity.Layer);
        }
        #endregion
        
        #region public int Delete(int id)
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">唯一键</param>
        /// <returns>影响行数</returns>
        public int Delete(int id)
        {
            // Removes the rows whose primary key equals id and returns how many were affected.
            int result = base.Delete(new KeyValuePair<string, object>(this.PrimaryKey, id));
            return result;
        }
        #endregion
        #endregion
    #region public void UpdateModifyRecord(DrarelorPrintBillCompleteEntity oldShow, DrarelorPrintBillCompleteEntity newShow, string tableName = null)
        /// <summary>
        /// 数据更改记录
        /// </summary>
        /// <param name="oldShow">旧数据</param>
        /// <param name="newShow">新数据</param>
        /// <param name="tableName">记录表名，为空时使用当前表的日志表</param>
        public void UpdateModifyRecord(DrarelorPrintBillCompleteEntity oldShow, DrarelorPrintBillCompleteEntity newShow, string tableName = null)
        {
            //未指定表名时使用日志表
            bool isTempTable = string.IsNullOrEmpty(tableName);
            // The default log table is the current table name plus "_LOG", so a table "X" logs to
            // "X_LOG".
            if (isTempTable)
            {
                tableName = this.CurrentTableName+"_LOG";
            }
            BaseModifyRecordManager modifyRecordManager = new BaseModifyRecordManager(this.DbHelper, this.UserInfo, tableName);
            BaseModifyRecordEntity baseModifyRecordEntity;
            //对比字段是否有更改
            PropertyInfo[] properties = typeof(DrarelorPrintBillCompleteEntity).GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                PropertyInfo property = properties[i];
                // Every public property of the entity must carry a FieldDescription attribute,
                // because objField.NeedLog is read without a check.
                FieldDescription objField = property.GetCustomAttributes(typeof(FieldDescription), false).FirstOrDefault() as FieldDescription;
                // Values are compared as strings through Convert.ToString, so null and empty both
                // become "" and count as unchanged; an old null against a new "" logs nothing.
                string str2 = Convert.ToString(property.GetValue(oldShow, null));
                string str1 = Convert.ToString(property.GetValue(newShow, null));
                // Only properties marked NeedLog whose text differs produce a record, one row for
                // each changed property.
                if (objField.NeedLog && str2 != str1)
                {
                    baseModifyRecordEntity = new BaseModifyRecordEntity();
                    baseModifyRecordEntity.ColumnCode = property.Name.ToUpper();
                    baseModifyRecordEntity.ColumnDescription = objField.Text;
                    baseModifyRecordEntity.NewValue = str1;
                    baseModifyRecordEntity.OldValue = str2;
                    // TableCode comes from the entity's TableName constant and not from the
                    // tableName argument, so the row names the source table even when it is
                    // written to the _LOG table.
                    baseModifyRecordEntity.TableCode = DrarelorPrintBillCompleteEntity.TableName.ToUpper();
                    baseModifyRecordEntity.TableDescription = FieldExtensions.ToDescription(typeof(DrarelorPrintBillCompleteEntity), "TableName");
                    // The key of the changed record is taken from the old entity's Id.
                    baseModifyRecordEntity.RecordKey = oldShow.Id.ToString();
                    baseModifyRecordEntity.IPAddress = DotNet.Business.Utilities.GetIPAddress(true);
                    // UserInfo must be set, for example through a constructor that takes it,
                    // because RealName is read here.
                    baseModifyRecordEntity.CreateBy = this.UserInfo.RealName;
                    baseModifyRecordEntity.CreateOn = DateTime.Now;
                    // Adds with identity on and no id returned, as no caller uses the new log
                    // row's key.
                    modifyRecordManager.Add(baseModifyRecordEntity, true, false);
                }
            }
        }
        #endregion
    }
}
