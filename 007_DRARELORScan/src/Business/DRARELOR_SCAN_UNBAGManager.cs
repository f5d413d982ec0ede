/*
 * Reads and writes rows of the unbag scan table, keyed by BILL_CODE, through the framework's
 * BaseManager. Every constructor chains back to the parameterless one, which sets up the database
 * helper, the default table and the key before any overload changes them. AddObject builds an
 * INSERT with SQLBuilder and UpdateObject builds an UPDATE filtered on the key; both fill the
 * non-key columns through the shared SetObject. The Identity and ReturnId flags that Add stores on
 * the instance decide how the key is filled on insert and what AddObject returns.
 */
using System.Collections.Generic;
using System;
using System.IO;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;

namespace DRARELOR.Scan.Business
{
	/// <summary>
	/// DRARELOR_SCAN_UNBAG
	/// 拆包扫描
	/// </summary>
	public class DRARELOR_SCAN_UNBAGManager : BaseManager, IBaseManager
	{
	    /// <summary>
	    /// All other constructors chain here. A database helper is created
	    /// only if none exists, and the table name is set only if empty. The key is then fixed to
	    /// BILL_CODE.
	    /// </summary>
	    public DRARELOR_SCAN_UNBAGManager()
		{
			if ( dbHelper == null )
            {
                dbHelper = DbHelperFactory.GetHelper( BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection );
            }
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DRARELOR_SCAN_UNBAGEntity.TableName;
            }

            // The key is the bill code, so GetObject, Delete and the WHERE clause in UpdateObject
            // all match on BILL_CODE.
            PrimaryKey = "BILL_CODE";
		}

		/// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tableName">表名。如：Employee</param>
        public DRARELOR_SCAN_UNBAGManager(string tableName)
            : this()
        {
            // This runs after this(), so the given name replaces the entity's default table name.
            CurrentTableName = tableName;
        }
		public DRARELOR_SCAN_UNBAGManager(IDbHelper dbHelper)
			: this()
		{
			// This runs after this(), so the helper passed in is assigned on top of whatever the
			// parameterless constructor set up.
			DbHelper = dbHelper;
		}
		
		public DRARELOR_SCAN_UNBAGManager(BaseUserInfo userInfo)
			: this()
		{
			this.UserInfo = userInfo;
		}
        public DRARELOR_SCAN_UNBAGManager(BaseUserInfo userInfo, string tableName)
			: this(userInfo)
		{
			CurrentTableName = tableName;
		}
        public DRARELOR_SCAN_UNBAGManager( IDbHelper dbHelper, BaseUserInfo userInfo )
			: this( dbHelper )
		{
			this.UserInfo = userInfo;
		}

        /// <summary>
        /// The chain runs this(), then the helper, then the user, then the table name, so each
        /// later value overrides the defaults in that order.
        /// </summary>
        public DRARELOR_SCAN_UNBAGManager( IDbHelper dbHelper, BaseUserInfo userInfo, string tableName )
			: this( dbHelper, userInfo )
		{
			CurrentTableName = tableName;
		}

        /// <summary>
        /// Identity and ReturnId are stored on the manager rather than passed along, so they stay
        /// in force for any later direct call to AddObject on the same instance.
        /// </summary>
        public string Add(DRARELOR_SCAN_UNBAGEntity entity, bool identity = false, bool returnId = false)
        {
            Identity = identity;
            ReturnId = returnId;
            return AddObject( entity );
        }

        public int Update(DRARELOR_SCAN_UNBAGEntity entity)
        {
            return UpdateObject( entity );
        }

        /// <summary>
        /// Builds a single-condition filter of PrimaryKey equal to id and turns the resulting table
        /// into an entity.
        /// </summary>
        public DRARELOR_SCAN_UNBAGEntity GetObject(string id)
        {
            return BaseEntity.Create<DRARELOR_SCAN_UNBAGEntity>( GetDataTable( new KeyValuePair<string, object>( PrimaryKey, id ) ) );
        }

