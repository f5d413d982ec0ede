/*
 * Runs the update download in a window. Creating the form clears the temporary folder, and loading
 * it starts a background worker. The worker recreates that folder, then for each patch index
 * downloads the file through SelfUpdateHelper and hands it to FileHelper.ProcessFile. A file is
 * skipped while SystemInfoHelper.NetworkError is set. When the worker ends, any error stops the
 * self-update, a success message appears only if the progress text reads "100%" and no failure
 * flag is set, and the form then closes itself.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.Scan.Update.Helpers;

namespace DRARELOR.Scan.Update
{
    /// <summary>
    /// 下载窗体
    /// </summary>
    public partial class FormDownload : Form
    {

        public FormDownload()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = false;
            // Any leftover temporary folder from an earlier run is removed before the new download
            // starts.
            DirectoryHelper.DeleteTemporaryFolder();
        }

        /// <summary>
        /// 窗体加载时
        /// </summary>
        /// <param name="sender">发送通知委托的源</param>
        /// <param name="e">包含 System.ComponentModel.Component.Disposed 事件数据</param>
        private void FormDownload_Load(object sender, EventArgs e)
        {
            try
            {
                // RunWorkerAsync throws when the worker is already busy, and that case sets
                // IsStopSelfUpdate so the completion handler does not report success.
                bgWorkerDownloadFile.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                SystemInfoHelper.IsStopSelfUpdate = true;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 下载文件过程中
        /// </summary>
        /// <param name="sender">发送通知委托的源</param>
        /// <param name="e">包含与 System.ComponentModel.BackgroundWorker.DoWork 事件有关的信息</param>
        private void BgWorkerDownloadFileDoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(200);
            var allFileLength = SystemInfoHelper.AllFileLength;
            var hashCode = string.Empty;
            DirectoryHelper.CreateTemporaryFolder();
            LogHelper.WriteMessage("创建文件夹", null);
            // AllFileLength is indexed with the same index as AllpatchName, so both lists must be
            // the same length and in the same order.
            for (var index = 0; index < SystemInfoHelper.AllpatchName.Count; index++)
            {
                if (SystemInfoHelper.NetworkError == false)
                {
                    SelfUpdateHelper.DownloadForm = this;
                    SelfUpdateHelper.DownloadFile(index, allFileLength[index], bgWorkerDownloadFile, out hashCode, out var path);
                    // ProcessFile checks the downloaded archive against hashCode, extracts it and
                    // copies the files into place, and its failures are recorded only through
                    // SystemInfoHelper flags and the log.
                    FileHelper.ProcessFile(path, hashCode);
                }
            }
        }

        /// <summary>
        /// 异步操作已完成时
        /// </summary>
        /// <param name="sender">发送通知委托的源</param>
        /// <param name="e">包含 System.ComponentModel.AsyncCompletedEventArgs 事件数据</param>
        private void BgWorkerDownloadFileRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                SystemInfoHelper.IsStopSelfUpdate = true;
                MessageBox.Show(this, e.Error.Message);
            }

            // Success is judged from the progress label's text, so whatever sets Txt_Progress must
            // end at exactly "100%".
            var downloadResultFlag = Txt_Progress.Text == "100%";

            // IsFileValidated is true when a hash check or an extraction failed; it is reset in
            // the else branch so the next run starts clean.
            if (SystemInfoHelper.IsFileValidated == false && SystemInfoHelper.IsStopSelfUpdate==false && downloadResultFlag==true)
            {
                MessageBox.Show(this, @"更新成功！");
            }
            else
            {
                SystemInfoHelper.IsFileValidated = false;
            }

            CloseSelfUpdateForm();
        }

        /// <summary>
        /// 关闭自动更新窗体
        /// </summary>
        private void CloseSelfUpdateForm()
        {
            // Close is marshalled to the UI thread when called from elsewhere, and any exception
            // from Invoke is written to the console and not rethrown.
            if (InvokeRequired)
            {
                try
                {
                    Invoke((MethodInvoker)(() =>
                   {
                       Close();
                   }));
                }
                catch(Exception e)
                {
                    Console.WriteLine($"实时更新请求跳转异常,请确保释放线程:{e}");
                }
            }
            else
            {
                Close();
            }
        }
    }
}
