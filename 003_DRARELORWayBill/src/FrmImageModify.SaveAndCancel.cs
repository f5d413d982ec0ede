/*
 * Saves a user's corrections to a waybill picture record. After the user confirms, GetUpdate
 * copies each field into picEntity, taking the edit control's text when it is filled and the
 * matching label's text otherwise. The entity is serialized to JSON and read back as a one-row
 * DataTable. That row is rewritten in the SQLite table DRARELOR_BILL_PICTUREDATA by deleting on ID
 * and inserting every column inside one transaction. Only after a commit does the form confirm
 * success, rebind the parent grid and close; Cancel closes without writing.
 */
namespace DRARELOR.WayBill
{
    using DotNet.Business;
    using DotNet.Model;
    using DotNet.Utilities;
    using DotNet.WinForm;
    using Newtonsoft.Json;
    using DRARELOR.WayBill.BLL;
    using DRARELOR.WayBill.Model;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class FrmImageModify : BaseForm
    {
        private void SavePictureData(object sender, EventArgs e)
        {
            // Declining the prompt returns before picEntity is touched, so nothing changes in
            // memory or in the database.
            if (MessageBox.Show("确认修改。", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
            {
                return;
            }
            // This must run before serialization, because the JSON below is built from picEntity.
            this.GetUpdate();
            string strTableName = "DRARELOR_BILL_PICTUREDATA";
            // Key columns for the delete's WHERE clause; with only ID listed, the delete removes
            // rows whose ID equals the entity's ID.
            string[] strArray = new string[] { "ID" };
            DotNet.Utilities.IDbHelper dbHelper = DotNet.Utilities.DbHelperFactory.GetDbHelper(DotNet.Utilities.CurrentDbType.SQLite, BillPrintHelper.BillPrintConnectionString);
            SQLBuilder sqlBuilder = new DotNet.Business.SQLBuilder(dbHelper);
            // The delete and insert share this transaction, so a failing insert is rolled back
            // together with its delete in the catch block.
            dbHelper.BeginTransaction();
            bool saved = false;
            try
            {
                string tableJson = JsonConvert.SerializeObject(this.picEntity);
                // Wrapping the object in brackets makes a JSON array, which Json.NET turns into a
                // DataTable with one row and one column per serialized property; for example
                // {"ID":"5","ModifySendMan":"Li"} becomes one row with columns ID and
                // ModifySendMan.
                DataTable dataTable = (DataTable)JsonConvert.DeserializeObject("[" + tableJson + "]", typeof(DataTable));
                if (dataTable.Rows.Count <= 0)
                {
                    return;
                }
                if (dataTable == null)
                {
                    return;
                }
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Deleting and then inserting acts as an upsert keyed on ID.
                    sqlBuilder.BeginDelete(strTableName);
                    for (int LoopCounter = 0; LoopCounter < strArray.Length; LoopCounter++)
                    {
                        string fieldName = strArray[LoopCounter];
                        // Blank key names are skipped so no empty condition is added to the WHERE
                        // clause.
                        if (!string.IsNullOrWhiteSpace(fieldName))
                        {
                            sqlBuilder.SetWhere(fieldName, dataTable.Rows[i][fieldName].ToString(), null, " AND ");
                        }
                    }
                    sqlBuilder.EndDelete();
                    sqlBuilder.BeginInsert(strTableName);
                    // Every serialized property of picEntity becomes an inserted column, so
                    // property names must match the table's column names.
                    for (int j = 0; j < dataTable.Columns.Count; j++)
                    {
                        string columnName = dataTable.Columns[j].ColumnName;
                        sqlBuilder.SetValue(columnName, dataTable.Rows[i][columnName], null);
                    }
                    sqlBuilder.EndInsert();
                }
                dbHelper.CommitTransaction();
                saved = true;
            }
            catch (Exception exception)
            {
                // The exception is logged and the transaction rolled back; saved stays false, so
                // no success message appears and the form stays open.
                LogUtilities.WriteException(BaseSystemInfo.UserInfo, exception, null);
                dbHelper.RollbackTransaction();
            }
            finally
            {
                // Finally also runs on the early returns inside try, so the connection is closed
                // on every path.
                dbHelper.Close();
                dbHelper.Dispose();
                // Success is reported only after the commit went through.
                if (saved && MessageBox.Show("修改成功。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    // The parent grid is rebound so it shows the rewritten row before this form
                    // closes.
                    this.ParentForm.BindGridView();
                    base.Close();
                }
            }
        }

        public void GetUpdate()
        {
            // Each pair follows the same rule: non-empty edit text wins, otherwise the label's
            // text is kept.
            this.picEntity.ModifySendMan = this.SendManEdit.Text == "" ? this.SendManLabel.Text : this.SendManEdit.Text;
            if (!string.IsNullOrEmpty(this.SendPhoneEdit.Text))
            {
                this.picEntity.ModifySendPhone = this.SendPhoneEdit.Text;
            }
            else
            {
                this.picEntity.ModifySendPhone = this.SendPhoneLabel.Text;
            }
            if (!string.IsNullOrEmpty(this.SendAreaLookUp.Text))
            {
                // Area text is split on '-' into province, city and county, e.g. "A-B-C" gives A,
                // B, C; at least three parts are expected and extra parts are ignored.
                string[] strArray = this.SendAreaLookUp.Text.Split(new char[] { '-' });
                this.picEntity.ModifySendProvince = strArray[0];
                this.picEntity.ModifySendCity = strArray[1];
                this.picEntity.ModifySendCounty = strArray[2];
            }
            else
            {
                string[] strArray2 = this.SendAreaLabel.Text.Split(new char[] { '-' });
                this.picEntity.ModifySendProvince = strArray2[0];
                this.picEntity.ModifySendCity = strArray2[1];
                this.picEntity.ModifySendCounty = strArray2[2];
            }
            if (!string.IsNullOrEmpty(this.LoadDepartureMemo.Text))
            {
                this.picEntity.ModifyLoadDeparture = this.LoadDepartureMemo.Text;
            }
            else
            {
                this.picEntity.ModifyLoadDeparture = this.LoadDepartureLabel.Text;
            }
            if (!string.IsNullOrEmpty(this.ReceiveManEdit.Text))
            {
                this.picEntity.ModifyReceiveMan = this.ReceiveManEdit.Text;
            }
            else
            {
                this.picEntity.ModifyReceiveMan = this.ReceiveManLabel.Text;
            }
            if (!string.IsNullOrEmpty(this.ReceivePhoneEdit.Text))
            {
                this.picEntity.ModifyReceivePhone = this.ReceivePhoneEdit.Text;
            }
            else
            {
                this.picEntity.ModifyReceivePhone = this.ReceivePhoneLabel.Text;
            }
            if (!string.IsNullOrEmpty(this.ReceiveAreaLookUp.Text))
            {
                string[] strArray3 = this.ReceiveAreaLookUp.Text.Split(new char[] { '-' });
                this.picEntity.ModifyReceiveProvince = strArray3[0];
                this.picEntity.ModifyReceiveCity = strArray3[1];
                this.picEntity.ModifyReceiveCounty = strArray3[2];
            }
            else
            {
                string[] strArray4 = this.ReceiveAreaLabel.Text.Split(new char[] { '-' });
                this.picEntity.ModifyReceiveProvince = strArray4[0];
                this.picEntity.ModifyReceiveCity = strArray4[1];
                this.picEntity.ModifyReceiveCounty = strArray4[2];
            }
            if (!string.IsNullOrEmpty(this.LoadDestinationMemo.Text))
            {
                this.picEntity.ModifyLoadDestination = this.LoadDestinationMemo.Text;
            }
            else
            {
                this.picEntity.ModifyLoadDestination = this.LoadDestinationLabel.Text;
            }
            // The timestamp is stored as text in the current culture's local date format.
            this.picEntity.ModifiedOn = DateTime.Now.ToString();
            // DataState is reset to an empty string before the entity is saved.
            this.picEntity.DataState = "";
        }

        private void HandleCancel(object sender, EventArgs e)
        {
            // Nothing is written here; values typed into the controls reach picEntity only through
            // GetUpdate on save.
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on explicit disposal, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
