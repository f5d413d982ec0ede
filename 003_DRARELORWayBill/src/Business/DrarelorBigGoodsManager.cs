/*
 * Reads and writes large-shipment records in one table, one row per BILL_CODE. Add and Update
 * route into AddObject and UpdateObject, which both open an SQLBuilder and call SetObject to fill
 * the same column list, so the two statements always carry the same fields. Add first stores the
 * Identity and ReturnId flags on the manager, and AddObject reads them to decide how the key is
 * filled and what it returns. GetObject and Delete filter on the same primary key the constructor
 * sets.
 */
using System;
using DRARELOR.WayBill.Model;
using System.Collections.Generic;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// Manager for the large-shipment table, keyed by bill code.
    /// </summary>
    public partial class DrarelorBigGoodsManager : DotNet.Business.BaseManager, DotNet.Business.IBaseManager
    {
        public DrarelorBigGoodsManager()
        {
            // Keeps a helper that is already set and otherwise builds one from the business
            // database type and connection.
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            // Falls back to the entity's own table name only when no table name is already set.
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DrarelorBigGoodsEntity.TableName;
            }
            // AddObject, UpdateObject, GetObject and Delete all use this key column.
            PrimaryKey = "BILL_CODE";
        }
        /// <summary>
        /// Uses the caller's table name in place of the entity's default.
        /// </summary>
        public DrarelorBigGoodsManager(string tableName) : this()
        {
            CurrentTableName = tableName;
        }

        /// <summary>
        /// 快递大票实体类
        ///<param name="returnId">返回自增ID</param>
        /// </summary>
        public string Add(DrarelorBigGoodsEntity entity, bool identity = false, bool returnId = false)
        {
            // These flags stay on the instance, so a later direct AddObject call reuses whatever
            // values the last Add set.
            this.Identity = identity;
            this.ReturnId = returnId;
            return AddObject(entity);
        }

        /// <summary>
        /// 快递大票实体类
        /// </summary>
        public int Update(DrarelorBigGoodsEntity entity)
        {
            return UpdateObject(entity);
        }

        /// <summary>
        /// 快递大票实体类
        /// </summary>
        public DrarelorBigGoodsEntity GetObject(string id)
        {
            // Loads rows matching BILL_CODE = id and builds the entity from that table.
            return DotNet.Model.BaseEntity.Create<DrarelorBigGoodsEntity>(GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id), 0, null));
        }

        #region public string AddObject(DrarelorBigGoodsEntity entity) 增加一个新快递大票实体类
        /// <summary>
        /// 增加一个新快递大票实体类
        /// </summary>
        /// <param name="entity">DrarelorBigGoodsEntity实体类</param>
        public string AddObject(DrarelorBigGoodsEntity entity)
        {
            // Stays empty when BillCode is null, so without an identity value the caller gets an
            // empty string back.
            string result = string.Empty;
            DotNet.Business.SQLBuilder sb;

            if (entity.BillCode != null)
            {
                result = entity.BillCode;
            }

            sb = new DotNet.Business.SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            // The key column is passed separately so each branch below can choose how it is
            // filled.
            sb.BeginInsert(this.CurrentTableName, PrimaryKey);

            if (this.Identity)
            {
                // Reached only with Identity on, ReturnId off, and Oracle or DB2: the key comes
                // from a database sequence instead of the entity.
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.Oracle || this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.DB2))
                {
                    // Oracle，补上序列
                    if (this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.Oracle)
                    {
                        // For a table named big_goods this adds SEQ_BIG_GOODS.NEXTVAL as the key
                        // expression.
                        sb.SetFormula(PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.DB2)
                    {
                        // The DB2 form of the same sequence lookup, NEXT VALUE FOR SEQ_<TABLE>.
                        sb.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else if (this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.Oracle || this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.DB2)
                {
                    // Oracle自增型ID，要通过主键序列获取
                    new DotNet.Business.BaseSequenceManager(this.DbHelper);
                    // With ReturnId on, Oracle and DB2 take the bill code from the entity. With
                    // Identity on and any other database type, no branch sets the key column.
                    sb.SetValue(PrimaryKey, entity.BillCode, null);
                }
            }
            else
            {
                // Without identity the builder is told not to return an id, and the key is always
                // the entity's bill code.
                sb.ReturnId = false;
                sb.SetValue(PrimaryKey, entity.BillCode, null);
            }

            // Adds the shared columns after the key, so the insert and the update write the same
            // fields.
            SetObject(sb, entity);

            // Only identity inserts on SQL Server or Access return the value from EndInsert. Every
            // other case returns the bill code.
            if (this.Identity && (this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == DotNet.Utilities.CurrentDbType.Access))
            {
                result = sb.EndInsert().ToString();
            }
            else
            {
                sb.EndInsert();
            }
            return result;
        }
        #endregion 

        #region public int UpdateObject(DrarelorBigGoodsEntity entity) 更新一个快递大票实体类
        /// <summary>
        /// 更新一个快递大票实体类
        /// </summary>
        public int UpdateObject(DrarelorBigGoodsEntity entity)
        {
            // This builder is created without the identity flags, so an update never touches key
            // generation.
            DotNet.Business.SQLBuilder sb = new DotNet.Business.SQLBuilder(this.DbHelper);
            sb.BeginUpdate(this.CurrentTableName);
            SetObject(sb, entity);
            // The bill code is used only in the WHERE clause and is not in SetObject's list, so an
            // update cannot change a row's key.
            sb.SetWhere(PrimaryKey, entity.BillCode, null, " AND ");
            // Returns whatever EndUpdate reports for this single-key update.
            return sb.EndUpdate();
        }
        #endregion 

        #region private void SetObject(DotNet.Business.SQLBuilder sb, DrarelorBigGoodsEntity entity) 给增加与更新共用的(快递大票实体类)参数赋值
        /// <summary>
        /// 给增加与更新共用的(快递大票实体类)参数赋值
        /// </summary>
        private void SetObject(DotNet.Business.SQLBuilder sb, DrarelorBigGoodsEntity entity)
        {
            // Every field is written on each insert and update. A column added to this list
            // appears in both statements, and a column left out is written by neither.
            sb.SetValue(DrarelorBigGoodsEntity.FieldBlCalc, entity.BlCalc, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldHeight, entity.Height, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldWeight, entity.Weight, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldBreadth, entity.Breadth, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldSendId, entity.SendId, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldSumDate, entity.SumDate, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldLength, entity.Length, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldSendDate, entity.SendDate, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldSendSite, entity.SendSite, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldCalcDate, entity.CalcDate, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldBlSum, entity.BlSum, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispId, entity.DispId, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispSite, entity.DispSite, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldModifiedSite, entity.ModifiedSite, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldModifiedBy, entity.ModifiedBy, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispManCode, entity.DispManCode, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldModifiedUserId, entity.ModifiedUserId, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispCounId, entity.DispCounId, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispProvId, entity.DispProvId, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldBalanDate, entity.BalanDate, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldGoodsNum, entity.GoodsNum, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldCreateUserId, entity.CreateUserId, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispDate, entity.DispDate, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldModifiedOn, entity.ModifiedOn, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldRemark, entity.Remark, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldWeightFee, entity.WeightFee, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldCreateBy, entity.CreateBy, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispCoun, entity.DispCoun, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispProv, entity.DispProv, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispCity, entity.DispCity, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldBlBalan, entity.BlBalan, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldModifiedSiteId, entity.ModifiedSiteId, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispCityId, entity.DispCityId, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispFee, entity.DispFee, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldCreateOn, entity.CreateOn, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldLoadAddr, entity.LoadAddr, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldCenteFee, entity.CenteFee, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldModifysource, entity.Modifysource, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispMan, entity.DispMan, null);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDeltionstateCode, entity.DeltionstateCode, null);
        }

        #endregion

        /// <summary>
        /// 删除快递大票实体类
        /// </summary>
        public int Delete(string id)
        {
            // Wraps the single key pair in an array for the base Delete, which filters on
            // BILL_CODE = id.
            return Delete(new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(PrimaryKey, id) });
        }
    }
}
