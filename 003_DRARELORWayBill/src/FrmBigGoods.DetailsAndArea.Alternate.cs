/*
 * Loads a saved big-goods waybill from the local SQLite print database into the entry form, shows
 * the typed bill code in four-character groups in a helper editor, and prepares the sender
 * province-city-county lookup. ShowBigGoodsDetail puts the toolbar into edit mode, calls
 * InitAreaEditor, then uses the focused grid row's bill code to query the header and its sub-rows.
 * InitAreaEditor fills the area lookup only when it has no rows, then wires the key, changing and
 * lost-focus handlers below. OnCodeChanging reacts to bill-code edits while the confirm item is
 * disabled.
 */
namespace DRARELOR.WayBill
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DotNet.Model;
    using DotNet.Utilities;
    using DotNet.WinForm;
    using DRARELOR.WayBill.Business;
    using DRARELOR.WayBill.Model;
    using DRARELOR.WayBill.Utilities;

    public partial class FrmBigGoods : BaseForm
    {
        private void ShowBigGoodsDetail(object sender, ItemClickEventArgs e)
        {
            // With no rows in the grid there is nothing to load, so the else branch only prompts
            // the user to add a waybill.
            if (this.BigGoodsGridView.RowCount > 0)
            {
                // The toolbar is put into edit mode before the focused row is checked, so these
                // states stay applied even when the method returns early below.
                this.ConfirmBarItem.Enabled = false;
                this.EditBarItem.Enabled = false;
                this.ImportBarItem.Enabled = false;
                this.AddBarItem.Enabled = true;
                this.BillCodeEdit.Enabled = false;
                this.InitAreaEditor();
                if (this.BigGoodsGridView.GetFocusedRow() == null)
                {
                    return;
                }
                //运单录入
                var billCode = this.BigGoodsGridView.GetFocusedRowCellValue(DRARELOR_BILL_SUBEntity.FieldBILL_CODE).ToString();
                this.BillCodeEdit.Text = billCode;
                this.BillCodeEdit.Tag = billCode;
                CommonValidate.InitEnable(this, true, false);
                this.BillCodeEdit.Focus();
                // One helper on the local SQLite print store serves both queries below, and the
                // finally block closes it even when a query throws.
                var dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, BillPrintHelper.BillPrintConnectionString);
                try
                {
                    // Looks up header rows with a matching bill code, and only the first match is
                    // copied into the form.
                    var entities = new DrarelorBigGoodsManager(dbHelper).GetList<DrarelorBigGoodsEntity>(new KeyValuePair<string, object>(DrarelorBigGoodsEntity.FieldBillCode, billCode), 0, null);
                    if (entities.Any())
                    {
                        var entity = entities.FirstOrDefault();
                        if (entity != null)
                        {
                            this.SendDateEdit.Text = entity.ArrivalTime.ToString(DotNet.Utilities.BaseSystemInfo.DateFormat);
                            this.ButtonEditInput.Text = entity.GoodsTitle.ToString();
                            this.AreaLookUpEdit.Text = string.Format("{0}-{1}-{2}", entity.SenderProvince, entity.SenderCity, entity.SenderCounty);
                            // Strips the joined province, city and county text so only the street
                            // part remains. For example, with parts A, B and C and the address
                            // "ABC 5 Road", the editor gets " 5 Road".
                            this.DeliveryAddressEdit.Text = entity.SenderAddr.Replace(string.Concat(entity.SenderProvince, entity.SenderCity, entity.SenderCounty), string.Empty);
                            this.ActualWeightEdit.Text = entity.Weight.ToString();
                            this.RemarkEdit.Text = entity.Remark.ToString();
                            this.UNGB9WcKQm.Text = entity.SenderName.ToString();
                            this.PieceCountEdit.Text = entity.PieceCount.ToString();
                            this.ServiceTypeEdit.Text = entity.ServiceType;

                            // Sub-rows with the same bill code supply the goods names, one per
                            // line in DetailMemo. With no sub-rows, the memo keeps its current
                            // text.
                            var subEntities = new DRARELOR_BILL_SUBManager(dbHelper).GetList<DRARELOR_BILL_SUBEntity>(new KeyValuePair<string, object>(DRARELOR_BILL_SUBEntity.FieldBILL_CODE, entity.BillCode), 0, null);
                            if (subEntities.Any())
                            {
                                this.DetailMemo.Text = string.Join("\r\n", subEntities.Select(x => x.GoodsName));
                            }
                            this.ActualWeightEdit.Focus();
                        }
                    }
                }
                finally
                {
                    if (dbHelper != null)
                    {
                        dbHelper.Close();
                    }
                }
            }
            else
            {
                //否则提示请添加
                XtraMessageBox.Show("暂无运单数据，请添加", AppMessage.MSG0000);
            }
        }

        private void OnCodeChanging(object sender, ChangingEventArgs e)
        {
            // Grouping is skipped while the confirm item is enabled, that is, outside the edit
            // mode that ShowBigGoodsDetail sets.
            if (this.ConfirmBarItem.Enabled)
            {
                return;
            }
            // The new value is checked, since during Changing the editor still holds the old text.
            if (string.IsNullOrEmpty(Convert.ToString(e.NewValue).Trim()))
            {
                this.CodeInputEdit.Visible = false;
                return;
            }
            this.CodeInputEdit.Visible = true;
            var code = e.NewValue.ToString();
            // Once the code reaches the bill-code editor's MaxLength, the grouped helper is
            // disabled and hidden.
            if (code.Length == this.BillCodeEdit.Properties.MaxLength)
            {
                this.CodeInputEdit.Enabled = false;
                this.CodeInputEdit.Visible = false;
                return;
            }
            this.CodeInputEdit.Enabled = true;
            this.CodeInputEdit.Visible = true;
            // Codes of four characters or fewer are shown as typed, without spacing.
            if (code.Length <= 4)
            {
                this.CodeInputEdit.Text = e.NewValue.ToString();
                return;
            }
            // Takes full four-character chunks and then any remainder. For example, "1234567890"
            // gives length 2, the chunks "1234" and "5678", and the remainder "90", which are
            // shown as "1234 5678 90".
            int length = code.Length / 4;
            var strSplit = new List<string>();
            for (int i = 0; i < length; i++)
            {
                strSplit.Add(code.Substring(i * 4, 4));
            }
            if (code.Length % 4 != 0)
            {
                strSplit.Add(code.Substring(length * 4));
            }
            this.CodeInputEdit.Text = string.Join(" ", strSplit.ToArray());
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitAreaEditor()
        {
            try
            {
                var dataTable = this.AreaLookUpEdit.Properties.DataSource as DataTable;
                // The area table is loaded only when the lookup has no rows yet, so a repeated
                // call keeps the existing data.
                if (dataTable == null || dataTable.Rows.Count <= 0)
                {
                    DataTable dt = CommonValidate.GetArea(false);
                    if (dt.Rows.Count > 0)
                    {
                        // Both the display member and the value member are the area full name, so
                        // the selected value is the full-name text.
                        this.winformForm.InitGridLookUpEditDataSet(this.AreaLookUpEdit, dt, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                        this.AreaLookUpEdit.EditValueChanging += OnAreaChanging;
                        this.AreaLookUpEdit.KeyDown += OnAreaKeyDown;
                        this.AreaLookUpEdit.LostFocus += ValidateAreaFormat;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so ShowBigGoodsDetail carries on with an
                // unfilled lookup.
                ExceptionHelper.Write(this, ex, CurrentUserInfo.UserName);
            }
        }

        /// <summary>
        /// 寄件人省市区Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAreaKeyDown(object sender, KeyEventArgs e)
        {
            // An empty editor resets the lookup index. Otherwise the full-name and simple-spelling
            // fields are passed to GoPrevEditText for matching.
            if (string.IsNullOrEmpty(this.AreaLookUpEdit.Text))
            {
                this.winformForm.InitGridLookUpEditIndex(this.AreaLookUpEdit);
            }
            else
            {
                this.winformForm.GoPrevEditText(sender, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldSimpleSpelling);
            }
        }

        /// <summary>
        /// 寄件人省市区值变动Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAreaChanging(object sender, ChangingEventArgs e)
        {
            // During Changing, Text still holds the previous value, so a change that starts from
            // an empty editor skips the update.
            if (string.IsNullOrEmpty(this.AreaLookUpEdit.Text))
            {
                return;
            }
            // BeginInvoke queues CityEditValueChange on the UI message loop, so it runs after this
            // Changing event has finished.
            base.BeginInvoke(new MethodInvoker(() => this.CityEditValueChange(sender)));
        }

        /// <summary>
        /// 省市区输入错误警告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateAreaFormat(object sender, EventArgs e)
        {
            // When focus leaves while the text still contains the sample format hint, the lookup
            // index is reset.
            if (this.AreaLookUpEdit.Text.Contains("格式：江苏省-苏州市-吴中区"))
            {
                this.winformForm.InitGridLookUpEditIndex(this.AreaLookUpEdit);
            }
        }
    }
}
