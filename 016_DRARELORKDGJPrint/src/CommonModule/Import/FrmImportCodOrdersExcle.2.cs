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
                if (grh != null && grh.IsSplashFormVisible)
                {
                    grh.CloseWaitForm();
                }
                MessageBox.Show("请一次上传不超过10万条数据", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                grf.Visible = true;
                return false;
            }
            if (chooseDt == null || chooseDt.Rows.Count <= 0)
            {
                if (grh != null && grh.IsSplashFormVisible)
                {
                    grh.CloseWaitForm();
                }
                MessageBox.Show("模板没有填写任何数据，导入失败", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                grf.Visible = true;
                return false;
            }
            int rowIndex = 0;
            Random random = new Random();
            List<int> uniqueRandomList = new List<int>();
            foreach (DataRow item in chooseDt.Rows)
            {
                rowIndex++;
                DrarelorPrintBillEntity stasToAdd = new DrarelorPrintBillEntity();
                if (string.IsNullOrEmpty(QMehnKdck.EditValue.ToString()))
                {
                    kgHDfSeWi.Visible = true;
                    kgHDfSeWi.Text = grv();
                    return false;
                }
                stasToAdd.EXPRESS_TYPE_ID = GetSelectOrderInfo(QMehnKdck).Key.ToString();
                stasToAdd.SHOP_ID = getStoreId();
                stasToAdd.CONSIGNEE_TYPE = "1";
                stasToAdd.SORTATION_CODE = "2|" + orderType;
                stasToAdd.TAG_PRINTER = "0";
                stasToAdd.EXPRESS_TYPE = GetSelectOrderInfo(QMehnKdck).Value.ToString();
                stasToAdd.SEND_ORDERID = item[0].ToString().Trim();

                object codValue = item[1];
                if (codValue == null)
                {
                    if (grh != null && grh.IsSplashFormVisible)
                    {
                        grh.CloseWaitForm();
                    }
                    MessageBox.Show(string.Format("第{0}行{1} 代收金额不能为空，导入失败", rowIndex, codValue), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    grf.Visible = true;
                    return false;
                }
                decimal goodsPayment = default(decimal);
                if (!decimal.TryParse(codValue.ToString(), out goodsPayment))
                {
                    if (grh != null && grh.IsSplashFormVisible)
                    {
                        grh.CloseWaitForm();
                    }
                    MessageBox.Show(string.Format("第{0}行{1} 代收金额  格式不正确，导入失败", rowIndex, codValue), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    grf.Visible = true;
                    return false;
                }
                stasToAdd.GOODS_PAYMENT = goodsPayment;
                stasToAdd.TOPAYMENT = decimal.Zero;

                stasToAdd.RECEIVE_MAN = item[2].ToString().Trim();
                stasToAdd.RECEIVE_PHONE = item[3].ToString().Trim();
                stasToAdd.RECEIVE_PROVINCE = item[4].ToString().Trim();
                stasToAdd.RECEIVE_CITY = item[5].ToString().Trim();
                stasToAdd.RECEIVE_COUNTY = item[6].ToString().Trim();
                stasToAdd.RECEIVE_ADDRESS = item[7].ToString().Trim();
                stasToAdd.RECEIVE_MOBILE = item[8].ToString();

                string goodsName = item[9].ToString().Trim();
                stasToAdd.GOODS_NAME = string.IsNullOrEmpty(goodsName) ? "" : goodsName;

                string goodsNumber = item[10].ToString();
                if (string.IsNullOrEmpty(goodsNumber))
                {
                    stasToAdd.GOODS_NUMBER = "0";
                }
                else
                {
                    int number = 0;
                    if (!int.TryParse(goodsNumber, out number))
                    {
                        if (grh != null && grh.IsSplashFormVisible)
                        {
                            grh.CloseWaitForm();
                        }
                        MessageBox.Show(string.Format("第{0}行{1}数据数量格式不正确,如果没有 请给0，导入失败", rowIndex, ""), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        grf.Visible = true;
                        return false;
                    }
                    stasToAdd.GOODS_NUMBER = goodsNumber.Trim();
                }

                stasToAdd.REMARK = item[11].ToString().Trim();
                stasToAdd.CREATE_USER_NAME = BaseSystemInfo.UserInfo.RealName.Trim();
                stasToAdd.SERIAL_NO = "";
                stasToAdd.BILL_SEND_DATE = DateTime.Now;
                stasToAdd.SERIAL_NO = rowIndex.ToString().PadLeft(6, '0');
                stasToAdd.WAYBILL_NO = "";
                stasToAdd.PAYMENT_TYPE = "现金";
                stasToAdd.PRINT_DATE = null;

                if (string.IsNullOrEmpty(stasToAdd.SEND_ORDERID))
                {
                    int randomNumber = random.Next(1, 1000000000);
                    while (uniqueRandomList.Contains(randomNumber))
                    {
                        randomNumber = random.Next(1, 1000000000);
                    }
                    uniqueRandomList.Add(randomNumber);
                    stasToAdd.SEND_ORDERID = "GJ" + DateTime.Now.ToString("yyyyMMddHHmmssff") + randomNumber.ToString().PadLeft(10, '0');
                }

                if (string.IsNullOrEmpty(stasToAdd.RECEIVE_MAN.Trim())
                    || string.IsNullOrEmpty(stasToAdd.RECEIVE_PHONE.Trim())
                    || string.IsNullOrEmpty(stasToAdd.RECEIVE_ADDRESS.Trim())
                    || string.IsNullOrEmpty(stasToAdd.GOODS_PAYMENT.ToString().Trim())
                    || Convert.ToDecimal(stasToAdd.GOODS_PAYMENT.ToString()) == decimal.Zero)
                {
                    if (grh != null && grh.IsSplashFormVisible)
                    {
                        grh.CloseWaitForm();
                    }
                    MessageBox.Show(string.Format("第{0}行数据有问题(请检查收件人姓名，电话，详细地址，代收货款是否均有值)，导入失败", rowIndex), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    grf.Visible = true;
                    return false;
                }
                list.Add(stasToAdd);
            }
            return true;
        }
    }
}
