/*
 * Stores and reads cash-on-delivery payment rows keyed by bill code, building each INSERT, UPDATE
 * and DELETE through SQLBuilder against the manager's helper. Add stores the identity and
 * return-id choices on the manager, and AddObject reads them to decide whether the key comes from
 * the entity, from a database sequence, or from a value the database generates. AddObject,
 * UpdateObject and UpdateObjectById all fill the same column set through SetObject, so a column
 * added there reaches inserts and full updates together. UpdateByCode is separate: it writes only
 * six columns to a fixed table name, through a helper the caller passes in.
 */
using System;
using System.Collections.Generic;
using DotNet.Utilities;
using DotNet.Model;
using System.Data.SqlClient;
using System.Data.OleDb;
using DotNet.Business;
using DRARELOR.WayBill.Model;
namespace DRARELOR.WayBill.Business
{
    public class DRARELOR_GOODS_PAYMENTManager : BaseManager,IBaseManager
    {
        #region 构造函数
        /// <summary>
        /// Creates the business-database helper only when none is set yet, and takes the entity's
        /// table name only when no table name is set, so values already assigned are kept.
        /// BILL_CODE then becomes the key column that GetObject, Delete and UpdateObject filter on.
        /// </summary>
        public DRARELOR_GOODS_PAYMENTManager()
        {
            if(this.dbHelper==null) this.dbHelper=DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType,BaseSystemInfo.BusinessDbConnection);
            if(string.IsNullOrEmpty(this.CurrentTableName)) this.CurrentTableName=DRARELOR_GOODS_PAYMENTEntity.TableName;
            this.PrimaryKey="BILL_CODE";
        }
        /// <summary>
        /// Chains to the parameterless constructor for the helper and the key column, then sets the
        /// table name.
        /// </summary>
        public DRARELOR_GOODS_PAYMENTManager(string tableName)
            : this()
        {
            this.CurrentTableName=tableName;
        }
        #endregion
        #region 添加/修改/删除/根据编号取得一个实体
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="entity">实体</param>
        /// <param name="identity">是否标识增长,只插入除Identity外的列</param> 
        /// <param name="returnId">是否返回主键值,而不是插入的行数</param>
        /// <returns>返回ID值</returns>
        public string Add(DRARELOR_GOODS_PAYMENTEntity entity,bool identity=false,bool returnId=false)
        {
            // Identity and ReturnId stay on the manager after this call, so later AddObject calls
            // on the same instance use them too.
            this.Identity=identity;
            this.ReturnId=returnId;
            return this.AddObject(entity);
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity">实体</param>
        public int Update(DRARELOR_GOODS_PAYMENTEntity entity)
        {
            return this.UpdateObject(entity);
        }

        /// <summary>
        /// 通过ID查找数据库得到一个ZTO_GOODS_PAYMENTEntity对象实体
        /// </summary>
        /// <param name="id">string:ID</param>
        public DRARELOR_GOODS_PAYMENTEntity GetObject(string id)
        {
            // Loads the rows whose key column equals id and builds the entity from the resulting
            // table through BaseEntity.Create.
            return BaseEntity.Create<DRARELOR_GOODS_PAYMENTEntity>(this.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id)));
        }
        #endregion
        #region 数据库操作
        #region 添加
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>返回主键值</returns>
        public string AddObject(DRARELOR_GOODS_PAYMENTEntity entity)
        {
            // Starts as the caller's bill code, or as empty when that is null; this value is
            // returned unless a branch below replaces it.
            string result=string.Empty;
            if(entity.BILL_CODE!=null)
            {
                result=entity.BILL_CODE;
            }
            SQLBuilder sb=new SQLBuilder(this.DbHelper,this.Identity,this.ReturnId);
            sb.BeginInsert(this.CurrentTableName,this.PrimaryKey);
            // Without identity the caller supplies the key: the builder's ReturnId is switched off
            // and BILL_CODE is written as given.
            if(!this.Identity)
            {
                sb.ReturnId=false;
                sb.SetValue(this.PrimaryKey,entity.BILL_CODE);
            }
            else
            {
                // With identity on Oracle or DB2 and no id wanted back, the key is computed inside
                // the INSERT from a sequence named SEQ_ plus the upper-cased table name. For
                // example, table goods_pay gives SEQ_GOODS_PAY.NEXTVAL on Oracle. The entity's
                // BILL_CODE is left unchanged in this case.
                if(!this.ReturnId&&(this.DbHelper.CurrentDbType==CurrentDbType.Oracle||this.DbHelper.CurrentDbType==CurrentDbType.DB2))
                {
                    if(this.DbHelper.CurrentDbType==CurrentDbType.Oracle)
                    {
                        sb.SetFormula(this.PrimaryKey,"SEQ_"+this.CurrentTableName.ToUpper()+".NEXTVAL ");
                    }
                    if(this.DbHelper.CurrentDbType==CurrentDbType.DB2)
                    {
                        sb.SetFormula(this.PrimaryKey,"NEXT VALUE FOR SEQ_"+this.CurrentTableName.ToUpper());
                    }
                }
                else
                {
                    // When an id is wanted back on Oracle or DB2, the next key is drawn first
                    // through BaseSequenceManager, stored on the entity and written as a plain
                    // value, so the caller's entity carries the new code. On SQL Server, Access
                    // and other databases, nothing is set for the key here.
                    if(this.DbHelper.CurrentDbType==CurrentDbType.Oracle||this.DbHelper.CurrentDbType==CurrentDbType.DB2)
                    {
                        BaseSequenceManager sequenceManager=new BaseSequenceManager(this.DbHelper);
                        entity.BILL_CODE=sequenceManager.Increment(this.CurrentTableName);
                        sb.SetValue(this.PrimaryKey,entity.BILL_CODE);
                    }
                }
            }
            this.SetObject(sb,entity);
            // Only for SQL Server and Access with identity is the value EndInsert returns taken as
            // the result; in every other case result keeps the value set above.
            if(this.Identity&&(this.DbHelper.CurrentDbType==CurrentDbType.SqlServer||this.DbHelper.CurrentDbType==CurrentDbType.Access))
            {
                result=sb.EndInsert().ToString();
            }
            else
            {
                sb.EndInsert();
            }
            // For Oracle and DB2 with identity, the entity's BILL_CODE is returned instead of
            // result.
            if(this.Identity&&(this.DbHelper.CurrentDbType==CurrentDbType.Oracle||this.DbHelper.CurrentDbType==CurrentDbType.DB2))
            {
                return entity.BILL_CODE;
            }
            return result;
        }
        #endregion
        #region 更新
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">实体</param>
        public int UpdateObject(DRARELOR_GOODS_PAYMENTEntity entity)
        {
            // Writes every column SetObject lists and stamps the modified time with the database's
            // current time rather than the client clock. It matches the row by the key column
            // against BILL_CODE.
            SQLBuilder sb=new SQLBuilder(this.DbHelper);
            sb.BeginUpdate(this.CurrentTableName);
            this.SetObject(sb,entity);
            sb.SetDBNow(DRARELOR_GOODS_PAYMENTEntity.FieldModifiedOn);
            sb.SetWhere(this.PrimaryKey,entity.BILL_CODE);
            
            
            return sb.EndUpdate();
        }
        /// <summary>
        /// 修改实体
        /// </summary>
        /// <param name="entity">DRARELOR_GOODS_PAYMENTEntity</param>
        private void SetObject(SQLBuilder sb,DRARELOR_GOODS_PAYMENTEntity entity)
        {
            // Shared by the insert and both full updates, and it must run after BeginInsert or
            // BeginUpdate. BILL_CODE and the modified time are not in this list, so callers set
            // them separately. CreateOn and the creating user and site are included, so a full
            // update also writes them from the entity.
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldGOODS_PAYMENT,entity.GOODS_PAYMENT);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSEND_DATE,entity.SEND_DATE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSEND_PROVINCE,entity.SEND_PROVINCE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSEND_FINANCE_CENTER,entity.SEND_FINANCE_CENTER);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldMODIFIEDSITE,entity.MODIFIEDSITE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSE_FINANCE_CENTER_CODE,entity.SE_FINANCE_CENTER_CODE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldMODIFIEDUSERNAME,entity.MODIFIEDUSERNAME);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldDISPATCH_FINANCE_CENTER,entity.DISPATCH_FINANCE_CENTER);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSEND_FIRST_SITE,entity.SEND_FIRST_SITE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSI_SITE_CODE,entity.SI_SITE_CODE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldDISPATCH_SITE,entity.DISPATCH_SITE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSEND_SITE_CODE,entity.SEND_SITE_CODE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSIGN_SITE,entity.SIGN_SITE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldDISPATCH_FIRST_SITE,entity.DISPATCH_FIRST_SITE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldDIS_FIRST_SITE_CODE,entity.DIS_FIRST_SITE_CODE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldDIS_FINANCE_CENTER_CODE,entity.DIS_FINANCE_CENTER_CODE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSEND_SITE,entity.SEND_SITE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSE_FIRST_SITE_CODE,entity.SE_FIRST_SITE_CODE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldRECEIVE_PROVINCE,entity.RECEIVE_PROVINCE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldRECEIVE_CITY,entity.RECEIVE_CITY);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldRECEIVE_COUNTY,entity.RECEIVE_COUNTY);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldBL_CAL,entity.BL_CAL);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldCAL_DATE,entity.CAL_DATE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldBL_SIGN,entity.BL_SIGN);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldDISPATCH_DATE,entity.DISPATCH_DATE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldBL_BALANCE,entity.BL_BALANCE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldBALANCE_DATE,entity.BALANCE_DATE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldBL_RETURN,entity.BL_RETURN);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldPUNI_END_DATE,entity.PUNI_END_DATE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldBL_CANCEL,entity.BL_CANCEL);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldDI_FEE,entity.DI_FEE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldSE_FEE,entity.SE_FEE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldREMARK,entity.REMARK);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldMODIFYSOURCE,entity.MODIFYSOURCE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldCREATESITE,entity.CREATESITE);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldCREATEUSERNAME,entity.CREATEUSERNAME);
            sb.SetValue(DRARELOR_GOODS_PAYMENTEntity.FieldCreateOn,entity.CreateOn);
        }
        #endregion
        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">主键</param>
        public int Delete(string id)
        {
            // Deletes by the key column, which is BILL_CODE under the parameterless constructor.
            return base.Delete(new KeyValuePair<string, object>(this.PrimaryKey,id));
        }
        #endregion
        /// <summary>
        /// Updates only the payment amount, receiver province, city and county, remark and send
        /// date. It uses the helper the caller passes, so the caller controls which connection runs
        /// it, and it uses the fixed table name rather than CurrentTableName.
        /// </summary>
        public int UpdateByCode(DRARELOR_GOODS_PAYMENTEntity entity,IDbHelper db)
        {
            SQLBuilder sb=new SQLBuilder(db);
            sb.BeginUpdate("DRARELOR_GOODS_PAYMENT");
            sb.SetValue("GOODS_PAYMENT",entity.GOODS_PAYMENT);
            // Null strings are written as empty strings, so these columns never receive NULL from
            // this method.
            sb.SetValue("RECEIVE_PROVINCE",entity.RECEIVE_PROVINCE??string.Empty);
            sb.SetValue("RECEIVE_CITY",entity.RECEIVE_CITY??string.Empty);
            sb.SetValue("RECEIVE_COUNTY",entity.RECEIVE_COUNTY??string.Empty);
            sb.SetValue("REMARK",entity.REMARK??string.Empty);
            // The send date is written as text in BaseSystemInfo.DateFormat rather than as a date
            // value.
            sb.SetValue("SEND_DATE",entity.SEND_DATE.ToString(BaseSystemInfo.DateFormat));
            // A null BILL_CODE becomes an empty string, so the filter then matches only rows whose
            // code is empty. Unlike UpdateObject, this method does not stamp the modified time.
            sb.SetWhere("BILL_CODE",entity.BILL_CODE??string.Empty);
            return sb.EndUpdate();
        }
        /// <summary>
        /// Same full update as UpdateObject, but the filter column is the one named by field,
        /// compared with the entity's BILL_CODE value. For example, passing field "BILL_CODE"
        /// behaves exactly like UpdateObject.
        /// </summary>
        public int UpdateObjectById(DRARELOR_GOODS_PAYMENTEntity entity,string field)
        {
            SQLBuilder sb=new SQLBuilder(this.DbHelper);
            sb.BeginUpdate(this.CurrentTableName);
            this.SetObject(sb,entity);
            sb.SetDBNow(DRARELOR_GOODS_PAYMENTEntity.FieldModifiedOn);
            sb.SetWhere(field,entity.BILL_CODE);
            
            
            return sb.EndUpdate();
        }
       #endregion
   }
}
