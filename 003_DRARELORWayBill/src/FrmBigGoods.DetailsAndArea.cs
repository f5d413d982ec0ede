/*
 * Loads a chosen waybill's bulky-goods record from the local SQLite store into the entry form, and
 * supports the form's editors. When the grid has rows, LoadGoodsDetails locks the waybill number
 * box and loads the area picker once. It then reads the focused row's bill code and fills the
 * fields from the first matching record and its sub-waybills. OnCodeSegmentChanging shows the
 * typed waybill number in groups of four characters. InitAreaLookUp binds the area table and
 * attaches the area editor's key, change and enter handlers, which filter the list or open its
 * popup.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 大件服务录入
    /// </summary>
    public partial class FrmBigGoods : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Runs from a bar item click. With an empty grid it only shows a prompt. If no row is
        /// focused or no record matches, it returns early and keeps the button and editor states
        /// already set.
        /// </summary>
        private void LoadGoodsDetails(object sender, ItemClickEventArgs e)
        {
            //查询
            if (this.BigGoodsBandedView.RowCount > 0)
            {
                string billCode = null;
                //设置按钮是否可用
                this.AddButton.Enabled = false;
                this.EditButton.Enabled = false;
                this.DeleteButton.Enabled = false;
                this.CancelEditButton.Enabled = true;
                this.BillNoEdit.Enabled = false;
                // Binds the area list before the stored area text is written below; later calls
                // reuse the table that is already bound.
                this.InitAreaLookUp();
                if (this.BigGoodsBandedView.GetFocusedRow() == null)
                {
                    return;
                }
                //查到焦点行
                billCode = this.BigGoodsBandedView.GetFocusedRowCellValue(DRARELOR_BILL_SUBEntity.FieldBILL_CODE).ToString();
                this.BillNoEdit.Text = billCode;
                this.BillNoEdit.Tag = billCode;
                CommonValidate.InitEnable(this, true, false);
                this.BillNoEdit.Focus();

                //查询大件信息
                using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, GetBillSqliteConnection()))
                {
                    // Queries the big-goods table by the focused bill code. The helper is disposed
                    // when the using block ends, so the sub-waybill query must stay inside this
                    // block.
                    List<DrarelorBigGoodsEntity> searchResult = new DrarelorBigGoodsManager(dbHelper).GetList<DrarelorBigGoodsEntity>(new KeyValuePair<string, object>(DrarelorBigGoodsEntity.FieldBillCode, SqlSafeText(dbHelper, billCode)), 0, null);
                    if (!searchResult.Any())
                    {
                        return;
                    }
                    //大件信息
                    DrarelorBigGoodsEntity bigGoodsEntity = searchResult.FirstOrDefault();

                    #region 大件信息
                    if (bigGoodsEntity != null)
                    {
                        this.BillDateEdit.Text = bigGoodsEntity.SendDate.ToString(BaseSystemInfo.DateFormat);
                        this.GoodsNumEdit.Text = bigGoodsEntity.ServiceId.ToString();
                        this.AreaLookUpEdit.Text = string.Format("{0}-{1}-{2}", bigGoodsEntity.DispProv, bigGoodsEntity.DispCity, bigGoodsEntity.DispCoun);
                        // The province, city and county are stripped out of the load address,
                        // because the area picker shows them. For example, with parts A, B, C and
                        // address "ABC Road 1", the box shows " Road 1". Replace removes every
                        // occurrence, not only a leading one.
                        this.AddressEdit.Text = bigGoodsEntity.LoadAddr.Replace(string.Concat(bigGoodsEntity.DispProv, bigGoodsEntity.DispCity, bigGoodsEntity.DispCoun), string.Empty);
                        this.WeightEdit.Text = bigGoodsEntity.Weight.ToString();
                        this.LengthEdit.Text = bigGoodsEntity.GoodsLength.ToString();
                        this.BreadthEdit.Text = bigGoodsEntity.GoodsBreadth.ToString();
                        this.HeightEdit.Text = bigGoodsEntity.GoodsHeight.ToString();
                        this.RemarkEdit.Text = bigGoodsEntity.Remark;
                        //子单信息
                        List<DRARELOR_BILL_SUBEntity> subList = new DRARELOR_BILL_SUBManager(dbHelper).GetList<DRARELOR_BILL_SUBEntity>(new KeyValuePair<string, object>(DRARELOR_BILL_SUBEntity.FieldBILL_CODE, bigGoodsEntity.BillCode), 0, null);
                        if (subList.Any())
                        {
                            // Each sub-waybill gives one line of the memo, joined with CRLF. With
                            // no sub-waybills the memo keeps whatever text it already had.
                            this.SubBillMemo.Text = string.Join("\r\n", subList.Select(new Func<DRARELOR_BILL_SUBEntity, string>(DelegateCache.BillCodeSelectors.SelectSubCode)));
                        }
                        this.WeightEdit.Focus();
                    }
                    #endregion
                }
            }
            else
            {
                MessageBox.Show("暂无运单数据，请添加", DotNet.Utilities.AppMessage.MSG0000);
            }
        }

        /// <summary>
        /// Does nothing while AddButton is enabled, and hides the segment box while the waybill
        /// number is blank.
        /// </summary>
        private void OnCodeSegmentChanging(object sender, ChangingEventArgs e)
        {
            if (this.AddButton.Enabled)
            {
                return;
            }
            if (string.IsNullOrEmpty(Convert.ToString(e.NewValue).Trim()))
            {
                this.CodeSegmentEdit.Visible = false;
                return;
            }
            this.CodeSegmentEdit.Visible = true;
            // NewValue is used because during a Changing event the box still holds the old text.
            var strValue = e.NewValue.ToString();
            int length = strValue.Length;
            // A number that has reached the box's maximum length is hidden rather than grouped.
            if (length == this.BillNoEdit.Properties.MaxLength)
            {
                this.CodeSegmentEdit.Enabled = false;
                this.CodeSegmentEdit.Visible = false;
                return;
            }
            this.CodeSegmentEdit.Enabled = true;
            this.CodeSegmentEdit.Visible = true;
            if (length <= 4)
            {
                this.CodeSegmentEdit.Text = e.NewValue.ToString();
                return;
            }
            // For "1234567890" (length 10), count is 2, giving "1234" and "5678". The remainder
            // check then adds "90", and the result is "1234 5678 90".
            int count = length / 4;
            List<string> numList = new List<string>();
            for (int i = 0; i < count; i++)
            {
                numList.Add(strValue.Substring(i * 4, 4));
            }
            if (length % 4 != 0)
            {
                numList.Add(strValue.Substring(count * 4));
            }
            this.CodeSegmentEdit.Text = string.Join(" ", numList.ToArray());
        }

        /// <summary>
        /// 初始化地区
        /// </summary>
        private void InitAreaLookUp()
        {
            try
            {
                DataTable dt = this.AreaLookUpEdit.Properties.DataSource as DataTable;
                // Returns once a filled table is bound. This keeps the three handlers below from
                // being attached again each time a waybill is loaded.
                if (dt != null && dt.Rows.Count > 0)
                {
                    return;
                }
                // If no areas come back, nothing is bound or attached, so the next call tries
                // again.
                DataTable dtArea = CommonValidate.GetArea(false);
                if (dtArea.Rows.Count > 0)
                {
                    InitGridLookUpEdit(this.AreaLookUpEdit, dtArea, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                    this.AreaLookUpEdit.EditValueChanging += new ChangingEventHandler(this.OnAreaEditChanging);
                    this.AreaLookUpEdit.KeyUp += new KeyEventHandler(this.OnAreaKeyDown);
                    this.AreaLookUpEdit.Enter += new EventHandler(this.OnAreaEditEnter);
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to the form's exception handler instead of reaching the
                // caller.
                ProcessFormException(this, ex, GetBillProjectManagerUserId());
            }
        }

        private void OnAreaKeyDown(object sender, KeyEventArgs e)
        {
            // Runs on key release. Typed text narrows the list by full name or simple spelling,
            // while an empty box opens the full popup.
            if (!string.IsNullOrEmpty(this.AreaLookUpEdit.Text))
            {
                FilterLookupEdit(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }
            else
            {
                this.AreaLookUpEdit.ShowPopup();
            }
        }

        private void OnAreaEditChanging(object sender, ChangingEventArgs e)
        {
            SenderClosure ss = new SenderClosure();
            ss.sender = sender;
            if (!string.IsNullOrEmpty(this.AreaLookUpEdit.Text))
            {
                // BeginInvoke queues the captured sender's callback to run after this Changing
                // handler returns, once the editor has taken the new value.
                this.BeginInvoke(new MethodInvoker(ss.ShowPopup));
            }
        }

        private void OnAreaEditEnter(object sender, EventArgs e)
        {
            // The popup opens on entry only while the box still shows this sample-format text;
            // other content is left alone.
            if (this.AreaLookUpEdit.Text == "格式：江苏省-苏州市-吴中区")
            {
                this.AreaLookUpEdit.ShowPopup();
            }
        }
    }
}
