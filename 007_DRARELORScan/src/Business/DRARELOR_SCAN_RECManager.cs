/*
 * Reads and writes rows of one scan-record table keyed by the BILL_CODE column through the base
 * manager and SQLBuilder. Every constructor chains to the parameterless one, which fills in a
 * database helper, a table name and the key column before any overload-specific value is applied.
 * Add and Update store the caller's flags on the instance and then delegate to AddObject and
 * UpdateObject. Both of those call SetObject, so insert and update write the same list of non-key
 * columns. GetObject and Delete select or remove rows by matching the key column against a string
 * id.
 */
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.Collections.Generic;

namespace DRARELOR.Scan.Business
{
	public class DRARELOR_SCAN_RECManager : BaseManager, IBaseManager
	{
		/// <summary>
		/// Creates a helper from the business database settings only when none is assigned yet, and
		/// sets a default table name only when the current one is empty; the key column is always
		/// BILL_CODE.
		/// </summary>
		public DRARELOR_SCAN_RECManager()
		{
			if (dbHelper == null)
			{
				dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
			}
			if (string.IsNullOrEmpty(base.CurrentTableName))
			{
				base.CurrentTableName = DRARELOR_SCAN_RECEntity.TableName;
			}
			this.PrimaryKey = "BILL_CODE";
		}

		/// <summary>
		/// This overload runs the parameterless constructor, so the helper and the key column are
		/// assigned, and then sets the table name.
		/// </summary>
		public DRARELOR_SCAN_RECManager(string tableName) : this()
		{
			this.CurrentTableName = tableName;
		}

		/// <summary>
		/// The helper passed in is assigned after the parameterless constructor has run, so it
		/// takes the place of any helper set up there.
		/// </summary>
		public DRARELOR_SCAN_RECManager(IDbHelper dbHelper) : this()
		{
			this.DbHelper = dbHelper;
		}

		public DRARELOR_SCAN_RECManager(BaseUserInfo userInfo) : this()
		{
			this.UserInfo = userInfo;
		}

		/// <summary>
		/// Chains through the user overload, so the user is set before the table name replaces the
		/// default.
		/// </summary>
		public DRARELOR_SCAN_RECManager(BaseUserInfo userInfo, string tableName) : this(userInfo)
		{
			this.CurrentTableName = tableName;
		}

		public DRARELOR_SCAN_RECManager(IDbHelper dbHelper, BaseUserInfo userInfo) : this(dbHelper)
		{
			this.UserInfo = userInfo;
		}

		public DRARELOR_SCAN_RECManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName) : this(dbHelper, userInfo)
		{
			this.CurrentTableName = tableName;
		}

		/// <summary>
		/// Identity and ReturnId are stored on the instance rather than passed along, so they stay
		/// in effect for later calls on the same manager.
		/// </summary>
		public string Add(DRARELOR_SCAN_RECEntity entity, bool identity = false, bool returnId = false)
		{
			this.Identity = identity;
			this.ReturnId = returnId;
			return this.AddObject(entity);
		}

		public int Update(DRARELOR_SCAN_RECEntity entity)
		{
			return this.UpdateObject(entity);
		}

