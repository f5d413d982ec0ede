/*
 * Adds, updates, reads and deletes goods-type rows through the BaseManager base class, building
 * insert and update statements with SQLBuilder. Add stores the Identity and ReturnId flags on the
 * manager, and AddObject reads them to decide how the primary key is filled and what is returned.
 * So a direct call to AddObject uses whichever flags were last set. AddObject and UpdateObject
 * share BindInfo for the data columns, then add audit columns themselves. GetObject and Delete
 * filter on the primary key through base-class queries.
 */
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Data.Common;
using DRARELOR.WayBill.Model;
namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// ITEMSGOODSTYPEManager
    /// </summary>
    public class ITEMSGOODSTYPEManager : BaseManager, IBaseManager
    {
        #region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
        public ITEMSGOODSTYPEManager()
            : base()
		{
            // A helper is created here only if the base constructor left none, using the
            // user-center database type and connection.
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterDbConnection);
            }

			// An existing table name is kept; the entity's default table name is used only when
			// none is set.
			if (string.IsNullOrEmpty(this.CurrentTableName))
			{
                CurrentTableName = DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.TableName;
			}

            PrimaryKey = "ID";
		}

        /// <summary>
        /// Chains to the default constructor for dbHelper and PrimaryKey, then sets the table
        /// name.
        /// </summary>
        public ITEMSGOODSTYPEManager(string tableName)
            : this()
        {
            CurrentTableName = tableName;
        }

        #endregion

        #region 实现IBaseManager接口方法

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="identity">是否是自增ID,默认不是自增ID：false，如果是自增ID则值为：true</param>
        /// <param name="returnId">是否返回自增ID,默认不返回自增ID：false，如果要返回自增ID则值为：true</param>
        /// <returns>返回自增ID或主键ID</returns>
        public string Add(ITEMSGOODSTYPEEntity entity, bool identity = false, bool returnId = false)
        {
            // These flags live on the manager instance and are read later by AddObject.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }
         
        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>影响行数</returns>
        public int Update(ITEMSGOODSTYPEEntity entity)
        {
            return this.UpdateObject(entity);
        }

        /// <summary>
        /// 获取一个对象实体，自定义
        /// </summary>
		/// <param name="id">对象实体</param>
        public ITEMSGOODSTYPEEntity GetObject(string id)
		{
            // Queries rows whose primary key equals id and builds the entity from the resulting
            // table with BaseEntity.Create.
            return BaseEntity.Create<ITEMSGOODSTYPEEntity>(this.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id), 0, null));
	    }

        #endregion

        #region 扩展方法

        /// <summary>
        /// 增加数据操作
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>返回主键</returns>
        public string AddObject(ITEMSGOODSTYPEEntity entity)
        {
            string result = string.Empty;
            // A null or zero SortCode is taken from the table's sequence; for example, a sequence
            // result of "17" gives SortCode 17. int.Parse throws if the result is not numeric.
            if (entity.SortCode == null || entity.SortCode == 0)
            {
                result = new BaseSequenceManager(this.DbHelper, this.Identity).Increment(this.CurrentTableName);
                entity.SortCode = int.Parse(result);
            }
            // Returned by default, and replaced only for identity inserts on SqlServer or Access.
            result = entity.ID.ToString();

            SQLBuilder sb = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sb.BeginInsert(this.CurrentTableName, PrimaryKey);
            // 主键不是自增
            if (!this.Identity)
            {
                // Without identity, the caller's ID is written as the key, and the builder is told
                // not to fetch one back.
                sb.ReturnId = false;
                sb.SetValue(PrimaryKey, entity.ID);
            }
            else
            {
                // On Oracle or DB2 with no ID wanted back, the key comes from a database sequence
                // inside the insert itself, so entity.ID is not changed. For a table named items
                // the formula is SEQ_ITEMS.NEXTVAL.
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    // 判断数据库类型
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sb.SetFormula(PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    // 判断数据库类型
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sb.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    // When an ID is wanted back on Oracle or DB2, the key is drawn from the
                    // sequence first, so it is known before the insert and can be returned. Other
                    // database types leave the key out for the database to generate.
                    entity.ID = int.Parse(new BaseSequenceManager(this.DbHelper).Increment(this.CurrentTableName));
                    sb.SetValue(PrimaryKey, entity.ID);
                }
            }

            BindInfo(sb, entity);
            // Creator columns are filled only when user info is present, while the timestamps
            // always use the database clock.
            if (this.UserInfo != null)
            {
                sb.SetValue(ITEMSGOODSTYPEEntity.FieldCreateUserId, this.UserInfo.Id);
                sb.SetValue(ITEMSGOODSTYPEEntity.FieldCreateBy, this.UserInfo.RealName);
            }
            sb.SetDBNow(ITEMSGOODSTYPEEntity.FieldCreateOn);
            if (this.UserInfo != null)
            {
                sb.SetValue(ITEMSGOODSTYPEEntity.FieldModifiedUserId, this.UserInfo.Id);
                sb.SetValue(ITEMSGOODSTYPEEntity.FieldModifiedBy, this.UserInfo.RealName);
            }
            sb.SetDBNow(ITEMSGOODSTYPEEntity.FieldModifiedOn);

            // For SqlServer or Access identity inserts, the value returned by EndInsert becomes
            // the result.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                result = sb.EndInsert().ToString();
            }
            else
            {
                sb.EndInsert();
            }
            // Oracle and DB2 identity inserts return entity.ID instead of the insert result.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                return entity.ID.ToString();
            }
            return result;
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>影响行数</returns>
        public int UpdateObject(ITEMSGOODSTYPEEntity entity)
        {
            // The builder is created without identity flags, since updates never generate keys.
            SQLBuilder sb = new SQLBuilder(this.DbHelper);
            sb.BeginUpdate(this.CurrentTableName);
            BindInfo(sb, entity);
            // Only the modifier columns are set, so the creator columns of the row stay as they
            // were.
            if (this.UserInfo != null)
            {
                sb.SetValue(ITEMSGOODSTYPEEntity.FieldModifiedUserId, this.UserInfo.Id);
				sb.SetValue(ITEMSGOODSTYPEEntity.FieldModifiedBy, this.UserInfo.RealName);
            }
        
            sb.SetDBNow(ITEMSGOODSTYPEEntity.FieldModifiedOn);

            // The update targets the row whose primary key equals entity.ID, and it returns 0 when
            // no row matches.
            sb.SetWhere(PrimaryKey, (entity as ITEMSGOODSTYPEEntity).ID);
            return sb.EndUpdate();
        }

        /// <summary>
        /// 绑定实体
        /// </summary>
        /// <param name="sb">SQL构造器</param>
        /// <param name="entity">实体对象</param>
        private void BindInfo(SQLBuilder sb, ITEMSGOODSTYPEEntity entity)
        {
            // Every data column is written, including nulls, so an update replaces all these
            // columns with the entity's current values.
            sb.SetValue(ITEMSGOODSTYPEEntity.FieldISPUBLIC, entity.ISPUBLIC);
            sb.SetValue(ITEMSGOODSTYPEEntity.FieldALLOWDELETE, entity.ALLOWDELETE);
            sb.SetValue(ITEMSGOODSTYPEEntity.FieldDESCRIPTION, entity.DESCRIPTION);
            sb.SetValue(ITEMSGOODSTYPEEntity.FieldEnabled, entity.Enabled);
            sb.SetValue(ITEMSGOODSTYPEEntity.FieldITEMNAME, entity.ITEMNAME);
            sb.SetValue(ITEMSGOODSTYPEEntity.FieldITEMCODE, entity.ITEMCODE);
            sb.SetValue(ITEMSGOODSTYPEEntity.FieldALLOWEDIT, entity.ALLOWEDIT);
            sb.SetValue(ITEMSGOODSTYPEEntity.FieldITEMVALUE, entity.ITEMVALUE);

            sb.SetValue(ITEMSGOODSTYPEEntity.FieldDeletionStateCode, entity.DeletionStateCode);
			
			sb.SetValue(ITEMSGOODSTYPEEntity.FieldSortCode, entity.SortCode);
			sb.SetValue(ITEMSGOODSTYPEEntity.FieldPARENTID, entity.PARENTID);
        }
        #endregion
		
        #region 删除数据操作
        /// <summary>
        /// 删除数据操作
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>影响行数</returns>
        public int Delete(string id)
        {
            // Deletes rows matching the primary key through the base class and returns the
            // affected row count.
            return base.Delete(new KeyValuePair<string, object>(PrimaryKey, id));
		}
	    #endregion 
    }
}
