using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.Model;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.EnumType;

namespace DRARELOR.WayBill.Business
{
    public partial class DRARELOR_BILL_PICTUREManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DRARELOR_BILL_PICTUREManager()
            :base()
        {
            // 表名
            if (string.IsNullOrEmpty(this.CurrentTableName))
            {
                this.CurrentTableName = DRARELOR_BILL_PICTUREEntity.TableName;
            }
            // The slip number is the key used by GetObject, Delete and UpdateObject.
            this.PrimaryKey = "BILL_CODE";
            if (DbHelper == null)
            {
                this.DbHelper = DbHelperFactory.GetHelper(
                    BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DRARELOR_BILL_PICTUREManager(string tableName)
            :this()
        {
            // This constructor chains to the default one for PrimaryKey and DbHelper, then sets
            // the given table name.
            this.CurrentTableName = tableName;
        }

        /// <summary>
        /// 添加记录返回ID
        /// </summary>
        public string Add(DRARELOR_BILL_PICTUREEntity entity, bool identity = false,
            bool returnId = false)
        {
            // Identity and ReturnId are kept on the manager, so they also apply to later AddObject
            // calls made directly.
            this.Identity = identity;
            this.ReturnId = returnId;
            return AddObject(entity);
        }

        /// <summary>
        /// 更新单据条码拍摄记录表
        /// </summary>
        public int Update(DRARELOR_BILL_PICTUREEntity entity)
        {
            return UpdateObject(entity);
        }

        /// <summary>
        /// 获取单据条码拍摄记录表实体
        /// </summary>
        public DRARELOR_BILL_PICTUREEntity GetObject(string id)
        {
            return BaseEntity.Create<DRARELOR_BILL_PICTUREEntity>(GetDataTable(
                new KeyValuePair<string, object>(this.PrimaryKey, id), 0, null));
        }

        /// <summary>
        /// 添加单据条码拍摄记录表
        /// </summary>
        public string AddObject(DRARELOR_BILL_PICTUREEntity entity)
        {
            string result = string.Empty;
            // A null BILL_CODE leaves the result empty unless the database returns a key below.
            if (entity.BILL_CODE != null)
            {
                result = entity.BILL_CODE.ToString();
            }
            SQLBuilder sb = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sb.BeginInsert(this.CurrentTableName, this.PrimaryKey);
            // When identity is off, BILL_CODE is written as the key and no id is asked back,
            // whatever returnId was.
            if (!this.Identity)
            {
                // 已指定主键，不需要返回主键
                sb.ReturnId = false;
                sb.SetValue(this.PrimaryKey, entity.BILL_CODE);
            }
            else
            {
                // With identity keys on Oracle or DB2 and no id to return, the key comes from a
                // sequence named SEQ_ plus the upper-cased table name; that sequence must exist
                // for the insert to succeed.
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle
                    || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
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
                    // In the other identity case on Oracle or DB2, the key is written from
                    // entity.BILL_CODE, so the caller must set it before calling.
                    if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle
                        || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                    {
                        new BaseSequenceManager(this.DbHelper);
                        sb.SetValue(this.PrimaryKey, entity.BILL_CODE);
                    }
                }
            }

            SetValue(sb, entity);

            // Only SQL Server and Access take the generated key from EndInsert; on every other
            // database type the result stays as the BILL_CODE text taken earlier.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer
                || this.DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                result = sb.EndInsert().ToString();
            }
            else
            {
                sb.EndInsert();
            }

            // Oracle and DB2 with identity return BILL_CODE itself, which can be null.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle
                || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                return entity.BILL_CODE;
            }
            return result;
        }

