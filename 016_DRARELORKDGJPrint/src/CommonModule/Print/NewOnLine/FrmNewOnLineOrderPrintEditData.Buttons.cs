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
            if (!DotNet.Common.CommonMethod.CommonJudgeState(2764))
            {
                return;
            }

            if (!string.IsNullOrEmpty(dgvReceiveArea.Text))
            {
                return;
            }

            BaiduAddressEntity oAddress = null;
            oAddress = BaiduAddressApi.GetAddressInfo(txtReceiveAddress.Text);

            if (oAddress != null)
            {
                if (!string.IsNullOrEmpty(oAddress.result.addressComponent.province) && !string.IsNullOrEmpty(oAddress.result.addressComponent.city) && !string.IsNullOrEmpty(oAddress.result.addressComponent.district))
                {
                    dgvReceiveArea.SetText(oAddress.result.addressComponent.province + "-" + oAddress.result.addressComponent.city + "-" + oAddress.result.addressComponent.district);
                }

                if (string.IsNullOrEmpty(dgvReceiveArea.Text))
                {
                    BaseAreaManager baseAreaManager = new BaseAreaManager(DBConHelper.DbHelper);

                    BaseAreaEntity lastModel = baseAreaManager.GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, oAddress.result.addressComponent.district), 0, null).FirstOrDefault();

                    if (lastModel != null)
                    {
                        BaseAreaEntity parentmodel = baseAreaManager.GetObject(lastModel.Parent);
                        BaseAreaEntity provincemodel = baseAreaManager.GetObject(parentmodel.Parent);
                        dgvReceiveArea.SetText(provincemodel.FullName + "-" + parentmodel.FullName + "-" + lastModel.FullName);
                    }
                }
            }
        }


#if POSTCODE_LOOKUP // nothing wires this handler, and the postcode lookup FrmGetPostCode (city and district to postcode) is held by no file
        private void btnReceivePostcode_Click(object sender, System.EventArgs e)
        {
            MethodInvoker methodInvoker = new MethodInvoker(FrmGetPostCode);
            Invoke(methodInvoker);
        }
#endif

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
            if (ValidateReceiveData())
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
            if (DotNet.Common.CommonMethod.CommonJudgeState(2768))
            {
                return;
            }

            DrarelorNewOrderPrintBillEntity model = new DrarelorNewOrderPrintBillEntity();
            DrarelorNewGoodsInfoEntity goodsinfo = new DrarelorNewGoodsInfoEntity();
            List<DrarelorNewGoodsInfoEntity> goodsinfolist = new List<DrarelorNewGoodsInfoEntity>();

            model.BILL_CODE = entity.BILL_CODE;
            model.ORDERTYPE = entity.ORDERTYPE;
            model.ID = entity.ID;
            model.TID = entity.TID;
            model.BIGPEN = entity.BIGPEN;

            model.MODIFY_USERNAME = DotNet.Utilities.BaseSystemInfo.CurrentUserName;
            model.MODIFY_DATE = DateTime.Now.ToString();

            model.REC_MAN = txtReceiveMan.Text.Trim();
            model.REC_MOBILE = txtReceivePhone.Text.Trim();
            model.REC_COMPANY = txtReceiveCompany.Text.Trim();
            model.REC_ADDRESS = txtReceiveAddress.Text.Trim();
            model.REC_ZIP = btnReceivePostcode.Text.Trim();

            if (!string.IsNullOrEmpty(dgvReceiveArea.Text.Trim()))
            {
                string[] arrArea = dgvReceiveArea.Text.Split('-');
                model.REC_PROVINCE = arrArea[0].Trim();
                model.REC_CITY = arrArea[1].Trim();
                model.REC_COUNTY = arrArea[2].Trim();
            }

            if (string.IsNullOrEmpty(txtRemark.Text))
            {
                model.REMARK = "";
            }
            else
            {
                model.REMARK = txtRemark.Text.Trim();
            }

            if (string.IsNullOrEmpty(cmbGoodsName.Text))
            {
                goodsinfo.TITLE = "物品";
            }
            else
            {
                goodsinfo.TITLE = cmbGoodsName.Text.Trim();
            }

            goodsinfo.NUM = string.IsNullOrEmpty(txtTotalNumber.Text) ? "1" : txtTotalNumber.Text.Trim();

            if (radioButton1.Checked)
            {
                model.ORDERTYPE = "0";
                model.TOPAY_MONEY = string.IsNullOrEmpty(txtMoney.Text) ? "0" : txtMoney.Text.Trim();
                model.COLLECTION_MONEY = "0";
            }
            else if (radioButton2.Checked)
            {
                model.ORDERTYPE = "1";
                if (!string.IsNullOrEmpty(txtMoney.Text))
                {
                    model.COLLECTION_MONEY = txtMoney.Text.Trim();
                    model.TOPAY_MONEY = "0";
                }
            }

            if (entity.GoodInfo != null && entity.GoodInfo.FirstOrDefault() != null)
            {
                goodsinfo.ID = entity.GoodInfo.FirstOrDefault().ID;
            }

            goodsinfolist.Add(goodsinfo);
            model.GoodInfo = goodsinfolist;

            model.SHOP_ID = getStoreId();

            SaveOrderData(model, GetSelectOrderInfo(comboBoxEdit4));
        }

    }
}
