using DotNet.Business;
using DotNet.Utilities;
using DotNet.Model;

using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Utilities;
using ComPresentBroker;
using DRARELOR.WayBill.Utilities.Code;
using DRARELOR.WayBill.Utility;
using DRARELOR.WayBill.Utilities.Json.Base;
using DRARELOR.WayBill.Utilities.Json.ZPCParams;
using DRARELOR.Platform.API.Request.Base;
using DRARELOR.Platform.API.Request.pda;
using DRARELOR.Platform.API.Service;
using DRARELOR.Platform.API.Response;

namespace DRARELOR.WayBill.Utilities
{
    public partial class ReceptionManager
    {
        #region 工具方法


        #endregion
    }
}
