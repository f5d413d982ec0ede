using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJUtil;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine
{
    public partial class FrmNewOnLineOrderPrintTouristEditData : BaseForm
    {
        #region 窗体初始化

#if OTHER_VERSION // another version's Load (posts LoadFormData, which no file holds); the build takes FrmNewOnLineOrderPrintTouristEditData.cs's
        private void FrmNewOnLineOrderPrintTouristEditData_Load(object sender, EventArgs e)
        {
            // Loading is posted to run after the Load handler returns, so the form finishes its
            // own setup before the data fill starts.
            this.BeginInvoke(new MethodInvoker(LoadFormData));
        }
#endif

        #region 百度地址SuggestBuilder输入提示

#if BAIDU_SUGGESTION // nothing wires this handler, and LoadAreaInfo (the address suggestion list) is held by no file
        private void dgvReceiveArea_ChangingSuggestionText(object sender, ChangingEventArgs e)
        {
            // The sender is captured in an anonymous object so the posted delegate works on the
            // same editor after this handler has returned.
            var key = new { sender = sender };
            if (string.IsNullOrEmpty(this.dgvReceiveArea.Text))
            {
                return;
            }
            // Deferred with BeginInvoke so the reload runs after DevExpress has finished its own
            // handling of the changing text.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // The cast requires the editor's DataSource to be a DataView; any other source
                // throws here.
                DataView data = (DataView)((GridLookUpEdit)key.sender).Properties.DataSource;
                data.ToTable().Select("");
                LoadAreaInfo(key.sender);
            }));
        }
