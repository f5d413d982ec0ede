/*
 * Exposes a public ReceiveEvent string callback field for callers to assign.
 */
using System;
using Newtonsoft.Json;
using NewLife.Log;
using DRARELOR.Scan.ClientData.Common;

namespace DRARELOR.Scan.ClientData.Services.SplitFlow
{
    public class SplitFlowMessageHandler
    {

        public Action<string> ReceiveEvent;

    }
}
