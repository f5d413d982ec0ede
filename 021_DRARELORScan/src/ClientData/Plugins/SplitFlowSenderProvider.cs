/*
 * Links a sorting machine, reached through SplitFlowSenderServer, with local parcel data and a
 * display device. Parcels queued through the static SendMessage are drained by a background loop,
 * filled in with layer and site settings, and sent as JSON "transfer" messages with a rising
 * sequence number, but only while authorized. Incoming JSON from the message handler is parsed in
 * ReceiveMessage. It is then sent to the authorize, feedback, getconfig, setconfig or ping
 * handlers, or raised through OtherEvent, and transsorting messages are turned into "show"
 * messages sent over UDP to a display. The authorization flag and operation mode are static and
 * shared, so get the object through Instance(), call Start to connect and begin draining, and call
 * Close to stop.
 */
using NewLife.Log;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using NewLife.Net;
using Newtonsoft.Json;
using System.Configuration;
using NewLife.Serialization;
using DRARELOR.Scan.ClientData.Services.SplitFlow;
using DRARELOR.Scan.ClientData.Models.SplitFlow;
using NewLife;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Devices;
using System.Net.NetworkInformation;
using static System.Net.WebRequestMethods;
using DRARELOR.Scan.Models;

using Setting = DRARELOR.Scan.Client.Setting;

namespace DRARELOR.Scan.ClientData.Plugins
{
    /// <summary>
    /// One process-wide instance is built through Instance(). The send queue, Authorized and
    /// SplitFlowOperationEnum are static, so every caller shares them.
    /// </summary>
    public class SplitFlowSenderProvider
    {
        /// <summary>
        /// Sequence counter for outgoing transfer messages, advanced only through Incr, so the
        /// first message sent carries 1.
        /// </summary>
        private volatile int index = 0;
        public IDeviceManager DeviceManager;
        private SplitFlowMessageHandler splitFlowMessageHandler;

        /// <summary>
        /// Filled by the static SendMessage from any thread and emptied one item at a time by the
        /// loop that MessageTask starts.
        /// </summary>
        private static ConcurrentQueue<SplitFlowModelDetail> sendQueue = new ConcurrentQueue<SplitFlowModelDetail>();

        /// <summary>
        /// Set only by OnAuthorization, and reset to false at the start of each authorize request.
        /// While it is false, parcels are refused with a 403 reply, config requests are rejected,
        /// and pings are not echoed.
        /// </summary>
        public static bool Authorized = false;

        /// <summary>
        /// Read lazily, so Setting.Current is fetched on first use. RefreshSetting swaps in a new
        /// Lazy so that the next read fetches it again.
        /// </summary>
        private static Lazy<Setting> currentSetting = new Lazy<Setting>(() => Setting.Current);

        private SplitPluginLocalConfig _splitPluginLocalConfig;


        private SplitFlowSenderServer _splitFlowSenderServer;


        private static object locks = new object();

        private static SplitFlowSenderProvider instace = null;

        /// <summary>
        /// Token of the running drain loop. MessageTask replaces it, and Close cancels it.
        /// </summary>
        private CancellationTokenSource messageCts;

        public SplitPluginLocalConfig PluginLocalConfig
        {
            get { return _splitPluginLocalConfig; }
            set { _splitPluginLocalConfig = value; }
        }
        public SplitFlowSenderServer SplitFlowSenderServer
        {
            get { return _splitFlowSenderServer; }
            set { _splitFlowSenderServer = value; }
        }



        /// <summary>
        /// Raised with code "700" when GetMessage cannot find a layer for a bill, and with the
        /// remote message when a feedback carries a nonzero status.
        /// </summary>
        public Action<SplitFlowModelDetail, string> FailuredEvent;

        /// <summary>
        /// Receives parsed messages whose action value lies above transsorting, together with the
        /// whole decoded dictionary.
        /// </summary>
        public Action<SplitActionTypeEnum, Dictionary<string, object>> OtherEvent;

