using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Manager;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.AddBillForm;
using System.Globalization;
using DRARELOR.KDGJUtil;
namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    ///  快递运单批量导入-本地取件-严格按照Excel的模板导入
    /// </summary>
    public partial class FrmImportLocalRetailExcel : BaseForm
    {
        #region 导入按钮事件
        /// <summary>
        /// 导入按钮事件
        /// </summary>
        /// <returns>true成功false失败</returns>
        public bool Import()
        {
            bool result = true;//设置成功失败  
            string checkPremissionValue = "0";

            #region 具体逻辑

            DataTable excelData;
            if (this.txtExcelPath.Text.Trim() == "")
            {
                DialogResult dr1 = DotNet.Utilities.MessageBoxEx.Show("请选择订单模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnBroweExcel_Click(this, null);
                this.btnImport.Enabled = true;
                return false;
            }
            else if (!File.Exists(this.txtExcelPath.Text))
            {
                DotNet.Utilities.MessageBoxEx.Show("选中文件不存在，请重新选择导入Excel文件", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnBroweExcel_Click(this, null);
                this.btnImport.Enabled = true;
                return false;
            }
            else
            {
                StartDt = DateTime.Now;
                //打开进度条
                if (!splashScreenManager.IsSplashFormVisible)
                {
                    splashScreenManager.ShowWaitForm();
                }
                Application.DoEvents();

                #region 打开Excel
                try
                {
                    excelData = ExcelHelper.ExcelToDataTablelocal(txtExcelPath.Text.Trim(), 19, 0, 1);
                    if (excelData.Columns.Count != 19)
                    {
                        if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                            splashScreenManager.CloseWaitForm();
                        DialogResult dr = DotNet.Utilities.MessageBoxEx.Show("您导入的模板格式有误，请确认模板再次操作!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.btnImport.Enabled = true;

                        return false;
                    }
                    else
                    {
                        if (excelData.Rows.Count <= 0)
                        {
                            if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                                splashScreenManager.CloseWaitForm();
                            this.btnImport.Enabled = true;
                            DialogResult dr = DotNet.Utilities.MessageBoxEx.Show("您导入数据为空，请确认模板再次操作!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                    List<DrarelorPrintBillEntity> billCodeList = new List<DrarelorPrintBillEntity>();
                    if (CheckImportData(excelData, out billCodeList, checkPremissionValue))
                    {
                        #region 执行数据操作
                        int i = 0;
                        int k = 0;
                        IDbHelper db = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString);
                        try
                        {
                            db.BeginTransaction();

                            DrarelorPrintBillManager billCodeManager = new DrarelorPrintBillManager(db);
                            foreach (DrarelorPrintBillEntity entity in billCodeList)
                            {
                                i++;
                                bool isAlreadyExists = billCodeManager.Exists(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldOrderNumber, entity.OrderNumber));
                                if (!isAlreadyExists)
                                {
                                    billCodeManager.Add(entity, true, false);
                                }
                                else
                                {
                                    k++;
                                    if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                                        splashScreenManager.CloseWaitForm();
                                    DotNet.Utilities.MessageBoxEx.Show(string.Format("第{0}行数据 有问题 订单号{1}已经存在，导入失败", i, entity.OrderNumber), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    db.RollbackTransaction();
                                    this.btnImport.Enabled = true;
                                    result = false;
                                    return result;
                                }
                            }
                            if (k == 0)
                            {
                                db.CommitTransaction();
                                splashScreenManager.SetWaitFormDescription(string.Format("正在导入Excel数据：{0}/{1}", i, excelData.Rows.Count));
                            }
                        }
                        finally
                        {
                            if (db != null)
                            {
                                db.Close();
                            }
                        }

                        //不进行联网查询时需要将数据插入到已经导入成功的列表中
                        if (chkGetAreaOnline.Checked == false)
                        {
                            listComplete.AddRange(billCodeList);
                        }

                        if (chkGetAreaOnline.Checked == true)
                        {
                            splashScreenManager.SetWaitFormDescription("正在联网只能获取省市区信息，请稍后......");
                            GetInternetBillList(billCodeList);
                            result = true;
                            return result;
                        }

                        #endregion
                        //当前毫秒，计算当前一共花了多少时间
                        TimeSpan ts = DateTime.Now.Subtract(StartDt);
                        //显示花费时间
                        lblElapsed.Text = string.Format("耗时:{0}时{1}分{2}秒{3}毫秒", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
                        splashScreenManager.SetWaitFormCaption("");
                        //设置导入成功按钮是可用的
                        if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                        {
                            splashScreenManager.CloseWaitForm();
                            this.btnImport.Enabled = true;
                        }
                        DotNet.Utilities.MessageBoxEx.Show(string.Format("总计{0}行数据 导入成功！", i), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                    else
                    {
                        result = false;
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    ProcessException(ex);
                    result = false;
                    return result;
                }
                finally
                {
                    //关闭进度条
                    if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                    {
                        splashScreenManager.CloseWaitForm();
                    }
                }
                #endregion

                result = true;
            }

            #endregion

            return result;//成功
        }
        #endregion

        /// <summary>
        /// 互联网调取演示得到正确的数据
        /// </summary>
        /// <param name="billCodeList">客户端提交快递运单条码的集合</param>
        private void GetInternetBillList(List<DrarelorPrintBillEntity> billCodeList)
        {
            #region 代码块
            BillCodeIndex = 0;
            BillCodeCount = billCodeList.Count;
            if (billCodeList.Any())
            {
                progressBarImport.Properties.Stopped = false;
                PrintSourceBillList.Clear();
                PrintSourceBillList = billCodeList;
                int threadCount = billCodeList.Count > 100 ? Convert.ToInt32(Math.Ceiling((double)billCodeList.Count / 100)) : 1;
                if (threadCount > 5)
                {
                    if (billCodeList.Count >= 200)
                    {
                        threadCount = 3;
                        if (billCodeList.Count >= 500)
                        {
                            threadCount = 5;
                        }
                    }
                    else
                    {
                        threadCount = 2;
                    }
                }

                int taskCount = billCodeList.Count / threadCount;

                StopPreviousCheck();

                for (int i = 1; i < threadCount + 1; i++)
                {

                    List<DrarelorPrintBillEntity> currentBillList = (i == 1)
                        ? billCodeList.Skip((i - 1) * taskCount).Take(taskCount + 1).ToList()
                        : billCodeList.Skip((i - 1) * taskCount + (i - 1)).Take(taskCount + 1).ToList();
                    InvokeCheckBill(currentBillList, i.ToString(CultureInfo.InvariantCulture));
                }
            }
            #endregion
        }

        #region 调用查验
        /// <summary>
        /// 调用查验
        /// </summary>
        /// <param name="printBillEntities">联网校验</param>
        /// <param name="c">线程序号</param>
        private void InvokeCheckBill(List<DrarelorPrintBillEntity> printBillEntities, string c)
        {
            
            #region 代码块
            LoadPrintMarkEntity checkBillManager = CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + c] as LoadPrintMarkEntity;
            if (checkBillManager == null)
            {
                checkBillManager = CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + c] as LoadPrintMarkEntity;
                if (checkBillManager == null)
                {
                    checkBillManager = new LoadPrintMarkEntity();
                    CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + c] = checkBillManager;
                    checkBillManager.PrintBillEntities = printBillEntities;
                    checkBillManager.Code = BaseSystemInfo.UserInfo.Code + "---" + c;
                    checkBillManager.Looker = new System.Threading.Thread(new ParameterizedThreadStart(CheckBillList));
                    //线程优先级，设置为普通
                    checkBillManager.Looker.Priority = ThreadPriority.Normal;
                    checkBillManager.Looker.Start(checkBillManager);
                }
            }
            #endregion
        }
        #endregion

        #region 快递运单号码查验
        /// <summary>
        /// 快递运单号码查验
        /// </summary>
        /// <param name="updateBillItem">LoadPrintMarkEntity线程辅助类，存储需要查验的快递运单号码和查验错误的快递运单号码的集合</param>
        public void CheckBillList(object updateBillItem)
        {
            LoadPrintMarkEntity loadPrintMark = null;
            try
            {
                loadPrintMark = updateBillItem as LoadPrintMarkEntity;
                if (loadPrintMark != null)
                {
                    #region 循环查验
                    //平均份数
                    int avgPageCount = loadPrintMark.PrintBillEntities.Count > 100 ? Convert.ToInt32(Math.Ceiling((double)loadPrintMark.PrintBillEntities.Count / 100)) : 1;
                    //平均数量
                    int avgSliceCount = loadPrintMark.PrintBillEntities.Count / avgPageCount;
                    for (int i = 1; i < avgPageCount + 1; i++)
                    {
                        List<DrarelorPrintBillEntity> currentPrintBillList = (i == 1)
                            ? loadPrintMark.PrintBillEntities.Skip((i - 1) * avgSliceCount).Take(avgSliceCount + 1).ToList()
                            : loadPrintMark.PrintBillEntities.Skip((i - 1) * avgSliceCount + (i - 1)).Take(avgSliceCount + 1).ToList();

                        foreach (DrarelorPrintBillEntity item in currentPrintBillList)
                        {
                            if ((string.IsNullOrEmpty(item.SendCounty) || string.IsNullOrEmpty(item.SendProvince) || String.IsNullOrEmpty(item.SendCity))
                                && !string.IsNullOrEmpty(item.SendAddress))
                            {
                                Thread.Sleep(20);
                                BaiduAddressEntity baiduAddress = BaiduAddressApi.GetAddressInfo(item.SendAddress);
                                if (baiduAddress != null)
                                {
                                    try
                                    {
                                        item.SendProvince = baiduAddress.result.addressComponent.province;
                                        item.SendCity = baiduAddress.result.addressComponent.city;
                                        item.SendCounty = baiduAddress.result.addressComponent.district;
                                        this.progressBarImport.BeginInvoke(new Action(() =>
                                            {
                                                this.progressBarImport.EditValue = Convert.ToInt32(this.progressBarImport.EditValue) + 1;
                                            }));
                                    }
                                    catch (Exception ex)
                                    {
                                        DotNet.Utilities.MessageBoxEx.Show("错误信息" + ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        this.btnImport.Enabled = true;
                                    }
                                }
                            }
                            if ((string.IsNullOrEmpty(item.ReceiveCounty) || string.IsNullOrEmpty(item.ReceiveProvince) || String.IsNullOrEmpty(item.ReceiveCity))
                            && !string.IsNullOrEmpty(item.ReceiveAddress))
                            {
                                Thread.Sleep(100);
                                BaiduAddressEntity baiduAddress = BaiduAddressApi.GetAddressInfo(item.ReceiveAddress);
                                if (baiduAddress != null)
                                {
                                    try
                                    {
                                        item.ReceiveProvince = baiduAddress.result.addressComponent.province;
                                        item.ReceiveCity = baiduAddress.result.addressComponent.city;
                                        item.ReceiveCounty = baiduAddress.result.addressComponent.district;
                                        this.progressBarImport.BeginInvoke(new Action(() =>
                                            {
                                                this.progressBarImport.EditValue = Convert.ToInt32(this.progressBarImport.EditValue) + 1;
                                            }));
                                    }
                                    catch (Exception ex)
                                    {
                                        DotNet.Utilities.MessageBoxEx.Show("错误信息" + ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        this.btnImport.Enabled = true;
                                    }
                                }
                            }
                            PrintBillEntities.Add(item);
                            this.progressBarImport.BeginInvoke(new Action(() =>
                            {
                                lock (PrintSourceBillList)
                                {
                                    //增加文件是否导入成功列表存储
                                    listComplete.Add(item);
                                }
                                this.progressBarImport.EditValue = Convert.ToInt32(this.progressBarImport.EditValue) + 1;
                            }));
                        }
                        BillCodeIndex += currentPrintBillList.Count;
                        this.BeginInvoke(new Action<string>(OnCheckBatchDone), new object[] { loadPrintMark.Code });
                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                #region Code
                ProcessException(ex);
                this.btnImport.Enabled = true;
                #endregion
            }
        }
        #endregion
    }
}
