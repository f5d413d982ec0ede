using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraEditors.Controls;
using DRARELOR.KDGJPrint.CommonModule.Print;
using DotNet.Business;
using DotNet.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;


namespace DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine
{
    public partial class FrmNewOnLineOrderPrintEditData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// 搜地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchAddress_Click(object sender, EventArgs e)
        {
            if (!Util.DefaultSetting.HasParameter(2764))
            {
                return;
            }

            if (!string.IsNullOrEmpty(dgvReceiveArea.Text))
            {
                return;
            }

            DRARELOR.KDGJUtil.BaiduAddressEntity oAddress = null;
            oAddress = txtReceiveAddress.Text.GetPositionByAddress();

            if (oAddress != null)
            {
                dgvReceiveArea.SetText(oAddress.Province + "-" + oAddress.City + "-" + oAddress.District);

                if (string.IsNullOrEmpty(dgvReceiveArea.Text))
                {
                    BaseAreaManager baseAreaManager = new BaseAreaManager(DBConHelper.DbHelper);

                    BaseAreaEntity lastModel = baseAreaManager.GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, oAddress.District), 0, null).FirstOrDefault();

                    if (lastModel != null)
                    {
                        BaseAreaEntity parentmodel = baseAreaManager.GetObject(lastModel.Parent);
                        BaseAreaEntity provincemodel = baseAreaManager.GetObject(parentmodel.Parent);
                        dgvReceiveArea.SetText(provincemodel.FullName + "-" + parentmodel.FullName + "-" + lastModel.FullName);
                    }
                }
            }
        }


        private void btnReceivePostcode_Click(object sender, System.EventArgs e)
        {
            MethodInvoker methodInvoker = new MethodInvoker(FrmGetPostCode);
            Invoke(methodInvoker);
        }

        private void OnIgnoredEvent(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 清除收件人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearReceiveMan_Click(object sender, EventArgs e)
        {
            btnClearReceiveMan.Enabled = false;
            if (Confirm("确定清空收件人信息？"))
            {
                ClearReceiveMan();
                txtReceiveMan.Focus();
            }
            btnClearReceiveMan.Enabled = true;
        }


        private void ClearReceiveMan()
        {
            txtReceiveCompany.SetText("");
            txtReceivePhone.SetText("");
            txtRemark.SetText("");

            btnReceivePostcode.SetText("");
            txtReceiveMan.SetText("");
            dgvReceiveArea.SetText("");
            txtReceiveAddress.SetText("");
        }

        /// <summary>
        /// 清空货物及备注信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearOtherInfo_Click(object sender, EventArgs e)
        {
            if (Confirm("确定清空其他信息？"))
            {
                ClearOtherInfo();
            }

        }

        /// <summary>
        /// 清空除收件人外的所有
        /// </summary>
        private void ClearOtherInfo()
        {

            txtTotalNumber.SetText("");
            txtMoney.SetText("");
            cmbGoodsName.SetText("");
            
            txtRemark.SetText("");
        }

        /// <summary>
        /// 清空除收件人外的所有
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            if (Confirm("确定清空其他信息？"))
            {
                ClearOtherInfo();
            }
        }

        private void btnSaveBill_Click(object sender, EventArgs e)
        {
            btnSaveBill.Enabled = false;
            if (CheckInputData())
            {
                PrintBarCode();
            }
            btnSaveBill.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PrintBarCode()
        {
            if (Util.DefaultSetting.HasParameter(2768))
            {
                return;
            }

            FrmNewOnlineOrderPrintData FrmNewOnlineOrderPryinDate = new FrmNewOnlineOrderPrintData();
            FrmNewOnlineOrderPryinDate.Owner = this;
            DrarelorNewOrderPrintBillEntity model = new DrarelorNewOrderPrintBillEntity();
            DrarelorNewGoodsInfoEntity goodsinfo = new DrarelorNewGoodsInfoEntity();
            List<DrarelorNewGoodsInfoEntity> goodsinfolist = new List<DrarelorNewGoodsInfoEntity>();

            model.waybillNo = entity.waybillNo;
            model.orderType = entity.orderType;
            model.goodsType = entity.goodsType;
            model.senderName = entity.senderName;

            model.sendid = SettingHelper.SendID;
            model.sendDate = DateTime.Now.ToString();

            model.receiverName = txtReceiveMan.Text.Trim();
            model.receiverMobile = txtReceivePhone.Text.Trim();
            model.receiverCompany = txtReceiveCompany.Text.Trim();
            model.receiverAddress = txtReceiveAddress.Text.Trim();
            model.receiverPostcode = btnReceivePostcode.Text.Trim();

            if (!string.IsNullOrEmpty(dgvReceiveArea.Text.Trim()))
            {
                string[] arrArea = dgvReceiveArea.Text.Split('-');
                model.receiverProvince = arrArea[0].Trim();
                model.receiverCity = arrArea[1].Trim();
                model.receiverCounty = arrArea[2].Trim();
            }

            if (string.IsNullOrEmpty(txtRemark.Text))
            {
                model.orderMemo = "";
            }
            else
            {
                model.orderMemo = txtRemark.Text.Trim();
            }

            if (string.IsNullOrEmpty(cmbGoodsName.Text))
            {
                goodsinfo.goodName = "物品";
            }
            else
            {
                goodsinfo.goodName = cmbGoodsName.Text.Trim();
            }

            goodsinfo.goodCount = string.IsNullOrEmpty(txtTotalNumber.Text) ? "1" : txtTotalNumber.Text.Trim();

            if (OiVGXLA3l.Checked)
            {
                model.isReturnGoods = "0";
                model.totalMoney = string.IsNullOrEmpty(txtMoney.Text) ? "0" : txtMoney.Text.Trim();
                model.collectMoney = "0";
            }
            else if (NrKe9eqCe.Checked)
            {
                model.isReturnGoods = "1";
                if (!string.IsNullOrEmpty(txtMoney.Text))
                {
                    model.collectMoney = txtMoney.Text.Trim();
                    model.totalMoney = "0";
                }
            }

            if (entity.GoodInfo != null && entity.GoodInfo.FirstOrDefault() != null)
            {
                goodsinfo.goodName = entity.GoodInfo.FirstOrDefault().goodName;
            }

            model.customerNumber = "0";

            goodsinfolist.Add(goodsinfo);
            model.GoodInfo = goodsinfolist;

            model.storeId = getStoreId();

            FrmNewOnlineOrderPryinDate.ztoshopinfo = GetSelectOrderInfo(RJkW9C8ua);

            string printType = model.orderType == "2" ? model.orderType : "1";
            FrmNewOnlineOrderPryinDate.FrmPrintBarCode(model, printType);

        }

    }
}
