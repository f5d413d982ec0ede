/*
 * Uploads the address-book entries checked in the grid. The click handler checks for rows and a
 * checked selection and asks the user to confirm. It sends the selection through
 * DRARELORBillLocalPrintUpload.PullLocalAddressBook and parses the JSON it returns.
 * UploadAddressBook sends a list in batches of 20, advancing a progress bar, and then reports
 * success or failure from the status of each response. Dispose releases the form's designer
 * components.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.KDGJBSModel.CS.NewOnLine;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJModel.CS.Local;
using DRARELOR.KDGJModel.CS.Local.LocalresponseModel;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmAddressBookMan : BaseForm
    {
        private void btn_UpDownDataInfo_Click(object sender, EventArgs e)
        {
            // Every path that stops early enables simpleButton6 again so that the user can retry.
            if (this.gridView.RowCount <= 0)
            {
                XtraMessageBox.Show("请选择地址簿信息。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.simpleButton6.Enabled = true;
            }
            else
            {
                if (MessageBox.Show("上传地址簿操作需要一定时间，请耐心等待。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                {
                    this.simpleButton6.Enabled = true;
                }
                else
                {
                    List<DrarelorUserEntity> checkedUserRecord = this.GetCheckedUserRecord(this.gridView);
                    // A grid with rows but no checked record gets the same message as an empty
                    // grid.
                    bool flag = checkedUserRecord.Any<DrarelorUserEntity>();
                    if (!flag)
                    {
                        XtraMessageBox.Show("请选择地址簿信息。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.simpleButton6.Enabled = true;
                    }
                    else
                    {
                        // A focused row handle of zero or below goes straight to the upload with
                        // no further prompts. With focused row 3, both confirmations below must be
                        // answered Yes before anything is sent.
                        bool flag2 = this.gridView.FocusedRowHandle <= 0;
                        if (flag2)
                        {
                            this.WalkUserList(checkedUserRecord);
                        }
                        // The && short-circuits, so the prompt is shown only when the focused row
                        // handle is above zero.
                        bool flag3 = this.gridView.FocusedRowHandle > 0 && MessageBox.Show("确认是否将选定的地址簿上传到电子面单号？", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes;
                        if (flag3)
                        {
                            this.simpleButton6.Enabled = true;
                        }
                        else
                        {
                            bool flag4 = this.gridView.FocusedRowHandle > 0 && MessageBox.Show("确定是否将选定的地址簿保存到本地面单？", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes;
                            if (flag4)
                            {
                                this.simpleButton6.Enabled = true;
                            }
                            else
                            {
                                bool flag5 = checkedUserRecord == null;
                                if (flag5)
                                {
                                    XtraMessageBox.Show("请选择地址簿信息。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    this.simpleButton6.Enabled = true;
                                }
                                else
                                {
                                    DRARELORBillLocalPrintUpload drareLorBillLocalPrintUpload = new DRARELORBillLocalPrintUpload();
                                    UploadLocalResponseModel uploadLocalResponseModel = drareLorBillLocalPrintUpload.PullLocalAddressBook(checkedUserRecord);
                                    // Deserialising runs only when the response exists and carries
                                    // a non-empty getLastchgtime string. That string is read as a
                                    // JSON array of ResultItem.
                                    bool flag6 = uploadLocalResponseModel != null && uploadLocalResponseModel.getLastchgtime != null && uploadLocalResponseModel.getLastchgtime != "";
                                    if (flag6)
                                    {
                                        List<ResultItem> list2 = JsonConvert.DeserializeObject<List<ResultItem>>(uploadLocalResponseModel.getLastchgtime);
                                        for (int i = 0; i < list2.Count<ResultItem>(); i++)
                                        {
                                            for (int j = 0; j < checkedUserRecord.Count<DrarelorUserEntity>(); j++)
                                            {
                                            }
                                        }
                                    }
                                    // Reached whether or not the response carried data, so the
                                    // button comes back after any completed pull.
                                    this.simpleButton6.Enabled = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void WalkUserList(List<DrarelorUserEntity> userList)
        {
            for (int i = 0; i < userList.Count<DrarelorUserEntity>(); i++)
            {
            }
        }

        /// <summary>
        /// Uploads select in batches of 20 and reports the outcome in message boxes. rowCount gives
        /// the number of rows counted as uploaded, and it is nonzero only when at least one
        /// response came back.
        /// </summary>
        private void UploadAddressBook(List<DrarelorUserEntity> select, FrmAddressBookMan form, ProgressBar progressBar, out int rowCount)
        {
            // The out parameter is set first so that it is defined on every path, including an
            // empty select that skips all the work below.
            rowCount = 0;
            bool flag = true;
            DRARELOR.KDGJBSModel.CS.NewOnLine.UpLoadAddressBookStateResponseModel upLoadAddressBookStateResponseModel = new DRARELOR.KDGJBSModel.CS.NewOnLine.UpLoadAddressBookStateResponseModel();
            if (select.Count > 0)
            {
                List<Task<Task<UploadLocalResponseModel>>> list = new List<Task<Task<UploadLocalResponseModel>>>();

                // Dividing by 20.0 keeps the fraction, so the ceiling rounds partial batches up:
                // 45 records give 2.25, which rounds to 3 batches.
                int length = (int)Math.Ceiling((double)(select.Count / 20.0));
                List<object> list2 = new List<object>();
                int num = 0;

                progressBar.Value = 0;
                // Maximum equals the record count, so the per-batch increments below add up to
                // exactly the maximum.
                progressBar.Maximum = select.Count;

                if (length > 1)
                {

                    for (int i = 0; i < length; i++)
                    {
                        // Batch i covers records 20*i to 20*i+19. For 45 records, batch 2 skips 40
                        // and takes the last 5.
                        var newselct = select.Skip(20 * i).Take(20).ToList();
                        // The upload runs on a pool thread, and that task returns an inner task
                        // holding the already-computed response.
                        var t1 = Task.Factory.StartNew<Task<UploadLocalResponseModel>>(() =>
                        {
                            UploadLocalResponseModel uploadLocalResponseModel = DRARELORBillLocalPrintUpload.UpLoadAddressBookState(newselct);//上传
                            return Task.Factory.StartNew<UploadLocalResponseModel>(() =>
                            {
                                return uploadLocalResponseModel;
                            }
                            );
                        }
                        );

                        // With 45 records the bar reads 20, then 40, then 45. The guard stops
                        // further increments once the maximum is reached.
                        if (progressBar.Value < progressBar.Maximum)
                        {
                            progressBar.Value += newselct.Count;
                        }
                        // Reading Result blocks until the batch's upload finishes, so batches go
                        // out one after another. A batch whose response is null is dropped from
                        // the list and is not counted as a failure.
                        if (t1.Result.Result != null)
                        {
                            list.Add(t1);
                        }
                    }
                }
                else
                {
                    // With 20 or fewer records, the whole list is sent as one request through the
                    // same task pattern.
                    var t1 = Task.Factory.StartNew<Task<UploadLocalResponseModel>>(() =>
                    {
                        UploadLocalResponseModel uploadLocalResponseModel = DRARELORBillLocalPrintUpload.UpLoadAddressBookState(select);//上传
                        return Task.Factory.StartNew<UploadLocalResponseModel>(() =>
                        {
                            return uploadLocalResponseModel;
                        }
                        );
                    }
                    );


                    if (progressBar.Value < progressBar.Maximum)
                    {
                        progressBar.Value += select.Count;
                    }

                    if (t1.Result.Result != null)
                    {
                        list.Add(t1);
                    }
                }

                // When no batch returned a response, no message is shown and rowCount stays 0.
                if (list.Count() > 0)
                {
                    var result1 = false;

                    // The upload counts as a success only if every kept response has status true.
                    // The first false status stops the loop and selects the failure message.
                    foreach (var r in list)
                    {
                        if (!r.Result.Result.status)
                        {
                            result1 = false;
                            break;
                        }
                        else
                            result1 = true;
                    }
                    if (!result1)
                    {
                        MessageBox.Show("上传失败，请重试。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    else
                    {
                        MessageBox.Show("上传成功。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (list2.Any())
                    {
                        FrmImportError frmImportError = new FrmImportError
                        {
                            errorList = list2
                        };
                        frmImportError.ShowDialog();
                    }
                    // Runs only when at least one response came back, whatever the statuses were.
                    rowCount = select.Count - num;
                    if (num > 0)
                    {
                        MessageBox.Show("保存成功。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not from the finalizer path.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The base call runs on both the explicit-dispose and finalizer paths, so the form's
            // own resources are released in either case.
            base.Dispose(disposing);
        }
    }
}
