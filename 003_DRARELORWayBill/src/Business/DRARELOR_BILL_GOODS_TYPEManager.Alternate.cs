/*
 * Maps goods-type entities to rows and back, using the table and key column chosen by the
 * constructors. Add stores the Identity and ReturnId flags that AddObject reads when it decides
 * how the key is filled and what it returns. AddObject and UpdateObject both copy the entity's
 * columns through SetEntityToSql. Updates, lookups and deletes all match the "Id" key column,
 * filled from GOODS_NO or an integer id.
 */
using System;
using System.Collections.Generic;
using DRARELOR.WayBill.Model;
using DotNet.Business;
using DotNet.Model;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    ///DRARELOR_BILL_GOODS_TYPE 
    /// </summary>
    public class DRARELOR_BILL_GOODS_TYPEManager : BaseManager, IBaseManager
    {

        public DRARELOR_BILL_GOODS_TYPEManager() : base(){
             // The helper is built from the business connection settings only when none has been
             // assigned yet.
             if(dbHelper == null)
        	    this.dbHelper = DotNet.Utilities.DbHelperFactory.GetHelper(DotNet.Utilities.BaseSystemInfo.BusinessDbType,DotNet.Utilities.BaseSystemInfo.BusinessDbConnection);
            if(string.IsNullOrEmpty(CurrentTableName))
        	    this.CurrentTableName = DRARELOR.WayBill.Model.DRARELOR_BILL_GOODS_TYPEEntity.TableName;
            // Lookups, deletes and the update's WHERE clause all match this column.
            this.PrimaryKey = "Id"; 
        }

        public DRARELOR_BILL_GOODS_TYPEManager(string tableName)
            : this()
        {
            // PrimaryKey and the database helper come from the parameterless constructor; this
            // one sets the table name.
            this.CurrentTableName = tableName;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="identity"></param>
        /// <param name="returnId"></param>
        /// <returns></returns>
        public string Add(DRARELOR.WayBill.Model.DRARELOR_BILL_GOODS_TYPEEntity entity,bool identity=true,bool returnId=true)
        {
            // These flags stay on the manager and decide the key handling in AddObject; the
            // returned string is whatever AddObject returns.
            this.Identity = identity;
            this.ReturnId = returnId;
            return AddObject(entity);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(DRARELOR.WayBill.Model.DRARELOR_BILL_GOODS_TYPEEntity entity)
        {
            return UpdateObject(entity);
        }

        /// <summary>
        /// 获取实体对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DRARELOR.WayBill.Model.DRARELOR_BILL_GOODS_TYPEEntity GetObject(string id)
        {
            // The text must parse as an integer, so "42" loads key 42, while null or non-numeric
            // text throws before any query runs.
            return GetObject(int.Parse(id));
        }

        /// <summary>
        /// 获取实体对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DRARELOR.WayBill.Model.DRARELOR_BILL_GOODS_TYPEEntity GetObject(int id)
        {
            return BaseEntity.Create<DRARELOR.WayBill.Model.DRARELOR_BILL_GOODS_TYPEEntity>(this.GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id), 0, null));
        }
        
        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="entity"></param> 
        /// <returns></returns>
        public string AddObject(DRARELOR.WayBill.Model.DRARELOR_BILL_GOODS_TYPEEntity entity)
        {
            string result = string.Empty;
            SQLBuilder sb = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sb.BeginInsert(CurrentTableName, this.PrimaryKey);
            if (!this.Identity)
            {
                sb.ReturnId = false;
                // Without identity, the caller's goods number becomes the key, and nothing is read
                // back.
                sb.SetValue(PrimaryKey, entity.GOODS_NO);
            }
            else
            {
                // Identity with ReturnId off on Oracle or DB2 takes the key from a sequence
                // expression named after the table.
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.Oracle || this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.DB2))
                {
                    if (this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.Oracle)
                    {
                        // For a table named "goods" this gives the formula "SEQ_GOODS.NEXTVAL ".
                        sb.SetFormula(PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.DB2)
                    {
                        sb.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                    }
                }
                else
                {
                    if (this.Identity && (this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.Oracle || this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.DB2))
                    {
                        //序列主键值
                        entity.GOODS_NO = decimal.Parse(new BaseSequenceManager(this.DbHelper).Increment(CurrentTableName));
                        // Identity with ReturnId on for Oracle or DB2 writes the goods number just
                        // drawn from the sequence as the key. On other database types with
                        // identity, no key value is set here.
                        sb.SetValue(PrimaryKey, entity.GOODS_NO);
                    }
                }
            }
            // The goods number column is written as well as any key set above.
            SetEntityToSql(sb,entity);
            if (this.Identity && (this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.Access))
            {
                // Only SQL Server and Access with identity turn the insert's return value into the
                // result.
                result = sb.EndInsert().ToString();
            }
            else
            {
                sb.EndInsert();
            }
            if (this.Identity && (this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.Oracle || this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.DB2))
            {
                // Oracle and DB2 with identity return the goods number even when the key came from
                // a sequence formula. Every other case, including Identity off, returns an empty
                // string.
                result = entity.GOODS_NO.ToString();
            }
            return result;
        }

        /// <summary>
        /// 修改对象
        /// </summary> 
        /// <returns></returns>
        public int UpdateObject(DRARELOR.WayBill.Model.DRARELOR_BILL_GOODS_TYPEEntity entity)
        {
             SQLBuilder sb = new SQLBuilder(this.DbHelper);
             sb.BeginUpdate(CurrentTableName);
             SetEntityToSql(sb,entity);
             // The row is matched by the key column equal to GOODS_NO, and that same value is also
             // written to the goods number column.
             sb.SetWhere(PrimaryKey, entity.GOODS_NO);
             return sb.EndUpdate();
        }

        /// <summary>
        /// 实体对象转成平台对象
        /// </summary>
        /// <param name="sb">SQL构造器</param>
        /// <param name="entity">实体对象</param>
        private void SetEntityToSql(SQLBuilder sb, DRARELOR.WayBill.Model.DRARELOR_BILL_GOODS_TYPEEntity entity)
        {
            sb.SetValue(DRARELOR.WayBill.Model.DRARELOR_BILL_GOODS_TYPEEntity.FieldGOODS_NO, entity.GOODS_NO);
            sb.SetValue(DRARELOR.WayBill.Model.DRARELOR_BILL_GOODS_TYPEEntity.FieldGOODS_NAME, entity.GOODS_NAME);
        }

        /// <summary>
        /// 删除对象
        /// </summary> 
        /// <returns></returns>
        public int Delete(int id)
        {
            // Removes the rows whose key column equals id and returns the count reported by the
            // base Delete.
            return this.Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
     }
}
