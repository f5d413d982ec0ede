using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// DRARELOR_GOODS_PAYMENTManager
    /// </summary>
    public class DRARELOR_GOODS_PAYMENTManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DRARELOR_GOODS_PAYMENTManager()
        {
            // The helper is created only when none exists yet, so one already set up is kept.
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (string.IsNullOrEmpty(this.CurrentTableName))
            {
                this.CurrentTableName = DRARELOR_GOODS_PAYMENTEntity.TableName;
            }
            // Every lookup, delete and default update matches rows by waybill number through this
            // key.
            this.PrimaryKey = "BILL_CODE";
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tableName"></param>
        public DRARELOR_GOODS_PAYMENTManager(string tableName)
            : this()
        {
            // PrimaryKey and dbHelper come from the default constructor; only the table name is
            // set here.
            this.CurrentTableName = tableName;
        }

        #region 增加、更新函数：Add(DRARELOR_GOODS_PAYMENTEntity entity), Update(DRARELOR_GOODS_PAYMENTEntity entity)
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="identity"></param>
        /// <param name="returnId"></param>
        /// <returns></returns>
        public string Add(DRARELOR_GOODS_PAYMENTEntity entity, bool identity = false, bool returnId = false)
        {
            // Identity and ReturnId are stored on the instance, so they also apply to later
            // AddObject calls made without going through Add.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(DRARELOR_GOODS_PAYMENTEntity entity)
        {
            return this.UpdateObject(entity);
        }
        #endregion

        #region 其他部分：GetObject(string id)

        /// <summary>
        /// 获取对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DRARELOR_GOODS_PAYMENTEntity GetObject(string id)
        {
            return BaseEntity.Create<DRARELOR_GOODS_PAYMENTEntity>(this.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id)));
        }
        #endregion

        #region 基础部分：AddObject(DRARELOR_GOODS_PAYMENTEntity entity); UpdateObject(DRARELOR_GOODS_PAYMENTEntity entity)
        #region public string AddObject(DRARELOR_GOODS_PAYMENTEntity entity) 添加对象
        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="entity">对象实体</param>
        public string AddObject(DRARELOR_GOODS_PAYMENTEntity entity)
        {
            // If nothing below replaces it, the key returned is the entity's BILL_CODE, or an
            // empty string when that is null.
            string key = string.Empty;
            if (entity.BILL_CODE != null)
            {
                key = entity.BILL_CODE;
            }
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sqlBuilder.BeginInsert(this.CurrentTableName, this.PrimaryKey);
            // Without Identity the caller supplies the key, so BILL_CODE is written as given and
            // no generated id is asked back.
            if (!this.Identity)
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(this.PrimaryKey, entity.BILL_CODE);
            }
            else
            {
                // On Oracle or DB2 without ReturnId, the key comes from the sequence inside the
                // insert itself, so its value never reaches this code.
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        // For table "abc" this writes "SEQ_ABC.NEXTVAL " into the key column.
                        sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    // With ReturnId on Oracle or DB2, the next value is fetched before the insert
                    // and stored on the entity, so the caller sees it afterwards.
                    BaseSequenceManager manager = new BaseSequenceManager(this.DbHelper);
                    entity.BILL_CODE = manager.Increment(this.CurrentTableName);
                    sqlBuilder.SetValue(this.PrimaryKey, entity.BILL_CODE);
                }
            }
            // This runs after the key has been set and does not write BILL_CODE, so it cannot
            // overwrite the key.
            this.FillSqlBuilder(sqlBuilder, entity);

            // Only on SQL Server and Access is the result of the insert used as the returned key.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                key = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            // On Oracle and DB2 with Identity, the entity's BILL_CODE is returned as it stands
            // after the steps above.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                return entity.BILL_CODE;
            }
            return key;
        }
        #endregion

        #region public int UpdateObject(DRARELOR_GOODS_PAYMENTEntity entity) 更新对象
        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <param name="entity">对象实体</param>
        /// <returns>影响行数</returns>
        public int UpdateObject(DRARELOR_GOODS_PAYMENTEntity entity)
        {
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(this.CurrentTableName);
            // BILL_CODE is not among the filled columns, so an update never changes the key.
            this.FillSqlBuilder(sqlBuilder, entity);
            // The modified time is taken from the database clock, not from the entity.
            sqlBuilder.SetDBNow(DRARELOR_GOODS_PAYMENTEntity.FieldModifiedOn);
            // All filled columns are written, so fields left unset on the entity overwrite the
            // stored values.
            sqlBuilder.SetWhere(this.PrimaryKey, entity.BILL_CODE);
            return sqlBuilder.EndUpdate();
        }
        #endregion
        #endregion

        /// <summary>
        /// 写入SqlBuilder
        /// </summary>
        /// <param name="sqlBuilder"></param>
        /// <param name="entity"></param>
        private void FillSqlBuilder(SQLBuilder sqlBuilder, DRARELOR_GOODS_PAYMENTEntity entity)
        {
            // The same column list serves insert and update, so a new column added here reaches
            // both.
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldBL_CANCEL, entity.BL_CANCEL);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSE_FINANCE_CENTER_CODE, entity.SE_FINANCE_CENTER_CODE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldPUNI_END_DATE, entity.PUNI_END_DATE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldCreateOn, entity.CreateOn);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldCREATESITE, entity.CREATESITE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSEND_SITE_CODE, entity.SEND_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldMODIFIEDSITE, entity.MODIFIEDSITE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldDIS_FIRST_SITE_CODE, entity.DIS_FIRST_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSIGN_SITE, entity.SIGN_SITE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldDI_FEE, entity.DI_FEE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSEND_FIRST_SITE, entity.SEND_FIRST_SITE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldGOODS_PAYMENT, entity.GOODS_PAYMENT);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldRECEIVE_PROVINCE, entity.RECEIVE_PROVINCE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldDISPATCH_SITE, entity.DISPATCH_SITE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSEND_FINANCE_CENTER, entity.SEND_FINANCE_CENTER);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldMODIFYSOURCE, entity.MODIFYSOURCE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSI_SITE_CODE, entity.SI_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldMODIFIEDUSERNAME, entity.MODIFIEDUSERNAME);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldDISPATCH_FINANCE_CENTER, entity.DISPATCH_FINANCE_CENTER);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSEND_PROVINCE, entity.SEND_PROVINCE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldDISPATCH_FIRST_SITE, entity.DISPATCH_FIRST_SITE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldDIS_FINANCE_CENTER_CODE, entity.DIS_FINANCE_CENTER_CODE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSEND_SITE, entity.SEND_SITE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldREMARK, entity.REMARK);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldBL_BALANCE, entity.BL_BALANCE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldBL_RETURN, entity.BL_RETURN);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldBALANCE_DATE, entity.BALANCE_DATE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSEND_DATE, entity.SEND_DATE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldCAL_DATE, entity.CAL_DATE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSE_FIRST_SITE_CODE, entity.SE_FIRST_SITE_CODE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldBL_SIGN, entity.BL_SIGN);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldCREATEUSERNAME, entity.CREATEUSERNAME);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldRECEIVE_CITY, entity.RECEIVE_CITY);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldDISPATCH_DATE, entity.DISPATCH_DATE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSE_FEE, entity.SE_FEE);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldRECEIVE_COUNTY, entity.RECEIVE_COUNTY);
            sqlBuilder.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldBL_CAL, entity.BL_CAL);
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(string id)
        {
            // Deletes the rows whose BILL_CODE equals id. The count of affected rows is returned.
            return this.Delete(new KeyValuePair<string, object>(this.PrimaryKey, id));
        }
        /// <summary>
        /// 根据单号更新代收货款信息
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public int UpdateByCode(DRARELOR_GOODS_PAYMENTEntity entity, IDbHelper db)
        {
            // The caller's helper is used instead of this manager's, and the table name is fixed,
            // not CurrentTableName.
            SQLBuilder sqlBuilder = new SQLBuilder(db);
            sqlBuilder.BeginUpdate("DRARELOR_GOODS_PAYMENT");
            // Only these six columns change, and ModifiedOn is left as it was.
            sqlBuilder.SetValue("GOODS_PAYMENT", entity.GOODS_PAYMENT);
            sqlBuilder.SetValue("RECEIVE_PROVINCE", entity.RECEIVE_PROVINCE);
            sqlBuilder.SetValue("RECEIVE_CITY", entity.RECEIVE_CITY);
            sqlBuilder.SetValue("RECEIVE_COUNTY", entity.RECEIVE_COUNTY);
            sqlBuilder.SetValue("REMARK", entity.REMARK);
            // SEND_DATE is sent as text in the system date format, not as a date value.
            sqlBuilder.SetValue("SEND_DATE", entity.SEND_DATE.ToString(BaseSystemInfo.DateFormat));
            sqlBuilder.SetWhere("BILL_CODE", entity.BILL_CODE);
            return sqlBuilder.EndUpdate();
        }

        /// <summary>
        /// 根据字段更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateObjectById(DRARELOR_GOODS_PAYMENTEntity entity, string field)
        {
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(this.CurrentTableName);
            this.FillSqlBuilder(sqlBuilder, entity);
            sqlBuilder.SetDBNow(DRARELOR_GOODS_PAYMENTEntity.FieldModifiedOn);
            // The column to match is chosen by the caller, but it is always compared with the
            // entity's BILL_CODE.
            sqlBuilder.SetWhere(field, entity.BILL_CODE);
            return sqlBuilder.EndUpdate();
        }
    }
}
