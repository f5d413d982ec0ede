/*
 * Stores and updates print bill records, the waybill rows holding sender, receiver, goods, fee and
 * print status data, through the shared BaseManager plumbing and a SQL builder. Add and
 * AddToRecycleBill set the manager's Identity and ReturnId flags and hand off to AddObject, which
 * decides how the primary key is supplied for the database type. AddObject and UpdateObject both
 * call SetObject, which writes the same column list, so a new column needs adding there only once.
 * UpdateModifyRecord writes one log row per changed, log-marked property, and
 * PrintBillAndPostUpdate stamps and updates a batch inside one SQLite transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
namespace DRARELOR.KDGJPrint.Manager
{
    /// <summary>
    /// DrarelorOrderPrintBillManager：业务逻辑类
    /// </summary>
    public partial class DrarelorOrderPrintBillManager : BaseManager, IBaseManager
    {
        #region IBaseManager Members,后台实现

        /// <summary>
        /// 构造函数
        /// </summary>
        public DrarelorOrderPrintBillManager()
        {
            // Only fills the table name when none is set yet, so a name already set before this
            // body runs is kept.
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DrarelorOrderPrintBillEntity.TableName;;
            }
            // The business database from BaseSystemInfo is only a default; the constructors that
            // take an IDbHelper run this first and then replace it.
            if (dbHelper == null)
            {
                // 使用默认连接
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            
            // The primary key column is always the entity's Id field, whatever table name is in
            // use.
            PrimaryKey = DrarelorOrderPrintBillEntity.FieldId;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tableName">表名</param>
        public DrarelorOrderPrintBillManager(string tableName)
        {
            // This constructor does not chain to the default one, so only the table name is set
            // here; the helper and primary key are not assigned in this body.
            CurrentTableName = tableName;
        }

        /// <summary>
        /// Runs the default constructor first, so the table name and primary key are set before the
        /// given helper is assigned.
        /// </summary>
        public DrarelorOrderPrintBillManager(IDbHelper dbHelper)
            : this()
        {
            this.DbHelper = dbHelper;
        }

        public DrarelorOrderPrintBillManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        public DrarelorOrderPrintBillManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// The table name is assigned last, overriding the default one set by the chained
        /// constructors.
        /// </summary>
        public DrarelorOrderPrintBillManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }
        #endregion
        
        /// <summary>
        /// 获取单据打印单号表信息实体
        /// </summary>
        /// <param name="id">索引</param>
        /// <returns>实体</returns>
        public DrarelorOrderPrintBillEntity GetObject(string id)
        {
            // Looks up rows whose Id column equals the given id and builds the entity from the
            // returned reader.
            var studentEntity = BaseEntity.Create<DrarelorOrderPrintBillEntity>(ExecuteReader(new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldId, id)), true);
            return studentEntity;
        }

        /// <summary>
        /// 新增一条记录
        /// </summary>
        /// <returns>反主键</returns>
        public string Add(DrarelorOrderPrintBillEntity entity, bool identity = false, bool returnId = false)
        {
            string returnValue = string.Empty;
            // Identity and ReturnId are kept on the manager, so they stay in force for any later
            // AddObject call on this instance.
            Identity = identity;
            ReturnId = returnId;
            returnValue = AddObject(entity);
            return returnValue;
        }

        /// <summary>
        /// 新增一条记录
        /// </summary>
        /// <returns>反主键</returns>
        public string AddToRecycleBill(DrarelorOrderPrintBillEntity entity, bool identity = false, bool returnId = false, string dataSource = "0")
        {
            string returnValue = string.Empty;
            Identity = identity;
            ReturnId = returnId;
            // The dataSource argument is passed on and written with the recycle record.
            returnValue = AddObject(entity, dataSource);
            return returnValue;
        }

        /// <summary>
        /// 新增一条记录
        /// </summary>
        /// <returns>反主键</returns>
        public string AddObject(DrarelorOrderPrintBillEntity entity, string dataSource = "0")
        {
            // The result starts as the entity's own Id as a string; only the SqlServer or Access
            // identity path below replaces it.
            string returnValue = string.Empty;
            returnValue = entity.Id.ToString();
            var sqlBuilder = new SQLBuilder(DbHelper, Identity, ReturnId);
            sqlBuilder.BeginInsert(CurrentTableName, PrimaryKey);

            // Without Identity the caller owns the key, so entity.Id is written as is and the
            // builder is told not to fetch a key back.
            if (!Identity)
            {
                // 已指定主键，不需要返回主键
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(PrimaryKey, entity.Id);
            }
            else
            {
                // Identity on Oracle or DB2 with no key wanted back: the key comes from a sequence
                // named SEQ_ plus the upper-cased table name, e.g. table drarelor_recycle_bill
                // gives SEQ_DRARELOR_RECYCLE_BILL.NEXTVAL.
                if (!ReturnId && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sqlBuilder.SetFormula(PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sqlBuilder.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                    }
                }
                else
                {
                    // When a key is wanted back on Oracle or DB2, entity.Id is written and is also
                    // what the method returns. Other database types with Identity set no key value
                    // here.
                    if (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        var sequenceManager = new BaseSequenceManager(DbHelper);
                        sqlBuilder.SetValue(PrimaryKey, entity.Id);
                    }
                }
            }

            SetObject(sqlBuilder, entity, dataSource);

            // DateTime.MinValue marks an unset creation time, so only then is the column filled
            // with SetDBNow; a real value from the caller is kept.
            if (entity.CreateOn != DateTime.MinValue)
            {
                sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldCreateOn, entity.CreateOn);
            }
            else
            {
                sqlBuilder.SetDBNow(DrarelorOrderPrintBillEntity.FieldCreateOn);
            }
            // The modified time is always taken with SetDBNow on insert, never from the entity.
            sqlBuilder.SetDBNow(DrarelorOrderPrintBillEntity.FieldModifiedOn);

            // Only on SqlServer or Access with Identity is the value returned by EndInsert used as
            // the result; on other types it is ignored.
            if (Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                returnValue = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }

            // On Oracle or DB2 with Identity the result is entity.Id, even on the sequence path
            // where the stored key comes from the sequence.
            if (Identity && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                return entity.Id.ToString();
            }
            return returnValue;
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <returns>影响行数</returns>
        public int Update(DrarelorOrderPrintBillEntity entity)
        {
            // Plain wrapper; the result is the affected row count from EndUpdate.
            int returnValue = UpdateObject(entity);
            return returnValue;
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <returns>影响行数</returns>
        public int UpdateObject(DrarelorOrderPrintBillEntity entity)
        {
            int returnValue = 0;
            var sqlBuilder = new SQLBuilder(DbHelper);
            sqlBuilder.BeginUpdate(CurrentTableName);
            // Updates pass "0" as data source, so on the recycle table every update writes
            // DATA_SOURCE as "0".
            SetObject(sqlBuilder, entity, "0");
            // CreateOn is not set on update, so the stored creation time is left as it was.
            sqlBuilder.SetDBNow(DrarelorOrderPrintBillEntity.FieldModifiedOn);
            // Rows are matched on the primary key only; an entity whose Id matches no row gives 0.
            sqlBuilder.SetWhere(PrimaryKey, entity.Id);
            returnValue = sqlBuilder.EndUpdate();
            return returnValue;
        }

        /// <summary>
        /// 设置实体字段
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DrarelorOrderPrintBillEntity entity, string dataSource = "0")
        {
            // Every listed column is written from the entity on both insert and update, so an
            // unset property is written as its current value rather than skipped.
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldSendPostcode, entity.SendPostcode);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldReceiveMan, entity.ReceiveMan);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldReceiveProvince, entity.ReceiveProvince);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldCreateUserName, entity.CreateUserName);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldModifiedSite, entity.ModifiedSite);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldModifiedUserName, entity.ModifiedUserName);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldPaymentType, entity.PaymentType);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldLength, entity.Length);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldSendMan, entity.SendMan);
            // 收件地址
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldReceiveAddress, entity.ReceiveAddress);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldReceivePostcode, entity.ReceivePostcode);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldReceivePhone, entity.ReceivePhone);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldSendDepartment, entity.SendDepartment);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldSendDate, entity.SendDate);
            //发件省份
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldSendProvince, entity.SendProvince);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldTranFee, entity.TranFee);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldSendDeparture, entity.SendDeparture);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldSendPhone, entity.SendPhone);
            // 发件城市
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldSendCity, entity.SendCity);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldGoodsName, entity.GoodsName);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldWeight, entity.Weight);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldHeight, entity.Height);
            // 收件区县
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldReceiveCounty, entity.ReceiveCounty);
            // 目的地代码
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldReceiveDestination, entity.ReceiveDestination);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldSendCompany, entity.SendCompany);
            // 单据条码号
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldBillCode, entity.BillCode);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldTotalNumber, entity.TotalNumber);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldRemark, entity.Remark);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldCreateSite, entity.CreateSite);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldSendSite, entity.SendSite);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldWidth, entity.Width);
            // 收件城市
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldReceiveCity, entity.ReceiveCity);
            // 发件地址
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldSendAddress, entity.SendAddress);
            // 发件区县
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldSendCounty, entity.SendCounty);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldReceiveCompany, entity.ReceiveCompany);
            // 大头笔
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldBigPen, entity.BigPen);
            // 订单号
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldOrderNumber, entity.OrderNumber);
            // 物流编码
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldExpressId, entity.ExpressId);
            // The GOODS_PAYMENT and TOPAYMENT properties feed the goods payment and to-pay
            // columns.
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldGoodsPayMent, entity.GOODS_PAYMENT);
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldToPayMent, entity.TOPAYMENT);
            // 打印状态
            sqlBuilder.SetValue(DrarelorOrderPrintBillEntity.FieldPrintStatus, entity.PrintStatus);
            // The table name is compared exactly and case-sensitively; DATA_SOURCE is only written
            // for DRARELOR_RECYCLE_BILL, and other tables never get that column.
            if (CurrentTableName == "DRARELOR_RECYCLE_BILL")
            {
                sqlBuilder.SetValue("DATA_SOURCE", dataSource);
            }
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="id">键</param>
        /// <returns></returns>
        public int Delete(string id)
        {
            // Deletes by the primary key column; the result is the affected row count.
            int returnValue = Delete(new KeyValuePair<string, object>(PrimaryKey, id));
            return returnValue;
        }

        /// <summary>
        /// 记录修改记录
        /// </summary>
        /// <param name="oldShow">修改前实体</param>
        /// <param name="newShow">修改后实体</param>
        /// <param name="tableName">日志表名</param>
        public void UpdateModifyRecord(DrarelorOrderPrintBillEntity oldShow, DrarelorOrderPrintBillEntity newShow, string tableName = null)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                // Without a table name the log goes to the current table's name plus "_LOG", e.g.
                // DRARELOR_RECYCLE_BILL gives DRARELOR_RECYCLE_BILL_LOG.
                tableName = CurrentTableName + "_LOG";
            }
            // The log manager uses the same helper and user as this manager, so its rows go
            // through the same connection.
            var manager = new BaseModifyRecordManager(DbHelper, UserInfo, tableName);
            // Every public property of the entity type is checked, not only the mapped columns.
            foreach (PropertyInfo property in typeof(DrarelorOrderPrintBillEntity).GetProperties())
            {
                var fieldDescription = property.GetCustomAttributes(typeof(FieldDescription), false).FirstOrDefault() as FieldDescription;
                // Values are compared as strings from Convert.ToString, so a null and an empty
                // string compare as equal and are not logged.
                var oldValue = Convert.ToString(property.GetValue(oldShow, null));
                var newValue = Convert.ToString(property.GetValue(newShow, null));
                // Properties whose FieldDescription has NeedLog false are skipped, as are
                // unchanged values.
                if (!fieldDescription.NeedLog || oldValue == newValue)
                {
                    continue;
                }
                var modifryRecord = new BaseModifyRecordEntity();
                // The column code is the property name upper-cased, not the database column name.
                modifryRecord.ColumnCode = property.Name.ToUpper();
                modifryRecord.ColumnDescription = fieldDescription.Text;
                modifryRecord.NewValue = newValue;
                modifryRecord.OldValue = oldValue;
                // The table code comes from the entity's TableName, not from the log table name or
                // CurrentTableName.
                modifryRecord.TableCode = DrarelorOrderPrintBillEntity.TableName.ToUpper();
                modifryRecord.TableDescription = FieldExtensions.ToDescription(typeof(DrarelorOrderPrintBillEntity), "TableName");
                // The record key is taken from the old entity, which ties each log row to the row
                // as it was before the change.
                modifryRecord.RecordKey = oldShow.Id.ToString();
                modifryRecord.IPAddress = DotNet.Business.Utilities.GetIPAddress(true);
                // Each log row takes the current user's real name, so UserInfo has to be set on
                // this manager before calling.
                modifryRecord.CreateBy = UserInfo.RealName;
                modifryRecord.CreateOn = DateTime.Now;
                // Each changed property is added as its own log row, e.g. two changed fields give
                // two rows.
                manager.Add(modifryRecord, true, false);
            }
        }

        /// <summary>
        /// 打印导入保单 后更新发送时间
        /// </summary>
        /// <returns></returns>
        public int PrintBillAndPostUpdate(List<DrarelorOrderPrintBillEntity> list)
        {
            int returnValue = 0;
            // The batch always goes to the local SQLite bill print database, not to the helper
            // this manager holds.
            using (var helper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString))
            {
                try
                {
                    helper.BeginTransaction();
                    // A new manager bound to the transaction's helper is used, so its updates run
                    // inside this transaction; it has the default table name, not this instance's
                    // CurrentTableName.
                    var orderPrintBillManager=new DrarelorOrderPrintBillManager(helper);
                    foreach (var entity in list)
                    {
                        // Every entity in the batch is stamped with the current local time as a
                        // "yyyy-MM-dd HH:mm:ss" string before updating, and the caller's objects
                        // keep that value.
                        entity.SendDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        orderPrintBillManager.Update(entity);
                        // The count goes up once per entity, whatever row count the update
                        // returned, so it equals the list length on success; an empty list commits
                        // and returns 0.
                        returnValue += 1;
                    }
                    helper.CommitTransaction();
                }
                catch (Exception e)
                {
                    // Any failure undoes the whole batch and the count is reset to 0, so a
                    // non-zero result means the batch was committed.
                    helper.RollbackTransaction();
                    returnValue = 0;
                }
            }
            return returnValue;
        }
    }
}
