/*
 * Inserts, updates, reads and deletes deletion-log rows through the framework's SQLBuilder, using
 * the BillCode column as the key. Every constructor first runs the parameterless one, which
 * supplies a factory database helper, the entity's table name and the key, and then overrides
 * whatever was passed in. Add stores the Identity and ReturnId flags on the instance and calls
 * AddObject; by default both are false, so the bill code itself becomes the key and the returned
 * id. AddObject and UpdateObject fill the same forty columns through SetObject, while GetObject,
 * UpdateObject and Delete all find rows by bill code.
 */
using System;
using System.Collections.Generic;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// 询单删除表:DRARELOR_SCAN_ZDELETE
    /// </summary>
    public class DRARELOR_SCAN_ZDELETEManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// The factory helper and the default table name are applied only when the corresponding
        /// values are still unset. Because the key is the BillCode column, every key-based lookup,
        /// update and delete in this class matches on bill code.
        /// </summary>
        public DRARELOR_SCAN_ZDELETEManager()
        {
            if (this.dbHelper == null)
            { this.dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);}
            if (String.IsNullOrEmpty(this.CurrentTableName))
            { this.CurrentTableName = DRARELOR_SCAN_ZDELETEEntity.TableName; }
            PrimaryKey = DRARELOR_SCAN_ZDELETEEntity.FieldBillCode;
        }

    
        /// <summary>
        /// This overload chains to the default constructor for the db helper and primary key, then
        /// sets the table name.
        /// </summary>
        public DRARELOR_SCAN_ZDELETEManager(string tableName)
            : this()
        {
            this.CurrentTableName= tableName;
        }
        /// <summary>
        /// By the time this runs, the chained constructor may already have created a factory
        /// helper; the given helper is then assigned through DbHelper.
        /// </summary>
        public DRARELOR_SCAN_ZDELETEManager(IDbHelper dbHelper)
            : this()
        {
            this.DbHelper = dbHelper;
        }

        public DRARELOR_SCAN_ZDELETEManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }
        public DRARELOR_SCAN_ZDELETEManager(BaseUserInfo userInfo,string tableName)
            : this(userInfo)
        {
            this.CurrentTableName = tableName;
        }

        public DRARELOR_SCAN_ZDELETEManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }
       /// <summary>
       /// Chains through this(dbHelper, userInfo) and then this(dbHelper) down to the parameterless
       /// constructor, so the helper, user and table name are each applied in that order.
       /// </summary>
       public DRARELOR_SCAN_ZDELETEManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }



        /// <summary>
        /// Both flags default to false, so a plain Add writes entity.BillCode into the key column
        /// and returns it as text; with identity true on MySql or Oracle, the value from EndInsert
        /// is returned instead.
        /// </summary>
        public string Add(DRARELOR_SCAN_ZDELETEEntity entity, bool identity = false, bool returnId = false)
        {
            this.Identity = identity;
            this.ReturnId = returnId;
            return AddObject(entity);
         
        }

        
        public int Update(DRARELOR_SCAN_ZDELETEEntity entity)
        {          
           return UpdateObject(entity);
           
        }
        /// <summary>
        /// The string is used unchanged as the BillCode filter, with no numeric parsing, unlike the
        /// integer-keyed managers.
        /// </summary>
        public DRARELOR_SCAN_ZDELETEEntity GetObject(string id)
        {
            return BaseEntity.Create<DRARELOR_SCAN_ZDELETEEntity>(this.GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id)));
        }

		public string AddObject(DRARELOR_SCAN_ZDELETEEntity entity)
		{
		    string id = string.Empty;
			  // id is pre-filled from BillCode, so it is the return value whenever the EndInsert
			  // result is not captured; a null BillCode leaves id empty.
			  if(entity.BillCode != null)
			  {
				id = entity.BillCode.ToString();
			  }
			  SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId  );
			  sqlBuilder.BeginInsert(this.CurrentTableName,PrimaryKey);
			 
            
            // Without identity, the key column is filled from entity.BillCode and no generated id
            // is requested.
            if (!this.Identity)
            {
                //非自增长ID
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(PrimaryKey, entity.BillCode);
            }
            else
            {
                // With identity but no returned id on Oracle or SQL Server, the key is computed
                // inside the INSERT from a sequence named SEQ_ plus the upper-cased table name,
                // e.g. table abc uses SEQ_ABC.NEXTVAL or NEXT VALUE FOR SEQ_ABC.
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.SqlServer))
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer)
                    {
                        sqlBuilder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else
                {
                    //自增长设置，ORACLE需要用到自定义序列，或通过获取最大值加1（存在高并发插入问题）
                    if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.SqlServer))
                    {
                        BaseSequenceManager baseSequenceManager = new BaseSequenceManager(this.DbHelper);
                        // With both Identity and ReturnId set on Oracle or SQL Server, the key
                        // still comes from entity.BillCode; with identity on any other database,
                        // no key value is written in this path.
                        sqlBuilder.SetValue(PrimaryKey, entity.BillCode);
                    }
                }
            }
            // Must run between BeginInsert and EndInsert so the forty entity columns go into the
            // same INSERT as the key.
            SetObject(sqlBuilder, entity );
            if (Identity && (this.DbHelper.CurrentDbType == CurrentDbType.MySql || this.DbHelper.CurrentDbType == CurrentDbType.Oracle))
            {
                // Only with identity on MySql or Oracle is the pre-filled bill code replaced by
                // the text of the EndInsert result; every other case returns the BillCode text set
                // above.
                id = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.SqlServer))
            {

            }
            return id;
        }

		/// <summary>
		/// Rewrites the forty SetObject columns of the row whose BillCode matches and returns the
		/// count that EndUpdate reports. BillCode itself is not among those columns, so an update
		/// cannot change the key.
		/// </summary>
		public int UpdateObject(DRARELOR_SCAN_ZDELETEEntity entity)
		{
		  SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper );
		  sqlBuilder.BeginUpdate(this.CurrentTableName );
		  SetObject(sqlBuilder,  entity);
		  sqlBuilder.SetWhere(PrimaryKey,entity.BillCode);
		   return sqlBuilder.EndUpdate();
		}

        /// <summary>
        /// Shared by AddObject and UpdateObject; the key column is not written here, so on insert
        /// it is filled only by the key branches in AddObject.
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_ZDELETEEntity entity)
        {

            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldScanSiteId , entity.ScanSiteId );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldScanProvinceId , entity.ScanProvinceId );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldScanDate , entity.ScanDate );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldDeletSour , entity.DeletSour );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldDispatchId , entity.DispatchId );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldPreOrNextStation , entity.PreOrNextStation );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldPreOrNexStaId , entity.PreOrNexStaId );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldFactWeight , entity.FactWeight );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldBlReturnBillId , entity.BlReturnBillId );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldPdaCode , entity.PdaCode );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldPiece , entity.Piece );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldDataFrom , entity.DataFrom );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldRegisterDate , entity.RegisterDate );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldFastType , entity.FastType );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldDeletDate , entity.DeletDate );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldVolumeWeight , entity.VolumeWeight );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldTransfereBillCode , entity.TransfereBillCode );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldBlUntreadPieceId , entity.BlUntreadPieceId );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldDispatchSite , entity.DispatchSite );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldDeleteName , entity.DeleteName );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldWeight , entity.Weight );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldOwnerBagNo , entity.OwnerBagNo );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldClass , entity.Class );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldScanSite , entity.ScanSite );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldCustomerName , entity.CustomerName );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldCarCode , entity.CarCode );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldDeleteSite , entity.DeleteSite );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldLwh , entity.Lwh );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldScanType , entity.ScanType );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldGoodsType , entity.GoodsType );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldAgentSerial , entity.AgentSerial );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldRemark , entity.Remark );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldPrepProvinceId , entity.PrepProvinceId );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldDeleteNaid , entity.DeleteNaid );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldDispatchOrSendMan , entity.DispatchOrSendMan );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldScanManCode , entity.ScanManCode );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldAgentNo , entity.AgentNo );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldAgentName , entity.AgentName );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldScanMan , entity.ScanMan );
            sqlBuilder.SetValue(DRARELOR_SCAN_ZDELETEEntity.FieldDeleteSiteId , entity.DeleteSiteId );

        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns>影响行数</returns>
        public int Delete(string id)
        {
            // The string goes straight into a single-pair filter on the BillCode key, matching how
            // GetObject(string) finds rows.
            return Delete(new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(PrimaryKey, id) });
        }
    }
}
