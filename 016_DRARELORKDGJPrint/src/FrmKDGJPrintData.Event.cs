/*
 * Event handlers for a form that prints logistics waybills from a DevExpress grid.
 * GetCheckedRecord turns each row whose Check cell parses as true into a DrarelorPrintBillEntity.
 * The batch print, location update and save-sender handlers each call it first and store the
 * result in the shared printBillList field. Batch print splits that list into slices, prints each
 * slice on its own Task, and advances the shared progress bar through recordIndex on the UI
 * thread. The location handler looks up each sender address through BaiduAddressApi and writes the
 * province, city and district back to the database. The sender handler stores each sender as a
 * user record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJUtil;
using DevExpress.XtraWizard;
using DotNet.Business;

namespace DRARELOR.KDGJPrint
{
    #region  物流条码打印页面
    public partial class FrmKDGJPrintData : AddBillForm.BaseForm
    {
        /// <summary>
        /// 获取选中的记录
        /// </summary>
        public List<DrarelorPrintBillEntity> GetCheckedRecord(GridView gridView)
        {
            // Checked rows are collected here. When no row is checked, or the grid is empty, the
            // list comes back empty rather than null.
            List<DrarelorPrintBillEntity> entityList = new List<DrarelorPrintBillEntity>();
            if (gridView.RowCount > 0)
            {
                for (int i = 0; i < gridView.RowCount; i++)
                {
                    #region
                    // A row counts as checked only if its Check cell is non-null and its text
                    // parses as a boolean true. A null cell or text such as "yes" leaves flag
                    // false, so the row is skipped.
                    Object item = gridView.GetRowCellValue(i, gridView.Columns["Check"]);
                    if (item != null)
                    {
                        bool flag;
                        Boolean.TryParse(item.ToString(), out flag);
                        if (flag)
                        {

                            // These columns, like most below, are read with ToString directly, so
                            // each must hold a non-null value for the row to be read. The optional
                            // columns go through BaseBusinessLogic.ConvertToString or
                            // ConvertToDateTime instead.
                            DrarelorPrintBillEntity entity = new DrarelorPrintBillEntity()
                            {
                                SendMan = gridView.GetRowCellValue(i, "发件人姓名").ToString(),//发件人姓名
                                SendAddress = gridView.GetRowCellValue(i, "发件详细地址").ToString(),
                                SendCompany = gridView.GetRowCellValue(i, "发件单位").ToString(),
                                SendPhone = gridView.GetRowCellValue(i, "发件电话").ToString()
                            };
                            // The waybill Id is parsed from the cell's text, so non-numeric text
                            // makes Convert.ToDecimal throw a FormatException.
                            entity.Id = Convert.ToDecimal(gridView.GetRowCellValue(i, "Id").ToString());//运单ID
                            entity.OrderNumber = gridView.GetRowCellValue(i, "订单号").ToString();//订单编号
                            //费用
                            entity.TOPAYMENT = Convert.ToDecimal(string.IsNullOrEmpty(gridView.GetRowCellValue(i, "到付款").ToString()) ? "0" : gridView.GetRowCellValue(i, "到付款").ToString()); //到付款字段
                            // Both money fields treat an empty cell as zero: "" becomes "0" and
                            // then 0m, while "12.5" becomes 12.5m. Any other non-numeric text
                            // still throws.
                            entity.GOODS_PAYMENT = Convert.ToDecimal(string.IsNullOrEmpty(gridView.GetRowCellValue(i, "代收货款").ToString()) ? "0" : gridView.GetRowCellValue(i, "代收货款").ToString());//代收货款字段
                            //大头笔 
                            entity.BigPen = gridView.GetRowCellValue(i, "大头笔").ToString();
                            // Quantity, weight and total fee are kept as strings, exactly as the
                            // grid shows them.
                            entity.GoodsName = gridView.GetRowCellValue(i, "品名").ToString();
                            entity.TotalNumber = gridView.GetRowCellValue(i, "数量").ToString();

                            entity.ReceiveMan = gridView.GetRowCellValue(i, "收件人姓名").ToString();
                            entity.ReceivePhone = gridView.GetRowCellValue(i, "收件电话").ToString();
                            entity.ReceiveProvince = gridView.GetRowCellValue(i, "收件省份").ToString();
                            entity.ReceiveCity = gridView.GetRowCellValue(i, "收件城市").ToString();
                            entity.ReceiveCounty = gridView.GetRowCellValue(i, "收件区县").ToString();
                            entity.ReceiveCompany = gridView.GetRowCellValue(i, "收件人单位").ToString();
                            entity.ReceiveAddress = gridView.GetRowCellValue(i, "收件人详细地址").ToString();
                            // The postcode, dimension, remark, port, overseas-address, creation
                            // and creator columns use the BaseBusinessLogic converters rather than
                            // ToString.
                            entity.ReceivePostcode = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "收件人邮编"));
                            entity.SendProvince = gridView.GetRowCellValue(i, "发件省份").ToString();
                            entity.SendCity = gridView.GetRowCellValue(i, "发件城市").ToString();
                            entity.SendCounty = gridView.GetRowCellValue(i, "发件区县").ToString();
                            entity.SendPostcode = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "发件邮编"));
                            entity.SendDeparture = gridView.GetRowCellValue(i, "始发地").ToString();
                            entity.ReceiveDestination = gridView.GetRowCellValue(i, "目的地").ToString();
                            entity.Weight = gridView.GetRowCellValue(i, "重量").ToString();
                            entity.TranFee = gridView.GetRowCellValue(i, "费用总计").ToString();
                            entity.Length = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "长"));
                            entity.Width = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "宽"));
                            entity.Height = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "高"));
                            entity.Remark = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "备注"));

                            entity.HarborName = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "口岸"));
                            entity.HarborAddress = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "海外地址"));
                            // The creation time and creator come from the row itself.
                            // SendUser_Click later copies the creator onto the saved sender.
                            entity.CreateOn = BaseBusinessLogic.ConvertToDateTime(gridView.GetRowCellValue(i, "创建时间"));
                            entity.CreateUserName = BaseBusinessLogic.ConvertToString(gridView.GetRowCellValue(i, "创建人"));


                            // SendDate is not taken from the grid. Unless the entity already holds
                            // one, it is set to the current date formatted with
                            // BaseSystemInfo.DateFormat.
                            if (string.IsNullOrEmpty(entity.SendDate))
                            {
                                entity.SendDate = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
                            }

                            entityList.Add(entity);
                        }
                    }
                    #endregion 判cell断
                }
            }
            return entityList;
        }
        /// <summary>
        /// 批量打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatchLoad_Click(object sender, EventArgs e)
        {
            if (gridView.RowCount > 0)
            {
                // The checked records replace the form's printBillList field, which the other
                // handlers also overwrite.
                printBillList = GetCheckedRecord(gridView);//获取选中的记录
                #region 判断集合
                if (printBillList != null && printBillList.Count > 0)
                {
                    #region 进度条
                    // recordIndex is the shared counter that every print task increments. The
                    // bar's maximum equals the number of checked records, so a full run fills it
                    // exactly.
                    this.recordIndex = 0;
                    this.progressBar.Maximum = printBillList.Count;
                    this.progressBar.Value = 0;
                    #endregion
                    #region
                    // The task count grows with the record count. For example, 50 records gives 1
                    // task and 250 gives ceil(2.5) = 3. 1000 gives 10, while 1001 gives 11 and is
                    // then reduced to 5. 3000 to 9999 records give 15 tasks, and 10000 or more
                    // give 20.
                    int taskcount = 1;

                    //如果记录数大于100那么任务数为记录数除以100
                    if (printBillList.Count > 100)
                    {
                        taskcount = Convert.ToInt32(Math.Ceiling(printBillList.Count / 100.0));
                    }
                    //任务数大于10时按记录数重新确定任务数
                    if (taskcount > 10)
                    {
                        if (printBillList.Count >= 3000)
                        {
                            taskcount = 15;
                            if (printBillList.Count >= 10000)
                            {
                                taskcount = 20;
                            }
                        }
                        else
                        {
                            taskcount = 5;
                        }
                    }
                    // Slice size uses integer division, so it rounds down. The last slice takes
                    // everything left over. For 250 records in 3 tasks, skip is 83 and the slices
                    // hold 83, 83 and 84, so each record lands in exactly one slice.
                    int skip = printBillList.Count / taskcount;
                    for (int index = 1; index < taskcount + 1; index++)
                    {
                        // tempList is declared inside the loop, so each task's lambda captures its
                        // own slice and not a variable shared across iterations.
                        List<DrarelorPrintBillEntity> tempList = index == taskcount
                            ? printBillList.Skip((index - 1) * skip).ToList()
                            : printBillList.Skip((index - 1) * skip).Take(skip).ToList();
                        //异步线程打印任务
                        Task task = new Task(() =>
                            {
                                #region 
                                if (tempList != null)
                                {
                                    // Each task creates its own FrmKDGJPrintAsysPrintData, passing
                                    // this form and false, so no printer object is shared between
                                    // tasks.
                                    FrmKDGJPrintAsysPrintData print = new FrmKDGJPrintAsysPrintData(this, false);
                                    foreach (DrarelorPrintBillEntity entity in tempList)
                                    {
                                        // Only records whose print reports success move the
                                        // progress bar. A failed record leaves it unchanged.
                                        bool flag = print.PrintManager(entity, "BatchLoad");
                                        #region
                                        if (flag)
                                        {
                                            // The increment of recordIndex and the bar update run
                                            // inside Invoke, on the UI thread. Updates from all
                                            // tasks therefore pass one at a time through the
                                            // form's message loop.
                                            Invoke(new Action(() => this.progressBar.Value = ++this.recordIndex));
                                        }
                                        #endregion
                                    }
                                }
                                #endregion
                            });
                        // Tasks start as soon as they are built, so slices print concurrently
                        // while the loop is still creating the rest.
                        task.Start();
                        // A separate continuation is attached to every task. EndPrint runs, and
                        // the bar is reset to 0, each time any one task finishes, not once after
                        // the whole batch.
                        task.ContinueWith(a => { EndPrint(); Invoke(new Action(() => this.progressBar.Value = 0)); });
                    }
                    // The timer is started only after every slice's task has been started.
                    this.timer.Start();
                    #endregion
                }
                else
                {
                    // Reached when rows exist but none has its Check cell set to true.
                    MessageBoxHelper.ShowMessage("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                #endregion 判断集合
            }
            else
            {
                // Reached when the grid has no rows at all.
                MessageBoxHelper.ShowMessage("请添加运单数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 更新发件省市区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateLocation_Click(object sender, EventArgs e)
        {
            #region
            // Unlike BatchLoad_Click, this handler uses early returns for the empty-grid and
            // nothing-checked cases.
            if (gridView.RowCount <= 0)
            {
                MessageBoxHelper.ShowMessage("请添加运单数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            printBillList = GetCheckedRecord(gridView);//获取选中的记录
            if (printBillList == null || printBillList.Count == 0)
            {
                MessageBoxHelper.ShowMessage("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // One manager built on DBConHelper.DbHelper performs all the updates in this loop.
            DrarelorPrintBillManager manager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
            int count = 0;//成功记录数
            this.progressBar.Maximum = printBillList.Count;
            foreach (DrarelorPrintBillEntity entity in printBillList) //foreach循环
            {
                #region
                // count and the bar advance for every checked record before any lookup. As a
                // result, the total in the success message is the number of records visited,
                // including those skipped for an empty address or a null lookup result. The loop
                // runs on the UI thread, so the form waits for each lookup in turn.
                ++count;
                this.progressBar.Value = count;

                // Records with an empty sender address are not looked up, and their location
                // fields are left unchanged.
                if (!string.IsNullOrEmpty(entity.SendAddress))
                {
                    #region 根据发件详细地址在百度地图中获取发件省市区
                    // The detailed sender address is sent to BaiduAddressApi. A null result leaves
                    // that record unchanged.
                    BaiduAddressEntity address = BaiduAddressApi.GetAddressInfo(entity.SendAddress);
                    #endregion

                    if (address != null)
                    {
                        #region
                        // The province, city and district from the lookup map onto the send
                        // province, city and county columns. The modified time is set to now.
                        List<System.Collections.Generic.KeyValuePair<string, Object>> values = new List<System.Collections.Generic.KeyValuePair<string, object>>()
                        {
                            new System.Collections.Generic.KeyValuePair<string, Object>(DrarelorPrintBillEntity.FieldSendProvince, address.result.addressComponent.province),//更新发件省
                            new System.Collections.Generic.KeyValuePair<string, Object>(DrarelorPrintBillEntity.FieldSendCity, address.result.addressComponent.city),//更新发件市
                            new System.Collections.Generic.KeyValuePair<string, Object>(DrarelorPrintBillEntity.FieldSendCounty, address.result.addressComponent.district),//更新发件区县
                            new System.Collections.Generic.KeyValuePair<string, Object>(DrarelorPrintBillEntity.FieldModifiedOn, DateTime.Now)
                        };
                        #endregion
                        // Only the row whose Id equals this entity's Id is updated, and only in
                        // the database. The grid rows shown on screen are not changed here.
                        manager.SetProperty(new List<KeyValuePair<string, object>>() { 
                                 new KeyValuePair<string,object>(DrarelorPrintBillEntity.FieldId,entity.Id) }, values);
                    }
                }
                #endregion
            }
            if (count > 0)
            {
                // EndPrint runs once, after every checked record has been processed.
                EndPrint();
                MessageBoxHelper.ShowMessage(String.Format("更新成功{0}条发件省市区，请再次检查一下发件省市区是否为空，也可以直接界面操作编写省市区信息，从而获取到大头笔。", count), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBoxHelper.ShowMessage("发件地址不详，更新失败，请检查打印数据发件人的发件地址，不要乱填写，也可以自己直接界面编写。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }
        /// <summary>
        /// 保存发件人为常用发件人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendUser_Click(object sender, EventArgs e)
        {
            // Unlike updateLocation_Click, this handler keeps its empty-grid and nothing-checked
            // checks in nested branches.
            bool flag = gridView.RowCount > 0;//flag判断gridview行数
            if (flag)
            {
                // Every checked row yields one sender record, even when several rows share the
                // same sender.
                printBillList = GetCheckedRecord(gridView);//获取选中的记录
                //保存发件人
                DrarelorUserManager manager = new DrarelorUserManager(DBConHelper.DbHelper);

                int count = 0;//成功记录数
                if (printBillList != null && printBillList.Count > 0)
                {
                    this.progressBar.Maximum = printBillList.Count;
                    foreach (DrarelorPrintBillEntity entity in printBillList) //foreach循环
                    {
                        #region
                        // The new user record is built only from the sender fields of the bill. No
                        // receiver data is copied.
                        DrarelorUserEntity user = new DrarelorUserEntity();
                        user.Realname = entity.SendMan;//发件人
                        user.Mobile = entity.SendPhone;//发件电话
                        user.Company = entity.SendCompany;//发件单位
                        #region 发件地址
                        user.Province = entity.SendProvince;//发件省
                        user.City = entity.SendCity;//发件市
                        user.County = entity.SendCounty;//发件区县
                        user.Address = entity.SendAddress;//发件详细地址
                        #endregion
                        // Saved as a sender (not as the default sender).
                        user.Issendorreceive = "1";//发件人
                        // The creator is copied from the bill's creator column, but the creation
                        // time is the moment of saving.
                        user.CreateUserName = entity.CreateUserName;//创建人
                        user.CreateOn = DateTime.Now;//创建时间
                        user.Remark = "0";//是否为已删除发件人（0为正常状态）
                        // Add returns a string. A non-empty result counts as a saved sender; an
                        // empty result is a failure and is not counted.
                        string str = manager.Add(user, true, false);//添加发件人
                        if (!String.IsNullOrEmpty(str))
                        {
                            ++count;
                        }
                        #endregion
                    }
                    // The message reports how many Add calls returned a non-empty string. "新增失败"
                    // is shown only when none did.
                    if (count > 0)
                    {
                        MessageBoxHelper.ShowMessage(String.Format("新增成功{0}条发件人记录。", count), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBoxHelper.ShowMessage("新增失败。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBoxHelper.ShowMessage("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                MessageBoxHelper.ShowMessage("请添加运单数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        /// <summary>
        /// 选择全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectAll_Click(object sender, EventArgs e)
        {
            // Ticking every row's Check is done by the selectAll method. GetCheckedRecord will
            // then pick up all rows.
            this.selectAll(this.gridView);
        }
        /// <summary>
        /// 取消选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CanelAll_Click(object sender, EventArgs e)
        {
            // Unticking is done by the unselectAll method, which leaves nothing for the handlers
            // above to collect.
            this.unselectAll(this.gridView);
        }
    }
    #endregion
}
