/*
 * Stores truck fee records through the shared BaseManager machinery. The constructors choose the
 * database helper, table and user for the instance. Add, Update, GetObject and Delete are thin
 * entry points over AddObject, UpdateObject and the base class. AddObject and UpdateObject each
 * start an SQLBuilder statement, pass it to SetObject for the fee columns, then finish it, so
 * SetObject alone decides which non-key columns are written. Add stores the Identity and ReturnId
 * flags on the instance, and AddObject reads them together with the database type to decide how
 * the key is produced and what id text is returned.
 */
using System;
using System.Data;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.Model;
using System.Collections.Generic;
using DRARELOR.TruckWeight.Model;

namespace DRARELOR.TruckWeight.Business
{
    /// <summary>
    /// DrarelorTruckFeeManager
    /// 车辆费用计算
    /// </summary>
    public class DrarelorTruckFeeManager : BaseManager, IBaseManager
    {
        #region 构造函数
        /// <summary>
        /// The default constructor only fills gaps. It builds a helper from the business database
        /// settings when none is set yet, and uses the entity's table name when no name is set. It
        /// then always fixes the key column to Id. Every other constructor chains here first.
        /// </summary>
        public DrarelorTruckFeeManager()
        {
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (String.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DrarelorTruckFeeEntity.TableName;
            }
            this.PrimaryKey = "Id";
        }

        /// <summary>
        /// This overload chains to the default constructor for the database helper and the Id
        /// primary key, then sets the given table name.
        /// </summary>
        public DrarelorTruckFeeManager(string tableName)
            : this()
        {
            CurrentTableName = tableName;
        }

        /// <summary>
        /// Because this() runs first, a helper built from the business settings may already exist;
        /// the given helper replaces it for all later statements.
        /// </summary>
        public DrarelorTruckFeeManager(IDbHelper dbHelper)
            : this()
        {
            this.DbHelper = dbHelper;
        }

        public DrarelorTruckFeeManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// Chains through the user overload, so the user is set first and the given table name then
        /// replaces the default one.
        /// </summary>
        public DrarelorTruckFeeManager(BaseUserInfo userInfo, string tableName)
            : this(userInfo)
        {
            CurrentTableName = tableName;
        }

        public DrarelorTruckFeeManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        public DrarelorTruckFeeManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            CurrentTableName = tableName;
        }
        #endregion

        #region 添加
        /// <summary>
        /// Identity and ReturnId remain on the instance after this call, so a later direct
        /// AddObject call reuses whatever flags were last set here.
        /// </summary>
        public string Add(DrarelorTruckFeeEntity entity, bool identity = false, bool returnId = false)
        {
            Identity = identity;
            ReturnId = returnId;
            return this.AddObject(entity);
        }
        #endregion

        #region 更新
        public int Update(DrarelorTruckFeeEntity entity)
        {
            return this.UpdateObject(entity);
        }
        #endregion

