/*
 * Handles one device connection of a DeviceServer. Each received packet is read as text, parsed
 * into a DeviceMessage and, if it is a request, dispatched by its Action to a handler that builds
 * a reply. A device must first send authorize or sendbill; that step requires a logged-in user,
 * asks the manager's DeviceHandler whether the device key is allowed, and records the device on
 * the session so later sendcode, sendweight, getconfig and setconfig requests are accepted.
 * Barcode and weight data go to the manager's ScanHandler, configuration requests to its
 * DeviceHandler. Exceptions from any handler become an error reply, and any reply built is sent
 * back as a string.
 */
using NewLife;
using NewLife.Data;
using NewLife.Log;
using NewLife.Remoting;
using NewLife.Serialization;
using NewLife.Net;
using NewLife.Threading;
using NewLife.Xml;
using System;
using System.IO;
using System.Text;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Devices.Models;
using DRARELOR.Scan.Models;

using Setting = DRARELOR.Scan.Client.Setting;

namespace DRARELOR.Scan.ClientData.Devices
{
    public class DeviceExtendSession : NetSession<DeviceServer>
    {
        private static CommonLogHelper logger = CommonLogHelper.GetLogger(typeof(DeviceServer));
        private static readonly DateTime _1970 = new DateTime(1970, 1, 1);
        /// <summary>
        /// Info and ActiveInfo are static, so the values written by the latest authorizing
        /// connection are shared by every session.
        /// </summary>
        public static InfoModel Info { get; set; }
        public static InfoModel ActiveInfo { get; set; }
        /// <summary>当前连接已注册的设备信息</summary>
        private InfoModel _sessionInfo;

