// Stand-in for the DotNet.Business standard managers (BaseParameterManager, BaseSequenceManager, BaseAreaManager,
// BaseOrganizeManager, BaseUserManager, BaseItemDetailsManager, BaseModifyRecordManager), written from this code's
// calls: each works on its table (see DotNet.Model's entities) through the helper it is given.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DotNet.Model;
using DotNet.Utilities;

namespace DotNet.Business
{
    /// <summary>Settings kept as rows (CategoryCode, ParameterId, ParameterCode) -> ParameterContent.</summary>
    public class BaseParameterManager : BaseManager
    {
        public BaseParameterManager() : base() { CurrentTableName = BaseParameterEntity.TableName; }
        public BaseParameterManager(IDbHelper dbHelper) : base(dbHelper) { CurrentTableName = BaseParameterEntity.TableName; }
        public BaseParameterManager(IDbHelper dbHelper, BaseUserInfo userInfo) : base(dbHelper, userInfo) { CurrentTableName = BaseParameterEntity.TableName; }
        public BaseParameterManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName) : base(dbHelper, userInfo, tableName) { }
        public BaseParameterManager(IDbHelper dbHelper, string tableName) : base(dbHelper, tableName) { }
        public BaseParameterManager(BaseUserInfo userInfo) : base(userInfo) { CurrentTableName = BaseParameterEntity.TableName; }

        private static List<KeyValuePair<string, object>> Key(string categoryCode, string parameterId, string parameterCode)
        {
            return new List<KeyValuePair<string, object>>
            {
                new KeyValuePair<string, object>(BaseParameterEntity.FieldCategoryCode, categoryCode),
                new KeyValuePair<string, object>(BaseParameterEntity.FieldParameterId, parameterId),
                new KeyValuePair<string, object>(BaseParameterEntity.FieldParameterCode, parameterCode)
            };
        }

        private T InTable<T>(string tableName, Func<T> work)
        {
            string current = CurrentTableName;
            CurrentTableName = string.IsNullOrEmpty(tableName) ? current : tableName;
            try { return work(); }
            finally { CurrentTableName = current; }
        }

        /// <summary>The content of one parameter; null when there is none.</summary>
        public string GetParameter(string categoryCode, string parameterId, string parameterCode)
        {
            return GetProperty(Key(categoryCode, parameterId, parameterCode), BaseParameterEntity.FieldParameterContent);
        }

        public string GetParameter(string tableName, string categoryCode, string parameterId, string parameterCode)
        {
            return InTable(tableName, () => GetParameter(categoryCode, parameterId, parameterCode));
        }

        /// <summary>Stores the content: updates the parameter's row, or adds one when there is none. Returns the rows written.</summary>
        public int SetParameter(string categoryCode, string parameterId, string parameterCode, string parameterContent)
        {
            var key = Key(categoryCode, parameterId, parameterCode);
            var values = new List<KeyValuePair<string, object>>
            {
                new KeyValuePair<string, object>(BaseParameterEntity.FieldParameterContent, parameterContent)
            };
            int rows = SetProperty(key, values);
            if (rows == 0)
            {
                var builder = new SQLBuilder(DbHelper);
                builder.BeginInsert(CurrentTableName);
                builder.SetValue(BaseParameterEntity.FieldId, Guid.NewGuid().ToString("N"));
                builder.SetValue(BaseParameterEntity.FieldCategoryCode, categoryCode);
                builder.SetValue(BaseParameterEntity.FieldParameterId, parameterId);
                builder.SetValue(BaseParameterEntity.FieldParameterCode, parameterCode);
                builder.SetValue(BaseParameterEntity.FieldParameterContent, parameterContent);
                builder.SetValue(BaseParameterEntity.FieldEnabled, 1);
                builder.SetValue(BaseParameterEntity.FieldDeletionStateCode, 0);
                if (UserInfo != null)
                {
                    builder.SetValue("CreateUserId", UserInfo.Id);
                    builder.SetValue("CreateBy", UserInfo.RealName);
                }
                builder.SetDBNow(BaseParameterEntity.FieldCreateOn);
                rows = builder.EndInsert();
            }
            return rows;
        }

        public int SetParameter(string tableName, string categoryCode, string parameterId, string parameterCode, string parameterContent)
        {
            return InTable(tableName, () => SetParameter(categoryCode, parameterId, parameterCode, parameterContent));
        }

