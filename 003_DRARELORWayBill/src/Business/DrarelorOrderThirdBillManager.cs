 /*
  * Stores and reads third-party waybill rows in a SQLite table through the base manager's database
  * helper, with SQLBuilder composing the insert and update statements. Add sets the Identity and
  * ReturnId flags on the manager, and AddObject then reads them. AddObject and UpdateObject both
  * send every column through SetObject, so inserts and updates write the same sixteen fields. The
  * queries return DataTables ordered by creation time, and one of them is limited to the signed-in
  * user. UpdateModifyRecord compares two copies of a record by reflection and writes one audit row
  * for each changed property marked for logging.
  */
 using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DotNet.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill.Business
{
    public class DrarelorOrderThirdBillManager : BaseManager, IBaseManager
    {
        public DrarelorOrderThirdBillManager()
        {
            // A helper is built only when the base has none yet, and it is always a SQLite helper
            // on the DrarelorDataBaseUtil connection.
            if (dbHelper == null)
            {
                #region  加载配置

                dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection);

                #endregion
            }
            // A table name that is already set is kept; otherwise the entity's default table is
            // used.
            if (string.IsNullOrEmpty(CurrentTableName))
                CurrentTableName = DrarelorOrderThirdBillEntity.TableName;
            // The key column is the BillCode column, and AddObject, UpdateObject and Delete all
            // build their key conditions on it.
            PrimaryKey = DrarelorOrderThirdBillEntity.FieldBillCode;
        }

        /// <summary>
        /// This constructor chains to the parameterless one for dbHelper and PrimaryKey, then sets
        /// the table name.
        /// </summary>
        public DrarelorOrderThirdBillManager(string tableName)
            : this()
        {
            CurrentTableName = tableName;
        }

        public string Add(DrarelorOrderThirdBillEntity entity, bool identity = false, bool returnId = false)
        {
            // Both flags stay set on the manager for later calls, because AddObject reads these
            // fields rather than taking parameters.
            Identity = identity;
            ReturnId = returnId;
            return AddObject(entity);
        }

        public int Update(DrarelorOrderThirdBillEntity entity)
        {
            return UpdateObject(entity);
        }

        public DrarelorOrderThirdBillEntity GetObject(string id)
        {
            // The lookup matches id against the PrimaryKey column, and the entity is
            // built from the reader's result.
            return BaseEntity.Create<DrarelorOrderThirdBillEntity>(ExecuteReader(new KeyValuePair<string, object>(PrimaryKey, id), 0, null), true);
        }

        public string AddObject(DrarelorOrderThirdBillEntity entity)
        {
            // The result starts as the BillCode text, and only the SQL Server or Access identity
            // path replaces it.
            string returnValue = string.Empty;
            returnValue = entity.BillCode.ToString();
            SQLBuilder sb = new SQLBuilder(this.dbHelper, this.Identity, this.ReturnId);
            sb.BeginInsert(this.CurrentTableName, PrimaryKey);

            // Without identity, the key column gets its value here and the builder is told not to
            // fetch a generated id.
            if (!this.Identity)
            {
                sb.ReturnId = false;
                sb.SetValue(PrimaryKey, entity.BillCode);
            }
            else
            {
                // For Oracle or DB2 with identity and no returned id, the database fills the key
                // from a sequence named after the upper-cased table, so table "abc" gives
                // "SEQ_ABC.NEXTVAL " or "NEXT VALUE FOR SEQ_ABC".
                if (!this.ReturnId && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                    {
                        sb.SetFormula(PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                    }
                    if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                    {
                        sb.SetFormula(PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                    }
                }
                else if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    // When a returned id is wanted on Oracle or DB2, the next sequence number is
                    // fetched first and stored in entity.BillCode.
                    DotNet.Business.BaseSequenceManager sequenceManager = new DotNet.Business.BaseSequenceManager(this.DbHelper);
                    entity.BillCode = sequenceManager.Increment(this.CurrentTableName);

                    sb.SetValue(PrimaryKey, entity.BillCode);
                }
            }

            // Every column is written after the key handling above.
            SetObject(sb, entity);

            // Only SQL Server and Access use the value EndInsert yields as the result; on the
            // SQLite helper this class opens, the BillCode text from the start is returned.
            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.SqlServer || this.DbHelper.CurrentDbType == CurrentDbType.Access))
            {
                returnValue = sb.EndInsert().ToString();
            }
            else
            {
                sb.EndInsert();
            }

            if (this.Identity && (this.DbHelper.CurrentDbType == CurrentDbType.Oracle || this.DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                return entity.BillCode.ToString();
            }

            return returnValue;
        }

        public int UpdateObject(DrarelorOrderThirdBillEntity entity)
        {
            SQLBuilder sb = new SQLBuilder(this.dbHelper);
            sb.BeginUpdate(this.CurrentTableName);
            SetObject(sb, entity);
            // The row is matched by the key column against BillCode, and because SetObject writes
            // every column, every stored field is overwritten with the entity's current values.
            sb.SetWhere(PrimaryKey, entity.BillCode, null, " AND ");

            return sb.EndUpdate();
        }

        /// <summary>
        /// Insert and update share this column list, so a new column must be added here to be
        /// written by both.
        /// </summary>
        private void SetObject(SQLBuilder sb, DrarelorOrderThirdBillEntity entity)
        {
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldPicType, entity.PicType);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldBillCode, entity.BillCode);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldCreateOn, entity.CreateOn);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldCreateBy, entity.CreateBy);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldSendSiteId, entity.SendSiteId);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldBlStatus, entity.BlStatus);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldSendProvinceId, entity.SendProvinceId);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldUploadOn, entity.UploadOn);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldModifyOn, entity.ModifyOn);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldSpeedLevel, entity.SpeedLevel);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldModifyUserId, entity.ModifyUserId);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldSendSite, entity.SendSite);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldCreateUserId, entity.CreateUserId);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldBillType, entity.BillType);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldModifyBy, entity.ModifyBy);
            sb.SetValue(DrarelorOrderThirdBillEntity.FieldSendProvince, entity.SendProvince);
        }

        public int Delete(string id)
        {
            // Removes the rows whose key column equals id.
            return Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }

        public void UpdateModifyRecord(DrarelorOrderThirdBillEntity oldShow, DrarelorOrderThirdBillEntity newShow, string tableName = null)
        {
            BaseModifyRecordManager recordManager = null;
            BaseModifyRecordEntity currentEntity = null;

            if (string.IsNullOrEmpty(tableName))
            {
                // The default log table is the current table's name with a suffix, so table "T"
                // logs to "T_LOG".
                tableName = CurrentTableName + "_LOG";
            }

            recordManager = new BaseModifyRecordManager(DbHelper, UserInfo, tableName);

            // Every public property is checked, not just the columns SetObject writes.
            var properties = typeof(DrarelorOrderThirdBillEntity).GetProperties();

            for (int i = 0; i < properties.Length; i++)
            {
                var property = properties[i];

                // Every property needs a FieldDescription attribute, because one without it leaves
                // fieldDescription null and the NeedLog check below throws.
                FieldDescription fieldDescription = property.GetCustomAttributes(typeof(FieldDescription), false).FirstOrDefault() as FieldDescription;

                // Values are compared as text, and Convert.ToString turns a null object into an
                // empty string, so null and empty count as no change.
                string v1 = Convert.ToString(property.GetValue(oldShow, null));
                string v2 = Convert.ToString(property.GetValue(newShow, null));

                if (fieldDescription.NeedLog)
                {
                    if (v1 != v2)
                    {
                        currentEntity = new BaseModifyRecordEntity();
                        currentEntity.ColumnCode = property.Name.ToUpper();
                        currentEntity.ColumnDescription = fieldDescription.Text;
                        currentEntity.NewValue = v2;
                        currentEntity.OldValue = v1;
                        currentEntity.TableCode = DrarelorOrderThirdBillEntity.TableName.ToUpper();
                        currentEntity.TableDescription = typeof(DrarelorOrderThirdBillEntity).ToDescription("TableName");
                        // Each audit row is keyed by the old copy's BillCode.
                        currentEntity.RecordKey = oldShow.BillCode.ToString();
                        currentEntity.IPAddress = DotNet.Business.Utilities.GetIPAddress(true);
                        currentEntity.CreateBy = UserInfo.RealName;
                        currentEntity.CreateOn = DateTime.Now;

                        // Each changed field is inserted at once as its own row, with no batching
                        // or transaction in this method.
                        recordManager.Add(currentEntity, true, false);
                    }
                }
            }
        }

        #region 获得三方面单
        /// <summary>
        /// 获得三方面单
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllThirdBillDataTable()
        {
            // A null condition list returns every row, sorted by CreateOn.
            return this.GetDataTable((List<KeyValuePair<string, object>>)null, 0, DrarelorOrderThirdBillEntity.FieldCreateOn);
        }
        #endregion

        public DataTable GetLocalThirdBillByBillCodes(string[] billArray)
        {
            List<KeyValuePair<string, object>> queryConditon = new List<KeyValuePair<string, object>>();
            // Rows are always limited to records created by the signed-in user's Id.
            queryConditon.Add(new KeyValuePair<string, object>(DrarelorOrderThirdBillEntity.FieldCreateUserId, BaseSystemInfo.UserInfo.Id));
            // A null array returns all of the user's records; otherwise the array itself becomes
            // the BillCode condition value.
            if (billArray != null)
            {
                queryConditon.Add(new KeyValuePair<string, object>(DrarelorOrderThirdBillEntity.FieldBillCode, billArray));
            }

            return GetDataTable(queryConditon, 0, DrarelorOrderThirdBillEntity.FieldCreateOn);
        }

    }
}
