/*
 * Reads and writes goods-payment setting rows, each holding send and receive province and city
 * names and ids, a goods category, a payment amount and a deletion state code, through a
 * SQLBuilder bound to the manager's DbHelper. Add and Update store their flags in shared instance
 * state and pass through to AddObject and UpdateObject. Both call AddEntityObject for the business
 * columns and then stamp audit fields from UserInfo when it is set. How AddObject fills and
 * returns the key depends on the Identity flag, the ReturnId flag and the database type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.Model;
using DRARELOR.WayBill.Model;
namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// BASE_GOODSPAYMENT_SETTING
    /// </summary>
    public class BASE_GOODSPAYMENT_SETTINGManager : BaseManager, IBaseManager
    {
        #region 构造函数
        /// <summary>
        /// Each default is applied only if the base constructor left the value unset, so a table
        /// name or helper that is already configured is kept; the key column is always named ID.
        /// </summary>
        public BASE_GOODSPAYMENT_SETTINGManager():base()
        {
        	if (String.IsNullOrEmpty(CurrentTableName))
        	{
        	    CurrentTableName = BASE_GOODSPAYMENT_SETTINGEntity.TableName;
        	}
             if (this.DbHelper==null)
                this.DbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterDbConnection);
             PrimaryKey = "ID";
        }
        
        /// <summary>
        /// This overload chains to the default constructor for the key column and database helper,
        /// then sets the given table name.
        /// </summary>
        public BASE_GOODSPAYMENT_SETTINGManager(string tableName):this()
        {
            CurrentTableName = tableName;
         }
        #endregion
        
        #region 公开方法

        #region public string Add(BASE_GOODSPAYMENT_SETTINGEntity entity, bool identity = false, bool returnId = false)
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="identity">主键是否是自动增长.如果为能自动增长，设为<c>true</c>, 不能自动增长，设为<c>false</c></param>
        /// <param name="returnId">是否返回保存后产生的ID</param>
        /// <returns></returns>
        public string Add(BASE_GOODSPAYMENT_SETTINGEntity entity, bool identity = false, bool returnId = false)
        {
            // These flags stay on the manager, so later direct AddObject calls on the same
            // instance reuse them.
            Identity = identity;
            ReturnId = returnId;
            return AddObject(entity);
        }
        #endregion

        #region public int Update(BASE_GOODSPAYMENT_SETTINGEntity entity)
        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns></returns>
        public int Update(BASE_GOODSPAYMENT_SETTINGEntity entity)
        {
            return UpdateObject(entity);
        }
        #endregion

        #region public BASE_GOODSPAYMENT_SETTINGEntity GetObject(string id)
        /// <summary>
        /// 获取实体对象
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns></returns>
        public BASE_GOODSPAYMENT_SETTINGEntity GetObject(string id)
        {
            // Filters on the key column with the given id and turns the resulting table into an
            // entity through BaseEntity.Create.
            DataTable dt = this.GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id), 0, null);
            return BaseEntity.Create<BASE_GOODSPAYMENT_SETTINGEntity>(dt);
        }
        #endregion

        #region public string AddObject(BASE_GOODSPAYMENT_SETTINGEntity entity)
        /// <summary>
        /// 增加实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>结果</returns>
        public string AddObject(BASE_GOODSPAYMENT_SETTINGEntity entity)
        {
            string result = string.Empty;
            // The default result is the caller's ID, so with Identity false and ID 42 the method
            // returns "42".
            result = entity.ID.ToString();
            SQLBuilder sb = new SQLBuilder(this.DbHelper, Identity, ReturnId);
            sb.BeginInsert(CurrentTableName, PrimaryKey);
            if (Identity == false)
            {
                // The caller supplies the key, so no generated id is requested, whatever was
                // passed to the builder's constructor.
                sb.ReturnId = false;
                sb.SetValue(PrimaryKey, entity.ID);
            }
            else
            {
                // For Oracle and DB2 with no id requested back, the key comes from a sequence
                // named SEQ_ plus the upper-cased table name, so the sequence must exist under
                // that exact name.
                if (!ReturnId && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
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
                    BaseSequenceManager bsm = new BaseSequenceManager(this.DbHelper);
                    result = bsm.Increment(CurrentTableName);
                    sb.SetValue(PrimaryKey, result);
                }
            }

            AddEntityObject(sb, entity);

            // The creator fields are filled only when a user is known, but the creation time is
            // always set.
            if(UserInfo != null)
            {
                sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateUserId, UserInfo.Id);
                sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateBy, UserInfo.RealName);
            }
            // The database's current time is used, so timestamps match the server clock.
            sb.SetDBNow(BASE_GOODSPAYMENT_SETTINGEntity.FieldCreateOn);

            if(UserInfo != null)
            {
                sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedUserId, UserInfo.Id);
                sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedBy, UserInfo.RealName);
            }
            sb.SetDBNow(BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedOn);

            // Only SQL Server and Access with Identity return the value EndInsert yields; every
            // other path returns the entity's ID unchanged.
            if (Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                result = sb.EndInsert().ToString();
            }
            else
            {
                sb.EndInsert();
            }

            return result;
        }
        #endregion

        #region public int UpdateObject(BASE_GOODSPAYMENT_SETTINGEntity entity)
        /// <summary>
        /// 更新传入对象中的数据到数据库中对应的记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>结果 大于0表示有更新数据成功,小于等于0时表示更新数据失败或是无更新数据</returns>
        public int UpdateObject(BASE_GOODSPAYMENT_SETTINGEntity entity)
        {
            //创建一个SQLBuilder对象
	        SQLBuilder sb = null;
            {
             sb = new SQLBuilder(this.DbHelper);
            }
	        sb.BeginUpdate(CurrentTableName);
             
             // All mapped columns are overwritten from the entity, so any field left unset on it
             // is written as it stands.
             AddEntityObject(sb, entity);
             
             // The creation fields are never touched on update, so the original creator and time
             // are kept.
             if(UserInfo != null)
             {
             sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedUserId, UserInfo.Id);
             }
             if(UserInfo != null)
             {
             sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedBy, UserInfo.RealName);
             }
             sb.SetDBNow(BASE_GOODSPAYMENT_SETTINGEntity.FieldModifiedOn);
             
             // The row is matched only by the key, so an entity whose ID does not exist updates
             // nothing and the result is 0 or less.
             sb.SetWhere(PrimaryKey, entity.ID, null, " AND ");
	 
             return sb.EndUpdate();
        }
        #endregion
        
        #region private void AddEntityObject(SQLBuilder sb, BASE_GOODSPAYMENT_SETTINGEntity entity)
        /// <summary>
        /// 增加实体对象
        /// </summary>
        /// <param name="sb">sql拼接的命令</param>
        /// <param name="entity">把对象里的值变成参数</param>
        private void AddEntityObject(SQLBuilder sb, BASE_GOODSPAYMENT_SETTINGEntity entity) 
        {
		
	        // This shared list is the single mapping between entity properties and columns for
	        // both insert and update; a new column needs adding here to be saved.
	        sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_CITY,entity.RECEIVE_CITY);
	
	        sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_CITY_ID,entity.RECEIVE_CITY_ID);

            sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_PRO_ID,entity.RECEIVE_PRO_ID);
	
	        sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_CITY_ID,entity.SEND_CITY_ID);

            sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldRECEIVE_PROVINCE,entity.RECEIVE_PROVINCE);
	
	        sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldGOODS_CATEGORY,entity.GOODS_CATEGORY);
	
	        sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_PROVINCE,entity.SEND_PROVINCE);

            sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_CITY,entity.SEND_CITY);
	
	        sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldGOODSPAYMENT,entity.GOODSPAYMENT);
	
	        sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldSEND_PRO_ID,entity.SEND_PRO_ID);
	
	        // The deletion state code is written like any other field, so a soft-delete flag set
	        // on the entity is saved by both Add and Update.
	        sb.SetValue(BASE_GOODSPAYMENT_SETTINGEntity.FieldDeletionStateCode,entity.DeletionStateCode);
        }
        #endregion
        
        #region public int Delete(string id)
        /// <summary>
        /// 根据主键删除记录
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>结果 大于0表示有更新数据成功,小于等于0时表示更新数据失败或是无更新数据</returns>
        public int Delete(string id)
        {
            // The id is wrapped as a single key-equals condition and handed to the base Delete,
            // which takes an array of conditions.
            return Delete(new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(PrimaryKey, id) });
        }
        #endregion
        
        #endregion
    }
}
