using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using DotNet.Utilities;
using DotNet.Business;
using DotNet.Model;
using DotNet.IService; 

namespace DRARELOR.WayBill.Business
{ 	
	/// <summary>
    /// DRARELOR_BILL_SUM
	/// </summary>
	public class DRARELOR_BILL_SUMManager
	: BaseManager, IBaseManager
	{  
		#region 构造函数
        /// <summary>
        /// Falls back to the business database from BaseSystemInfo only when no helper has been set
        /// yet, so a helper assigned earlier is kept.
        /// </summary>
        public DRARELOR_BILL_SUMManager()
        {
            if( dbHelper == null )
            {
				dbHelper = DotNet.Utilities.DbHelperFactory.GetHelper( BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection );
			}
			if( string.IsNullOrEmpty( this.CurrentTableName ) )
			{
            	CurrentTableName = DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity.TableName;
			}
			// The key column is fixed here, and GetObject, UpdateObject and Delete all filter on
			// it, so it must match the table's real key.
			PrimaryKey = "REGISITE_ID";
        }
		#endregion

        #region 构造函数 DRARELOR_BILL_SUMManager(string tableName)
        /// <summary>
        /// 构造函数 
        /// </summary>
        /// <param name="tableName">表名</param>
        public DRARELOR_BILL_SUMManager(string tableName)
            : this()
        {
            // This overload chains to the default constructor for dbHelper and PrimaryKey, then
            // sets the table name.
            this.CurrentTableName = tableName;
        }
        #endregion

	    #region public string Add( DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity entity, bool identity, bool returnId )
        /// <summary>
        /// 添加
        /// </summary>
		/// <param name="entity">实体类</param>
		/// <param name="identity">true:自增 false:非自增</param>
        /// <param name="returnId">true: 返回添加记录后的当前主键值 false:返回影响行数</param>
		/// <returns>返回影响行数或主键</returns>
		public string Add(DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity entity, bool identity = false, bool returnId = false)
        {
        	// Identity and ReturnId are stored on the manager, so they stay set for later
        	// AddObject calls on this instance.
        	Identity = identity;
			ReturnId = returnId;
			return AddObject( entity );
        }
        #endregion
        #region public int Update( DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity entity )
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>影响行数</returns>
        public int Update( DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity entity )
        {
            return UpdateObject(entity);
        }
        #endregion

        #region public DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity GetObject( string id )
        /// <summary>
        /// 获取实体类
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>实体类</returns>
        public DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity GetObject( string id )
		{
            // Reads only rows whose key equals id; the 0 and null are passed on to GetDataTable as
            // they stand.
            return BaseEntity.Create<DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity>(this.GetDataTable( new System.Collections.Generic.KeyValuePair<string, object>( PrimaryKey, id ), 0, null ));
		}
        #endregion

		#region 辅助功能
        #region public string AddObject( DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity entity )
		/// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>返回影响行数或主键</returns>
		public string AddObject( DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity entity )
		{
			string strValue = string.Empty;
			// This is the value returned unless a generated key replaces it below, so without
			// identity the caller gets the key it supplied.
			strValue = entity.REGISITE_ID.ToString();
			SQLBuilder sqlBuilder = new SQLBuilder( this.dbHelper, Identity, ReturnId );
			
			sqlBuilder.BeginInsert( CurrentTableName, PrimaryKey );
			if( !Identity )
			{
				// With a caller-supplied key there is no generated id, so the builder must not try
				// to read one back.
				sqlBuilder.ReturnId = false;
				sqlBuilder.SetValue(PrimaryKey, entity.REGISITE_ID, null);
			}
			else
			{
				// On Oracle and DB2, when no id is wanted back, the key comes from a sequence
				// named SEQ_ plus the upper-cased table name, e.g. SEQ_DRARELOR_BILL_SUM.
				if( !ReturnId
					&& ( this.dbHelper.CurrentDbType == CurrentDbType.Oracle || this.dbHelper.CurrentDbType == CurrentDbType.DB2 ) )
				{
					// 由序列生成主键
					if( this.dbHelper.CurrentDbType == CurrentDbType.Oracle )
					{
						sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
					}
					if( this.dbHelper.CurrentDbType == CurrentDbType.DB2 )
					{
						sqlBuilder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
					}
				}
				else if( this.dbHelper.CurrentDbType == CurrentDbType.Oracle || this.dbHelper.CurrentDbType == CurrentDbType.DB2 )
				{
					// When an id is wanted back on Oracle or DB2, the key is drawn from the
					// sequence manager, written and returned.
					strValue = new DotNet.Business.BaseSequenceManager( this.dbHelper ).Increment( CurrentTableName );
					sqlBuilder.SetValue(PrimaryKey, strValue, null);
				}
			}
			
			this.SetFields( sqlBuilder, entity );
            
            // Only SQL Server and Access with identity return the result of EndInsert; every other
            // case returns the key text chosen above.
            if( Identity
				&& ( this.dbHelper.CurrentDbType == CurrentDbType.SqlServer || this.dbHelper.CurrentDbType == CurrentDbType.Access ) )
			{
				strValue = sqlBuilder.EndInsert().ToString();
			}
			else
			{
				sqlBuilder.EndInsert();
			}
			return strValue;
		}
		#endregion
		
		#region public int UpdateObject( DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity entity )
		/// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>影响行数</returns>
		public int UpdateObject( DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity entity )
		{
			SQLBuilder sqlBuilder = new SQLBuilder( this.dbHelper );
			sqlBuilder.BeginUpdate( CurrentTableName );
			SetFields( sqlBuilder, entity );
			// Matches rows on the key alone, so REGISITE_ID itself is never changed by an update.
			sqlBuilder.SetWhere( PrimaryKey, entity.REGISITE_ID, null, " AND " );
			return sqlBuilder.EndUpdate();
		}
		
		#region private void SetFields( SQLBuilder sqlBuilder, DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity entity )
		/// <summary>
		/// 设置字段列表 
		/// </summary>
		/// <param name="sqlBuilder">SQLBuilder</param>
		/// <param name="entity">实体类</param>
		private void SetFields( SQLBuilder sqlBuilder, DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity entity )
		{
            // Used for both insert and update, so a column added here is written by both.
            sqlBuilder.SetValue( DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity.FieldINPUT_COUNT, entity.INPUT_COUNT, null );
                        sqlBuilder.SetValue( DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity.FieldALL_INPUT, entity.ALL_INPUT, null );
                        sqlBuilder.SetValue( DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity.FieldREGISTR_DATE, entity.REGISTR_DATE, null );
                        sqlBuilder.SetValue( DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity.FieldREGISER_SITE, entity.REGISER_SITE, null );
                        sqlBuilder.SetValue( DRARELOR.WayBill.Model.DRARELOR_BILL_SUMEntity.FieldUNINPUT_NUM, entity.UNINPUT_NUM, null );
                    }
        #endregion
        #endregion
        #endregion
        
        #region 删除数据
        #region public int Delete( string id )
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>影响行数</returns>
        public int Delete( string id )
		{
            return Delete( new System.Collections.Generic.KeyValuePair<string, object>( PrimaryKey, id ) );
        }
        #endregion
		#endregion
	}
}
