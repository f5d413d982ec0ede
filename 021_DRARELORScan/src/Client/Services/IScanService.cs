using System;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client.Services
{
    /// <summary>扫描业务：扫描记录入队，定时批量上传</summary>
    public interface IScanService
    {
    }
}
