/*
 * Extension methods for ApiHttpClient that call remote actions by POST or GET. The synchronous
 * Post and Get start InvokeAsync on the thread pool and block on its Result, so any failure
 * reaches the caller wrapped in an AggregateException, which GetApiException unwraps. PostAsync
 * adds caller-supplied headers to each outgoing request, and GetService reports the endpoint in
 * use.
 */
using NewLife.Remoting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace DRARELOR.Scan.Remoting
{
    /// <summary>Api Http 客户端辅助。</summary>
    public static class ApiHttpClientExt
    {
        #region 异步

        /// <summary>异步方法调用。</summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="api"></param>
        /// <param name="action"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static Task<TResult> AsyncPost<TResult>(this ApiHttpClient api, String action, Object args = null)
        {
            // Task.Run with an async lambda unwraps the inner task, so the returned task completes
            // with the call's own result or fault.
            return Task.Run(() => api.InvokeAsync<TResult>(HttpMethod.Post, action, args));
        }
        #endregion

        #region 同步

        /// <summary>调用方法，提交POST请求。</summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="api">网络接口</param>
        /// <param name="action">操作名</param>
        /// <param name="args">参数</param>
        /// <returns></returns>
        public static TResult Post<TResult>(this ApiHttpClient api, String action, Object args = null)
        {
            // Starting the call on the thread pool keeps its continuations off the caller's
            // synchronization context, so blocking on Result does not wait on a context the caller
            // is holding.
            Task<TResult> task = Task.Run(() => api.InvokeAsync<TResult>(HttpMethod.Post, action, args));
            // Result blocks until the call finishes and rethrows any failure as an
            // AggregateException.
            return task.Result;
        }

        /// <summary>调用方法，提交GET请求。</summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="api">网络接口</param>
        /// <param name="action">操作名</param>
        /// <param name="args">参数</param>
        /// <returns></returns>
        public static TResult Get<TResult>(this ApiHttpClient api, String action, Object args = null)
        {
            Task<TResult> task = Task.Run(() => api.InvokeAsync<TResult>(HttpMethod.Get, action, args));
            // Blocks like Post; failures arrive wrapped in AggregateException.
            return task.Result;
        }
        #endregion

        #region 请求头与服务地址

        /// <summary>异步POST，带请求头。</summary>
        public static Task<TResult> PostAsync<TResult>(this ApiHttpClient api, String action, Object args, IDictionary<String, String> headers)
        {
            return api.InvokeAsync<TResult>(HttpMethod.Post, action, args, request =>
            {
                // With null headers the request goes out unchanged.
                if (headers == null) return;
                // TryAddWithoutValidation skips format checks. It returns false, and the header is
                // dropped, for names that belong only on content, such as Content-Type.
                foreach (var item in headers) request.Headers.TryAddWithoutValidation(item.Key, item.Value);
            });
        }

        /// <summary>当前使用的服务（还没有请求过时取第一个）。</summary>
        public static ServiceEndpoint GetService(this ApiHttpClient api) => api.Current ?? api.Services.FirstOrDefault();

        /// <summary>取出聚合异常里的接口异常，没有时为 null。</summary>
        public static ApiException GetApiException(this AggregateException ex) => ex?.Flatten().InnerExceptions.OfType<ApiException>().FirstOrDefault();
        #endregion
    }
}
