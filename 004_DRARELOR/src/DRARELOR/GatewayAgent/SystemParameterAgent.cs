/*
 * Reads and writes system parameters through the gateway, each method using a new
 * DrarelorApiClient with the GatewayAccount credentials. PullData is the ISynchronous entry point
 * and returns one page of parameter changes between two times. GetList asks for the 地磅防作弊参数
 * category, and GetBasicParameter fetches a single 中台参数 item. SetBasicParameter combines the
 * lookup with Add and Update into an upsert. It queries the item first, then calls Add when
 * nothing comes back, or Update with the found ID.
 */
using System;
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Request;
using DRARELOR.Platform.API.Server.Basic.Response;
using DRARELOR.Platform.API.Server.CyvaVik.Request;
using DRARELOR.Platform.API.Server.CyvaVik.Response;
using DotNet.Utilities;
using DotNet.Business;

namespace DRARELOR.GatewayAgent.Synchrounous
{
    /// <summary>
    /// 通过网关对系统参数进行操作
    /// </summary>
    public class SystemParameterAgent : ISynchronous
    {
        /// <summary>
        /// The typed ZtSyncBaseParameterResponse is returned as object, so callers must cast it.
        /// The times and page values are forwarded unchanged.
        /// </summary>
        public object PullData(DateTime startTime, DateTime endTime, int pageIndex, int pageSize, params string[] param)
        {
            var Sandn = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
            var data = Sandn.ConnectApi<ZtSyncBaseParameterResponse>(new ZtSyncSystemParameterRequest()
            {
                StartTime = startTime,
                EndTime = endTime,
                PageIndex = pageIndex,
                PageSize = pageSize
            });
            return data;
        }

        /// <summary>
        /// 增加一个系统参数
        /// </summary>
        public NetGatewayResponse Add(string parameterCode, string content, long userId,string categoryCode,string parameterId, ParameterEnum parameterType)
        {
            // A new parameter is created with Worked = 0 and Enabled = 1. CreateOn is the caller's
            // local DateTime.Now.
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey)
                .ConnectApi<NetGatewayResponse>(new BasicParameterAddRequest
                {
                    ParameterEnum = parameterType,
                    CategoryCode = categoryCode,
                    ParameterCode = parameterCode,
                    ParameterContent = content,
                    ParameterId = parameterId,
                    Worked = 0,
                    Enabled = 1,
                    CreateUserId = userId,
                    CreateOn = DateTime.Now
                });
            return result;
        }

        /// <summary>
        /// 更新一个系统参数
        /// </summary>
        public NetGatewayResponse Update(string id,string parameterCode, string content, long userId, ParameterEnum parameterType)
        {
            // Only the code, content, modifier and time are sent. Category and parameter id are
            // not part of an update.
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey)
                .ConnectApi<NetGatewayResponse>(new BasicParameterUpdateRequest
                {
                    ParameterEnum = parameterType,
                    Id = id,
                    ParameterCode = parameterCode,
                    ParameterContent = content,
                    ModifiedUserId = userId,
                    ModifiedOn = DateTime.Now
                });
            return result;
        }

        /// <summary>
        /// 获取地磅防作弊参数列表
        /// </summary>
        public BasicParameterListResponse GetList()
        {
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey)
                .ConnectApi<BasicParameterListResponse>(new BasicParameterToListRequest { ParameterEnum = ParameterEnum.地磅防作弊参数 });

            return result;
        }


		/// <summary>
        /// 根据参数类，参数编码，参数ID获取到基础参数
        /// </summary>
        public BasicParameterItem GetBasicParameter(string categoryCode, string parameterCode, string parameterID)
        {
            BasicParameterQueryParameterRequest param = new BasicParameterQueryParameterRequest
			{
			    ParameterEnum = ParameterEnum.中台参数,
			    CategoryCode = categoryCode,
			    ParameterCode = parameterCode,
			    ParameterID = parameterID
			};
			
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey)
                .ConnectApi<BasicParameterResponse>(param);

            // Only ResultData is passed on. SetBasicParameter treats a null ResultData as "no such
            // parameter".
            return result.ResultData;
        }

        /// <summary>
        /// 根据参数类，参数编码，参数ID设置基础参数，不存在则新增，存在则更新
        /// </summary>
        public void SetBasicParameter(string categoryCode, string parameterID, string parameterCode, string content)
        {
            // Requires a logged-in user. A non-numeric Id string throws here before any gateway
            // call.
            long userId = Convert.ToInt64(BaseSystemInfo.UserInfo.Id);

            // The argument order differs between the two methods. SetBasicParameter takes
            // (category, id, code), but GetBasicParameter takes (category, code, id), so the call
            // swaps the last two.
            BasicParameterItem parameterItem = GetBasicParameter(categoryCode, parameterCode, parameterID);
            // Null means not found, so a new 中台参数 entry is added. Otherwise the existing entry is
            // updated by the ID the lookup returned. Either response is discarded.
            if (parameterItem == null)
            {
                Add(parameterCode, content, userId, categoryCode, parameterID, ParameterEnum.中台参数);
            }
            else
            {
                Update(parameterItem.ID, parameterCode, content, userId, ParameterEnum.中台参数);
            }

			
        }
    }
}
