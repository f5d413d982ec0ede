/*
 * Maps a big-goods entity to rows of a table keyed by BILL_CODE, with add, update, fetch-by-key
 * and delete. The constructor picks the business database helper and the default table name. Add
 * stores the Identity and ReturnId flags on the instance, and AddObject then reads them to decide
 * how the key is supplied and what is returned. AddObject and UpdateObject both call the private
 * SetValue, so inserts and updates write the same column list. The flags stay on the manager after
 * a call, so calling AddObject directly reuses whatever Add last set.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DotNet.Business;
using DotNet.Utilities;
using DotNet.Model;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// 大件货物管理
    /// </summary>
    public class DrarelorBigGoodsManager : BaseManager, IBaseManager
    {
        #region 构造函数
        public DrarelorBigGoodsManager()
        {
            // An already assigned helper is kept; otherwise a helper is built from the business
            // database type and connection in BaseSystemInfo.
            if (this.dbHelper == null)
            {
                this.dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (string.IsNullOrEmpty(this.CurrentTableName))
            {
                this.CurrentTableName = DrarelorBigGoodsEntity.TableName;
            }
            // GetObject, Delete, the insert key and UpdateObject's WHERE clause all use this key
            // column.
            this.PrimaryKey = "BILL_CODE";
        }

        /// <summary>
        /// The helper and PrimaryKey setup of the parameterless constructor runs first; the given
        /// table name then replaces the default one.
        /// </summary>
        public DrarelorBigGoodsManager(string tableName) : this()
        {
            this.CurrentTableName = tableName;
        }

        #endregion

        #region public string Add(DRARELOR.WayBill.Model.DrarelorBigGoodsEntity entity, bool identity = false,  bool returnId = false)
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="identity">自定义主键时为false</param>
        /// <param name="returnId">只返回主键ID，不插入数据库</param>
        /// <returns>成功时返回主键Id值，不成功时返回空字符串</returns>
        public string Add(DRARELOR.WayBill.Model.DrarelorBigGoodsEntity entity, bool identity = false, bool returnId = false)
        {
            // These flags are instance state that AddObject reads, and they remain set for any
            // later insert through the same manager.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }
        #endregion

        #region public int Update(DRARELOR.WayBill.Model.DrarelorBigGoodsEntity entity)
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>影响记录数</returns>
        public int Update(DRARELOR.WayBill.Model.DrarelorBigGoodsEntity entity)
        {
            return this.UpdateObject(entity);
        }
        #endregion

        #region public DRARELOR.WayBill.Model.DrarelorBigGoodsEntity GetObject(string id)
        /// <summary>
        /// 获取对象
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>实体</returns>
        public DRARELOR.WayBill.Model.DrarelorBigGoodsEntity GetObject(string id)
        {
            // Filters on the key column equal to id and builds the entity from the resulting
            // table.
            DataTable dataTable = this.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id));
            return BaseEntity.Create<DrarelorBigGoodsEntity>(dataTable);
        }
        #endregion

        #region public string AddObject(DRARELOR.WayBill.Model.DrarelorBigGoodsEntity entity)
        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>成功时返回主键Id值，不成功时返回空字符串</returns>
        public string AddObject(DRARELOR.WayBill.Model.DrarelorBigGoodsEntity entity)
        {
            // The default result is the entity's BillCode, or an empty string when it is null. It
            // is kept unless the SQL Server or Access identity branch below replaces it.
            string result = string.Empty;
            if (entity.BillCode != null)
            {
                result = entity.BillCode;
            }

            SQLBuilder sb = new SQLBuilder(this.DbHelper, Identity, ReturnId);
            sb.BeginInsert(this.CurrentTableName, this.PrimaryKey);

            // With a caller-supplied key, ReturnId is forced off so the builder does not ask for a
            // generated id, and BillCode is written as the key value.
            if (!Identity)
            {
                sb.ReturnId = false;
                sb.SetValue(this.PrimaryKey, entity.BillCode);
            }
            else
            {
                // On Oracle or DB2 with identity and no ReturnId, the key comes from a sequence
                // named from the table. For a table named abc the Oracle formula is
                // SEQ_ABC.NEXTVAL and the DB2 formula is NEXT VALUE FOR SEQ_ABC.
                if (!ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sb.SetFormula(this.PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sb.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else
                {
                    // This branch is reached on Oracle or DB2 only when ReturnId is true, and the
                    // key is then taken from the entity's BillCode. On other databases with
                    // Identity set, no key value is written here, so the database must supply it.
                    if (Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                    {
                        BaseSequenceManager seqMgr = new BaseSequenceManager(this.DbHelper);
                        sb.SetValue(this.PrimaryKey, entity.BillCode);
                    }
                }
            }

            // Adds every non-key column after the key. This is the same list that UpdateObject
            // writes.
            this.SetValue(sb, entity);

            // Only SQL Server or Access with Identity set take the insert's return value,
            // converted to a string, as the result.
            if (Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                result = sb.EndInsert().ToString();
            }
            else
            {
                // On every other path the returned value stays the entity's BillCode, including
                // the Oracle or DB2 sequence case where the stored key comes from the sequence.
                sb.EndInsert();
            }

            return result;
        }
        #endregion

        #region public int UpdateObject(DRARELOR.WayBill.Model.DrarelorBigGoodsEntity entity)
        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>影响记录数</returns>
        public int UpdateObject(DRARELOR.WayBill.Model.DrarelorBigGoodsEntity entity)
        {
            // No identity flags are passed here, because an update never generates a key.
            SQLBuilder sb = new SQLBuilder(this.DbHelper);
            sb.BeginUpdate(this.CurrentTableName);
            // Every column from SetValue is overwritten, creation fields included, so the entity
            // should carry all current values, for example one loaded through GetObject.
            this.SetValue(sb, entity);
            // Matches the row whose key equals the entity's BillCode. The affected-row count is
            // returned, which is 0 when no row matches.
            sb.SetWhere(this.PrimaryKey, entity.BillCode, null, " AND ");

            return sb.EndUpdate();
        }
        #endregion

        #region private void SetValue(SQLBuilder sb, DRARELOR.WayBill.Model.DrarelorBigGoodsEntity entity)
        /// <summary>
        /// 设置字段值
        /// </summary>
        /// <param name="sb">工具</param>
        /// <param name="entity">实体</param>
        private void SetValue(SQLBuilder sb, DRARELOR.WayBill.Model.DrarelorBigGoodsEntity entity)
        {
            // The key column is not in this list. A column added or removed here changes both
            // inserts and updates, and each value is written as the entity holds it, including
            // nulls.
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispProvId, entity.DispProvId);
            sb.SetValue(DrarelorBigGoodsEntity.FieldBlSum, entity.BlSum);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispDate, entity.DispDate);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispCityId, entity.DispCityId);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispMan, entity.DispMan);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispCoun, entity.DispCoun);
            sb.SetValue(DrarelorBigGoodsEntity.FieldLength, entity.Length);
            sb.SetValue(DrarelorBigGoodsEntity.FieldWeightFee, entity.WeightFee);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispSite, entity.DispSite);
            sb.SetValue(DrarelorBigGoodsEntity.FieldLoadAddr, entity.LoadAddr);
            sb.SetValue(DrarelorBigGoodsEntity.FieldHeight, entity.Height);
            sb.SetValue(DrarelorBigGoodsEntity.FieldCreateOn, entity.CreateOn);
            sb.SetValue(DrarelorBigGoodsEntity.FieldModifiedUserId, entity.ModifiedUserId);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispId, entity.DispId);
        

            sb.SetValue(DrarelorBigGoodsEntity.FieldCenteFee, entity.CenteFee);
            sb.SetValue(DrarelorBigGoodsEntity.FieldModifysource, entity.Modifysource);
            sb.SetValue(DrarelorBigGoodsEntity.FieldSendDate, entity.SendDate);
            

            sb.SetValue(DrarelorBigGoodsEntity.FieldDispCounId, entity.DispCounId);
            sb.SetValue(DrarelorBigGoodsEntity.FieldSendSite, entity.SendSite);

            sb.SetValue(DrarelorBigGoodsEntity.FieldModifiedOn, entity.ModifiedOn);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispFee, entity.DispFee);
            sb.SetValue(DrarelorBigGoodsEntity.FieldGoodsNum, entity.GoodsNum);
            
            sb.SetValue(DrarelorBigGoodsEntity.FieldBlCalc, entity.BlCalc);

            sb.SetValue(DrarelorBigGoodsEntity.FieldBreadth, entity.Breadth);
            sb.SetValue(DrarelorBigGoodsEntity.FieldModifiedSite, entity.ModifiedSite);
            sb.SetValue(DrarelorBigGoodsEntity.FieldCreateBy, entity.CreateBy);
            sb.SetValue(DrarelorBigGoodsEntity.FieldRemark, entity.Remark);
            sb.SetValue(DrarelorBigGoodsEntity.FieldModifiedSiteId, entity.ModifiedSiteId);
            
            sb.SetValue(DrarelorBigGoodsEntity.FieldSendId, entity.SendId);

            sb.SetValue(DrarelorBigGoodsEntity.FieldWeight, entity.Weight);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispProv, entity.DispProv);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDispCity, entity.DispCity);

            sb.SetValue(DrarelorBigGoodsEntity.FieldDispManCode, entity.DispManCode);

            sb.SetValue(DrarelorBigGoodsEntity.FieldCalcDate, entity.CalcDate);
            
            sb.SetValue(DrarelorBigGoodsEntity.FieldSumDate, entity.SumDate);
            sb.SetValue(DrarelorBigGoodsEntity.FieldBlBalan, entity.BlBalan);

            sb.SetValue(DrarelorBigGoodsEntity.FieldModifiedBy, entity.ModifiedBy);
            sb.SetValue(DrarelorBigGoodsEntity.FieldBalanDate, entity.BalanDate);
            sb.SetValue(DrarelorBigGoodsEntity.FieldDeltionstateCode, entity.DeltionstateCode);
            sb.SetValue(DrarelorBigGoodsEntity.FieldCreateUserId, entity.CreateUserId);

        }
        #endregion

        #region 删除 public int Delete(string id)
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>影响行数</returns>
        public int Delete(string id)
        {
            // Delegates to the base delete with the key column and id as the only condition and
            // returns the affected-row count.
            return this.Delete(new KeyValuePair<string, object>(this.PrimaryKey, id));
        }
        #endregion
    }
}
