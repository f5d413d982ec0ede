namespace DRARELOR.KDGJPrint.UserControl
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DotNet.Business;
    using DotNet.Model;
    using DotNet.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using DRARELOR.KDGJPrint.Manager;
    using DRARELOR.KDGJPrint.Model;
    using DRARELOR.KDGJPrint.Utilities;
    using DRARELOR.KDGJPrint.Utilities.Helper;
    using DRARELOR.KDGJUtil;

    public partial class MyEnterDRARELORBillControl : DevExpress.XtraEditors.XtraUserControl
    {
        private void dgvReceiveArea_Enter(object sender, EventArgs e)
        {
            bool flag = this.dgvReceiveArea.Text == "格式：江苏省-苏州市-吴中区";
            if (flag)
            {
                this.dgvReceiveArea.ResetText();
            }
        }

        private void dgvSendArea_Enter(object sender, EventArgs e)
        {
            bool flag = this.dgvSendArea.Text == "格式：江苏省-苏州市-吴中区";
            if (flag)
            {
                this.dgvSendArea.ResetText();
            }
        }

        private void ShowReceiveAreaTip(object sender, EventArgs e)
        {
            string mesgInfo = null;
            bool isDaiShou = this.txtToPayMent.Text != null;
            if (isDaiShou)
            {
                mesgInfo += "收件区域支持代收货款，最大值为{0}元<br>".FormatWith(new object[]
                {
                    this.txtToPayMent.Text
                });
            }
            else
            {
                mesgInfo += "";
            }
            bool isDaoFu = this.txtToPayMent.Text != null;
            if (isDaoFu)
            {
                mesgInfo += "收件区域支持到付款，最大值为{0}元".FormatWith(new object[]
                {
                    this.txtToPayMent.Text
                });
            }
            else
            {
                mesgInfo += "";
            }
            TooltipHelper.ShowTip(this.dgvReceiveArea, mesgInfo, ToolTipLocation.RightCenter, ToolTipType.SuperTip, 3000, true, ToolTipIconType.None, null, 0);
        }

        private void txtReceiveAddress_Leave(object sender, EventArgs e)
        {
            bool flag = !this.dgvReceiveArea.Text.IsNullOrEmpty();
            if (flag)
            {
                return;
            }
            BaiduAddressEntity baiduAddressEntity = this.txtReceiveAddress.Tag as BaiduAddressEntity;
            bool flag2 = baiduAddressEntity != null;
            if (flag2)
            {
                string value = "{0}-{1}-{2}".FormatWith(new object[]
                {
                    baiduAddressEntity.result.addressComponent.province.Clone(),
                    baiduAddressEntity.result.addressComponent.city.Clone(),
                    baiduAddressEntity.result.addressComponent.district.Clone()
                });
                bool flagParts = !baiduAddressEntity.result.addressComponent.province.IsNullOrEmpty() && !baiduAddressEntity.result.addressComponent.city.IsNullOrEmpty() && !baiduAddressEntity.result.addressComponent.district.IsNullOrEmpty();
                if (flagParts)
                {
                    this.dgvReceiveArea.Text = value;
                }
                bool flag3 = this.dgvReceiveArea.Text.IsNullOrEmpty();
                if (flag3)
                {
                    BaseAreaManager baseAreaManager = new BaseAreaManager(DBConHelper.DbHelper);
                    BaseAreaEntity baseAreaEntity = (from t in baseAreaManager.GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, baiduAddressEntity.result.addressComponent.district.Clone()), 0, null)
                    select t).FirstOrDefault<BaseAreaEntity>();
                    bool flag4 = baseAreaEntity != null;
                    if (flag4)
                    {
                        BaseAreaEntity baseAreaEntity2 = baseAreaManager.GetParent(baseAreaEntity);
                        BaseAreaEntity parent = baseAreaManager.GetParent(baseAreaEntity2);
                        string value2 = "{0}-{1}-{2}".FormatWith(new object[]
                        {
                            parent.FullName,
                            baseAreaEntity2.FullName,
                            baseAreaEntity.FullName
                        });
                        this.dgvReceiveArea.Text = value2;
                    }
                }
            }
        }

        private void btnSaveBill_Click(object sender, EventArgs e)
        {
            this.btnSaveBill.Enabled = false;
            bool isValid = this.CheckInput();
            if (isValid)
            {
                DrarelorPrintBillEntity drarelorPrintBillEntity = this.GetPrintBillEntity();
                this.btnSaveBill.Enabled = true;
                bool flag = drarelorPrintBillEntity == null;
                if (flag)
                {
                    return;
                }
                bool flag2 = !this.PrintBillId.IsNullOrEmpty();
                if (flag2)
                {
                    drarelorPrintBillEntity.Id = Convert.ToDecimal(this.PrintBillId);
                    this._zpbManager.Update(drarelorPrintBillEntity);
                    this.btnSaveBill.Enabled = true;
                    XtraMessageBoxHelper.Show("更新成功", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    drarelorPrintBillEntity.OrderNumber = "GJ" + DateTime.Now.ToString("yyyyMMddHHmmssff") + new Random().Next(1, 1000000000).ToString().PadLeft(10, '0');
                    this._zpbManager.Add(drarelorPrintBillEntity, true, false);
                    this.btnSaveBill.Enabled = true;
                    XtraMessageBoxHelper.Show("新增成功{0}条记录".FormatWith(new object[]
                    {
                        1
                    }), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            this.btnSaveBill.Enabled = true;
        }

        protected virtual DrarelorPrintBillEntity GetPrintBillEntity()
        {
            DrarelorPrintBillEntity drarelorPrintBillEntity = new DrarelorPrintBillEntity();
            bool flag = !this.PrintBillId.IsNullOrEmpty();
            if (flag)
            {
                drarelorPrintBillEntity = this._zpbManager.GetObject(this.PrintBillId);
                drarelorPrintBillEntity.ModifiedOn = new DateTime?(DateTime.Now);
            }
            else
            {
                drarelorPrintBillEntity.CreateOn = DateTime.Now;
            }
            drarelorPrintBillEntity.SendMan = this.txtSendMan.Text.Trim();
            drarelorPrintBillEntity.SendPhone = this.txtSendPhone.Text.Trim();
            drarelorPrintBillEntity.SendCompany = this.txtSendCompany.Text.Trim();
            drarelorPrintBillEntity.SendAddress = this.txtSendAddress.Text.Trim();
            drarelorPrintBillEntity.SendPostcode = this.btnSendPostcode.Text.Trim();
            bool flag2 = !this.dgvSendArea.Text.Trim().IsNullOrEmpty();
            if (flag2)
            {
                string[] array2 = this.dgvSendArea.Text.Split(new char[]
                {
                    '-'
                });
                drarelorPrintBillEntity.SendProvince = array2[0].Trim();
                drarelorPrintBillEntity.SendCity = array2[1].Trim();
                drarelorPrintBillEntity.SendCounty = array2[2].Trim();
            }
            drarelorPrintBillEntity.ReceiveMan = this.txtReceiveMan.Text.Trim();
            drarelorPrintBillEntity.ReceivePhone = this.txtReceivePhone.Text.Trim();
            drarelorPrintBillEntity.ReceiveCompany = this.txtReceiveCompany.Text.Trim();
            drarelorPrintBillEntity.ReceiveAddress = this.txtReceiveAddress.Text.Trim();
            drarelorPrintBillEntity.ReceivePostcode = this.btnReceivePostcode.Text.Trim();
            bool flag3 = !this.dgvReceiveArea.Text.Trim().IsNullOrEmpty();
            if (flag3)
            {
                string[] array = this.dgvReceiveArea.Text.Split(new char[]
                {
                    '-'
                });
                drarelorPrintBillEntity.ReceiveProvince = array[0].Trim();
                drarelorPrintBillEntity.ReceiveCity = array[1].Trim();
                drarelorPrintBillEntity.ReceiveCounty = array[2].Trim();
            }
            drarelorPrintBillEntity.GoodsName = this.cmbGoodsName.Text.Trim();
            drarelorPrintBillEntity.TotalNumber = this.txtTotalNumber.Text.Trim();
            bool flag4 = !this.txtToPayMent.Text.Trim().IsNullOrEmpty();
            if (flag4)
            {
                try
                {
                    drarelorPrintBillEntity.TOPAYMENT = new decimal?(Convert.ToDecimal(this.txtToPayMent.Text.Trim()));
                }
                catch
                {
                    XtraMessageBoxHelper.Show("到付款格式不对,请只填写金额", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return null;
                }
            }
            else
            {
                drarelorPrintBillEntity.TOPAYMENT = new decimal?(default(decimal));
            }
            drarelorPrintBillEntity.GOODS_PAYMENT = new decimal?(default(decimal));
            drarelorPrintBillEntity.Remark = this.txtRemark.Text.Trim();
            drarelorPrintBillEntity.BillType = "2|0";
            // the e-waybill request and upload read the business|order type of the bill from Surplus4
            drarelorPrintBillEntity.Surplus4 = drarelorPrintBillEntity.BillType;
            drarelorPrintBillEntity.Surplus1 = this.GetSelectOrderInfo(this.cbmShop).ShopName.ToString();
            drarelorPrintBillEntity.Surplus2 = this.getStoreId().ToString();
            drarelorPrintBillEntity.ORDER_SERVICETYPE = "0";
            drarelorPrintBillEntity.GOODS_NAMES = null;
            return drarelorPrintBillEntity;
        }

        private void btnClearReceiveMan_Click(object sender, EventArgs e)
        {
            this.btnClearReceiveMan.Enabled = false;
            bool confirm = XtraMessageBoxHelper.Confirm("确定清空收件人信息？");
            if (confirm)
            {
                this.ClearReceiveManInfo();
                this.txtReceiveMan.Focus();
                this.btnClearReceiveMan.Enabled = true;
            }
            this.btnClearReceiveMan.Enabled = true;
        }

        private void ClearReceiveManInfo()
        {
            this.txtReceivePhone.SetTextValue("");
            this.txtReceiveAddress.SetTextValue("");
            this.txtReceiveCompany.SetTextValue("");
            this.txtReceiveMan.SetTextValue("");
            this.dgvReceiveArea.SetTextValue("");
            this.btnReceivePostcode.SetTextValue("");
        }

        private void btnClearOther_Click(object sender, EventArgs e)
        {
            bool confirm = XtraMessageBoxHelper.Confirm("确定清空其他信息？");
            if (confirm)
            {
                this.ClearGoodsInfo();
            }
        }
    }
}
