using System;
using System.Collections.Generic;
using DRARELOR.WayBill.Model;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// BASEAREA
    /// </summary>
    public partial class BASEAREAManagerExtend : BaseManager, IBaseManager
    {
		/// <summary>
        /// 初始化
        /// </summary>
        public BASEAREAManagerExtend()
        {
			// A helper already assigned is kept; otherwise one is built from the business database
			// settings.
			if (dbHelper == null)
			{
			    dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
			}
			// A table name already assigned is kept; only an empty one falls back to the entity's
			// default table.
			if(string.IsNullOrEmpty(CurrentTableName))
			{
			    CurrentTableName = BASEAREAEntityExtend.TableName;
			}
			PrimaryKey = "ID";
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public BASEAREAManagerExtend(string tableName)
            : this()
		{
		    // This constructor chains to the default one for PrimaryKey and dbHelper, then sets
		    // the given table name.
		    CurrentTableName = tableName;
		}

        /// <summary>
        /// 初始化（指定数据库、用户）
        /// </summary>
        public BASEAREAManagerExtend(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this()
        {
            DbHelper = dbHelper;
            UserInfo = userInfo;
        }

        /// <summary>
        /// 初始化（指定数据库、用户、表名）
        /// </summary>
        public BASEAREAManagerExtend(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            CurrentTableName = tableName;
        }
		
		/// <summary>
		/// 增加记录
		/// </summary>
		/// <param name="entity">实体</param>
		/// <param name="identity">自增字段</param>
		/// <param name="returnId">是否返回新增记录的主键（自增或Guid）</param>
		/// <returns>新增记录的主键</returns>
		public string Add(BASEAREAEntityExtend entity, bool identity = false, bool returnId = false)
		{
			// These settings stay on the manager after the call and also steer later AddObject
			// calls made directly.
			Identity = identity;
			ReturnId = returnId;
			return AddObject(entity);
		}
        
		/// <summary>
		/// 更新记录
		/// </summary>
		/// <param name="entity">实体</param>
		/// <returns>影响行数</returns>
		public int Update(BASEAREAEntityExtend entity)
		{
			return UpdateObject(entity);
		}
		
		/// <summary>
		/// 得到实体
		/// </summary>
		/// <param name="id">主键</param>
		/// <returns>实体</returns>
		public BASEAREAEntityExtend GetObject(string id)
		{
			// Lookup is by primary key only; the result comes from BaseEntity.Create over the rows
			// returned.
			return BaseEntity.Create<BASEAREAEntityExtend>(GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id)));
		}
		
		#region public string AddObject(BASEAREAEntityExtend entity) 增加记录
		/// <summary>
		/// 增加记录
		/// </summary>
		/// <param name="entity">实体</param>
		/// <returns>主键</returns>
		public string AddObject(BASEAREAEntityExtend entity)
		{
			string ret = string.Empty;
			if (entity.SortCode == null || entity.SortCode == 0)
			{
			    // When SortCode is unset or zero, a value is drawn from the table's sequence so
			    // every new row gets an ordering key; Int32.Parse throws if the sequence returns a
			    // non-numeric string.
			    ret = new BaseSequenceManager(this.DbHelper, Identity).Increment(CurrentTableName);
			    entity.SortCode = Int32.Parse(ret);
			}
			// The default return is the caller's own ID; the identity branches below replace it
			// with the database-assigned key.
			ret = entity.ID.ToString();
			SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, Identity, ReturnId);
			sqlBuilder.BeginInsert(this.CurrentTableName, PrimaryKey);
			if (!Identity)
			{
				// Without Identity the caller supplies the key, so nothing is read back and
				// entity.ID is inserted as given.
				sqlBuilder.ReturnId = false;
				sqlBuilder.SetValue(PrimaryKey, entity.ID);
			}
			else
			{
				// With Identity on and no key wanted back, Oracle and DB2 let the database fill
				// the key from the sequence named SEQ_ plus the upper-cased table name, so that
				// sequence must exist for the table.
				if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
				{
					if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
					{
					    sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
					}
					if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
					{
						sqlBuilder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
					}
				}
				else if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
				{
					// When the caller wants the key back on Oracle or DB2, it is fetched from the
					// sequence first and written into entity.ID, because these databases do not
					// return it from the insert.
					entity.ID = Int32.Parse(new BaseSequenceManager(this.DbHelper).Increment(CurrentTableName));
					sqlBuilder.SetValue(PrimaryKey, entity.ID);
				}
			}

			// Entity fields go in before the audit columns so the creator, modifier and timestamps
			// set here decide those columns.
			this.AttachEntity(sqlBuilder, entity);
			// Without a logged-in user the creator and modifier columns are left out of the
			// insert.
			if (this.UserInfo != null)
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldCreateUserId, this.UserInfo.Id);
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldCreateBy, this.UserInfo.RealName);
			}
			// Creation and modification times come from the database clock, not the client, so
			// rows agree across machines.
			sqlBuilder.SetDBNow(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldCreateOn);
			if (this.UserInfo != null)
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldModifiedUserId, this.UserInfo.Id);
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldModifiedBy, this.UserInfo.RealName);
			}
			sqlBuilder.SetDBNow(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldModifiedOn);

			// Only SQL Server and Access return the generated key from EndInsert; for other
			// databases that result is ignored.
			if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access))
	        {
	            ret = sqlBuilder.EndInsert().ToString();
	        }
	        else
	        {
                sqlBuilder.EndInsert();
	        }
			// Oracle and DB2 keys are already in entity.ID, either filled from the sequence above
			// or left as given when the database fills it, so that value is returned.
			if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
			{
			    return entity.ID.ToString();
			}
			
			return ret;
		}
		#endregion
		
		#region public int UpdateObject(BASEAREAEntityExtend entity) 更新记录
		/// <summary>
		/// 更新记录
		/// </summary>
		/// <param name="entity">实体</param>
		/// <returns>影响行数</returns>
		public int UpdateObject(BASEAREAEntityExtend entity)
		{
			SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
			sqlBuilder.BeginUpdate(CurrentTableName);
			
			// Every mapped column is written, so fields left at default on the entity overwrite
			// stored values.
			this.AttachEntity(sqlBuilder, entity);
			if (this.UserInfo != null)
			{
			    sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldModifiedUserId, this.UserInfo.Id);
			    sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldModifiedBy, this.UserInfo.RealName);
			}
			sqlBuilder.SetDBNow(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldModifiedOn);
			// Rows are matched on the primary key only; if entity.ID matches no row, zero is
			// returned and nothing is inserted.
			sqlBuilder.SetWhere(this.PrimaryKey, entity.ID);
			return sqlBuilder.EndUpdate();
		}
		#endregion
		
		#region private void AttachEntity(SQLBuilder sqlBuilder, BASEAREAEntityExtend entity)
		/// <summary>
		/// 附加实体的值
		/// </summary>
		/// <param name="sqlBuilder">SQL语句构造器</param>
		/// <param name="entity">实体</param>
		private void AttachEntity(SQLBuilder sqlBuilder, BASEAREAEntityExtend entity)
        {
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldSortCode, entity.SortCode);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldNETWORKORDERS, entity.NETWORKORDERS);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldPROVINCE, entity.PROVINCE);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldDESCRIPTION, entity.DESCRIPTION);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldPOSTALCODE, entity.POSTALCODE);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldSHORTNAME, entity.SHORTNAME);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldALLOWDELETE, entity.ALLOWDELETE);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldALLOWGOODSPAY, entity.ALLOWGOODSPAY);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldFULLNAME, entity.FULLNAME);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldISPUBLIC, entity.ISPUBLIC);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldALLOWEDIT, entity.ALLOWEDIT);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldLONGITUDE, entity.LONGITUDE);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldQUICKQUERY, entity.QUICKQUERY);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldCode, entity.Code);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldLATITUDE, entity.LATITUDE);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldCITY, entity.CITY);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldDeletionStateCode, entity.DeletionStateCode);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldSIMPLESPELLING, entity.SIMPLESPELLING);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldALLOWTOPAY, entity.ALLOWTOPAY);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldMAXTOPAYMENT, entity.MAXTOPAYMENT);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldDISTRICT, entity.DISTRICT);
			}
			{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldMAXGOODSPAYMENT, entity.MAXGOODSPAYMENT);
			}
{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldEnabled, entity.Enabled);
}
{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldLAYER, entity.LAYER);
}
{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldPARENTID, entity.PARENTID);
}
{
				sqlBuilder.SetValue(DRARELOR.WayBill.Model.BASEAREAEntityExtend.FieldMANAGECOMPANYID, entity.MANAGECOMPANYID);
}
		}
		#endregion
		
		#region public int Delete(string id) 删除记录
		/// <summary>
        /// 删除记录
		/// </summary>
		/// <param name="id">主键</param>
		/// <returns>影响行数</returns>
		public int Delete(string id)
		{
			// This is a physical delete by key, not a change to DeletionStateCode.
			return this.Delete(new KeyValuePair<string, object>(PrimaryKey, id));
		}
		#endregion
	}
}
