/*
 * Sends a scanned code to the remote site-label check endpoint and wraps the reply in an
 * ApiResponseModel, returning any exception as a failed response rather than throwing it. Each
 * call gets its client from the factory given to the constructor.
 */
using NewLife.Log;
using System;
using System.Collections.Generic;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.Remoting;

namespace DRARELOR.Scan.Client.Services
{
    public class ZTCheckService : IZTCheckService
    {
        List<DRARELORBasicVO> classes;
        public List<DRARELORBasicVO> Classes
        {
            get { return classes; }
            set { classes = value; }
        }

        List<DRARELORBasicVO> goods;
        public List<DRARELORBasicVO> Goods
        {
            get { return goods; }
            set { goods = value; }
        }

        private IServiceFactory _Factory;

        public ZTCheckService(IServiceFactory fact)
        {
            _Factory = fact;
        }
        public ApiResponseModel<CheckSiteByCodeModel> CheckSiteByCode(string code)
        {
            try
            {
                // The code is sent as the scanValue parameter, and whatever the client returns
                // becomes Data with Status true, even if that result is null.
                var checkLabelResult = _Factory.GetClient().Get<CheckSiteByCodeModel>("netsite/site/checkLabelByCode", new { scanValue = code });
                return new ApiResponseModel<CheckSiteByCodeModel>
                {
                    Status = true,
                    Data = checkLabelResult
                };
            }
            catch (Exception e)
            {
                // The full exception is logged first. The ?. on the line below means a null from
                // GetTrueException leaves the message as only the prefix instead of throwing.
                XTrace.WriteException(e);
                var ex = DRARELOR.Scan.ClientData.CommonTools.GetTrueException(e);
                return new ApiResponseModel<CheckSiteByCodeModel>()
                {
                    Status = false,
                    ApiErrEnum = ApiErrEnum.ClientRequest,
                    Msg = "接口调用失败：" + ex?.Message
                };
            }
        }
    }
}
