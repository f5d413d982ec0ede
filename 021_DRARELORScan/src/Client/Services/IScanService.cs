using System;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client.Services
{
    /// <summary>扫描业务：扫描记录入队，定时批量上传，结果交给 ResultHandler</summary>
    public interface IScanService
    {
        /// <summary>结果处理器（当前扫描界面）</summary>
        IScanResultHandler ResultHandler { get; set; }

        /// <summary>新记录编号</summary>
        Int32 CreateId();

        /// <summary>加入上传队列</summary>
        Boolean AddToQueue(params BillModel[] models);

        /// <summary>队列中的单号数</summary>
        Int32 Count();

        /// <summary>清空队列</summary>
        void Clear();

        /// <summary>启动上传定时器</summary>
        void StartTimer();

        /// <summary>上传周期（毫秒）</summary>
        void SetTimer(Int32 period);

        /// <summary>本地库批量写入周期（毫秒）</summary>
        void SetBatchInsertTimer(Int32 period);

        /// <summary>上传周期（秒，扫描界面的选项）</summary>
        void SetUploadSeconds(Int32 seconds);

        /// <summary>在标签上显示上传失败的条数</summary>
        void ShowErrorMsg(Label label);

        /// <summary>待上传与失败的记录（导出用）</summary>
        BillModel[] GetExportData();

        /// <summary>最后一次上传定时器执行时间</summary>
        DateTime GetLastTimerRunTime();
    }
}
