/*
 * Stores and reads truck tare records in two ways. The constructors and the Add, Update, GetObject
 * and Delete methods use one of two databases: the business database from BaseSystemInfo, or an
 * IDbHelper passed in. They act on CurrentTableName, keyed by Id. Add stores the Identity and
 * ReturnId flags on the instance before AddObject reads them, and AddObject and UpdateObject both
 * fill columns through the shared SetObject. The remaining methods ignore that instance state.
 * Each opens a new BaseManager on the SQLite connection from DrarelorDataBaseUtil, for the tare
 * entity's table, to list rows, delete or read them by id, or mark them as uploaded.
 */
using DotNet.Business;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using DRARELOR.TruckWeight.Model;
using DRARELOR.TruckWeight.Utilities;

namespace DRARELOR.TruckWeight.Business
{
    /// <summary>
    /// The base members Identity, ReturnId, DbHelper, UserInfo, PrimaryKey and CurrentTableName
    /// hold the state that the constructors set and that the insert and update methods read.
    /// </summary>
    public class DrarelorTruckTareManager : BaseManager,IBaseManager
    {
        #region 平台自动生成代码请勿修改
        /// <summary>
        /// Default constructor. Only this constructor sets PrimaryKey. The overloads, the single
        /// tableName one included, chain through this() and inherit it.
        /// </summary>
        public DrarelorTruckTareManager()
        {
            // This body runs before any overload's own body. The IDbHelper overloads therefore
            // first get this default helper and then replace it with the one they were given.
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, DotNet.Utilities.BaseSystemInfo.BusinessDbConnection);
            }

