/*
 * Reads and writes rows of an express table, whose columns include names, remarks, region ids and
 * addresses, through the BaseManager base class and SQLBuilder. The constructors settle which
 * database helper and table name the manager uses. Add stores the identity and return-id flags on
 * the instance, and AddObject then reads them to decide how the key is written and returned for
 * each database type. AddObject and UpdateObject both take their column list from AppendItemValue,
 * so inserts and updates cover the same columns. UpdateModifyRecord compares two entities by
 * reflection and writes one log row for each changed property that is marked for logging.
 */
using System;
using System.Data;
using System.Reflection;
using System.Linq;
using System.Collections.Generic;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.Model;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.Manager
{
    /// <summary>
    /// 公共表
    /// </summary>
    public class BaseExpressManager : BaseManager, IBaseManager
	{
		#region 构造函数
        /// <summary>
        /// Fills in the helper and table name only when they are still empty, using the business
        /// connection from BaseSystemInfo, and always sets the primary key column to "Id".
        /// </summary>
        public BaseExpressManager()
		{
            if (this.DbHelper == null)
            {
                this.DbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (string.IsNullOrEmpty(this.CurrentTableName))
            {
                this.CurrentTableName = DRARELOR.KDGJPrint.Model.BaseExpressEntity.TableName;
            }
            base.PrimaryKey = "Id";
		}

        /// <summary>
        /// Unlike the other constructors, this one does not chain to the parameterless constructor,
        /// so it assigns no database helper or primary key here.
        /// </summary>
        public BaseExpressManager(string tableName)
        {
            this.CurrentTableName = tableName;
        }

        /// <summary>
        /// The chained constructor first creates a default helper, and the given helper then
        /// replaces it.
        /// </summary>
        public BaseExpressManager(IDbHelper dbHelper)
            : this()
        {
            this.DbHelper = dbHelper;
        }

        public BaseExpressManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        public BaseExpressManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// The chain runs the parameterless constructor, then sets the helper, then the user, then
        /// the table name, so the given table name replaces the default one.
        /// </summary>
        public BaseExpressManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }
        #endregion

        #region public string Add(DRARELOR.KDGJPrint.Model.BaseExpressEntity entity, bool identity = false, bool returnId = false)
        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="entity">数据实体</param>
        /// <param name="identity">主键是否为自动增加 默认不是</param>
        /// <param name="returnId">成功后是否返回最后一次插入的主键ID</param>
        /// <returns>主键值</returns>
        public string Add(DRARELOR.KDGJPrint.Model.BaseExpressEntity entity, bool identity = false, bool returnId = false)
        {
            string result = string.Empty;
            // AddObject reads these flags from the instance, so they must be set before it runs,
            // and they stay set for later inserts made by the same manager.
            this.Identity = identity;
            this.ReturnId = returnId;
            result = this.AddObject(entity);
            return result;
        }
		#endregion

        #region public int Update(DRARELOR.KDGJPrint.Model.BaseExpressEntity entity)
        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="entity">数据实体</param>
        /// <returns>更新记录数</returns>
        public int Update(DRARELOR.KDGJPrint.Model.BaseExpressEntity entity)
        {
            int returnValue = this.UpdateObject(entity);
            return returnValue;
        }
		#endregion

        #region public DRARELOR.KDGJPrint.Model.BaseExpressEntity GetObject(string id)
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <returns>结果</returns>
        public DRARELOR.KDGJPrint.Model.BaseExpressEntity GetObject(string id)
        {
            // Builds the entity from the reader returned for a filter on the Id field with the
            // given value.
            DRARELOR.KDGJPrint.Model.BaseExpressEntity entity = BaseEntity.Create<DRARELOR.KDGJPrint.Model.BaseExpressEntity>(this.ExecuteReader(new KeyValuePair<string, object>(DotNet.Model.BaseAreaEntity.FieldId, id)), true);
            return entity;
        }
		#endregion

        #region public string AddObject(DRARELOR.KDGJPrint.Model.BaseExpressEntity entity)
        /// <summary>
        /// 插入一个对象实体
        /// </summary>
        /// <returns>主键值</returns>
        public string AddObject(DRARELOR.KDGJPrint.Model.BaseExpressEntity entity)
        {
            string result = string.Empty;
            // The entity's own Id is the default result, so an Id of 15 yields "15" unless a later
            // branch replaces it.
            if (entity.Id != default(decimal))
            {
                result = entity.Id.ToString();
            }
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            //设置表名
            sqlBuilder.BeginInsert(this.CurrentTableName, this.PrimaryKey);
            // Without identity, the key comes from entity.Id, and the builder's ReturnId is
            // switched off because the caller already holds the key.
            if (!this.Identity)
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(this.PrimaryKey, entity.Id);
            }
            else if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
            {
                // On Oracle or DB2 with returnId, the key is entity.Id as given; otherwise it
                // comes from a sequence named after the upper-cased table, so a table "express"
                // uses SEQ_EXPRESS.
                if (this.ReturnId)
                {
                    sqlBuilder.SetValue(this.PrimaryKey, entity.Id);
                }
                else
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
            }
            //追加自定义字段
            this.AppendItemValue(sqlBuilder, entity);
            // Both timestamps take the database's current time, not values from the entity.
            sqlBuilder.SetDBNow(BaseExpressEntity.FieldCreateOn);
            sqlBuilder.SetDBNow(BaseExpressEntity.FieldModifiedOn);
            // The value returned by EndInsert becomes the key only for identity inserts on SQL
            // Server or Access.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                result = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            // For identity inserts on Oracle or DB2, the result is entity.Id as a string, not a
            // value returned by EndInsert.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                return entity.Id.ToString();
            }
            // In the remaining cases the result is the entity's Id from above, which is an empty
            // string when Id is zero.
            return result;
        }
		#endregion

        #region public int UpdateObject(DRARELOR.KDGJPrint.Model.BaseExpressEntity entity)
        /// <summary>
        /// 更新一个对象实体
        /// </summary>
        /// <param name="entity">数据实体</param>
        /// <returns>更新记录数</returns>
        public int UpdateObject(DRARELOR.KDGJPrint.Model.BaseExpressEntity entity)
        {
            // This builder is created without the identity and return-id flags, because an update
            // never produces a key.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            int returnValue = 0;
            //设置表名
            sqlBuilder.BeginUpdate(this.CurrentTableName);
            //追加自定义字段
            this.AppendItemValue(sqlBuilder, entity);
            // Only ModifiedOn is refreshed. CreateOn is not part of the shared column list, so
            // updates leave it unchanged.
            sqlBuilder.SetDBNow(BaseExpressEntity.FieldModifiedOn);
            // The row is matched on the primary key, and the returned count is 0 when no row has
            // that Id.
            sqlBuilder.SetWhere(this.PrimaryKey, entity.Id);
            returnValue = sqlBuilder.EndUpdate();
            return returnValue;
        }
		#endregion

        #region private void AppendItemValue(SQLBuilder sqlBuilder, DRARELOR.KDGJPrint.Model.BaseExpressEntity de)
        /// <summary>
        /// 追加更新自定义字段
        /// </summary>
        /// <param name="sqlBuilder"></param>
        /// <param name="de"></param>
        private void AppendItemValue(SQLBuilder sqlBuilder, DRARELOR.KDGJPrint.Model.BaseExpressEntity de)
        {

                // Inserts and updates share this column list, so a column added here goes into
                // both statements; Id and the two timestamps are set by the callers instead.
                sqlBuilder.SetValue(BaseExpressEntity.FieldCreateUserName, de.CreateUserName);
                sqlBuilder.SetValue(BaseExpressEntity.FieldModifiedUserName, de.ModifiedUserName);
                sqlBuilder.SetValue(BaseExpressEntity.FieldRemark, de.Remark);
                sqlBuilder.SetValue(BaseExpressEntity.FieldCity, de.City);
                sqlBuilder.SetValue(BaseExpressEntity.FieldProvinceId, de.ProvinceId);
                sqlBuilder.SetValue(BaseExpressEntity.FieldLayer, de.Layer);
                sqlBuilder.SetValue(BaseExpressEntity.FieldCityId, de.CityId);
                sqlBuilder.SetValue(BaseExpressEntity.FiledShortName, de.ShortName);
                sqlBuilder.SetValue(BaseExpressEntity.FieldCounty, de.County);
                sqlBuilder.SetValue(BaseExpressEntity.FieldCountyId, de.CountyId);
                sqlBuilder.SetValue(BaseExpressEntity.FieldAddress, de.Address);
                sqlBuilder.SetValue(BaseExpressEntity.FieldName, de.Name);

        }
        #endregion
        /// <summary>
        /// 删除一条记录
        /// <param name="id">主键</param>
        /// </summary>
        /// <returns>影响行数</returns>
        public int Delete(string id)
        {
            // The given id is passed to the base Delete as a primary-key filter, and the number of
            // deleted rows is returned.
            int returnValue = this.Delete(new KeyValuePair<string, object>(this.PrimaryKey, id));
            return returnValue;
        }

        #region public void UpdateModifyRecord(DRARELOR.KDGJPrint.Model.BaseExpressEntity oldShow, DRARELOR.KDGJPrint.Model.BaseExpressEntity newShow, string tableName = null)
        /// <summary>
        /// 增加修改信息记录
        /// </summary>
        public void UpdateModifyRecord(DRARELOR.KDGJPrint.Model.BaseExpressEntity oldShow, DRARELOR.KDGJPrint.Model.BaseExpressEntity newShow, string tableName = null)
        {
            // With no table name given, the log goes to the current table name plus "_LOG", so
            // "express" writes to "express_LOG".
            bool isDefault = string.IsNullOrEmpty(tableName);
            if (isDefault)
            {
                tableName = this.CurrentTableName + "_LOG";
            }
            BaseModifyRecordManager recordManager = new BaseModifyRecordManager(this.DbHelper, this.UserInfo, tableName);
            // Every public property of the entity type is checked, whether or not it is a table
            // column.
            PropertyInfo[] properties = typeof(DRARELOR.KDGJPrint.Model.BaseExpressEntity).GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                PropertyInfo propertyInfo = properties[i];
                FieldDescription fieldAttribute = propertyInfo.GetCustomAttributes(typeof(FieldDescription), false).FirstOrDefault() as FieldDescription;
                // Values are compared as strings, and Convert.ToString turns null into an empty
                // string, so a change from null to "" is not logged.
                string oldValue = Convert.ToString(propertyInfo.GetValue(oldShow, null));
                string newValue = Convert.ToString(propertyInfo.GetValue(newShow, null));
                // Properties whose FieldDescription has NeedLog off are skipped, even when their
                // values differ.
                if (!fieldAttribute.NeedLog)
                {
                    continue;
                }
                if (oldValue == newValue)
                {
                    continue;
                }
                BaseModifyRecordEntity recordEntity = new BaseModifyRecordEntity();
                recordEntity.ColumnCode = propertyInfo.Name.ToUpper();
                recordEntity.ColumnDescription = fieldAttribute.Text;
                recordEntity.NewValue = newValue;
                recordEntity.OldValue = oldValue;
                // TableCode comes from the entity's static table name, not from the log table or
                // CurrentTableName.
                recordEntity.TableCode = DRARELOR.KDGJPrint.Model.BaseExpressEntity.TableName.ToUpper();
                recordEntity.TableDescription = typeof(DRARELOR.KDGJPrint.Model.BaseExpressEntity).ToDescription("TableName");
                // RecordKey takes the Id of the old entity.
                recordEntity.RecordKey = oldShow.Id.ToString();
                recordEntity.IPAddress = DotNet.Business.Utilities.GetIPAddress(true);
                recordEntity.CreateBy = this.UserInfo.RealName;
                recordEntity.CreateOn = DateTime.Now;
                // Each log row is inserted with an identity key and no returned id, so its key is
                // generated by the database.
                recordManager.Add(recordEntity, true, false);
            }
        }
		#endregion
    }
}