		public DRARELOR_SCAN_RECEntity GetObject(string id)
		{
			return BaseEntity.Create<DRARELOR_SCAN_RECEntity>(base.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id), 0, null));
		}

		/// <summary>
		/// Returns the entity's BILL_CODE as text, or an empty string when it is null; for identity
		/// inserts on SqlServer or Access it returns what EndInsert gives instead.
		/// </summary>
		public string AddObject(DRARELOR_SCAN_RECEntity entity)
		{
			string result = string.Empty;
			if (entity.BILL_CODE != null)
			{
				result = entity.BILL_CODE.ToString();
			}
			SQLBuilder sqlBuilder = new SQLBuilder(base.DbHelper, base.Identity, base.ReturnId);
			sqlBuilder.BeginInsert(base.CurrentTableName, this.PrimaryKey);
			// Without identity, the key always comes from the entity and no generated id is
			// requested.
			if (!base.Identity)
			{
				sqlBuilder.ReturnId = false;
				sqlBuilder.SetValue(this.PrimaryKey, entity.BILL_CODE, null);
			}
			else if (base.ReturnId || (base.DbHelper.CurrentDbType != CurrentDbType.Oracle && base.DbHelper.CurrentDbType != CurrentDbType.DB2))
			{
				// Within that branch this holds only for Oracle or DB2 with ReturnId set, and then
				// the entity's key is written; on other databases no key value is written, so the
				// key is not set by this insert.
				if (base.Identity && (base.DbHelper.CurrentDbType == CurrentDbType.Oracle || base.DbHelper.CurrentDbType == CurrentDbType.DB2))
				{
					BaseSequenceManager baseSequenceManager = new BaseSequenceManager(base.DbHelper);
					sqlBuilder.SetValue(this.PrimaryKey, entity.BILL_CODE, null);
				}
			}
			else
			{
				// Reached only for identity inserts on Oracle or DB2 without ReturnId; the key is
				// filled from a sequence named after the upper-cased table, e.g. table scan_rec
				// gives SEQ_SCAN_REC.NEXTVAL on Oracle.
				if (base.DbHelper.CurrentDbType == CurrentDbType.Oracle)
				{
					sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + base.CurrentTableName.ToUpper() + ".NEXTVAL ");
				}
				if (base.DbHelper.CurrentDbType == CurrentDbType.DB2)
				{
					sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + base.CurrentTableName.ToUpper());
				}
			}
			// The key is handled above, so SetObject adds only the other columns.
			this.SetObject(sqlBuilder, entity);
			// Only this case replaces the result with the value EndInsert returns; every other
			// case keeps the BILL_CODE text taken at the start.
			if (base.Identity && (base.DbHelper.CurrentDbType == CurrentDbType.SqlServer || base.DbHelper.CurrentDbType == CurrentDbType.Access))
			{
				result = sqlBuilder.EndInsert().ToString();
			}
			else
			{
				sqlBuilder.EndInsert();
			}
			return result;
		}

		/// <summary>
		/// Writes the same columns as an insert and matches the row on the entity's BILL_CODE,
		/// returning the value EndUpdate gives.
		/// </summary>
		public int UpdateObject(DRARELOR_SCAN_RECEntity entity)
		{
			SQLBuilder sqlBuilder = new SQLBuilder(base.DbHelper);
			sqlBuilder.BeginUpdate(base.CurrentTableName);
			this.SetObject(sqlBuilder, entity);
			// BILL_CODE appears only in the condition and not among the SET columns, so an update
			// cannot change a row's key.
			sqlBuilder.SetWhere(this.PrimaryKey, entity.BILL_CODE, null, " AND ");
			return sqlBuilder.EndUpdate();
		}

		/// <summary>
		/// Shared by insert and update; a column added here is written by both, and a column left
		/// out is written by neither.
		/// </summary>
		private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_RECEntity entity)
		{
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldSCAN_SITE_ID, entity.SCAN_SITE_ID, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldSCAN_PROVINCE_ID, entity.SCAN_PROVINCE_ID, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldSCAN_DATE, entity.SCAN_DATE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldDISPATCH_ID, entity.DISPATCH_ID, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldPAIJIAN_FEE, entity.PAIJIAN_FEE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldPRE_OR_NEXT_STATION, entity.PRE_OR_NEXT_STATION, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldPRE_OR_NEX_STA_ID, entity.PRE_OR_NEX_STA_ID, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldFACT_WEIGHT, entity.FACT_WEIGHT, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldBL_RETURN_BILL_ID, entity.BL_RETURN_BILL_ID, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldTRANSFER_FEE, entity.TRANSFER_FEE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldPDA_CODE, entity.PDA_CODE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldPIECE, entity.PIECE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldDATA_FROM, entity.DATA_FROM, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldREGISTER_DATE, entity.REGISTER_DATE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldFAST_TYPE, entity.FAST_TYPE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldVOLUME_WEIGHT, entity.VOLUME_WEIGHT, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldTRANSFERE_BILL_CODE, entity.TRANSFERE_BILL_CODE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldBL_UNTREAD_PIECE_ID, entity.BL_UNTREAD_PIECE_ID, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldDISPATCH_SITE, entity.DISPATCH_SITE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldWEIGHT, entity.WEIGHT, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldOWNER_BAG_NO, entity.OWNER_BAG_NO, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldCLASS, entity.CLASS, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldSCAN_SITE, entity.SCAN_SITE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldCUSTOMER_ID, entity.CUSTOMER_ID, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldCUSTOMER_CODE, entity.CUSTOMER_CODE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldSCAN_FEE, entity.SCAN_FEE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldCAR_CODE, entity.CAR_CODE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldLWH, entity.LWH, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldSCAN_TYPE, entity.SCAN_TYPE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldGOODS_TYPE, entity.GOODS_TYPE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldAGENT_SERIAL, entity.AGENT_SERIAL, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldREMARK, entity.REMARK, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldPREP_PROVINCE_ID, entity.PREP_PROVINCE_ID, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldDISPATCH_OR_SEND_MAN_ID, entity.DISPATCH_OR_SEND_MAN_ID, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldDISPATCH_OR_SEND_MAN_CODE, entity.DISPATCH_OR_SEND_MAN_CODE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldDISPATCH_OR_SEND_MAN, entity.DISPATCH_OR_SEND_MAN, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldSCAN_MAN_CODE, entity.SCAN_MAN_CODE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldAGENT_NO, entity.AGENT_NO, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldAGENT_NAME, entity.AGENT_NAME, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldSCAN_MAN, entity.SCAN_MAN, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldPRE_OR_NEX_STA_CODE, entity.PRE_OR_NEX_STA_CODE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldSCAN_SITE_CODE, entity.SCAN_SITE_CODE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldDISPATCH_CODE, entity.DISPATCH_CODE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldCLASS_CODE, entity.CLASS_CODE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldGOODS_TYPE_CODE, entity.GOODS_TYPE_CODE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldFAST_TYPE_CODE, entity.FAST_TYPE_CODE, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldREAL_NAME_STATUS, entity.REAL_NAME_STATUS, null);
			sqlBuilder.SetValue(DRARELOR_SCAN_RECEntity.FieldON_ERROR_INFO, entity.ON_ERROR_INFO, null);
		}

		/// <summary>
		/// Removes rows whose key column equals id and returns the base Delete result.
		/// </summary>
		public int Delete(string id)
		{
			return base.Delete(new KeyValuePair<string, object>[]
			{
				new KeyValuePair<string, object>(this.PrimaryKey, id)
			});
		}
	}
}
