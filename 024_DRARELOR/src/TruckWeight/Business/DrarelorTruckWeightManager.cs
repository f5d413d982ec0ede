/*
 * Stores and reads truck weighing records, including gross, tare and net weight, audit fields and
 * picture paths, in two ways. The instance methods Add, Update, GetObject and Delete use one of
 * two databases: the business database from BaseSystemInfo, or an IDbHelper passed in. They act on
 * CurrentTableName with Id as the key. Add records the Identity and ReturnId flags on the
 * instance, and AddObject reads them to decide how the key is written; AddObject and UpdateObject
 * share SetObject for the column list. The other methods bypass that state and open a fresh
 * BaseManager on the SQLite connection from DrarelorDataBaseUtil, for the weight table, to list
 * rows, delete or read them by ids, or mark them as uploaded.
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
    /// Inherits GetDataTable, Delete and SetProperty from BaseManager, along with the key, table,
    /// helper and flag members that the methods below read and set.
    /// </summary>
    public class DrarelorTruckWeightManager : BaseManager,IBaseManager
    {
        #region 平台自动生成代码请勿修改
        /// <summary>
        /// Default constructor. Only this constructor sets PrimaryKey. The overloads, the single
        /// tableName one included, chain through this() and inherit it.
        /// </summary>
        public DrarelorTruckWeightManager()
        {
            // Builds a helper from the business database type and connection only when none exists
            // yet. An IDbHelper overload runs this first and then swaps in its own helper.
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, DotNet.Utilities.BaseSystemInfo.BusinessDbConnection);
            }

            // Defaults to the weight entity's table; the tableName overloads replace it once
            // this() has returned.
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DrarelorTruckWeightEntity.TableName;
            }

            PrimaryKey = "Id";
        }

        public DrarelorTruckWeightManager(string tableName)
            : this()
        {
            CurrentTableName = tableName;
        }

        public DrarelorTruckWeightManager(IDbHelper dbHelper)
            : this()
        {
            this.DbHelper = dbHelper;
        }

        public DrarelorTruckWeightManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        public DrarelorTruckWeightManager(BaseUserInfo userInfo, string tableName)
            : this(userInfo)
        {
            CurrentTableName = tableName;
        }

        public DrarelorTruckWeightManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        public DrarelorTruckWeightManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            CurrentTableName = tableName;
        }

        #region public string Add(DrarelorTruckWeightEntity entity, bool identity = false, bool returnId = false)
        /// <summary>
        /// 添加一条AC_DrarelorTruckWeight记录
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="identity"></param>
        /// <param name="returnId"></param>
        /// <returns></returns>
        public string Add(DrarelorTruckWeightEntity entity, bool identity = false, bool returnId = false)
        {
            // These flags persist on the manager, so they also govern any later AddObject call
            // made directly on it.
            this.Identity = identity;
            this.ReturnId = returnId;
            return AddObject(entity);
        }

        #endregion

        #region public int Update(DrarelorTruckWeightEntity entity)
        /// <summary>
        /// 修改一条AC_DrarelorTruckWeight记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(DrarelorTruckWeightEntity entity)
        {
            return UpdateObject(entity);
        }
        #endregion

        #region public DrarelorTruckWeightEntity GetObject(string id)
        /// <summary>
        /// 获取AC_DrarelorTruckWeight实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DrarelorTruckWeightEntity GetObject(string id)
        {
            // Reads the rows whose key equals id and passes the resulting table to
            // BaseEntity.Create to build the entity.
            return DotNet.Model.BaseEntity.Create<DrarelorTruckWeightEntity>(GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id)));
        }
        #endregion

        #region public string AddObject(DrarelorTruckWeightEntity entity)
        /// <summary>
        /// 增加一实体对象
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public string AddObject(DrarelorTruckWeightEntity entity)
        {
            // The default result is entity.Id as text, or empty for a null Id; only the identity
            // paths further down replace it.
            string identityId = string.Empty;
            if (entity.Id != null)
            {
                identityId = entity.Id.ToString();
            }

            // Built with the flags that Add stored. The following branches decide whether the key
            // is supplied by the caller, drawn from a sequence, or not written at all.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(CurrentTableName, this.PrimaryKey);
            // No identity: entity.Id is written as the key and the builder is told not to return
            // an id.
            if (!this.Identity)
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(this.PrimaryKey, entity.Id);
            }
            else if (this.ReturnId == false)
            {
                // Identity without ReturnId on Oracle or DB2 draws the key from SEQ_ plus the
                // upper-cased table name. For example, a table named xy yields SEQ_XY.NEXTVAL on
                // Oracle or NEXT VALUE FOR SEQ_XY on DB2. Other database types leave the key
                // column out.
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
                // Identity and ReturnId are both true here, because the first branch took every
                // non-identity case. Oracle and DB2 then insert entity.Id as the key.
                if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    sqlBuilder.SetValue(this.PrimaryKey, entity.Id);
                }
            }
            SetObject(sqlBuilder, entity);

            // SQL Server and Access with identity use the EndInsert result as the new key. Every
            // other combination still runs the insert but keeps identityId as taken from
            // entity.Id.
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

        #region public int UpdateObject(DrarelorTruckWeightEntity entity)
        /// <summary>
        /// 更新数据对象
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateObject(DrarelorTruckWeightEntity entity)
        {
            // Writes every column from SetObject, creation and audit columns included, then
            // matches the row where PrimaryKey equals entity.Id. The int result of EndUpdate is
            // returned. The entity should therefore hold the full current row, not only the
            // changed values.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(CurrentTableName);
            SetObject(sqlBuilder, entity);
            sqlBuilder.SetWhere(PrimaryKey, entity.Id);
            return sqlBuilder.EndUpdate();
        }
        #endregion

        #region private void SetObject(SQLBuilder sqlBuilder,DrarelorTruckWeightEntity entity)
        /// <summary>
        /// Maps each entity property to its column for insert and update alike. GrossWeight,
        /// TareWeight and NetWeight are written as the entity holds them; no weight is derived
        /// here.
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder,DrarelorTruckWeightEntity entity)
        {
                                            sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldCreateOn,entity.CreateOn);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldCreateBy,entity.CreateBy);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldTruckBarcode,entity.TruckBarcode);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldRecordSite,entity.RecordSite);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldCenterMarking,entity.CenterMarking);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldModifiedBy,entity.ModifiedBy);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldAuditBy,entity.AuditBy);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldAuditUserId,entity.AuditUserId);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldRecordSiteId,entity.RecordSiteId);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldOwnerCenter,entity.OwnerCenter);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldAuditSiteId,entity.AuditSiteId);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldWeightType,entity.WeightType);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldOwnerSite,entity.OwnerSite);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldModifiedOn,entity.ModifiedOn);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldGrossWeight,entity.GrossWeight);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldAuditDate,entity.AuditDate);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldAuditSite,entity.AuditSite);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldTruckId,entity.TruckId);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldAuditStatus,entity.AuditStatus);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldPicPath2,entity.PicPath2);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldTruckNumber,entity.TruckNumber);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldTareWeight,entity.TareWeight);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldRecordDate,entity.RecordDate);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldInserType,entity.InserType);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldPicPath1,entity.PicPath1);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldOwnerSiteId,entity.OwnerSiteId);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldOwnerCenterId,entity.OwnerCenterId);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldCreateUserId,entity.CreateUserId);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldModifiedUserId,entity.ModifiedUserId);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldTruckType,entity.TruckType);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldNetWeight,entity.NetWeight);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldTruckName,entity.TruckName);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldInserTypeName,entity.InserTypeName);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldDataState,entity.DataState);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldDataStateCode,entity.DataStateCode);
                                sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldTruckCarType,entity.TruckCarType);
                    sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldBatchNo,entity.BatchNo);
                    sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldIsTrailer,entity.IsTrailer);
            sqlBuilder.SetValue(DrarelorTruckWeightEntity.FieldIsManual,entity.IsManual);
                    }
        #endregion

        #region public int Delete(string id)
        /// <summary>
        /// 删除AC_DrarelorTruckWeight记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(string id)
        {
            // Removes the rows whose key equals id through the base Delete and returns its int
            // result.
            return base.Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
        #endregion

        #endregion

        /// <summary>
        /// 获取称重数据
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetTruckWeightDataTable()
        {            
            // Opens a separate BaseManager on the SQLite connection and the weight entity's table,
            // ignoring this instance's DbHelper and CurrentTableName. No condition is passed, and
            // rows are ordered by creation time, newest first.
            BaseManager baseManager = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection), DrarelorTruckWeightEntity.TableName);
            return baseManager.GetDataTable(null, 0, DrarelorTruckWeightEntity.FieldCreateOn + " DESC ");
        }

        /// <summary>
        /// 删除汽车称重
        /// </summary>
        /// <param name="ids"></param>
        public void DeleteTruckWeights(string[] ids)
        {
            // The whole id array is one condition value on the Id column, so every listed weighing
            // row in the SQLite table is deleted in a single call.
            List<KeyValuePair<string, Object>> where = new List<KeyValuePair<string, object>>();
            where.Add(new KeyValuePair<string, object>(DrarelorTruckWeightEntity.FieldId, ids));
            BaseManager baseManager = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection), DrarelorTruckWeightEntity.TableName);
            baseManager.Delete(where);
        }

        /// <summary>
        /// 根据主键获取汽车称重信息
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetTruckWeightByIdsDataTable(string[] ids)
        {
            // Unlike the tare lookup, no creator filter is added. With a null ids array the
            // condition list stays empty and no id restriction is applied. Results are ordered by
            // creation time ascending.
            List<KeyValuePair<string, Object>> where = new List<KeyValuePair<string, object>>();
            if (ids != null)
            {
                where.Add(new KeyValuePair<string, object>(DrarelorTruckWeightEntity.FieldId, ids));
            }
            BaseManager baseManager = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection), DrarelorTruckWeightEntity.TableName);
            return baseManager.GetDataTable(where, 0, DrarelorTruckWeightEntity.FieldCreateOn);
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="ids"></param>
        public void UpdateTruckWeightDataState(string[] ids)
        {
            // The state code and its display text are both taken from DataStates.Uploaded, so the
            // two state columns stay consistent for the listed ids in the SQLite weight table.
            List<KeyValuePair<string, Object>> where = new List<KeyValuePair<string, object>>();
            where.Add(new KeyValuePair<string, object>(DrarelorTruckWeightEntity.FieldId, ids));

            List<KeyValuePair<string, Object>> update = new List<KeyValuePair<string, object>>();
            update.Add(new KeyValuePair<string, object>(DrarelorTruckWeightEntity.FieldDataStateCode, (byte)DataStates.Uploaded));
            update.Add(new KeyValuePair<string, object>(DrarelorTruckWeightEntity.FieldDataState, EnumUploadStates.UploadStatesShow((byte)DataStates.Uploaded)));

            BaseManager baseManager = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection), DrarelorTruckWeightEntity.TableName);
            baseManager.SetProperty(where, update);
        }
    }
}
