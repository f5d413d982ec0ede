/*
 * Uploads bills from the local print grid to the server. The print-all handler collects the
 * checked grid rows and reloads each one from the local SQLite store by its Id. It then uses
 * checkFlag to drop bills whose addresses are incomplete and passes the rest to
 * UploadSelectedOrders. UploadSelectedOrders sends them in batches of 20, turns the per-order
 * results into an error list and an alert, and returns how many succeeded. The load handler sets a
 * scroll button's text from the grid's scroll position, and UpdateDrarelorPrintBillState sends
 * bill states to the server and records the outcome through the manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Scrolling;
using DotNet.Utilities;
using DRARELOR.KDGJModel.CS.Local.LocalresponseModel;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.AddBillForm;
namespace DRARELOR.KDGJPrint
{
    
    /// <summary>
    /// 上传订单
    /// </summary>
    public partial class FrmLocalPrintData : BaseForm
    {
       
        //检查收件地址（服务点打印单还有发件地址）是否完整
        public bool checkFlag(List<DrarelorPrintBillEntity> list, out bool flag, int indexs, out List<DrarelorPrintBillEntity> list_out)
        {
            // Every bill is checked for all four receive fields (province, city, county, address),
            // and service-point bills for the four send fields as well. A bill missing any of them
            // makes flag false and is left out of list_out. An empty input returns true with an
            // empty list_out.
            list_out = new List<DrarelorPrintBillEntity>();
            flag = true;
            if (list.Any())
            {
                for (int i = 0; i < list.Count(); i++)
                {
                    if (string.IsNullOrEmpty(list[i].ReceiveProvince) || string.IsNullOrEmpty(list[i].ReceiveCity) || string.IsNullOrEmpty(list[i].ReceiveCounty) || string.IsNullOrEmpty(list[i].ReceiveAddress))
                    {
                        flag = false;
                        indexs = i;

                        continue;
                    }
                    // Service-point bills are recognised only by a Surplus4 value that begins with
                    // "2|".
                    if (list[i].Surplus4.StartsWith("2|"))
                    {
                        //如果是服务点打印单
                        if (string.IsNullOrEmpty(list[i].SendProvince) || string.IsNullOrEmpty(list[i].SendCity) || string.IsNullOrEmpty(list[i].SendCounty) || string.IsNullOrEmpty(list[i].SendAddress))
                        {
                            flag = false;
                            indexs = i;
                            continue;
                        }
                    }
                    // Only bills that passed every check get here, so list_out keeps the valid
                    // subset in the input order.
                    list_out.Add(list[i]);
                }
            }
            return flag;
        }
        private void FrmLocalPrintData_Load(object sender, EventArgs e)
        {
            // The button stays hidden when the grid has ten rows or fewer.
            btnReturnBottom.Visible = false;
            bool rowVisible = gridViewBills.RowCount <= 10;
            if (rowVisible)
            {
                return;
            }
            // Half the row count is the threshold. With 30 rows ss is 15, so a scroll value of 10
            // shows "返回底部" and a value of 20 shows "返回顶部".
            int ss = gridViewBills.RowCount / 2;
            //获取 GridView 中的垂直滚动条
            FieldInfo field = gridViewBills.GetType().GetField("scrollInfo", BindingFlags.Instance | BindingFlags.NonPublic);
            ScrollInfo scrollInfo = field.GetValue(gridViewBills) as ScrollInfo;
            if (scrollInfo == null)
            {
                return;
            }
            if (scrollInfo.VScroll.Value <= ss)
            {
                btnReturnBottom.Visible = true;
                btnReturnBottom.Text = "返回底部";
            }
            else
            {
                btnReturnBottom.Visible = true;
                btnReturnBottom.Text = "返回顶部";
            }
        }

        private void BtnPrintAll_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The button is disabled while the upload runs, and every exit path below turns it
            // back on.
            this.barPrintAll.Enabled = false;
            if (gridViewBills.RowCount <= 0)
            {
                this.barPrintAll.Enabled = true;
                XtraMessageBox.Show("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.barPrintAll.Enabled = true;
                return;
            }
            int val = 0;
            List<DrarelorPrintBillEntity> selectList = new List<DrarelorPrintBillEntity>();//选中单据集合
            // The connection is only used to reload the checked bills and is disposed before the
            // slower upload begins.
            using (IDbHelper helper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString))//初始化数据库
            {
                try
                {
                    DrarelorPrintBillManager _localPrintManager = new DrarelorPrintBillManager(helper);
                    for (int i = 0; i < gridViewBills.RowCount; i++)
                    {
                        // A row counts as selected only if its "Check" cell is present and its
                        // text parses as true. Any other value leaves flag false.
                        Object c = gridViewBills.GetRowCellValue(i, gridViewBills.Columns["Check"]);
                        if (c == null)
                        {
                            continue;
                        }
                        bool flag;
                        bool.TryParse(c.ToString(), out flag);
                        if (flag)//获取选中数据
                        {
                            Object a = gridViewBills.GetRowCellValue(i, "Id");//选中信息的流水号
                            // Each bill is reloaded from the store by the row's "Id" value rather
                            // than taken from the grid. An exception here shows the error, turns
                            // the button back on and ends the click.
                            DrarelorPrintBillEntity drarelorPrintBillEntity = (DrarelorPrintBillEntity)_localPrintManager.GetObject(a.ToString());
                            selectList.Add(drarelorPrintBillEntity);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    ProcessException(ex);
                    this.barPrintAll.Enabled = true;
                    return;
                }
            }
            bool is_have = selectList.Any();
            if (!is_have)
            {
                this.barPrintAll.Enabled = true;
                XtraMessageBox.Show("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.barPrintAll.Enabled = true;
                return;
            }
            if (!splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }
            splashScreenManager.SetWaitFormCaption("正在上传至服务器,请耐心等待...");
            splashScreenManager.SetWaitFormDescription(string.Format("正在上传数据：{0}条", selectList.Count));
            int indexs = 0;
            bool flag1 = false;
            List<DrarelorPrintBillEntity> list_out = new List<DrarelorPrintBillEntity>();
            // Only flag1 and list_out are used from this call. Even when some bills fail, the
            // valid ones in list_out are still uploaded after the alert.
            checkFlag(selectList, out flag1, indexs, out list_out);
            if (!flag1)
            {
                this.barPrintAll.Enabled = true;
                alertControl.Show(this, AppMessage.MSG0000, "检测到有数据省市区数据不完整,该条数据无法上传,请手动修改,其他数据可上传");
            }
            // If every selected bill failed the address check, no upload is made and the handler
            // goes straight to closing the wait form and refreshing.
            bool is_have_list_out = list_out.Any();
            if (is_have_list_out)
            {
                val = 0;
                selectList = list_out;
                UploadSelectedOrders(selectList, this, progressBarPrint, out val);
                if (val > 0)
                {
                    this.barPrintAll.Enabled = true;
                    splashScreenManager.SetWaitFormDescription(string.Format("上传数据成功：{0}条", val));
                }
                else
                {
                    this.barPrintAll.Enabled = true;
                    splashScreenManager.SetWaitFormDescription(string.Format("上传数据失败", val));
                }
            }
            if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.CloseWaitForm();
            }
            // The grid is refreshed after every upload attempt, successful or not, so it shows the
            // states saved during the upload.
            BN_REFRESH_ItemClick(sender, e);
            this.barPrintAll.Enabled = true;
        }

        /// <summary>
        /// 分批上传选中的订单（每批20条）
        /// </summary>
        private void UploadSelectedOrders(List<DrarelorPrintBillEntity> selectList, FrmLocalPrintData form, ProgressBar progressBar, out int successCount)
        {
            bool flag = true;
            string meg = "";
            successCount = 0;
            if (selectList.Count > 0)
            {
                // UploadLocalOrdersAsync returns a task, so StartNew wraps it and gives a task of
                // a task. Reading .Result.Result unwraps both levels.
                List<Task<Task<List<result>>>> tasks = new List<Task<Task<List<result>>>>();
                // For example, 45 bills give Math.Ceiling(2.25) = 3 batches of 20, 20 and 5. With
                // 20 or fewer the single-call branch is used.
                double pageCount = Math.Ceiling(selectList.Count / 20d);
                List<object> errorList = new List<object>();
                int failCount = 0;
                progressBar.Value = 0;
                // The progress bar's maximum is the bill count and it advances by one batch at a
                // time. For 45 bills it shows 20, then 40, then 45.
                progressBar.Maximum = selectList.Count;
                if (pageCount > 1d)
                {
                    for (int i = 0; i < pageCount; i++)
                    {
                        List<DrarelorPrintBillEntity> batch = selectList.Skip(20 * i).Take(20).ToList();
                        // flag and meg are locals captured by the lambda and passed by ref into
                        // every batch's call. Whatever those calls leave in them is what is
                        // reported after the last batch.
                        Task<Task<List<result>>> task = Task.Factory.StartNew<Task<List<result>>>(() => UploadLocalOrdersAsync(batch, ref flag, ref meg));
                        if (progressBar.Value < progressBar.Maximum)
                        {
                            progressBar.Value += batch.Count;
                        }
                        // Reading task.Result.Result blocks until that batch's upload finishes, so
                        // batches run one after another on the calling thread. Batches that return
                        // a null list are left out of the tally.
                        if (task.Result.Result != null)
                        {
                            tasks.Add(task);
                        }
                    }
                }
                else
                {
                    Task<Task<List<result>>> task = Task.Factory.StartNew<Task<List<result>>>(() => UploadLocalOrdersAsync(selectList, ref flag, ref meg));
                    if (progressBar.Value < progressBar.Maximum)
                    {
                        progressBar.Value += selectList.Count;
                    }
                    if (task.Result.Result != null)
                    {
                        tasks.Add(task);
                    }
                }
                // Every returned result entry counts as one failure, whatever it contains, and
                // this sum is also used below to work out successCount.
                failCount = tasks.Sum(task => task.Result.Result.Count);
                if (tasks.Count() > 0)
                {
                    foreach (Task<Task<List<result>>> task in tasks)
                    {
                        if (task.Result.Result.Any())
                        {
                            foreach (result item in task.Result.Result)
                            {
                                // One entry may produce up to three error rows, one for each
                                // non-empty failTid, repeatTid or errorTid.
                                if (!string.IsNullOrEmpty(item.failTid))
                                {
                                    errorList.Add(new { OrderNo = item.failTid, ErrorMessage = "上传该条订单失败，数据不完整，请核实数据重新上传！" });
                                }
                                if (!string.IsNullOrEmpty(item.repeatTid))
                                {
                                    errorList.Add(new { OrderNo = item.repeatTid, ErrorMessage = "该条单号重复，请删除该条订单，重新上传！" });
                                }
                                if (!string.IsNullOrEmpty(item.errorTid))
                                {
                                    errorList.Add(new { OrderNo = item.errorTid, ErrorMessage = "上传该条订单失败，数据格式不对,请核实数据重新上传！" });
                                }
                            }
                        }
                    }
                }
                // A false flag adds one general error row that carries meg, separate from any
                // per-order rows.
                if (!flag)
                {
                    errorList.Add(new { ErrorMessage = "上传该条订单失败，接口异常！" + meg });
                }
                if (errorList.Any())
                {
                    FrmImportError frmImportError = new FrmImportError() { errorList = errorList };
                    frmImportError.ShowDialog();
                }
                // For example, 45 bills with 3 returned result entries give a successCount of 42.
                successCount = selectList.Count - failCount;
                // Only one alert is shown, chosen in order: any failure first, then success with
                // flag true, then a flag failure with no counted failures.
                if (failCount > 0)
                {
                    alertControl.Show(form, AppMessage.MSG0000, string.Concat("上传失败:", failCount, ";系统提示：一次性不要太多，建议不超过100条"));
                }
                else if (successCount > 0 & flag)
                {
                    alertControl.Show(form, AppMessage.MSG0000, string.Concat(new object[] { "上传成功", successCount, "条，失败", failCount, "条；系统提示：一次性不要太多，建议不超过100条" }));
                }
                else if (!flag)
                {
                    alertControl.Show(form, AppMessage.MSG0000, "上传失败:" + meg + ";系统提示：一次性不要太多，建议不超过100条");
                }
            }
        }

        public List<result> UpdateDrarelorPrintBillState(List<DrarelorPrintBillEntity> selectList, out bool falg, out string meg)
        {
            falg = true;
            meg = "";
            List<result> list = new List<result>();
            UploadLocalResponseModel result = new UploadLocalResponseModel();

            string state = string.Empty;

            try
            {
                DrarelorPrintBillManager _localPrintBillManager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
                Thread.Sleep(30);

                // falg and meg are taken straight from the upload response's status and message.
                result = DRARELORBillLocalPrintUpload.UpLoadState(selectList);
                falg = result.status;
                meg = result.message;
                if (falg)
                {
                    // The assignment inside the argument also stores the state in state. "2" is
                    // passed when the response status is true and "1" otherwise.
                    CreateEditInfo(selectList, state = "2", _localPrintBillManager);
                }
                else
                {
                    CreateEditInfo(selectList, state = "1", _localPrintBillManager);
                }
                // Result entries are gathered only when the status is true, so a false status
                // returns an empty list and updateFAILTID is not called.
                if (falg)
                {
                    if (result.result != null && result.result.Count > 0)
                    {
                        list.AddRange((IEnumerable<result>)result.result);
                    }
                }
                if (list != null && list.Count > 0)
                {
                    // The returned entries are passed to updateFAILTID with state "1". An
                    // exception anywhere in the try block is handed to ProcessException, and the
                    // list gathered so far is still returned.
                    updateFAILTID(list, state = "1", _localPrintBillManager);
                }
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
            return list;
        }
    }
}
