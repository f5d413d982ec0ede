/*
 * Stores truck master records. The constructors choose the helper, table and user. Add, Update and
 * Delete work through the manager's DbHelper, but GetObject reads one truck from a separate SQLite
 * connection. AddObject and UpdateObject share SetObject for the column values. AddObject's key
 * handling depends on the Identity and ReturnId flags that Add stores on the instance and on the
 * database type. With both flags set on Oracle or DM, a key is drawn from BaseSequenceManager and
 * written into the entity before the insert, so the caller's entity holds the new Id afterwards.
 */
using System;
using System.Data;
using System.Globalization;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.Model;
using System.Collections.Generic;
using DRARELOR.TruckWeight.Model;
using DRARELOR.TruckWeight.Utilities;

namespace DRARELOR.TruckWeight.Business
{
    /// <summary>
    /// DrarelorTruckManager
    /// 车辆档案
    /// </summary>
    public class DrarelorTruckManager : BaseManager, IBaseManager
    {
        #region 构造函数
        /// <summary>
        /// The default constructor only fills gaps. It builds a helper from the business database
        /// settings when none exists and uses the entity's table name when none is set. It then
        /// always fixes the key column to Id, and every other constructor chains through it.
        /// </summary>
        public DrarelorTruckManager()
        {

            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (String.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DrarelorTruckEntity.TableName;
            }
            this.PrimaryKey = "Id";
        }

        /// <summary>
        /// This overload chains to the default constructor for the database helper and the Id
        /// primary key, then sets the given table name.
        /// </summary>
        public DrarelorTruckManager(string tableName)
            : this()
        {
            CurrentTableName = tableName;
        }

        /// <summary>
        /// The helper made by this() from the business settings, if any, is replaced by the given
        /// one for all later statements.
        /// </summary>
        public DrarelorTruckManager(IDbHelper dbHelper)
            : this()
        {
            this.DbHelper = dbHelper;
        }

        public DrarelorTruckManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// The user is set through the chained overload before the given table name overrides the
        /// default.
        /// </summary>
        public DrarelorTruckManager(BaseUserInfo userInfo, string tableName)
            : this(userInfo)
        {
            CurrentTableName = tableName;
        }

        public DrarelorTruckManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        public DrarelorTruckManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            CurrentTableName = tableName;
        }
        #endregion

        #region 添加
        /// <summary>
        /// The flags set here stay on the instance and are read by AddObject, so calling AddObject
        /// directly later reuses the last values given.
        /// </summary>
        public string Add(DrarelorTruckEntity entity, bool identity = false, bool returnId = false)
        {
            Identity = identity;
            ReturnId = returnId;
            return this.AddObject(entity);
        }
        #endregion

        #region 更新
        public int Update(DrarelorTruckEntity entity)
        {
            return this.UpdateObject(entity);
        }
        #endregion

        #region 获取实体
        /// <summary>
        /// 获取实体
        /// </summary>
        public DrarelorTruckEntity GetObject(string id)
        {
            // GetObject fills this table itself instead of using the base class lookup, because it
            // reads from another database.
            DataTable table = new DataTable();
            decimal truckId;
            // The id text is parsed as an invariant-culture number and only that number goes into
            // the SQL. Text that does not parse leaves truckId at zero, so the query asks for ID =
            // 0. For example " 7 " becomes 7, and "12.50" stays 12.50.
            decimal.TryParse(id, NumberStyles.Number, CultureInfo.InvariantCulture, out truckId);
            // The query names DRARELOR_TRUCK directly rather than CurrentTableName, so a manager
            // built with another table name still reads from this table here.
            string sql = @"SELECT ID,TRUCK_NAME,TRUCK_BARCODE,TRUCK_NUMBER,OWNER_CENTER_ID,OWNER_CENTER,OWNER_SITE_ID,OWNER_SITE,TRUCK_TYPE,TEMP_MARKING,CENTER_MARKING,TARE_WEIGHT,ENABLED,DELETION_STATE_CODE,CREATE_ON,CREATE_USER_ID,CREATE_BY,MODIFIEDON,MODIFIED_USER_ID,MODIFIED_BY,DRIVER,PHONE,ADDRESS,IDENTITY_CARD,TRUCK_CAR_TYPE,IS_TRAILER FROM DRARELOR_TRUCK WHERE ID = " + truckId.ToString(CultureInfo.InvariantCulture);
            // The read goes to the SQLite truck-weight connection rather than this.DbHelper, so it
            // returns whatever that SQLite database holds, whichever helper the constructors set.
            IDbHelper sqlHelper1 = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection);
            sqlHelper1.Fill(table, sql);

