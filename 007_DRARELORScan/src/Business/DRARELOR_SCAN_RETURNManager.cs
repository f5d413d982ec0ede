/*
 * Inserts, updates, reads and deletes scan-return rows through the framework's SQLBuilder. Every
 * constructor first runs the parameterless one, which supplies a factory database helper, the
 * entity's table name and the Id key, and then overrides whatever was passed in. Add stores the
 * Identity and ReturnId flags on the instance before calling AddObject, whose key strategy depends
 * on those flags and on the database type. These flags stay on the instance, so a later direct
 * AddObject call reuses whatever the last Add set. AddObject and UpdateObject both fill the column
 * values through SetObject, while GetObject and Delete address rows by an integer Id.
 */
using System;
using System.Collections.Generic;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// 询单回车出错记录表:DRARELOR_SCAN_RETURN
    /// </summary>
    public class DRARELOR_SCAN_RETURNManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// The factory helper and the default table name are applied only when the corresponding
        /// values are still unset; every other constructor chains here first, so its own
        /// assignments win.
        /// </summary>
        public DRARELOR_SCAN_RETURNManager()
        {
            if (this.dbHelper == null)
            { this.dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);}
            if (String.IsNullOrEmpty(this.CurrentTableName))
            { this.CurrentTableName = DRARELOR_SCAN_RETURNEntity.TableName; }
            // The key is the Id column, while update matches it against the entity's BillCode
            // property.
            PrimaryKey = "Id";
        }

    
        /// <summary>
        /// This overload chains to the default constructor for the db helper and primary key, then
        /// sets the table name.
        /// </summary>
        public DRARELOR_SCAN_RETURNManager(string tableName)
            : this()
        {
            this.CurrentTableName= tableName;
        }
        /// <summary>
        /// By the time this runs, the chained constructor may already have created a factory
        /// helper; the given helper is then assigned through DbHelper.
        /// </summary>
        public DRARELOR_SCAN_RETURNManager(IDbHelper dbHelper)
            : this()
        {
            this.DbHelper = dbHelper;
        }

        public DRARELOR_SCAN_RETURNManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }
        public DRARELOR_SCAN_RETURNManager(BaseUserInfo userInfo,string tableName)
            : this(userInfo)
        {
            this.CurrentTableName = tableName;
        }

        public DRARELOR_SCAN_RETURNManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }
       /// <summary>
       /// Chains through this(dbHelper, userInfo) and then this(dbHelper) down to the parameterless
       /// constructor, so the helper, user and table name are each applied in that order.
       /// </summary>
       public DRARELOR_SCAN_RETURNManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }



        /// <summary>
        /// Identity and ReturnId default to true, so the key is generated and returned.
        /// </summary>
        public string Add(DRARELOR_SCAN_RETURNEntity entity, bool identity = true, bool returnId = true)
        {
            // These flags are read by AddObject, and through the SQLBuilder constructor, to decide
            // whether the key comes from the entity, a sequence formula or a drawn sequence value.
            this.Identity = identity;
            this.ReturnId = returnId;
            string id = AddObject(entity);
            // When AddObject yields no id, the BillCode text is returned instead. This happens
            // with identity false, where BillCode is the inserted key value, and with identity
            // true on databases other than MySql, Oracle and SQL Server.
            if (!string.IsNullOrWhiteSpace(id))
            { return id; }
            return entity.BillCode.ToString();
         
        }
        public int Update(DRARELOR_SCAN_RETURNEntity entity)
        {          
           return UpdateObject(entity);
           
        }
        public DRARELOR_SCAN_RETURNEntity GetObject(string id)
        {
            // int.Parse throws FormatException for non-numeric text and ArgumentNullException for
            // null, so callers must pass a valid integer string.
            return GetObject(int.Parse(id));
        }
        public DRARELOR_SCAN_RETURNEntity GetObject(int id)
        {
            return BaseEntity.Create<DRARELOR_SCAN_RETURNEntity>(this.GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id)));
        }

		public string AddObject(DRARELOR_SCAN_RETURNEntity entity)
		{
		    string id = string.Empty;
		    string sequenceId = string.Empty;
			  // The builder receives the same flags, and the branches below can still switch
			  // ReturnId off on the builder itself.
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
                        // Reached only with both Identity and ReturnId set on Oracle or SQL
                        // Server; with identity on any other database, no key value is written
                        // here.
                        BaseSequenceManager baseSequenceManager = new BaseSequenceManager(this.DbHelper);
                        // Draws the next value from the sequence manager for this table and uses
                        // it as the key for the insert.
                        sequenceId = baseSequenceManager.Increment(this.CurrentTableName);
                        sqlBuilder.SetValue(PrimaryKey, sequenceId);
                    }
                }
            }
            // Must run between BeginInsert and EndInsert so the entity columns go into the same
            // INSERT as any key value set above.
            SetObject(sqlBuilder, entity );
            // The EndInsert result becomes id only with identity on MySql or Oracle; in every
            // other case id stays empty unless a sequence value is substituted below.
            if (Identity && (this.DbHelper.CurrentDbType == CurrentDbType.MySql || this.DbHelper.CurrentDbType == CurrentDbType.Oracle))
            {
                id = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.SqlServer))
            {
                // On Oracle and SQL Server the sequence value drawn here is the id
                // returned when one was drawn, otherwise the value from EndInsert.
                return string.IsNullOrEmpty(sequenceId) ? id : sequenceId;
            }
            else return id;
        }

		/// <summary>
		/// Writes all columns from SetObject, limits the update to the row whose key matches, and
		/// returns the count that EndUpdate reports.
		/// </summary>
		public int UpdateObject(DRARELOR_SCAN_RETURNEntity entity)
		{
		  SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper );
		  sqlBuilder.BeginUpdate(this.CurrentTableName );
		  SetObject(sqlBuilder,  entity);
		  sqlBuilder.SetWhere(PrimaryKey,entity.BillCode);
		   return sqlBuilder.EndUpdate();
		}

        /// <summary>
        /// Shared by AddObject and UpdateObject, so inserts and updates write the same eight
        /// columns, with values passed through as the entity holds them.
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_RETURNEntity entity)
        {

            sqlBuilder.SetValue(DRARELOR_SCAN_RETURNEntity.FieldScanSiteCode , entity.ScanSiteCode );
            sqlBuilder.SetValue(DRARELOR_SCAN_RETURNEntity.FieldScanDate , entity.ScanDate );
            sqlBuilder.SetValue(DRARELOR_SCAN_RETURNEntity.FieldScanSiteId , entity.ScanSiteId );
            sqlBuilder.SetValue(DRARELOR_SCAN_RETURNEntity.FieldScanSite , entity.ScanSite );
            sqlBuilder.SetValue(DRARELOR_SCAN_RETURNEntity.FieldScanManCode , entity.ScanManCode );
            sqlBuilder.SetValue(DRARELOR_SCAN_RETURNEntity.FieldScanMan , entity.ScanMan );
            // BillCode is also written to its own column.
            sqlBuilder.SetValue(DRARELOR_SCAN_RETURNEntity.FieldBillCode , entity.BillCode );
            sqlBuilder.SetValue(DRARELOR_SCAN_RETURNEntity.FieldON_ERROR_INFO , entity.ON_ERROR_INFO );

        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns>影响行数</returns>
        public int Delete(int id)
        {
            // Wraps the integer id in a single key-value filter on the key column and hands it to
            // the base Delete.
            return Delete(new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(PrimaryKey, id) });
        }
    }
}