		#region public string AddObject( DRARELOR_SCAN_UNBAGEntity entity )
		/// <summary>
		/// 把实体插入（Inert）到到数据库中,并返回主键。
		/// </summary>
        /// <param name="entity">DRARELOR_SCAN_UNBAGEntity 实体类</param>
        /// <returns>主键。</returns>
        public string AddObject(DRARELOR_SCAN_UNBAGEntity entity)
		{
		    // Unless the insert is an identity insert on SQL Server or Access, this bill code text
		    // is the return value, or empty when BILL_CODE is null.
		    string Result = string.Empty;
            if (entity.BILL_CODE!=null)
            {
                Result = entity.BILL_CODE.ToString();
            }
            // The builder receives both flags, so its own id handling follows the same settings
            // that the branches below test.
            SQLBuilder sb = new SQLBuilder( DbHelper, Identity, ReturnId );
			sb.BeginInsert( CurrentTableName, PrimaryKey );
			
			// With Identity off, the caller supplies the key: BILL_CODE is written as the key
			// column and the builder is told not to fetch a generated id.
			if ( !Identity ) // 若主键不为数字,在调用方法前需为PrimaryKey赋值
			{
				// 在设置完PrimaryKey后再调用
			    sb.ReturnId = false;
				sb.SetValue( PrimaryKey, entity.BILL_CODE );
			}
			else
			{
                // 不是返回ID的话才推荐用序列
                if (!ReturnId && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    // Oracle and DB2 fill the key from a sequence named after the upper-cased
                    // table. For example, table drarelor_scan_unbag uses
                    // SEQ_DRARELOR_SCAN_UNBAG.NEXTVAL on Oracle and NEXT VALUE FOR
                    // SEQ_DRARELOR_SCAN_UNBAG on DB2.
                    if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    { sb.SetFormula(PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL "); }
                    if (DbHelper.CurrentDbType == CurrentDbType.DB2)
                    { sb.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper()); }
                }
                else
                {
                    // This branch is reached only with Identity on. On Oracle or DB2 with ReturnId
                    // set, the key comes from BILL_CODE instead of a sequence; on other databases
                    // no key value is set here.
                    if (Identity && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                    {
                        BaseSequenceManager bsm = new BaseSequenceManager(DbHelper);
                        sb.SetValue( PrimaryKey, entity.BILL_CODE );
                    }
                }
			}
			// SetObject adds every non-key column only after the key handling above has run,
			// whatever the database type.
			SetObject(sb, entity);
            // Only an identity insert on SQL Server or Access takes its result from EndInsert. For
            // example, with Identity true and ReturnId false on Oracle, the key is filled from
            // SEQ_ plus the upper-cased table name, yet the method still returns the entity's
            // BILL_CODE text, not the sequence value.
            if (Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                Result = sb.EndInsert().ToString();
            }
            else
            {
                sb.EndInsert();
            }
			return Result; // 返回主键
		}
		#endregion

		#region public int UpdateObject( DRARELOR_SCAN_UNBAGEntity entity )
		/// <summary>
		/// 更新实体
		/// </summary>
		/// <param name="entity">DRARELOR_SCAN_UNBAGEntity 实体类</param>
		/// <returns>影响行数。</returns>
		public int UpdateObject(DRARELOR_SCAN_UNBAGEntity entity)
		{
			// BILL_CODE appears only in the WHERE clause, so an update can never change the key.
			// Every other column is overwritten, including ones still at their defaults in the
			// entity.
			SQLBuilder sb = new SQLBuilder( DbHelper );

			sb.BeginUpdate( CurrentTableName );
							
			SetObject(sb, entity);
			sb.SetWhere( PrimaryKey, entity.BILL_CODE );

			return sb.EndUpdate();
		}		
		#endregion


        /// <summary>
        /// Insert and update share this method, so a column added here reaches both statements;
        /// BILL_CODE is absent because each caller sets the key itself.
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SCAN_UNBAGEntity entity)
        {
            									
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldSCAN_SITE_ID, entity.SCAN_SITE_ID );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldSCAN_PROVINCE_ID, entity.SCAN_PROVINCE_ID );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldSCAN_DATE, entity.SCAN_DATE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldDISPATCH_ID, entity.DISPATCH_ID );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldPRE_OR_NEXT_STATION, entity.PRE_OR_NEXT_STATION );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldPRE_OR_NEX_STA_ID, entity.PRE_OR_NEX_STA_ID );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldFACT_WEIGHT, entity.FACT_WEIGHT );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldBL_RETURN_BILL_ID, entity.BL_RETURN_BILL_ID );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldPDA_CODE, entity.PDA_CODE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldPIECE, entity.PIECE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldDATA_FROM, entity.DATA_FROM );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldREGISTER_DATE, entity.REGISTER_DATE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldFAST_TYPE, entity.FAST_TYPE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldVOLUME_WEIGHT, entity.VOLUME_WEIGHT );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldTRANSFERE_BILL_CODE, entity.TRANSFERE_BILL_CODE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldBL_UNTREAD_PIECE_ID, entity.BL_UNTREAD_PIECE_ID );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldDISPATCH_SITE, entity.DISPATCH_SITE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldWEIGHT, entity.WEIGHT );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldOWNER_BAG_NO, entity.OWNER_BAG_NO );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldCLASS, entity.CLASS );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldSCAN_SITE, entity.SCAN_SITE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldCAR_CODE, entity.CAR_CODE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldSCAN_TYPE, entity.SCAN_TYPE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldLWH, entity.LWH );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldGOODS_TYPE, entity.GOODS_TYPE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldAGENT_SERIAL, entity.AGENT_SERIAL );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldREMARK, entity.REMARK );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldPREP_PROVINCE_ID, entity.PREP_PROVINCE_ID );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldDISPATCH_OR_SEND_MAN, entity.DISPATCH_OR_SEND_MAN );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldSCAN_MAN_CODE, entity.SCAN_MAN_CODE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldAGENT_NO, entity.AGENT_NO );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldAGENT_NAME, entity.AGENT_NAME );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldSCAN_MAN, entity.SCAN_MAN );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldPRE_OR_NEX_STA_CODE, entity.PRE_OR_NEX_STA_CODE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldSCAN_SITE_CODE, entity.SCAN_SITE_CODE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldDISPATCH_OR_SEND_MAN_CODE, entity.DISPATCH_OR_SEND_MAN_CODE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldDISPATCH_CODE, entity.DISPATCH_CODE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldCLASS_CODE, entity.CLASS_CODE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldGOODS_TYPE_CODE, entity.GOODS_TYPE_CODE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldFAST_TYPE_CODE, entity.FAST_TYPE_CODE );													
			sqlBuilder.SetValue( DRARELOR_SCAN_UNBAGEntity.FieldON_ERROR_INFO, entity.ON_ERROR_INFO );													
        }

		#region public int Delete( string id )
		/// <summary>
		/// 删除实体
		/// </summary>
        /// <param name="id">主键。</param>
        /// <returns>影响行数。</returns>
		public int Delete( string id )
		{
			// Matches on PrimaryKey, which the parameterless constructor fixes to BILL_CODE, and
			// returns the base Delete's result.
			return Delete( new KeyValuePair<string, object>( PrimaryKey, id ) );
		}
		#endregion

	}
}