#endif

        /// <summary>
        /// 根据收件地址识别并设置收件地区
        /// </summary>
        private void txtReceiveAddress_Leave(object sender, EventArgs e)
        {
            // An area the user already chose or typed is never overwritten by the address lookup.
            if (!string.IsNullOrEmpty(this.dgvReceiveArea.Text))
            {
                return;
            }
            BaiduAddressEntity address = BaiduAddressApi.GetAddressInfo(this.txtReceiveAddress.Text);
            // A null result means the map lookup gave nothing usable, and the area is left empty.
            if (address == null)
            {
                return;
            }
            var component = address.result.addressComponent;
            // The map result is joined as "province-city-district" only when it has all three
            // parts; otherwise the local area-table lookup below runs.
            if (!string.IsNullOrEmpty(component.province) && !string.IsNullOrEmpty(component.city) && !string.IsNullOrEmpty(component.district))
            {
                this.dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", component.province, component.city, component.district);
            }
            if (!string.IsNullOrEmpty(this.dgvReceiveArea.Text))
            {
                return;
            }
            var manager = new BaseAreaManager(DBConHelper.DbHelper);
            // Only the first area with a matching full name is used, so duplicate district names
            // resolve to whichever the table returns first.
            var district = manager.GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, component.district), 0, null).FirstOrDefault();
            if (district == null)
            {
                return;
            }
            var city = manager.GetObject(district.ParentId);
            // Assumes the district has a city parent and that city has a province parent; a
            // missing parent would fail here.
            var province = manager.GetObject(city.ParentId);
            this.dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", province.FullName, city.FullName, district.FullName);
        }

        /// <summary>
        /// 根据发件地址识别并设置发件地区
        /// </summary>
        private void txtSendAddress_Leave(object sender, EventArgs e)
        {
            // Mirrors the receiver logic; an area already filled in is kept.
            if (!string.IsNullOrEmpty(this.dgvSendArea.Text))
            {
                return;
            }
            BaiduAddressEntity address = BaiduAddressApi.GetAddressInfo(this.txtSendAddress.Text);
            if (address == null)
            {
                return;
            }
            var component = address.result.addressComponent;
            // As with the receiver, the joined text is written only when it has all three parts;
            // otherwise the area-table fallback below runs.
            if (!string.IsNullOrEmpty(component.province) && !string.IsNullOrEmpty(component.city) && !string.IsNullOrEmpty(component.district))
            {
                this.dgvSendArea.Text = string.Format("{0}-{1}-{2}", component.province, component.city, component.district);
            }
            if (!string.IsNullOrEmpty(this.dgvSendArea.Text))
            {
                return;
            }
            var manager = new BaseAreaManager(DBConHelper.DbHelper);
            var district = manager.GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, component.district), 0, null).FirstOrDefault();
            if (district == null)
            {
                return;
            }
            var city = manager.GetObject(district.ParentId);
            var province = manager.GetObject(city.ParentId);
            this.dgvSendArea.Text = string.Format("{0}-{1}-{2}", province.FullName, city.FullName, district.FullName);
        }
        #endregion
        #endregion

        #region 窗体事件

        private void dgvReceiveArea_Leave(object sender, EventArgs e)
        {
            // Matches the format hint text exactly, so leaving the editor while it still shows the
            // hint only closes the popup.
            if (this.dgvReceiveArea.Text == "格式：江苏省-苏州市-吴中区")
            {
                this.dgvReceiveArea.ClosePopup();
            }
        }

        private void dgvSendArea_Leave(object sender, EventArgs e)
        {
            if (this.dgvSendArea.Text == "格式：江苏省-苏州市-吴中区")
            {
                this.dgvSendArea.ClosePopup();
            }
        }

        private void dgvReceiveArea_KeyUp(object sender, KeyEventArgs e)
        {
            // An empty editor closes the list instead of filtering it, so the list is not left
            // open unfiltered.
            if (string.IsNullOrEmpty(this.dgvReceiveArea.Text))
            {
                this.dgvReceiveArea.ClosePopup();
            }
            else
            {
                // Filters on both full name and simple spelling, so typing either form narrows the
                // list.
                DGVAreaHelp.SearchAreaName(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }
        }

        private void dgvSendArea_KeyUp(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(this.dgvSendArea.Text))
            {
                this.dgvSendArea.ClosePopup();
            }
            else
            {
                DGVAreaHelp.SearchAreaName(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }
        }

        private void dgvReceiveArea_EditValueChanged(object sender, EventArgs e)
        {
        }

        #region 新建打印点击右键清除按钮 ,发货地、收货地DevExpress地址组件取消ESC清空功能 2015-3-24
        /// <summary>
        /// txtReceiveMan(收件人)清空按钮(方法过长，已作拆分)
        /// </summary>
        private void lblReceiveManClear_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == MessageDxUtil.ShowYesNoAndTips("确定清空收件人信息？"))
            {
                // The fields are cleared before focus moves, so the user starts typing into an
                // empty receiver name.
                OperateHidenParameter();
                this.txtReceiveMan.Focus();
            }
        }

        /// <summary>
        /// 清空txtSendMan(发件人)清空按钮(方法过长，已作拆分)
        /// </summary>
        private void lblSendManClear_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == MessageDxUtil.ShowYesNoAndTips("确定清空发件人信息？"))
            {
                OperateHidenSParameter();
                this.txtSendMan.Focus();
            }
        }

        /// <summary>
        /// 清空收件人隐藏参数
        /// </summary>
        private void OperateHidenParameter()
        {
            this.txtReceivePhone.Text = "";
            this.txtReceiveAddress.Text = "";
            this.txtReceiveCompany.Text = "";
            this.txtReceiveMan.Text = "";
            this.dgvReceiveArea.Text = "";
            this.btnReceivePostcode.Text = "";
        }

        /// <summary>
        /// 清空发件人隐藏参数
        /// </summary>
        private void OperateHidenSParameter()
        {
            this.txtSendPhone.Text = "";
            this.txtSendAddress.Text = "";
            this.txtSendCompany.Text = "";
            this.txtSendMan.Text = "";
            this.dgvSendArea.Text = "";
            this.btnSendPostcode.Text = "";
        }

        #region 物品、备注名称右键清除事件
        /// <summary>
        /// 备注/物品名称右键清除按钮(方法过长，已作拆分)
        /// </summary>
        private void lblOtherClear_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == MessageDxUtil.ShowYesNoAndTips("确定清空其他信息？"))
            {
                OperateOtherParameter();
            }
        }

        /// <summary>
        /// 清空其他信息
        /// </summary>
        private void OperateOtherParameter()
        {
            this.txtTotalNumber.Text = "";
            this.txtGoodsPayment.Text = "";
            this.cmbGoodsName.Text = "";
            this.txtRemark.Text = "";
        }
        #endregion
        #endregion

        /// <summary>
        /// 一键识别并设置发件人/收件人的信息
        /// </summary>
        private void btnRecognitionAddress_Click(object sender, EventArgs e)
        {
            // The control is disabled while the modal dialog is open and re-enabled after it
            // closes, whatever the dialog result.
            this.btnSmartAddress.Enabled = false;
            using (var frmRecognitionAddress = new FrmRecognitionAddress())
            {
                frmRecognitionAddress.Owner = this.ParentForm;
                if (frmRecognitionAddress.ShowDialog() == DialogResult.OK)
                {
                    System.Windows.Forms.Form form = this.ParentForm;
                    if (form != null && form.Tag != null)
                    {
                        // The dialog hands its result back through the parent form's Tag; the Tag
                        // is cleared after use so a later click does not reuse an old result.
                        var user = form.Tag as DrarelorUserEntity;
                        if (user != null)
                        {
                            // Only "1" marks a receiver; any other value, null included, fills the
                            // sender.
                            if (user.Issendorreceive == "1")
                            {
                                ShowReceiveUser(user);
                            }
                            else
                            {
                                ShowSendUser(user);
                            }
                            form.Tag = null;
                        }
                    }
                }
            }
            this.btnSmartAddress.Enabled = true;
        }
        #endregion
    }
}