            // Falls back to the tare entity's table name. The tableName overloads overwrite it
            // after this() returns.
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DrarelorTruckTareEntity.TableName;
            }

            PrimaryKey = "Id";
        }

        public DrarelorTruckTareManager(string tableName)
            : this()
        {
            CurrentTableName = tableName;
        }

        public DrarelorTruckTareManager(IDbHelper dbHelper)
            : this()
        {
            this.DbHelper = dbHelper;
        }

        public DrarelorTruckTareManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        public DrarelorTruckTareManager(BaseUserInfo userInfo, string tableName)
            : this(userInfo)
        {
            CurrentTableName = tableName;
        }

        public DrarelorTruckTareManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        public DrarelorTruckTareManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            CurrentTableName = tableName;
        }

        #region public string Add(DrarelorTruckTareEntity entity, bool identity = false, bool returnId = false)
        /// <summary>
        /// 添加一条Sys_DrarelorTruckTare记录
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="identity"></param>
        /// <param name="returnId"></param>
        /// <returns></returns>
        public string Add(DrarelorTruckTareEntity entity, bool identity = false, bool returnId = false)
        {
            // Both flags stay on the instance after this call, so a later direct AddObject on the
            // same manager reuses them.
            this.Identity = identity;
            this.ReturnId = returnId;
            return AddObject(entity);
        }

        #endregion

        #region public int Update(DrarelorTruckTareEntity entity)
        /// <summary>
        /// 修改一条Sys_DrarelorTruckTare记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(DrarelorTruckTareEntity entity)
        {
            return UpdateObject(entity);
        }
        #endregion

        #region public DrarelorTruckTareEntity GetObject(string id)
        /// <summary>
        /// 获取Sys_DrarelorTruckTare实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DrarelorTruckTareEntity GetObject(string id)
        {
            // Selects rows whose primary key equals id and lets BaseEntity.Create turn the
            // returned table into the entity.
            return DotNet.Model.BaseEntity.Create<DrarelorTruckTareEntity>(GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id)));
        }
        #endregion

        #region public string AddObject(DrarelorTruckTareEntity entity)
        /// <summary>
        /// 增加一实体对象
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public string AddObject(DrarelorTruckTareEntity entity)
        {
            // Starts as the entity's own Id as text, or empty when Id is null. The method returns
            // this value unless the identity branches below replace it.
            string identityId = string.Empty;
            if (entity.Id != null)
            {
                identityId = entity.Id.ToString();
            }

            // The builder takes the flags that Add stored; the branches below choose how the key
            // column is filled.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(CurrentTableName, this.PrimaryKey);
            // Without identity the caller supplies the key. The builder's ReturnId is switched off
            // and entity.Id is written as the key value.
            if (!this.Identity)
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(this.PrimaryKey, entity.Id);
            }
            else if (this.ReturnId == false)
            {
                // Identity without ReturnId: on Oracle and DB2 the key comes from a sequence named
                // SEQ_ plus the upper-cased table name. For example, a CurrentTableName of abc
                // gives SEQ_ABC.NEXTVAL on Oracle and NEXT VALUE FOR SEQ_ABC on DB2. Other
                // database types write no key column here.
                if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                    }
                }
            }
            else if (this.Identity)
            {
                // Reached only when Identity and ReturnId are both true, because the first branch
                // takes every non-identity case. Oracle and DB2 then write entity.Id as the key
                // instead of a sequence value.
                if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    sqlBuilder.SetValue(this.PrimaryKey, entity.Id);
                }
            }
            // In every branch the ordinary columns are added after the key has been handled.
            SetObject(sqlBuilder, entity);

            // Only SQL Server and Access with identity take the new key from the EndInsert result.
            // In every other case the insert runs, its result is dropped, and identityId keeps the
            // value taken from entity.Id.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                identityId = (sqlBuilder.EndInsert()).ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            // Oracle and DB2 with identity return entity.Id as a string when it was written as the
            // key (ReturnId); a key taken from the sequence returns an empty string.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                return this.ReturnId ? entity.Id.ToString() : string.Empty;
            }
            return identityId;
        }
        #endregion

        #region public int UpdateObject(DrarelorTruckTareEntity entity)
        /// <summary>
        /// 更新数据对象
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateObject(DrarelorTruckTareEntity entity)
        {
            // Writes the same column list as the insert through SetObject, creation columns
            // included, so the entity passed in should carry the full current row. The row is
            // matched by PrimaryKey against entity.Id, and the int result of EndUpdate is
            // returned.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(CurrentTableName);
            SetObject(sqlBuilder, entity);
            sqlBuilder.SetWhere(PrimaryKey, entity.Id);
            return sqlBuilder.EndUpdate();
        }
        #endregion

        #region private void SetObject(SQLBuilder sqlBuilder,DrarelorTruckTareEntity entity)
        /// <summary>
        /// Maps each entity property to its column for both insert and update. The data-state and
        /// record-site column names come from DrarelorTruckWeightEntity constants, so changing
        /// those constants also changes the columns written here.
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder,DrarelorTruckTareEntity entity)
        {
                                            sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldOwnerSite,entity.OwnerSite);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldModifiedOn,entity.ModifiedOn);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldCreateOn,entity.CreateOn);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldCreateBy,entity.CreateBy);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldTruckBarcode,entity.TruckBarcode);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldTruckId,entity.TruckId);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldCenterMarking,entity.CenterMarking);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldTruckNumber,entity.TruckNumber);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldTareWeight,entity.TareWeight);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldRecordDate,entity.RecordDate);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldModifiedBy,entity.ModifiedBy);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldDeletionStateCode,entity.DeletionStateCode);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldOwnerSiteId,entity.OwnerSiteId);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldOwnerCenterId,entity.OwnerCenterId);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldOwnerCenter,entity.OwnerCenter);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldCreateUserId,entity.CreateUserId);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldModifiedUserId,entity.ModifiedUserId);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldTruckName,entity.TruckName);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldWeightType,entity.WeightType);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldTareType,entity.TareType);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldTareTypeName,entity.TareTypeName);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldDataState,entity.DataState);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldDataStateCode,entity.DataStateCode);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldRecordSite,entity.RecordSite);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldRecordSiteId,entity.RecordSiteId);
                                sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldTruckCarType, entity.TruckCarType);
            sqlBuilder.SetValue(DrarelorTruckTareEntity.FieldIsTrailer,entity.IsTrailer);
                    }
        #endregion

        #region public int Delete(string id)
        /// <summary>
        /// 删除Sys_DrarelorTruckTare记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(string id)
        {
            // Deletes the rows whose primary key equals id through the base class and returns its
            // int result.
            return base.Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
        #endregion

        #endregion

        /// <summary>
        /// 获取所有皮重数据
        /// </summary>
        /// <returns></returns>

        public System.Data.DataTable GetTruckTareDataTable()
        {            
            // Uses its own BaseManager on the SQLite connection instead of this manager's DbHelper
            // and CurrentTableName. No condition is passed, and rows are ordered newest first by
            // the creation-time column named in the weight entity.
            BaseManager baseManager = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection), DrarelorTruckTareEntity.TableName);
            return baseManager.GetDataTable(null, 0, DrarelorTruckWeightEntity.FieldCreateOn + " DESC ");
        }

        /// <summary>
        /// 删除汽车皮重
        /// </summary>
        /// <param name="ids"></param>
        public void DeleteTruckTares(string[] ids)
        {
            // The id array is passed as a single condition value on the Id column, so one call
            // removes every listed row from the SQLite tare table.
            List<KeyValuePair<string, Object>> where = new List<KeyValuePair<string, object>>();
            where.Add(new KeyValuePair<string, object>(DrarelorTruckWeightEntity.FieldId, ids));
            BaseManager baseManager = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection), DrarelorTruckTareEntity.TableName);
            baseManager.Delete(where);
        }

        /// <summary>
        /// 获取当前登录人的汽车皮重信息
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetTruckTareByIdsDataTable(string[] ids)
        {
            // Always limits rows to those created by the globally logged-in user in
            // BaseSystemInfo.UserInfo, not the instance's UserInfo. A null ids array drops only
            // the id condition, and results are ordered by creation time ascending.
            List<KeyValuePair<string, Object>> where = new List<KeyValuePair<string, object>>();            
            where.Add(new KeyValuePair<string, object>(DrarelorTruckTareEntity.FieldCreateUserId, BaseSystemInfo.UserInfo.Id));
            if (ids != null)
            {
                where.Add(new KeyValuePair<string, object>(DrarelorTruckTareEntity.FieldId, ids));
            }
            BaseManager baseManager = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection), DrarelorTruckTareEntity.TableName);
            return baseManager.GetDataTable(where, 0, DrarelorTruckTareEntity.FieldCreateOn);
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="ids"></param>
        public void UpdateTruckTareDataState(string[] ids)
        {
            // The numeric state code and its display text are both derived from
            // DataStates.Uploaded, so the two columns stay in step for the listed ids.
            List<KeyValuePair<string, Object>> where = new List<KeyValuePair<string, object>>();
            where.Add(new KeyValuePair<string, object>(DrarelorTruckTareEntity.FieldId, ids));

            List<KeyValuePair<string, Object>> update = new List<KeyValuePair<string, object>>();
            update.Add(new KeyValuePair<string, object>(DrarelorTruckTareEntity.FieldDataStateCode, (byte)DataStates.Uploaded));
            update.Add(new KeyValuePair<string, object>(DrarelorTruckTareEntity.FieldDataState, EnumUploadStates.UploadStatesShow((byte)DataStates.Uploaded)));

            BaseManager baseManager = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection), DrarelorTruckTareEntity.TableName);
            baseManager.SetProperty(where, update);
        }
    }
}