        /// <summary>As SetParameter; refreshCache has nothing to refresh here (parameters are read from the table each time).</summary>
        public int SetParameter(string categoryCode, string parameterId, string parameterCode, string parameterContent, bool refreshCache)
        {
            return SetParameter(categoryCode, parameterId, parameterCode, parameterContent);
        }

        public int DeleteByParameterCode(string categoryCode, string parameterId, string parameterCode)
        {
            return Delete(Key(categoryCode, parameterId, parameterCode));
        }

        public int DeleteByParameterCode(string tableName, string categoryCode, string parameterId, string parameterCode)
        {
            return InTable(tableName, () => DeleteByParameterCode(categoryCode, parameterId, parameterCode));
        }

        // The other names the code reads and writes parameters under.
        public string GetValue(string categoryCode, string parameterId, string parameterCode) { return GetParameter(categoryCode, parameterId, parameterCode); }
        public string GetValue(string tableName, string categoryCode, string parameterId, string parameterCode) { return GetParameter(tableName, categoryCode, parameterId, parameterCode); }
        public string GetParameterValue(string categoryCode, string parameterId, string parameterCode) { return GetParameter(categoryCode, parameterId, parameterCode); }
        public string GetFieldValue(string categoryCode, string parameterId, string parameterCode) { return GetParameter(categoryCode, parameterId, parameterCode); }
        public string GetParameterByKey(string tableName, string categoryCode, string parameterId, string parameterCode) { return GetParameter(tableName, categoryCode, parameterId, parameterCode); }
        public int SetValue(string categoryCode, string parameterId, string parameterCode, string parameterContent) { return SetParameter(categoryCode, parameterId, parameterCode, parameterContent); }
        public int SetValue(string tableName, string categoryCode, string parameterId, string parameterCode, string parameterContent) { return SetParameter(tableName, categoryCode, parameterId, parameterCode, parameterContent); }
        public int SetParameterValue(string categoryCode, string parameterId, string parameterCode, string parameterContent) { return SetParameter(categoryCode, parameterId, parameterCode, parameterContent); }
        public int SetParameterByKey(string tableName, string categoryCode, string parameterId, string parameterCode, string parameterContent) { return SetParameter(tableName, categoryCode, parameterId, parameterCode, parameterContent); }
        public int SaveParameter(string categoryCode, string parameterId, string parameterCode, string parameterContent) { return SetParameter(categoryCode, parameterId, parameterCode, parameterContent); }
        public int WriteParameter(string categoryCode, string parameterId, string parameterCode, string parameterContent) { return SetParameter(categoryCode, parameterId, parameterCode, parameterContent); }
        public int UpdateParameter(string categoryCode, string parameterId, string parameterCode, string parameterContent) { return SetParameter(categoryCode, parameterId, parameterCode, parameterContent); }
        public int Update(string categoryCode, string parameterId, string parameterCode, string parameterContent) { return SetParameter(categoryCode, parameterId, parameterCode, parameterContent); }

        /// <summary>Stores the content, encrypted (SecretUtil) when asked.</summary>
        public int UpdateConfig(string categoryCode, string parameterId, string parameterCode, string parameterContent, bool encrypt)
        {
            return SetParameter(categoryCode, parameterId, parameterCode, encrypt && !string.IsNullOrEmpty(parameterContent) ? SecretUtil.Encrypt(parameterContent) : parameterContent);
        }

