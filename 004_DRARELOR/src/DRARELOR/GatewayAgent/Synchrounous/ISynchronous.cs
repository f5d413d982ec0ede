/*
 * Pulls data between two times, page by page, with optional extra string arguments.
 */
using System;

namespace DRARELOR.GatewayAgent.Synchrounous
{
    public interface ISynchronous
    {
        Object PullData(DateTime startTime, DateTime endTime, Int32 pageIndex, Int32 pageSize, params String[] param);
    }
}
