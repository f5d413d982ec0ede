/*
 * Reads and maintains sign-off records for waybills, keyed by bill code and split by a sign type
 * byte. The query, delete and state-update helpers each open a fresh BaseManager over the local
 * sign SQLite connection and pass it lists of column/value pairs as filters and new values, so
 * they ignore whatever database helper this instance was built with. The Add, Update, GetObject
 * and Delete(id) members instead go through this instance's DbHelper and CurrentTableName, which
 * the constructors set up, with BILL_CODE as the primary key. Upload outcomes are kept in two
 * columns, a display text and a state code, which the update methods derive from one another.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.ReceiptEntry.Utilities;
using DRARELOR.ReceiptEntry.Model;

namespace DRARELOR.ReceiptEntry.Manager
{
	/// <summary>
	/// 数据管理
	/// </summary>
	public class DRARELOR_SIGNManager:BaseManager,IBaseManager
	{

        /// <summary>
        /// 获取指定签收件类型的所有签收数据
        /// </summary>
        /// <param name="signType">签收件类型</param>
        /// <returns></returns>
        public DataTable GetAllSignDataTable(Byte signType)
        {
            // The only filter is the sign type, so every record of that type comes back, whoever
            // recorded it; the sign-date column name is handed to GetDataTable along with the
            // filters.
            List<KeyValuePair<string, object>> filters = new List<KeyValuePair<string, object>>();
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldSIGN_TYPE, signType));
            return new BaseManager(new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection), DRARELOR_SIGNEntity.TableName).GetDataTable(filters, 0,DRARELOR_SIGNEntity.FieldSIGN_DATE);
        }

        /// <summary>
        /// 获取所有本地签收数据
        /// </summary>
        /// <param name="signType"></param>
        /// <returns></returns>
        public List<DRARELOR_SIGNEntity> GetAllSignList(Byte signType)
        {
            // Converts each row of the filtered table into an entity, so the list holds the same
            // records as GetAllSignDataTable returns for the same type.
            return BaseEntity.GetList<DRARELOR_SIGNEntity>(GetAllSignDataTable(signType));
        }

        /// <summary>
        /// 获取本地签收数据
        /// </summary>
        /// <param name="signType">签收类型 1：快递员签收 2：客户反馈签收</param>
        /// <returns></returns> 
        public DataTable GetLocalSignDataTable(Byte signType)
        {
            // Builds the same filter and the same query as GetAllSignDataTable, so both methods
            // return the same rows for a given sign type.
            List<KeyValuePair<string, object>> filters = new List<KeyValuePair<string, object>>();
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldSIGN_TYPE, signType));

            return new BaseManager(new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection), DRARELOR_SIGNEntity.TableName).GetDataTable(filters, 0, DRARELOR_SIGNEntity.FieldSIGN_DATE);
        }

        /// <summary>
        /// 判断本地是否已存在签收记录
        /// </summary>
        /// <param name="billCode">运单号</param>
        /// <returns></returns> 
        public bool ExistLocalSign(string billCode)
        {
            List<KeyValuePair<string, object>> filters = new List<KeyValuePair<string, object>>();
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldBILL_CODE, billCode));
            // The type is fixed to SIGN_MAN whatever the caller is handling: GetHashCode on an
            // enum gives its underlying value, which is then narrowed to a byte, so a record of
            // any other sign type under the same bill code does not count.
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldSIGN_TYPE, (Byte)(SIGN_TYPE.SIGN_MAN.GetHashCode())));
            // True when at least one matching row exists; the bill code is passed on as a filter
            // value unchanged, even when null or empty.
            return new BaseManager(new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection), DRARELOR_SIGNEntity.TableName).GetDataTable(filters, 0).Rows.Count > 0;
        }
        /// <summary>
        /// 删除签收数据
        /// </summary>
        /// <param name="billCodeArray">运单号数组</param>
        public void DeleteSigns(string[] billCodeArray, Byte signType)
        {
            List<KeyValuePair<string, object>> filters = new List<KeyValuePair<string, object>>();
            // The whole array goes in as one filter value on BILL_CODE, paired with the sign type
            // filter.
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldBILL_CODE, billCodeArray));
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldSIGN_TYPE, signType));
            new BaseManager(new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection), DRARELOR_SIGNEntity.TableName).Delete(filters);
        }

        /// <summary>
        /// 删除签收数据
        /// </summary>
        /// <param name="billCode">运单号</param>
        public void DeleteSign(string billCode, Byte signType)
        {
            List<KeyValuePair<string, object>> filters = new List<KeyValuePair<string, object>>();
            // Both filters are passed, so the delete is limited by sign type as well as by bill
            // code.
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldBILL_CODE, billCode));
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldSIGN_TYPE, signType));
            new BaseManager(new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection), DRARELOR_SIGNEntity.TableName).Delete(filters);
        }

        /// <summary>
        /// 获取本地签收数据
        /// </summary>
        /// <param name="billArray">本地签收数据</param>
        /// <returns></returns>
        public DataTable GetLocalSignByBillCodes(string[] billArray, Byte signType)
        {
            List<KeyValuePair<string, object>> filters = new List<KeyValuePair<string, object>>();
            // The current user's code is always a filter, so only records this user entered are
            // returned; BaseSystemInfo.UserInfo must be set before the call.
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldRECORD_MAN_CODE, BaseSystemInfo.UserInfo.Code));
            // When billArray is null neither the bill codes nor signType are applied, so the
            // result is all of this user's records of every sign type and the signType argument
            // has no effect.
            if (billArray != null)
            {
                filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldBILL_CODE, billArray));
                filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldSIGN_TYPE, signType));
            }
            return new BaseManager(new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection), DRARELOR_SIGNEntity.TableName).GetDataTable(filters, 0, DRARELOR_SIGNEntity.FieldSIGN_DATE);

        }

        /// <summary>
        /// 上传成功更新签收数据状态 
        /// </summary>
        /// <param name="billCodeArray">运单号数组</param>

        public void UpdateLocalSignsState(string[] billCodeArray, Byte signType)
        {
            // The filters pick the uploaded bills of one sign type; the properties list holds the
            // columns to overwrite on every matching row.
            List<KeyValuePair<string, object>> filters = new List<KeyValuePair<string, object>>();
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldBILL_CODE, billCodeArray));
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldSIGN_TYPE, signType));
            List<KeyValuePair<string, object>> properties = new List<KeyValuePair<string, object>>();
            // Both branches write state code 5 (EnumSignUpload_States.Uploaded), so every successful
            // batch upload gets the same code whatever the sign type; the shown state follows it.
            if (signType == ((Byte)SIGN_TYPE.SIGN_MAN.GetHashCode()))
            {
                properties.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldDATA_STATE_CODE, EnumSignUpload_States.Uploaded));
            }
            else
            {
                properties.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldDATA_STATE_CODE, EnumSignUpload_States.Uploaded));
            }
            // The display text is computed from the same Uploaded value, so DATA_STATE and
            // DATA_STATE_CODE are written as a matching pair.
            properties.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldDATA_STATE, EnumSignUpload_States.SignUpload_StatesShow(EnumSignUpload_States.Uploaded)));
            // SetProperty applies the property list to the rows chosen by the filters, on the
            // local sign SQLite store.
            new BaseManager(new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection), DRARELOR_SIGNEntity.TableName).SetProperty(filters, properties);
        }

        /// <summary>
        /// 上传成功更新签收数据状态 
        /// </summary>
        /// <param name="billCode">运单号</param>

        public void UpdateLocalSignState(string billCode, Byte signType, string errorMessage)
        {
            List<KeyValuePair<string, object>> filters = new List<KeyValuePair<string, object>>();
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldBILL_CODE, billCode));
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldSIGN_TYPE, signType));

            List<KeyValuePair<string, object>> properties = new List<KeyValuePair<string, object>>();
            // Here the caller's message is stored as the display text and the code is derived from
            // it by a reverse lookup, the opposite direction to UpdateLocalSignsState; the stored
            // code depends entirely on how SignUpload_StatesByShow maps that text.
            properties.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldDATA_STATE, errorMessage));
            properties.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldDATA_STATE_CODE, EnumSignUpload_States.SignUpload_StatesByShow(errorMessage)));
            new BaseManager(new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection), DRARELOR_SIGNEntity.TableName).SetProperty(filters, properties);
        }

        /// <summary>
        /// 修改图片上传状态
        /// </summary>
        /// <param name="billCode"></param>
        /// <param name="signType"></param>
        /// <param name="errorMessage"></param>
        public void UpdateLocalPictureState(string billCode, Byte signType, string errorMessage)
        {
            List<KeyValuePair<string, object>> filters = new List<KeyValuePair<string, object>>();
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldBILL_CODE, billCode));
            filters.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldSIGN_TYPE, signType));

            List<KeyValuePair<string, object>> properties = new List<KeyValuePair<string, object>>();
            properties.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldDATA_STATE, errorMessage));
            // Writes the same DATA_STATE and DATA_STATE_CODE columns as UpdateLocalSignState but
            // maps the text through the picture-upload states, so a picture result replaces any
            // sign upload state held for that bill and type.
            properties.Add(new KeyValuePair<string, object>(DRARELOR_SIGNEntity.FieldDATA_STATE_CODE, EnumPictureUpload_States.PictureUpload_StatesByShow(errorMessage)));
            new BaseManager(new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection), DRARELOR_SIGNEntity.TableName).SetProperty(filters, properties);
        }

        /// <summary>
        /// 判断是否为禁用快件管制人员
        /// </summary>
        /// <param name="signMan"></param>
        /// <returns></returns>
        public bool ExistSignManControl(string signMan)
        {
            // Reads from the user-center SQLite store, not the sign store, under the
            // "SystemParameter" table with the current user info.
            BaseParameterManager baseParameterManager = new BaseParameterManager(new SqLiteHelper(DRARELORDataBaseUtil.DrarelorUserCenterSqliteConnection), 
                BaseSystemInfo.UserInfo,"SystemParameter");            
            // The sign man is the last key of the lookup; any non-empty stored value marks that
            // person as controlled, and a null or empty result means not controlled.
            return !string.IsNullOrEmpty(baseParameterManager.GetParameter("SystemParameter", "System", "ManControl", signMan));       
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DRARELOR_SIGNManager()
        {
            // The field may already hold a helper, so the business database helper from
            // BaseSystemInfo is created only when it is still null.
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            // A table name that is already set is kept; the sign table is only a fallback.
            if (string.IsNullOrEmpty(base.CurrentTableName))
            {
                base.CurrentTableName = DRARELOR_SIGNEntity.TableName;
            }
            // Always set, so Update, GetObject and Delete(id) match rows on BILL_CODE.
            this.PrimaryKey = "BILL_CODE";
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tableName">指定表名</param>
        public DRARELOR_SIGNManager(string tableName)
            : this()
        {
            // Runs after the parameterless constructor, so the given table name overrides the
            // default sign table.
            base.CurrentTableName = tableName;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbHelper">数据库连接</param>
        public DRARELOR_SIGNManager(IDbHelper dbHelper)
            : this()
        {
            // Replaces the helper chosen by the parameterless constructor.
            base.DbHelper = dbHelper;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userInfo">用户信息</param>
        public DRARELOR_SIGNManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userInfo">用户信息</param>
        /// <param name="tableName">指定表名</param>
        public DRARELOR_SIGNManager(BaseUserInfo userInfo, string tableName)
            : this(userInfo)
        {
            // The chain runs the parameterless constructor, then sets the user, then overrides the
            // table name, in that order.
            base.CurrentTableName = tableName;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbHelper">数据库连接</param>
        /// <param name="userInfo">用户信息</param>
        public DRARELOR_SIGNManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbHelper">数据库连接</param>
        /// <param name="userInfo">用户信息</param>
        /// <param name="tableName">指定表名</param>
        public DRARELOR_SIGNManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            // Applied last in the chain, after the helper and user are set, so this table name
            // wins over the default.
            base.CurrentTableName = tableName;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="identity">自增量方式</param>
        /// <param name="returnId">返回主键</param>
        /// <returns>主键</returns>
        public string Add(DRARELOR_SIGNEntity entity, bool identity = false, bool returnId = false)
        {
            // Identity and ReturnId stay on the instance after this call, so they also govern any
            // later direct AddObject call.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>影响行数</returns>
        public int Update(DRARELOR_SIGNEntity entity)
        {
            return this.UpdateObject(entity);
        }

        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>实体</returns>
        public DRARELOR_SIGNEntity GetObject(string id)
        {
            // Looks up by primary key through this instance's helper, not the local SQLite store,
            // and builds the entity from the returned table.
            return BaseEntity.Create<DRARELOR_SIGNEntity>(this.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id), 0));
        }

        /// <summary>
        /// 添加实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>主键</returns>
        public string AddObject(DRARELOR_SIGNEntity entity)
        {
            // The result defaults to the bill code, or an empty string when BILL_CODE is null.
            string sequence = string.Empty;
            if (entity.BILL_CODE != null)
            {
                sequence = entity.BILL_CODE.ToString();
            }
            SQLBuilder sqlBuilder = new SQLBuilder(base.DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(base.CurrentTableName, this.PrimaryKey);
            // Without identity the key is written explicitly from BILL_CODE and no generated id is
            // requested.
            if (!this.Identity)
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(this.PrimaryKey, entity.BILL_CODE);
            }
            else
            {
                // Identity on Oracle or DB2 without a returned id takes the key from a sequence
                // named after the table; for a table named sign_log the Oracle formula is
                // SEQ_SIGN_LOG.NEXTVAL.
                if (!this.ReturnId && (base.DbHelper.CurrentDbType == CurrentDbType.Oracle || base.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (base.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + base.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (base.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + base.CurrentTableName.ToUpper());
                    }
                }
                else if (this.Identity && (base.DbHelper.CurrentDbType == CurrentDbType.Oracle || base.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    new BaseSequenceManager(base.DbHelper);
                    sqlBuilder.SetValue(this.PrimaryKey, entity.BILL_CODE);
                }
            }
            // The remaining columns are added after the key, in the order SetObject lists them.
            this.SetObject(sqlBuilder, entity);
            // Only for SQL Server and Access with identity does the value returned by EndInsert
            // become the result.
            if (this.Identity && (base.DbHelper.CurrentDbType == CurrentDbType.SqlServer || base.DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                sequence = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            // Oracle and DB2 with identity return the entity's bill code, even when the key was
            // filled by a sequence formula.
            if (this.Identity && (base.DbHelper.CurrentDbType == CurrentDbType.Oracle || base.DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                return entity.BILL_CODE;
            }
            // Example: Identity false with BILL_CODE "A1" returns "A1" on any database; Identity
            // true on a type other than the four named, such as SQLite, sets no key value and
            // still returns the bill code.
            return sequence;
        }

        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>影响行数</returns>
        public int UpdateObject(DRARELOR_SIGNEntity entity)
        {
            SQLBuilder sqlBuilder = new SQLBuilder(base.DbHelper);
            sqlBuilder.BeginUpdate(base.CurrentTableName);
            this.SetObject(sqlBuilder, entity);
            // BILL_CODE is not among the columns SetObject writes, so an update locates the row by
            // it and never changes it.
            sqlBuilder.SetWhere(this.PrimaryKey, entity.BILL_CODE);
            return sqlBuilder.EndUpdate();
        }

        /// <summary>
        /// 设置实体
        /// </summary>
        /// <param name="sqlBuilder">SQL语句生成器</param>
        /// <param name="entity">实体</param>
        private void SetObject(SQLBuilder sqlBuilder, DRARELOR_SIGNEntity entity)
        {
            // Writes twelve columns and leaves BILL_CODE out, since AddObject and UpdateObject
            // each handle the key in their own way.
            sqlBuilder.SetValue(DRARELOR_SIGNEntity.FieldID, entity.ID);
            sqlBuilder.SetValue(DRARELOR_SIGNEntity.FieldRECORD_MAN, entity.RECORD_MAN);
            sqlBuilder.SetValue(DRARELOR_SIGNEntity.FieldSIGN_MAN, entity.SIGN_MAN);
            sqlBuilder.SetValue(DRARELOR_SIGNEntity.FieldRECORD_SITE, entity.RECORD_SITE);
            sqlBuilder.SetValue(DRARELOR_SIGNEntity.FieldRECORD_SITE_ID, entity.RECORD_SITE_ID);
            sqlBuilder.SetValue(DRARELOR_SIGNEntity.FieldRECORD_SITE_CODE, entity.RECORD_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_SIGNEntity.FieldRECORD_MAN_CODE, entity.RECORD_MAN_CODE);
            sqlBuilder.SetValue(DRARELOR_SIGNEntity.FieldSIGN_DATE, entity.SIGN_DATE);
            sqlBuilder.SetValue(DRARELOR_SIGNEntity.FieldSIGN_TYPE, entity.SIGN_TYPE);
            sqlBuilder.SetValue(DRARELOR_SIGNEntity.FieldPICTURE_PATH, entity.PICTURE_PATH);
            sqlBuilder.SetValue(DRARELOR_SIGNEntity.FieldDATA_STATE, entity.DATA_STATE);
            sqlBuilder.SetValue(DRARELOR_SIGNEntity.FieldDATA_STATE_CODE, entity.DATA_STATE_CODE);
        }

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>影响行数</returns>
        public int Delete(string id)
        {
            // Unlike DeleteSign this goes through the instance's DbHelper and CurrentTableName,
            // not the local SQLite store, and filters on the primary key alone, with no sign type.
            return this.Delete(new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(this.PrimaryKey, id) });
        }
	}
}