        public int UpdateOrAddParameter(string categoryCode, string parameterId, string parameterCode, string parameterContent, bool encrypt)
        {
            return UpdateConfig(categoryCode, parameterId, parameterCode, parameterContent, encrypt);
        }
    }

    /// <summary>Named counters (BaseSequence): Increment returns the next value of a name, starting at 1.</summary>
    public class BaseSequenceManager : BaseManager
    {
        public BaseSequenceManager() : base() { CurrentTableName = BaseSequenceEntity.TableName; }
        public BaseSequenceManager(IDbHelper dbHelper) : base(dbHelper) { CurrentTableName = BaseSequenceEntity.TableName; }
        public BaseSequenceManager(IDbHelper dbHelper, bool identity) : base(dbHelper) { CurrentTableName = BaseSequenceEntity.TableName; Identity = identity; }
        public BaseSequenceManager(IDbHelper dbHelper, BaseUserInfo userInfo) : base(dbHelper, userInfo) { CurrentTableName = BaseSequenceEntity.TableName; }

        public string Increment(string fullName)
        {
            var key = new KeyValuePair<string, object>(BaseSequenceEntity.FieldFullName, fullName);
            bool ownTransaction = !DbHelper.InTransaction;
            if (ownTransaction) DbHelper.BeginTransaction();
            try
            {
                var entity = BaseEntity.Create<BaseSequenceEntity>(GetDataTable(key));
                int sequence;
                if (entity == null)
                {
                    sequence = 1;
                    var builder = new SQLBuilder(DbHelper);
                    builder.BeginInsert(CurrentTableName);
                    builder.SetValue(BaseSequenceEntity.FieldId, Guid.NewGuid().ToString("N"));
                    builder.SetValue(BaseSequenceEntity.FieldFullName, fullName);
                    builder.SetValue(BaseSequenceEntity.FieldSequence, sequence + 1);
                    builder.SetValue(BaseSequenceEntity.FieldStep, 1);
                    builder.EndInsert();
                }
                else
                {
                    sequence = entity.Sequence ?? 1;
                    SetProperty(key, new KeyValuePair<string, object>(BaseSequenceEntity.FieldSequence, sequence + (entity.Step ?? 1)));
                }
                if (ownTransaction) DbHelper.CommitTransaction();
                return (entity == null || string.IsNullOrEmpty(entity.Prefix) ? string.Empty : entity.Prefix + entity.Separator) + sequence;
            }
            catch
            {
                if (ownTransaction) DbHelper.RollbackTransaction();
                throw;
            }
            finally
            {
                if (ownTransaction) DbHelper.Close();
            }
        }
    }

    /// <summary>Areas (BaseArea): province, city, district by Id/ParentId.</summary>
    public class BaseAreaManager : BaseManager
    {
        /// <summary>Area levels (BaseArea.Layer): province, city, district.</summary>
        public enum AreaLevel
        {
            省 = 1,
            市 = 2,
            区县 = 3
        }

        public BaseAreaManager() : base() { CurrentTableName = BaseAreaEntity.TableName; }
        public BaseAreaManager(IDbHelper dbHelper) : base(dbHelper) { CurrentTableName = BaseAreaEntity.TableName; }
        public BaseAreaManager(IDbHelper dbHelper, BaseUserInfo userInfo) : base(dbHelper, userInfo) { CurrentTableName = BaseAreaEntity.TableName; }
        public BaseAreaManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName) : base(dbHelper, userInfo, tableName) { }
        public BaseAreaManager(BaseUserInfo userInfo) : base(userInfo) { CurrentTableName = BaseAreaEntity.TableName; }

        public BaseAreaEntity GetObject(string id)
        {
            if (string.IsNullOrEmpty(id)) return null;
            return BaseEntity.Create<BaseAreaEntity>(GetDataTable(new KeyValuePair<string, object>(BaseAreaEntity.FieldId, id)));
        }

        public BaseAreaEntity GetObjectById(string id) { return GetObject(id); }
        public BaseAreaEntity GetEntity(string id) { return GetObject(id); }
        public BaseEntity Get(string id) { return GetObject(id); }
        public T Get<T>(string id) where T : BaseEntity, new()
        {
            if (string.IsNullOrEmpty(id)) return null;
            return BaseEntity.Create<T>(GetDataTable(new KeyValuePair<string, object>(BaseAreaEntity.FieldId, id)));
        }

        public BaseAreaEntity GetParent(BaseAreaEntity entity)
        {
            return entity == null ? null : GetObject(entity.ParentId);
        }

        /// <summary>The areas under a parent (provinces for a null parent), in SortCode order.</summary>
        public List<BaseAreaEntity> GetListByParent(string parentId)
        {
            var key = new KeyValuePair<string, object>(BaseAreaEntity.FieldParentId, string.IsNullOrEmpty(parentId) ? null : parentId);
            return GetList<BaseAreaEntity>(key, 0, BaseAreaEntity.FieldSortCode);
        }

        private static readonly Dictionary<string, List<BaseAreaEntity>> cache = new Dictionary<string, List<BaseAreaEntity>>();

        /// <summary>The areas under a parent from the user-centre database, kept after the first read.</summary>
        public static List<BaseAreaEntity> GetListByParentByCache(string parentId, bool refresh)
        {
            string key = parentId ?? string.Empty;
            lock (cache)
            {
                List<BaseAreaEntity> list;
                if (refresh || !cache.TryGetValue(key, out list))
                {
                    var manager = new BaseAreaManager(DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterDbConnection));
                    list = manager.GetListByParent(parentId);
                    cache[key] = list;
                }
                return list;
            }
        }

        public static List<BaseAreaEntity> GetProvinceByCache()
        {
            return GetListByParentByCache(null, false);
        }

        public List<BaseAreaEntity> GetProvince()
        {
            return GetListByParent(null);
        }
    }

    /// <summary>Organisations (BaseOrganize): sites and centres by Id, Code or FullName.</summary>
    public class BaseOrganizeManager : BaseManager
    {
        public BaseOrganizeManager() : base() { CurrentTableName = BaseOrganizeEntity.TableName; }
        public BaseOrganizeManager(IDbHelper dbHelper) : base(dbHelper) { CurrentTableName = BaseOrganizeEntity.TableName; }
        public BaseOrganizeManager(IDbHelper dbHelper, BaseUserInfo userInfo) : base(dbHelper, userInfo) { CurrentTableName = BaseOrganizeEntity.TableName; }
        public BaseOrganizeManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName) : base(dbHelper, userInfo, tableName) { }
        public BaseOrganizeManager(BaseUserInfo userInfo) : base(userInfo) { CurrentTableName = BaseOrganizeEntity.TableName; }

        private BaseOrganizeEntity GetBy(string field, object value)
        {
            if (value == null || (value is string && string.IsNullOrEmpty((string)value))) return null;
            return BaseEntity.Create<BaseOrganizeEntity>(GetDataTable(new KeyValuePair<string, object>(field, value), 1, null));
        }

        public BaseOrganizeEntity GetObject(string id) { return GetBy(BaseOrganizeEntity.FieldId, id); }
        public BaseOrganizeEntity GetObjectById(string id) { return GetObject(id); }
        public BaseOrganizeEntity GetEntity(string id) { return GetObject(id); }
        public BaseOrganizeEntity GetObjectByCode(string code) { return GetBy(BaseOrganizeEntity.FieldCode, code); }
        public BaseOrganizeEntity GetObjectByName(string fullName) { return GetBy(BaseOrganizeEntity.FieldFullName, fullName); }
    }

    /// <summary>Users (BaseUser) by Id or Code.</summary>
    public class BaseUserManager : BaseManager
    {
        public BaseUserManager() : base() { CurrentTableName = BaseUserEntity.TableName; }
        public BaseUserManager(IDbHelper dbHelper) : base(dbHelper) { CurrentTableName = BaseUserEntity.TableName; }
        public BaseUserManager(IDbHelper dbHelper, BaseUserInfo userInfo) : base(dbHelper, userInfo) { CurrentTableName = BaseUserEntity.TableName; }
        public BaseUserManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName) : base(dbHelper, userInfo, tableName) { }
        public BaseUserManager(BaseUserInfo userInfo) : base(userInfo) { CurrentTableName = BaseUserEntity.TableName; }

        /// <summary>The signed-in user (BaseSystemInfo.UserInfo).</summary>
        public static new BaseUserInfo UserInfo
        {
            get { return BaseSystemInfo.UserInfo; }
            set { BaseSystemInfo.UserInfo = value; }
        }

        public BaseUserEntity GetObject(string id)
        {
            if (string.IsNullOrEmpty(id)) return null;
            return BaseEntity.Create<BaseUserEntity>(GetDataTable(new KeyValuePair<string, object>(BaseUserEntity.FieldId, id), 1, null));
        }

        public BaseUserEntity GetObjectByCode(string code)
        {
            if (string.IsNullOrEmpty(code)) return null;
            return BaseEntity.Create<BaseUserEntity>(GetDataTable(new KeyValuePair<string, object>(BaseUserEntity.FieldCode, code), 1, null));
        }
    }

    /// <summary>The provinces' marks (BaseAreaProvinceMark table).</summary>
    public class BaseAreaProvinceMarkManager : BaseManager
    {
        public BaseAreaProvinceMarkManager(IDbHelper dbHelper) : base(dbHelper, "BaseAreaProvinceMark") { }
    }

    /// <summary>The users' contact details in the user-centre database (null when the table or the user is absent).</summary>
    public class BaseUserContactManager : BaseManager
    {
        public BaseUserContactManager(BaseUserInfo userInfo)
            : base(DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterDbConnection), userInfo, BaseUserContactEntity.TableName) { }

        public BaseUserContactEntity GetObject(string id)
        {
            if (string.IsNullOrEmpty(id) || !DbLogic.Exists(DbHelper, CurrentTableName)) return null;
            return BaseEntity.Create<BaseUserContactEntity>(GetDataTable(new KeyValuePair<string, object>(BaseUserContactEntity.FieldId, id), 1, null));
        }
    }

    /// <summary>List items of an items table (the table name is given: ItemsXxx).</summary>
    public class BaseItemDetailsManager : BaseManager
    {
        public BaseItemDetailsManager() : base() { CurrentTableName = BaseItemDetailsEntity.TableName; }
        public BaseItemDetailsManager(IDbHelper dbHelper) : base(dbHelper) { CurrentTableName = BaseItemDetailsEntity.TableName; }
        public BaseItemDetailsManager(IDbHelper dbHelper, string tableName) : base(dbHelper, tableName) { }
        public BaseItemDetailsManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName) : base(dbHelper, userInfo, tableName) { }
    }

    /// <summary>The change log (BaseModifyRecord).</summary>
    public class BaseModifyRecordManager : BaseManager
    {
        public BaseModifyRecordManager() : base() { CurrentTableName = BaseModifyRecordEntity.TableName; }
        public BaseModifyRecordManager(IDbHelper dbHelper) : base(dbHelper) { CurrentTableName = BaseModifyRecordEntity.TableName; }
        public BaseModifyRecordManager(IDbHelper dbHelper, BaseUserInfo userInfo) : base(dbHelper, userInfo) { CurrentTableName = BaseModifyRecordEntity.TableName; }
        public BaseModifyRecordManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName) : base(dbHelper, userInfo, tableName) { }

        /// <summary>Adds one change row; returns its id.</summary>
        public string Add(BaseModifyRecordEntity entity, bool identity = false, bool returnId = false)
        {
            string id = string.IsNullOrEmpty(entity.Id) ? Guid.NewGuid().ToString("N") : entity.Id;
            var builder = new SQLBuilder(DbHelper);
            builder.BeginInsert(CurrentTableName);
            builder.SetValue(BaseModifyRecordEntity.FieldId, id);
            builder.SetValue(BaseModifyRecordEntity.FieldTableCode, entity.TableCode);
            builder.SetValue(BaseModifyRecordEntity.FieldTableDescription, entity.TableDescription);
            builder.SetValue(BaseModifyRecordEntity.FieldColumnCode, entity.ColumnCode);
            builder.SetValue(BaseModifyRecordEntity.FieldColumnDescription, entity.ColumnDescription);
            builder.SetValue(BaseModifyRecordEntity.FieldRecordKey, entity.RecordKey);
            builder.SetValue(BaseModifyRecordEntity.FieldOldValue, entity.OldValue);
            builder.SetValue(BaseModifyRecordEntity.FieldNewValue, entity.NewValue);
            builder.SetValue(BaseModifyRecordEntity.FieldIPAddress, entity.IPAddress);
            builder.SetValue(BaseModifyRecordEntity.FieldCreateUserId, UserInfo != null ? UserInfo.Id : entity.CreateUserId);
            builder.SetValue(BaseModifyRecordEntity.FieldCreateBy, UserInfo != null ? UserInfo.RealName : entity.CreateBy);
            builder.SetDBNow(BaseModifyRecordEntity.FieldCreateOn);
            builder.EndInsert();
            return id;
        }
    }
}

