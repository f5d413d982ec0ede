using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client.Services
{
    /// <summary>基础数据服务</summary>
    public interface IBasicDataService
    {
    }
}
