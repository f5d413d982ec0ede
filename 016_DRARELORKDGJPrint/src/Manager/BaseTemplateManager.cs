/*
 * Stores print template records (name, layer, width, length, file paths, express id, background
 * image and remark) in a business database table through SQLBuilder, and logs field changes
 * between two versions of a template. The constructors choose the database helper, the table name
 * and the key column "Id". Add stores the Identity and ReturnId flags on the instance, and
 * AddObject then reads them to decide how the key is supplied and which id is returned. Insert and
 * update share SetObject for the column list. UpdateModifyRecord compares two entities property by
 * property and writes one log row for each changed property that is marked for logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.Manager
{
    /// <summary>
    /// 模板管理类
    /// </summary>
    public class BaseTemplateManager : BaseManager, IBaseManager
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public BaseTemplateManager()
        {
            // A helper is built from the BaseSystemInfo business database settings only when
            // dbHelper is still null at this point, so a helper that already exists is kept.
            if (this.dbHelper == null)
            {
                this.dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (string.IsNullOrEmpty(this.CurrentTableName))
            {
                this.CurrentTableName = BaseTemplateEntity.TableName;
            }
            // "Id" is the key column that GetObject, AddObject, UpdateObject and Delete all filter
            // or insert on.
            this.PrimaryKey = "Id";
        }
        #region public BaseTemplateManager(string tableName) 初始化
        /// <summary>
        /// 初始化指定表名
        /// </summary>
        /// <param name="tableName"></param>
        public BaseTemplateManager(string tableName)
        {
            // This constructor does not chain to the parameterless one, so the helper lookup and
            // the "Id" key assignment there are not run for this overload.
            this.CurrentTableName = tableName;
        }

        public BaseTemplateManager(IDbHelper dbHelper)
            : this()
        {
            // This assignment runs after this(), so the passed helper takes the place of the one
            // chosen from BaseSystemInfo.
            this.DbHelper = dbHelper;
        }

        public BaseTemplateManager(BaseUserInfo userInfo)
            : this()
        {
            this.UserInfo = userInfo;
        }

        public BaseTemplateManager(IDbHelper dbHelper, BaseUserInfo userInfo)
            : this(dbHelper)
        {
            this.UserInfo = userInfo;
        }

        /// <summary>
        /// The chain runs this(), then sets the helper, then the user, and last the table name, so
        /// the passed tableName replaces the default BaseTemplateEntity.TableName.
        /// </summary>
        public BaseTemplateManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName)
            : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }
        #endregion
        #region public string Add(BaseTemplateEntity entity, bool identity = false, bool returnId = false) 添加
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="identity">是否自动增长列</param>
        /// <param name="returnId"></param>
        /// <returns></returns>
        public string Add(BaseTemplateEntity entity, bool identity = false, bool returnId = false)
        {
            // The flags stay on the manager instance, so later direct AddObject calls on the same
            // instance reuse them.
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity);
        }
        #endregion

        #region public int Update(BaseTemplateEntity entity) 更新
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(BaseTemplateEntity entity)
        {
            return UpdateObject(entity);
        }
        #endregion
        #region public BaseTemplateEntity GetObject(string id) 获取一个实体对象
        /// <summary>
        /// 获取一个实体对象
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        public BaseTemplateEntity GetObject(string id)
        {
            return BaseEntity.Create<BaseTemplateEntity>(this.ExecuteReader(new KeyValuePair<string, object>(PrimaryKey, id), 0), true);
        }
        #endregion

        #region public string AddObject(BaseTemplateEntity entity) 增加一个实体对象
        /// <summary>
        /// 增加一个实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>主键</returns>
        public string AddObject(BaseTemplateEntity entity)
        {
            // By default the entity's own Id is returned; only identity inserts on SqlServer or
            // Access replace it.
            string result = entity.Id.ToString();
            SQLBuilder sb = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            sb.BeginInsert(this.CurrentTableName, PrimaryKey);
            // Without identity, the entity's Id is written as the key and the builder's ReturnId
            // is turned off, because the key is already known.
            if (!this.Identity)
            {
                sb.ReturnId = false;
                sb.SetValue(PrimaryKey, entity.Id, null);
            }
            else
            {
                // For Oracle or DB2 identity inserts that don't return the id, the key comes from
                // a sequence named from the upper-cased table, e.g. table "BaseTemplate" gives
                // "SEQ_BASETEMPLATE.NEXTVAL" on Oracle. With ReturnId on, the entity's Id is
                // written instead. On other database types with identity, no key column is set
                // here.
                if (!this.ReturnId && ((this.DbHelper.CurrentDbType == CurrentDbType.Oracle) || (this.DbHelper.CurrentDbType == CurrentDbType.DB2)))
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
                else if ((this.DbHelper.CurrentDbType == CurrentDbType.Oracle) || (this.DbHelper.CurrentDbType == CurrentDbType.DB2))
                {
                    // 扩张：指定Id主键保存的时候，主键Id
                    sb.SetValue(PrimaryKey, entity.Id, null);
                }
            }
            // The shared template columns are added after the key, so the same list serves insert
            // and update.
            this.SetObject(sb, entity);
            // Both timestamps use the database's current time on insert, while UpdateObject sets
            // only ModifiedOn.
            sb.SetDBNow(BaseTemplateEntity.FieldCreateOn);
            sb.SetDBNow(BaseTemplateEntity.FieldModifiedOn);
            // For SqlServer or Access identity inserts, whatever EndInsert returns becomes the
            // result.
            if (this.Identity && ((this.DbHelper.CurrentDbType == CurrentDbType.SqlServer) || (this.DbHelper.CurrentDbType == CurrentDbType.Access)))
            {
                result = sb.EndInsert().ToString();
            }
            else
            {
                sb.EndInsert();
            }
            // For Oracle or DB2 identity inserts, the result is the entity's Id as the caller
            // passed it.
            if (this.Identity && ((this.DbHelper.CurrentDbType == CurrentDbType.Oracle) || (this.DbHelper.CurrentDbType == CurrentDbType.DB2)))
            {
                result = entity.Id.ToString();
            }
            return result;
        }
        #endregion

        #region public int UpdateObject(BaseTemplateEntity entity) 更新一个实体对象
        /// <summary>
        /// 更新一个实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>影响的行数</returns>
        public int UpdateObject(BaseTemplateEntity entity)
        {
            // No identity flags are passed, since an update never generates a key.
            SQLBuilder sb = new SQLBuilder(this.DbHelper);
            sb.BeginUpdate(this.CurrentTableName);
            this.SetObject(sb, entity);
            sb.SetDBNow(BaseTemplateEntity.FieldModifiedOn);
            // The update is limited to the row whose key equals entity.Id, and EndUpdate returns
            // the affected row count, 0 when no row matches.
            sb.SetWhere(PrimaryKey, entity.Id);
            return sb.EndUpdate();
        }

        /// <summary>
        /// These columns are written on both insert and update, so an update also writes the
        /// entity's current CreateUserName.
        /// </summary>
        private void SetObject(SQLBuilder sb, BaseTemplateEntity entity)
        {
            sb.SetValue(BaseTemplateEntity.FieldModifiedUserName, entity.ModifiedUserName, null);
            sb.SetValue(BaseTemplateEntity.FieldCreateUserName, entity.CreateUserName, null);
            // 以下是图片设计器字段
            sb.SetValue(BaseTemplateEntity.FieldName, entity.Name, null);
            sb.SetValue(BaseTemplateEntity.FieldLayer, entity.Layer, null);
            sb.SetValue(BaseTemplateEntity.FieldWidth, entity.Width, null);
            sb.SetValue(BaseTemplateEntity.FieldLength, entity.Length, null);
            sb.SetValue(BaseTemplateEntity.FieldFilePath, entity.FilePath, null);
            sb.SetValue(BaseTemplateEntity.FieldExpressId, entity.ExpressId, null);
            sb.SetValue(BaseTemplateEntity.FieldBackgroundImagePath, entity.BackgroundImagePath, null);
            sb.SetValue(BaseTemplateEntity.FieldRemark, entity.Remark, null);
        }
        #endregion

        #region public int Delete(string id) 物理删除一个对象
        /// <summary>
        /// 物理删除一个对象
        /// </summary>
        /// <param name="id">对象ID</param>
        /// <returns>影响的行数</returns>
        public int Delete(string id)
        {
            // This is a physical delete by key through the base Delete, and it returns the
            // affected row count.
            return this.Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }
        #endregion

        #region public void UpdateModifyRecord(BaseTemplateEntity oldShow, BaseTemplateEntity newShow, string tableName = null) 修改记录
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="oldShow">旧的对象</param>
        /// <param name="newShow">新的对象</param>
        /// <param name="tableName">表名</param>
        public void UpdateModifyRecord(BaseTemplateEntity oldShow, BaseTemplateEntity newShow, string tableName = null)
        {
            // A null or empty tableName logs to the current table plus "_LOG", e.g.
            // "BaseTemplate_LOG".
            bool isNew = string.IsNullOrEmpty(tableName);
            if (isNew)
            {
                tableName = this.CurrentTableName + "_LOG";
            }
            BaseModifyRecordManager bll = new BaseModifyRecordManager(this.DbHelper, this.UserInfo, tableName);

            // Every public property of BaseTemplateEntity is checked, and the FieldDescription
            // attribute on each one controls logging.
            var properties = typeof(BaseTemplateEntity).GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var p = properties[i];
                var objField = p.GetCustomAttributes(typeof(FieldDescription), false).FirstOrDefault() as FieldDescription;
                // Values are compared as strings, and Convert.ToString turns null into an empty
                // string, so null to "" is not logged as a change.
                var oldValue = Convert.ToString(p.GetValue(oldShow, null));
                var newValue = Convert.ToString(p.GetValue(newShow, null));
                if (!objField.NeedLog)
                {
                    continue;
                }

                if ((oldValue != newValue))
                {
                    var record = new BaseModifyRecordEntity();
                    record.ColumnCode = p.Name.ToUpper();
                    record.ColumnDescription = objField.Text;
                    record.NewValue = newValue;
                    record.OldValue = oldValue;
                    // TableCode always names the template table, even when the log rows go to a
                    // custom tableName.
                    record.TableCode = BaseTemplateEntity.TableName.ToUpper();
                    record.TableDescription = FieldExtensions.ToDescription(typeof(BaseTemplateEntity), "TableName");
                    // The record key comes from the old entity's Id.
                    record.RecordKey = oldShow.Id.ToString();
                    record.IPAddress = DotNet.Business.Utilities.GetIPAddress(true);
                    // UserInfo must have been set through a constructor that takes it, because the
                    // log's author name is read from it.
                    record.CreateBy = this.UserInfo.RealName;
                    record.CreateOn = DateTime.Now;
                    // Each changed field is inserted at once as its own row, with identity on.
                    bll.Add(record, true, false);
                }
            }
        }
        #endregion
    }
}
