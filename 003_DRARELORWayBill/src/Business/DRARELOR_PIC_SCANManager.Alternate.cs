using System;
using System.Collections.Generic;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;
using DRARELOR.WayBill.Model;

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
			if (dbHelper == null)
			{
				dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
			}
			// A table name already set, such as by a derived class, is kept.
			if (string.IsNullOrEmpty(CurrentTableName))
			{
                CurrentTableName = DRARELOR.WayBill.Model.DRARELOR_PIC_SCANEntity.TableName;		// 这个表的名称
			}
			//添加当前类所使用的主键
			PrimaryKey = "ID";
				
		}
		
		/// <summary>
        /// 构造函数（指定表名）
		/// </summary>
		/// <param name="tableName">表名（默认为ZTO_PIC_SCANEntity.TableName)</param>
		public DRARELOR_PIC_SCANManager(string tableName)
			: this()
		{
		    // This overload chains to the parameterless constructor for dbHelper and PrimaryKey,
		    // then sets the table name.
		    CurrentTableName = tableName;
		}

		#region 公共方法 覆盖扩展方法...

		#region public string Add(DRARELOR.WayBill.Model.DRARELOR_PIC_SCANEntity entity, bool identity = false, bool returnId = false)
        /// <summary>
        /// 添加新数据(DRARELOR_PIC_SCANEntity)
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="identity">是否使用标识列:缺省不使用</param>
        /// <param name="returnId">是否返回Id值</param>
        public string Add(DRARELOR.WayBill.Model.DRARELOR_PIC_SCANEntity entity, bool identity = false, bool returnId = false)
		{
            //设置是否使用标识列
            this.Identity = identity;
            //对于标识列设置是否返回Id值
            this.ReturnId = returnId;

			return AddObject(entity);
		}
        #endregion

		#region public int Update(DRARELOR.WayBill.Model.DRARELOR_PIC_SCANEntity entity)
        /// <summary>
        /// 更新数据(DRARELOR_PIC_SCANEntity)
        /// </summary>
        /// <param name="entity">实体类</param>
		public int Update(DRARELOR.WayBill.Model.DRARELOR_PIC_SCANEntity entity)
		{
			return UpdateObject(entity);
		}
		#endregion
		#region public DRARELOR.WayBill.Model.DRARELOR_PIC_SCANEntity GetObject(string id)
		/// <summary>
        /// 获取一条实体类数据(DRARELOR_PIC_SCANEntity)
		/// </summary>
		/// <param name="id">主键</param>
		public DRARELOR.WayBill.Model.DRARELOR_PIC_SCANEntity GetObject(string id)
		{
			// Lookup is by the primary key column; a missing row goes to Create with an empty
			// table.
			return DotNet.Model.BaseEntity.Create<DRARELOR.WayBill.Model.DRARELOR_PIC_SCANEntity>(GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id)));
		}
		#endregion
		#region public string AddObject(DRARELOR.WayBill.Model.DRARELOR_PIC_SCANEntity entity)
		/// <summary>
		/// 添加新数据(DRARELOR_PIC_SCANEntity)
		/// </summary>
		/// <param name="entity">实体类</param>
		public string AddObject(DRARELOR.WayBill.Model.DRARELOR_PIC_SCANEntity entity)
		{
            string returnValue = string.Empty;
            // A non-null ID is returned as the key when no identity branch below replaces it; with
            // a null ID the result stays empty unless an identity path below supplies one.
            if (entity.ID != null)
            {
                //使用指定的Id值
                returnValue = entity.ID.ToString();
            }

            //设置插入SQL语句
            SQLBuilder sb = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);

			sb.BeginInsert(this.CurrentTableName, this.PrimaryKey);

            #region 生成主键
            // Without identity the caller owns the key: entity.ID is inserted as given and nothing
            // is read back.
            if (this.Identity == false)
            {
                //已指定主键，不需要返回主键
                sb.ReturnId = false;
                sb.SetValue(this.PrimaryKey, entity.ID);
            }
            else
            {
                // Sequence formulas are used only when an identity key is wanted but not returned;
                // asking for the Id on Oracle or DB2 falls to the else branch, which fetches the
                // next sequence value and writes it.
                if (!this.ReturnId && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    //类型1：使用序列生成主键（如果使用Oracle，取出序列生成数据库主键)
                    if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        // The sequence name is "SEQ_" plus the upper-cased table name, so for
                        // table pic_scan the key becomes SEQ_PIC_SCAN.NEXTVAL; a renamed table
                        // needs a matching sequence.
                        sb.SetFormula(this.PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    //类型2：使用DB2序列生成主键
                    if (DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sb.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else
                {
                    // For SqlServer or Access with identity on, no key column is set here, leaving
                    // the database to generate it.
                    if (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        // The key is taken from the sequence manager, written and returned.
                        string sequence = new BaseSequenceManager(this.DbHelper).Increment(this.CurrentTableName);
                        sb.SetValue(this.PrimaryKey, sequence);
                        returnValue = sequence;
                    }
                }
            }
            #endregion

			#region 添加数据...
			// Field values are set after the key so the key column is placed first in the insert.
			SetObject(sb, entity);
			#endregion

			// Only on SqlServer or Access with identity is EndInsert's result taken as the new
			// key; on other databases it is ignored and the earlier ID string is returned.
			if (this.Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
			{
			    int id = sb.EndInsert();
				returnValue = id.ToString(); 
			}
			else
			{
			    sb.EndInsert();
			}
			return returnValue;
		}
		#endregion
		
		#region public int UpdateObject(DRARELOR.WayBill.Model.DRARELOR_PIC_SCANEntity entity)
		/// <summary>
		/// 更新数据(DRARELOR_PIC_SCANEntity)
		/// </summary>
		/// <param name="entity">实体类</param>
		public int UpdateObject(DRARELOR.WayBill.Model.DRARELOR_PIC_SCANEntity entity)
		{
			int returnValue = 0;

			SQLBuilder sb = new SQLBuilder(this.DbHelper);

			#region 更新数据...
			sb.BeginUpdate(this.CurrentTableName);

			SetObject(sb, entity);
            
			// The ID is set only as the WHERE condition, never as a column, so an update cannot
			// change the key; a null or unmatched ID updates nothing and returns 0.
			sb.SetWhere(this.PrimaryKey, entity.ID, null, " AND ");
			#endregion

			returnValue = sb.EndUpdate();

			return returnValue;
		}
		#endregion

		#region private void SetObject(SQLBuilder sb, DRARELOR.WayBill.Model.DRARELOR_PIC_SCANEntity entity)
		/// <summary>
		/// 设置字段值(DRARELOR_PIC_SCANEntity)
		/// </summary>
		/// <param name="sb">SQL语句生成器</param>
		/// <param name="entity">实体类</param>
		private void SetObject(SQLBuilder sb, DRARELOR.WayBill.Model.DRARELOR_PIC_SCANEntity entity)
		{
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldCOMPUTER_ID, entity.COMPUTER_ID);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldSCAN_SITE, entity.SCAN_SITE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldCUSTOMER_NAME, entity.CUSTOMER_NAME);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldBL_LOCK, entity.BL_LOCK);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldMAN, entity.MAN);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldLOCK_DATE, entity.LOCK_DATE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldMAN_CODE, entity.MAN_CODE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldBILL_CODE, entity.BILL_CODE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldLOCK_USER, entity.LOCK_USER);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldBL_SIGN, entity.BL_SIGN);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldPDA_CODE, entity.PDA_CODE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldSCAN_DATE, entity.SCAN_DATE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldSCAN_SITE_ID, entity.SCAN_SITE_ID);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldDATA_FROM, entity.DATA_FROM);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldPIC_TYPE, entity.PIC_TYPE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldPHONE, entity.PHONE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldREGISTER_DATE, entity.REGISTER_DATE);
			sb.SetValue(DRARELOR_PIC_SCANEntity.FieldSAVE_POS, entity.SAVE_POS);
		}
		#endregion
		
		#region public int Delete(string id)
		/// <summary>
		/// 删除指定Id的数据(DRARELOR_PIC_SCANEntity)
		/// </summary>
		/// <param name="id">主键</param>
		public int Delete(string id)
		{
			// Deletion is by primary key only, returning the affected row count from the base
			// class.
			return base.Delete(new KeyValuePair<string, object>(this.PrimaryKey, id));
		}
		#endregion
		
		#endregion
	}
}
