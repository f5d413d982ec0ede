/*
 * Builds and runs the insert, update, select and delete statements for one table of delivery order
 * rows. Each write starts a SQLBuilder, lets SetObject copy every entity property into it, then
 * ends the statement. Add and AddObject share the Identity and ReturnId flags, which AddObject
 * reads to choose how the primary key is produced and what string comes back. The key filter for
 * update, fetch and delete comes from PrimaryKey, set to "Id" by the default constructor.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;

namespace DRARELOR.WayBill.Business
{
	/// <summary>
	/// TAB_TAOBAO_BILL
	/// </summary>
	public class TAB_TAOBAO_BILLManager : BaseManager, IBaseManager
	{
		#region 构造函数
		/// <summary>
		/// constructor
		/// </summary>
		public TAB_TAOBAO_BILLManager()
		{
			// A helper the base class already holds is kept; only when none exists is one created
			// from the business database type and connection settings.
			if (dbHelper == null)
			{
				dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
			}
			// A table name already set is left alone, so the entity's TableName is only a
			// fallback.
			if(string.IsNullOrEmpty(CurrentTableName))
			{
				CurrentTableName = DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.TableName;
			}
			// Every key filter below, in GetObject, UpdateObject and Delete, and the key column in
			// AddObject, uses this column name.
			PrimaryKey = "Id";
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="tableName">表名</param>
		public TAB_TAOBAO_BILLManager(string tableName)
			: this()
		{
			CurrentTableName = tableName;
		}
		#endregion

		#region 公共方法
		#region public string Add(insert the entity)
		/// <summary>
		/// 新增
		/// </summary>
		/// <param name="entity">实体</param>
		/// <param name="identity">identity插入</param>
		/// <param name="returnId">返回id</param>
		/// <returns>返回GUID</returns>
		public string Add(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity entity, bool identity = true, bool returnId = true)
		{
			// These two flags are the ones AddObject later hands to its SQLBuilder and branches
			// on, so they shape key handling for any insert that follows.
			Identity = identity;
			ReturnId = returnId;
			// The value returned is the entity's own GUID as passed in.
			return entity.GUID;
		}
		#endregion

		#region public int Update(update the entity)
		/// <summary>
		/// 更新一条记录
		/// </summary>
		/// <param name="entity">实体</param>
		public int Update(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity entity)
		{
			// The affected-row count from UpdateObject is passed straight back to the caller.
			return this.UpdateObject(entity);
		}
		#endregion

		#region public DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity GetObject(param)
		/// <summary>
		/// 根据字符串型Id获取实体
		/// </summary>
		/// <param name="id">Id</param>
		/// <returns>实体</returns>
		public DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity GetObject(string id)
		{
			// int.Parse throws FormatException for text such as "abc", ArgumentNullException for
			// null and OverflowException for values beyond Int32, so only numeric ids reach the
			// lookup.
			return GetObject(int.Parse(id));
		}

		/// <summary>
		/// 根据数字型Id获取实体
		/// </summary>
		/// <param name="id">Id</param>
		/// <returns>实体</returns>
		public DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity GetObject(int id)
		{
			// The row is selected with a single PrimaryKey = id filter, and the resulting table is
			// turned into an entity by BaseEntity.Create.
			return BaseEntity.Create<DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity>(this.GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id)));
		}
		#endregion

		#endregion

		#region 私有方法
		#region public string AddObject(insert the entity)
		/// <summary>
		/// 插入
		/// </summary>
		/// <param name="entity">实体</param>
		public string AddObject(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity entity)
		{
			// Stays empty unless the SQL Server or Access branch below sets it. For example, an
			// insert with Identity false on SQL Server returns "".
			string result = string.Empty;
			// The builder takes the current Identity and ReturnId values when it is created, so
			// the flags must be set before this call.
			SQLBuilder sb = new SQLBuilder(DbHelper, Identity, ReturnId);
			sb.BeginInsert(CurrentTableName, this.PrimaryKey);
			// With Identity off, the caller's GUID becomes the key value and no generated id is
			// asked for.
			if (!Identity)
			{
				sb.ReturnId = false;
				sb.SetValue(this.PrimaryKey, entity.GUID);
			}
			else
			{
				// Identity on and ReturnId off on Oracle or DB2 lets the database draw the key
				// from a sequence named after the table in upper case.
				if (!ReturnId && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
				{
					// 用序列创建一个新ID
					if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
					{
						// For a table named "orders" this writes the formula SEQ_ORDERS.NEXTVAL
						// into the key column.
						sb.SetFormula(this.PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
					}
					if (DbHelper.CurrentDbType == CurrentDbType.DB2)
					{
						// DB2 uses its own syntax for the same sequence. For "orders" the formula
						// is NEXT VALUE FOR SEQ_ORDERS.
						sb.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
					}
				}
				else if (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2)
				{
					new DotNet.Business.BaseSequenceManager(DbHelper);
					// With ReturnId on for Oracle or DB2, the entity's GUID is written as the key
					// value instead of a sequence formula.
					sb.SetValue(this.PrimaryKey, entity.GUID);
				}
			}
			// Column values go in after the key has been set, so the key choice above is already
			// on the builder when the other columns are added.
			this.SetObject(sb, entity);
			// Only SQL Server and Access with Identity on return the value produced by EndInsert.
			// It is turned into a string and becomes the result.
			if (Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
			{
				// 插入一条记录并返回自增长主键
				result = sb.EndInsert().ToString();
			}
			else
			{
				// The statement still runs on every other path, but its return value is dropped.
				sb.EndInsert();
			}
			// Oracle and DB2 with Identity on report the entity's GUID whichever sequence branch
			// ran. Every other case returns result, which may be empty.
			if (Identity && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
			{
				return entity.GUID;
			}
			return result;
		}
		#endregion

		#region public int UpdateObject(update the entity)
		/// <summary>
		/// 根据实体更新一条记录
		/// </summary>
		/// <param name="entity">实体</param>
		public int UpdateObject(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity entity)
		{
			// Unlike AddObject, this builder is made without the Identity and ReturnId flags, so
			// updates never depend on them.
			SQLBuilder sb = new SQLBuilder(DbHelper);
			sb.BeginUpdate(CurrentTableName);
			this.SetObject(sb, entity);
			// The row is matched by PrimaryKey equal to the entity's GUID. If no row has that key,
			// nothing is changed and the count reflects that.
			sb.SetWhere(this.PrimaryKey, entity.GUID, null, " AND ");
			// The count from EndUpdate is the method's result, and Update passes it on to callers.
			return sb.EndUpdate();
		}
		#endregion

		#region private void SetObject(set the entity values)
		/// <summary>
		/// 设置实体的字段值
		/// </summary>
		/// <param name="sb">SQL生成器</param>
		/// <param name="entity">实体</param>
		private void SetObject(SQLBuilder sb, DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity entity)
		{
			// AddObject and UpdateObject both fill their statements through this one list, so a
			// column added to the entity must also be added here or neither insert nor update will
			// write it. Every call sets all listed columns, so an update writes each column from
			// the entity's current value, not just the changed ones.
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldGUID, entity.GUID);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldACCEPT_DATE, entity.ACCEPT_DATE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldADDRESS, entity.ADDRESS);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldBILL_CODE, entity.BILL_CODE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldBL_CANCEL, entity.BL_CANCEL);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldBL_DISPART, entity.BL_DISPART);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldBUSINESS_NETWORK_NO, entity.BUSINESS_NETWORK_NO);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldBUY_SERVICE_FEE, entity.BUY_SERVICE_FEE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldCANCEL_DATE, entity.CANCEL_DATE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldCANCEL_DESC, entity.CANCEL_DESC);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldCANCEL_MAN, entity.CANCEL_MAN);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldCANCEL_SITE, entity.CANCEL_SITE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldCITY, entity.CITY);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldCOD_SPLIT_FEE, entity.COD_SPLIT_FEE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldCOMPANYNAME, entity.COMPANYNAME);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldCOUNTY, entity.COUNTY);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldCREATE_DATE, entity.CREATE_DATE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldCUSTOMER_ID, entity.CUSTOMER_ID);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldECCOMPANYID, entity.ECCOMPANYID);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldFLAG, entity.FLAG);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldGMT_COMMIT, entity.GMT_COMMIT);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldGMT_UPDATED, entity.GMT_UPDATED);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldGOODS_VALUE, entity.GOODS_VALUE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldINSURANCE_PRICE, entity.INSURANCE_PRICE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldINSURANCE_VALUE, entity.INSURANCE_VALUE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldITEMS_VALUE, entity.ITEMS_VALUE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldITEM_NAME, entity.ITEM_NAME);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldLOGISTICPROVIDERID, entity.LOGISTICPROVIDERID);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldLOGISTIC_COMPANY_ID, entity.LOGISTIC_COMPANY_ID);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldLOGISTYPE, entity.LOGISTYPE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldMEMBER_TYPE, entity.MEMBER_TYPE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldMESSAGE, entity.MESSAGE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldMOBILE, entity.MOBILE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldNAME, entity.NAME);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldOPT_DATE, entity.OPT_DATE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldOPT_MAN, entity.OPT_MAN);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldORDERTYPE, entity.ORDERTYPE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldORDER_FLAG, entity.ORDER_FLAG);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldOTHER10, entity.OTHER10);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldOTHER7, entity.OTHER7);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldOTHER8, entity.OTHER8);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldOTHER9, entity.OTHER9);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldOTHER_PRICE, entity.OTHER_PRICE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldPACKAGE_OR_NOT, entity.PACKAGE_OR_NOT);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldPACKAGE_SERVICE, entity.PACKAGE_SERVICE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldPACKAGE_SERVICE_PRICE, entity.PACKAGE_SERVICE_PRICE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldPAY_TYPE, entity.PAY_TYPE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldPHONE, entity.PHONE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldPIECE, entity.PIECE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldPOST_CODE, entity.POST_CODE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldPREPARE_SITE, entity.PREPARE_SITE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldPROMOTION, entity.PROMOTION);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldPROV, entity.PROV);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldREC_BILL_MAN, entity.REC_BILL_MAN);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldREC_DATE, entity.REC_DATE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldREC_GOODS_MAN, entity.REC_GOODS_MAN);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldREC_MAN, entity.REC_MAN);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldREC_SITE, entity.REC_SITE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldREMARK, entity.REMARK);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSCHEDULE_TYPE, entity.SCHEDULE_TYPE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSEND_ADDRESS, entity.SEND_ADDRESS);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSEND_CITY, entity.SEND_CITY);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSEND_COMPANYNAME, entity.SEND_COMPANYNAME);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSEND_COUNTY, entity.SEND_COUNTY);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSEND_DATE, entity.SEND_DATE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSEND_END_TIME, entity.SEND_END_TIME);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSEND_MAN, entity.SEND_MAN);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSEND_MOBILE, entity.SEND_MOBILE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSEND_NAME, entity.SEND_NAME);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSEND_PHONE, entity.SEND_PHONE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSEND_POST_CODE, entity.SEND_POST_CODE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSEND_PROV, entity.SEND_PROV);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSEND_SITE, entity.SEND_SITE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSEND_START_TIME, entity.SEND_START_TIME);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSERVICETYPE, entity.SERVICETYPE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSPECIAL, entity.SPECIAL);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldSTATUS, entity.STATUS);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldTMS_SERVICE_CODE, entity.TMS_SERVICE_CODE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldTOTAL_PRICE, entity.TOTAL_PRICE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldTOTAL_SERVICE_FEE, entity.TOTAL_SERVICE_FEE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldTOTAL_VOLUME, entity.TOTAL_VOLUME);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldTOTAL_WEIGHT, entity.TOTAL_WEIGHT);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldTRADE_NO, entity.TRADE_NO);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldTRANSPORT_PRICE, entity.TRANSPORT_PRICE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldTX_LOGISTIC_ID, entity.TX_LOGISTIC_ID);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldTYPE, entity.TYPE);
			sb.SetValue(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity.FieldWMSADDRESS, entity.WMSADDRESS);
		}
		#endregion
		#endregion

		#region public int Delete(int)
		/// <summary>
		/// Remove
		/// </summary>
		/// <param name="id">ID</param>
		public int Delete(int id)
		{
			// Deletes by a single PrimaryKey = id filter through the base class and returns
			// whatever that call returns.
			return this.Delete(new KeyValuePair<string,object>(PrimaryKey,id));
		}
		#endregion
	}
}
