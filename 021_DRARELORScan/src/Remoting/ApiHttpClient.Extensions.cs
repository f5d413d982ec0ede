using NewLife.Remoting;
using System;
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
            // Task.Run unwraps the inner task, so the returned task finishes when the reply
            // arrives. The request starts on a pool thread, outside the calling thread's context.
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
            // Starting on a pool thread keeps the continuation off the Windows Forms context, so
            // blocking on Result from the UI thread does not deadlock.
            Task<TResult> task = Task.Run(() => api.InvokeAsync<TResult>(HttpMethod.Post, action, args));
            // A failed request surfaces here as AggregateException.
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
            return task.Result;
        }
        #endregion
    }
}
