using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DotNet.Utilities;
using DotNet.Business;
using DotNet.Model;
using DRARELOR.WayBill.Model;


namespace DRARELOR.WayBill.Business
{
	/// <summary>
	/// 合包单
	/// 表ZTO_BILL_SUB的管理:增改删查。
	/// </summary>
	public class DRARELOR_BILL_SUBManager : BaseManager,  IBaseManager
	{
        /// <summary>
        /// 构造函数
        /// </summary>
		public DRARELOR_BILL_SUBManager()
		{
            // The helper is created only if the base did not already supply one, which keeps an
            // injected connection.
            if ( dbHelper == null )
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
			if( String.IsNullOrEmpty(CurrentTableName) )
				CurrentTableName = DRARELOR_BILL_SUBEntity.TableName;
			// Lookups and deletes by id both key on BILL_CODE.
			PrimaryKey = "BILL_CODE";
		}

        /// <summary>
        /// 构造函数
        /// </summary>
		public DRARELOR_BILL_SUBManager(string tableName)
			: this()
		{
			CurrentTableName = tableName;
		}

        /// <summary>
        /// 构造函数（指定数据库）
        /// </summary>
		public DRARELOR_BILL_SUBManager(IDbHelper dbHelper)
			: this()
		{
			DbHelper = dbHelper;
		}

        #region 增、改、删除、查......
		
        /// <summary>
        /// 增加一条记录,由系统自动产生标识值
        /// </summary>
        public string Add( DRARELOR_BILL_SUBEntity entity, bool identity = false, bool returnId = false  )
		{
            Identity = identity;
            ReturnId = returnId;
			return AddObject( entity );
        }

        /// <summary>
        /// 更改记录
        /// </summary>
        public int Update( DRARELOR_BILL_SUBEntity entity )
		{
            return UpdateObject( entity );
		}
		
		/// <summary>
		/// 获得一个对象实体
		/// </summary>
		public DRARELOR_BILL_SUBEntity GetObject( string id )
		{
			return BaseEntity.Create<DRARELOR_BILL_SUBEntity>( GetDataTable(new KeyValuePair<string,object>(PrimaryKey,id), 0, null ) );
		}

        /// <summary>
        /// 增加一条记录,由系统自动产生标识值
        /// </summary>
		public string AddObject( DRARELOR_BILL_SUBEntity entity )
		{
            // Defaults to an empty string when the entity has no BILL_CODE.
            string ret = string.Empty;
            if ( entity.BILL_CODE != null )
                ret = entity.BILL_CODE.ToString();
            SQLBuilder sb = new SQLBuilder(DbHelper, Identity, ReturnId);
            sb.BeginInsert( CurrentTableName, PrimaryKey );
            if ( !Identity )
            {
                // Without identity generation the caller's BILL_CODE is written as the key, so
                // nothing is read back after the insert.
                sb.ReturnId = false;
                sb.SetValue( PrimaryKey, entity.BILL_CODE );
            }
            else
            {
                // On Oracle and DB2, when no id is returned, the key comes from a sequence named
                // SEQ_ plus the upper-cased table name. For table abc that is SEQ_ABC.NEXTVAL.
                // That sequence must exist in the database.
                if ( !ReturnId && ( DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2 ) )
                {
                    if ( DbHelper.CurrentDbType == CurrentDbType.Oracle )
                        sb.SetFormula( PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL " );
                    if ( DbHelper.CurrentDbType == CurrentDbType.DB2 )
                        sb.SetFormula( PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper() );
                }
                else if ( DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2 )
                {
                    new BaseSequenceManager( DbHelper );
                    sb.SetValue( PrimaryKey, entity.BILL_CODE );
                }
            }
            // Sub code, site and date are set after the key so that every insert path writes the
            // same columns.
            SetObject( sb, entity );

            // Only SQL Server and Access hand back the generated identity from EndInsert. For
            // every other case the returned value stays the BILL_CODE string captured above, or
            // empty if BILL_CODE was null.
            if ( Identity && ( DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access ) )
                ret = sb.EndInsert().ToString();
            else
                sb.EndInsert();
			
			return ret;			
		}
		
		/// <summary>
		/// 更新一条记录
		/// </summary>
		public int UpdateObject( DRARELOR_BILL_SUBEntity entity )
		{
            // 主键为 string 类型        
            SQLBuilder sb = new SQLBuilder(DbHelper);
            sb.BeginUpdate( CurrentTableName );
            
            sb.SetValue(DRARELOR_BILL_SUBEntity.FieldSITE_NAME, entity.SITE_NAME );
            sb.SetValue(DRARELOR_BILL_SUBEntity.FieldCREATE_DATE, entity.CREATE_DATE ); 
            sb.SetValue(DRARELOR_BILL_SUBEntity.FieldSITE_ID, entity.SITE_ID );
                                    
            // The update matches rows by SUB_CODE, not by the BILL_CODE primary key, so every row
            // sharing this sub code gets the new site and date. SUB_CODE itself is never changed
            // here.
            sb.SetWhere(DRARELOR_BILL_SUBEntity.FieldSUB_CODE, entity.SUB_CODE );
            
			int returnValue = sb.EndUpdate();               
			
            return returnValue;
		}
		
		/// <summary>
		/// 设置更改的字段,内部使用
		/// </summary>
		private void SetObject(SQLBuilder sb, DRARELOR_BILL_SUBEntity entity)
		{
        	sb.SetValue(DRARELOR_BILL_SUBEntity.FieldSITE_NAME, entity.SITE_NAME );	
        	sb.SetValue(DRARELOR_BILL_SUBEntity.FieldCREATE_DATE, entity.CREATE_DATE );	
        	sb.SetValue(DRARELOR_BILL_SUBEntity.FieldSITE_ID, entity.SITE_ID );	
        	sb.SetValue(DRARELOR_BILL_SUBEntity.FieldSUB_CODE, entity.SUB_CODE );	
		}		

        /// <summary>
        /// 按主键删除一条记录
        /// </summary>
        public int Delete( string id )
		{	
			return Delete( new KeyValuePair<string, object>( PrimaryKey, id ) );
		}
		#endregion

        /// <summary>
        /// 添加一条记录。
        /// </summary>
        /// <param name="entity">对象实体。</param>
        /// <param name="db">数据库操作对象</param>
        /// <returns>返回0表示失败，返回1表示成功</returns>
        public  int Add(DRARELOR_BILL_SUBEntity entity, DotNet.Utilities.SqLiteHelper db)
        {
            string sql = "INSERT INTO DRARELOR_BILL_SUB(BILL_CODE,SUB_CODE,SITE_NAME,SITE_ID,CREATE_DATE) values(@BILL_CODE,@SUB_CODE,@SITE_NAME,@SITE_ID,@CREATE_DATE)";
            IDbDataParameter[] parameters = new IDbDataParameter[]
            {
                db.MakeParameter("BILL_CODE", entity.BILL_CODE),
                db.MakeParameter("SUB_CODE", entity.SUB_CODE),
                db.MakeParameter("SITE_NAME", entity.SITE_NAME),
                db.MakeParameter("SITE_ID", entity.SITE_ID),
                db.MakeParameter("CREATE_DATE", entity.CREATE_DATE.ToString(BaseSystemInfo.DateFormat))
            };
            // This is the affected-row count, 1 for a single successful insert.
            return db.ExecuteNonQuery( sql, parameters );
        }
	}
}
