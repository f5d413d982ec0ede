/*
 * Wraps two common server endpoints, getting a client from the injected factory on each call.
 * downIMG fetches the image list and substitutes an empty list for a null reply. UserFeedBack
 * posts the feedback and reports success only when the reply text contains 成功.
 */
using System;
using System.Collections.Generic;
using NewLife.Log;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.Remoting;

namespace DRARELOR.Scan.ClientData.Services
{
    public class CommonService : ICommonService
    {
        private IServiceFactory _Factory { get; }

        public CommonService(IServiceFactory fact)
        {
            _Factory = fact;
        }

        public IList<ImgModel> downIMG()
        {
            // This call has no exception handling, so any exception from the client reaches the
            // caller.
            var rt = _Factory.GetClient().Get<IList<ImgModel>>("/api/Common/GetImg");
            if (rt == null)
            {
                rt = new List<ImgModel>();
            }

            return rt;
        }

        public bool UserFeedBack(UserFeedBackModel userFeedBackModel)
        {
            try
            {
                var rt = _Factory.GetClient().Post<string>("/api/Common/UserFeedBack", userFeedBackModel);
                // A null reply, or one without that marker, is logged and gives false; an
                // exception is also logged and gives false.
                if (rt.IsNull() || (!rt.Contains("成功")))
                {
                    XTrace.WriteLine("返回非请求信息");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

            return false;
        }
    }
}
