/*
 * Shows a borderless progress dialog that, once it has loaded, moves bills saved in a local file
 * store into the database on a background task. Load starts RestoreData. RestoreData reads every
 * record, numbers them, batch-inserts them, and then calls Write on the file store with the list.
 * Each stage reports through SetProcess, which marshals onto the UI thread. Reaching 100 sets
 * DialogResult to OK and any failure sets Cancel, so the caller learns the outcome, and
 * RestoreRows, from the dialog result.
 */
using NewLife.Log;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Services.Dao.Dal;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.ScanForm.Widget
{
    /// <summary>
    /// 恢复弹窗
    /// </summary>
    public class FrmRestoreProcess : Form
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        private DateTime StartTime
        {
            get;
            set;
        }

        /// <summary>
        /// 恢复总数
        /// </summary>
        public int RestoreRows { get; set; }

        /// <summary>
        /// 文件数据库ids
        /// </summary>
        private volatile int id = 0;

        private IContainer components = null;
        private ProgressBar workProgressBar;
        private Label lblStatus;
        private Label lbTitle;

        /// <summary>
        /// 文件数据库
        /// </summary>
        private BillDb fileDB = new BillDb
        {
            FileName = "NeedRestoreBill"
        };

        public FrmRestoreProcess()
        {
            InitializeComponent();

            // The rates passed to SetProcess are percentages, so the bar runs from 0 to 100.
            workProgressBar.Maximum = 100;

            // Work starts on Load rather than in the constructor because SetProcess uses Invoke,
            // which needs the window handle that exists by then.
            Load += FrmRestoreProcess_Load;
        }

        private void FrmRestoreProcess_Load(object sender, EventArgs e)
        {
            RestoreData();
        }

        
        /// <summary>
        /// 启动线程恢复数据
        /// </summary>
        private void RestoreData()
        {
            // Runs off the UI thread so the dialog keeps painting; every UI change below goes
            // through Invoke.
            Task.Run(() =>
            {
                try
                {
                    //1、读取文件
                    var list = this.fileDB.FindAll();
                    // Having nothing to restore counts as success: progress 100 sets DialogResult
                    // to OK and leaves RestoreRows unchanged.
                    if (list.IsNull() || list.Count == 0)
                    {
                        this.SetProcess(100);
                        return;
                    }
                    this.SetProcess(10);

                    //2.1、批量插入数据库中
                    var restore = list.Count;

                    foreach (var item in list)
                    {
                        // Ids come from this instance's counter and start at 1 for a new dialog,
                        // so three records get 1, 2 and 3; Interlocked keeps each increment
                        // atomic.
                        item.Id = Interlocked.Increment(ref id);
                    }
					
                    this.SetProcess(70);

                    //2.2数据入库
                    if (BillInfoWriter.Instance.BatchInsert(list))
                    {
                        // The file store is written only after the insert succeeds, so a failed
                        // insert does not reach Write.
                        this.SetProcess(80);
                        this.fileDB.Write(list, false);
                        // Set before progress 100 so the count is in place when DialogResult OK
                        // closes the dialog and the caller reads it.
                        this.RestoreRows = restore;
                        this.SetProcess(100);
                    }
                    else
                    {
                        XTrace.WriteLine("网络异常，入库失败");
                        // A false return from BatchInsert is logged and the dialog closes with
                        // Cancel, without setting RestoreRows.
                        this.Invoke(new Action(() => this.DialogResult = DialogResult.Cancel));
                    }
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);
                    this.Invoke(new Action(() => this.DialogResult = DialogResult.Cancel));
                }
            });
        }

        /// <summary>
        /// 设置进程
        /// </summary>
        /// <param name="rate"></param>
        public void SetProcess(int rate)
        {
            // Only the upper end is clamped; a negative rate would make the ProgressBar.Value
            // assignment throw, and the catch below logs that.
            rate = rate > 100 ? 100 : rate;
            // 更新UI
            this.Invoke(new Action(() => {
                // Invoke blocks the worker until the UI thread has applied the update, so the
                // stages show in order.
                try
                {
                    workProgressBar.Value = rate;
                    lblStatus.Text = $"{rate}/100";
                    lblStatus.Refresh();
                    //恢复进度100表示恢复完毕，自动关闭窗口
                    if (rate == 100)
                        this.DialogResult = DialogResult.OK;
                   
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);
                }
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.workProgressBar = new ProgressBar();
            this.lblStatus = new Label();
            this.lbTitle = new Label();
            this.SuspendLayout();
            // 
            // workProgressBar
            // 
            this.workProgressBar.Location = new Point(20, 52);
            this.workProgressBar.Margin = new Padding(4);
            this.workProgressBar.Name = "workProgressBar";
            this.workProgressBar.Size = new Size(426, 34);
            this.workProgressBar.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new Font("宋体", 12F);
            this.lblStatus.Location = new Point(460, 56);
            this.lblStatus.Margin = new Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(0, 29);
            this.lblStatus.TabIndex = 8;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.Location = new Point(18, 14);
            this.lbTitle.Margin = new Padding(4, 0, 4, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(274, 24);
            this.lbTitle.TabIndex = 9;
            this.lbTitle.Text = "正在恢复数据，请稍候...";
            // 
            // FrmRestoreProcess
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ActiveCaption;
            this.ClientSize = new Size(688, 100);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.workProgressBar);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4);
            this.Name = "FrmRestoreProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmRestoreProcess";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
