using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NewLife.Log;

namespace DRARELOR.Scan.ClientData.Devices
{
    /// <summary>UDP 接收：在指定端口收包，交给 RecvBufferEvent</summary>
    public class UdpClientManager
    {
        private readonly int _port;
        private UdpClient _client;

        /// <summary>收到一包数据</summary>
        public Action<byte[]> RecvBufferEvent { get; set; }

        public UdpClientManager(int port) => _port = port;

        public void Start()
        {
            _client = new UdpClient(new IPEndPoint(IPAddress.Any, _port));
            new Thread(Receive) { IsBackground = true, Name = "Udp" + _port }.Start();
        }

        public void Stop()
        {
            _client?.Close();
            _client = null;
        }

        private void Receive()
        {
            var remote = new IPEndPoint(IPAddress.Any, 0);
            while (_client != null)
            {
                try
                {
                    var buf = _client.Receive(ref remote);
                    RecvBufferEvent?.Invoke(buf);
                }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { if (_client == null) return; }
                catch (Exception ex) { XTrace.WriteException(ex); }
            }
        }
    }
}