        #region 获取实体
        /// <summary>
		/// 获取实体
		/// </summary>
		public DrarelorTruckFeeEntity GetObject(string id)
        {
            DataTable table = GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id));
            return BaseEntity.Create<DrarelorTruckFeeEntity>(table);
        }
        #endregion

        #region 保存
        public string AddObject(DrarelorTruckFeeEntity entity)
        {
            // Starts from the caller's own key text, which is what is returned when no branch
            // below replaces it, for example with Identity false or on a database other than
            // Access, SQL Server, Oracle or DM. A null Id leaves it empty.
            string identityId = string.Empty;
            if (entity.Id != null)
            {
                identityId = entity.Id.ToString();
            }
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper, Identity, ReturnId);
            sqlBuilder.BeginInsert(CurrentTableName, this.PrimaryKey);
            // Without identity the caller supplies the key, so the builder is told not to fetch
            // one back and the key is written like any other column value.
            if (Identity == false)
            {
                sqlBuilder.ReturnId = false;
                sqlBuilder.SetValue(this.PrimaryKey, entity.Id);
            }
            else
            {
                // On Oracle and DM with no id wanted back, the key comes from a sequence named
                // after the table: a table named truck_fee gives SEQ_TRUCK_FEE.NEXTVAL on Oracle
                // and NEXT VALUE FOR SEQ_TRUCK_FEE on DM.
                if (ReturnId == false && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DM))
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DM)
                    {
                        sqlBuilder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                    }
                }
                else if (Identity == true && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DM))
                {
                    //Oracle数据预先获取ID值传入数据库中
                    sqlBuilder.SetValue(this.PrimaryKey, entity.Id);
                }
            }
            // SetObject never touches the key, so the branches above are the only place the key
            // enters the insert.
            SetObject(sqlBuilder, entity);
            // Only Access and SQL Server take the id from what EndInsert returns; every other
            // database still runs the insert but keeps the id text chosen earlier.
            if (Identity == true && (DbHelper.CurrentDbType == CurrentDbType.Access || DbHelper.CurrentDbType == CurrentDbType.SqlServer))
            {
                identityId = sqlBuilder.EndInsert().ToString();
            }
            else
            {
                sqlBuilder.EndInsert();
            }
            // On Oracle and DM with identity, the result is the entity's own Id text when ReturnId
            // is set and empty otherwise, whatever EndInsert returned.
            if (Identity == true && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DM))
            {
                identityId = ReturnId ? entity.Id.ToString() : string.Empty;
            }
            return identityId;
        }
        #endregion

        #region UpdateObject(实体修改)
        /// <summary>
        /// 实体修改
        /// </summary>
        public int UpdateObject(DrarelorTruckFeeEntity entity)
        {
            // The builder is created without the identity flags, since an update never produces a
            // key.
            SQLBuilder sqlBuilder = new SQLBuilder(this.DbHelper);
            sqlBuilder.BeginUpdate(CurrentTableName);
            // SetObject writes every fee column, so an update replaces all of them with the
            // entity's current values, not only the ones the caller changed.
            SetObject(sqlBuilder, entity);
            // The Id only selects the row; an update never rewrites the key itself.
            sqlBuilder.SetWhere(PrimaryKey, entity.Id);
            return sqlBuilder.EndUpdate();
        }
        #endregion

        #region 参数设置
        /// <summary>
        /// 参数设置
        /// </summary>
        private void SetObject(SQLBuilder sqlBuilder, DrarelorTruckFeeEntity entity)
        {
            // These are the only non-key columns that AddObject and UpdateObject write, so a new
            // fee column must be added here to be stored at all.
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldOwnerSite, entity.OwnerSite);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldArriveRegionFee, entity.ArriveRegionFee);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldIsBalanced, entity.IsBalanced);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldAccountLeave, entity.AccountLeave);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldAuditSite, entity.AuditSite);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldArriveRegionWeight, entity.ArriveRegionWeight);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldArriveWeight, entity.ArriveWeight);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldArriveRegionPrice, entity.ArriveRegionPrice);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldAuditBy, entity.AuditBy);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldOwnerSiteId, entity.OwnerSiteId);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldAuditUserId, entity.AuditUserId);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldLeavePrice, entity.LeavePrice);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldOwnerCenterId, entity.OwnerCenterId);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldOwnerCenter, entity.OwnerCenter);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldAuditSiteId, entity.AuditSiteId);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldAccountBalance, entity.AccountBalance);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldAuditOn, entity.AuditOn);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldAccountArrive, entity.AccountArrive);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldArriveAirPrice, entity.ArriveAirPrice);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldLeaveWeight, entity.LeaveWeight);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldBalancedDate, entity.BalancedDate);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldArriveAirWeight, entity.ArriveAirWeight);
            sqlBuilder.SetValue(DrarelorTruckFeeEntity.FieldArriveAirFee, entity.ArriveAirFee);
        }
        #endregion

        #region 删除
        /// <summary>
        /// Deletes through the base class by matching the Id column against the given text, and
        /// returns the base class's integer result.
        /// </summary>
        public int Delete(string id)
        {
            return base.Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
        #endregion

    }
}
