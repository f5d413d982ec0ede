/*
 * Wires the sender and destination area pickers of this payment-bill form to one area table, with
 * keyboard search, deferred filtering and clearing of a format hint text. Once a destination area
 * is entered, CalculateBigPen splits both areas into three dash-separated parts and passes them,
 * with the address fields, to BigPenHelper; the returned value is then displayed. Sender fields
 * can be filled from the stored default sender or, when the sender area is empty, from a geocoded
 * lookup of the sender address. Two checkbox states are read from and written back through saved
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;
using BaseAreaEntity = DotNet.Model.BaseAreaEntity;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class FrmAddDrarelorToPayMentBill : BaseForm
    {
        /// <summary>
        /// 加载区域
        /// </summary>
        private void LoadArea()
        {
            try
            {
                // Both pickers share this single table, bound with the full name as both display
                // and value, so the selected value is the "province-city-district" text that later
                // code splits on '-'.
                DataTable dtArea = DRARELOR.KDGJPrint.Utilities.Business.AreaBiz.GetArea(false);
                if (dtArea.Rows.Count > 0)
                {
                    BindingGridLookUpEdit(Gvl3PNGK69, dtArea, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                    BindingGridLookUpEdit(bQj3w0xURr, dtArea, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);

                    // Handlers are attached only when the table has rows; with an empty table the
                    // pickers get no search, filter or hint-clearing behaviour.
                    Gvl3PNGK69.EditValueChanging += new ChangingEventHandler(AccountArea_EditValueChanging);
                    Gvl3PNGK69.KeyDown += new KeyEventHandler(AccountArea_KeyDown);
                    Gvl3PNGK69.EditValueChanged += new EventHandler(AccountArea_EditValueChanged);

                    bQj3w0xURr.KeyDown += new KeyEventHandler(DestinationArea_KeyDown);
                    bQj3w0xURr.EditValueChanging += new ChangingEventHandler(DestinationArea_EditValueChanging);
                    bQj3w0xURr.EditValueChanged += new EventHandler(DestinationArea_EditValueChanged);
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading or binding is passed to ProcessException instead of
                // propagating out of form setup.
                ProcessException(ex);
            }
        }

        private void DestinationArea_KeyDown(object sender, KeyEventArgs e)
        {
            // An empty editor is reset rather than searched, so the search helper never runs on
            // blank input.
            if (string.IsNullOrEmpty(bQj3w0xURr.Text))
            {
                bQj3w0xURr.ResetText();
                return;
            }
            AutoComboBoxAreaSearch(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        private void AccountArea_KeyDown(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(Gvl3PNGK69.Text))
            {
                Gvl3PNGK69.ResetText();
                return;
            }
            AutoComboBoxAreaSearch(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        private void DestinationArea_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (string.IsNullOrEmpty(bQj3w0xURr.Text))
            {
                return;
            }
            // BeginInvoke queues FilterLookup on the UI message loop, so it runs after this
            // changing event has returned rather than inside it.
            this.BeginInvoke(new MethodInvoker(delegate { FilterLookup(sender); }));
        }

        private void AccountArea_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (string.IsNullOrEmpty(Gvl3PNGK69.Text))
            {
                return;
            }
            this.BeginInvoke(new MethodInvoker(delegate { FilterLookup(sender); }));
        }

        void DestinationArea_EditValueChanged(object sender, EventArgs e)
        {
            // The editor can hold a fixed format hint text; it is cleared here so it is never used
            // as a real area value.
            if (bQj3w0xURr.Text == "格式：江苏省-苏州市-吴中区")
            {
                bQj3w0xURr.ResetText();
            }
        }

        void AccountArea_EditValueChanged(object sender, EventArgs e)
        {
            if (Gvl3PNGK69.Text == "格式：江苏省-苏州市-吴中区")
            {
                Gvl3PNGK69.ResetText();
            }
        }

        private void RequestBigPen(object sender, EventArgs e)
        {
            CalculateBigPen();
        }

        /// <summary>
        /// 发件区域变化
        /// </summary>
        private void AccountArea_Changed(object sender, EventArgs e)
        {
            if (Gvl3PNGK69.Text.Trim().Length == 0)
            {
                return;
            }
            // Only an empty province field is filled, taking the first segment of the sender area;
            // for "A-B-C" it becomes "A", and a value the user typed is kept.
            if (string.IsNullOrEmpty(rBkBsDKH9.Text.Trim()))
            {
                rBkBsDKH9.Text = Gvl3PNGK69.Text.Split('-')[0];
            }
            // The calculation needs a destination, so a sender change alone with no destination
            // stops here.
            if (string.IsNullOrEmpty(bQj3w0xURr.Text))
            {
                return;
            }
            CalculateBigPen();
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void RefreshBigPen(object sender, EventArgs e)
        {
            this.CalculateBigPen();
        }

        /// <summary>
        /// 计算大头笔值
        /// </summary>
        private void CalculateBigPen()
        {
            // The connectivity check comes first, so offline the user gets a 3-second tooltip and
            // no other validation runs.
            if (!BaseSystemInfo.OnInternet)
            {
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.bQj3w0xURr, null, "未连接网络，无法获取大头笔", ToolTipLocation.RightBottom, ToolTipType.SuperTip, 3000, true, ToolTipIconType.None, null, 0);
                return;
            }

            if (bQj3w0xURr.Text.Trim().Length == 0)
            {
                return;
            }

            string[] accountArea = this.Gvl3PNGK69.Text.Split('-');
            // A sender area without exactly three parts is replaced by three empty strings, so the
            // calculation still goes ahead without sender details.
            if (accountArea.Length != 3)
            {
                accountArea = new string[] { "", "", "" };
            }

            string[] destinationArea = this.bQj3w0xURr.Text.Split('-');
            // Unlike the sender area, a destination that does not split into three parts blocks
            // the calculation and returns focus to the destination editor.
            if (destinationArea.Length != 3)
            {
                XtraMessageBox.Show("收件区域填写不正确，请重新填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.bQj3w0xURr.Focus();
                return;
            }

            // The destination province, the first segment, is copied into its own field before the
            // lookup.
            this.XNZ3ZMOcfh.Text = destinationArea[0];

            List<string> accountAreaList = new List<string> { accountArea[0], accountArea[1], accountArea[2] };
            List<string> destinationAreaList = new List<string> { destinationArea[0], destinationArea[1], destinationArea[2] };

            // Both areas are sent as comma-joined parts. For destination "A-B-C" with detail "D",
            // the third argument is "A,B,C" and the last is "ABC" followed by "D"; the second
            // argument is the trimmed sender address text.
            string bigPen = BigPenHelper.GetBigPen(string.Join(",", accountAreaList), this.mLpH1mxxT.Text.Trim(), string.Join(",", destinationAreaList), this.bQj3w0xURr.Text.Replace("-", "") + this.ZNxzMrFQb.Text);

            lcueb1tI1.Text = bigPen;

            DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.bQj3w0xURr, null, "机打大头笔是：" + bigPen, ToolTipLocation.RightBottom, ToolTipType.SuperTip, 2000, true, ToolTipIconType.None, null, 0);
        }

        /// <summary>
        /// 加载默认发件人
        /// </summary>
        private void LoadDefaultSendMan(object sender, EventArgs e)
        {
            // Unchecking only saves the off state; fields that were already filled are left as
            // they are.
            if (!lDw3fcqyAf.Checked)
            {
                ManagerHelper.SetLoadDefaultSendMan(false);
                return;
            }

            // Matches records flagged both as default and with the send/receive flag set to 1;
            // when several match, the first returned is used.
            List<DrarelorUserEntity> list = new DrarelorUserManager(DBConHelper.DbHelper).GetList<DrarelorUserEntity>(new KeyValuePair<string, object>(DrarelorUserEntity.FieldIsDefault, 1),
                new KeyValuePair<string, object>(DrarelorUserEntity.FieldIssendorreceive, 1));
            if (list.Any())
            {
                DrarelorUserEntity entity = list.First();
                hjo.Text = entity.Name;
                // The sender area is rebuilt in the same "province-city-district" form that
                // CalculateBigPen splits.
                Gvl3PNGK69.Text = string.Format("{0}-{1}-{2}", entity.ProvinceName, entity.CityName, entity.AreaName);
                rBkBsDKH9.Text = entity.ProvinceName;
                mLpH1mxxT.Text = entity.Address;
                kdiAF9LH3.Text = entity.Mobile + " " + entity.TelePhone;
                tHI4iPdIX.Text = entity.Company;
                LHQ3RXBlLe.Text = entity.PostCode;
                d6v3gROPKj.Focus();
                d6v3gROPKj.SelectAll();
                // The on state is saved only after a default sender was actually loaded.
                ManagerHelper.SetLoadDefaultSendMan(true);
                return;
            }

            if (XtraMessageBox.Show("未添加默认发件人信息，是否添加？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            var frmDefaultPerson = new FrmAddSendMan();
            // The form does not query again after this dialog closes, so a sender added there is
            // not loaded until the checkbox handler runs again.
            frmDefaultPerson.ShowDialog();
            frmDefaultPerson.Dispose();
        }

        /// <summary>
        /// 加载勾选设置
        /// </summary>
        private void LoadCheckSettings()
        {
            string balanceSetting = GetCheckSetting();
            // Only the exact string "1" checks a box; any other stored value leaves it unchecked.
            hjp.Checked = balanceSetting == "1";

            string payItemSetting = ManagerHelper.GetLoadDefaultSendMan();
            lDw3fcqyAf.Checked = payItemSetting == "1";
        }

        /// <summary>
        /// 根据发件地址获取发件区域
        /// </summary>
        private void SenderAddress_Leave(object sender, EventArgs e)
        {
            // Geocoding runs only when the sender area is empty, so an area that was chosen or
            // loaded is never overwritten.
            if (!string.IsNullOrEmpty(Gvl3PNGK69.Text))
            {
                return;
            }

            BaiduAddressEntity address = BaiduMapHelper.GetAddress(mLpH1mxxT.Text);
            if (address == null)
            {
                // A null geocoding result leaves the sender area empty.
                return;
            }

            // Each component is trimmed and joined with '-', giving the three-part form the
            // big-pen calculation expects.
            Gvl3PNGK69.Text = string.Format("{0}-{1}-{2}",
                address.result.addressComponent.province.Trim(),
                address.result.addressComponent.city.Trim(),
                address.result.addressComponent.district.Trim());

            if (!string.IsNullOrEmpty(Gvl3PNGK69.Text))
            {
                return;
            }

            var mngr = new BaseAreaManager(DBConHelper.DbHelper);

            var l3 = mngr.GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, address.result.addressComponent.district.Trim())).FirstOrDefault();
            if (l3 == null)
            {
                return;
            }
            var l2 = (BaseAreaEntity)mngr.GetEntity(l3.ParentId);
            var l1 = (BaseAreaEntity)mngr.GetEntity(l2.ParentId);

            Gvl3PNGK69.Text = string.Format("{0}-{1}-{2}", l1.FullName, l2.FullName, l3.FullName);
        }
    }
}
