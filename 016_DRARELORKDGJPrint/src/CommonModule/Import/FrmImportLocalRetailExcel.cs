/*
 * Checks the rows read from the local retail import template and turns each into a
 * DrarelorPrintBillEntity, stopping at the first row that fails. Columns are read by position: 0
 * order number, 1 to-payment amount, 2–8 sender fields, 9 goods name, 10 quantity, 11–17 receiver
 * fields, 18 remark. Each failure closes the splash wait form if it is showing, reports the
 * problem in a message box or in lblTip, re-enables btnImport and returns false. Shop and platform
 * names come from the cmbShop selection, and the store id comes from getStoreId.
 */
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// 本地零售模板导入
    /// </summary>
    public partial class FrmImportLocalRetailExcel : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// Returns true only when every row passes. On false, list still holds the rows accepted
        /// before the failing one, so callers should use list only after a true result.
        /// </summary>
        public bool CheckImportData(DataTable chooseDt, out List<DrarelorPrintBillEntity> list, string orderType)
        {
            bool flag = false;
            // 接收模板内容
            list = new List<DrarelorPrintBillEntity>();
            // Exactly 100000 rows is still accepted; 100001 is rejected. The null test here lets a
            // null table fall through to the empty check below.
            if (chooseDt != null && chooseDt.Rows.Count > 100000)
            {
                if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                {
                    splashScreenManager.CloseWaitForm();
                }
                XtraMessageBox.Show(string.Format("请一次上传不超过10万条数据"), DotNet.Utilities.AppMessage.MSG0000,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnImport.Enabled = true;
                flag = false;
                return flag;
            }
            // Null and zero-row tables share this path, so the user sees the same "no data"
            // message for both.
            if ((chooseDt == null) || (chooseDt.Rows.Count <= 0))
            {
                if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                {
                    splashScreenManager.CloseWaitForm();
                }
                XtraMessageBox.Show("模板没有填写任何数据，导入失败", DotNet.Utilities.AppMessage.MSG0000,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnImport.Enabled = true;
                flag = false;
                return flag;
            }

            // sequence is the 1-based row number used in the error messages, so the first data row
            // is reported as row 1.
            int sequence = 0;
            Random random = new Random();
            // 已生成的随机数，保证订单号唯一
            List<int> columnList = new List<int>();
            foreach (DataRow dataRow in chooseDt.Rows)
            {
                sequence++;
                DrarelorPrintBillEntity head = new DrarelorPrintBillEntity();
                // hasOrderType is true when cmbShop is empty, and then the import stops. Because
                // this check sits inside the loop, an empty selection fails on the first row and
                // no entity is added.
                bool hasOrderType = string.IsNullOrEmpty(cmbShop.Text);
                if (hasOrderType)
                {
                    if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                    {
                        splashScreenManager.CloseWaitForm();
                    }
                    btnImport.Enabled = true;
                    lblTip.Visible = true;
                    lblTip.Text = "请选择订单类型";
                    flag = false;
                    return flag;
                }
                head.Surplus1 = GetSelectOrderInfo(cmbShop).ShopName;
                head.Surplus2 = getStoreId();
                // For example, orderType "X" gives BillType "2|X", and Surplus4 keeps a copy of
                // it.
                head.BillType = "2|" + orderType;
                head.Surplus4 = head.BillType;
                head.Weight = "0";
                head.Surplus5 = GetSelectOrderInfo(cmbShop).PaltformName;
                // An empty cell here is not an error; a generated number is filled in further
                // down.
                head.OrderNumber = Convert.ToString(dataRow[0]).Trim();
                head.GOODS_PAYMENT = 0M;
                decimal toPayment = 0M;
                // The cell is trimmed before parsing. A blank cell fails the parse, so the
                // to-payment column must hold a number such as 0.
                if (!decimal.TryParse(dataRow[1].ToString().Trim(), out toPayment))
                {
                    if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                    {
                        splashScreenManager.CloseWaitForm();
                    }
                    XtraMessageBox.Show(string.Format("第{0}行{1}数据到付金额格式不正确，导入失败", sequence, dataRow[1]), DotNet.Utilities.AppMessage.MSG0000,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnImport.Enabled = true;
                    flag = false;
                    return flag;
                }
                head.TOPAYMENT = toPayment;
                head.SendMan = Convert.ToString(dataRow[2]).Trim();
                head.SendPhone = Convert.ToString(dataRow[3]).Trim();
                head.SendProvince = Convert.ToString(dataRow[4]).Trim();
                head.SendCity = Convert.ToString(dataRow[5]).Trim();
                head.SendCounty = Convert.ToString(dataRow[6]).Trim();
                head.SendAddress = Convert.ToString(dataRow[7]).Trim();
                head.SendCompany = Convert.ToString(dataRow[8]).Trim();

                // A blank goods name falls back to "物品" rather than failing the row.
                string goodsName = Convert.ToString(dataRow[9]).Trim();
                bool hasGoodsName = !string.IsNullOrEmpty(goodsName);
                if (hasGoodsName)
                {
                    head.GoodsName = goodsName;
                }
                else
                {
                    head.GoodsName = "物品";
                }

                // Only a truly empty cell becomes "0". A cell holding only spaces is not empty,
                // fails int.TryParse and stops the import. The parse allows surrounding spaces, so
                // " 3 " is accepted and stored as "3".
                string goodsQuantity = dataRow[10].ToString();
                bool hasGoodsQuantity = !string.IsNullOrEmpty(goodsQuantity);
                if (hasGoodsQuantity)
                {
                    int getGoods = 0;
                    bool toInt32 = int.TryParse(goodsQuantity, out getGoods);
                    if (toInt32)
                    {
                        head.TotalNumber = goodsQuantity.Trim();
                    }
                    else
                    {
                        if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                        {
                            splashScreenManager.CloseWaitForm();
                        }
                        XtraMessageBox.Show(string.Format("第{0}行{1}数据数量格式不正确 ,如果没有 请给0，导入失败", sequence, ""), DotNet.Utilities.AppMessage.MSG0000,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnImport.Enabled = true;
                        flag = false;
                        return flag;
                    }
                }
                else
                {
                    head.TotalNumber = "0";
                }

                head.ReceiveMan = Convert.ToString(dataRow[11]).Trim();
                head.ReceivePhone = Convert.ToString(dataRow[12]).Trim();
                head.ReceiveProvince = Convert.ToString(dataRow[13]).Trim();
                head.ReceiveCity = Convert.ToString(dataRow[14]).Trim();
                head.ReceiveCounty = Convert.ToString(dataRow[15]).Trim();
                head.ReceiveAddress = Convert.ToString(dataRow[16]).Trim();
                head.ReceiveCompany = Convert.ToString(dataRow[17]).Trim();
                head.Remark = Convert.ToString(dataRow[18]).Trim();
                // Every imported bill is stamped with the logged-in user's code and the current
                // local time.
                head.CreateUserName = BaseSystemInfo.UserInfo.Code;
                head.CreateOn = DateTime.Now;
                // kept locally, not yet uploaded (Surplus3 "1"): the bills 本地打印数据 lists
                head.Surplus3 = "1";
                head.PaymentType = "现金";
                head.PrintStatus = null;

                // 模板没有填写订单号，则生成新的订单号
                if (string.IsNullOrEmpty(head.OrderNumber))
                {
                    // columnList keeps numbers unique only within this one call; a later import
                    // starts with a new list.
                    int randNumber = random.Next(1, 1000000000);
                    while (columnList.Contains(randNumber))
                    {
                        randNumber = random.Next(1, 1000000000);
                    }
                    columnList.Add(randNumber);
                    // The result is "GJ", then a 16-digit yyyyMMddHHmmssff timestamp, then the
                    // random number left-padded to 10 digits, 28 characters in all. For example,
                    // 12345 becomes "0000012345".
                    head.OrderNumber = "GJ" + DateTime.Now.ToString("yyyyMMddHHmmssff") +
                                        (randNumber.ToString().PadLeft(10, '0'));
                }

                // Receiver name, phone and detailed address must all be non-blank. Province, city,
                // county and company may be empty.
                if (string.IsNullOrEmpty(head.ReceiveMan.Trim()) || string.IsNullOrEmpty(head.ReceivePhone.Trim()) || string.IsNullOrEmpty(head.ReceiveAddress.Trim()))
                {
                    if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                    {
                        splashScreenManager.CloseWaitForm();
                    }
                    XtraMessageBox.Show(string.Format("第{0}行数据有问题(请检查收件人姓名，电话，详细地址是否均有值)，导入失败", sequence), DotNet.Utilities.AppMessage.MSG0000,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnImport.Enabled = true;
                    flag = false;
                    return flag;
                }
                // The sender check runs after the receiver check, so a row missing both is
                // reported as a receiver problem.
                if (string.IsNullOrEmpty(head.SendMan.Trim()) || string.IsNullOrEmpty(head.SendPhone.Trim()) || string.IsNullOrEmpty(head.SendAddress.Trim()))
                {
                    if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                    {
                        splashScreenManager.CloseWaitForm();
                    }
                    XtraMessageBox.Show(string.Format("第{0}行数据有问题(请检查发件人姓名，电话，详细地址是否均有值)，导入失败", sequence), DotNet.Utilities.AppMessage.MSG0000,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnImport.Enabled = true;
                    flag = false;
                    return flag;
                }
                // A row is added only after every check above has passed.
                list.Add(head);
            }

            // This point is reached only when no row returned early, so list holds one entity per
            // table row, in table order.
            flag = true;
            return flag;
        }
    }
}
