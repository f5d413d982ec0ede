/*
 * Sets up and drives the sender and receiver region pickers of the add-bill form, where each
 * region is a "province-city-district" string. `InitTempBlankControl` binds both pickers to the
 * area table and wires their key, change and focus handlers. When regions or addresses change,
 * `ShowBigPen` joins the split regions and addresses and fetches a printed routing hint. The
 * online checkbox fills the sender fields from the stored default sender. A sender address typed
 * with an empty region is geocoded to fill that region.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Model;
using DotNet.Business;
using DotNet.Model;
using DRARELOR.KDGJPrint.Manager;
using DotNet.Utilities;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Utilities.Helper;
using System.Data;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Business;
using DevExpress.XtraEditors.Controls;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 添加一条淘宝单
    /// </summary>
    public partial class FrmAddDrarelorTaoBaoBill : BaseForm
    {
        /// <summary>
        /// 整理待填发件人、收件人输入框
        /// </summary>
        private void InitTempBlankControl()
        {
            try
            {
                // Handlers are attached only when the area table has rows, so with an empty table
                // neither picker reacts to typing or focus loss.
                DataTable dt = AreaBiz.GetArea(false);

                if (dt.Rows.Count > 0)
                {
                    #region  省市区添加事件
                    // Full name serves as both display and value member, so EditValue holds the
                    // same "province-city-district" text that later code splits on '-'.
                    ControlsHelper.BindLookupEdit(Gvl3PNGK69, dt, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName); // name * or rule fuzzy query
                    ControlsHelper.BindLookupEdit(bQj3w0xURr, dt, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName); // name * or rule fuzzy query

                    Gvl3PNGK69.EditValueChanging += new ChangingEventHandler(lookUpEditTempReceiveArea_EditValueChanging);
                    Gvl3PNGK69.KeyDown += new KeyEventHandler(lookUpEditTempReceiveArea_KeyDown);
                    Gvl3PNGK69.LostFocus += new EventHandler(lookUpEditTempReceiveArea_LostFocus);
                    bQj3w0xURr.KeyDown += new KeyEventHandler(lookUpEditTempReceiveDetailAddress_KeyDown);
                    bQj3w0xURr.EditValueChanging += new ChangingEventHandler(lookUpEditTempReceiveDetailAddress_EditValueChanging);
                    bQj3w0xURr.LostFocus += new EventHandler(lookUpEditTempReceiveDetailAddress_LostFocus);
                    #endregion
                }
            } catch (Exception ex) {
                // Any failure while loading or binding areas is passed to ProcessException instead
                // of escaping form setup.
                ProcessException(ex);
            }
        }

        void lookUpEditTempReceiveDetailAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // Blank text clears the selection instead of filtering, so the popup is not narrowed
            // to nothing.
            if (string.IsNullOrWhiteSpace(bQj3w0xURr.Text)) {
                bQj3w0xURr.EditValue = null;
                return;
            }
            // Filters the popup rows by full name or by simple spelling as the user types.
            ControlsHelper.GridLookUpEditFilter(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        void lookUpEditTempReceiveArea_KeyDown(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Gvl3PNGK69.Text)) {
                Gvl3PNGK69.EditValue = null;
                return;
            }
            ControlsHelper.GridLookUpEditFilter(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        private void lookUpEditTempReceiveDetailAddress_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(bQj3w0xURr.Text))
            {
                // Invoke runs the int-and-sender overload on the form's UI thread and blocks until
                // it returns; it is skipped while the text is blank.
                this.Invoke(new MethodInvoker(() => lookUpEditTempReceiveDetailAddress_EditValueChanging(0, sender)));
            }
        }

        void lookUpEditTempReceiveArea_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(Gvl3PNGK69.Text))
            {
                this.Invoke(new MethodInvoker(() => lookUpEditTempReceiveArea_EditValueChanging(0, sender)));
            }
        }

        void lookUpEditTempReceiveDetailAddress_LostFocus(object sender, EventArgs e)
        {
            // If only the sample format text remains when focus leaves, the value is cleared so
            // the hint is not taken as a real region.
            if (bQj3w0xURr.Text == "格式：江苏省-苏州市-吴中区")
            {
                bQj3w0xURr.EditValue = null;
            }
        }

        void lookUpEditTempReceiveArea_LostFocus(object sender, EventArgs e)
        {
            if (Gvl3PNGK69.Text == "格式：江苏省-苏州市-吴中区")
            {
                Gvl3PNGK69.EditValue = null;
            }
        }

        // 收货地大头笔规则
        private void btnReceiveRule_Click(object sender, EventArgs e)
        {
            ShowBigPen();
        }

        void lookUpEditTempReceiveArea_EditValueChanged(object sender, EventArgs e)
        {
            // An empty region does nothing; otherwise the first segment fills rBkBsDKH9 if it is
            // blank, e.g. "江苏省-苏州市-吴中区" gives "江苏省".
            if (Gvl3PNGK69.Text.Trim().Length == 0)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(rBkBsDKH9.Text.Trim()))
            {
                rBkBsDKH9.Text = Gvl3PNGK69.Text.Split(new char[] { '-' })[0];
            }
            // The hint is refreshed only once the receiver region is also filled, since ShowBigPen
            // needs it.
            if (!string.IsNullOrWhiteSpace(bQj3w0xURr.Text))
            {
                ShowBigPen();
            }
        }

        void btnOK_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult before Close lets the caller of ShowDialog see OK.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        void txtReceiveAddress_LostFocus(object sender, EventArgs e)
        {
            ShowBigPen();
        }

        /// <summary>
        /// 获取并显示机打大头笔
        /// </summary>
        private void ShowBigPen()
        {
            // Without a connection the user gets a three-second tooltip and no lookup is made.
            if (!BaseSystemInfo.OnInternet)
            {
                TooltipHelper.ShowTip(bQj3w0xURr, null, "未连接网络，无法获取大头笔", ToolTipLocation.RightCenter, ToolTipType.SuperTip, 3000, true, ToolTipIconType.None, null, 0);
                return;
            }
            if (bQj3w0xURr.Text.Trim().Length == 0)
            {
                return;
            }
            string[] sendAreas = Gvl3PNGK69.Text.Split(new char[] { '-' });
            // A malformed sender region is sent as three empty parts, but a malformed receiver
            // region stops with a message and refocuses that picker.
            if (sendAreas.Length != 3)
            {
                sendAreas = new string[] { "", "", "" };
            }
            string[] receiveAreas = bQj3w0xURr.Text.Split(new char[] { '-' });
            if (receiveAreas.Length != 3)
            {
                XtraMessageBox.Show("收件区域填写不正确，请重新填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                bQj3w0xURr.Focus();
                return;
            }
            // The receiver's province segment is copied into XNZ3ZMOcfh.
            XNZ3ZMOcfh.Text = receiveAreas[0];
            List<string> sendAreaList = new List<string>() { sendAreas[0], sendAreas[1], sendAreas[2] };
            List<string> receiveAreaList = new List<string>() { receiveAreas[0], receiveAreas[1], receiveAreas[2] };
            // For "江苏省-苏州市-吴中区" the receiver list becomes "江苏省,苏州市,吴中区", and the last argument is
            // "江苏省苏州市吴中区" followed by the ZNxzMrFQb text.
            string bigPenHint = BigPenHelper.GetBigPen(string.Join(",", sendAreaList), mLpH1mxxT.Text.Trim(), string.Join(",", receiveAreaList), bQj3w0xURr.Text.Replace("-", "") + ZNxzMrFQb.Text);
            lcueb1tI1.Text = bigPenHint;
            TooltipHelper.ShowTip(bQj3w0xURr, null, "机打大头笔是：" + bigPenHint, ToolTipLocation.RightCenter, ToolTipType.SuperTip, 2000, true, ToolTipIconType.None, null, 0);
        }

        private void chkOnline_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking stores false right away. Checking stores true only once a default sender
            // has been found and loaded.
            if (!lDw3fcqyAf.Checked)
            {
                ManagerHelper.SetLoadDefaultSendMan(false);
                return;
            }
            // Default senders are users whose IsDefault and Issendorreceive flags are both 1. Only
            // the first match is used.
            var defaultSendMans = new DrarelorUserManager(DBConHelper.DbHelper).GetList<DrarelorUserEntity>(new KeyValuePair<string, object>(DrarelorUserEntity.FieldIsDefault, 1),
                    new KeyValuePair<string, object>(DrarelorUserEntity.FieldIssendorreceive, 1));
            if (defaultSendMans.Any())
            {
                var defaultSendMan = defaultSendMans.First();
                hhk.Text = DrarelorReturnRuleHelper.GetCollectPerson(defaultSendMan);
                Gvl3PNGK69.Text = string.Format("{0}-{1}-{2}", DrarelorReturnRuleHelper.GetCollectProvinceName(defaultSendMan)
                    , DrarelorReturnRuleHelper.GetCollectCityName(defaultSendMan), DrarelorReturnRuleHelper.GetCollectDistrictName(defaultSendMan));
                rBkBsDKH9.Text = DrarelorReturnRuleHelper.GetCollectProvinceName(defaultSendMan);
                mLpH1mxxT.Text = DrarelorReturnRuleHelper.GetCollectAddress(defaultSendMan);
                // Mobile and landline are joined with a single space into one field.
                kdiAF9LH3.Text = DrarelorReturnRuleHelper.GetMobilePhone(defaultSendMan) + " " + DrarelorReturnRuleHelper.GetTelephone(defaultSendMan);
                tHI4iPdIX.Text = DrarelorReturnRuleHelper.GetPostCode(defaultSendMan);
                LHQ3RXBlLe.Text = DrarelorReturnRuleHelper.GetRemark(defaultSendMan);
                // Focus moves to d6v3gROPKj with its text selected, so it can be typed over at
                // once.
                d6v3gROPKj.Focus();
                d6v3gROPKj.SelectAll();
                ManagerHelper.SetLoadDefaultSendMan(true);
                return;
            }

            // When no default sender exists, the user may add one in a modal dialog. The sender
            // fields stay unfilled and the setting stays unsaved until the box is toggled again.
            if (DialogResult.OK == XtraMessageBox.Show("未添加默认发件人信息，是否添加？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                FrmAddSendMan frmAddSendMan = new FrmAddSendMan();
                frmAddSendMan.ShowDialog();
                frmAddSendMan.Dispose();
            }
        }

        /// <summary>
        /// 加载勾选项的状态
        /// </summary>
        private void LoadCheckState()
        {
            // A stored value of exactly "1" checks the box. Empty or any other value leaves it
            // unchecked.
            string collectionSetting = ManagerHelper.GetCheckSetting();
            if (string.IsNullOrWhiteSpace(collectionSetting))
            {
                hhl.Checked = false;
            }
            else
            {
                hhl.Checked = collectionSetting == "1";
            }
            string onlineSetting = ManagerHelper.GetLoadDefaultSendMan();
            if (string.IsNullOrWhiteSpace(onlineSetting))
            {
                lDw3fcqyAf.Checked = false;
            }
            else
            {
                lDw3fcqyAf.Checked = onlineSetting == "1";
            }
        }

        /// <summary>
        /// 根据发件详细地址填写发件地区
        /// </summary>
        void txtTempSendAddress_LostFocus(object sender, EventArgs e)
        {
            // Geocoding runs only when the sender region is still empty, so a region the user
            // chose is never overwritten.
            if (!string.IsNullOrWhiteSpace(Gvl3PNGK69.Text))
            {
                return;
            }
            BaiduAddressEntity baiduAddress = (BaiduAddressEntity)BaiduHelper.GetBaiduAddress(mLpH1mxxT.Text);
            if (baiduAddress == null)
            {
                return;
            }
            Gvl3PNGK69.Text = string.Format("{0}-{1}-{2}", baiduAddress.result.addressComponent.province.Trim(),
                baiduAddress.result.addressComponent.city.Trim(), baiduAddress.result.addressComponent.district.Trim());
            // If the geocoder returned all three parts, the result is kept as is.
            if (Gvl3PNGK69.Text.Split(new char[] { '-' }).All(s => !string.IsNullOrWhiteSpace(s)))
            {
                return;
            }
            BaseAreaManager baseAreaManager = new BaseAreaManager(DBConHelper.DbHelper);
            // Otherwise the district name is looked up by full name in the area table. The first
            // match is used, and its ParentId chain is climbed twice to get city and province,
            // rebuilding the region from stored names.
            var districtArea = baseAreaManager.GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, baiduAddress.result.addressComponent.district.Trim()), 0, null).FirstOrDefault();
            if (districtArea == null)
            {
                return;
            }
            var cityArea = (BaseAreaEntity)baseAreaManager.GetObject(districtArea.ParentId);
            var provinceArea = (BaseAreaEntity)baseAreaManager.GetObject(cityArea.ParentId);
            Gvl3PNGK69.Text = string.Format("{0}-{1}-{2}", provinceArea.FullName, cityArea.FullName, districtArea.FullName);
        }
    }
}
