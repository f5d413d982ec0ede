/*
 * Contract for a service factory that keeps site, user and version values, reports readiness
 * through Ready and StatusText, initialises asynchronously, and hands out a scan client plus
 * gateway and web service lists.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DRARELOR.Scan.Models;

namespace DRARELOR.GatewayAgent.Services
{
    /// <summary>服务工厂，单例外观模式，门面模式，半个依赖注入框架</summary>
    public interface IServiceFactory
    {
        #region 属性
        String SiteName { get; set; }
        String UserName { get; set; }

        String Version { get; set; }

        /// <summary>是否已初始化</summary>
        Boolean Ready { get; set; }

        /// <summary>状态信息</summary>
        String StatusText { get; set; }
        #endregion

        #region 方法
        /// <summary>
        /// Returns a Task, so callers await it to learn when initialisation has finished.
        /// </summary>
        Task InitAsync();
        ScanClient GetClient();

        /// <summary>设置初始化状态</summary>
        /// <param name="ready"></param>
        /// <param name="status"></param>
        void SetStatus(Boolean ready, String status);

        IList<ServiceItem> GetGateway();

        IList<ServiceItem> GetWeb();
        #endregion
    }
}
