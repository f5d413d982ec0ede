/*
 * Stores and reads third-party bill records for orders, by default in a SQLite table keyed by
 * BillCode, through the shared BaseManager query helpers. Add passes to AddObject and Update
 * passes to UpdateObject, and both hand column assignment to SetEntity, so inserts and updates
 * write the same sixteen columns. AddObject chooses how the key is supplied from the Identity and
 * ReturnId flags, which Add sets beforehand, so set those flags before calling AddObject directly.
 * UpdateModifyRecord compares two entities by reflection and writes one log row per changed,
 * loggable property.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

using DotNet.Business;
using DotNet.Utilities;
using DotNet.Model;
using DRARELOR.WayBill.Model;

using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// 订单第三方单号管理
    /// </summary>
    public class DrarelorOrderThirdBillManager : BaseManager, IBaseManager
    {
        /// <summary>
        ///   构造函数
        /// </summary>
        public DrarelorOrderThirdBillManager()
        {
            // A helper that is already present is kept. Only when none exists is one built on the
            // bill SQLite connection.
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            }
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DrarelorOrderThirdBillEntity.TableName;
            }
            // Only this constructor sets the primary key. The table-name constructor chains here
            // for PrimaryKey and dbHelper.
            PrimaryKey = DrarelorOrderThirdBillEntity.FieldBillCode;
        }

        /// <summary>
        ///   构造函数
        /// </summary>
        public DrarelorOrderThirdBillManager(string tableName)
            : this()
        {
            // Replaces the default table name set by the chained constructor, while PrimaryKey and
            // dbHelper stay as that constructor left them.
            CurrentTableName = tableName;
        }
        #region  Add 增加实体
        /// <summary>
        /// 添加实体
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="identity">是否自增序列</param>
        /// <returns></returns>
        public string Add(DrarelorOrderThirdBillEntity entity, bool identity = false, bool returnId = false)
        {
            // Both flags are instance state read later by AddObject, and they stay set for any
            // later calls on this manager.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }
        #endregion

        #region  Update 更新一条记录
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(DrarelorOrderThirdBillEntity entity)
        {
            return this.UpdateObject(entity);
        }
        #endregion

        #region  GetObject 获取ZTO.WayBill.Model.DrarelorOrderThirdBillEntity
        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns>返回NULL表示不存在</returns>
        public DrarelorOrderThirdBillEntity GetObject(string id)
        {
            // Matches on the BillCode column itself rather than on PrimaryKey, and builds the
            // entity from the first row the reader yields.
            return BaseEntity.Create<DrarelorOrderThirdBillEntity>(this.ExecuteReader(new KeyValuePair<string, object>(DrarelorOrderThirdBillEntity.FieldBillCode, id)), true);
        }
        #endregion


        #region  AddObject 增加一条新记录，内部提供了SQL拼接功能
        /// <summary>
        /// 增加一条新记录，内部提供了SQL拼接功能
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public string AddObject(DrarelorOrderThirdBillEntity entity)
        {
            string result = string.Empty;
            // The default return value is the caller's BillCode, captured before any sequence
            // branch below can replace entity.BillCode.
            result = entity.BillCode.ToString();
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(this.CurrentTableName, this.PrimaryKey);
            // Without Identity, the caller's BillCode is written as the key and ReturnId is forced
            // off, so EndInsert is not asked for a generated id.
            if (!this.Identity)
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(this.PrimaryKey, entity.BillCode);
            }
            else
            {
                // With Identity but no ReturnId on Oracle or DB2, the key is computed inside the
                // INSERT from a sequence named after the table, e.g. table "orders" gives
                // "SEQ_ORDERS.NEXTVAL " on Oracle or "NEXT VALUE FOR SEQ_ORDERS" on DB2.
                if (!this.ReturnId && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else if (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    // With Identity and ReturnId on Oracle or DB2, the next value is fetched first
                    // and stored back into the entity, so the caller's object holds the key the
                    // row received. For other database types with Identity, no key is set here.
                    BaseSequenceManager sequenceManager = new BaseSequenceManager(this.DbHelper);
                    entity.BillCode = sequenceManager.Increment(this.CurrentTableName);
                    sqlBuilder.SetValue(this.PrimaryKey, entity.BillCode);
                }
            }
            SetEntity(sqlBuilder, entity);
            // Only SQL Server and Access with Identity take the return value of EndInsert. Every
            // other case, including the default SQLite helper, returns the BillCode string set at
            // the top of this method.
            if (this.Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                result = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            // On Oracle or DB2 with Identity, this returns entity.BillCode. That is the fetched
            // sequence value in the ReturnId branch and the caller's original value in the formula
            // branch.
            if (this.Identity && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                return entity.BillCode.ToString();
            }
            return result;
        }
        #endregion

        #region  UpdateObject 更新一条记录
        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateObject(DrarelorOrderThirdBillEntity entity)
        {
            // Unlike AddObject, the builder gets no identity flags, and the key is only used in
            // the WHERE clause, matching PrimaryKey to entity.BillCode.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(CurrentTableName);
            SetEntity(sqlBuilder, entity);
            sqlBuilder.SetWhere(PrimaryKey, entity.BillCode);
            // Returns EndUpdate's result, so a BillCode with no matching row yields whatever the
            // builder reports for zero affected rows.
            return sqlBuilder.EndUpdate();
        }

        /// <summary>
        /// Sole list of persisted columns for both insert and update. A new entity property is
        /// stored only after a matching SetValue is added here.
        /// </summary>
        private void SetEntity(SQLBuilder sqlBuilder,DrarelorOrderThirdBillEntity entity) 
        {
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldBillType, entity.BillType);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldSpeedLevel, entity.SpeedLevel);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldCreateUserId, entity.CreateUserId);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldSendProvince, entity.SendProvince);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldModifyOn, entity.ModifyOn);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldCreateBy, entity.CreateBy);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldSendProvinceId, entity.SendProvinceId);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldSendSite, entity.SendSite);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldModifyBy, entity.ModifyBy);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldBillCode, entity.BillCode);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldCreateOn, entity.CreateOn);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldPicType, entity.PicType);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldUploadOn, entity.UploadOn);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldBlStatus, entity.BlStatus);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldModifyUserId, entity.ModifyUserId);
            sqlBuilder.SetValue(DrarelorOrderThirdBillEntity.FieldSendSiteId, entity.SendSiteId);
        }

        #endregion

        #region  Delete 删除一条记录
        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(string id)
        {
            // Deletes through the base key-value overload using PrimaryKey, which the default
            // constructor sets to the BillCode field.
            return Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
        #endregion


        #region  UpdateModifyRecord 更新修改记录
        /// <summary>
        /// 更新修改记录
        /// </summary>
        /// <param name="oldShow">原实体</param>
        /// <param name="newShow">新实体</param>
        /// <param name="tableName">修改历史表名</param>
        public void UpdateModifyRecord(DrarelorOrderThirdBillEntity oldShow, DrarelorOrderThirdBillEntity newShow, string tableName = null)
        {
            // Without a table name, the log goes to the current table plus "_LOG", e.g. "orders"
            // becomes "orders_LOG".
            if (string.IsNullOrEmpty(tableName))
            {
                tableName = this.CurrentTableName + "_LOG";
            }
            BaseModifyRecordManager bll = new BaseModifyRecordManager(this.DbHelper, this.UserInfo, tableName);
            // Each PropertyInfo is read from both entities, so both must be instances of this
            // entity type.
            PropertyInfo[] oldProperties = typeof(DrarelorOrderThirdBillEntity).GetProperties();
            foreach (PropertyInfo oldProperty in oldProperties)
            {
                object[] objs = oldProperty.GetCustomAttributes(typeof(FieldDescription), false);
                // The property's FieldDescription decides whether it is logged (NeedLog) and
                // supplies the column description (Text).
                DotNet.Model.FieldDescription fd = objs.FirstOrDefault() as FieldDescription;
                // Values are compared as strings. Convert.ToString turns null into an empty
                // string, so a change from null to "" is not logged, and a change from 5 to "5"
                // would compare equal.
                string oldValue = Convert.ToString(oldProperty.GetValue(oldShow, null));
                string newValue = Convert.ToString(oldProperty.GetValue(newShow, null));
                if (fd.NeedLog && oldValue != newValue)
                {
                    BaseModifyRecordEntity modifyEntity = new BaseModifyRecordEntity();
                    // 表的代码
                    modifyEntity.TableCode = DrarelorOrderThirdBillEntity.TableName.ToUpper();
                    modifyEntity.TableDescription = FieldExtensions.ToDescription(typeof(DrarelorOrderThirdBillEntity), "TableName");
                    // 行的主键键值
                    modifyEntity.RecordKey = (oldShow.BillCode).ToString();
                    // 列的代码
                    modifyEntity.ColumnCode = oldProperty.Name.ToUpper();
                    // 列的描述
                    modifyEntity.ColumnDescription = fd.Text;
                    // 旧的值
                    modifyEntity.OldValue = oldValue;
                    // 新的值
                    modifyEntity.NewValue = newValue;
                    // 创建用户
                    modifyEntity.CreateBy = this.UserInfo.RealName;
                    // 创建日期
                    modifyEntity.CreateOn = DateTime.Now;
                    // 客户端的IP地址
                    modifyEntity.IPAddress = DotNet.Business.Utilities.GetIPAddress(true);
                    // Log rows are inserted with Identity on and ReturnId off, so their keys come
                    // from the log manager's own identity handling.
                    bll.Add(modifyEntity, true, false);
                }
            }
        }
        #endregion


        #region public DataTable GetAllThirdBillDataTable()
        /// <summary>
        /// 获取所有的第三方单号
        /// </summary>
        /// <returns>数据表</returns>
        public DataTable GetAllThirdBillDataTable()
        {
            // Passes no conditions, so the result is every row of the current table, ordered by
            // CreateOn.
            return this.GetDataTable((List<KeyValuePair<string, object>>)null, 0, DrarelorOrderThirdBillEntity.FieldCreateOn);
        }
        #endregion
        #region  GetLocalThirdBillByBillCodes
        /// <summary>
        /// 查询单号对应的行
        /// </summary>
        /// <returns>数据表</returns>
        public DataTable GetLocalThirdBillByBillCodes(string[] billArray)
        {
            // Rows are always limited to the signed-in user from BaseSystemInfo.UserInfo, not this
            // manager's UserInfo.
            List<KeyValuePair<string, object>> conditionDic = new List<KeyValuePair<string, object>>
            {
                new KeyValuePair<string, object>(DrarelorOrderThirdBillEntity.FieldCreateUserId,BaseSystemInfo.UserInfo.Id)
            };
            // With a null array only the user filter applies and every row of that user is
            // returned. Otherwise the whole array is passed as the BillCode condition's value.
            if (billArray != null)
            {
                conditionDic.Add(new KeyValuePair<string, object>(DrarelorOrderThirdBillEntity.FieldBillCode, billArray));
            }

            return GetDataTable(conditionDic, 0, DrarelorOrderThirdBillEntity.FieldCreateOn);
        }
        #endregion
    }
}
