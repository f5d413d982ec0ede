/*
 * A data-entry form for one print bill, with add and edit in one flow. The save handler has
 * GetPrintBillEntity copy the form's inputs into a DrarelorPrintBillEntity, then sends it to
 * DrarelorPrintBillManager. SelectedId, inherited from BaseForm, is the shared state. When it is
 * empty the bill is added; otherwise the stored bill is loaded, overwritten and updated. After a
 * save, ClearText can reset the inputs for the next bill. The ckbzt box decides whether sender
 * details stay filled between bills and which field gets focus. Closing the form asks for
 * confirmation whenever the main inputs hold text.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DotNet.Utilities;
using grproLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DotNet.Model;
using DotNet.Business;
using System.Web.Script.Serialization;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DevExpress.XtraRichEdit.Utils;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Manager;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class FrmAddTianTianBill : BaseForm
    {
        //报表对象
        private readonly GridppReport Report;
        //业务对象
        private readonly DrarelorPrintBillManager _manager = new DrarelorPrintBillManager();
        private List<DrarelorPrintBillEntity> _resultEntities;
        #region//模板对象
        /// <summary>
        /// Grid++ report field handles, one for each value printed on the bill, such as recipient,
        /// sender, area parts, order number, collection point, remark, goods type and weight.
        /// </summary>
        private IGRField _收件人;
        private IGRField _收件人电话;
        private IGRField _收件人手机;
        private IGRField _收件人省;
        private IGRField _收件人市;
        private IGRField _收件人区;
        private IGRField _收件人地址;
        private IGRField _发件人;
        private IGRField _发件人电话;
        private IGRField _发件人手机;
        private IGRField _发件人省;
        private IGRField _发件人市;
        private IGRField _发件人区;
        private IGRField _订单编号;
        private IGRField _集包地;
        private IGRField _备注;
        private IGRField _商品类型;
        private IGRField _重量;
        #endregion
        #region //窗体对象

        private IContainer components;
        private Panel pnlBailMentDetail;
        private Button btnCreateSenderInfo;
        private Button btnCreateRecipientInfo;
        private Button btnTextClear;
        private TextEdit txt_fsrdz;
        private TextEdit txt_fsr;
        private TextEdit txt_fsrdh;
        private TextBox txt_scr;
        private CheckBox ckbBjDs;
        private TextEdit txt_fsrsj;
        private TextBox txt_mxscr;
        private TextEdit txt_kh;
        private TextEdit txt_jf;
        private TextEdit txt_mdd;
        private TextEdit txt_zdh;
        private GridLookUpEdit luSender;
        private GridView bankDataPermissionGridView1;
        private GridColumn colBankNo;
        private GridColumn colName;
        private GridLookUpEdit luRecipient;
        private GridView gridView1;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private ToolTipController toolTipController;
        private CheckEdit cureIsAdd;
        private CheckBox ckbzt;
        private TextEdit txt_fth;
        private DateEdit txt_yjsj;
        private TextEdit txt_jzd;
        private TextEdit txt_jhr;
        private CheckBox chb_print;
        private Button btnImport;
        private MemoEdit txt_remark;
        private MemoEdit txt_MemoEdit1;
        #endregion

        #region//窗体代码

        private void FrmAddYchxChytServiceEntity_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The check covers the sender, recipient, order number, area and contact inputs. The
            // remark, goods, weight, count, collection point and date inputs do not count as input
            // here.
            bool hasInput = !string.IsNullOrEmpty(txt_fsr.Text)
                            || !string.IsNullOrEmpty(luRecipient.Text)
                            || !string.IsNullOrEmpty(txt_scr.Text)
                            || !string.IsNullOrEmpty(txt_fsrdz.Text)
                            || !string.IsNullOrEmpty(txt_fsrsj.Text)
                            || !string.IsNullOrEmpty(txt_fsrdh.Text)
                            || !string.IsNullOrEmpty(txt_zdh.Text)
                            || !string.IsNullOrEmpty(txt_mdd.Text)
                            || !string.IsNullOrEmpty(txt_mxscr.Text)
                            || !string.IsNullOrEmpty(luSender.Text)
                            || !string.IsNullOrEmpty(txt_kh.Text)
                            || !string.IsNullOrEmpty(txt_jf.Text);
            if (hasInput)
            {
                // Choosing Cancel keeps the form open through e.Cancel. Choosing OK empties the
                // same inputs that the check above looks at.
                if (XtraMessageBox.Show("确定关闭录单吗？", AppMessage.MSG0000,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    DialogResult = DialogResult.Abort;
                    e.Cancel = true;
                }
                else
                {
                    txt_fsr.Text = "";
                    txt_scr.Text = "";
                    txt_fsrdz.Text = "";
                    txt_fsrsj.Text = "";
                    txt_fsrdh.Text = "";
                    luRecipient.Text = "";
                    txt_zdh.Text = "";
                    txt_mxscr.Text = "";
                    txt_kh.Text = "";
                    txt_jf.Text = "";
                    txt_mdd.Text = "";
                    luSender.Text = "";
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 清除录入信息
        /// </summary>
        public void ClearText()
        {
            // When ckbzt is checked, only the order-side inputs and the remark are cleared. The
            // sender name, company, address and phones stay filled, so several bills from one
            // sender can be typed in a row.
            if (ckbzt.Checked)
            {
                txt_zdh.Text = string.Empty;
                txt_jf.Text = string.Empty;
                txt_kh.Text = string.Empty;
                txt_mdd.Text = string.Empty;
                txt_mxscr.Text = string.Empty;
                luSender.Text = string.Empty;
                txt_remark.Text = string.Empty;
            }
            else
            {
                // This loop reaches only direct children of the panel. DevExpress editors that
                // derive from TextEdit are included, but controls nested in other containers are
                // not reached. The two lookups are cleared by name below, in case they sit outside
                // the panel.
                foreach (Control control in this.pnlBailMentDetail.Controls)
                {
                    TextEdit text = control as TextEdit;
                    if (text != null)
                    {
                        text.Text = String.Empty;
                    }
                    TextBox text1 = control as TextBox;
                    if (text1 != null)
                    {
                        text1.Text = String.Empty;
                    }
                }
                luRecipient.Text = string.Empty;
                luSender.Text = string.Empty;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DrarelorPrintBillEntity entity = this.GetPrintBillEntity();
            if (entity == null)
            {
                return;
            }
            string result;
            // An empty SelectedId means a new bill. Otherwise the id is parsed with
            // Convert.ToInt32, which throws on non-numeric text, and the loaded entity is updated.
            if (string.IsNullOrEmpty(SelectedId))
            {
                result = _manager.Add(entity, true, false);
            }
            else
            {
                entity.Id = Convert.ToInt32(SelectedId);
                int count = _manager.Update(entity);
                result = count > 0 ? count.ToString() : string.Empty;
            }
            // An empty result is treated as failure. An update count of zero is turned into an
            // empty string first.
            if (string.IsNullOrEmpty(result))
            {
                XtraMessageBox.Show("保存失败", AppMessage.MSG0000,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            XtraMessageBox.Show("保存成功", AppMessage.MSG0000,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Inputs are cleared only after adding a new bill with ckbBjDs checked. After an edit,
            // the values stay on screen.
            if (string.IsNullOrEmpty(SelectedId) && ckbBjDs.Checked)
            {
                ClearText();
            }
            // In ckbzt mode, the order number is focused and selected, so the next number typed
            // replaces it. Otherwise entry restarts at the sender name.
            if (ckbzt.Checked)
            {
                txt_zdh.Focus();
                txt_zdh.SelectAll();
            }
            else
            {
                txt_fsr.Focus();
            }
        }

        private DrarelorPrintBillEntity GetPrintBillEntity()
        {
            DrarelorPrintBillEntity billEntity = null;
            // In edit mode, the stored bill is fetched first, so fields this method does not set
            // keep their saved values. If no bill is found for the id, a new entity is created,
            // but btnSave_Click still takes the update path because SelectedId is not empty.
            if (!string.IsNullOrEmpty(SelectedId))
            {
                billEntity = (DrarelorPrintBillEntity)_manager.GetObject(SelectedId);
            }
            if (billEntity == null)//表示新增
            {
                billEntity = new DrarelorPrintBillEntity();
            }
            // Most inputs are trimmed before they are stored.
            billEntity.SendMan = txt_fsr.Text.Trim();
            billEntity.SendPhone = txt_fsrdh.Text.Trim();
            billEntity.SendCompany = txt_scr.Text.Trim();
            billEntity.SendMobile = txt_fsrsj.Text.Trim();
            billEntity.SendAddress = txt_fsrdz.Text.Trim();
            billEntity.SendDate = "";
            billEntity.OrderNumber = txt_zdh.Text.Trim();
            billEntity.ReceivePhone = txt_kh.Text.Trim();
            billEntity.ReceiveMan = txt_mxscr.Text.Trim();
            billEntity.ReceiveAddress = txt_mdd.Text.Trim();
            billEntity.ReceiveMobile = txt_jf.Text.Trim();
            // For the collection point and weight, blank-only text becomes "". Other text is
            // stored untrimmed, so " 1.5 " is saved as " 1.5 ".
            billEntity.BigPen = string.IsNullOrEmpty(txt_jzd.Text.Trim()) ? "" : txt_jzd.Text;
            billEntity.GoodsName = txt_MemoEdit1.Text.Trim();
            billEntity.Weight = string.IsNullOrEmpty(txt_jhr.Text.Trim()) ? "" : txt_jhr.Text;
            // BillCode is reset to "" on every save, including edits of an existing bill.
            billEntity.BillCode = "";
            billEntity.TotalNumber = txt_fth.Text;
            // With cureIsAdd checked, the send date is the current time in
            // BaseSystemInfo.DateFormat. Otherwise it is the date editor's display text, as shown.
            if (cureIsAdd.Checked)
            {
                billEntity.SendDate = DateTime.Now.ToString(DotNet.Utilities.BaseSystemInfo.DateFormat);//实际下单日期
            }
            else
            {
                billEntity.SendDate = txt_yjsj.Text;
            }
            // luRecipient's text goes to the Send* area fields. A blank lookup leaves those fields
            // as loaded, which is empty for a new entity.
            if (!string.IsNullOrEmpty(luRecipient.Text.Trim()))
            {
                // The text holds parts separated by '-' (province, city, county), such as
                // "A-B-C". Missing parts leave those fields unchanged, and any parts after the
                // third are dropped.
                string[] sendArea = luRecipient.Text.Split('-');
                billEntity.SendProvince = sendArea[0];
                if (sendArea.Length > 1) billEntity.SendCity = sendArea[1];
                if (sendArea.Length > 2) billEntity.SendCounty = sendArea[2];
            }
            // luSender's text goes to the Receive* area fields, split the same way. For example,
            // "X-Y" sets province X and city Y and leaves the county unchanged.
            if (!string.IsNullOrEmpty(luSender.Text.Trim()))
            {
                string[] receiveArea = luSender.Text.Split('-');
                billEntity.ReceiveProvince = receiveArea[0];
                if (receiveArea.Length > 1) billEntity.ReceiveCity = receiveArea[1];
                if (receiveArea.Length > 2) billEntity.ReceiveCounty = receiveArea[2];
            }
            billEntity.Remark = txt_remark.Text.Trim();
            return billEntity;
        }

        #endregion
    }
}
