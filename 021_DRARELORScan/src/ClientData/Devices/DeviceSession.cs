/*
 * Handles text requests from connected scanning devices: each packet is parsed into a
 * DeviceMessage, and messages with a Code of zero or more count as responses and are only logged.
 * Other messages are dispatched by their lowercased Action. Every action except authorize/init
 * needs this session to have authorized first with a non-empty Key. Authorization stores the
 * device info both in a static property and in this session, and updates Host.Manager. Scan and
 * weight data go to Manager.ScanHandler, config requests go to Manager.DeviceHandler, and any
 * exception becomes an error reply rather than ending the session.
 */
using NewLife.Data;
using NewLife.Log;
using NewLife.Model;
using NewLife.Net;
using NewLife.Remoting;
using NewLife.Serialization;
using System;
using NewLife;
using System.Text;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Devices.Models;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Devices
{
    /// <summary>
    /// 设备端连接会话
    /// </summary>
    public class DeviceSession : NetSession<DeviceServer>
    {
        /// <summary>
        /// Static, so every session writes through the same logger.
        /// </summary>
        private static CommonLogHelper logger = CommonLogHelper.GetLogger(typeof(DeviceServer));

        /// <summary>
        /// Shared by all sessions and overwritten by whichever session authorizes last, unlike
        /// _sessionInfo, which belongs to this connection.
        /// </summary>
        static InfoModel info;
        /// <summary>设备信息</summary>
        public static InfoModel Info { get => info; set => info = value; }

        /// <summary>本会话已授权的设备信息</summary>
        private InfoModel _sessionInfo;

        /// <summary>
        /// 收到客户端消息时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnReceive(ReceivedEventArgs e)
        {
            // Empty packets are dropped with no reply.
            if (e.Packet == null || e.Packet.Total == 0) return;

            var str = e.Packet.ToStr();

            logger.WriteLine("发送信息：" + str, LogLevelEnum.Info);

            DeviceMessage message = null;
            try
            {
                message = DeviceMessage.Parse(str);
                if (message == null || string.IsNullOrEmpty(message.Action))
                {
                    ProcessError("格式错误", message);
                    return;
                }
            }
            catch (Exception ex)
            {
                // When Parse throws, message stays null, so ProcessError replies with Action
                // "Unknown".
                Log?.Error(ex + "");

                ProcessError("格式错误", message);
                return;
            }
            if (message == null) return;
            // A non-negative Code marks a reply to something already sent to the device, so it is
            // logged and nothing is answered.
            if (message.Code >= 0)
            {
                ProcessResponse(message);
                return;
            }

            DeviceMessage reply = null;
            try
            {
                // Lowercasing makes matching case-insensitive, e.g. "Scan" and "SCAN" both reach
                // OnSendCode.
                var action = message.Action.ToLower();
                if (action != "authorize" && action != "init")
                {
                    // A session that has not authorized, or that authorized with an empty Key,
                    // gets an ApiException here, which the catch below turns into a reply with
                    // Code 501.
                    if (_sessionInfo == null || string.IsNullOrEmpty(_sessionInfo.Key)) throw new ApiException(501, "客户端未授权！");
                }

                #region 消息处理
                // An action not listed leaves reply null, so no response is sent.
                switch (action)
                {
                    case "authorize":
                    case "init":
                        reply = OnAuthorize(message);
                        break;

                    case "scan":
                        reply = OnSendCode(message);
                        break;

                    case "weight":
                        reply = OnSendWeight(message);
                        break;

                    case "setconfig":
                        reply = OnSetConfig(message);
                        break;

                    case "getconfig":
                        reply = OnGetConfig(message);
                        break;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Code defaults to 503, and Data carries the exception text shortened through
                // Cut(10).
                reply = message.CreateReply();
                reply.Code = 503;
                reply.Data = ex.Message?.Cut(10);

                // ApiException codes replace 503, e.g. 501 for authorization failures and 502 when
                // a handler is missing.
                if (ex is ApiException ex2)
                {
                    XTrace.WriteException(ex);
                    reply.Code = ex2.Code;
                }

                // ControlException supplies its own ErrCode instead.
                if (ex is ControlException cl)
                {
                    reply.Code = cl.ErrCode;
                    XTrace.WriteLine(ex.ToString());
                }
            }

            if (reply != null) Send(reply);
        }

        /// <summary>
        /// 发送响应消息给客户端
        /// </summary>
        /// <param name="message"></param>
        protected virtual void Send(DeviceMessage message)
        {
            // The message is serialized with GetString, sent as a string and logged after sending.
            var str = message.GetString();
            Send(str);
            logger.WriteLine("发送响应消息：" + str, LogLevelEnum.Info);
        }

        #region 响应
        /// <summary>
        /// 处理错误请求
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        protected virtual void ProcessError(String title, DeviceMessage message)
        {
            WriteLog("ProcessError", Remote, title, message);

            // The reply always has Code 100 and a fixed Data text, whatever the title is; the
            // title only goes to the log.
            message = new DeviceMessage
            {
                Action = message?.Action ?? "Unknown",
                Code = 100,
                Data = "格式错误"
            };

            Send(message);
        }

        /// <summary>
        /// 响应消息
        /// </summary>
        /// <param name="message"></param>
        protected virtual void ProcessResponse(DeviceMessage message)
        {
            WriteLog("收到响应消息", message, Remote);
        }
        #endregion

        #region 消息处理
        static readonly DateTime _1970 = new DateTime(1970, 1, 1);

        /// <summary>
        /// 授权消息
        /// </summary>
        /// <param name="message"></param>
        protected virtual DeviceMessage OnAuthorize(DeviceMessage message)
        {
            // Returning null here means the device receives no reply at all.
            var inf = JsonHelper.Convert<InfoModel>(message.Data);
            if (inf == null) return null;

            var handler = Host.Manager.DeviceHandler;
            //调用设备连接的方法
            if (handler != null)
            {
                var mg = Host.Manager;
                // Replacing null with an empty string keeps the Equals call below from throwing on
                // a null DeviceKey.
                if (string.IsNullOrEmpty(mg.DeviceKey)) mg.DeviceKey = "";
                // The handler is asked only when the key differs from the stored DeviceKey or the
                // manager is not yet mandated. A reconnect with the same key while Mandate is true
                // skips OnDeviceConnect. A refusal leaves Mandate false and fails with 501.
                if (!mg.DeviceKey.Equals(inf.Key) || !mg.Mandate)
                {
                    var mandate = handler.OnDeviceConnect(inf);
                    Host.Manager.Mandate = mandate;
                    if (!mandate) throw new ApiException(501, "客户端授权失败！");
                }
            }

            // This point is reached after the handler accepts, or when no DeviceHandler is set, in
            // which case any info that converts is accepted.
            Info = inf;
            _sessionInfo = inf;


            //赋值设备编码
            if (!string.IsNullOrEmpty(inf.Key))
            {
                // An empty Key keeps the previous DeviceKey. This session's own empty Key will
                // still make later requests fail the authorization check.
                Host.Manager.DeviceKey = inf.Key;
            }

            if (!string.IsNullOrEmpty(inf.ImagePath))
            {
                Host.Manager.ImagePath = inf.ImagePath;
            }

            var result = Host.Manager.Info;
            // Milliseconds from _1970 to local DateTime.Now, so the value is measured on local
            // time rather than UTC.
            result.Time = (long)(DateTime.Now - _1970).TotalMilliseconds;

            var reply = message.CreateReply();
            reply.Data = result;

            XTrace.WriteLine("客户端授权成功：" + inf.Vendor + "，" + inf.Key + "。");

            return reply;
        }

        /// <summary>
        /// 接收条码扫描发送过来的条码数据
        /// </summary>
        /// <param name="message"></param>
        protected virtual DeviceMessage OnSendCode(DeviceMessage message)
        {
            var bill = Host.Manager.ScanHandler;
            if (bill == null) throw new ApiException(502, "未设置委托，服务未运行！");
            BillModel2 bill1 = JsonHelper.Convert<BillModel2>(message.Data);
            if (bill1 == null) throw new Exception("无效单号！");

            // Weight is scaled by 1000 and truncated to an int, e.g. 1.2345 becomes 1234. The code
            // is trimmed, and Source takes the session's device name.
            var model = new BillModel
            {
                Code = bill1.Code?.Trim(),
                Weight = (int)(bill1.Weight * 1000),
                LWH = bill1.LWH,
                Source = _sessionInfo?.Name
            };
            var result = bill.OnDeviceScan(_sessionInfo?.Name, model);
            // A null result ends up as a 503 reply through the catch in OnReceive.
            if (result == null) throw new Exception("服务器处理出错！");

            var message1 = message.CreateReply();
            // A positive Status returns the handler's result as it is. Otherwise its values are
            // copied into a fresh BillModel, which is sent instead.
            if (result.Status > 0)
                message1.Data = result;
            else
            {
                var model2 = new BillModel();
                model2.Copy(result);
                message1.Data = model2;
            }
            return message1;
        }

        /// <summary>
        /// 获取设置
        /// </summary>
        /// <param name="message"></param>
        protected virtual DeviceMessage OnGetConfig(DeviceMessage message)
        {
            var handler = Host.Manager.DeviceHandler;
            if (handler == null) throw new ApiException(502, "未设置委托，服务未运行！");
            var model = JsonHelper.Convert<ConfigModel>(message.Data);
            if (model == null) throw new Exception("无效的配置项！");

            // Trimming means a name made only of whitespace is rejected like an empty one.
            var name = (model.Name ?? "").Trim();
            if (string.IsNullOrEmpty(name)) throw new Exception("配置项名称不能为空！");

            // A null value is returned to the device as an empty string.
            var value = handler.OnDeviceGetConfig(name);

            var message2 = message.CreateReply();
            message2.Data = new
            {
                Value = value ?? ""
            };
            return message2;
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="message"></param>
        protected virtual DeviceMessage OnSetConfig(DeviceMessage message)
        {
            var handler = Host.Manager.DeviceHandler;
            if (handler == null) throw new ApiException(502, "未设置委托，服务未运行！");
            var model = JsonHelper.Convert<ConfigModel>(message.Data);
            if (model == null) throw new Exception("无效的配置项！");
            var name = (model.Name ?? "").Trim();
            if (string.IsNullOrEmpty(name)) throw new Exception("配置项名称不能为空！");

            // The whole model goes to the handler, not the trimmed name, so the trim above only
            // serves as a check.
            var result = handler.OnDeviceSetConfig(model);

            var message2 = message.CreateReply();
            message2.Data = new
            {
                result
            };
            return message2;
        }

        /// <summary>
        /// 发送重量
        /// </summary>
        /// <param name="message"></param>
        protected virtual DeviceMessage OnSendWeight(DeviceMessage message)
        {
            var bill = Host.Manager.ScanHandler;
            if (bill == null) throw new ApiException(502, "未设置委托，服务未运行！");

            var weight = JsonHelper.Convert<WeightModel>(message.Data);
            if (weight == null) throw new Exception("无效的重量模型！");

            bill.OnReceiveWeight(weight);

            // The empty data object just acknowledges that the weight was received.
            var message2 = message.CreateReply();
            message2.Data = new
            {

            };
            return message2;
        }
        #endregion
    }
}
