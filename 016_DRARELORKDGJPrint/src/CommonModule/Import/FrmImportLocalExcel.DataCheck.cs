/*
 * Checks the rows of an imported spreadsheet table and turns each one into a
 * DrarelorPrintBillEntity. CheckImportData reads the rows in order and takes twelve columns by
 * position. It stops at the first bad row: it closes the splash wait form if it is showing, shows
 * a message with the 1-based row number and returns false. Shop data comes from the cmbOrderId
 * selection, and the store id from getStoreId, for every row. A row with no order number gets a
 * generated one, unique within the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    public partial class FrmImportLocalExcel : BaseForm
    {
        /// <summary>
        /// 检查导入的数据是否符合要求
        /// </summary>
        /// <param name="chooseDt">datatable</param>
        /// <param name="list">选中的数据</param>
        /// <returns></returns>
        public bool CheckImportData(DataTable chooseDt, out List<DrarelorPrintBillEntity> list,string orderType)
        {
            var addSuccess = false;
            // The list is filled row by row, so after a false return it still holds the rows
            // accepted before the failing one.
            list = new List<DrarelorPrintBillEntity>();
            // The cap includes 100,000: a table of exactly 100,000 rows passes, and one of 100,001
            // is rejected before any row is read.
            if (chooseDt.Rows.Count > 100000)
            {
                // Closing the wait form first keeps it from staying up over the modal message box;
                // every failure path repeats this check.
                if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                {
                    this.splashScreenManager.CloseWaitForm();
                }
                XtraMessageBox.Show("请一次上传不超过10万条数据", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                addSuccess = false;
                return addSuccess;
            }
           
            if (chooseDt != null && chooseDt.Rows.Count > 0)
            {
                // startNum counts rows from 1 and is the row number shown in every error message.
                int startNum = 0;
                // ran and nums serve only the generated order numbers below; nums records each
                // random value already used in this call.
                Random ran = new Random();
                List<int> nums = new List<int>();
                foreach (DataRow dr in chooseDt.Rows)
                {
                    startNum++;
                    var p = new DrarelorPrintBillEntity();
                    // An empty shop selection ends the import without a message. It only enables
                    // lblJsonFile and turns it red.
                    if (string.IsNullOrEmpty(cmbOrderId.EditValue.ToString()))
                    {
                        lblJsonFile.Enabled = true;
                        lblJsonFile.ForeColor = Color.Red;
                        addSuccess = false;
                        return addSuccess;
                    }
                    p.Surplus2 = getStoreId();
                    // With orderType "3", BillType and Surplus4 both become "1|3".
                    p.BillType = "1|" + orderType;
                    p.Surplus4 = p.BillType;
                    p.Surplus1 = GetSelectOrderInfo(cmbOrderId).ShopName.ToString();
                    // Columns are read by position: 0 order number, 1 amount, 2 to 8 recipient
                    // name, phone, province, city, county, address and postcode, 9 goods, 10
                    // quantity, 11 remark.
                    p.OrderNumber = dr[0].ToString().Trim();
                    // GOODS_PAYMENT starts at 0 so that each branch below only sets the field it
                    // uses.
                    p.GOODS_PAYMENT = 0;

                    // The order type is tested with Contains, so a type containing both "1" and
                    // "3" takes this branch. Column 1 goes to GOODS_PAYMENT here, and to TOPAYMENT
                    // under "3" and otherwise.
                    if (orderType.Contains("1"))
                    {
                        p.TOPAYMENT = 0;
                        var obj = dr[1];
                        if (obj == null)
                        {
                            if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                            {
                                this.splashScreenManager.CloseWaitForm();
                            }
                            XtraMessageBox.Show(string.Format("第{0}行{1} 代收金额不能为空，导入失败", startNum, obj), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // Only the amount failures re-enable btnImport. The quantity and
                            // recipient failures leave it as it is.
                            btnImport.Enabled = true;
                            addSuccess = false;
                            return addSuccess;
                        }
                        decimal num = 0;
                        // Text such as "12.50" parses to 12.50; a value such as "abc" fails and
                        // ends the import with the format message.
                        var isNum = decimal.TryParse(obj.ToString(), out num);
                        if (!isNum)
                        {
                            if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                            {
                                this.splashScreenManager.CloseWaitForm();
                            }
                            XtraMessageBox.Show(string.Format("第{0}行{1} 代收金额  格式不正确，导入失败", startNum, obj), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            btnImport.Enabled = true;
                            addSuccess = false;
                            return addSuccess;
                        }
                        p.GOODS_PAYMENT = num;
                    }
                    else if (orderType.Contains("3"))
                    {
                        p.GOODS_PAYMENT = 0;
                        var payment = dr[1];
                        if (payment == null)
                        {
                            if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                            {
                                this.splashScreenManager.CloseWaitForm();
                            }
                            XtraMessageBox.Show(string.Format("第{0}行{1} 代收金额不能为空，导入失败", startNum, payment), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            btnImport.Enabled = true;
                            addSuccess = false;
                            return addSuccess;
                        }
                        decimal data = 0;
                        var isDec = decimal.TryParse(payment.ToString(), out data);
                        if (!isDec)
                        {
                            if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                            {
                                this.splashScreenManager.CloseWaitForm();
                            }
                            XtraMessageBox.Show(string.Format("第{0}行{1} 代收金额  格式不正确，导入失败", startNum, payment), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            btnImport.Enabled = true;
                            addSuccess = false;
                            return addSuccess;
                        }
                        p.TOPAYMENT = data;
                    }
                    else
                    {
                        // This branch trims column 1 before parsing and has no separate
                        // empty-value message; an empty cell fails the parse and gets the format
                        // message.
                        decimal amount = 0;
                        if (!decimal.TryParse(dr[1].ToString().Trim(), out amount))
                        {
                            if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                            {
                                this.splashScreenManager.CloseWaitForm();
                            }
                            XtraMessageBox.Show(string.Format("第{0}行{1} 代收金额  格式不正确，导入失败", startNum, dr[1]), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            btnImport.Enabled = true;
                            addSuccess = false;
                            return addSuccess;
                        }
                        p.TOPAYMENT = amount;
                    }

                    p.ReceiveMan = dr[2].ToString().Trim();
                    p.ReceivePhone = dr[3].ToString().Trim();
                    p.ReceiveProvince = dr[4].ToString().Trim();
                    p.ReceiveCity = dr[5].ToString().Trim();
                    p.ReceiveCounty = dr[6].ToString().Trim();
                    p.ReceiveAddress = dr[7].ToString().Trim();
                    p.ReceivePostcode = dr[8].ToString().Trim();

                    // An empty goods cell falls back to the fixed name "物品", so GoodsName is never
                    // empty.
                    string goods = dr[9].ToString().Trim();
                    if (!string.IsNullOrEmpty(goods))
                    {
                        p.GoodsName = goods;
                    }
                    else
                    {
                        p.GoodsName = "物品";
                    }

                    string quantity = dr[10].ToString(); //数量
                    if (!string.IsNullOrEmpty(quantity))
                    {
                        int count = 0;
                        // int.TryParse accepts surrounding spaces, so " 5 " passes and is stored
                        // trimmed as "5", while "2.5" fails; TotalNumber keeps the text, not the
                        // parsed count.
                        bool isInt = int.TryParse(quantity, out count);
                        if (!isInt)
                        {
                            if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                            {
                                this.splashScreenManager.CloseWaitForm();
                            }
                            XtraMessageBox.Show(string.Format("第{0}行{1}数据 数量  格式不正确,如果没有 请给0，导入失败", startNum, ""), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            addSuccess = false;
                            return addSuccess;
                        }
                        p.TotalNumber = quantity.Trim();
                    }
                    else
                    {
                        // An empty quantity cell is stored as "0" rather than rejected.
                        p.TotalNumber = "0";
                    }

                    p.Remark = dr[11].ToString().Trim();
                    // Each row gets its own DateTime.Now; the payment type is always the fixed
                    // cash value and BillCode is left null.
                    p.CreateOn = DateTime.Now;
                    p.PaymentType = "现金";
                    p.BillCode = null;

                    // Generation happens only after column 0 came in empty; a filled order number
                    // is kept as trimmed.
                    if (string.IsNullOrEmpty(p.OrderNumber))
                    {
                        // Random.Next excludes its upper bound, so values run from 1 to
                        // 999,999,999; the loop redraws until it finds a value not yet in nums.
                        int pushNum = ran.Next(1, 1000000000);
                        while (nums.Contains(pushNum))
                        {
                            pushNum = ran.Next(1, 1000000000);
                        }
                        nums.Add(pushNum);
                        // The result is "GJ", a 16-digit timestamp down to hundredths of a second,
                        // then the number left-padded to 10 digits: pushNum 12345 becomes the
                        // suffix 0000012345, 28 characters in all.
                        p.OrderNumber = "GJ" + DateTime.Now.ToString("yyyyMMddHHmmssff") +
                                     pushNum.ToString().PadLeft(10, '0');
                    }

                    //当一行中收件人姓名，收件人电话，收件人地址这几项中有值时才进行导入
                    if (string.IsNullOrEmpty(p.ReceiveMan.Trim()) ||
                        string.IsNullOrEmpty(p.ReceivePhone.Trim()) ||
                        string.IsNullOrEmpty(p.ReceiveAddress.Trim()))
                    {
                        if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                        {
                            this.splashScreenManager.CloseWaitForm();
                        }
                        // This check runs after all field parsing, so a row with a bad amount or
                        // quantity reports that error first; province, city, county and postcode
                        // may stay empty.
                        XtraMessageBox.Show(string.Format("第{0}行数据有问题(请检查收件人姓名，电话，详细地址是否均有值)，导入失败", startNum), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        addSuccess = false;
                        return addSuccess;
                    }
                    // Only a row that passed every check is added.
                    list.Add(p);
                }
                // Reached only when every row passed, so the list then holds one entity per row in
                // table order.
                addSuccess = true;
                return addSuccess;
            }
            else
            {
                if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                {
                    this.splashScreenManager.CloseWaitForm();
                }
                // This branch handles a table with no rows.
                XtraMessageBox.Show("模板没有填写任何数据，导入失败", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                addSuccess = false;
                return addSuccess;
            }
        }
    }
}
