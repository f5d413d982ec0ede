/*
 * Contract for a device session: login, logout and ping return untyped objects, config is read and
 * written by name, and small time costs are traced.
 */
using System;
using System.Collections.Generic;

namespace DRARELOR.GatewayAgent.Services
{
    public interface IDeviceService
    {
        /// <summary>是否已登录</summary>
        Boolean Logined { get; }

        Dictionary<String, DateTime> TimeDic { get; set; }

        Object Login();

        Object Logout();

        Object Ping();

        /// <summary>
        /// The generic type lets each caller choose the result type for a given config name.
        /// </summary>
        T GetConfig<T>(String name);
        String SetConfig(String name, Object config);

        /// <summary>跟踪消耗。记录各种小消耗，不埋点</summary>
        /// <param name="kind"></param>
        /// <param name="msCost"></param>
        /// <param name="remark"></param>
        void TraceCost(String kind, Int32 msCost, String remark);
    }
}
