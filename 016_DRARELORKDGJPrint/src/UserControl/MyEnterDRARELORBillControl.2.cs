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
                    baiduAddressEntity.province.Clone(),
                    baiduAddressEntity.city.Clone(),
                    baiduAddressEntity.district.Clone()
                });
                this.dgvReceiveArea.Text = value;
                bool flag3 = this.dgvReceiveArea.Text.IsNullOrEmpty();
                if (flag3)
                {
                    BaseAreaManager baseAreaManager = new BaseAreaManager(DBConHelper.DbHelper);
                    BaseAreaEntity baseAreaEntity = (from t in baseAreaManager.GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, baiduAddressEntity.district.Clone()), 0, null)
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
                    this.JAuWUuFMC.Edit(drarelorPrintBillEntity);
                    this.btnSaveBill.Enabled = true;
                    XtraMessageBoxHelper.Show("更新成功", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    drarelorPrintBillEntity.UniqueCode = "GJ" + DateTime.Now.ToString("yyyyMMddHHmmssff") + new Random().Next(1, 1000000000).ToString().PadLeft(10, '0');
                    this.JAuWUuFMC.Add(drarelorPrintBillEntity, true, false);
                    this.btnSaveBill.Enabled = true;
                    XtraMessageBoxHelper.Show("新增成功{0}条记录".FormatWith(new object[]
                    {
                        1
                    }), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            this.btnSaveBill.Enabled = true;
        }

        private DrarelorPrintBillEntity GetPrintBillEntity()
        {
            DrarelorPrintBillEntity drarelorPrintBillEntity = new DrarelorPrintBillEntity();
            bool flag = !this.PrintBillId.IsNullOrEmpty();
            if (flag)
            {
                drarelorPrintBillEntity = this.JAuWUuFMC.Get(this.PrintBillId);
                drarelorPrintBillEntity.ModifiedOn = new DateTime?(DateTime.Now);
            }
            else
            {
                drarelorPrintBillEntity.CreateOn = new DateTime?(DateTime.Now);
            }
            drarelorPrintBillEntity.MYSEND_NAME = this.txtSendMan.Text.Trim();
            drarelorPrintBillEntity.Send_Phone = this.txtSendPhone.Text.Trim();
            drarelorPrintBillEntity.SEND_COMPANY = this.txtSendCompany.Text.Trim();
            drarelorPrintBillEntity.MYSEND_ADDRESS = this.txtSendAddress.Text.Trim();
            drarelorPrintBillEntity.Send_Postcode = this.btnSendPostcode.Text.Trim();
            bool flag2 = !this.dgvSendArea.Text.Trim().IsNullOrEmpty();
            if (flag2)
            {
                string[] array2 = this.dgvSendArea.Text.Split(new char[]
                {
                    '-'
                });
                drarelorPrintBillEntity.MYSEND_PROVINCE = array2[0].Trim();
                drarelorPrintBillEntity.MYSEND_CITY = array2[1].Trim();
                drarelorPrintBillEntity.SEND_DISTRICT = array2[2].Trim();
            }
            drarelorPrintBillEntity.MyRECEIVE_NAME = this.txtReceiveMan.Text.Trim();
            drarelorPrintBillEntity.Receive_Phone = this.txtReceivePhone.Text.Trim();
            drarelorPrintBillEntity.RECEIVE_COMPANY = this.txtReceiveCompany.Text.Trim();
            drarelorPrintBillEntity.MyRECEIVE_ADDRESS = this.txtReceiveAddress.Text.Trim();
            drarelorPrintBillEntity.Receive_Postcode = this.btnReceivePostcode.Text.Trim();
            bool flag3 = !this.dgvReceiveArea.Text.Trim().IsNullOrEmpty();
            if (flag3)
            {
                string[] array = this.dgvReceiveArea.Text.Split(new char[]
                {
                    '-'
                });
                drarelorPrintBillEntity.MyRECEIVE_PROVINCE = array[0].Trim();
                drarelorPrintBillEntity.myReceive_city = array[1].Trim();
                drarelorPrintBillEntity.Receive_district = array[2].Trim();
            }
            drarelorPrintBillEntity.GOODS_NAMES_REMARK = this.cmbGoodsName.Text.Trim();
            drarelorPrintBillEntity.TOTAL_NUMBER = this.txtTotalNumber.Text.Trim();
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
            drarelorPrintBillEntity.ORDER_SENDTYPE = "2|0";
            drarelorPrintBillEntity.STORE_NAME = this.cbmShop.GetSelectOrderInfo().storeName.ToString();
            drarelorPrintBillEntity.STORE_ID = this.getStoreId().ToString();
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
                this.ClearOtherInfo();
            }
        }
    }
}
