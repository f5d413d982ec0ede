using System;
using System.Collections.Generic;
using System.Linq;
using DRARELOR.KDGJPrint.Utilities;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Business;
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine
{
    public partial class FrmNewOnLineOrderPrintTouristEditData : BaseForm
    {
        private void SaveOrder()
        {
            string[] receiveArea;
            string[] sendArea;
            bool isReceiveArea = false;
            bool isSendArea = false;
            DrarelorNewOrderPrintBillEntity newPrintEntity = new DrarelorNewOrderPrintBillEntity();
            DrarelorNewGoodsInfoEntity good = new DrarelorNewGoodsInfoEntity();
            List<DrarelorNewGoodsInfoEntity> goodInfo = new List<DrarelorNewGoodsInfoEntity>();

            newPrintEntity.ID = entity.ID;
            newPrintEntity.OrderNumber = entity.OrderNumber;
            newPrintEntity.BillCode = entity.BillCode;
            newPrintEntity.CreateOn = entity.CreateOn;
            newPrintEntity.MODIFY_USERNAME = BaseSystemInfo.UserInfo.RealName;
            newPrintEntity.ModifiedOn = DateTime.Now.ToString();

            newPrintEntity.SendMan = txtSendMan.Text.Trim();// 发件人
            newPrintEntity.SendMobile = txtSendPhone.Text.Trim();//发件集团账号 
            newPrintEntity.SendCompany = txtSendCompany.Text.Trim();// 发件公司
            newPrintEntity.SendAddress = txtSendAddress.Text.Trim();// 发件地址
            newPrintEntity.SendPostcode = btnSendPostcode.Text.Trim();// 发件邮编

            isSendArea = !(string.IsNullOrEmpty(dgvSendArea.Text.Trim()));
            if (isSendArea)
            {
                sendArea = dgvSendArea.Text.Split('-');
                newPrintEntity.SendProvince = sendArea[0].Trim();/// 发件省
                newPrintEntity.SendCity = sendArea[1].Trim();/// 发件市
                newPrintEntity.SendCounty = sendArea[2].Trim();/// 发件区
            }

            newPrintEntity.ReceiveMan = txtReceiveMan.Text.Trim();/// 收件人
            newPrintEntity.ReceiveMobile = txtReceivePhone.Text.Trim();/// 收件人固定电话
            newPrintEntity.ReceiveCompany = txtReceiveCompany.Text.Trim();/// 收件公司
            newPrintEntity.ReceiveAddress = txtReceiveAddress.Text.Trim();/// 收件地址
            newPrintEntity.ReceivePostcode = btnReceivePostcode.Text.Trim();/// 收件邮编

            isReceiveArea = !(string.IsNullOrEmpty(dgvReceiveArea.Text.Trim()));
            if (isReceiveArea)
            {
                receiveArea = dgvReceiveArea.Text.Split('-');
                newPrintEntity.ReceiveProvince = receiveArea[0].Trim();/// 收件省
                newPrintEntity.ReceiveCity = receiveArea[1].Trim();/// 收件市
                newPrintEntity.ReceiveCounty = receiveArea[2].Trim();/// 收件区
            }

            bool isRemark = !string.IsNullOrEmpty(txtRemark.Text);
            newPrintEntity.REMARK = isRemark == true ? txtRemark.Text.Trim() : "";/// 备注

            //商品
            bool isGoodsName = !string.IsNullOrEmpty(cmbGoodsName.Text);
            good.TITLE = isGoodsName == true ? cmbGoodsName.Text.Trim() : "物品";
            bool isTotalNumber = !string.IsNullOrEmpty(txtTotalNumber.Text);
            good.NUM = isTotalNumber == true ? txtTotalNumber.Text.Trim() : "1";

            newPrintEntity.TOPAY_MONEY = txtGoodsPayment.Text.Trim();//物品价值	
#if OTHER_MODEL // another order model's flags; the order entity holds no such fields
            newPrintEntity.DoArriveFlag = "0";//0:上门派送确认为否，1：上门派送确认，默认0
            newPrintEntity.IsPostfeecollection = "2";//邮资代收	
            newPrintEntity.IsInsured = "0";
#endif

            if (entity.GoodInfo != null && entity.GoodInfo.FirstOrDefault() != null)
            {
                good.PRICE = entity.GoodInfo.FirstOrDefault().PRICE;//单价
            }
            goodInfo.Add(good);
            if (goodInfo != null)
            {
                newPrintEntity.GoodInfo = goodInfo;
            }

            newPrintEntity.SHOP_ID = this.getStoreId();
            SaveOrderData(newPrintEntity, GetSelectOrderInfo(cbmShop));
        }
    }
}