        /// <summary>
        /// Raised for every feedback that has data, before the status is checked. The detail passed
        /// may be null if conversion gave nothing.
        /// </summary>
        public Action<string, string, SplitFlowModelDetail> OnFeedbackAction;

        /// <summary>
        /// Set from the authorize request's MouthSource. In BaoCengHao mode, GetMessage looks up a
        /// missing layer before sending.
        /// </summary>
        public static SplitFlowOperationEnum SplitFlowOperationEnum = SplitFlowOperationEnum.Default;

        private Setting2 Setting2;

        /// <summary>
        /// Double-checked locking: the second null test inside the lock stops two threads that both
        /// saw null from each building an instance.
        /// </summary>
        public static SplitFlowSenderProvider Instance()
        {
            if (Extensions.IsNull(instace))
            {
                lock (locks)
                {
                    if (Extensions.IsNull(instace))
                    {
                        instace = new SplitFlowSenderProvider();
                    }
                }
            }
            return instace;
        }

        /// <summary>
        /// Creates the server and handler and routes every received string to ReceiveMessage.
        /// Exceptions are only logged, so fields set after the failing step stay unset.
        /// </summary>
        private SplitFlowSenderProvider()
        {
            try
            {
                SplitFlowSenderServer = new SplitFlowSenderServer();
                SplitFlowSenderServer.Log = XTrace.Log;
                SplitFlowSenderServer.SessionLog = XTrace.Log;
                splitFlowMessageHandler = new SplitFlowMessageHandler();
                // Without this hookup, nothing received from the sorting machine would reach the
                // dispatch logic.
                splitFlowMessageHandler.ReceiveEvent = str => { ReceiveMessage(str); };
                SplitFlowSenderServer.Handler = splitFlowMessageHandler;

                Setting2 = Setting2.Current;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        public void RefreshSetting()
        {
            currentSetting = new Lazy<Setting>(() => Setting.Current);
        }

        /// <summary>
        /// Does nothing when the server is missing or already active, so a repeated Start neither
        /// changes the address nor starts a second loop.
        /// </summary>
        public void Start(string listenerUri = "")
        {
            try
            {
                if (Extensions.IsNull(SplitFlowSenderServer))
                {
                    return;
                }
                if (SplitFlowSenderServer.Active)
                {
                    return;
                }
                SplitFlowSenderServer.ListenerUri = listenerUri;

                // When no listener address is given, the fixed default below is used.
                if (Extensions.IsNull(listenerUri))
                {//使用默认服务器地址
                    SplitFlowSenderServer.ListenerUri = "tcp://splitflow.example:0";
                }

                // The server is started before the drain loop, because Send(string) drops any
                // message while the server is not active.
                SplitFlowSenderServer.Start();
                MessageTask();

            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// Reports false when the server object is null, and otherwise reports the server's Active
        /// flag.
        /// </summary>
        public bool IsConnected { get { if (Extensions.IsNull(SplitFlowSenderServer)) { return false; } return SplitFlowSenderServer.Active; } }

        /// <summary>
        /// Cancels any earlier loop before starting a new one. The lambda captures the local cts,
        /// so an old loop watches its own cancelled token and cannot be kept alive by the new one.
        /// </summary>
        private void MessageTask()
        {
            messageCts?.Cancel();
            var cts = new CancellationTokenSource();
            messageCts = cts;
            Task.Run(() =>
            {
                while (!cts.IsCancellationRequested)
                {
                    SplitFlowModelDetail sfm = null;
                    // At most one item is taken per pass, and the 5 ms sleep runs every pass, so
                    // draining tops out near 200 parcels a second.
                    if (sendQueue.TryDequeue(out sfm))
                    {
                        Send(sfm);
                    }
                    Thread.Sleep(5);
                }
            });
        }

        /// <summary>
        /// Stops the drain loop and disposes the server. Items still in the static queue stay
        /// there.
        /// </summary>
        public void Close()
        {
            try
            {
                messageCts?.Cancel();
                if (Extensions.IsNotNull(SplitFlowSenderServer))
                {
                    SplitFlowSenderServer.Dispose();
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }
        /// <summary>
        /// 异步发送消息
        /// </summary>
        /// <param name="splitFlowModelDetail"></param>
        public static void SendMessage(SplitFlowModelDetail splitFlowModelDetail)
        {
            // A null detail is only logged and is still enqueued. The drain loop's Send later
            // discards it with a "package empty" log entry.
            if (Extensions.IsNull(splitFlowModelDetail))
            {
                XTrace.WriteLine("发送消息为空");
            }
            sendQueue.Enqueue(splitFlowModelDetail);
        }

        /// <summary>
        /// Runs on the drain thread. A parcel refused here is neither sent nor put back in the
        /// queue; it is lost.
        /// </summary>
        private void Send(SplitFlowModelDetail splitFlowResponseModelDetail)
        {
            if (Extensions.IsNull(splitFlowResponseModelDetail) || Extensions.IsNull(splitFlowResponseModelDetail.Bill))
            {
                XTrace.WriteLine("包裹为空");
                return;
            }

            // While unauthorized, the parcel is answered with an authorize message carrying code
            // 403 and the bill number, not with a transfer.
            if (!Authorized) 
            {
                OauthFeedback(null, 403, "not authorize bill:" + splitFlowResponseModelDetail.Bill);
                return;
            }

            try
            {
                // GetMessage returns an empty string when a BaoCengHao layer lookup fails, and the
                // check below then skips sending.
                string str = GetMessage(splitFlowResponseModelDetail);
                if (Extensions.IsNotNull(str))
                {
                    Send(str);
                    XTrace.WriteLine("发送消息：" + str);
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// Drops the message with a log line when the server is missing or inactive. There is no
        /// retry or buffering at this level.
        /// </summary>
        public void Send(string message)
        {
            if (Extensions.IsNull(message))
            {
                return;
            }
            if (Extensions.IsNull(SplitFlowSenderServer) || !SplitFlowSenderServer.Active)
            {
                XTrace.WriteLine("splitFlowSenderServer对象为空或未连接上服务器");
                return;
            }
            SplitFlowSenderServer.Send(message);
        }


        /// <summary>
        /// Needs all four keys (action, data, sequence and remark) to be present; "network" is
        /// optional. Any exception, including one from a failed cast or conversion, is logged and
        /// the message is dropped.
        /// </summary>
        private void ReceiveMessage(string message)
        {
            object action = null;
            object data = null;
            object sequence = null;
            object remark = null;
            object network = null;
            SplitActionTypeEnum SplitActionTypeEnum = SplitActionTypeEnum.defaultOperate;

            bool isSucceed = false;
            try
            {
                // The `as` cast yields null for JSON that is not an object. The TryGetValue below
                // then throws, and the catch at the end logs the error.
                var jObject = new JsonParser(message).Decode() as Dictionary<string, object>;
                bool bActionSucceed = jObject.TryGetValue("action", out action);
                bool bDataSucceed = jObject.TryGetValue("data", out data);
                bool bSequenceSucceed = jObject.TryGetValue("sequence", out sequence);
                bool bRemarkSucceed = jObject.TryGetValue("remark", out remark);

                jObject.TryGetValue("network", out network);

                if (bActionSucceed && bDataSucceed && bSequenceSucceed && bRemarkSucceed)
                {
                    isSucceed = true;
                }

                if (!isSucceed)
                {
                    XTrace.WriteLine("接收到消息:" + message);
                    return;
                }

                // Enum.TryParse also accepts numeric text, so "3" parses to value 3 even if no
                // named member has that value. When parsing fails, nothing is dispatched.
                if (Enum.TryParse(action.ToString(), out SplitActionTypeEnum))
                {
                    // transsorting itself is not greater than transsorting, so it goes to
                    // DoAction. There it hits the default case, and display handling follows
                    // below.
                    if (SplitActionTypeEnum > SplitActionTypeEnum.transsorting)
                        OtherEvent?.Invoke(SplitActionTypeEnum, jObject);
                    else
                        DoAction(SplitActionTypeEnum, jObject);
                }


                XTrace.WriteLine("接收到消息:" + message);

                // isSucceed is always true at this point, so in practice this gate requires a
                // DeviceManager and the transsorting action.
                if (DeviceManager == null || !isSucceed || SplitActionTypeEnum != SplitActionTypeEnum.transsorting)
                {
                    XTrace.WriteLine(string.Format("操作失败：{0}，操作类型:{1}", isSucceed, SplitActionTypeEnum));
                    return;
                }

                var setting = currentSetting.Value;
                //判断设置中OpenSyncSplitStatus的值是否为 1
                var modelDetail = JsonHelper.Convert<SplitFlowModelDetail>(data);
                // The display is updated only when OpenSyncSplitStatus is 1 and the data converts
                // to a detail. Otherwise the message ends here without output.
                if (setting != null && setting.OpenSyncSplitStatus == 1 && modelDetail != null) 
                {
                    //如果是站内二次分拣包裹，状态为500，显示二次分拣的内容
                    //如果不是站内二次分拣包裹，状态为0，显示包裹的内容
                    var status = Extensions.IsNotNull(modelDetail.IsErrorPort) && modelDetail.IsErrorPort == "1" ? 500 : 0;

                    object contentModel = new BillModel() { Code = modelDetail.Bill };
                    // For status 500, the payload becomes the network value passed through
                    // StringHelper.Cut with 10, or "" when network is absent.
                    if (status != 0)
                    {
                        //站内二次分拣，使用network当订单号
                        contentModel = Extensions.IsNotNull(network) ? StringHelper.Cut(network.ToString(), 10, null) : "";
                    }

                    string localMouth = Setting2?.LocalMouth?.Trim();
                    string layer = modelDetail.Layer?.Trim() ?? "";
                    // Example: LocalMouth "3" and Layer "5" resets status to 0 and sends a
                    // NoLocalMouth response for the bill. With Layer "3", the content and status
                    // built above are kept. The comparison is an exact, case-sensitive string
                    // match after trimming.
                    if (!string.IsNullOrEmpty(localMouth))
                    {
                        if (string.IsNullOrEmpty(layer) || !localMouth.Equals(layer))
                        {
                            status = 0;
                            var stateCode = XJRockerArmStateEnum.NoLocalMouth;
                            contentModel = new SplitFlowXJRockerArmResp() { code = modelDetail.Bill, stateCode = stateCode, message = $"{XJRockerArmState.Get(stateCode)}" };
                        }
                        XTrace.WriteLine($"本地格口号：{localMouth}，包裹层：{modelDetail.Layer}");
                    }

                    // The incoming sequence is echoed back so the display message can be matched
                    // to its transsorting request.
                    var content = JsonConvert.SerializeObject(new DeviceMessage() { Action = "show", Sequence = sequence.ToInt(), Code = status, Data = contentModel });
                    XTrace.WriteLine("发送消息到显示器:" + content);
                    DeviceManager.DeviceUdpServer.Send(content);
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);

            }
        }


        /// <summary>
        /// The handlers send their own replies. Exceptions are logged here so that one bad request
        /// does not end ReceiveMessage's processing of later messages.
        /// </summary>
        private void DoAction(SplitActionTypeEnum action, Dictionary<string, object> dict)
        {
            if (Extensions.IsNull(action))
            {
                return;
            }
            try
            {
                switch (action)
                {
                    case SplitActionTypeEnum.authorize:
                        OnAuthorization(dict);
                        break;
                    case SplitActionTypeEnum.feedback:
                        OnFeedBackRemark(dict);
                        break;
                    case SplitActionTypeEnum.getconfig:
                        OnGetConfig(dict);
                        break;
                    case SplitActionTypeEnum.setconfig:
                        OnSetConfig(dict);
                        break;
                    case SplitActionTypeEnum.ping:
                        OnPing(dict);
                        break;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// Changes the caller's detail in place by filling Layer and the site identity. It returns
        /// "" after raising FailuredEvent "700" when a needed layer cannot be found.
        /// </summary>
        private string GetMessage(SplitFlowModelDetail splitFlowModelDetail)
        {
            SplitFlowModel splitFlowModel = new SplitFlowModel();

            if (SplitFlowOperationEnum == SplitFlowOperationEnum.BaoCengHao)
            {
                if (Extensions.IsNull(splitFlowModelDetail.Layer))
                {
                    // GetLayer returns a pair: Item1 tells whether the bill was found, and Item2
                    // is its layer.
                    var item = SplitFlowSenderServer.GetLayer(splitFlowModelDetail.Bill);
                    if (item.Item1)
                    {
                        splitFlowModelDetail.Layer = item.Item2;
                        XTrace.WriteLine(splitFlowModelDetail.Bill + "找到包裹：" + splitFlowModelDetail.Layer);
                    }
                    else
                    {
                        XTrace.WriteLine("未找到包裹：" + splitFlowModelDetail.Bill);
                        FailuredEvent?.Invoke(splitFlowModelDetail, "700");
                        return string.Empty;
                    }
                }
                else
                {
                    XTrace.WriteLine(splitFlowModelDetail.Bill + "已包含：" + splitFlowModelDetail.Layer);
                }
            }


            // Values from the current settings overwrite DeviceKey, UserCode, SiteCode and SiteID
            // whenever settings exist.
            var setting = currentSetting.Value;
            if (Extensions.IsNotNull(setting))
            {
                splitFlowModelDetail.DeviceKey = setting.DeviceKey;
                splitFlowModelDetail.UserCode = setting.UserCode;
                splitFlowModelDetail.SiteCode = setting.SiteCode;
                splitFlowModelDetail.SiteID = setting.SiteID;
            }

            // Each transfer gets a new number from Incr, even for resends of the same parcel.
            splitFlowModel.sequence = Incr();
            splitFlowModel.action = SplitActionTypeEnum.transfer.ToString();
            splitFlowModel.data = splitFlowModelDetail;

            // Carries the current trace span's text so a remote side can link its work to the
            // current trace. It is "" when no span is active.
            splitFlowModel.TraceParent = DefaultSpan.Current?.ToString() ?? "";


            return JsonConvert.SerializeObject(splitFlowModel);
        }

        /// <summary>
        /// Authorization is revoked first, so a malformed or rejected re-authorize leaves the
        /// client unauthorized. Every path replies through OauthFeedback.
        /// </summary>
        private void OnAuthorization(Dictionary<string, object> dict)
        {
            Authorized = false;
            object data = null;
            dict.TryGetValue("data", out data);

            string msg = string.Empty;
            int status = 0;

            if (Extensions.IsNull(data))
            {
                status = 403;
                msg = @"data is null";
                OauthFeedback(null, status, msg);
                return;
            }


            SplitFlowAuthModelDetail authData = null;

            authData = JsonHelper.Convert<SplitFlowAuthModelDetail>(data);
            if (Extensions.IsNull(authData))
            {
                msg = "modelDetail is null";
                status = 403;
            }
            else if (Extensions.IsNull(authData.MouthSource))
            {
                status = 403;
                msg = "authorize: MountSource is null";
            }
            else if (Enum.TryParse(authData.MouthSource, out SplitFlowOperationEnum splitFlowOperationEnum))
            {
                Authorized = true;
                status = 0;
                SplitFlowOperationEnum = splitFlowOperationEnum;
                msg = "Success";
            }
            else
            {
                status = 403;
                msg = "authorize: MountSource is invalid";
            }
            OauthFeedback(authData, status, msg);
        }

        /// <summary>
        /// Always replies. A missing sequence gives InvalidRequest. Unauthorized gives UnAuthorize
        /// with null data. An authorized empty config gives InvalidRequest. Otherwise the code
        /// keeps the model's default.
        /// </summary>
        private void OnGetConfig(Dictionary<string, object> dict)
        {
            var data = dict;
            SplitFlowConfigModel splitFlowConfigModel = new SplitFlowConfigModel();
            // The initial string.Empty is overwritten by TryGetValue, which leaves null when the
            // key is absent.
            object sequence = string.Empty;
            data.TryGetValue("sequence", out sequence);

            if (Extensions.IsNull(sequence))
            {
                splitFlowConfigModel.code = SplitFlowCode.InvalidRequest;
                splitFlowConfigModel.message = @"sequence is null";
                XTrace.WriteLine("sequence is null");
            }
            else
            {
                // The server is asked for config only when authorized; otherwise str stays null
                // and is sent as null data.
                string str = Authorized ? SplitFlowSenderServer.GetSplitConfig() : null;
                if (Authorized && Extensions.IsNull(str))
                {
                    splitFlowConfigModel.code = SplitFlowCode.InvalidRequest;
                    splitFlowConfigModel.message = @"服务器获取配置信息为空";
                    XTrace.WriteLine("服务器获取配置信息为空");
                }

                if (!Authorized)
                {
                    XTrace.WriteLine("settingUow not authorize");
                    splitFlowConfigModel.code = SplitFlowCode.UnAuthorize;
                    splitFlowConfigModel.message = @"settingUw not authorize";
                }

                splitFlowConfigModel.data = str;

                splitFlowConfigModel.action = SplitActionTypeEnum.getconfig.ToString();
                splitFlowConfigModel.sequence = NewLife.Utility.ToInt(sequence, 0);

            }
            var str2 = JsonConvert.SerializeObject(splitFlowConfigModel);
            Send(str2);
            XTrace.WriteLine("发送配置信息：" + str2);
        }

        /// <summary>
        /// Checks run in order: sequence, then data, then authorization, then applying the config.
        /// The first failure sets the code, and data is echoed back either way.
        /// </summary>
        private void OnSetConfig(Dictionary<string, object> dict)
        {
            SplitFlowConfigModel splitFlowConfigModel = new SplitFlowConfigModel();
            object data = null;
            object sequence = null;
            dict.TryGetValue("data", out data);
            dict.TryGetValue("sequence", out sequence);
            string msg = string.Empty;
            if (Extensions.IsNull(sequence))
            {
                msg = "sequence is null";
                splitFlowConfigModel.code = SplitFlowCode.InvalidRequest;
                splitFlowConfigModel.message = msg;
                XTrace.WriteLine(msg);
            }
            else
            {
                if (Extensions.IsNull(data))
                {
                    msg = @"data is null";
                    XTrace.WriteLine(msg);
                    splitFlowConfigModel.code = SplitFlowCode.InvalidRequest;
                    splitFlowConfigModel.message = msg;
                }
                else if (!Authorized)
                {
                    msg = @"settingUser not authorize";
                    XTrace.WriteLine(msg);
                    splitFlowConfigModel.message = msg;
                    splitFlowConfigModel.code = SplitFlowCode.UnAuthorize;
                }
                else if (!SplitFlowSenderServer.SetSplitConfig(data.ToString()))
                {
                    msg = @"设置配置信息失败：";
                    XTrace.WriteLine(msg);
                    splitFlowConfigModel.message = msg;
                    splitFlowConfigModel.code = SplitFlowCode.InnerException;
                }

                splitFlowConfigModel.data = data?.ToString();
                splitFlowConfigModel.action = SplitActionTypeEnum.setconfig.ToString();
                splitFlowConfigModel.sequence = NewLife.Utility.ToInt(sequence, 0);

            }
            var str2 = JsonConvert.SerializeObject(splitFlowConfigModel);
            Send(str2);
            XTrace.WriteLine("发送配置信息:" + str2);

        }




        /// <summary>
        /// The DeviceCode is echoed from the request when one was given. The user and site identity
        /// come from the settings, with DeviceKey formatted as a string.
        /// </summary>
        private void OauthFeedback(SplitFlowAuthModelDetail authData, int code, string message)
        {
            SplitFlowAuthModel model = new SplitFlowAuthModel();
            model.code = code;
            if (Extensions.IsNotNull(message))
            {
                model.message = message;
                XTrace.WriteLine(message);
            }
            model.data = new SplitFlowAuthResponseModelDetail();
            if (Extensions.IsNotNull(authData))
            {
                model.data.DeviceCode = authData.DeviceCode;
            }
            var setting = currentSetting.Value;

            if (Extensions.IsNotNull(setting))
            {
                model.data.UserCode = setting.UserCode;
                model.data.SiteCode = setting.SiteCode;
                model.data.SiteID = setting.SiteID;
                model.data.ScanDeviceCode = string.Format("{0}", setting.DeviceKey);
            }
            model.action = SplitActionTypeEnum.authorize.ToString();
            string content = JsonConvert.SerializeObject(model);
            Send(content);
            XTrace.WriteLine("发送授权回馈：" + content);
        }
        /// <summary>
        /// 开启后，本地向分拣机反馈备注信息或包裹状态信息
        /// </summary>
        /// <param name="dict"></param>
        public void OnFeedBackRemark(Dictionary<string, object> dict)
        {
            if (Extensions.IsNull(dict))
            {
                XTrace.WriteLine("dict为空");
                return;
            }



            object data = null;
            object status = null;
            object sequence = null;
            object message = null;
            dict.TryGetValue("data", out data);
            dict.TryGetValue("status", out status);
            dict.TryGetValue("sequence", out sequence);
            dict.TryGetValue("message", out message);
            // Without data there is nothing to convert, so no event is raised at all.
            if (Extensions.IsNull(data))
            {
                XTrace.WriteLine("反馈时包裹数据为空");
                return;
            }
            try
            {
                var modelDetail = JsonHelper.Convert<SplitFlowModelDetail>(data);
                OnFeedbackAction?.Invoke(status?.ToString() ?? "",message?.ToString() ?? "", modelDetail);
                if (Extensions.IsNotNull(modelDetail))
                {
                    if (Extensions.IsNotNull(status) && NewLife.Utility.ToInt(status, 0) != 0)
                    {
                        FailuredEvent?.Invoke(modelDetail, message?.ToString());
                    }
                    else
                    {
                        XTrace.WriteLine(string.Format("已重新上传格口{0}，达包{1}", sequence, modelDetail.Bill));//发送包裹格口信息到分拣机，反馈上传上去的格口号，达包
                    }
                }
                else
                {
                    XTrace.WriteLine("已重新上传格口");
                }
            }
            catch (Exception ex)
            {

                // The original exception and the raw data are wrapped into one exception so that
                // both appear in a single log entry.
                XTrace.WriteException(new Exception(string.Format("反馈时包裹数据序列化失败:{0},{1}", ex, data)));
            }
        }

        /// <summary>
        /// When authorized and data is present, the plugin config is replaced from the ping before
        /// replying. When unauthorized, the reply is a 403 authorize message, not an echo.
        /// </summary>
        private void OnPing(Dictionary<string, object> dict)
        {
            if (Extensions.IsNull(dict))
            {
                XTrace.WriteLine("OnPing:dict is null");
                return;
            }


            object obj = null;
            dict.TryGetValue("data", out obj);
            if (Authorized && Extensions.IsNotNull(obj))
            {
                PluginLocalConfig = JsonHelper.Convert<SplitPluginLocalConfig>(obj);
                XTrace.WriteLine("插件配置信息修改成功");
            }


            if (!Authorized)
            {
                OauthFeedback(null, 403, "not authorize ");
                return;
            } 


            // The whole incoming dictionary is sent back unchanged as the ping reply.
            Send(JsonConvert.SerializeObject(dict));
        }


        /// <summary>
        /// Interlocked makes increments from concurrent senders unique. After int.MaxValue the
        /// value wraps to int.MinValue without an exception.
        /// </summary>
        private int Incr()
        {
            return Interlocked.Increment(ref index);
        }

    }
}
