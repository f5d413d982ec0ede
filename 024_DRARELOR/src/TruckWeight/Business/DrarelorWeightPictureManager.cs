/*
 * Reads and writes rows of one picture table through the base manager's SQL builder. The
 * constructors settle a database helper, a table name and the key column name, and later steps
 * read all three. Add stores the Identity and ReturnId flags on the manager; AddObject then reads
 * them, so a direct call to AddObject uses whatever flags an earlier call left. AddObject and
 * UpdateObject each start a SQLBuilder, fill the same data columns through SetObject and then
 * finish it. The insert path changes with the database type, both in how the key column gets its
 * value and in which id is returned. GetObject and Delete match rows on the key column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.TruckWeight.Business
{
    /// <summary>
    /// 快递运单抓拍表
    /// </summary>
    public class DrarelorWeightPictureManager : BaseManager, IBaseManager
    {
        #region 构造函数
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public DrarelorWeightPictureManager()
        {
            // This constructor fills a missing helper from the business connection
            // settings; the table-name-only constructor chains here as well.
            if (dbHelper == null)
            {
                // The helper is taken from the business database type and connection string held
                // in BaseSystemInfo.
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            // A table name that is already set is kept; otherwise the entity's TableName constant
            // is used.
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName =  DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity.TableName;
            }
            // Every key-based step in this class uses this column name: the insert key, the update
            // WHERE, the lookup and the delete.
            PrimaryKey ="BILL_CODE";
        }

        /// <summary>
        /// 带有实际数据库表名构造函数
        /// </summary>
        public DrarelorWeightPictureManager(string tableName)
            : this()
        {
          // This overload chains to the default constructor for the helper and the key column,
          // then sets the given table name.
          CurrentTableName = tableName;
        }

        public DrarelorWeightPictureManager(IDbHelper dbHelper)
            : this()
        {
            // This body runs after the chained this(), so the helper passed in replaces the one
            // the default constructor set up.
            this.DbHelper = dbHelper;
        }

        public DrarelorWeightPictureManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        public DrarelorWeightPictureManager(BaseUserInfo userInfo, string tableName)
            : this(userInfo)
        {
           // Runs after the chained constructor has set the user info, and replaces the default
           // table name.
           CurrentTableName = tableName;
        }

        public DrarelorWeightPictureManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        public DrarelorWeightPictureManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            CurrentTableName = tableName;
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public string Add(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity entity, bool identity = false, bool returnId = false)
        {
            // Both flags stay on the manager after this call. identity decides whether WeightId is
            // written as the key. On Oracle or DB2 with identity, returnId decides whether a
            // sequence formula is used.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }


        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity entity)
        {
            return this.UpdateObject(entity);
        }


        /// <summary>
        /// 获取一个实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity GetObject(string id)
        {
            // Builds one equality condition on the key column, and passes the resulting table to
            // BaseEntity.Create to build the entity.
            DataTable table = base.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id));
            return BaseEntity.Create<DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity>(table);
        }

        #endregion

        #region public string AddObject(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity entity) 添加对象


        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public string AddObject(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity entity)
        {
            // The returned id starts as the text of WeightId, or stays empty when WeightId is
            // null; the branches below may replace it.
            string id = string.Empty;
            if (entity.WeightId != null)
            {
                id = entity.WeightId.ToString();
            }
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(this.CurrentTableName, this.PrimaryKey);

            // Without identity, the key column gets WeightId directly and the builder's ReturnId
            // is switched off, so no generated key is read back.
            if (!this.Identity)
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue( this.PrimaryKey, entity.WeightId);
            }
            else
            {
                // 需要得主键值 但非自动增长的,设置当前对象属性@主键@
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    // The key comes from a sequence named SEQ_ plus the upper-cased table name.
                    // For a table named weight_pic, Oracle gets SEQ_WEIGHT_PIC.NEXTVAL and DB2
                    // gets NEXT VALUE FOR SEQ_WEIGHT_PIC.
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sqlBuilder.SetFormula( this.PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sqlBuilder.SetFormula( this.PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else if (this.Identity)
                {
                    // This branch is reached with identity on and either ReturnId set or a
                    // database other than Oracle and DB2. Only Oracle and DB2 then take the key
                    // from WeightId; other databases write no key column here.
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        // 是为分转换使用实体设置的主键
                        BaseSequenceManager baseSequenceManager = new BaseSequenceManager(this.DbHelper);
                        sqlBuilder.SetValue(this.PrimaryKey , entity.WeightId);
                    }
                }
            }

            // The key column is handled first, so SetObject only adds the data columns to the same
            // statement.
            this.SetObject(sqlBuilder, entity);

            if (this.Identity)
            {
                // For SQL Server and Access with identity, the value that EndInsert returns
                // becomes the id, replacing the text of WeightId.
                if (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access)
                {
                    id = sqlBuilder.EndInsert().ToString();
                }
                else
                {
                    sqlBuilder.EndInsert();
                }
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            if (this.Identity)
            {
                // On Oracle and DB2 with identity, the id returned is WeightId, whichever way the
                // key column was filled above.
                if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    id = entity.WeightId;
                }
            }
            return id;
        }
        #endregion

        #region public int UpdateObject(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity entity) 更新一个对象

        /// <summary>
        /// 更新一个对象
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateObject(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity entity)
        {
            // The update builder is made without the identity flags. It writes the same columns as
            // an insert, then matches the row by comparing the key column with WeightId.
            SQLBuilder sqlUpdateBuilder = new SQLBuilder(this.DbHelper);
            sqlUpdateBuilder.BeginUpdate(this.CurrentTableName);
            this.SetObject(sqlUpdateBuilder, entity);
            sqlUpdateBuilder.SetWhere(this.PrimaryKey, entity.WeightId);
            return sqlUpdateBuilder.EndUpdate();
        }
        #endregion

        #region private void SetObject(SQLBuilder sqlBuilder, DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity entity) 设置各种SQLBuilder值

        /// <summary>
        /// 设置各种SQLBuilder值
        /// </summary>
        /// <param name="sqlBuilder"></param>
        /// <param name="entity"></param>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity entity)
        {
            // Lists the data columns shared by insert and update. An entity property that is not
            // set here is not stored by this manager.
            sqlBuilder.SetValue(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity.FieldId, entity.Id);
            sqlBuilder.SetValue(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity.FieldRecordMan, entity.RecordMan);
            sqlBuilder.SetValue(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity.FieldRecordSite,entity.RecordSite);
            sqlBuilder.SetValue(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity.FieldRecordSiteId,entity.RecordSiteId);
            sqlBuilder.SetValue(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity.FieldRecordSiteCode,entity.RecordSiteCode);
            sqlBuilder.SetValue(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity.FieldRecordManCode,entity.RecordManCode);
            sqlBuilder.SetValue(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity.FieldScanDate,entity.ScanDate);
            sqlBuilder.SetValue(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity.FieldPicturePath,entity.PicturePath);
            sqlBuilder.SetValue(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity.FieldDataState,entity.DataState);
            sqlBuilder.SetValue(DRARELOR.TruckWeight.Model.DrarelorWeightPictureEntity.FieldDataStateCode,entity.DataStateCode);
        }
        #endregion


        /// <summary>
        /// 删除单条记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(string id)
        {
            // Deletes by equality on the key column, the same match GetObject uses.
            return this.Delete(new KeyValuePair<string, object>(this.PrimaryKey, id));
        }
    }
}
