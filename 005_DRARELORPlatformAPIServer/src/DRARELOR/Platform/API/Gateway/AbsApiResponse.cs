/*
 * Defines the response shapes that AbsApiRequest.CreateResponse fills. They hold common status
 * fields, the raw request and reply text, the gateway URL and a dynamic Data payload. Two generic
 * variants add a ResultData property, a single value or an array, which is filled by deserializing
 * Data again.
 */
using System;
namespace DRARELOR.Platform.API.Gateway
{
    [Serializable]
    public abstract class AbsApiResponse
    {
        /// <summary>
        /// 调用接口是否成功
        /// </summary>
        public virtual bool Status { get; set; }

        /// <summary>
        /// 返回码
        /// </summary>
        public virtual string StatusCode { get; set; }

        /// <summary>
        /// 返回码的描述
        /// </summary>
        public virtual string StatusMessage { get; set; }

        /// <summary>
        /// 返回Body
        /// </summary>
        public virtual string ResponseBody { get; set; }

        /// <summary>
        /// 请求Body
        /// </summary>
        public virtual string RequestBody { get; set; }

        /// <summary>
        /// When the reply yields a JObject here, CreateResponse indexes it by property key to fill
        /// declared properties.
        /// </summary>
        public virtual dynamic Data { get; set; }

        /// <summary>
        /// 请求的网关地址
        /// </summary>
        public string GatewayUrl { get; internal set;}
    }

    [Serializable]
    public abstract class AbsApiResponse<TArrayType> : AbsApiResponse
    {
        /// <summary>
        /// 结果数据
        /// </summary>
        public TArrayType ResultData { get; set; }
    }

    [Serializable]
    public abstract class AbsApiResponses<T> : AbsApiResponse
    {
        /// <summary>
        /// CreateResponse looks this property up by the name ResultData, so renaming it stops it
        /// from being filled.
        /// </summary>
        public T[] ResultData { get; set; }
    }
}
