/*
 * Stores and maintains cloud-print waybill cancellation records through the BaseManager data
 * layer. The constructors pick a database helper, table name and key column. Add and Update pass
 * through AddObject and UpdateObject, which build SQL with SQLBuilder and share
 * UpdateObjectWithEntity for the common column list. AddObject decides how the primary key is
 * produced from the Identity and ReturnId flags and the database type. These flags are instance
 * state that Add sets, so a direct AddObject call uses whatever values were last assigned.
 * UpdateModifyRecord compares two entities by reflection and writes one log row per changed,
 * log-enabled property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;
namespace DRARELOR.KDGJPrint.Manager
{
	/// <summary>
	/// 云打印-运单取消记录表
	/// </summary>
	public class DrarelorPrintCancelManager : BaseManager, IBaseManager
	{
		/// <summary>
		/// 云打印-运单取消记录表
		/// </summary>
		public DrarelorPrintCancelManager() : base()
		{
			// A helper is created from the business database settings only when the base
			// constructor left none.
			if (this.dbHelper == null)
			{
				this.dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
			}
			// The entity's table name is a fallback used only when no table name is set yet, while
			// PrimaryKey is always set to "Id" here.
			if (string.IsNullOrEmpty(CurrentTableName))
			{
				CurrentTableName = DrarelorPrintCancelEntity.TableName;
			}
			PrimaryKey = "Id";
		}
		
		/// <summary>
		/// This constructor does not chain to the parameterless one, so it assigns only the table
		/// name and sets neither a helper nor PrimaryKey here.
		/// </summary>
		public DrarelorPrintCancelManager(string tableName) : base()
		{
			CurrentTableName = tableName;
		}

        public DrarelorPrintCancelManager(IDbHelper dbHelper)
            : this()
        {
            // This runs after this(), so the given helper replaces any helper the default
            // constructor created, and the default table name and "Id" key stay.
            this.DbHelper = dbHelper;
        }

        public DrarelorPrintCancelManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        public DrarelorPrintCancelManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        public DrarelorPrintCancelManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            // The table name is assigned last, so it overrides the entity table name chosen by the
            // chained constructors.
            this.CurrentTableName = tableName;
        }	
		
		#region 增加记录 public string Add(DrarelorPrintCancelEntity entity, bool identity = true, bool returnId = true)
		/// <summary>
		/// 增加记录
		/// </summary>
		/// <param name="entity">实体</param>
		/// <param name="identity">是否自增主键</param>
		/// <param name="returnId">是否返回主键</param>
        /// <returns>返回Id</returns>
		public string Add(DrarelorPrintCancelEntity entity, bool identity = true, bool returnId = true)
		{
			string result = string.Empty;
			// The flags are stored on the instance before AddObject reads them. For example,
			// Add(entity, false) makes AddObject insert entity.Id as the key.
			Identity = identity;
			ReturnId = returnId;
			result = this.AddObject(entity);
			// When AddObject returns no id, entity.Id is returned instead.
			if (string.IsNullOrEmpty(result))
			{
				result = entity.Id.ToString();
			}
			return result;
		}
		#endregion

		#region 更新记录 public int Update(DrarelorPrintCancelEntity entity)
		/// <summary>
		/// 更新记录
		/// </summary>
		/// <param name="entity">实体</param>
        /// <returns>影响行数</returns>
		public int Update(DrarelorPrintCancelEntity entity)
		{
			int result = this.UpdateObject(entity);
			return result;
		}
		#endregion
		
		#region 取得实体类 public DrarelorPrintCancelEntity GetObject(string id)
		/// <summary>
		/// 取得实体类
		/// </summary>
		/// <param name="id">主键</param>
        /// <returns>实体</returns>
		public DrarelorPrintCancelEntity GetObject(string id)
		{
			// The row is found by its Id column equal to the given string, and the reader is
			// mapped to an entity.
			DrarelorPrintCancelEntity result = BaseEntity.Create<DrarelorPrintCancelEntity>(this.ExecuteReader(new KeyValuePair<string, object>(DrarelorPrintCancelEntity.FieldId, id), 0, null), true);
			return result;
		}
		#endregion
		
		#region 取得实体类 public DrarelorPrintCancelEntity GetObject(int id)
		/// <summary>
		/// 取得实体类
		/// </summary>
		/// <param name="id">主键</param>
        /// <returns>实体</returns>
		public DrarelorPrintCancelEntity GetObject(int id)
		{
			// This uses the same lookup as the string overload but passes the key as an int.
			DrarelorPrintCancelEntity result = BaseEntity.Create<DrarelorPrintCancelEntity>(this.ExecuteReader(new KeyValuePair<string, object>(DrarelorPrintCancelEntity.FieldId, id), 0, null), true);
			return result;
		}
		#endregion
		
		#region 增加记录 public string AddObject(DrarelorPrintCancelEntity entity)
		/// <summary>
		/// 增加记录
		/// </summary>
		/// <param name="entity">实体</param>
        /// <returns>返回主键</returns>
		public string AddObject(DrarelorPrintCancelEntity entity)
		{
			string result = string.Empty;
			// The builder receives the current flags when it is created, and ReturnId may still be
			// switched off below.
			SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
			sqlBuilder.BeginInsert(this.CurrentTableName, this.PrimaryKey);
			// Without identity the caller supplies the key, so entity.Id is written directly.
			if (!this.Identity)
			{
				// 已经指定了主键，不需要返回主键
				sqlBuilder.ReturnId = false;
				sqlBuilder.SetValue(this.PrimaryKey, entity.Id);
			}
			else
			{
				// When identity is set without ReturnId on Oracle or DB2, the key is computed
				// inside the INSERT by a sequence expression, and entity.Id is not changed.
				if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
				{
					if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
					{
						// The sequence name follows the table name in upper case, e.g. table
						// "drarelor_print_cancel" uses SEQ_DRARELOR_PRINT_CANCEL.NEXTVAL.
						sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
					}
					// DB2 uses a different sequence syntax. For example, table "abc" gives NEXT
					// VALUE FOR SEQ_ABC.
					if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
					{
						sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
					}
				}
				else if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
				{
					// 取得当前的SEQ_的值如果有，如果没有那么初始化,如果不存在那么创建它
					BaseSequenceManager seqManager = new BaseSequenceManager(DbHelper);
					// When ReturnId is true, the next sequence value is fetched before the insert
					// and stored on the entity so it can be returned after the insert. Other
					// database types in identity mode write no key column.
					entity.Id = seqManager.Increment(CurrentTableName);
					sqlBuilder.SetValue(this.PrimaryKey, entity.Id);
				}
			}

			UpdateObjectWithEntity(sqlBuilder, entity);
			// An insert stamps both CreateOn and ModifiedOn with database time, while UpdateObject
			// stamps only ModifiedOn.
			sqlBuilder.SetDBNow(DrarelorPrintCancelEntity.FieldCreateOn);
			sqlBuilder.SetDBNow(DrarelorPrintCancelEntity.FieldModifiedOn);
			// Only SQL Server and Access identity inserts take EndInsert's return value as the id.
			// Otherwise the result stays empty unless the Oracle or DB2 branch below fills it.
			if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access))
			{
				int id = sqlBuilder.EndInsert();
				result = id.ToString();
			}
			else
			{
				sqlBuilder.EndInsert();
			}
			if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
			{
				// For Oracle or DB2 identity inserts, entity.Id is returned. The Increment call
				// set it when ReturnId was true.
				result = entity.Id.ToString();
			}
			return result;
		}
		#endregion

		#region 修改记录 public int UpdateObject(DrarelorPrintCancelEntity entity)
		/// <summary>
		/// 修改记录
		/// </summary>
		/// <param name="entity">实体</param>
        /// <returns>影响行数</returns>
		public int UpdateObject(DrarelorPrintCancelEntity entity)
		{
			// The builder is created without the identity flags because an update never produces a
			// key.
			SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
			sqlBuilder.BeginUpdate(this.CurrentTableName);
			UpdateObjectWithEntity(sqlBuilder, entity);
			sqlBuilder.SetDBNow(DrarelorPrintCancelEntity.FieldModifiedOn);
			// Only the row whose key equals entity.Id is changed. The shared column list also
			// rewrites CreateSite and CreateUserName from the entity.
			sqlBuilder.SetWhere(this.PrimaryKey, entity.Id);
			return sqlBuilder.EndUpdate();
		}
		#endregion
		
		/// <summary>
		/// 根据实体组织sql
		/// </summary>
		/// <param name="sqlBuilder"></param>
		/// <param name="entity"></param>
		private void UpdateObjectWithEntity(SQLBuilder sqlBuilder, DrarelorPrintCancelEntity entity)
		{
			// This column list excludes Id, CreateOn and ModifiedOn, which AddObject and
			// UpdateObject set themselves.
			sqlBuilder.SetValue(DrarelorPrintCancelEntity.FieldCreateSite, entity.CreateSite);
			sqlBuilder.SetValue(DrarelorPrintCancelEntity.FieldCreateUserName, entity.CreateUserName);
			sqlBuilder.SetValue(DrarelorPrintCancelEntity.FieldModifiedUserName, entity.ModifiedUserName);
			sqlBuilder.SetValue(DrarelorPrintCancelEntity.FieldModifiedSite, entity.ModifiedSite);
			sqlBuilder.SetValue(DrarelorPrintCancelEntity.FieldBillCode, entity.BillCode);
			sqlBuilder.SetValue(DrarelorPrintCancelEntity.FieldOrderNumber, entity.OrderNumber);
			sqlBuilder.SetValue(DrarelorPrintCancelEntity.FieldSendMan, entity.SendMan);
			sqlBuilder.SetValue(DrarelorPrintCancelEntity.FieldSendPhone, entity.SendPhone);
			sqlBuilder.SetValue(DrarelorPrintCancelEntity.FieldSendProvince, entity.SendProvince);
			sqlBuilder.SetValue(DrarelorPrintCancelEntity.FieldSendAddress, entity.SendAddress);
			sqlBuilder.SetValue(DrarelorPrintCancelEntity.FieldReceiveMan, entity.ReceiveMan);
			sqlBuilder.SetValue(DrarelorPrintCancelEntity.FieldReceivePhone, entity.ReceivePhone);
			sqlBuilder.SetValue(DrarelorPrintCancelEntity.FieldReceiveAddress, entity.ReceiveAddress);
			sqlBuilder.SetValue(DrarelorPrintCancelEntity.FieldRemark, entity.Remark);
		}
		
		#region 删除记录 public int Delete(int id)
		/// <summary>
		/// 删除记录
		/// </summary>
		/// <param name="id">主键</param>
        /// <returns>影响行数</returns>
		public int Delete(int id)
		{
			// The delete condition uses the configured key column name rather than a fixed field
			// constant.
			int result = base.Delete(new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(this.PrimaryKey, id) });
			return result;
		}
		#endregion
		
		#region 修改记录时，将记录插入到日志中 public void UpdateModifyRecord(DrarelorPrintCancelEntity oldShow, DrarelorPrintCancelEntity newShow, string tableName = null)
		/// <summary>
		/// 修改记录时，将记录插入到日志中
		/// </summary>
		/// <param name="oldShow">修改前实体</param>
		/// <param name="newShow">修改后实体</param>
		/// <param name="tableName">日志表表名</param>
		public void UpdateModifyRecord(DrarelorPrintCancelEntity oldShow, DrarelorPrintCancelEntity newShow, string tableName = null)
		{
			string oldValue = null;
			string newValue = null;
			if (string.IsNullOrEmpty(tableName))
			{
				// The default log table is the current table name plus "_LOG", for example "abc"
				// gives "abc_LOG".
				tableName = this.CurrentTableName + "_LOG";
			}
			BaseModifyRecordManager manager = new BaseModifyRecordManager(DbHelper, UserInfo, tableName);
			PropertyInfo[] propertyArray = typeof(DrarelorPrintCancelEntity).GetProperties();
			for (int i = 0; i < propertyArray.Length; i++)
			{
				PropertyInfo propertyInfo = propertyArray[i];
				// Only properties with a FieldDescription attribute whose NeedLog is true produce
				// log rows.
				var fd = propertyInfo.GetCustomAttributes(typeof(FieldDescription), false).FirstOrDefault() as FieldDescription;
				// Values are compared as strings. Convert.ToString turns null into an empty
				// string, so a change from null to "" is not logged.
				oldValue = Convert.ToString(propertyInfo.GetValue(oldShow, null));
				newValue = Convert.ToString(propertyInfo.GetValue(newShow, null));
				if (fd.NeedLog)
				{
					bool result = oldValue != newValue;
					if (result)
					{
						BaseModifyRecordEntity log = new BaseModifyRecordEntity();
						log.ColumnCode = propertyInfo.Name.ToUpper();
						log.ColumnDescription = fd.Text;
						log.NewValue = newValue;
						log.OldValue = oldValue;
						// 模块编码和模块名
						log.TableCode = DrarelorPrintCancelEntity.TableName.ToUpper();
						log.TableDescription = FieldExtensions.ToDescription(typeof(DrarelorPrintCancelEntity), "TableName");
						// The record key comes from the old entity's Id.
						log.RecordKey = oldShow.Id.ToString();
						log.IPAddress = DotNet.Business.Utilities.GetIPAddress(true);
						log.CreateBy = UserInfo.RealName;
						log.CreateOn = DateTime.Now;
						// Each changed field is added as its own log row, with an identity key and
						// no id returned.
						manager.Add(log, true, false);
					}
				}
			}
		}
		#endregion
	}
}
