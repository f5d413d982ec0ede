/*
 * Stores, changes, reads and removes waybill picture scan records in one table, through a database
 * helper picked from the business connection settings. Add records the caller's Identity and
 * ReturnId choices on the manager, and AddObject reads them to decide where the key value comes
 * from. Insert and update both take their column values from SetObject, so both always write the
 * same columns. GetObject and Delete filter on the key column set in the parameterless
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using DRARELOR.WayBill.Model;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;


namespace DRARELOR.WayBill.Business
{
	/// <summary>
	/// DRARELOR_PIC_SCANManager
	/// </summary>	
	public class DRARELOR_PIC_SCANManager : BaseManager, IBaseManager
	{
	    /// <summary>
        /// 构造函数
        /// </summary>		
		public DRARELOR_PIC_SCANManager()
		{
			// The helper is created only when none exists yet, and the table name defaults only
			// when empty, so values already set are kept.
			if (this.dbHelper == null)
			{
				this.dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection );
			}
			if (string.IsNullOrEmpty(CurrentTableName))
			{
				CurrentTableName = DRARELOR_PIC_SCANEntity.TableName;
			}
			PrimaryKey = "ID";
		}
		
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tableName">表名称</param>		
		public DRARELOR_PIC_SCANManager(string tableName)
			: this()
		{
			// The helper and the key column name come from the parameterless constructor; this
			// sets the table name.
			CurrentTableName = tableName;
		}
		

		/// <summary>
		/// 添加实体
		/// </summary>		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string Add(DRARELOR_PIC_SCANEntity entity, bool identity = false, bool returnId = false)
		{
			// These are instance state, so they stay in effect for later AddObject calls on the
			// same manager until Add sets them again.
			Identity = identity;
			ReturnId = returnId;
			return AddObject(entity);
		}
		

		/// <summary>
		/// 更新实体
		/// </summary>				
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public int Update(DRARELOR_PIC_SCANEntity entity)
		{
			return UpdateObject(entity);
		}
		

		/// <summary>
		/// 根据ID取得实体
		/// </summary>
		/// <param name="id">ID</param>
		/// <returns></returns>		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public DRARELOR_PIC_SCANEntity GetObject(string id)
        {
            // Builds the entity from the rows GetDataTable returns for a match on the key column.
            return DotNet.Model.BaseEntity.Create<DRARELOR_PIC_SCANEntity>(GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id), 0, null));
        }


		/// <summary>
        /// 根据实体添加记录
        /// </summary>
		/// <param name="entity">业务对象</param>		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public string AddObject(DRARELOR_PIC_SCANEntity entity)
        {
            string returnValue = string.Empty;
            SQLBuilder sb;
            
            // The caller's ID is returned unless an identity path below replaces it; with a null
            // ID the result starts empty.
            if (entity.ID != null)
            {
                returnValue = entity.ID.ToString();
            }
            sb = new SQLBuilder(DbHelper, Identity, ReturnId);
            sb.BeginInsert(CurrentTableName, PrimaryKey);
            // Without Identity the caller's ID is written as the key and returning an id is
            // switched off.
            if (!Identity)
            {
                sb.ReturnId = false;
                sb.SetValue(PrimaryKey, entity.ID);
            }
            else if (!ReturnId && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                // The sequence name is "SEQ_" plus the upper-cased table name, so a table
                // "pic_scan" gives SEQ_PIC_SCAN.NEXTVAL on Oracle and NEXT VALUE FOR SEQ_PIC_SCAN
                // on DB2.
                if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                {
                    sb.SetFormula(PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                }
                if (DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    sb.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                }
            }
            else if (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2)
            {
                // With Identity and ReturnId both on, Oracle and DB2 take the key from the
                // sequence manager, write it and return it. On other databases with Identity no
                // key column is set, so the database assigns it.
                returnValue = new BaseSequenceManager(DbHelper).Increment(CurrentTableName);
                sb.SetValue(PrimaryKey, returnValue);
            }

            // The data columns are added after any key value, so one insert carries the key and
            // all eighteen fields.
            SetObject(sb, entity);
			
            // Only here does the result come from EndInsert; every other path returns the ID
            // string set earlier.
            if (Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                returnValue = sb.EndInsert().ToString();
            }
            else
            {
                sb.EndInsert();
            }

            return returnValue;
        }
		
		/// <summary>
        /// 根据实体更新一条记录
        /// </summary>
        /// <param name="entity">业务对象</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public int UpdateObject(DRARELOR_PIC_SCANEntity entity) 
        {

            SQLBuilder sb;
            sb = new SQLBuilder(DbHelper);
            sb.BeginUpdate(CurrentTableName);
            SetObject(sb, entity);
            // Every column from SetObject is overwritten, including those the entity leaves null,
            // on the row whose key matches entity.ID.
            sb.SetWhere(PrimaryKey, entity.ID);
			
			return sb.EndUpdate();
        }


        /// <summary>
        /// 设置实体字段值的内部方法
        /// </summary>
		/// <param name="sb">SQLBuilder对象</param>
		/// <param name="entity">业务对象</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void SetObject(SQLBuilder sb, DRARELOR_PIC_SCANEntity entity)
		{
			// Shared by insert and update, so a column added here goes into both; the key column
			// is never set here.
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldPHONE, entity.PHONE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldBILL_CODE, entity.BILL_CODE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldSCAN_DATE, entity.SCAN_DATE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldBL_SIGN, entity.BL_SIGN);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldLOCK_DATE, entity.LOCK_DATE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldMAN, entity.MAN);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldPDA_CODE, entity.PDA_CODE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldREGISTER_DATE, entity.REGISTER_DATE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldSAVE_POS, entity.SAVE_POS);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldMAN_CODE, entity.MAN_CODE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldDATA_FROM, entity.DATA_FROM);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldBL_LOCK, entity.BL_LOCK);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldPIC_TYPE, entity.PIC_TYPE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldSCAN_SITE_ID, entity.SCAN_SITE_ID);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldSCAN_SITE, entity.SCAN_SITE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldCOMPUTER_ID, entity.COMPUTER_ID);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldLOCK_USER, entity.LOCK_USER);
		}
		

        /// <summary>
        /// 根据主键Id删除数据
        /// </summary>
        /// <param name="id">主键Id</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public int Delete(string id)
        {
            // Removes rows whose key column equals id and returns the count the base Delete gives
            // back.
            return Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
		
	}
}
