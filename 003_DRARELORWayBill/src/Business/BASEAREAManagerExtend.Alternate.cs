/*
 * Reads and writes rows of the administrative-region table through SQLBuilder, filtering on the
 * "ID" key column. Add stores its two flags in Identity and ReturnId and then calls AddObject,
 * which reads them to decide how the key is set and what it returns. AddObject and UpdateObject
 * share BuilderBASEAREASql for the data columns and then stamp the user and time columns
 * themselves. Because the flags are instance state, set them before any direct call to AddObject.
 */
using System.Collections.Generic;

using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Business
{
	/// <summary>
	/// 行政区域
	/// </summary>
    public class BASEAREAManagerExtend :BaseManager,IBaseManager
    {
        #region 构造函数
        public BASEAREAManagerExtend()
        {
		// A helper is created from the business database settings only when none exists yet.
		if (dbHelper == null)
		{
			dbHelper = 
			DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
		}
		// The entity's table name is the default, used only when no table name has been set.
		if (string.IsNullOrEmpty(CurrentTableName))
		{
			CurrentTableName = 
				BASEAREAEntityExtend.TableName;
		}
		// Every lookup, delete, insert and update in this class uses this column as its key.
		PrimaryKey = "ID";
        }

		public BASEAREAManagerExtend(string tableName)
			: this()
        {
		// dbHelper and PrimaryKey come from the default constructor; only the table name is set
		// here.
		CurrentTableName = tableName;

        }
        #endregion

	#region 添加 Add
        /// <summary>
        /// 添加行政区域
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="identity">是否创建自增字段</param>
        /// <param name="returnId">是否返回自增字段Id</param>
        /// <returns>影响行数或自增Id</returns>
		public string Add(BASEAREAEntityExtend entity, bool identity = false, bool returnId = false)
		{
			// These flags persist on the instance, so a later direct AddObject call reuses the
			// values left here.
			Identity = identity;
			ReturnId = returnId;
			return AddObject(entity);
        }
	#endregion

	#region 更新 Update
        /// <summary>
        /// 更新行政区域
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>影响行数</returns>
		public int Update(BASEAREAEntityExtend entity)
		{
			return UpdateObject(entity);
        }
	#endregion

	#region 获取对象 GetObject(string id)
		/// <summary>
		/// 获取行政区域
		/// </summary>
		/// <returns>实体</returns>
		public BASEAREAEntityExtend GetObject(string id)
		{
			// Selects rows where ID equals id and builds an entity from the returned table.
			return BaseEntity.Create<BASEAREAEntityExtend>(GetDataTable(new KeyValuePair<string,object>(PrimaryKey,id)));
		}
	#endregion

	#region AddObject(添加对象) UpdateObject(更新对象)
		public string AddObject(BASEAREAEntityExtend entity)
		{
			string sequence = string.Empty;
			// A missing or zero sort code is taken from the table's sequence; for example, if
			// Increment returns "17", SortCode becomes 17.
			if (entity.SortCode == null || entity.SortCode == 0)
			{
				sequence = new BaseSequenceManager(DbHelper, Identity).Increment(CurrentTableName);
				entity.SortCode = int.Parse(sequence);
			}
			// The entity's own ID is the default return value; only the SqlServer/Access identity
			// branch replaces it.
			sequence = entity.ID.ToString();
			SQLBuilder sqlBuilder = new SQLBuilder(DbHelper,Identity, ReturnId);
			sqlBuilder.BeginInsert(CurrentTableName, PrimaryKey);
			// Without identity, the caller's ID is inserted as given and no generated key is
			// requested.
			if (!Identity)
			{
				sqlBuilder.ReturnId = false;
				sqlBuilder.SetValue(PrimaryKey, entity.ID);
			}
			else
			{
				// With identity but no returned key on Oracle/DB2, the key comes from a database
				// sequence inside the SQL; for table "basearea" the formula is
				// SEQ_BASEAREA.NEXTVAL.
				if (!ReturnId && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
				{
					if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
					{
						sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
					}
					if (DbHelper.CurrentDbType == CurrentDbType.DB2)
					{
						sqlBuilder.SetFormula(PrimaryKey,"NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
					}
				}
				else if (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2)
				{
					// When the key must be returned on Oracle/DB2, it is fetched before the insert
					// and stored on the entity so it can be passed back.
					entity.ID = int.Parse(new BaseSequenceManager(DbHelper).Increment(CurrentTableName));
					sqlBuilder.SetValue(PrimaryKey, entity.ID);
				}
			}
			BuilderBASEAREASql(sqlBuilder, entity);
			// A new row gets both creator and modifier fields, and both time columns come from the
			// database clock even when there is no user.
			if (UserInfo != null)
			{
				sqlBuilder.SetValue(BASEAREAEntityExtend.FieldCreateUserId, UserInfo.Id);
				sqlBuilder.SetValue(BASEAREAEntityExtend.FieldCreateBy, UserInfo.RealName);
			}
			sqlBuilder.SetDBNow(BASEAREAEntityExtend.FieldCreateOn);
			if (UserInfo != null)
			{
				sqlBuilder.SetValue(BASEAREAEntityExtend.FieldModifiedUserId, UserInfo.Id);
				sqlBuilder.SetValue(BASEAREAEntityExtend.FieldModifiedBy, UserInfo.RealName);
			}
			sqlBuilder.SetDBNow(BASEAREAEntityExtend.FieldModifiedOn);
			// For SqlServer/Access identity inserts, EndInsert's result is the generated key and
			// becomes the return value.
			if (Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
			{
				sequence = sqlBuilder.EndInsert().ToString();
			}
			else
			{
				sqlBuilder.EndInsert();
			}
			if (Identity && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
			{
				return entity.ID.ToString();
			}
			return sequence;
		}

        public int UpdateObject(BASEAREAEntityExtend entity)
        {
			// Updates never touch the create fields; only the modifier fields and time are
			// restamped.
			SQLBuilder sqlBuilder = new SQLBuilder(DbHelper);
			sqlBuilder.BeginUpdate(CurrentTableName);
			BuilderBASEAREASql(sqlBuilder, entity);
			if (UserInfo != null)
            {
				sqlBuilder.SetValue(BASEAREAEntityExtend.FieldModifiedUserId, UserInfo.Id);
				sqlBuilder.SetValue(BASEAREAEntityExtend.FieldModifiedBy, UserInfo.RealName);
            }
			sqlBuilder.SetDBNow(BASEAREAEntityExtend.FieldModifiedOn);
			// Only the row whose key equals entity.ID is updated.
			sqlBuilder.SetWhere(PrimaryKey, entity.ID);
			return sqlBuilder.EndUpdate();
        }
	#endregion


	#region sql
	/// <summary>
	/// Both insert and update set every column listed here from the entity, so an update writes all
	/// of them, not only changed ones.
	/// </summary>
	private void BuilderBASEAREASql(SQLBuilder sqlBuilder, BASEAREAEntityExtend entity)
	{
		sqlBuilder.SetValue(BASEAREAEntityExtend.FieldMANAGECOMPANYID, entity.MANAGECOMPANYID);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldCITY, entity.CITY);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldPOSTALCODE, entity.POSTALCODE);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldDISTRICT, entity.DISTRICT);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldALLOWTOPAY, entity.ALLOWTOPAY);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldSHORTNAME, entity.SHORTNAME);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldISPUBLIC, entity.ISPUBLIC);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldNETWORKORDERS, entity.NETWORKORDERS);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldFULLNAME, entity.FULLNAME);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldALLOWDELETE, entity.ALLOWDELETE);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldALLOWEDIT, entity.ALLOWEDIT);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldLONGITUDE, entity.LONGITUDE);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldMAXTOPAYMENT, entity.MAXTOPAYMENT);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldMAXGOODSPAYMENT, entity.MAXGOODSPAYMENT);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldDESCRIPTION, entity.DESCRIPTION);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldPROVINCE, entity.PROVINCE);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldALLOWGOODSPAY, entity.ALLOWGOODSPAY);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldEnabled, entity.Enabled);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldDeletionStateCode, entity.DeletionStateCode);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldCode, entity.Code);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldSIMPLESPELLING, entity.SIMPLESPELLING);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldLATITUDE, entity.LATITUDE);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldPARENTID, entity.PARENTID);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldLAYER, entity.LAYER);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldQUICKQUERY, entity.QUICKQUERY);
			sqlBuilder.SetValue(BASEAREAEntityExtend.FieldSortCode, entity.SortCode);
	}
	#endregion

        /// <summary>
        /// 删除行政区域
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>影响行数</returns>
		public int Delete(string id)
		{
			// Deletes by key and returns the affected row count.
			return Delete(new KeyValuePair<string,object>(PrimaryKey,id));
        }
    
    }
}
