/*
 * Wraps a ClientWebSocket that connects to one fixed URL, reconnects itself, and raises events
 * when it opens, receives messages, fails and closes. Open starts a background connect-and-receive
 * task and a heartbeat thread. Every ten seconds the heartbeat restarts that task if the socket is
 * neither open nor connecting. The receive loop joins text fragments into whole messages and
 * passes each one to OnMessage as a UTF-8 string and to OnBuffer as raw bytes. Text sends are
 * queued without waiting, binary sends are split into chunks, and Dispose stops the heartbeat and
 * closes the current socket.
 */
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.WebSockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace DRARELOR.Scan.ClientData.Common
{
    public class WSocketClient : IDisposable
    {
        #region 变量

        /// <summary>
        /// 当前会话
        /// </summary>
        private ClientWebSocket wsClient = null;

        /// <summary>
        ///  url
        /// </summary>
        private Uri uri;

        /// <summary>
        /// 读取线程
        /// </summary>
        Thread thread;

        /// <summary>
        /// 发送锁
        /// </summary>
        private readonly SemaphoreSlim sendLock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// 连接锁
        /// </summary>
        private readonly object connectLock = new object();

        /// <summary>
        /// 状态
        /// </summary>
        public WebSocketState? State { get { return this.wsClient?.State; } }

        #endregion

        #region 事件

        /// <summary>
        /// 连接上
        /// </summary>
        public event EventHandler OnOpen;

        /// <summary>
        /// 推送文本
        /// </summary>
        public delegate void MessageEventHandler(object sender, string data);
        public event MessageEventHandler OnMessage;

        /// <summary>
        /// 推送二进制
        /// </summary>
        public delegate void BufferEventHandler(object sender, byte[] data);
        public event BufferEventHandler OnBuffer;

        /// <summary>
        /// 异常
        /// </summary>
        public delegate void ErrorEventHandler(object sender, Exception ex);
        public event ErrorEventHandler OnError;

        /// <summary>
        /// 关闭
        /// </summary>
        public event EventHandler OnClose;

        #endregion

        /// <summary>
        /// Keeps the heartbeat loop running; Dispose clears it, and the loop then ends once its
        /// current ten-second sleep is over.
        /// </summary>
        bool loadRuning = true;
        /// <summary>
        /// Set to the local time whenever StartClient begins a connection attempt.
        /// </summary>
        DateTime timesStamp = DateTime.MinValue;

        public WSocketClient(string wsUrl)
        {
            this.uri = new Uri(wsUrl);
            // This first socket is never connected, so its state is None and the first StartClient
            // call disposes it and builds a fresh one; it also gives State and Send a non-null
            // socket before Open.
            this.wsClient = new ClientWebSocket();
        }

        #region 公共方法

        /// <summary>
        /// 建立连接
        /// </summary>
        public void Open()
        {
            // If the heartbeat's first check runs before the connect task has begun, it calls
            // StartClient a second time; the lock and state check inside let only one attempt
            // through.
            StartClient();
            HeartBeat();
        }

        /// <summary>
        /// 发送文本
        /// </summary>
        /// <param name="mess"></param>
        public bool Send(string mess)
        {
            if (this.wsClient.State != WebSocketState.Open)
                return false;
            // The send runs on the thread pool, so true only means the message was queued while
            // the socket was open, not that it was delivered.
            Task.Run(async () =>
            {
                var outbuffer = Encoding.UTF8.GetBytes(mess);
                // sendLock lets only one text send run at a time, because ClientWebSocket allows
                // only one outstanding send.
                await this.sendLock.WaitAsync();
                try
                {
                    await wsClient.SendAsync(new ArraySegment<byte>(outbuffer), WebSocketMessageType.Text, true, CancellationToken.None);
                }
                finally
                {
                    this.sendLock.Release();
                }
            });

            return true;
        }

        /// <summary>
        /// 发送byte
        /// </summary>
        /// <param name="bytes"></param>
        public async Task<bool> Send(byte[] bytes)
        {

            if (this.wsClient.State != WebSocketState.Open || bytes.IsNull())
                return false;
            try
            {
                // 65,536 bytes per frame.
                const int chunkSize = (1024 * 16) * 4;
                var offset = 0;

                while (offset < bytes.Length)
                {
                    var size = bytes.Length - offset;
                    var chunk = new byte[size > chunkSize ? chunkSize : size];
                    Buffer.BlockCopy(bytes, offset, chunk, 0, chunk.Length);

                    // EndOfMessage is set only on the last piece, so the peer receives one binary
                    // message; for example 150,000 bytes go out as 65,536, 65,536 and 18,928, and
                    // only the last is flagged.
                    await this.wsClient.SendAsync(new ArraySegment<byte>(chunk), WebSocketMessageType.Binary, offset + chunk.Length >= bytes.Length, CancellationToken.None);

                    // Advancing by the full chunk size is enough, because only the final chunk can
                    // be shorter and the loop ends after it.
                    offset += chunkSize;
                }
            }
            catch
            {
                // Any exception thrown while sending makes the method return false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Cleared first so that after its sleep the heartbeat loop exits instead of
                // reconnecting the socket that is being closed.
                this.loadRuning = false;
                this.Close(WebSocketCloseStatus.NormalClosure, string.Empty);
                //关闭线程
                if (thread.IsNotNull())
                    thread.Abort();
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="closeStatus"></param>
        /// <param name="statusDescription"></param>
        public void Close(WebSocketCloseStatus closeStatus, string statusDescription)
        {
            // Close returns at once; the closing handshake runs on the thread pool.
            Task.Run(async () =>
            {
                try
                {
                    await this.wsClient.CloseAsync(closeStatus, statusDescription, CancellationToken.None).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
					NewLife.Log.XTrace.WriteException(ex);
                }
                finally
                {

                    // Abort and Dispose run even if the handshake threw, and OnClose then receives
                    // the disposed socket as sender.
                    this.wsClient.Abort();
                    this.wsClient.Dispose();

                    this.OnClose?.Invoke(this.wsClient, new EventArgs());
                }
            });


        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 开连接
        /// </summary>
        private void StartClient()
        {
            this.timesStamp = DateTime.Now;
            Task.Run(async () =>
            {
                try
                {
                    Task connectTask;
                    // The lock makes the state check and the socket swap one step, so two callers
                    // cannot each replace the socket.
                    lock (this.connectLock)
                    {
                        // Returning here keeps repeated heartbeat calls from dropping a live or
                        // pending connection.
                        if (this.wsClient.State == WebSocketState.Connecting || this.wsClient.State == WebSocketState.Open)
                            return;

                        this.wsClient?.Abort();
                        this.wsClient?.Dispose();
                        this.wsClient = new ClientWebSocket();
                        this.wsClient.Options.KeepAliveInterval = TimeSpan.FromSeconds(60.0);
                        // ConnectAsync starts inside the lock so the state is already Connecting
                        // when the lock is released; it is awaited outside because C# forbids
                        // await inside lock.
                        connectTask = this.wsClient.ConnectAsync(this.uri, CancellationToken.None);
                    }
                    await connectTask;

                    this.OnOpen?.Invoke(this.wsClient, new EventArgs());


                    var buffer = new List<byte>();
                    var tempBuffer = new byte[1024 * 4];

                    // Reads into a 4 KB buffer, so a longer message arrives as several results
                    // that are appended until EndOfMessage.
                    WebSocketReceiveResult result = await this.wsClient.ReceiveAsync(new ArraySegment<byte>(tempBuffer), CancellationToken.None);

                    // The loop ends when the server sends a close frame; the socket is then no
                    // longer Open, so the heartbeat reconnects on its next pass.
                    while (!result.CloseStatus.HasValue)
                    {
                        // Only text frames are collected; binary results are read and passed over.
                        if (result.MessageType == WebSocketMessageType.Text)
                        {
                            buffer.AddRange(tempBuffer.Take(result.Count));

                            if (result.EndOfMessage)
                            {
                                if (this.OnMessage != null)
                                {
                                    var dataStr = Encoding.UTF8.GetString(buffer.ToArray(), 0, buffer.Count);
                                    this.OnMessage(this.wsClient, dataStr);
                                }

                                if (this.OnBuffer != null)
                                {
                                    this.OnBuffer(this.wsClient, buffer.ToArray());
                                }

                                // A new list for each message keeps the bytes of one message out
                                // of the next.
                                buffer = new List<byte>();
                            }
                        }

                        result = await this.wsClient.ReceiveAsync(new ArraySegment<byte>(tempBuffer), CancellationToken.None);
                    }

                    buffer = null;
                    tempBuffer = null;
                }
                catch (Exception ex)
                {
                    // Connect and receive failures reach OnError here, and the heartbeat retries
                    // once the socket is neither open nor connecting.
                    if (this.OnError != null)
                    {
                        this.OnError(this.wsClient, ex);
                    }
                }
            });

        }


        /// <summary>
        /// 心跳连接
        /// </summary>
        private void HeartBeat()
        {
            // A dedicated thread runs the check, sleeping between passes rather than holding a
            // pool thread.
            this.thread = new Thread(() =>
            {
                do
                {
                    // Checks first and then sleeps, so a dropped connection is retried within
                    // about ten seconds.
                    if (this.wsClient.IsNull() || (this.wsClient.State != WebSocketState.Open && this.wsClient.State != WebSocketState.Connecting))
                    {
                        StartClient();
                    }

                    Thread.Sleep(10000);

                } while (loadRuning);
            });
            this.thread.Start();


        }

        #endregion
    }
}