        protected override void OnReceive(ReceivedEventArgs e)
        {
            if (e.Packet == null || e.Packet.Total == 0) return;

            var str = e.Packet.ToStr();
            logger.WriteLine("收到指令：" + str, LogLevelEnum.Info);

            DeviceMessage message = null;
            try
            {
                message = DeviceMessage.Parse(str);
                if (message == null || message.Action.IsNullOrEmpty())
                {
                    ProcessError("无法解析" ?? "", message);
                    return;
                }
            }
            catch (Exception ex)
            {
                Log?.Error(ex.ToString());
                ProcessError("无法解析[" ?? "", message);
                return;
            }

            if (message == null) return;

            // A non-negative Code marks a reply to something this side sent; it goes to
            // ProcessResponse, which does nothing here, and no reply is produced.
            if (message.Code >= 0)
            {
                ProcessResponse(message);
                return;
            }

            DeviceMessage reply = null;
            try
            {
                var action = message.Action.ToLower();
                // 验证注册是否合法
                if (action != "authorize" && action != "sendbill")
                {
                    // Every action other than authorize and sendbill needs _sessionInfo with a
                    // key, which only OnAuthorize sets, so a device that skips registration gets
                    // the NoDevice code back.
                    if (_sessionInfo == null || _sessionInfo.Key.IsNullOrEmpty()) throw new ApiException((int)ScanResponseCode.NoDevice, "设备末注册");
                }
                switch (action)
                {
                    case "authorize": //设备注册
                    case "sendbill":
                        reply = OnAuthorize(message);
                        break;
                    case "sendcode"://工单校验
                        reply = OnSendCode(message);
                        break;
                    case "sendweight"://接收称量
                        reply = OnSendWeight(message);
                        break;
                    case "setconfig":
                        reply = OnSetConfig(message);
                        break;
                    case "getconfig":
                        reply = OnGetConfig(message);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the registration check above, becomes a reply with code
                // 503 and the exception text cut by Cut(10); ApiException and ControlException
                // replace 503 with their own code.
                reply = message.CreateReply();
                reply.Code = 503;
                reply.Data = ex.Message?.Cut(10);
                if (ex is ApiException axe)
                {
                    XTrace.WriteException(ex);
                    reply.Code = axe.Code;
                }
                if (ex is ControlException cx)
                {
                    reply.Code = cx.ErrCode;
                    XTrace.WriteLine(ex.ToString());
                }
            }
            finally
            {
                // An unknown action leaves reply null, so nothing is sent; handlers that return
                // null also send nothing.
                if (reply != null) Send(reply);
            }
        }

        protected virtual void Send(DeviceMessage message)
        {
            var msg = message.GetString();
            Send(msg);
            logger.WriteLine("Command-Send：" + msg, LogLevelEnum.Info);
        }

        protected virtual void ProcessError(String title, DeviceMessage message)
        {
            WriteLog(title, Remote, title, message);

            // The error reply reuses the request's Action when one was parsed, otherwise the
            // title, always with code 100.
            message = new DeviceMessage
            {
                Action = message?.Action ?? title,
                Code = 100,
                Data = "请求数据非法格式，拒绝连接",
            };
            Send(message);
        }

        protected virtual void ProcessResponse(DeviceMessage message)
        {
        }

        /// <summary>处理请求指令，设备注册上来</summary>
        /// <param name="message"></param>
        protected virtual DeviceMessage OnAuthorize(DeviceMessage message)
        {
            // Devices are refused until the user session holds a token.
            if (GlobalCfg.UserSession.IsNull() || GlobalCfg.UserSession.Token.IsNull()) { 
                throw new ApiException((int)ScanResponseCode.NoDevice, "仅系统登录后，才允许设备连接");
            }
            var info = JsonHelper.Convert<InfoModel>(message.Data);
            if (info == null) return null;

            if (info.Key.IsNotNull())
            {
                // ActiveInfo is set from any message carrying a key, before the vendor length and
                // authorization checks run.
                ActiveInfo = info;
            }
            if (info.Vendor.IsNotNull() && info.Vendor.Length > 20)
                throw new ApiException((int)ScanResponseCode.DeviceInterface, "设备序列号或编码不能超过20位");

            var handler = Host.Manager.DeviceHandler;
            if (handler != null)
            {
                var dbInfo = Host.Manager;
                if (string.IsNullOrEmpty(dbInfo.DeviceKey)) dbInfo.DeviceKey = "";
                // The DeviceHandler is only asked again when the key differs from the cached
                // DeviceKey or the cached Mandate is false; an empty DeviceKey is first set to ""
                // so Equals cannot fail on null. A repeat connect with the same authorized key
                // skips the call.
                if (!dbInfo.DeviceKey.Equals(info.Key) || !dbInfo.Mandate)
                {
                    var result = handler.OnDeviceConnect(info);
                    // 缓存权限状态
                    Host.Manager.Mandate = result;
                    if (!result) throw new ApiException((int)ScanResponseCode.DeviceInterface, "设备未授权，拒绝连接");
                }
                // _sessionInfo is only set when a DeviceHandler exists; without one this session
                // stays unregistered.
                Info = info;
                _sessionInfo = info;
            }

            #region 缓存授权信息
            // The key is cached even when no DeviceHandler ran, so the next authorize compares
            // against it.
            if (!info.Key.IsNullOrEmpty())
            {
                Host.Manager.DeviceKey = info.Key;
            }
            #endregion


            #region 图片本地保存设置处理
            var Cfg = XmlConfig<Setting>.Current;
            if (info.ImagePath.IsNullOrEmpty())
            {
                Cfg.ImgHistoryPath = string.Empty;
            }
            else
            {
                try
                {
                    var imageLocalPath = info.ImagePath;

                    Host.Manager.ImagePath = imageLocalPath;
                    // If the path is not an existing directory it is treated as a file path and
                    // its parent is tried, e.g. D:\img\a.jpg gives D:\img.
                    if (!Directory.Exists(imageLocalPath))
                    {
                        imageLocalPath = Path.GetDirectoryName(imageLocalPath);
                    }

                    // When neither path exists, ImgHistoryPath keeps its previous value.
                    if (Directory.Exists(imageLocalPath))
                    {
                        Cfg.ImgHistoryPath = imageLocalPath;
                    }
                }
                catch (Exception ex)
                {
                    XTrace.WriteLine(string.Format("设备上传图片保存路径异常：{0}", ex));
                }
            }
            // The setting is saved in every case, including the cleared path and after a logged
            // exception.
            Cfg.Save();

            #endregion
            var inf = Host.Manager.Info;
            // Milliseconds from 1970-01-01 to the local DateTime.Now; one day past that date gives
            // 86400000.
            inf.Time = (long)(DateTime.Now - _1970).TotalMilliseconds;

            var message2 = message.CreateReply();
            message2.Data = inf;
            XTrace.WriteLine("设备接入：供应商" + info.Vendor + " key=" + info.Key + " message2=");
            return message2;
        }

        /// <summary>收到客户端条码</summary>
        /// <param name="message"></param>
        protected virtual DeviceMessage OnSendCode(DeviceMessage message)
        {
            var handler = Host.Manager.ScanHandler;
            if (handler == null) throw new ApiException((int)ScanResponseCode.Config, "未找到扫描处理事件");

            var input = JsonHelper.Convert<BillModel2>(message.Data);
            if (input == null) throw new Exception("输出空消息");

            // Weight is scaled by 1000 and truncated to an int, e.g. 1.2345 becomes 1234, while
            // OriginalWeight keeps the input value.
            var bill = new BillModel()
            {
                Sequence = message.Sequence,
                Code = input.Code?.Trim(),
                Weight = (int)(input.Weight * 1000),
                OriginalWeight = input.Weight,
                InputMode = (int)InputModes.扫描,
                LWH = input.LWH,
                Source = _sessionInfo?.Name,
            };
            var output = handler.OnDeviceScan(_sessionInfo?.Name, bill);
            if (output == null) return null;

            var reply = message.CreateReply();
            // A positive Status returns the handler's result as is; otherwise a fresh BillModel
            // copied from it is sent.
            if (output.Status > 0)
                reply.Data = output;
            else
            {
                var temp = new BillModel();
                temp.Copy(output);
                reply.Data = temp;
            }

            return reply;
        }

        /// <summary>获取配置</summary>
        /// <param name="message"></param>
        protected virtual DeviceMessage OnGetConfig(DeviceMessage message)
        {
            var handler = Host.Manager.DeviceHandler;
            if (handler == null) throw new ApiException((int)ScanResponseCode.Config, "未找到设备处理事件");

            var input = JsonHelper.Convert<ConfigModel>(message.Data);
            if (input == null) throw new Exception("输出空消息");
            // A null or blank Name is rejected before the handler is asked for the value.
            var name = (input.Name ?? "").Trim();
            if (name.IsNullOrEmpty()) throw new Exception("无效编码");

            var configVal = handler.OnDeviceGetConfig(name);
            var reply = message.CreateReply();

            // A missing value is sent as an empty string.
            reply.Data = new { value = configVal ?? "" };
            return reply;
        }

        /// <summary>设置配置</summary>
        /// <param name="message"></param>
        protected virtual DeviceMessage OnSetConfig(DeviceMessage message)
        {
            var handler = Host.Manager.DeviceHandler;
            if (handler == null) throw new ApiException((int)ScanResponseCode.Config, "未找到设备处理事件");

            var input = JsonHelper.Convert<ConfigModel>(message.Data);
            if (input == null) throw new Exception("输出空消息");
            var name = (input.Name ?? "").Trim();
            if (name.IsNullOrEmpty()) throw new Exception("无效编码");

            // The whole ConfigModel is passed on, not just the trimmed name.
            var result = handler.OnDeviceSetConfig(input);

            var reply = message.CreateReply();
            reply.Data = new { status = result };
            return reply;
        }

        /// <summary>收到称重数据</summary>
        /// <param name="message"></param>
        protected virtual DeviceMessage OnSendWeight(DeviceMessage message)
        {
            var handler = Host.Manager.ScanHandler;
            if (handler == null) throw new ApiException((int)ScanResponseCode.Config, "未找到扫描处理事件");
            var input = JsonHelper.Convert<WeightModel>(message.Data);
            if (input == null) throw new Exception("输出空消息");
            handler.OnReceiveWeight(input);

            var reply = message.CreateReply();
            // The reply carries an empty object as its data.
            reply.Data = new { };
            return reply;
        }
    }
}
