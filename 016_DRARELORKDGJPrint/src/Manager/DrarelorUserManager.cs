/*
 * Stores, updates, deletes and loads rows of a user table for the print module, building SQL
 * through SQLBuilder on top of the BaseManager data access. Add sets the Identity and ReturnId
 * flags on the instance, and AddObject then reads them to decide how the primary key is produced.
 * AddObject and UpdateObject both use SetInfo for the column values, so the two stay in step.
 * UpdateModifyRecord compares two entities by reflection and writes one history row for each
 * changed property that is marked for logging.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.Manager
{
    /// <summary>
    /// 用户表业务处理类
    /// </summary>
    public class DrarelorUserManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance and guards the lazy creation of
        /// the helper in the DbHelper getter.
        /// </summary>
        public static object locker = new object();

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public DrarelorUserManager()
        {
            //如果当前本地没有数据库访问操作对象,则初始化之
            if (dbHelper == null)
            {
                // The parameterless constructor connects to the business database, so the
                // user-centre fallback in the DbHelper getter only runs when the helper is null
                // again later.
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            // A table name already set is kept, and the entity's table name is only a default.
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DrarelorUserEntity.TableName;
            }
            // The key column is set here on every call, so constructors that chain through this()
            // share it.
            PrimaryKey = DrarelorUserEntity.FieldId;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DrarelorUserManager(string tableName)
        {
            // Sets only the table name and does not chain to this(), so the helper and key column
            // stay as the base class leaves them.
            CurrentTableName = tableName;
        }

        public DrarelorUserManager(IDbHelper dbHelper)
            : this()
        {
            // this() may already have created a business helper, and the helper passed in replaces
            // it.
            this.DbHelper = dbHelper;
        }

        public DrarelorUserManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        public DrarelorUserManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// Chains through (dbHelper, userInfo) and (dbHelper) down to this(), so the table name
        /// given here is applied last and wins over the default.
        /// </summary>
        public DrarelorUserManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }
        #endregion

        #region public string Add(DrarelorUserEntity entity, bool identity = false, bool returnId = false) 添加
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="identity">自增量方式</param>
        /// <param name="returnId">返回主键</param>
        /// <returns>主键</returns>
        public string Add(DrarelorUserEntity entity, bool identity = false, bool returnId = false)
        {
            // The flags are stored on the instance before AddObject runs because AddObject reads
            // them, and they stay set for later AddObject calls on the same manager.
            Identity = identity;
            ReturnId = returnId;
            return AddObject(entity);
        }
        #endregion

        #region public int Update(DrarelorUserEntity entity) 更新
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体</param>
        public int Update(DrarelorUserEntity entity)
        {
            return UpdateObject(entity);
        }
        #endregion

        #region public DrarelorUserEntity GetObject(string id) 获取实体
        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="id">主键</param>
        public DrarelorUserEntity GetObject(string id)
        {
            // Reads the rows whose key column equals id and builds one entity from the reader.
            return BaseEntity.Create<DrarelorUserEntity>(ExecuteReader(new KeyValuePair<string, object>(PrimaryKey, id), 0, null), true);
        }
        #endregion

        #region public 属性 DbHelper 数据库访问对象
        /// <summary>
        /// 业务数据库访问对象
        /// </summary>
        public IDbHelper DbHelper
        {
            set
            {
                dbHelper = value;
            }
            get
            {
                if (dbHelper == null)
                {
                    lock (locker)
                    {
                        if (dbHelper == null)
                        {
                            // The lazily created helper uses the user-centre read connection, not
                            // the business connection used by the parameterless constructor.
                            dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterReadDbConnection);
                            // Double-checked locking: the second null test stops two threads that
                            // both passed the first test from each creating a helper.
                            dbHelper.MustCloseConnection = true;
                        }
                    }
                }
                return dbHelper;
            }
        }
        #endregion

        #region public string GetMaxID() 获取最大的编号
        /// <summary>
        /// 获取最大的编号
        /// </summary>
        public string GetMaxID()
        {
            // The query always reads drarelor_USER, whatever CurrentTableName is set to.
            string strSql = "select max(id) as Id  from drarelor_USER";
            // The alias "Id" lets BaseEntity.Create map the max value onto the entity's Id
            // property, which is then returned as its decimal text.
            IDataReader dataReader = this.dbHelper.ExecuteReader(strSql);
            DrarelorUserEntity ztoanalyzeset = BaseEntity.Create<DrarelorUserEntity>(dataReader, true);
            decimal id = ztoanalyzeset.Id;
            return id.ToString();
        }
        #endregion

        #region public string AddObject(DrarelorUserEntity entity) 添加一个对象实体
        /// <summary>
        /// 添加一个对象实体
        /// </summary>
        /// <param name="entity">实体对象</param>
        public string AddObject(DrarelorUserEntity entity)
        {
            // The entity's own Id is the default return value and is replaced only in the SQL
            // Server and Access identity case below.
            string id = entity.Id.ToString();
            #region SQL
            SQLBuilder sb = new SQLBuilder(DbHelper, Identity, ReturnId);
            sb.BeginInsert(CurrentTableName, PrimaryKey);

            if (!Identity)
            {
                // With caller-supplied keys nothing is read back, so ReturnId is turned off and
                // the entity's Id is written into the key column.
                sb.ReturnId = false;
                sb.SetValue(PrimaryKey, entity.Id, null);
            }
            else
            {
                // For Identity on other database types no key value is set at all, and the
                // database generates it.
                bool oracleOrDb2 = DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2;
                // Oracle and DB2 have no auto-increment here, so when no id is to be returned the
                // key comes from a sequence named "SEQ_" plus the upper-cased table name, e.g.
                // "SEQ_DRARELOR_USER".
                if (!ReturnId && oracleOrDb2)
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
                else if (oracleOrDb2)
                {
                    BaseSequenceManager bsm = new BaseSequenceManager(DbHelper);
                    // When an id is to be returned on Oracle or DB2, the entity's Id is written
                    // into the key column as is.
                    sb.SetValue(PrimaryKey, entity.Id, null);
                }
            }

            SetInfo(sb, entity);
            // On insert both timestamps are set through SetDBNow, while UpdateObject sets only
            // ModifiedOn, so the creation time is kept.
            sb.SetDBNow(DrarelorUserEntity.FieldCreateOn);
            sb.SetDBNow(DrarelorUserEntity.FieldModifiedOn);

            // Example: Identity true on SQL Server with EndInsert returning 57 gives "57". With
            // the Oracle sequence path the method still returns the entity's original Id text.
            if (Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                int num = sb.EndInsert();
                id = num.ToString();
            }
            else
            {
                sb.EndInsert();
            }
            #endregion

            return id;
        }
        #endregion

        #region public int UpdateObject(DrarelorUserEntity entity) 修改一个实体对象
        /// <summary>
        /// 修改一个实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        public int UpdateObject(DrarelorUserEntity entity)
        {
            #region SQL
            // Unlike AddObject, this builder gets no identity or return-id flags, because an
            // update never produces a key.
            SQLBuilder sb = new SQLBuilder(DbHelper);

            sb.BeginUpdate(CurrentTableName);

            SetInfo(sb, entity);

            sb.SetDBNow(DrarelorUserEntity.FieldModifiedOn);

            // Only the row whose key equals entity.Id is targeted, and the returned count comes
            // from EndUpdate.
            sb.SetWhere(PrimaryKey, entity.Id, null, " AND ");
            int num = sb.EndUpdate();
            #endregion

            return num;
        }
        #endregion

        #region private void SetInfo(SQLBuilder sb, DrarelorUserEntity entity)
        /// <summary>
        /// 设置实体的属性
        /// </summary>
        /// <param name="sb">SQLBuilder</param>
        /// <param name="entity">实体</param>
        private void SetInfo(SQLBuilder sb, DrarelorUserEntity entity)
        {
            // Writes 19 columns, but never the key or the two timestamps, which the callers set
            // themselves. CreateBy and CreateUserName are in the list, so an update overwrites
            // them with whatever the entity holds.
            sb.SetValue(DrarelorUserEntity.FieldPostcode,entity.Postcode);
            sb.SetValue(DrarelorUserEntity.FieldRealname,entity.Realname);
            sb.SetValue(DrarelorUserEntity.FieldCreateUserName,entity.CreateUserName);
            sb.SetValue(DrarelorUserEntity.FieldCityId,entity.CityId);
            sb.SetValue(DrarelorUserEntity.FieldModifiedUserName,entity.ModifiedUserName);
            sb.SetValue(DrarelorUserEntity.FieldDepartment,entity.Department);
            sb.SetValue(DrarelorUserEntity.FieldProvince,entity.Province);
            sb.SetValue(DrarelorUserEntity.FieldCounty,entity.County);
            sb.SetValue(DrarelorUserEntity.FieldCountyId,entity.CountyId);
            sb.SetValue(DrarelorUserEntity.FieldRemark,entity.Remark);
            sb.SetValue(DrarelorUserEntity.FieldProvinceId,entity.ProvinceId);
            sb.SetValue(DrarelorUserEntity.FieldCity,entity.City);
            sb.SetValue(DrarelorUserEntity.FieldAddress,entity.Address);
            sb.SetValue(DrarelorUserEntity.FieldIssendorreceive,entity.Issendorreceive);
            sb.SetValue(DrarelorUserEntity.FieldTelePhone,entity.TelePhone);
            sb.SetValue(DrarelorUserEntity.FieldMobile,entity.Mobile);
            sb.SetValue(DrarelorUserEntity.FieldCompany,entity.Company);
            sb.SetValue(DrarelorUserEntity.FieldIsDefault,entity.IsDefault);
            sb.SetValue(DrarelorUserEntity.FieldCreateBy,entity.CreateBy);
        }
        #endregion

        #region public int Delete(string id) 删除一个实体对象
        /// <summary>
        /// 删除一个对象实体
        /// </summary>
        /// <param name="id">对象实体主键</param>
        public int Delete(string id)
        {
            // Delegates to the base Delete with a key and value pair on the primary key column.
            return Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
        #endregion

        #region public void UpdateModifyRecord(DrarelorUserEntity oldShow, DrarelorUserEntity newShow, string tableName = null) 更新修改的记录
        /// <summary>
        /// 写入修改的记录
        /// </summary>
        /// <param name="oldShow">显示的旧实体信息</param>
        /// <param name="newShow">显示的新实体信息</param>
        public void UpdateModifyRecord(DrarelorUserEntity oldShow, DrarelorUserEntity newShow, string tableName = null)
        {
            if (String.IsNullOrEmpty(tableName))
            {
                // With no table name given, history rows go to a table named after the current
                // table plus "_LOG", e.g. "DRARELOR_USER" becomes "DRARELOR_USER_LOG".
                tableName = CurrentTableName + "_LOG";
            }

            BaseModifyRecordEntity entity;
            string oldValue;
            string newValue;
            BaseModifyRecordManager bmrm = new BaseModifyRecordManager(DbHelper, UserInfo, tableName);

            // Every public property of the entity type is visited, and only those whose
            // FieldDescription has NeedLog set can produce a record.
            PropertyInfo[] propertiesInfo = typeof(DrarelorUserEntity).GetProperties();

            for (int i = 0; i < propertiesInfo.Length; i++)
            {
                PropertyInfo pi = propertiesInfo[i];
                FieldDescription fd = pi.GetCustomAttributes(typeof(FieldDescription), false).FirstOrDefault() as FieldDescription;
                // Values are compared as strings. Convert.ToString turns null into an empty
                // string, so a change between null and "" is not logged.
                newValue = Convert.ToString(pi.GetValue(newShow, null));
                oldValue = Convert.ToString(pi.GetValue(oldShow, null));
                if (fd.NeedLog)
                {
                    if (newValue != oldValue)
                    {
                        // Example: Mobile changing from "138" to "139" gives one record with
                        // ColumnCode "MOBILE", OldValue "138" and NewValue "139".
                        entity = new BaseModifyRecordEntity();
                        entity.ColumnCode = pi.Name.ToUpper();
                        entity.ColumnDescription = fd.Text;
                        entity.NewValue = newValue;
                        entity.OldValue = oldValue;
                        // TableCode always comes from the entity's table name, even when
                        // CurrentTableName or tableName point elsewhere.
                        entity.TableCode = DrarelorUserEntity.TableName.ToUpper();
                        entity.TableDescription = FieldExtensions.ToDescription(typeof(DrarelorUserEntity), "TableName");
                        // The record key comes from the old entity's Id, so both entities are
                        // expected to describe the same row.
                        entity.RecordKey = oldShow.Id.ToString();
                        entity.IPAddress = DotNet.Business.Utilities.GetIPAddress(true);
                        // UserInfo is read here and is set only by the constructors that take a
                        // BaseUserInfo.
                        entity.CreateBy = UserInfo.RealName;
                        entity.CreateOn = DateTime.Now;
                        // Each changed field is saved at once with an identity key and no id
                        // returned, so there is one insert for each difference.
                        bmrm.Add(entity, true, false);
                    }
                }
            }
        }
        #endregion
    }
}
