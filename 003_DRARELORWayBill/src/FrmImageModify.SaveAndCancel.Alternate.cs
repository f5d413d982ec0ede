/*
 * Writes the operator's corrections to a waybill picture record back to the central SQLite
 * database. GetUpdate fills PictureData from the edit controls. When a control is empty it falls
 * back to a label's text, and it then stamps the modification time and state. SaveModification
 * calls GetUpdate, turns PictureData into a one-row DataTable through JSON, and for that row
 * deletes by ID and inserts every column inside one transaction. After a commit, CallerForm.GoTo
 * runs and this form closes; Cancel closes the form without writing anything.
 */
using DevExpress.XtraEditors;
using DotNet.Utilities;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    public partial class FrmImageModify : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Asks for confirmation, then rebuilds this screen's record from the operator's entries
        /// and replaces its row in DRARELOR_BILL_PICTUREDATA, deleting by ID and inserting again,
        /// inside one transaction.
        /// </summary>
        private void SaveModification(object sender, EventArgs e)
        {
            bool flag = false;
            string tableName = "DRARELOR_BILL_PICTUREDATA";
            string[] primaryKey = new string[] { "ID" };
            IDbHelper dbHelper = null;
            // If the operator declines, the method returns before any connection is opened, so
            // there is nothing to clean up.
            if (XtraMessageBox.Show("确认修改。", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
            {
                return;
            }
            // Because flag is set before the loop, every row is deleted before it is inserted
            // again.
            flag = true;
            dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConnectionContext.Current.CenterConnectionString);
            DotNet.Business.SQLBuilder builder = new DotNet.Business.SQLBuilder(dbHelper);
            dbHelper.BeginTransaction();
            bool saved = false;
            try
            {
                // This must run before serialization so the JSON carries the edits. If a city or
                // sender text has fewer than two '-' separators, it throws here and the catch
                // rolls back before any SQL has run.
                this.GetUpdate();
                string str3 = JsonConvert.SerializeObject(this.PictureData);
                // Wrapping the single object in brackets makes a JSON array, which becomes a
                // DataTable with one row. For example, {"ID":"5",...} becomes [{"ID":"5",...}],
                // giving one row with a column per serialized property.
                DataTable table = (DataTable)JsonConvert.DeserializeObject(string.Concat("[", str3, "]"), typeof(DataTable));
                // On this return, finally still closes the helper, and saved stays false, so no
                // success message appears.
                if (table.Rows.Count <= 0)
                {
                    return;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    if (flag)
                    {
                        builder.BeginDelete(tableName);
                        for (int j = 0; j < primaryKey.Length; j++)
                        {
                            string key = primaryKey[j];
                            if (!string.IsNullOrEmpty(key))
                            {
                                // Only "ID" is in primaryKey, so the WHERE clause matches this
                                // record's ID; empty key names are skipped.
                                builder.SetWhere(key, table.Rows[i][key].ToString(), null, " AND ");
                            }
                        }
                        builder.EndDelete();
                    }
                    builder.BeginInsert(tableName);
                    for (int num2 = 0; num2 < table.Columns.Count; num2++)
                    {
                        // Every column is written, including ID, so the record comes back under
                        // the same key with the new values.
                        builder.SetValue(table.Columns[num2].ColumnName, table.Rows[i][table.Columns[num2].ColumnName], null);
                    }
                    builder.EndInsert();
                }
                // The commit comes only after all rows are written, and saved is set after it.
                dbHelper.CommitTransaction();
                saved = true;
            }
            catch (Exception exception)
            {
                // Rolling back undoes the delete if the insert failed, so the record is not lost.
                dbHelper.RollbackTransaction();
                ExceptionHandler.Throw(MethodBase.GetCurrentMethod(), exception, null);
            }
            finally
            {
                dbHelper.Close();
                dbHelper.Dispose();
                // This runs in finally, but the success message and the move to the calling screen
                // come only after a successful commit.
                if (saved && XtraMessageBox.Show("修改成功。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.CallerForm.GoTo();
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Each field takes the edit control's text when it is non-empty, otherwise the matching
        /// label's text, so fields the operator left alone keep their shown values.
        /// </summary>
        public void GetUpdate()
        {
            this.PictureData.Detail = (this.DetailEdit.Text == "") ? this.DetailLabel.Text : this.DetailEdit.Text;
            if (!string.IsNullOrEmpty(this.ProvinceEdit.Text))
            {
                this.PictureData.Province = this.ProvinceEdit.Text;
            }
            else
            {
                this.PictureData.Province = this.AreaLabel.Text;
            }
            if (!string.IsNullOrEmpty(this.CityLookup.Text))
            {
                // The text is split as code-name-area: "0755-Shenzhen-South" gives CityCode
                // "0755", CityName "Shenzhen" and CityArea "South". Any parts after the third are
                // dropped.
                string[] city = this.CityLookup.Text.Split(new char[] { '-' });
                this.PictureData.CityCode = city[0];
                this.PictureData.CityName = city[1];
                this.PictureData.CityArea = city[2];
            }
            else
            {
                string[] city = this.SerialLabel.Text.Split(new char[] { '-' });
                this.PictureData.CityCode = city[0];
                this.PictureData.CityName = city[1];
                this.PictureData.CityArea = city[2];
            }
            if (!string.IsNullOrEmpty(this.RemarkMemo.Text))
            {
                this.PictureData.Remark = this.RemarkMemo.Text;
            }
            else
            {
                this.PictureData.Remark = this.RY2VxlMOVY.Text;
            }
            if (!string.IsNullOrEmpty(this.AddressEdit.Text))
            {
                this.PictureData.Address = this.AddressEdit.Text;
            }
            else
            {
                this.PictureData.Address = this.ReceiverLabel.Text;
            }
            if (!string.IsNullOrEmpty(this.NameEdit.Text))
            {
                this.PictureData.Name = this.NameEdit.Text;
            }
            else
            {
                this.PictureData.Name = this.PhoneLabel.Text;
            }
            if (!string.IsNullOrEmpty(this.SenderLookup.Text))
            {
                // The sender text is split the same way, into code, name and site.
                string[] sender = this.SenderLookup.Text.Split(new char[] { '-' });
                this.PictureData.SenderCode = sender[0];
                this.PictureData.SenderName = sender[1];
                this.PictureData.SenderSite = sender[2];
            }
            else
            {
                string[] sender = this.DateLabel.Text.Split(new char[] { '-' });
                this.PictureData.SenderCode = sender[0];
                this.PictureData.SenderName = sender[1];
                this.PictureData.SenderSite = sender[2];
            }
            if (!string.IsNullOrEmpty(this.ContentMemo.Text))
            {
                this.PictureData.Content = this.ContentMemo.Text;
            }
            else
            {
                this.PictureData.Content = this.NameLabel.Text;
            }
            // The time is stored as text in the current culture's format.
            this.PictureData.ModifiedOn = DateTime.Now.ToString();
            // The state is set to this value on every save, whatever was edited.
            this.PictureData.State = "核对完毕";
        }

        /// <summary>
        /// PictureData stays untouched because GetUpdate is never called on this path.
        /// </summary>
        private void CancelButtonClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The Components container is disposed before the base form is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.Components != null))
            {
                this.Components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
