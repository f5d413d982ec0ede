namespace DRARELOR.WayBill.Business
{
    using DotNet.Business;
    using DotNet.Model;
    using DotNet.Utilities;
    using System;
    using System.Collections.Generic;
    using DRARELOR.WayBill.Model;

    public class DRARELOR_BILL_GOODS_TYPEManager : BaseManager, IBaseManager
    {
        public DRARELOR_BILL_GOODS_TYPEManager()
        {
            if (this.DbHelper == null)
            {
                this.DbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
            }
            if (string.IsNullOrEmpty(this.CurrentTableName))
            {
                this.CurrentTableName = DRARELOR_BILL_GOODS_TYPEEntity.TableName;
            }
            this.PrimaryKey = "Id";
        }

        /// <summary>
        /// This constructor takes DbHelper and PrimaryKey from the default one.
        /// </summary>
        public DRARELOR_BILL_GOODS_TYPEManager(string tableName)
            : this()
        {
            this.CurrentTableName = tableName;
        }

        public string Add(DRARELOR_BILL_GOODS_TYPEEntity entity, bool identity = true, bool returnId = true)
        {
            this.Identity = identity;
            this.ReturnId = returnId;
            return this.AddObject(entity).ToString();
        }

        public int Update(DRARELOR_BILL_GOODS_TYPEEntity entity)
        {
            return this.UpdateObject(entity);
        }

        public DRARELOR_BILL_GOODS_TYPEEntity GetObject(string id)
        {
            // int.Parse throws on null, empty or non-numeric ids.
            return this.GetObject(int.Parse(id));
        }

        public DRARELOR_BILL_GOODS_TYPEEntity GetObject(int id)
        {
            return BaseEntity.Create<DRARELOR_BILL_GOODS_TYPEEntity>(base.GetDataTable(new KeyValuePair<string, object>(this.PrimaryKey, id)));
        }

        public string AddObject(DRARELOR_BILL_GOODS_TYPEEntity entity)
        {
            string str = string.Empty;
            SQLBuilder builder = new SQLBuilder(this.DbHelper, this.Identity, this.ReturnId);
            builder.BeginInsert(base.CurrentTableName, this.PrimaryKey);
            // Identity off: the caller's GOODS_NO is written as the key and no generated id is
            // asked for, so the method returns an empty string.
            if (!this.Identity)
            {
                builder.ReturnId = false;
                builder.SetValue(this.PrimaryKey, entity.GOODS_NO, null);
            }
            else if (!this.ReturnId && ((this.DbHelper.CurrentDbType == CurrentDbType.Oracle) || (this.DbHelper.CurrentDbType == CurrentDbType.DB2)))
            {
                if (this.DbHelper.CurrentDbType == CurrentDbType.Oracle)
                {
                    builder.SetFormula(this.PrimaryKey, "SEQ_" + this.CurrentTableName.ToUpper() + ".NEXTVAL ");
                }
                if (this.DbHelper.CurrentDbType == CurrentDbType.DB2)
                {
                    builder.SetFormula(this.PrimaryKey, "NEXT VALUE FOR SEQ_" + this.CurrentTableName.ToUpper());
                }
            }
            else if ((this.DbHelper.CurrentDbType == CurrentDbType.Oracle) || (this.DbHelper.CurrentDbType == CurrentDbType.DB2))
            {
                // With ReturnId on, the goods number is drawn from the sequence manager, so the key
                // written and the GOODS_NO reported back below are that new value.
                entity.GOODS_NO = decimal.Parse(new BaseSequenceManager(this.DbHelper).Increment(this.CurrentTableName));
                builder.SetValue(this.PrimaryKey, entity.GOODS_NO, null);
            }
            // SetEntity also writes GOODS_NO, so on the paths above that already set the key, that
            // column is given twice.
            this.SetEntity(builder, entity);
            // Only SQL Server and Access take the new key from EndInsert's result; on other
            // databases str stays empty unless the Oracle/DB2 step below sets it.
            if (this.Identity && ((this.DbHelper.CurrentDbType == CurrentDbType.SqlServer) || (this.DbHelper.CurrentDbType == CurrentDbType.Access)))
            {
                str = builder.EndInsert().ToString();
            }
            else
            {
                builder.EndInsert();
            }
            // With Oracle or DB2 and Identity on, EndInsert's result is not used; the key reported
            // back is always GOODS_NO, the value written to the key column.
            if (this.Identity && ((this.DbHelper.CurrentDbType == CurrentDbType.Oracle) || (this.DbHelper.CurrentDbType == CurrentDbType.DB2)))
            {
                str = entity.GOODS_NO.ToString();
            }
            return str;
        }

        public int UpdateObject(DRARELOR_BILL_GOODS_TYPEEntity entity)
        {
            SQLBuilder builder = new SQLBuilder(this.DbHelper);
            builder.BeginUpdate(base.CurrentTableName);
            this.SetEntity(builder, entity);
            // The WHERE matches the key column against GOODS_NO, so updates find rows only where
            // the key equals the goods number.
            builder.SetWhere(this.PrimaryKey, entity.GOODS_NO, null, " AND ");
            return builder.EndUpdate();
        }

        private void SetEntity(SQLBuilder sqlBuilder, DRARELOR_BILL_GOODS_TYPEEntity entity)
        {
            sqlBuilder.SetValue(DRARELOR_BILL_GOODS_TYPEEntity.FieldGOODS_NO, entity.GOODS_NO, null);
            sqlBuilder.SetValue(DRARELOR_BILL_GOODS_TYPEEntity.FieldGOODS_NAME, entity.GOODS_NAME, null);
        }

        public int Delete(int id)
        {
            return base.Delete(new KeyValuePair<string, object>[] { new KeyValuePair<string, object>(this.PrimaryKey, id) });
        }
    }
}
