/*
 * Builds and runs insert, update, select-by-key and delete commands for ITEMSGOODSTYPE records,
 * using SQLBuilder and the inherited BaseManager helpers. The constructor fixes the database
 * helper, the table name and the "ID" key column, which every later command relies on. Add stores
 * the Identity and ReturnId flags on the instance, and AddObject reads them to decide how the
 * primary key is produced and what is returned. AddObject and UpdateObject share SetValue for the
 * data columns, and each one stamps audit columns from UserInfo and the database clock.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Business
{
    public class ITEMSGOODSTYPEManager : BaseManager, IBaseManager
    {
        #region 构造函数
        public ITEMSGOODSTYPEManager()
        {
            // A helper already supplied by the base class is kept; otherwise one is created from
            // the user-center database type and connection settings.
            if ( dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterDbConnection);
            }

            // The entity's table name is only a default, so the string overload can replace it
            // after this constructor runs.
            if ( string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.TableName;
            }
            // GetObject, the WHERE clause in UpdateObject and Delete all match rows on this
            // column.
            PrimaryKey = "ID";
        }

        /// <summary>
        /// This overload chains to the default constructor for the primary key and database helper,
        /// then sets the given table name.
        /// </summary>
        public ITEMSGOODSTYPEManager(string tableName):this()
        {
            CurrentTableName = tableName;
        }
        #endregion


        #region 添加方法 Add
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity">对象实体Model</param>
        /// <param name="identity">自增索引</param>
        /// <param name="returnId">是否返回自增结果</param>
        /// <returns>返回主键</returns>
        public string Add(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity entity, bool identity = false, bool returnId = false)
        {
            // These flags stay on the instance, so a later direct call to AddObject uses whatever
            // values were last set here.
            Identity = identity;
            ReturnId = returnId;
            return this.AddObject(entity);
        }
        #endregion

        #region 更新方法 Update
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">对象实体Model</param>
        public int Update(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity entity)
        {
            return this.UpdateObject(entity);
        }
        #endregion

        #region 获取单体对象 GetObject
        /// <summary>
        /// 获取单体对象
        /// </summary>
        /// <param name="id">对象主键</param>
        /// <returns>对象实体Model</returns>
        public DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity GetObject(string id)
        {
            // The table is filtered on primary key equals id, and BaseEntity.Create maps the
            // resulting DataTable onto a new entity.
            return BaseEntity.Create<DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity>(this.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id)));
        }
        #endregion

        #region 添加方法 AddObject
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity">对象实体Model</param>
        /// <returns>返回主键</returns>
        public string AddObject(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity entity)
        {
            string result = string.Empty;
            // 获取数据自动计算排序码
            Decimal? orderCode = entity.SortCode;
            // A null or zero SortCode is replaced by the next table sequence value. That value is
            // parsed as an int, so a non-numeric sequence result throws a FormatException.
            if (orderCode == null || orderCode == 0)
            {
                // 采用序列自动增加
                result = new BaseSequenceManager(this.dbHelper, Identity).Increment(this.CurrentTableName);
                entity.SortCode = int.Parse(result);
            }
            // By default the caller gets back the entity's own ID. The branches below replace this
            // only for identity inserts.
            result = entity.ID.ToString();
            SQLBuilder sb = new SQLBuilder(this.dbHelper, Identity, ReturnId);
            sb.BeginInsert(this.CurrentTableName, this.PrimaryKey);
            // With Identity off, the caller's ID is written as the key and the builder is told not
            // to return a generated one.
            if (!Identity)
            {
                // 采用指定的主键
                sb.ReturnId = false;
                sb.SetValue(this.PrimaryKey, entity.ID);
            }
            else
            {
                // With Identity on, ReturnId off and Oracle or DB2, the key is computed inside the
                // INSERT from a sequence expression. For example, table "items" yields
                // SEQ_ITEMS.NEXTVAL on Oracle. entity.ID is not assigned in this branch.
                if (!ReturnId && (this.dbHelper.CurrentDbType == CurrentDbType.Oracle || this.dbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (this.dbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        // 系统自动增加主键的值
                        sb.SetFormula(PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.dbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sb.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else if (this.dbHelper.CurrentDbType == CurrentDbType.Oracle || this.dbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    // 采用序列自动增加
                    BaseSequenceManager seqManager = new BaseSequenceManager(this.dbHelper);
                    entity.ID = int.Parse(seqManager.Increment(this.CurrentTableName));
                    sb.SetValue(this.PrimaryKey, entity.ID);
                }
            }

            // 对象赋值
            SetValue(sb, entity);
            // The user id and name columns are written only when UserInfo is set. The creation and
            // modification times are always set from the database's current time.
            if (UserInfo != null)
            {
                sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldCreateUserId, this.UserInfo.Id);
                sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldCreateBy, this.UserInfo.RealName);
            }
            sb.SetDBNow(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldCreateOn);
            if (UserInfo != null)
            {
                sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldModifiedUserId, this.UserInfo.Id);
                sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldModifiedBy, this.UserInfo.RealName);
            }
            sb.SetDBNow(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldModifiedOn);
            // Only for identity inserts on SQL Server or Access does the value returned by
            // EndInsert become the result.
            if (Identity && (this.dbHelper.CurrentDbType == CurrentDbType.SqlServer || this.dbHelper.CurrentDbType == CurrentDbType.Access))
            {
                // 返回自增的主键
                result = sb.EndInsert().ToString();
            }
            else
            {
                sb.EndInsert();
            }
            // Oracle and DB2 identity inserts report entity.ID, which the sequence branch above
            // has already filled in when ReturnId is on.
            if (Identity && (this.dbHelper.CurrentDbType == CurrentDbType.Oracle || this.dbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                return entity.ID.ToString();
            }
            return result;
        }
        #endregion

        #region 更新方法 UpdateObject 
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">对象实体Model</param>
        public int UpdateObject(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity entity)
        {
            // No identity flags are passed, because an update never generates a key.
            SQLBuilder sb = new SQLBuilder(this.dbHelper);
            sb.BeginUpdate(CurrentTableName);
            // 对象赋值
            SetValue(sb, entity);
            // Only the modification audit columns are stamped on update. The creation columns keep
            // their stored values.
            if (UserInfo != null)
            {
                sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldModifiedUserId, this.UserInfo.Id);
                sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldModifiedBy, this.UserInfo.RealName);
            }
            sb.SetDBNow(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldModifiedOn);
            // Exactly the row whose key equals entity.ID is targeted, and the integer returned by
            // EndUpdate is passed back to the caller.
            sb.SetWhere(this.PrimaryKey, entity.ID);
            return sb.EndUpdate();
        }
        #endregion

        #region 对象赋值 SetValue(SQLBuilder sb, DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity entity)
        /// <summary>
        /// 对象赋值
        /// </summary>
        /// <param name="sb">更新命令字</param>
        /// <param name="entity">对象实体Model</param>
        private void SetValue(SQLBuilder sb, DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity entity)
        {
            // Insert and update share this column list, so a new data column added here is written
            // by both. The key and audit columns are set by the callers, not here.
            sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldITEMCODE, entity.ITEMCODE);
            sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldITEMNAME, entity.ITEMNAME);
            sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldITEMVALUE, entity.ITEMVALUE);
            sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldDESCRIPTION, entity.DESCRIPTION);
            sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldISPUBLIC, entity.ISPUBLIC);
            sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldALLOWEDIT, entity.ALLOWEDIT);
            sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldALLOWDELETE, entity.ALLOWDELETE);
            sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldPARENTID, entity.PARENTID);
            sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldEnabled, entity.Enabled);
            sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldSortCode, entity.SortCode);
            sb.SetValue(DRARELOR.WayBill.Model.ITEMSGOODSTYPEEntity.FieldDeletionStateCode, entity.DeletionStateCode);
        }
        #endregion

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">对象主键</param>
        /// <returns>影响的行数</returns>
        public int Delete(string id)
        {
            // The inherited Delete removes rows whose primary key column equals the given id.
            return base.Delete(new KeyValuePair<string, object>(this.PrimaryKey, id));
        }
    }
}
