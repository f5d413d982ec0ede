/*
 * Extends the Stardust tracer so each batch of spans gets the base processing, then is serialized
 * to JSON and published over MQTT to the configured report topic without waiting.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using NewLife;
using NewLife.Log;
using NewLife.Serialization;
using Stardust.Monitors;
using DRARELOR.Scan.ClientData.AppServices;

using Setting = DRARELOR.Scan.Client.Setting;

namespace DRARELOR.Scan.ClientData.Services.Log
{
    /// <summary>链路追踪器扩展。增加MQTT上传分支</summary>
    public class DrarelorStarTracer : StarTracer
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public DrarelorStarTracer(String server) : base(server) {
        }


        /// <summary>
        /// 处理跨度数据，并通过MQTT上传
        /// </summary>
        /// <param name="builders">跨度构建器集合</param>
        [MethodImpl(MethodImplOptions.NoInlining)] protected override void ProcessSpans(ISpanBuilder[] builders)
        {
            // Base processing runs first and synchronously, and MQTT only adds a second upload.
            base.ProcessSpans(builders);
            var mqtt = DRARELORMqttClientService.Instance();
            // Without an MQTT client instance only the base tracer handles spans; the publish task
            // is never awaited, so its failures do not surface here.
            if (mqtt != null)
                Task.Run(() => mqtt.PublishAsync(Setting.Current.ReportTopic, builders.ToJson()));
        }
    }
}
