using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// 代收货款Excle   订单导入
    /// </summary>
    public partial class FrmImportCodOrdersExcle : BaseForm
    {
        /// <summary>
        /// 检查导入数据是否正确
        /// </summary>
        /// <param name="chooseDt">导入数据</param>
        /// <param name="list">检查通过的订单</param>
        /// <param name="orderType">订单类型</param>
        /// <returns></returns>
        public bool CheckImportData(DataTable chooseDt, out List<DrarelorPrintBillEntity> list, string orderType)
        {
            list = new List<DrarelorPrintBillEntity>();
            if (chooseDt != null && chooseDt.Rows.Count > 100000)
            {
                if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                {
                    splashScreenManager.CloseWaitForm();
                }
                MessageBox.Show("请一次上传不超过10万条数据", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                btnImport.Visible = true;
                return false;
            }
            if (chooseDt == null || chooseDt.Rows.Count <= 0)
            {
                if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                {
                    splashScreenManager.CloseWaitForm();
                }
                MessageBox.Show("模板没有填写任何数据，导入失败", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                btnImport.Visible = true;
                return false;
            }
            int rowIndex = 0;
            Random random = new Random();
            List<int> uniqueRandomList = new List<int>();
            foreach (DataRow item in chooseDt.Rows)
            {
                rowIndex++;
                DrarelorPrintBillEntity stasToAdd = new DrarelorPrintBillEntity();
                if (string.IsNullOrEmpty(cmbStore.EditValue.ToString()))
                {
                    lblStoreTip.Visible = true;
                    lblStoreTip.Text = GetShopTip();
                    return false;
                }
                stasToAdd.Surplus1 = GetSelectOrderInfo(cmbStore).ShopName;
                stasToAdd.Surplus2 = getStoreId();
                stasToAdd.Surplus3 = "1";
                stasToAdd.BillType = "2|" + orderType;
                stasToAdd.Surplus5 = GetSelectOrderInfo(cmbStore).PaltformName;
                stasToAdd.OrderNumber = item[0].ToString().Trim();

                object codValue = item[1];
                if (codValue == null)
                {
                    if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                    {
                        splashScreenManager.CloseWaitForm();
                    }
                    MessageBox.Show(string.Format("第{0}行{1} 代收金额不能为空，导入失败", rowIndex, codValue), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    btnImport.Visible = true;
                    return false;
                }
                decimal goodsPayment = default(decimal);
                if (!decimal.TryParse(codValue.ToString(), out goodsPayment))
                {
                    if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                    {
                        splashScreenManager.CloseWaitForm();
                    }
                    MessageBox.Show(string.Format("第{0}行{1} 代收金额  格式不正确，导入失败", rowIndex, codValue), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    btnImport.Visible = true;
                    return false;
                }
                stasToAdd.GOODS_PAYMENT = goodsPayment;
                stasToAdd.TOPAYMENT = decimal.Zero;

                stasToAdd.ReceiveMan = item[2].ToString().Trim();
                stasToAdd.ReceivePhone = item[3].ToString().Trim();
                stasToAdd.ReceiveProvince = item[4].ToString().Trim();
                stasToAdd.ReceiveCity = item[5].ToString().Trim();
                stasToAdd.ReceiveCounty = item[6].ToString().Trim();
                stasToAdd.ReceiveAddress = item[7].ToString().Trim();
                stasToAdd.ReceiveMobile = item[8].ToString();

                string goodsName = item[9].ToString().Trim();
                stasToAdd.GoodsName = string.IsNullOrEmpty(goodsName) ? "" : goodsName;

                string goodsNumber = item[10].ToString();
                if (string.IsNullOrEmpty(goodsNumber))
                {
                    stasToAdd.TotalNumber = "0";
                }
                else
                {
                    int number = 0;
                    if (!int.TryParse(goodsNumber, out number))
                    {
                        if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                        {
                            splashScreenManager.CloseWaitForm();
                        }
                        MessageBox.Show(string.Format("第{0}行{1}数据数量格式不正确,如果没有 请给0，导入失败", rowIndex, ""), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        btnImport.Visible = true;
                        return false;
                    }
                    stasToAdd.TotalNumber = goodsNumber.Trim();
                }

                stasToAdd.Remark = item[11].ToString().Trim();
                stasToAdd.CreateUserName = BaseSystemInfo.UserInfo.RealName.Trim();
                stasToAdd.CreateOn = DateTime.Now;
                stasToAdd.BillCode = "";
                stasToAdd.PaymentType = "现金";
                stasToAdd.PrintStatus = null;

                if (string.IsNullOrEmpty(stasToAdd.OrderNumber))
                {
                    int randomNumber = random.Next(1, 1000000000);
                    while (uniqueRandomList.Contains(randomNumber))
                    {
                        randomNumber = random.Next(1, 1000000000);
                    }
                    uniqueRandomList.Add(randomNumber);
                    stasToAdd.OrderNumber = "GJ" + DateTime.Now.ToString("yyyyMMddHHmmssff") + randomNumber.ToString().PadLeft(10, '0');
                }

                if (string.IsNullOrEmpty(stasToAdd.ReceiveMan.Trim())
                    || string.IsNullOrEmpty(stasToAdd.ReceivePhone.Trim())
                    || string.IsNullOrEmpty(stasToAdd.ReceiveAddress.Trim())
                    || string.IsNullOrEmpty(stasToAdd.GOODS_PAYMENT.ToString().Trim())
                    || Convert.ToDecimal(stasToAdd.GOODS_PAYMENT.ToString()) == decimal.Zero)
                {
                    if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                    {
                        splashScreenManager.CloseWaitForm();
                    }
                    MessageBox.Show(string.Format("第{0}行数据有问题(请检查收件人姓名，电话，详细地址，代收货款是否均有值)，导入失败", rowIndex), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    btnImport.Visible = true;
                    return false;
                }
                list.Add(stasToAdd);
            }
            return true;
        }
    }
}
