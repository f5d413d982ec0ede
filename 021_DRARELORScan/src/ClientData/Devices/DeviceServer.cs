/*
 * A network server for device sessions that, when no port was set, opens five listeners on
 * consecutive ports from a configured or default base port before the base start runs. Send pushes
 * one text message to each session currently held in Sessions, logging failures rather than
 * throwing them to the caller.
 */
namespace DRARELOR.Scan.ClientData.Devices
{
    using NewLife.Log;
    using NewLife.Net;
    using System;
    using System.Collections.Generic;
    using DRARELOR.Scan.ClientData.Common;
    using DRARELOR.Scan.ClientData.Common.Enums;

    public class DeviceServer : NetServer<DeviceExtendSession>
    {
        public IDeviceManager Manager { get; set; }

        public NetUri ListenerUri { get; set; }

        protected override void OnStart()
        {
            // A nonzero Port skips this whole block, so no extra listeners are added here.
            if (base.Port == 0)
            {
                NetUri listenerUri = this.ListenerUri;
                if (listenerUri == null)
                {
                    base.Port = 10301;
                    // Binds on all interfaces at ports 10301 through 10305.
                    for (int i = 0; i < 5; i++)
                    {
                        this.AddServer(System.Net.IPAddress.Any, base.Port + i, NetType.Unknown, System.Net.Sockets.AddressFamily.Unspecified);
                    }
                }
                else
                {
                    // A port of zero or less in ListenerUri falls back to 10301; a port of 9000
                    // yields listeners on 9000 through 9004.
                    base.Port = (listenerUri.Port > 0) ? listenerUri.Port : 10301;
                    for (int i = 0; i < 5; i++)
                    {
                        this.AddServer(listenerUri.Address, base.Port + i, listenerUri.Type, System.Net.Sockets.AddressFamily.Unspecified);
                    }
                }
            }
            // Runs after the listeners are added, so the base start sees them.
            base.OnStart();
        }

        public void Send(string message)
        {
            try
            {
                // A null message is only logged; nothing is sent.
                if (message.IsNull())
                {
                    XTrace.WriteLine(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-377481390 ^ -377413654));
                }
                else
                {
                    IDictionary<int, INetSession> sessions = base.Sessions;
                    if (sessions.IsNotNull())
                    {
                        foreach (INetSession session in sessions.Values)
                        {
                            // Each session has its own try, so one failed send doesn't stop
                            // delivery to the rest.
                            try
                            {
                                session.Send(message, null);
                                logger.WriteLine(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-879067533 ^ -879012947) + message, LogLevelEnum.Info);
                            }
                            catch (System.Exception exception)
                            {
                                XTrace.WriteException(exception);
                            }
                        }
                    }
                    else
                    {
                        XTrace.WriteLine(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1648686345 ^ -1648744689));
                    }
                }
            }
            catch (System.Exception exception)
            {
                XTrace.WriteException(exception);
            }
        }

        /// <summary>
        /// Static, so every server instance shares this logger.
        /// </summary>
        private static CommonLogHelper logger= CommonLogHelper.GetLogger(typeof(DeviceServer));
    }
}
