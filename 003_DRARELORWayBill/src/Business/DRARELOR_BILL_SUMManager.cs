/*
 * Persists shipment-number range summary rows through SQLBuilder, keyed on the REGISITE_ID column.
 * Add stores its identity and returnId arguments in the manager's Identity and ReturnId flags, and
 * AddObject reads them back, so those flags carry state from one call to the next. Inserts and
 * updates both send the five data columns through SetObject. The key is handled on its own: it is
 * taken from the entity, drawn from an Oracle or DB2 sequence, or returned by SQL Server or
 * Access. GetObject and Delete filter on the same key column.
 */
using System;
using System.Collections.Generic;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.Business;
using DRARELOR.WayBill.Model;
namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// 运单号段信息
    /// </summary>
    public class DRARELOR_BILL_SUMManager:BaseManager,IBaseManager
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public DRARELOR_BILL_SUMManager()
        { 
            // A helper is built from the business database type and connection only when none has
            // been assigned yet.
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (String.IsNullOrEmpty(this.CurrentTableName))
            {
                this.CurrentTableName = DRARELOR_BILL_SUMEntity.TableName;
            }
            // GetObject, UpdateObject, Delete and AddObject all match on this key column.
            PrimaryKey = "REGISITE_ID";
        }

        public DRARELOR_BILL_SUMManager(string tableName)
            : this()
        { 
            this.CurrentTableName = tableName;
        }
        #endregion

        #region 公共方法

        #region - 数据操作 -

        /// <summary>
        /// 增加 返回编号
        /// </summary>
        /// <returns>string</returns>
        public string Add(DRARELOR_BILL_SUMEntity entity, bool identity=false, bool returnId=false)
        { 
            this.Identity = identity; 
            this.ReturnId = returnId; 
            return this.AddObject(entity);  
        }


        /// <summary>
        /// 更新
        /// </summary>
        /// <returns>影响行数</returns>
        public int Update(DRARELOR_BILL_SUMEntity entity)
        {
            return this.UpdateObject(entity);
        }
        public DRARELOR_BILL_SUMEntity GetObject(string id)
        { 
			// Rows whose key equals id are read into a table, and an entity is built from that
			// table.
			return BaseEntity.Create<DRARELOR_BILL_SUMEntity>(GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id)));
        }
        public string AddObject(DRARELOR_BILL_SUMEntity entity)
        {
             string result = String.Empty;
            // This entity key is the default return value; the Oracle or DB2 returnId branch and
            // the SQL Server or Access identity branch below replace it.
            result = entity.REGISITE_ID.ToString();
            SQLBuilder sb = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sb.BeginInsert(CurrentTableName, PrimaryKey);
            // Without identity the caller supplies the key, so the builder is told not to fetch a
            // generated id.
            if(!this.Identity){
                sb.ReturnId = false;
                sb.SetValue(PrimaryKey, entity.REGISITE_ID);
            }else{
                // With identity but no id to return, Oracle and DB2 compute the key in SQL. For a
                // table named drarelor_bill_sum, Oracle gets SEQ_DRARELOR_BILL_SUM.NEXTVAL.
                if(!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)){
                    if(this.DbHelper.CurrentDbType == CurrentDbType.Oracle){
                        sb.SetFormula(PrimaryKey, "SEQ_"+CurrentTableName.ToUpper()+".NEXTVAL ");
                    }
                    if(this.DbHelper.CurrentDbType == CurrentDbType.DB2){
                        sb.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_"+CurrentTableName.ToUpper());
                    }
                }else if(this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2){
                    result = new BaseSequenceManager(this.DbHelper).Increment(CurrentTableName);
                    sb.SetValue(PrimaryKey, result);
                }
            }
            this.SetObject(sb, entity);
            // Only SQL Server and Access with identity take the result from EndInsert; every other
            // path returns the key string chosen above.
            if(this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access)){
                result = sb.EndInsert().ToString();
            }else{
                sb.EndInsert();
            }
            return result;
        }
        public int UpdateObject(DRARELOR_BILL_SUMEntity entity)
        {
            SQLBuilder sb=new SQLBuilder(this.DbHelper);
            sb.BeginUpdate(CurrentTableName);
            this.SetObject(sb, entity);
            // The update is limited to the row whose key matches the entity, and EndUpdate returns
            // the number of affected rows.
            sb.SetWhere(PrimaryKey, entity.REGISITE_ID);
            return sb.EndUpdate();
        }

        /// <summary>
        /// This writes the five data columns but never the key, so the insert and update paths
        /// above set or filter on the key themselves.
        /// </summary>
        private void SetObject(SQLBuilder sb, DRARELOR_BILL_SUMEntity entity)
        {
            sb.SetValue(DRARELOR_BILL_SUMEntity.FieldREGISTR_DATE,entity.REGISTR_DATE);

            sb.SetValue(DRARELOR_BILL_SUMEntity.FieldINPUT_COUNT,entity.INPUT_COUNT);

            sb.SetValue(DRARELOR_BILL_SUMEntity.FieldALL_INPUT,entity.ALL_INPUT);

            sb.SetValue(DRARELOR_BILL_SUMEntity.FieldUNINPUT_NUM,entity.UNINPUT_NUM);

            sb.SetValue(DRARELOR_BILL_SUMEntity.FieldREGISER_SITE,entity.REGISER_SITE);
        }
        #endregion
        
        /// <summary>
        /// 删除
        /// </summary>
        /// <returns>影响行数</returns>
        public int Delete(string id)
        {

            return this.Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
        #endregion
    }
}
