/*
 * Keeps waybill photo records keyed by waybill number (BILL_CODE). Inserts and updates go through
 * SQLBuilder on this manager's database helper. Deletes, lookups and state updates either use that
 * helper or open a SQLite helper on one of two local files: the bill file, or the picture-data
 * file whose table is DRARELOR_BILL_PICTUREDATA. Add sets the Identity and ReturnId flags that
 * AddObject then reads, and AddObject and UpdateObject both use BillPictureDataSetValue for the
 * ten shared columns. GetNotBillPictureData takes a table from one of the loaders and picks the
 * row to work on next.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.EnumType;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// 订单图片
    /// </summary>
    public class DRARELOR_BILL_PICTUREManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// Static query read by GetAllBillPictureData against the picture-data SQLite file, so its
        /// rows come back ordered by DATA_STATE ascending.
        /// </summary>
        private static string SqlText = "select * from drarelor_bill_picturedata order by DATA_STATE asc";
        #region 构造函数
        public DRARELOR_BILL_PICTUREManager()
        {
            // Both guards keep a helper or table name the base class has already set, and fill
            // them from the business-database settings and the entity's table name only when
            // empty.
            if (dbHelper == null)
            {
                dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (string.IsNullOrEmpty(CurrentTableName))
            {
                CurrentTableName = DRARELOR_BILL_PICTUREEntity.TableName;
            }
            // Setting BILL_CODE as the key makes GetObject, Delete(id), AddObject and UpdateObject
            // all find rows by waybill number.
            PrimaryKey = "BILL_CODE";
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tableName"></param>
        public DRARELOR_BILL_PICTUREManager(string tableName)
            : this()
        {
            // The business-database helper and PrimaryKey come from the parameterless
            // constructor; only the table name is set here.
            CurrentTableName = tableName;
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="identity">是否带性自增长标识列</param>
        /// <param name="returnId">获取或设置 是否获取插入记录的自动编号</param>
        /// <returns>执行影响行数</returns>
      public string Add(DRARELOR.WayBill.Model.DRARELOR_BILL_PICTUREEntity entity, bool identity = false,bool returnId=false)
        {
            // Identity and ReturnId are kept on the instance, so they also apply to later direct
            // AddObject calls on the same manager until Add is called again.
            Identity = identity;
            ReturnId = returnId;
            return AddObject(entity);
        }

        /// <summary>
        /// 更改
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>执行影响行数</returns>
        public int Update(DRARELOR.WayBill.Model.DRARELOR_BILL_PICTUREEntity entity)
        {
            return UpdateObject(entity);
        }
        /// <summary>
        /// 查询了一个对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DRARELOR_BILL_PICTUREEntity GetObject(string id)
        {
            // Filters on the primary key column only, with no ordering column.
            DataTable dtTemple = this.GetDataTable(new KeyValuePair<string, object>(PrimaryKey, id), 0, (string)null);
            // Builds the entity from the returned table, so the result depends on whatever rows
            // matched this waybill number.
            return BaseEntity.Create<DRARELOR_BILL_PICTUREEntity>(dtTemple);
        }

        #endregion

        #region 实体方法

        /// <summary>
        /// 实体添加
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>执行影响行数</returns>
        public string AddObject(DRARELOR.WayBill.Model.DRARELOR_BILL_PICTUREEntity entity)
        {
            string result = string.Empty;
            // A null BILL_CODE leaves the result as an empty string instead of throwing on
            // ToString.
            if (entity.BILL_CODE != null)
            {
                result = entity.BILL_CODE.ToString();
            }
            SQLBuilder sb = new SQLBuilder(DbHelper, Identity, ReturnId);
            sb.BeginInsert(CurrentTableName, PrimaryKey);
            // Without an identity column the waybill number is written as the key, and ReturnId on
            // the builder is forced off even if it was requested.
            if (!Identity)
            {
                sb.ReturnId = false;
                sb.SetValue(PrimaryKey, entity.BILL_CODE, null);
            }
            else if (!ReturnId)
            {
                // With identity but no returned id, Oracle and DB2 take the key from a sequence
                // named after the table, e.g. table "abc" gives "SEQ_ABC.NEXTVAL ". Other database
                // types set no key value here.
                if (DbHelper.CurrentDbType == CurrentDbType.Oracle)
                {
                    sb.SetFormula(PrimaryKey, "SEQ_" + CurrentTableName.ToUpper() + ".NEXTVAL ");
                }
                if (DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    sb.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + CurrentTableName.ToUpper());
                }
            }
            else if (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2)
            {
                new BaseSequenceManager(DbHelper);
                // With identity and ReturnId on Oracle or DB2, the waybill number is written as
                // the key value.
                sb.SetValue(PrimaryKey, entity.BILL_CODE, null);
            }

            // Called only after the key is handled, because BillPictureDataSetValue never sets
            // BILL_CODE.
            BillPictureDataSetValue(sb, entity);

            // Only SQL Server and Access with identity on replace the result with what EndInsert
            // returns, converted to a string. Every other case keeps the waybill number.
            if (Identity && (DbHelper.CurrentDbType == CurrentDbType.SqlServer || DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                result = sb.EndInsert().ToString();
            }
            else
            {
                sb.EndInsert();
            }

            // Oracle and DB2 with identity return the entity's BILL_CODE as it stands, skipping
            // the string conversion and its null guard above.
            if (Identity && (DbHelper.CurrentDbType == CurrentDbType.Oracle || DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                return entity.BILL_CODE;
            }
            return result;
        }

        /// <summary>
        /// 实体更改
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>执行影响行数</returns>
        public int UpdateObject(DRARELOR.WayBill.Model.DRARELOR_BILL_PICTUREEntity entity)
        {
            // Updates every column from BillPictureDataSetValue, including nulls, on rows whose
            // key equals the entity's BILL_CODE, and returns the builder's affected-row count. The
            // key itself is never changed here.
            SQLBuilder sb = new SQLBuilder(DbHelper);
            sb.BeginUpdate(CurrentTableName);
            BillPictureDataSetValue(sb, entity);
            sb.SetWhere(PrimaryKey, entity.BILL_CODE, null, " AND ");
            return sb.EndUpdate();
        }
        #endregion

        #region 私有方法


        /// <summary>
        /// BillPictureData设置值
        /// </summary>
        private void BillPictureDataSetValue(SQLBuilder sb, DRARELOR_BILL_PICTUREEntity entity)
        {
            // These ten columns are shared by insert and update, so a column added here is written
            // by both.
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldDATA_STATE_CODE, entity.DATA_STATE_CODE);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldRECORD_SITE, entity.RECORD_SITE);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldRECORD_SITE_ID, entity.RECORD_SITE_ID);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldRECORD_SITE_CODE, entity.RECORD_SITE_CODE);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldPICTURE_PATH, entity.PICTURE_PATH);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldSCAN_DATE, entity.SCAN_DATE);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldRECORD_MAN, entity.RECORD_MAN);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldID, entity.ID);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldRECORD_MAN_CODE, entity.RECORD_MAN_CODE);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldDATA_STATE, entity.DATA_STATE);
        }

     #endregion

        #region 本地数据

        /// <summary>
        /// 按订单号删除记录
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>影响的行数</returns>
        public int Delete(string id)
        {
            // Runs through this manager's own helper and table, not a SQLite file, with a single
            // equality condition on PrimaryKey.
            return this.Delete(new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(this.PrimaryKey, id) });
        }
        /// <summary>
        /// 获取本地所有图片信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllBillPictureDataTable()
        {
            // Opens the local bill SQLite file and reads every row of the picture table, with no
            // filter, ordered by SCAN_DATE.
            BaseManager bmBillPictureManager = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection), DRARELOR_BILL_PICTUREEntity.TableName);
            return bmBillPictureManager.GetDataTable((List<KeyValuePair<string, object>>)null, 0, DRARELOR_BILL_PICTUREEntity.FieldSCAN_DATE);
        }
        /// <summary>
        /// 获取本地所有图片信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllBillPictureData()
        {
            // Reads the picture-data SQLite file with the static SqlText query instead of a key
            // filter.
            BaseManager bmBillPictureManager = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection), "DRARELOR_BILL_PICTUREDATA");
            return bmBillPictureManager.Fill(SqlText);
        }
        /// <summary>
        /// 获取下一条未处理的记录
        /// </summary>
        /// <returns></returns>
        public DataRow GetNotBillPictureData(DataTable dt)
        {
            // A null or empty table gives null, so callers treat null as "nothing left to
            // process".
            if (dt == null || dt.Rows.Count <= 0)
            {
                return null;
            }
            // Renames the caller's table in place before it is copied.
            dt.TableName = "TableName1";
            var sourceDataView = new DataView(dt);
            //按照数据状态ASC 排序
            sourceDataView.Sort = "DATA_STATE asc";
          
            // ToTable copies the sorted view, so the returned row belongs to the copy. Changing
            // that row does not change dt.
            DataTable destinationTable = sourceDataView.ToTable("TableName1");

            if (destinationTable.Rows.Count > 0  )
            {
                // After the ascending sort, the first row holds the lowest DATA_STATE, e.g. states
                // "b" and "a" give the "a" row.
                return destinationTable.Rows[0];
            }

            return null;
        }

        /// <summary>
        /// 本地是否存在这订单图片
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public bool ExistLocalBillPicture(string billCode)
        {
            // The SQLite helper is disposed when the check ends. The lookup goes through
            // a manager on the picture table in the bill file, filtered on the BILL_CODE column name.
            using (SqLiteHelper sqlHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                BaseManager bmqLiteManager = new BaseManager(sqlHelper, DRARELOR_BILL_PICTUREEntity.TableName);
                return bmqLiteManager.Exists(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, billCode));
            }
        }

        /// <summary>
        /// 删除订单图片
        /// </summary>
        /// <param name="billCodeArray"></param>
        public void DeleteBillPictures(string[] billCodeArray)
        {
            List<KeyValuePair<string, object>> keylist = new List<KeyValuePair<string, object>>();
            // The whole array is passed as the value of a single BILL_CODE condition, and the
            // delete runs on the local bill SQLite file.
            keylist.Add(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, billCodeArray));
            new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection), DRARELOR_BILL_PICTUREEntity.TableName).Delete(keylist);
        }
        /// <summary>
        /// 删除功送数据
        /// </summary>
        /// <param name="billCodeArray"></param>
        public void DeleteBillPicturesData(string[] billCodeArray)
        {
            // Unlike its single-code overload, which deletes from the local picture-data SQLite
            // file, this overload deletes from DRARELOR_BILL_PICTUREDATA through the manager's
            // database helper, inside a transaction committed after the delete and rolled back
            // when the delete fails.
            dbHelper.BeginTransaction();
            try
            {
                List<KeyValuePair<string, object>> keylist = new List<KeyValuePair<string, object>>();
                keylist.Add(new KeyValuePair<string, object>("BILL_CODE", billCodeArray));
                new BaseManager(dbHelper, "DRARELOR_BILL_PICTUREDATA").Delete(keylist);
                dbHelper.CommitTransaction();
            }
            catch
            {
                dbHelper.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        ///  删除订单图片
        /// </summary>
        /// <param name="billCode"></param>
        public void DeleteBillPicture(string billCode)
        {
            List<KeyValuePair<string, object>> keylist = new List<KeyValuePair<string, object>>();
            // Single-code form of DeleteBillPictures on the same local bill SQLite file and table.
            keylist.Add(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, billCode));
            new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection), DRARELOR_BILL_PICTUREEntity.TableName).Delete(keylist);
        }
        /// <summary>
        ///  删除订单图片
        /// </summary>
        /// <param name="billCode"></param>
        public void DeleteBillPicturesData(string billCode)
        {
            List<KeyValuePair<string, object>> keylist = new List<KeyValuePair<string, object>>();
            keylist.Add(new KeyValuePair<string, object>("BILL_CODE", billCode));
            // Deletes from the picture-data SQLite file, not from the bill file used by
            // DeleteBillPicture.
            new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection), "DRARELOR_BILL_PICTUREDATA").Delete(keylist);
        }

        /// <summary>
        /// 获取订单图片
        /// </summary>
        /// <param name="billArray"></param>
        /// <returns></returns>
        public DataTable GetLocalBillPiectureByBillCodes(string[] billArray)
        {
            List<KeyValuePair<string, object>> keylist = new List<KeyValuePair<string, object>>();
            // A null array adds no waybill condition, so every row recorded by the current user
            // comes back.
            if (billArray != null)
            {
                keylist.Add(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, billArray));
            }
            // Always limits results to rows whose RECORD_MAN_CODE matches the logged-in user's
            // code.
            keylist.Add(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldRECORD_MAN_CODE, BaseSystemInfo.UserInfo.Code));
            BaseManager bmbillPictureManager = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection), DRARELOR_BILL_PICTUREEntity.TableName);
            DataTable dtLocalBillData = bmbillPictureManager.GetDataTable(keylist, 0, DRARELOR_BILL_PICTUREEntity.FieldSCAN_DATE);
            return dtLocalBillData;
        }
        /// <summary>
        /// 获取订单图片数据
        /// </summary>
        /// <param name="billArray"></param>
        /// <returns></returns>
        public DataTable GetLocalBillPiectureDataByBillCodes(string[] billArray)
        {
            List<KeyValuePair<string, object>> keylist = new List<KeyValuePair<string, object>>();
            if (billArray != null)
            {
                // A null array leaves only the site filter below, so every row for the current
                // user's company comes back.
                keylist.Add(new KeyValuePair<string, object>("BILL_CODE", billArray));
            }
            // Filters this table by company through RECORD_SITE_ID, while
            // GetLocalBillPiectureByBillCodes filters by user.
            keylist.Add(new KeyValuePair<string, object>("RECORD_SITE_ID", BaseSystemInfo.UserInfo.CompanyId));
            BaseManager bmbillPictureManager = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection), "DRARELOR_BILL_PICTUREDATA");
            DataTable dtLocalBillData = bmbillPictureManager.GetDataTable(keylist, 0, "SCAN_DATE");

            // A null or empty result is returned as it is. Otherwise the rows fetched by SCAN_DATE
            // are re-sorted on DATA_STATE descending into a new table.
            if (dtLocalBillData != null && dtLocalBillData.Rows.Count > 0)
            {
                DataView dv = new DataView(dtLocalBillData);
                dv.Sort = "DATA_STATE desc";

                return dv.ToTable();
            }
            return dtLocalBillData;
        }
        /// <summary>
        /// 更新订单图片状态
        /// </summary>
        /// <param name="billCode"></param>
        /// <param name="errorMessage"></param>
        public void UpdateLocalBillPictureState(string billCode,string errorMessage)
        {
            List<KeyValuePair<string, object>> keyValuePairs=new List<KeyValuePair<string, object>>();
            // Every row in the local bill SQLite picture table with this waybill number is
            // updated.
            keyValuePairs.Add(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, billCode));
            List<KeyValuePair<string, object>> valuePairs=new List<KeyValuePair<string, object>>();
            // DATA_STATE_CODE is derived from the message by
            // EnumPictureUploadStates.PictureUpload_StatesByShow, while DATA_STATE stores the
            // message text itself, so both columns are set from the same input.
            valuePairs.Add(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldDATA_STATE_CODE, EnumPictureUploadStates.PictureUpload_StatesByShow(errorMessage)));
            valuePairs.Add(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldDATA_STATE, errorMessage));
            new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection), DRARELOR_BILL_PICTUREEntity.TableName).SetProperty(keyValuePairs,valuePairs);
        }
        #endregion
    }
}