namespace DotNet.Business
{
    /// <summary>Area look-ups over the user-centre database's BaseArea table (Bln_BaseArea.Instance).</summary>
    public class Bln_BaseArea
    {
        private static readonly Bln_BaseArea instance = new Bln_BaseArea();

        public static Bln_BaseArea Instance
        {
            get { return instance; }
        }

        /// <summary>Rows whose column equals the value, or matches a FilterParam (e.g. LIKE), in SortCode order.</summary>
        public List<T> SearchEntitiesByKeyValue<T>(string key, object value) where T : BaseEntity, new()
        {
            IDbHelper dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterDbConnection);
            var filter = value as DotNet.Model.UserDefined.FilterParam;
            string field = filter != null && !string.IsNullOrEmpty(filter.Field) ? filter.Field : key;
            string op = filter != null ? filter.SqlOperator : "=";
            object argument = filter != null ? filter.Value : value;
            string sql = "SELECT * FROM " + BaseAreaEntity.TableName + " WHERE " + field + " " + op + " " + dbHelper.GetParameter("p0")
                + " ORDER BY " + BaseAreaEntity.FieldSortCode;
            return BaseEntity.GetList<T>(dbHelper.Fill(sql, new IDbDataParameter[] { dbHelper.MakeParameter("p0", argument) }));
        }
    }
}