            return BaseEntity.Create<DrarelorTruckEntity>(table);
        }
        #endregion

        #region 保存
        public string AddObject(DrarelorTruckEntity entity)
        {
            // Begins with the caller's key text, which is returned unless a branch below replaces
            // it; a null Id gives an empty string.
            string identityId = string.Empty;
            if (entity.Id != null)
            {
                identityId = entity.Id.ToString();
            }
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, Identity, ReturnId);
            sqlBuilder.BeginInsert(CurrentTableName, this.PrimaryKey);
            // Without identity the key comes from the entity, and the builder is told not to fetch
            // an id back.
            if (Identity == false)
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(this.PrimaryKey, entity.Id);
            }
            else
            {
                // On Oracle and DM with no id wanted back, a table-named sequence supplies the key
                // inside the insert, for example SEQ_TRUCK.NEXTVAL for a table named truck.
                if (ReturnId == false && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DM))
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DM)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                    }
                }
                else if (Identity == true && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DM))
                {
                    //Oracle数据预先获取ID值传入数据库中
                    BaseSequenceManager idManager = new BaseSequenceManager(this.DbHelper);
                    // The table's next sequence value is parsed as an int and stored on the entity
                    // before the insert. Text that is not an integer makes int.Parse throw before
                    // anything is inserted.
                    entity.Id = int.Parse(idManager.Increment(CurrentTableName));
                    sqlBuilder.SetValue(this.PrimaryKey, entity.Id);
                }
            }
            SetObject(sqlBuilder, entity);
            // Only Access and SQL Server take the id from EndInsert's result; elsewhere the insert
            // runs and the earlier id text is kept.
            if (Identity == true && (DbHelper.CurrentDbType == CurrentDbType.Access || DbHelper.CurrentDbType == CurrentDbType.SqlServer))
            {
                identityId = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            // Here ReturnId true means the Id drawn from the sequence above is returned; with
            // ReturnId false the result is empty.
            if (Identity == true && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DM))
            {
                identityId = ReturnId ? entity.Id.ToString() : string.Empty;
            }
            return identityId;
        }
        #endregion

        #region UpdateObject(实体修改)
        /// <summary>
        /// 实体修改
        /// </summary>
        public int UpdateObject(DrarelorTruckEntity entity)
        {
            // No identity flags are passed, since an update never creates a key.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(CurrentTableName);
            // Every mapped column is written, so fields the caller left at defaults overwrite what
            // the row held.
            SetObject(sqlBuilder, entity);
            // The key only selects the row and is itself never changed by an update.
            sqlBuilder.SetWhere(PrimaryKey, entity.Id);
            return sqlBuilder.EndUpdate();
        }
        #endregion

        #region 参数设置
        /// <summary>
        /// 参数设置
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DrarelorTruckEntity entity)
        {
            // Driver, Phone, Address and IdentityCard are read by GetObject and written here too.
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldOwnerSite, entity.OwnerSite);
            // ModifiedOn and the creation fields are written on updates as well, so an update
            // stores whatever creation values the entity currently carries.
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldModifiedOn, entity.ModifiedOn);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldCreateOn, entity.CreateOn);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldCreateBy, entity.CreateBy);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldTruckBarcode, entity.TruckBarcode);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldEnabled, entity.Enabled);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldCenterMarking, entity.CenterMarking);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldTruckNumber, entity.TruckNumber);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldTempMarking, entity.TempMarking);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldTareWeight, entity.TareWeight);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldModifiedBy, entity.ModifiedBy);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldDeletionStateCode, entity.DeletionStateCode);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldOwnerSiteId, entity.OwnerSiteId);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldOwnerCenterId, entity.OwnerCenterId);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldOwnerCenter, entity.OwnerCenter);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldCreateUserId, entity.CreateUserId);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldModifiedUserId, entity.ModifiedUserId);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldTruckType, entity.TruckType);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldTruckName, entity.TruckName);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldTruckCarType, entity.TruckCarType);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldIsTrailer, entity.IsTrailer);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldDriver, entity.Driver);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldPhone, entity.Phone);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldAddress, entity.Address);
            sqlBuilder.SetValue(DrarelorTruckEntity.FieldIdentityCard, entity.IdentityCard);
        }
        #endregion

        #region 删除
        /// <summary>
        /// Deletes rows whose Id column matches the given text through the base class, returning
        /// its integer result.
        /// </summary>
        public int Delete(string id)
        {
            return base.Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
        #endregion

    }
}
