/*
 * Stores, updates, reads and deletes balance-come scan records by building SQL through SQLBuilder,
 * using the helper, table name and key state it inherits from BaseManager. Every constructor
 * chains back to the parameterless one. That one fills in a business-database helper and a default
 * table name only when they are missing, and it fixes the key column to SCAN_DATE. Later
 * constructors then overwrite the table, helper or user. Add stores its identity and return-id
 * flags on the instance before AddObject reads them. AddObject and UpdateObject both take their
 * column list from SetObject, so a column added there reaches both INSERT and UPDATE.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using DotNet.Model;
using DotNet.Business;
using DotNet.Utilities;

namespace DRARELOR.Scan.Business
{
	/// <summary>
	/// DRARELOR_SCAN_BALANCECOMEManager
	/// </summary>
	public class DRARELOR_SCAN_BALANCECOMEManager : BaseManager, IBaseManager
	{

		#region 构造函数

		public DRARELOR_SCAN_BALANCECOMEManager()
		{
			// The helper is built from BaseSystemInfo's business database type and connection only
			// when none is present yet, so a helper that already exists is kept.
			if (dbHelper == null)
				dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
			// The default table name applies only when none is set, and the constructors below
			// that take a tableName overwrite it after this body has run.
			if (string.IsNullOrEmpty(CurrentTableName))
			{
				CurrentTableName = DRARELOR_SCAN_BALANCECOMEEntity.TableName;
			}
			// GetObject, Delete and the non-identity insert path all use this column, so lookups
			// and deletes match on SCAN_DATE rather than on BILL_CODE.
			PrimaryKey = "SCAN_DATE";
		}

		public DRARELOR_SCAN_BALANCECOMEManager(string tableName)
			: this()
		{
			// This is assigned after this() has run, so it replaces the default table name set
			// there.
			CurrentTableName = tableName;
		}
        public DRARELOR_SCAN_BALANCECOMEManager(IDbHelper dbHelper)
			: this()
		{
			// This is assigned after the parameterless constructor has run, so the given helper is
			// set last.
			DbHelper = dbHelper;
		}

		public DRARELOR_SCAN_BALANCECOMEManager(BaseUserInfo userInfo)
			: this()
		{
			UserInfo = userInfo;
		}

		/// <summary>
		/// This chains through the userInfo constructor and then the parameterless one, and only
		/// after both does it apply the table name.
		/// </summary>
		public DRARELOR_SCAN_BALANCECOMEManager(BaseUserInfo userInfo, string tableName)
			: this(userInfo)
		{
			CurrentTableName = tableName;
		}

        public DRARELOR_SCAN_BALANCECOMEManager(IDbHelper dbHelper, BaseUserInfo userInfo)
			: this(dbHelper)
		{
			UserInfo = userInfo;
		}

        /// <summary>
        /// This chains through the helper-and-user constructor before setting the table, so all
        /// three arguments are applied after the defaults.
        /// </summary>
        public DRARELOR_SCAN_BALANCECOMEManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
			: this(dbHelper, userInfo)
		{
			CurrentTableName = tableName;
		}

		#endregion	
		/// <summary>
		/// 添加ZTO_SCAN_BALANCECOMEEntity实体。
		/// </summary>
		/// <param name="entity">DRARELOR_SCAN_BALANCECOMEEntity实体。</param>
		/// <param name="identity">是否自增字段。</param>
		/// <param name="returnId">需要返回自增ID。</param>
		/// <returns>影响的行数。</returns>
		public string Add(DRARELOR_SCAN_BALANCECOMEEntity entity, bool identity = false, bool returnId = false)
		{
			// Identity and ReturnId stay on the instance, so a later direct call to AddObject
			// reuses whichever flags the last Add call set.
			this.Identity = identity;
			this.ReturnId = returnId;
			return AddObject(entity);
		}
  
		/// <summary>
		/// 更新ZTO_SCAN_BALANCECOMEEntity实体。
		/// </summary>
		/// <param name="entity">DRARELOR_SCAN_BALANCECOMEEntity实体。</param>
		/// <returns>影响的行数。</returns>
		public int Update(DRARELOR_SCAN_BALANCECOMEEntity entity)
		{
			return UpdateObject(entity);
		}
		/// <summary>
		/// 获取ZTO_SCAN_BALANCECOMEEntity实体。
		/// </summary>
		/// <param name="id">键。</param>
		/// <returns>DRARELOR_SCAN_BALANCECOMEEntity实体。</returns>
		public DRARELOR_SCAN_BALANCECOMEEntity GetObject(string id)
		{
			// The key column is SCAN_DATE, so the id string is matched against scan dates, and the
			// first matching row, if any, becomes the entity.
			return BaseEntity.Create<DRARELOR_SCAN_BALANCECOMEEntity>(GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id)));
		}

			
		/// <summary>
		/// 添加ZTO_SCAN_BALANCECOMEEntity实体。
		/// </summary>
		/// <param name="entity">DRARELOR_SCAN_BALANCECOMEEntity实体。</param>
		/// <returns>影响的行数。</returns>
		public string AddObject(DRARELOR_SCAN_BALANCECOMEEntity entity)
		{
			var result = string.Empty;
            // The default result is the entity's SCAN_DATE as text, and it is returned unless the
            // SqlServer or MySql identity branch below replaces it.
            result = entity.SCAN_DATE.ToString();

            // The builder gets the identity and return-id flags, and the branches below then
            // decide how the key column is filled.
            SQLBuilder sqlBuilder = new SQLBuilder(DbHelper, Identity, ReturnId);
			sqlBuilder.BeginInsert(CurrentTableName,PrimaryKey);
            if (!this.Identity)
            {
                // Without identity no generated id is wanted, so ReturnId is cleared on the
                // builder and the key is written from SCAN_DATE.
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(PrimaryKey, entity.SCAN_DATE);
            }
			else
			{
				// This branch applies with identity on, no id to return, and an Oracle or Postgre
				// database, and there the key comes from a sequence.
				if (!ReturnId && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.Postgre))
				{
					if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
					{
						// The sequence name is "SEQ_" plus the upper-cased table name, so table
						// drarelor_scan_balancecome becomes SEQ_DRARELOR_SCAN_BALANCECOME.NEXTVAL.
						sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
					}
					if (DbHelper.CurrentDbType == CurrentDbType.Postgre)
					{
						// For Postgre the same sequence name is used inside a NEXT VALUE FOR
						// expression instead of .NEXTVAL.
						sqlBuilder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
					}
				}
				else { //如果是自增
					// With identity on and an id to return on Oracle or Postgre, the key is
					// written from the entity's SCAN_DATE. With identity on SqlServer or MySql, no
					// key value is set here at all.
					if (Identity && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.Postgre))
					{
						var seMng = new BaseSequenceManager(DbHelper);
						sqlBuilder.SetValue(PrimaryKey, entity.SCAN_DATE);
					}
				}
			}

			// The remaining columns are added only after the key handling, and the builder
			// collects them until EndInsert runs.
			SetObject(sqlBuilder,entity);
			if (Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.MySql))
			{
				// In this case the value EndInsert returns becomes the result as text, replacing
				// the SCAN_DATE default.
				result = sqlBuilder.EndInsert().ToString();
			}
			else
			{
				// On every other path EndInsert's return value is dropped, and the SCAN_DATE text
				// set at the start is returned.
				sqlBuilder.EndInsert();
			}

			return result;
		}


		/// <summary>
		/// 更新ZTO_SCAN_BALANCECOMEEntity实体。
		/// </summary>
		/// <param name="entity">DRARELOR_SCAN_BALANCECOMEEntity实体。</param>
		/// <returns>影响的行数。</returns>
		public int UpdateObject(DRARELOR_SCAN_BALANCECOMEEntity entity)
		{
            // This builder is made without identity flags, because an update never produces a new
            // key.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(this.CurrentTableName);
			SetObject(sqlBuilder,entity);
			// The WHERE clause matches on BILL_CODE, not on the PrimaryKey column, so every row
			// with this bill code receives the new values.
			sqlBuilder.SetWhere("BILL_CODE",entity.BILL_CODE);
            // The number EndUpdate returns is passed straight back. By the summary above this is
            // the count of affected rows.
            return sqlBuilder.EndUpdate();
		}

		/// <summary>
		/// This must run between a Begin call and the matching End call on the same builder,
		/// because it only queues column values.
		/// </summary>
		private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_BALANCECOMEEntity entity)
		{
            sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldSCAN_PROVINCE_ID, entity.SCAN_PROVINCE_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldSCAN_SITE_ID, entity.SCAN_SITE_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldBILL_CODE, entity.BILL_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldSCAN_DATE, entity.SCAN_DATE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldSCAN_DATE, entity.SCAN_DATE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldDISPATCH_ID, entity.DISPATCH_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldPRE_OR_NEXT_STATION, entity.PRE_OR_NEXT_STATION);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldPRE_OR_NEX_STA_ID, entity.PRE_OR_NEX_STA_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldFACT_WEIGHT, entity.FACT_WEIGHT);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldBL_RETURN_BILL_ID, entity.BL_RETURN_BILL_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldTRANSFER_FEE, entity.TRANSFER_FEE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldPDA_CODE, entity.PDA_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldNET_MANAGE_FEE, entity.NET_MANAGE_FEE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldPIECE, entity.PIECE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldDATA_FROM, entity.DATA_FROM);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldREGISTER_DATE, entity.REGISTER_DATE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldFAST_TYPE, entity.FAST_TYPE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldVOLUME_WEIGHT, entity.VOLUME_WEIGHT);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldTRANSFERE_BILL_CODE, entity.TRANSFERE_BILL_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldBL_UNTREAD_PIECE_ID, entity.BL_UNTREAD_PIECE_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldDISPATCH_SITE, entity.DISPATCH_SITE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldWEIGHT, entity.WEIGHT);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldOWNER_BAG_NO, entity.OWNER_BAG_NO);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldCLASS, entity.CLASS);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldSCAN_SITE, entity.SCAN_SITE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldSCAN_FEE, entity.SCAN_FEE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldCAR_CODE, entity.CAR_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldSCAN_TYPE, entity.SCAN_TYPE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldLWH, entity.LWH);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldGOODS_TYPE, entity.GOODS_TYPE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldAGENT_SERIAL, entity.AGENT_SERIAL);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldREMARK, entity.REMARK);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldPREP_PROVINCE_ID, entity.PREP_PROVINCE_ID);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldDISPATCH_OR_SEND_MAN, entity.DISPATCH_OR_SEND_MAN);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldOTHER_FEE, entity.OTHER_FEE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldSCAN_MAN_CODE, entity.SCAN_MAN_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldAGENT_NO, entity.AGENT_NO);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldAGENT_NAME, entity.AGENT_NAME);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldSCAN_MAN, entity.SCAN_MAN);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldPRE_OR_NEX_STA_CODE, entity.PRE_OR_NEX_STA_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldSCAN_SITE_CODE, entity.SCAN_SITE_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldDISPATCH_OR_SEND_MAN_CODE, entity.DISPATCH_OR_SEND_MAN_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldDISPATCH_CODE, entity.DISPATCH_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldCLASS_CODE, entity.CLASS_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldGOODS_TYPE_CODE, entity.GOODS_TYPE_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldFAST_TYPE_CODE, entity.FAST_TYPE_CODE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldPAIJIAN_FEE, entity.PAIJIAN_FEE);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldON_INTERNET, entity.ON_INTERNET);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldIS_INSUREVALUEBILL, entity.IS_INSUREVALUEBILL);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldRFID, entity.RFID);
			sqlBuilder.SetValue(DRARELOR_SCAN_BALANCECOMEEntity.FieldON_ERROR_INFO, entity.ON_ERROR_INFO);
		}


		/// <summary>
		/// 删除ZTO_SCAN_BALANCECOMEEntity实体。
		/// </summary>
		/// <param name="id">键。</param>
		/// <returns>影响的行数。</returns>
		public int Delete(string id)
		{
			// Deletion goes through the PrimaryKey column, so the id is compared with SCAN_DATE
			// and every row with that value matches.
			return Delete(new KeyValuePair<string, object>(PrimaryKey, id));
		}
	}
}
