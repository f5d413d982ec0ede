/*
 * Stores and updates print-bill rows by building SQL through an inherited builder and helper.
 * AddObject and UpdateObject both pass the entity to SetObject, which maps the bill properties to
 * their columns, and then stamp database-side timestamps. Add, Adds, AddToRecycleBill and Update
 * only set the Identity and ReturnId flags and hand off to those two methods. AddHistory numbers
 * new rows itself, starting from the table's current maximum Id, and skips bills already stored
 * under the same bill code and order number. The two completion methods open their own SQLite
 * helper and write each bill with its matching completion record inside one transaction, while
 * UpdateModifyRecord logs every changed, log-enabled property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using DotNet.Model;
using DotNet.Business;
using System.Linq.Expressions;
using DRARELOR.KDGJPrint.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Business;
using DRARELOR.KDGJPrint.Utilities.Helper;
namespace DRARELOR.KDGJPrint.Manager
{
    /// <summary>
    /// 打印单据管理表
    /// </summary>
    public partial class DrarelorPrintBillManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// 批量保存打印数据
        /// </summary>
        /// <param name="list"></param>
        /// <param name="tempEntity"></param>
        /// <returns>返回成功插入的条数</returns>
        public int AddHistory(List<DrarelorPrintBillEntity> list, BaseTemplateEntity tempEntity)
        {
            //从库里面查询最大的ID
            var sql = "SELECT MAX(Id) FROM DRARELOR_PRINT_BILL";
            // MAX(Id) is read once, and each accepted bill then takes the next integer in memory.
            // Example: with a stored maximum of 41 and three accepted bills, they get Ids 42, 43
            // and 44.
            var currentId = DbHelper.ExecuteScalar(sql).ToString();
            int id = 0;
            // Counts only bills actually inserted; skipped bills add nothing and consume no Id.
            int rs = 0;
            // If the scalar converts to empty text, id stays 0, so the first accepted bill gets Id
            // 1.
            if (!String.IsNullOrEmpty(currentId))
            {
                id = Convert.ToInt32(currentId);
            }
            // With a template, a bill needs only a non-empty bill code and is tagged with the
            // template's express id. Without a template, both bill code and order number must be
            // non-empty, and ExpressId is left as supplied.
            if (tempEntity != null)
            {
                foreach (var item in list)
                {
                    //根据运单编号和订单号判断此记录是否在数据库里面存在，存在则跳过
                    if (Exists(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldBillCode, item.BillCode), new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldOrderNumber, item.OrderNumber)))
                    {
                        // A bill already stored with the same bill code and order number is
                        // skipped before it is numbered, so it leaves no gap in the Ids.
                        continue;
                    }
                    if (!String.IsNullOrEmpty(item.BillCode))
                    {
                        // The counter only advances for a bill that passes both checks, so the Ids
                        // handed out stay consecutive.
                        id++;
                        item.Id = id;
                        item.ExpressId = tempEntity.ExpressId.ToString();
                        // Identity false makes AddObject write item.Id into the primary key column
                        // instead of letting the database generate it.
                        this.Add(item, false);
                        rs++;
                    }
                }
            }
            else
            {
                foreach (var item in list)
                {
                    //根据运单编号和订单号判断此记录是否在数据库里面存在，存在则跳过
                    if (Exists(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldBillCode, item.BillCode), new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldOrderNumber, item.OrderNumber)))
                    {
                        continue;
                    }
                    // Here the order number is also required, unlike the template branch, which
                    // only checks the bill code.
                    if (!String.IsNullOrEmpty(item.BillCode) && !String.IsNullOrEmpty(item.OrderNumber))
                    {
                        id++;
                        item.Id = id;
                        this.Add(item, false);
                        rs++;
                    }
                }
            }
            return rs;
        }
        /// <summary>
        /// Writes each bill's update and its completion record in one SQLite transaction. The
        /// return value counts rows handled before commit. On any exception everything is rolled
        /// back and 0 is returned.
        /// </summary>
        public int PrintBillDataComplete(List<DrarelorPrintBillEntity> list, List<DrarelorPrintBillCompleteEntity> completeList)
        {
            int result = 0;
            // A separate helper on the bill print SQLite connection, disposed when the using block
            // ends. These writes therefore do not go through this manager's own helper.
            using (IDbHelper helper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString))
            {
                try
                {
                    helper.BeginTransaction();
                    // Both managers are built on the helper that holds the transaction, so a
                    // bill's write and its completion insert commit or roll back together.
                    DrarelorPrintBillManager manager = new DrarelorPrintBillManager(helper);
                    DrarelorPrintBillCompleteManager m = new DrarelorPrintBillCompleteManager(helper);
                    foreach (var item in list)
                    {
                        manager.Update(item);
                        // Matched by bill code only, and the first match wins. No match gives
                        // null, the next line then throws, and the catch rolls back the whole
                        // batch and returns 0.
                        var completeEntity = completeList.FirstOrDefault(p => p.BillCode == item.BillCode);
                        // DateTime.Parse reads the current culture. A null or unparsable SendDate
                        // also throws and rolls back every bill written so far.
                        completeEntity.CreateOn = DateTime.Parse(item.SendDate); //这里赋值是为了可以获取到录入时的时间.
                        m.Add(completeEntity, true, true);
                        result++;
                    }
                    // Commit runs only after every bill has succeeded, so result is either the
                    // full list count or 0. If the commit itself throws, the catch also resets
                    // result to 0.
                    helper.CommitTransaction();
                }
                catch (Exception)
                {
                    helper.RollbackTransaction();
                    result = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Follows the same transaction pattern as PrintBillDataComplete, except that each bill is
        /// inserted rather than updated. Any failure still rolls back everything and returns 0.
        /// </summary>
        public int PrintBillAddDataComplete(List<DrarelorPrintBillEntity> list, List<DrarelorPrintBillCompleteEntity> completeList)
        {
            int result = 0;
            using (IDbHelper helper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString))
            {
                try
                {
                    helper.BeginTransaction();
                    DrarelorPrintBillManager manager = new DrarelorPrintBillManager(helper);
                    DrarelorPrintBillCompleteManager m = new DrarelorPrintBillCompleteManager(helper);
                    foreach (var item in list)
                    {
                        // With identity true and the SQLite helper, AddObject leaves the key
                        // column out of the insert, so the database assigns the key and item.Id is
                        // not written.
                        manager.Add(item, true);
                        var completeEntity = completeList.FirstOrDefault(p => p.BillCode == item.BillCode);
                        completeEntity.CreateOn = DateTime.Parse(item.SendDate); //这里赋值是为了可以获取到录入时的时间.
                        m.Add(completeEntity, true, true);
                        result++;
                    }
                    helper.CommitTransaction();
                }
                catch (Exception)
                {
                    helper.RollbackTransaction();
                    result = 0;
                }
            }
            return result;
        }
        #region 构造函数
        /// <summary>
        /// Falls back to the business database from BaseSystemInfo only when no helper is set yet.
        /// It uses the bill table name only when no table name is set, and it assigns PrimaryKey to
        /// the Id field unconditionally.
        /// </summary>
        public DrarelorPrintBillManager()
            : base()
        {
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection as string);
            }
            if (String.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DrarelorPrintBillEntity.TableName;
            }
            PrimaryKey = DrarelorPrintBillEntity.FieldId;
        }
        /// <summary>
        /// Chains to base() directly, so neither the default helper nor PrimaryKey from the
        /// parameterless constructor is set here; only the table name is.
        /// </summary>
        public DrarelorPrintBillManager(string tableName)
            : base()
        {
            CurrentTableName = tableName;
        }

        /// <summary>
        /// Runs the parameterless constructor first, which may create a default helper, and then
        /// assigns the supplied helper through DbHelper.
        /// </summary>
        public DrarelorPrintBillManager(IDbHelper dbHelper)
            : this()
        {
            this.DbHelper = dbHelper;
        }

        public DrarelorPrintBillManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// Chain order: defaults first, then the helper, then the user.
        /// </summary>
        public DrarelorPrintBillManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// The table name is applied last, so it overrides the default bill table chosen by the
        /// parameterless constructor.
        /// </summary>
        public DrarelorPrintBillManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }
        #endregion

        #region public virtual IDbTransaction GetTransaction() 数据库事务处理
        /// <summary>
        /// 数据库事务处理
        /// </summary>
        public virtual IDbTransaction GetTransaction()
        {
            // Starts the transaction on this manager's own helper, not on the SQLite helper used
            // by the completion methods.
            return this.dbHelper.BeginTransaction();
        }
        #endregion

        #region public string Adds(DrarelorPrintBillEntity entity, bool identity = false, bool returnId = false, IDbTransaction ts = null) 增加一条记录
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="identity">数据库主键是否自增长：true 自增长，生成记录的主键值，在记录新增时Entity的主键会被自动赋值。</param>
        /// <param name="returnId">数据库主键是否自增长：true 自增长，生成记录的主键值，在记录新增时Entity的主键会被自动赋值。</param>
        public string Adds(DrarelorPrintBillEntity entity, bool identity = false, bool returnId = false, IDbTransaction ts = null)
        {
            // The flags are stored on the manager itself, so they stay in effect for any later
            // AddObject call that does not reset them.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }
        #endregion

        #region public string Add(DrarelorPrintBillEntity entity, bool identity = false, bool returnId = false) 增加一条记录
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="identity">数据库主键是否自增长：true 自增长，生成记录的主键值，在记录新增时Entity的主键会被自动赋值。</param>
        /// <param name="returnId">数据库主键是否自增长：true 自增长，生成记录的主键值，在记录新增时Entity的主键会被自动赋值。</param>
        public string Add(DrarelorPrintBillEntity entity, bool identity = false, bool returnId = false)
        {
            // Identity false, the default, makes AddObject write entity.Id as the key. Identity
            // true lets the database or a sequence supply the key, depending on the database type.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }
        #endregion

        #region public string AddToRecycleBill(DrarelorPrintBillEntity entity, bool identity = false, bool returnId = false, string dataSource = "0") 增加一条记录
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="identity">数据库主键是否自增长：true 自增长，生成记录的主键值，在记录新增时Entity的主键会被自动赋值。</param>
        /// <param name="returnId">数据库主键是否自增长：true 自增长，生成记录的主键值，在记录新增时Entity的主键会被自动赋值。</param>
        public string AddToRecycleBill(DrarelorPrintBillEntity entity, bool identity = false, bool returnId = false, string dataSource = "0")
        {
            // The dataSource value only reaches the database while CurrentTableName is
            // DRARELOR_RECYCLE_BILL; SetObject ignores it for any other table.
            this.Identity = identity;
            this.ReturnId = returnId;
            // The dataSource argument is passed on to be stored with the record.
            return this.AddObject(entity, dataSource);
        }
        #endregion

        #region public int Update(DrarelorPrintBillEntity entity) 更新一条记录
        /// <summary>
        /// 更新一条记录
        /// </summary>
        public int Update(DrarelorPrintBillEntity entity)
        {
            // The row to change is found by entity.Id. Every column that SetObject maps is
            // overwritten with the entity's values.
            return this.UpdateObject(entity);
        }
        #endregion

        #region [public DrarelorPrintBillEntity GetObject(string id) 获取实体对象:] 获取实体对象。
        /// <summary>
        /// 获取实体对象:[ID] 主键
        /// </summary>
        /// <param name="id">主键Id</param>
        public DrarelorPrintBillEntity GetObject(string id)
        {
            // Reads the rows whose primary key column equals id and builds one entity from the
            // reader.
            return DotNet.Model.BaseEntity.Create<DrarelorPrintBillEntity>(ExecuteReader(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldId, id)), true);
        }
        #endregion

        #region [public string AddObject(DrarelorPrintBillEntity entity)] 增加实体对象。
        /// <summary>
        /// 增加实体对象:打印单据管理表
        /// </summary>
        /// <param name="entity">DrarelorPrintBillEntity，打印单据管理表实体</param>
        /// <param name="dataSource">数据来源</param>
        public string AddObject(DrarelorPrintBillEntity entity, string dataSource = "0")
		{
            // A non-zero entity.Id becomes the default return value. With Id 0, the default is an
            // empty string.
            string sReturnValue = string.Empty;
            if (entity.Id != 0)
            {
                sReturnValue = entity.Id.ToString();
            }
            var sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(this.CurrentTableName, PrimaryKey);
            if (!this.Identity)
            {
                // Without identity, the caller's Id is the key and nothing is returned from the
                // builder. Example: on SQL Server, Id 42 is inserted as 42 and "42" is returned.
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(PrimaryKey, entity.Id);
            }
            else
            {
                // For Oracle and DB2 without ReturnId, the key comes from a sequence named SEQ_
                // followed by the upper-cased table name. For a table DRARELOR_PRINT_BILL, that
                // gives SEQ_DRARELOR_PRINT_BILL.NEXTVAL on Oracle. The sequence must exist.
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sqlBuilder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    sqlBuilder.SetValue(PrimaryKey, entity.Id);
                }
            }
            // Every value written here comes from the entity; SetObject sets no key and no
            // timestamp.
            this.SetObject(sqlBuilder, entity, dataSource);
            // Both timestamps come from the database clock rather than from entity values.
            sqlBuilder.SetDBNow(DrarelorPrintBillEntity.FieldCreateOn);
            sqlBuilder.SetDBNow(DrarelorPrintBillEntity.FieldModifiedOn);
            // On SQL Server, Access and SQLite (the local bill database) EndInsert's answer is returned:
            // the generated identity, or on SQLite without ReturnId the rows written. On other
            // databases the earlier default stays.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access || this.DbHelper.CurrentDbType == CurrentDbType.SQLite))
            {
                sReturnValue = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            // On Oracle and DB2 with identity, the entity's Id text is returned, whichever key
            // source the branch above chose.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                return entity.Id.ToString();
            }
            return sReturnValue;
        }
        #endregion

        #region public int UpdateObject(DrarelorPrintBillEntity entity) 更新实体对象。
        /// <summary>
        /// 更新实体对象:打印单据管理表
        /// </summary>
        /// <param name="entity">DrarelorPrintBillEntity，打印单据管理表实体</param>
        public int UpdateObject(DrarelorPrintBillEntity entity)
        {
            // The builder is created without the identity flags, since an update needs no
            // generated key.
            var sqlBuilder = new SQLBuilder(this.DbHelper);
            int number = 0;
            #region sqlBuilder.BeginUpdate() 更新数据
            sqlBuilder.BeginUpdate(this.CurrentTableName);
            // dataSource is fixed to "0", so updating a row while the table is
            // DRARELOR_RECYCLE_BILL sets its DATA_SOURCE column to "0".
            this.SetObject(sqlBuilder, entity, "0");
            // Only ModifiedOn is stamped. CreateOn keeps its stored value because SetObject does
            // not send it.
            sqlBuilder.SetDBNow(DrarelorPrintBillEntity.FieldModifiedOn);
            // Matches on PrimaryKey equal to entity.Id, so nothing changes unless that Id names an
            // existing row.
            sqlBuilder.SetWhere(PrimaryKey, entity.Id);
            #endregion
            // Returns whatever EndUpdate reports, without further checks.
            number = sqlBuilder.EndUpdate();
            return number;
        }
        #endregion

        #region private void SetObject(SQLBuilder sqlBuilder, DrarelorPrintBillEntity entity, string dataSource = "0") 设置实体字段
        /// <summary>
        /// 设置实体字段
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DrarelorPrintBillEntity entity, string dataSource = "0")
        {
            // Inserts and updates share this column list, so a column added here is both written
            // on insert and overwritten on every update. Id, CreateOn and ModifiedOn are not sent
            // from here.
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldBillCode, entity.BillCode);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSendCity, entity.SendCity);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldOrderNumber, entity.OrderNumber);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldHarborName, entity.HarborName);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldExpressId, entity.ExpressId);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldGoodsName, entity.GoodsName);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSurplus3, entity.Surplus3);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldPrintStatus, entity.PrintStatus);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldToPayMent, entity.TOPAYMENT);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSurplus1, entity.Surplus1);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldWeight, entity.Weight);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldReceiveProvince, entity.ReceiveProvince);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldPaymentType, entity.PaymentType);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldBigPen, entity.BigPen);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldRemark, entity.Remark);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSendPostcode, entity.SendPostcode);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSendDepartment, entity.SendDepartment);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldTranFee, entity.TranFee);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSendDeparture, entity.SendDeparture);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldCreateSite, entity.CreateSite);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSendPhone, entity.SendPhone);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSendSite, entity.SendSite);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldReceiveCity, entity.ReceiveCity);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSendAddress, entity.SendAddress);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSendCounty, entity.SendCounty);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldGoodsPayMent, entity.GOODS_PAYMENT);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldTotalNumber, entity.TotalNumber);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldHeight, entity.Height);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldReceiveCounty, entity.ReceiveCounty);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldWidth, entity.Width);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldReceiveDestination, entity.ReceiveDestination);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSendCompany, entity.SendCompany);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldReceiveCompany, entity.ReceiveCompany);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldReceiveAddress, entity.ReceiveAddress);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldReceivePostcode, entity.ReceivePostcode);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldReceivePhone, entity.ReceivePhone);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSendMobile, entity.SendMobile);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldReceiveMobile, entity.ReceiveMobile);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSendDate, entity.SendDate);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSendProvince, entity.SendProvince);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSurplus2, entity.Surplus2);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSurplus5, entity.Surplus5);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldBillType, entity.BillType);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSurplus4, entity.Surplus4);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldModifiedSite, entity.ModifiedSite);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldCreateUserName, entity.CreateUserName);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldModifiedUserName, entity.ModifiedUserName);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldHarborAddress, entity.HarborAddress);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldLength, entity.Length);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldSendMan, entity.SendMan);
            sqlBuilder.SetValue(DrarelorPrintBillEntity.FieldReceiveMan, entity.ReceiveMan);
            // DATA_SOURCE exists only for the recycle-bill table name, so it is written only
            // there.
            if (this.CurrentTableName == "DRARELOR_RECYCLE_BILL")
            {
                sqlBuilder.SetValue("DATA_SOURCE", dataSource);
            }
        }
        #endregion

        #region public int Delete(string id) 物理删除一条记录
        /// <summary>
        /// 物理删除一条记录
        /// </summary>
        public int Delete(string id)
        {
            // Deletes the row physically through the base Delete, matching on the primary key
            // column.
            return this.Delete(
                new KeyValuePair<string, object>(PrimaryKey, id)
            );
        }
        #endregion

        #region public void UpdateModifyRecord(DrarelorPrintBillEntity oldShow, DrarelorPrintBillEntity newShow)
        /// <summary>
        /// 更新变更记录
        /// </summary>
        /// <param name="oldShow"></param>
        /// <param name="newShow"></param>
        public void UpdateModifyRecord(DrarelorPrintBillEntity oldShow, DrarelorPrintBillEntity newShow, String tableName = null)
        {
            // The whole method does nothing unless modify recording is enabled system-wide.
            if (BaseSystemInfo.EnableModifyRecord)
            {
                string oldvalue, newvalue;
                // An explicit tableName only changes where log rows go, not the TableCode written
                // into them.
                if (string.IsNullOrEmpty(tableName))
                {
                    // By default the log goes to the current table name with "_LOG" appended. For
                    // example, DRARELOR_PRINT_BILL logs to DRARELOR_PRINT_BILL_LOG.
                    tableName = this.CurrentTableName + "_LOG";
                }
                // Log rows go through their own manager, built on this manager's helper and user
                // and aimed at the log table.
                BaseModifyRecordManager modifyRecordManager = new BaseModifyRecordManager(this.DbHelper, this.UserInfo, tableName);
                // Every public property of the entity is compared, so each one needs a
                // FieldDescription attribute: its NeedLog is read without a null check.
                PropertyInfo[] newProperties = typeof(DrarelorPrintBillEntity).GetProperties();
                //循环遍历属性  
                for (int i = 0; i < newProperties.Length; i++)
                {
                    var item = newProperties[i];
                    FieldDescription fieldDescription = item.GetCustomAttributes(typeof(FieldDescription), false).FirstOrDefault() as FieldDescription;
                    // Values are compared as text. Convert.ToString turns a null into an empty
                    // string, so null and "" count as equal and are not logged.
                    oldvalue = Convert.ToString(item.GetValue(oldShow, null));
                    newvalue = Convert.ToString(item.GetValue(newShow, null));
                    //如果不相等，则认为值修改了。
                    if (!fieldDescription.NeedLog || oldvalue == newvalue)
                    {
                        continue;
                    }
                    // Each changed field becomes its own log row. For example, a Remark changed
                    // from "a" to "b" logs column code REMARK with old value "a" and new value
                    // "b". RecordKey comes from oldShow.Id, and UserInfo must be set because its
                    // RealName is read.
                    BaseModifyRecordEntity modifyEntity = new BaseModifyRecordEntity()
                    {
                        ColumnCode = item.Name.ToUpper(),
                        ColumnDescription = fieldDescription.Text,
                        NewValue = newvalue,
                        OldValue = oldvalue,
                        TableCode = DrarelorPrintBillEntity.TableName.ToUpper(),
                        TableDescription = typeof(DrarelorPrintBillEntity).ToDescription("TableName"),
                        RecordKey = Convert.ToString(oldShow.Id),
                        IPAddress = DotNet.Business.Utilities.GetIPAddress(true),
                        CreateBy = Convert.ToString(this.UserInfo.RealName),
                        CreateOn = DateTime.Now,
                    };
                    // Each row is inserted with identity true, so the log table supplies its own
                    // keys. The rows are added one at a time, with no transaction around the loop.
                    modifyRecordManager.Add(modifyEntity, true, false);
                }
            }
        }
        #endregion
    }
}