        /// <summary>
        /// 更新单据条码拍摄记录表
        /// </summary>
        public int UpdateObject(DRARELOR_BILL_PICTUREEntity entity)
        {
            SQLBuilder sb = new SQLBuilder(this.DbHelper);
            sb.BeginUpdate(this.CurrentTableName);
            SetValue(sb, entity);
            // Every column in SetValue is overwritten, so fields left unset on the entity are
            // written as they are.
            sb.SetWhere(this.PrimaryKey, entity.BILL_CODE);
            return sb.EndUpdate();
        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        private void SetValue(SQLBuilder sb, DRARELOR_BILL_PICTUREEntity entity)
        {
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldID, entity.ID);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldRECORD_SITE_ID, entity.RECORD_SITE_ID);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldRECORD_SITE, entity.RECORD_SITE);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldRECORD_SITE_CODE, entity.RECORD_SITE_CODE);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldRECORD_MAN, entity.RECORD_MAN);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldRECORD_MAN_CODE, entity.RECORD_MAN_CODE);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldSCAN_DATE, entity.SCAN_DATE);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldPICTURE_PATH, entity.PICTURE_PATH);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldDATA_STATE, entity.DATA_STATE);
            sb.SetValue(DRARELOR_BILL_PICTUREEntity.FieldDATA_STATE_CODE, entity.DATA_STATE_CODE);
        }
        #region 删除
        /// <summary>
        /// 删除记录
        /// </summary>
        public int Delete(string id)
        {
            return this.Delete(new KeyValuePair<string, object>(this.PrimaryKey, id));
        }
        #endregion

        /// <summary>
        /// 获得所有票拍快照
        /// </summary>
        public DataTable GetAllBillPictureDataTable()
        {
            BaseManager manager = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection),
                DRARELOR_BILL_PICTUREEntity.TableName);
            return manager.GetDataTable((List<KeyValuePair<string, object>>)null, 0, DRARELOR_BILL_PICTUREEntity.FieldSCAN_DATE);
        }
        private static string selectCommandBillPicture = "select * from drarelor_bill_picturedata order by DATA_STATE asc";
        /// <summary>
        /// 获得所有票拍数据快照
        /// </summary>
        public DataTable GetAllBillPictureData()
        {
            // Reads the picture-data database, a different SQLite connection from the one behind
            // GetAllBillPictureDataTable; ordering is by DATA_STATE ascending, so the row order
            // depends on how that column sorts.
            BaseManager manager = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection),
                "DRARELOR_BILL_PICTUREDATA");
            DataTable dtResult = manager.Fill(selectCommandBillPicture);

            return dtResult;
        }

        /// <summary>
        /// 获得未拍照的快照数据
        /// </summary>
        /// <returns></returns>
        public DataRow GetNotBillPictureData(DataTable dt)
        {
            // A null or empty table gives null, so callers must check before reading the row.
            if (dt == null || dt.Rows.Count <= 0)
            {
                return null;
            }

            // The table is renamed before copying so that ToTable gets a fixed name; this changes
            // the TableName of the caller's DataTable as a side effect.
            dt.TableName = "TableName1";
            DataView dataView = new DataView(dt);
            dataView.Sort = "DATA_STATE asc";

            // Each ToTable call builds a new sorted copy, so this check and the return below sort
            // the data three times; the row returned is the first by DATA_STATE ascending.
            if (dataView.ToTable("TableName1") != null && dataView.ToTable("TableName1").Rows.Count > 0)
            {
                return dataView.ToTable("TableName1").Rows[0];
            }

            return null;
        }

        /// <summary>
        /// 判断本地数据库中是否拍照
        /// </summary>
        public bool ExistLocalBillPicture(string billCode)
        {
            using (SqLiteHelper sqliteDbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                BaseManager dataMag = new BaseManager(sqliteDbHelper, DRARELOR_BILL_PICTUREEntity.TableName);
                // The existence check runs against the picture table on the bill database but
                // filters by BILL_CODE only.
                return dataMag.Exists(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, billCode));
            }
        }

        public void DeleteBillPictures(string[] billCodeArray)
        {
            List<KeyValuePair<string, object>> where = new List<KeyValuePair<string, object>>();
            where.Add(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, billCodeArray));
            new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection), DRARELOR_BILL_PICTUREEntity.TableName).Delete(where);
        }

        public void DeleteBillPicturesData(string[] billCodeArray)
        {
            // Runs on the manager's own DbHelper, not on the picture-data SQLite connection used
            // by the single-code overload below.
            DbHelper.BeginTransaction();
            try
            {
                List<KeyValuePair<string, object>> where = new List<KeyValuePair<string, object>>();
                where.Add(new KeyValuePair<string, object>("BILL_CODE", billCodeArray));
                new BaseManager(DbHelper, "DRARELOR_BILL_PICTUREDATA").Delete(where);
                DbHelper.CommitTransaction();
            }
            catch
            {
                DbHelper.RollbackTransaction();
                throw;
            }
        }

        public void DeleteBillPicture(string billCode)
        {
            List<KeyValuePair<string, object>> where = new List<KeyValuePair<string, object>>();
            where.Add(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, billCode));
            new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection), DRARELOR_BILL_PICTUREEntity.TableName).Delete(where);
        }

        public void DeleteBillPicturesData(string billCode)
        {
            List<KeyValuePair<string, object>> where = new List<KeyValuePair<string, object>>();
            where.Add(new KeyValuePair<string, object>("BILL_CODE", billCode));
            new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection),
                "DRARELOR_BILL_PICTUREDATA").Delete(where);
        }

        /// <summary>
        /// 获取上传面单图片
        /// </summary>
        public DataTable GetLocalBillPiectureByBillCodes(string[] billArray)
        {
            List<KeyValuePair<string, object>> where = new List<KeyValuePair<string, object>>();
            where.Add(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldRECORD_MAN_CODE, BaseSystemInfo.UserInfo.Code));
            if (billArray != null)
                where.Add(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, billArray));
            return new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection), DRARELOR_BILL_PICTUREEntity.TableName).GetDataTable(where, 0, DRARELOR_BILL_PICTUREEntity.FieldSCAN_DATE);
        }

        public DataTable GetLocalBillPiectureDataByBillCodes(string[] billArray)
        {
            List<KeyValuePair<string, object>> where = new List<KeyValuePair<string, object>>();
            where.Add(new KeyValuePair<string, object>("RECORD_SITE_ID", BaseSystemInfo.UserInfo.CompanyId));
            if (billArray != null)
                where.Add(new KeyValuePair<string, object>("BILL_CODE", billArray));

            DataTable dtData = new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection),
                "DRARELOR_BILL_PICTUREDATA")
                .GetDataTable(where, 0, "SCAN_DATE");

            if(dtData != null && dtData.Rows.Count > 0)
            {
                DataView dataView = new DataView(dtData);
                // After the query sorts by SCAN_DATE, rows are re-sorted by DATA_STATE descending;
                // an empty or null result is returned as is.
                dataView.Sort = "DATA_STATE desc";
                return dataView.ToTable();
            }
            else
            {
                return dtData;
            }
        }

        /// <summary>
        /// 更新数据状态值
        /// </summary>
        public void UpdateLocalBillPictureState(string billCode, string errorMessage)
        {
            List<KeyValuePair<string, object>> where = new List<KeyValuePair<string, object>>();
            where.Add(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, billCode));
            List<KeyValuePair<string, object>> value = new List<KeyValuePair<string, object>>();
            value.Add(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldDATA_STATE, errorMessage));
            // The state text and its code are stored together, the code being derived from the
            // same message, so the two columns stay in step.
            value.Add(new KeyValuePair<string, object>(DRARELOR_BILL_PICTUREEntity.FieldDATA_STATE_CODE,
                EnumPictureUploadStates.PictureUpload_StatesByShow(errorMessage)));
            // Rows are matched by slip number only; if none match, nothing is changed.
            new BaseManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection), DRARELOR_BILL_PICTUREEntity.TableName).SetProperty(where, value);
        }
    }
}
