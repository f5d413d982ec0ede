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
        private void drg()
        {
            FrmNewOnlineOrderPrintData gFrm = new FrmNewOnlineOrderPrintData();
            gFrm.Owner = this;
            string[] receiveArea;
            string[] sendArea;
            bool isReceiveArea = false;
            bool isSendArea = false;
            DrarelorNewOrderPrintBillEntity newPrintEntity = new DrarelorNewOrderPrintBillEntity();
            DrarelorNewGoodsInfoEntity good = new DrarelorNewGoodsInfoEntity();
            List<DrarelorNewGoodsInfoEntity> goodInfo = new List<DrarelorNewGoodsInfoEntity>();

            newPrintEntity.Id = entity.Id;
            newPrintEntity.OrderNumber = entity.OrderNumber;
            newPrintEntity.BillCode = entity.BillCode;
            newPrintEntity.CreateOn = entity.CreateOn;
            newPrintEntity.ModifiedBy = BaseSystemInfo.UserInfo.RealName;
            newPrintEntity.ModifiedOn = DateTime.Now.ToString();

            newPrintEntity.SendMan = txtSendMan.Text.Trim();// 发件人
            newPrintEntity.SendPhone = txtSendPhone.Text.Trim();//发件集团账号 
            newPrintEntity.SendCompany = txtSendCompany.Text.Trim();// 发件公司
            newPrintEntity.SendAddress = txtSendAddress.Text.Trim();// 发件地址
            newPrintEntity.SendPostCode = btnSendPostcode.Text.Trim();// 发件邮编

            isSendArea = !(Validation.IsNullOrEmpty(dgvSendArea.Text.Trim()));
            if (isSendArea)
            {
                sendArea = dgvSendArea.Text.Split('-');
                newPrintEntity.SendProvince = sendArea[0].Trim();/// 发件省
                newPrintEntity.SendCity = sendArea[1].Trim();/// 发件市
                newPrintEntity.SendRegion = sendArea[2].Trim();/// 发件区
            }

            newPrintEntity.ReceiveMan = txtReceiveMan.Text.Trim();/// 收件人
            newPrintEntity.ReceivePhone = txtReceivePhone.Text.Trim();/// 收件人固定电话
            newPrintEntity.ReceiveCompany = txtReceiveCompany.Text.Trim();/// 收件公司
            newPrintEntity.ReceiveAddress = txtReceiveAddress.Text.Trim();/// 收件地址
            newPrintEntity.ReceivePostCode = btnReceivePostcode.Text.Trim();/// 收件邮编

            isReceiveArea = !(Validation.IsNullOrEmpty(dgvReceiveArea.Text.Trim()));
            if (isReceiveArea)
            {
                receiveArea = dgvReceiveArea.Text.Split('-');
                newPrintEntity.ReceiveProvince = receiveArea[0].Trim();/// 收件省
                newPrintEntity.ReceiveCity = receiveArea[1].Trim();/// 收件市
                newPrintEntity.ReceiveRegion = receiveArea[2].Trim();/// 收件区
            }

            bool isRemark = !Validation.IsNullOrEmpty(txtRemark.Text);
            newPrintEntity.Remark = isRemark == true ? txtRemark.Text.Trim() : "";/// 备注

            //商品
            bool isGoodsName = !Validation.IsNullOrEmpty(cmbGoodsName.Text);
            good.GoodsName = isGoodsName == true ? cmbGoodsName.Text.Trim() : "物品";
            bool isTotalNumber = !Validation.IsNullOrEmpty(txtTotalNumber.Text);
            good.GoodsNumber = isTotalNumber == true ? txtTotalNumber.Text.Trim() : "1";

            newPrintEntity.GoodsPayment = txtGoodsPayment.Text.Trim();//物品价值	
            newPrintEntity.DoArriveFlag = "0";//0:上门派送确认为否，1：上门派送确认，默认0
            newPrintEntity.IsPostfeecollection = "2";//邮资代收	
            newPrintEntity.IsInsured = "0";

            if (entity.GoodInfo != null && entity.GoodInfo.FirstOrDefault() != null)
            {
                good.UnitPrice = entity.GoodInfo.FirstOrDefault().UnitPrice;//单价
            }
            goodInfo.Add(good);
            if (goodInfo != null)
            {
                newPrintEntity.GoodInfo = goodInfo;
            }

            newPrintEntity.ShopId = this.getStoreId();
            gFrm.ztoshopinfo = GetSelectOrderInfo(cbmShop);
            gFrm.SaveOrderData(newPrintEntity, "2");
        }
    }
}
