using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;


namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// Excle导入共通队列
    /// </summary>
    public partial class FrmImportcollectingExcle : BaseForm
    {
        /// <summary>
        /// 验证Excle数据是否正确
        /// </summary>
        /// <param name="chooseDt"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool CheckImportData(DataTable chooseDt, out List<DrarelorPrintBillEntity> list)
        {
            list = new List<DrarelorPrintBillEntity>();
            if (chooseDt == null || chooseDt.Rows.Count <= 0)
            {
                XtraMessageBox.Show("模板没有填写任何数据，导入失败", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (chooseDt.Rows.Count > 100000)
            {
                if (splash != null && splash.IsSplashFormVisible)
                {
                    splash.CloseWaitForm();
                }
                XtraMessageBox.Show("请一次上传不超过10万条数据", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            IEnumerator en = chooseDt.Rows.GetEnumerator();

            Random rd = new Random();
            List<int> xlist = new List<int>();
            try
            {
                int rowIndex = 0;
                while (en.MoveNext())
                {
                    DataRow dr = (System.Data.DataRow)en.Current;
                    rowIndex++;
                    DrarelorPrintBillEntity model = new DrarelorPrintBillEntity();
                    if (string.IsNullOrEmpty(cmbOrderInfo.Text))
                    {
                        JtpNote.Visible = true;
                        JtpNote.ForeColor = Color.Red;
                        return false;
                    }
                    model.Surplus1 = GetSelectOrderInfo(cmbOrderInfo).ShopName;
                    model.Surplus2 = getStoreId();
                    model.Surplus3 = "1";
                    model.PaymentType = "3";
                    model.Surplus5 = GetSelectOrderInfo(cmbOrderInfo).PaltformName;
                    model.OrderNumber = dr[0].ToString();
                    var aa = dr[1];
                    if (aa == null)
                    {
                        if (splash != null && splash.IsSplashFormVisible)
                        {
                            splash.CloseWaitForm();
                        }
                        XtraMessageBox.Show(string.Format("第{0}行{1} 代收金额不能为空，导入失败", rowIndex, aa), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    decimal code;
                    if (decimal.TryParse(aa.ToString(), out code))
                    {
                        model.GOODS_PAYMENT = code;
                    }
                    else
                    {
                        if (splash != null && splash.IsSplashFormVisible)
                        {
                            splash.CloseWaitForm();
                        }
                        XtraMessageBox.Show(string.Format("第{0}行{1} 代收金额  格式不正确，导入失败", rowIndex, aa), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    model.TOPAYMENT = decimal.Zero;
                    // the bill keeps its weight as text: none given is "0", which the list sums
                    model.Weight = "0";
                    model.ReceiveMan = dr[2].ToString(); //收货人姓名
                    model.ReceiveMobile = dr[3].ToString();
                    model.ReceivePhone = dr[4].ToString();  //收货人电话
                    model.ReceiveProvince = dr[5].ToString(); //收货人联系地址省
                    model.ReceiveCity = dr[6].ToString(); //收货人联系地址市
                    model.ReceiveCounty = dr[7].ToString(); //收货人联系地址区
                    string goodName = dr[9].ToString(); //物品名称
                    if (string.IsNullOrEmpty(goodName))
                    {
                        model.GoodsName = "物品"; // 托寄物
                    }
                    else
                    {
                        model.GoodsName = goodName;
                    }
                    string value = dr[10].ToString();  //数量
                    if (string.IsNullOrEmpty(value))
                    {
                        model.TotalNumber = "0";
                    }
                    else
                    {
                        int val = 0;
                        if (int.TryParse(value, out val))
                        {
                            model.TotalNumber = value;
                        }
                        else
                        {
                            if (splash != null && splash.IsSplashFormVisible)
                            {
                                splash.CloseWaitForm();
                            }
                            XtraMessageBox.Show(string.Format("第{0}行{1}数据数量格式不正确 ,如果没有 请给0，导入失败", rowIndex, ""),
                           AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    model.ReceiveAddress = dr[11].ToString(); //收货人详细地址
                    model.SendMan = dr[12].ToString(); //发件人姓名
                    model.SendProvince = dr[13].ToString(); //发件人联系地址省
                    model.SendCity = dr[14].ToString(); //发件人联系地址市
                    model.SendCounty = dr[15].ToString(); // 发件人联系地址区
                    model.SendPhone = dr[17].ToString(); //app_mobile
                    model.SendAddress = dr[18].ToString(); // 发件人详细地址
                    model.CreateUserName = BaseSystemInfo.UserInfo.UserCode;
                    model.CreateOn = DateTime.Now;

                    if (string.IsNullOrEmpty(model.OrderNumber))
                    {
                        int billIndex = rd.Next(1, 1000000000);
                        while (xlist.Contains(billIndex))
                        {
                            billIndex = rd.Next(1, 1000000000);
                        }
                        xlist.Add(billIndex);
                        model.OrderNumber = "GJ" + DateTime.Now.ToString("yyyyMMddHHmmssff") + billIndex.ToString().PadLeft(10, '0');
                    }

                    if (string.IsNullOrEmpty(Convert.ToString(model.ReceiveMan)) || string.IsNullOrEmpty(Convert.ToString(model.ReceivePhone)) || string.IsNullOrEmpty(Convert.ToString(model.ReceiveAddress)))
                    {
                        if (splash != null && splash.IsSplashFormVisible)
                        {
                            splash.CloseWaitForm();
                        }
                        XtraMessageBox.Show(string.Format("第{0}行数据有问题(请检查收件人姓名，电话，详细地址是否均有值)，导入失败", rowIndex), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (string.IsNullOrEmpty(Convert.ToString(model.SendMan)) || string.IsNullOrEmpty(Convert.ToString(model.SendPhone)) || string.IsNullOrEmpty(Convert.ToString(model.SendAddress)))
                    {
                        if (splash != null && splash.IsSplashFormVisible)
                        {
                            splash.CloseWaitForm();
                        }
                        XtraMessageBox.Show(string.Format("第{0}行数据有问题(请检查发件人姓名，电话，详细地址是否均有值)，导入失败", rowIndex), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (string.IsNullOrEmpty(model.GOODS_PAYMENT.ToString()) || Convert.ToDecimal(model.GOODS_PAYMENT).Equals(decimal.Zero))
                    {
                        if (splash != null && splash.IsSplashFormVisible)
                        {
                            splash.CloseWaitForm();
                        }
                        XtraMessageBox.Show(string.Format("第{0}行数据有问题(请检查代收货款是否有值)，导入失败", rowIndex), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    list.Add(model);
                }
            }
            finally
            {
                IDisposable disposable = en as IDisposable;
                if (!(disposable == null))
                {
                    disposable.Dispose();
                }
            }
            return true;
        }


        /// <summary>
        /// 批量查询
        /// </summary>
        /// <param name="billCodeList"></param>
        private void CheckBillCode(List<DrarelorPrintBillEntity> billCodeList)
        {
            BillCodeIndex = 0; //每次从0开始赋值
          
            BillCodeCount = billCodeList.Count;
            if (billCodeList.Any())
            {
                this.marqueeProgressBar.Properties.Stopped = false;//开始加载环
                PrintSourceBillList.Clear();
                PrintSourceBillList = billCodeList;
                int workerCount = billCodeList.Count > 100 ? Convert.ToInt32(Math.Ceiling(billCodeList.Count / 100.0)) : 1;
                if (workerCount > 5)
                {
                    if (billCodeList.Count >= 200)
                    {
                        workerCount = 3;
                        if (billCodeList.Count >= 500)
                        {
                            workerCount = 5;
                        }
                    }
                    else
                    {
                        workerCount = 2;
                    }
                }
                int num = billCodeList.Count / workerCount;
                StopCheckBill();
                for (int i = 1; i < workerCount + 1; i++)
                {
                    List<DrarelorPrintBillEntity> zj;
                    if (i == 1)
                    {
                        zj = billCodeList.Skip((i - 1) * num).Take(num + 1).ToList();
                    }
                    else
                    {
                        zj = billCodeList.Skip((i - 1) * num + i - 1).Take(num + 1).ToList();
                    }
                    StartCheckBill(zj, i.ToString(CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>
        /// 启动校验线程
        /// </summary>
        /// <param name="printBillEntities"></param>
        /// <param name="index"></param>
        private void StartCheckBill(List<DrarelorPrintBillEntity> printBillEntities, string index)
        {
            LoadPrintMarkEntity loadPrintMark = CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + index] as LoadPrintMarkEntity;
            if (loadPrintMark == null)
            {
                loadPrintMark = new LoadPrintMarkEntity();
                CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + index] = loadPrintMark;
                loadPrintMark.PrintBillEntities = printBillEntities;
                loadPrintMark.Code = BaseSystemInfo.UserInfo.Code + "---" + index;
                loadPrintMark.Looker = new Thread(new ParameterizedThreadStart(CheckBillList)) { Priority = ThreadPriority.Normal };
                loadPrintMark.Looker.Start(loadPrintMark);
            }
        }
    }
}
