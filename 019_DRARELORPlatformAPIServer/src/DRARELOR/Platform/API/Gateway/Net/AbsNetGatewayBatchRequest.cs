/*
 * Batch form of the JSON gateway request: the body carries the same signature fields, AppVer and
 * Method, but Data holds the List of items rather than the request object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace DRARELOR.Platform.API.Gateway.Net
{
    public abstract class AbsNetGatewayBatchRequest<TArray, TResponse> : AbsNetGatewayRequest<TResponse>
    where TResponse : AbsApiResponse, new()
    {

        protected override IDictionary<string, object> BuilderBodyParameters()
        {
            var dict = AuthContract.Create();
            dict.Add("AppVer", Assembly.GetExecutingAssembly().GetName().Version.ToString());
            dict.Add("Method", ApiName());
            // A null List is sent as Data: null.
            dict.Add("Data", List);
            return dict;
        }
        /// <summary>
        /// 请求单据集合
        /// </summary>
        public List<TArray> List { get; set; }
    }
}
