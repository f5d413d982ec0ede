/*
 * Wraps the HTTP calls that scan clients make to a remote service: employee checks, previous and
 * target site lookups, order real-name info, dictionary values, system menus, sorting lines, a
 * cached special-config flag and image or video uploads. Most methods build a relative path and
 * send it through the private Get or Post on the shared Client, whose base address and clamped
 * timeout are set in the static constructor. They then deserialize a VenusBaseModel envelope,
 * check it in the order null, status, result, and map the outcome to a flat model with a numbered
 * user message. Get, Post and the HttpWebRequestHelper calls attach a "token" header built by
 * GetSign. Each method ending in _NoException calls its plain counterpart and turns any thrown
 * exception, such as a timeout or a non-success HTTP status, into a failed model.
 */
using Newtonsoft.Json;
using NewLife;
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.PictureUpload;
using DRARELOR.Scan.ClientData.Models.Venus;
using Setting2 = DRARELOR.Scan.Client.Setting2;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan.ClientData.AppServices
{
    /// <summary>
    /// Venus相关接口
    /// </summary>
    public static class VenusService
    {
        // The public key comes from the program's configuration (appSettings "VenusPublicKey"); the code's key is the default.
        private static string publicKey => System.Configuration.ConfigurationManager.AppSettings["VenusPublicKey"] ?? "<RSAKeyValue><Modulus>RSA_PUBLIC_KEY_MODULUS_PLACEHOLDER</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        /// <summary>
        /// Shared client used by Get and the three-argument Post. Its BaseAddress and Timeout are
        /// set once in the static constructor, and every request clears and rewrites its
        /// DefaultRequestHeaders, so all callers share that header state.
        /// </summary>
        private static HttpClientHelp Client = new HttpClientHelp();
        /// <summary>
        /// Second client, used only by UploadImageInfoToWebV2. It stays null until
        /// GetVenusWebClient first builds it, and is reused after that.
        /// </summary>
        private static HttpClientHelp WebClient;

        /// <summary>
        /// Runs once before the class is first used. It gives Client the base address from
        /// ChannelTools and a timeout taken from GlobalCfg.FastScanHttpTimeout.
        /// </summary>
        static VenusService()
        {
            var url = ChannelTools.GetVenusUrl();
            Client.HttpClient.BaseAddress = new Uri(url);
            int venusTimeout = GlobalCfg.FastScanHttpTimeout;
            // Values outside 300 to 10000 ms fall back to 1500 ms. For example, 200 or 12000
            // become 1500, while 5000 is kept; 300 and 10000 themselves are accepted.
            if (venusTimeout > 10 * 1000 || venusTimeout < 300)
            {
                venusTimeout = 1500;
            }
            Client.HttpClient.Timeout = TimeSpan.FromMilliseconds(venusTimeout);
        }

        /// <summary>
        /// Builds WebClient lazily on the first call. The channel only matters on that call: a
        /// later call with another channel still gets the client whose base address came from the
        /// first channel. The timeout uses the same 300 to 10000 ms range and 1500 ms fallback as
        /// the static constructor.
        /// </summary>
        private static HttpClientHelp GetVenusWebClient(string channel)
        {
            if (WebClient.IsNotNull())
            {
                return WebClient;
            }

            WebClient = new HttpClientHelp();
            var url = ChannelTools.GetVenusWebUrl(channel);
            WebClient.HttpClient.BaseAddress = new Uri(url);
            int venusTimeout = GlobalCfg.FastScanHttpTimeout;
            if (venusTimeout > 10 * 1000 || venusTimeout < 300)
            {
                venusTimeout = 1500;
            }
            WebClient.HttpClient.Timeout = TimeSpan.FromMilliseconds(venusTimeout);
            return WebClient;
        }

        /// <summary>
        /// 发送至Venus
        /// </summary>
        public static async void PreHotAsync()
        {
            // Sends a single GET to this path with the default headers cleared, so no token goes
            // with it, and ignores the response. Because the method is async void, callers cannot
            // await it, and any failure is only written to the log.
            var url = "/api/v1/image_qc/upload";
            try
            {
                var hc = Client.HttpClient;
                hc.DefaultRequestHeaders.Clear();
                var reqMsg = new HttpRequestMessage(HttpMethod.Get, url);
                await hc.SendAsync(reqMsg);
            }
            catch (Exception e)
            {
                XTrace.WriteLine($"{e}");
            }
        }

        /// <summary>
        /// 智能获取揽件或寄件员
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static SalesManModel InteligenceGetBisMan(string billCode)
        {
            // Starts from default values. On an arrears hit, only tips and message are set and the
            // model is returned with status left at its default, so callers see it as not
            // resolved.
            var modelRes = new SalesManModel();
            EmpCheckRequest request = new EmpCheckRequest
            {
                billCode = billCode,
                siteCode = GlobalCfg.UserSession.SiteCode
            };
            // Resolution order: the pick-record check first, the order check only if that fails,
            // and the configured default employee only if both fail. Both _NoException calls
            // return a model instead of throwing, so each later step can read the message from the
            // earlier one.
            var empRes = GetRecordRecMan_NoException(request);

            if (empRes.status == true)
            {
                // An employee with outstanding items stops resolution here. The order check is not
                // tried as a fallback.
                if (empRes.isArrearage)
                {
                    modelRes.tips = "揽收提醒";
                    modelRes.message = "揽件员" + empRes.dispatchOrSendMan + "存在欠件，请联系网点主管将欠件清除后再揽件上报";
                    return modelRes;
                }
                modelRes.status = true;
                modelRes.disorsenManCode = empRes.disorsenManCode;
                modelRes.dispatchOrSendMan = empRes.dispatchOrSendMan;
            }
            else
            {
                var empRes1 = GetOrderRecMan_NoException(request);
                if (empRes1.status == true)
                {
                    if (empRes1.isArrearage)
                    {
                        modelRes.tips = "揽收提醒";
                        modelRes.message = "揽件员" + empRes1.dispatchOrSendMan + "存在欠件，请联系网点主管将欠件清除后再揽件上报";
                        return modelRes;
                    }
                    modelRes.status = true;
                    modelRes.disorsenManCode = empRes1.disorsenManCode;
                    modelRes.dispatchOrSendMan = empRes1.dispatchOrSendMan;
                }
                else
                {
                    //发货默认员工号
                    if (Setting2.Current.DefaultScanUserCode.IsNotNull())
                    {
                        Tuple<string, string> defaultSender = Setting2.Current.GetDefaultUserTag();
                        if (defaultSender.IsNotNull())
                        {
                            modelRes.status = true;
                            modelRes.disorsenManCode = defaultSender.Item1;
                            modelRes.dispatchOrSendMan = defaultSender.Item2;
                        }
                    }
                    else
                    {
                        modelRes.tips = "扫描提醒";
                        // Joins the failure messages of both checks, so the user sees why the pick
                        // check and the order check each failed.
                        modelRes.message = "揽件员" + empRes.message + "否则该单视为无效单件。寄件员" + empRes1.message + "否则该单视为无效单件。";
                    }
                }
            }

            return modelRes;
        }

        /// <summary>
        /// 揽件员校验
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static SalesManModel GetRecordRecMan(EmpCheckRequest request)
        {
            string reqStr = JsonNetHelper.SerializeObject(request);
            string url = "api/v1/mobile/org/checkPickRec";
            // Post throws on a non-success status or timeout. The _NoException wrapper converts
            // that into code 19037.
            var result = Post(url, reqStr, "application/json;charset=utf-8");
            VenusBaseModel<SalesManModel> rel = JsonNetHelper.DeserializeObject<VenusBaseModel<SalesManModel>>(result); ;
            // A null envelope and a null result are both reported as 19035 before the status is
            // read. A failed call whose body has no result therefore shows this message instead of
            // the server's statusCode and message.
            if (rel.IsNull() || rel.result.IsNull())
            {
                return new SalesManModel() { status = false, message = "网络请求超时[19035]，请稍后再试" };
            }

            if (rel.status == false)
            {
                XTrace.WriteLine("url=" + url + "---req=" + reqStr + "---result=" + result);
                // The server's statusCode and message are shown, followed by a request to register
                // the pickup record and report again.
                return new SalesManModel() { status = false, message = rel.statusCode + "-" + rel.message + ",请先补登记网点揽收/灌仓记录，并重新上报。" };
            }
            // Success also needs both the employee code and name. If either is missing, the method
            // returns 19036 even when status is true.
            if (rel.result.IsNull() == true || rel.result.disorsenManCode.IsNullOrEmpty() || rel.result.dispatchOrSendMan.IsNullOrEmpty())
            {
                XTrace.WriteLine("url=" + url + "---req=" + reqStr + "---result=" + result);
                return new SalesManModel() { status = false, message = "网络请求超时[19036]，请稍后再试" };
            }
            // The envelope status is copied onto the result because InteligenceGetBisMan branches
            // on the returned model's status.
            rel.result.status = rel.status;
            return rel.result;
        }


        /// <summary>
        /// 揽件员校验-不抛异常
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static SalesManModel GetRecordRecMan_NoException(EmpCheckRequest request)
        {
            try
            {
                return GetRecordRecMan(request);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                Exception trueEx = CommonTools.GetTrueException(ex);
                return new SalesManModel() { status = false, message = "网络请求超时[19037]，请稍后再试" + trueEx?.Message };
            }
        }

        /// <summary>
        /// 寄件员校验
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static SalesManModel GetOrderRecMan(EmpCheckRequest request)
        {
            string reqStr = JsonNetHelper.SerializeObject(request);
            string url = "api/v1/mobile/org/checkOrderRec";
            var result = Post(url, reqStr, "application/json;charset=utf-8");
            // The response type here is OrderClerkModel. Its empCode, empName and isArrearage are
            // mapped into a SalesManModel so that InteligenceGetBisMan can treat both checks the
            // same way.
            VenusBaseModel<OrderClerkModel> rel = JsonNetHelper.DeserializeObject<VenusBaseModel<OrderClerkModel>>(result);
            // Only a null envelope is caught first here. A failed call with no result still
            // reaches the status check and shows the server's message.
            if (rel == null)
            {
                return new SalesManModel() { status = false, message = "网络请求超时[19038]，请稍后再试" };
            }
            if (rel.status == false)
            {
                XTrace.WriteLine("url=" + url + "---req=" + reqStr + "---result=" + result);
                return new SalesManModel() { status = false, message = rel.statusCode + "-" + rel.message + ",请先补登记网点揽收/灌仓记录，并重新上报。" };
            }
            if (rel.result == null || rel.result.empCode.IsNullOrEmpty() || rel.result.empName.IsNullOrEmpty())
            {
                XTrace.WriteLine("url=" + url + "---req=" + reqStr + "---result=" + result);
                return new SalesManModel() { status = false, message = "网络请求超时[19039]，请稍后再试" };
            }
            return new SalesManModel()
            {
                status = true,
                disorsenManCode = rel.result.empCode,
                dispatchOrSendMan = rel.result.empName,
                isArrearage = rel.result.isArrearage
            };
        }

        /// <summary>
        /// 寄件员校验-不抛异常
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static SalesManModel GetOrderRecMan_NoException(EmpCheckRequest request)
        {
            try
            {
                return GetOrderRecMan(request);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                Exception trueEx = CommonTools.GetTrueException(ex);
                return new SalesManModel() { status = false, message = "网络请求超时[19062]，请稍后再试" + trueEx?.Message };
            }
        }

        /// <summary>
        /// 预览面单查询
        /// </summary>
        /// <param name="siteCode"></param>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static CommonDialogModel GetPreSite(string siteCode, string billCode)
        {
            string url = $"api/v1/mobile/sort/getPreviousSite?siteCode={siteCode}&billCode={billCode}";
            // The same path string, including the query, is also sent as the request body.
            string result = Post(url, url, "application/json;charset=utf-8");

            VenusBaseModel<AutoPreSiteModel> result2 = JsonNetHelper.DeserializeObject<VenusBaseModel<AutoPreSiteModel>>(result);
            if (result2 == null)
            {
                XTrace.WriteLine($"城际回访查询接口【请求结果json转对象失败】siteCode={siteCode}---billCode={billCode}---{result}");
                return new CommonDialogModel() { Status = false, Msg = "网络请求超时[19059]，请稍后再试" };
            }

            //statusCode:必传,200-成功；400-失败；403-权限认证失败；500-异常；
            //message:必传,返回信息描述,成功返回：请求成功
            //false-国际网点接口返回失败;true-国际网点接口返回成功
            if (result2.status == false)
            {
                XTrace.WriteLine($"城际回访查询接口【国际网点接口返回失败】siteCode={siteCode}---billCode={billCode}---{result}");
                return new CommonDialogModel() { ShowDialog = false, Status = false, Msg = result2.statusCode + "-" + result2.message };
            }

            //返回内容校验
            //previousSiteCode:string:最近获取前序网点代码(前序网点代码与前序网点名称必传其中一个)
            //previousSiteName:string:前序网点名称(前序网点代码与前序网点名称必传其中一个)
            //column:string:地址字段(arrears：true里必传；不存在可不传)
            //reqPhone:string:电话号码(arrears：true里必传；不存在可不传)
            //message:string:返回弹窗内容(arrears：true里必传；不存在可不传)
            if (result2.result == null || result2.result.previousSiteCode.IsNullOrEmpty() || result2.result.previousSiteName.IsNullOrEmpty())
            {
                XTrace.WriteLine($"城际回访查询接口【国际网点接口返回成功,前序网点信息为空】siteCode={siteCode}---billCode={billCode}---{result}");
                return new CommonDialogModel() { ShowDialog = false, Status = false, Msg = "网络请求超时[19060]，请稍后再试" };
            }

            // arrears true returns a dialog model with Status false, the server's message and the
            // previous site. When arrears is null or false, the method falls through to the plain
            // success result.
            if (result2.result.arrears.HasValue)
            {
                if (result2.result.arrears.Value == true)
                {
                    XTrace.WriteLine($"城际回访查询接口【国际网点接口返回成功,待处理,弹框标题】siteCode={siteCode}---billCode={billCode}---{result}");
                    return new CommonDialogModel()
                    {
                        ShowDialog = true,
                        Status = false,
                        Msg = result2.result.message ?? "",
                        Code = result2.result.previousSiteCode,
                        Name = result2.result.previousSiteName
                    };
                }
            }

            return new CommonDialogModel()
            {
                Status = true,
                Code = result2.result.previousSiteCode,
                Name = result2.result.previousSiteName
            };
        }

        /// <summary>
        /// 预览面单查询(不抛异常)
        /// </summary>
        /// <param name="siteCode"></param>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static CommonDialogModel GetPreSite_NoException(string siteCode, string billCode)
        {
            try
            {
                return GetPreSite(siteCode, billCode);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                Exception trueEx = CommonTools.GetTrueException(ex);
                return new CommonDialogModel() { ShowDialog = false, Status = false, Msg = "网络请求超时[19061]，请稍后再试" + trueEx?.Message };
            }
        }

        /// <summary>
        /// 预览面单查询接口(修改为取件2.0的逻辑----不走之前明都兼容交互流程)
        /// </summary>
        /// <param name="siteCode"></param>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static CommonAutoTargetModel GetTargetSite(string siteCode, string billCode)
        {
            string url = $"api/v1/mobile/sort/getTargetSite?siteCode={siteCode}&billCode={billCode}";
            // Default layer. It is kept in every failure result unless the server supplies its
            // own.
            string layer = "上门揽收";
            string result = Post(url, url, "application/json;charset=utf-8");

            VenusBaseModel<AutoTargetSiteModel> result2 = JsonNetHelper.DeserializeObject<VenusBaseModel<AutoTargetSiteModel>>(result);
            if (result2 == null)
            {
                XTrace.WriteLine($"网点建包发送明都请求【网点揽收反馈结果】，siteCode={siteCode}---billCode={billCode}---{result}");
                return new CommonAutoTargetModel
                {
                    Status = false,
                    Msg = "网络请求超时[19063]，请稍后再试",
                    Layer = layer
                }; ;
            }
            //statusCode:必传,200-成功；400-失败；403-权限认证失败；500-异常；
            //message:必传,返回信息描述,成功返回：请求成功

            if (result2.status == false)
            {
                XTrace.WriteLine($"网点建包发送明都请求【网点揽收反馈调用失败】siteCode={siteCode}---billCode={billCode}---{result}");
                return new CommonAutoTargetModel
                {
                    Status = false,
                    Msg = result2.statusCode + "-" + result2.message,
                    Layer = layer
                };
            }


            if (result2.result == null)
            {
                XTrace.WriteLine($"网点建包发送明都请求【网点揽收反馈调用成功,目的网点为空】siteCode={siteCode}---billCode={billCode}---{result}");
                return new CommonAutoTargetModel
                {
                    Status = false,
                    Msg = "网络请求超时[19064]，请稍后再试",
                    Layer = layer
                };
            }
            // A non-empty layer from the server replaces the default after trimming. It is applied
            // before the site check so that failure results carry it too.
            if (result2.result.layer.IsNotNullOrEmpty())
                layer = result2.result.layer?.Trim();

            if (result2.result.siteCode.IsNullOrEmpty() || result2.result.siteName.IsNullOrEmpty())
            {
                XTrace.WriteLine($"网点建包发送明都请求【网点揽收反馈调用成功,目的网点广东编码与名称为空】siteCode={siteCode}---billCode={billCode}---{result}");
                return new CommonAutoTargetModel
                {
                    Status = false,
                    Msg = "网络请求超时[19065]，请稍后再试",
                    Layer = layer
                };
            }

            CommonAutoTargetModel autoTargetSiteModel = new CommonAutoTargetModel()
            {
                Status = true,
                Code = result2.result.siteCode,
                Name = result2.result.siteName,
                Layer = layer
            };

            // On success, Layer is never empty: a layer that ends up empty is replaced by "自动获取".
            if (autoTargetSiteModel.Layer.IsNullOrEmpty())
            {
                autoTargetSiteModel.Layer = "自动获取";
            }

            return autoTargetSiteModel;
        }

        /// <summary>
        /// 预览面单查询（不抛异常）
        /// </summary>
        /// <param name="siteCode"></param>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static CommonAutoTargetModel GetTargetSite_NoException(string siteCode, string billCode)
        {
            try
            {
                return GetTargetSite(siteCode, billCode);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                Exception trueEx = CommonTools.GetTrueException(ex);
                // Uses the same default layer as GetTargetSite, so callers always get a Layer
                // value even after an exception.
                return new CommonAutoTargetModel() { Status = false, Msg = "网络请求超时[19066]，请稍后再试" + trueEx?.Message, Layer = "上门揽收" };
            }
        }

        /// <summary>
        /// 寄件信息查询接口
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static CommonRealNameModel GetRealName(string billCode)
        {
            string url = $"api/v1/mall/order/getOrderMessage?billCode={billCode}";
            string result = Post(url, url, "application/json;charset=utf-8");

            VenusBaseModel<RealNameModel> result2 = JsonNetHelper.DeserializeObject<VenusBaseModel<RealNameModel>>(result);
            if (result2 == null)
            {
                XTrace.WriteLine($"实名接口【实名接口返回失败】billCode={billCode}---{result}");
                return new CommonRealNameModel() { Status = false, Msg = "请求超市" };
            }

            if (result2.status == false)
            {
                XTrace.WriteLine($"实名接口【请求失败】billCode={billCode}---{result}");
                return new CommonRealNameModel() { Status = false, Msg = result2.statusCode + "-" + result2.message };
            }

            if (result2.result == null)
            {
                XTrace.WriteLine($"实名接口【获取到数据,但是返回数据为空】billCode={billCode}---{result}");
                return new CommonRealNameModel() { Status = false, Msg = "网络请求超时[19067]，请稍后再试" };
            }

            // IsReal is false when the server leaves realName null.
            return new CommonRealNameModel() { Status = true, Code = result2.result.billCode, IsReal = result2.result.realName ?? false };
        }

        /// <summary>
        /// 获取视频参数(视频相关)
        /// </summary>
        /// <param name="hostUrl"></param>
        /// <returns></returns>
        public static List<RegularDetail> GetVenusRegulars(string hostUrl)
        {
            try
            {
                Dictionary<string, string> header = new Dictionary<string, string>();
                // GetSign gives a new token for each call. The helper gets it as an explicit
                // header because it does not use Client.
                header.Add("token", GetSign());
                var response = HttpWebRequestHelper.Get<RegularResponse>($"{hostUrl}/api/v1/image/getRegulars", header, 5000);
                // A null response or status false gives null, the same as an exception. Callers
                // cannot tell these cases apart.
                if (response == null || response.status == false)
                {
                    return null;
                }

                return response.result;
            }
            catch (Exception ex)
            {
                XTrace.WriteLine($"获取视频参数失败：{ex}");
            }
            return null;
        }

        /// <summary>
        /// 视频上传（视频相关）
        /// </summary>
        /// <param name="hostUrl"></param>
        /// <returns></returns>
        public static PictureUploadModelResult UploadImageInfo(string hostUrl, object postData)
        {
            Dictionary<string, string> header = new Dictionary<string, string>();
            header.Add("token", GetSign());
            // The full URL is hostUrl plus the upload path. 5000 is passed as the helper's timeout
            // argument. Exceptions are not caught here.
            return HttpWebRequestHelper.Post<PictureUploadModelResult>($"{hostUrl}/api/v1/image/upload", header, JsonNetHelper.SerializeObject(postData), 5000);
        }

        /// <summary>
        /// 上传图片式检视状态
        /// </summary>
        /// <param name="hostUrl"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        public static PictureUploadModelResult UploadImageInfoToWeb(string hostUrl, object postData)
        {
            Dictionary<string, string> header = new Dictionary<string, string>();
            header.Add("token", GetSign());
            // Here hostUrl is the complete target URL, and no path is added.
            return HttpWebRequestHelper.Post<PictureUploadModelResult>(hostUrl, header, JsonNetHelper.SerializeObject(postData), 5000);
        }

        public static PictureUploadModelResult UploadImageInfoToWebV2(string channel, string action, object postData)
        {
            // channel is used only if no web client exists yet. action is resolved against that
            // client's base address.
            var clinet = GetVenusWebClient(channel);
            var result = Post(clinet.HttpClient, action, JsonNetHelper.SerializeObject(postData), "application/json;charset=utf-8");
            // Post throws on a non-success status, and nothing here catches it.
            return JsonNetHelper.DeserializeObject<PictureUploadModelResult>(result);
        }

        /// <summary>
        /// 上传图片式检视状态
        /// </summary>
        /// <param name="hostUrl"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        public static PictureUploadModelResult UploadFileStatusToWeb(string hostUrl, object postData)
        {
            Dictionary<string, string> header = new Dictionary<string, string>();
            header.Add("token", GetSign());
            return HttpWebRequestHelper.Post<PictureUploadModelResult>(hostUrl, header, JsonNetHelper.SerializeObject(postData), 5000);
        }

        /// <summary>
        /// 获取分拣线信息
        /// </summary>
        /// <param name="siteCode"></param>
        /// <returns></returns>
        public static List<DRARELORBasicVO> GetSortingLine(string siteCode)
        {
            List<DRARELORBasicVO> vo = null;
            string url = $"api/v1/basic_select/list_line?siteCode={siteCode}";
            // Get throws on a non-success status, and that exception reaches the caller.
            SortingLineModel result = JsonNetHelper.DeserializeObject<SortingLineModel>(Get(url));
            if (result.IsNotNull() && result.Status && result.result.IsNotNull())
            {
                vo = new List<DRARELORBasicVO>();
                foreach (var item in result.result)
                {
                    // The display label is code, a dash, and the name shortened by Cut(7), with
                    // "。" added when the name is longer than 7 characters. For example, code "L01"
                    // with a 10-character name gets the shortened name plus "。".
                    vo.Add(new DRARELORBasicVO(item.LineCode, item.LineCode + "-" + item.LineName?.Cut(7) + (item.LineName?.Length > 7 ? "。" : "")));
                }
            }
            else if (result.IsNull() || result.Status == false)
            {
                throw new Exception(result?.Message);
            }
            return vo;
        }

        /// <summary>
        /// 获取实名状态（不抛异常）
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static CommonRealNameModel GetRealName_NoException(string billCode)
        {
            try
            {
                return GetRealName(billCode);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                Exception trueEx = CommonTools.GetTrueException(ex);
                return new CommonRealNameModel() { Status = false, Msg = "网络请求超时[19068]，请稍后再试" + trueEx?.Message };
            }
        }

        /// <summary>
        /// 字典检索信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static CommonModel GetDictionaryInfo(string key)
        {
            var url = $"api/v1/mobile/sys_dict_sel?dataKey={key}";
            VenusBaseModel<DictionaryInfoModel> dictModel = new VenusBaseModel<DictionaryInfoModel>();
            try
            {
                string result = Get(url);
                // The pre-built model on the line above is replaced here. It only survives if Get
                // throws, and in that case the catch replaces it anyway.
                dictModel = JsonNetHelper.DeserializeObject<VenusBaseModel<DictionaryInfoModel>>(result);
                if (dictModel == null)
                {
                    XTrace.WriteLine($"{key}取字典，result:{result}");
                    //请求失败或超时
                    return new CommonModel() { Status = false, Msg = "d[19069]" };
                }

                //statusCode:必传,200-成功；400-失败；403-权限认证失败；500-异常；
                //message:必传,返回信息描述,成功返回：请求成功
                if (dictModel.status == false)
                {
                    XTrace.WriteLine($"dict_" + key + "--" + result);
                    return new CommonModel() { Status = false, Msg = dictModel.statusCode + "-" + dictModel.message };
                }

                if (dictModel.result == null)
                {
                    XTrace.WriteLine($"dict_" + key + "--" + result);
                    return new CommonModel() { Status = false, Msg = "网络请求超时[19070]，请稍后再试" };
                }
            }
            catch (Exception ex)
            {
                // Any exception here, including a non-success HTTP status from Get or a parse
                // error, becomes a Status true result with Code "-10000" and Name "请稍后重试". Callers
                // must check Code to detect this case; GetDictionaryInfo_NoException does not see
                // these exceptions.
                dictModel = new VenusBaseModel<DictionaryInfoModel>
                {
                    result = new DictionaryInfoModel
                    {
                        dataCode = "-10000",
                        remark = "请稍后重试"
                    }
                };
                XTrace.WriteLine($"dict_{ex}");
            }

            // Every path that reaches this line has a non-null result, either from the checks
            // above or from the catch.
            return new CommonModel() { Status = true, Name = dictModel.result.remark ?? "", Code = dictModel.result.dataCode ?? "" };
        }

        public static CommonModel GetDictionaryInfo(string hostUrl, string key)
        {
            try
            {
                var url = $"api/v1/mobile/sys_dict_sel?dataKey={key}";
                Dictionary<string, string> header = new Dictionary<string, string>();
                header.Add("token", GetSign());
                // hostUrl is joined directly to a path with no leading slash, so hostUrl must end
                // with "/". The timeout argument is 5 * 100, which is 500 in the helper's unit.
                var dictModel = HttpWebRequestHelper.Get<VenusBaseModel<DictionaryInfoModel>>(hostUrl + url, header, 5 * 100);
                if (dictModel == null)
                {
                    XTrace.WriteLine($"{key}取字典失败");
                    //请求失败或超时
                    return new CommonModel() { Status = false, Msg = "请求超时[19071]，请稍后重试" };
                }

                //statusCode:必传,200-成功；400-失败；403-权限认证失败；500-异常；
                //message:必传,返回信息描述,成功返回：请求成功
                if (dictModel.status == false)
                {
                    XTrace.WriteLine($"dict_" + key + "--" + JsonNetHelper.SerializeObject(dictModel));
                    return new CommonModel() { Status = false, Msg = dictModel.statusCode + "-" + dictModel.message };
                }

                if (dictModel.result == null)
                {
                    XTrace.WriteLine($"dict_" + key + "，请联系IT处理");
                    return new CommonModel() { Status = false, Msg = "网络请求超时[19072]，请稍后再试" };
                }

                return new CommonModel() { Status = true, Code = dictModel.result.dataCode ?? "", Name = dictModel.result.remark ?? "" };
            }
            catch (Exception ex)
            {
                XTrace.WriteLine($"dict_{ex}");
            }

            // Returned only after a logged exception, so callers of this overload must handle null
            // as well as Status false.
            return null;
        }

        /// <summary>
        /// 七折开关查询
        /// </summary>
        /// <param name="dict"></param>
        /// <returns></returns>
        public static bool DictionaryOfSwitch(string dict)
        {
            // The default is true. Only a successful lookup whose Name parses as a bool changes
            // it. For example, "False" gives false, while the "请稍后重试" fallback from
            // GetDictionaryInfo and any failed lookup leave it true.
            bool result = true;
            CommonModel _CModel = GetDictionaryInfo_NoException(dict);
            if (_CModel.Status && _CModel.Name.IsNotNull())
            {
                if (bool.TryParse(_CModel.Name, out bool tempB))
                {
                    result = tempB;
                }
            }

            return result;
        }

        /// <summary>
        /// 字典检索信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static CommonModel GetDictionaryInfo_NoException(string key)
        {
            try
            {
                return GetDictionaryInfo(key);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                Exception trueEx = CommonTools.GetTrueException(ex);
                return new CommonModel() { Status = false, Msg = "网络请求超时[19073]，请稍后再试" + trueEx?.Message };
            }
        }

        public static CommonModel GetDictionaryInfo_NoException(string key, string hostUrl)
        {
            try
            {
                return GetDictionaryInfo(key, hostUrl);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                Exception trueEx = CommonTools.GetTrueException(ex);
                return new CommonModel() { Status = false, Msg = "网络请求超时[19074]，请稍后再试" + trueEx?.Message };
            }
        }

        /// <summary>
        /// 获取系统菜单配置
        /// </summary>
        /// <returns></returns>
        public static VenusConfigMenuResponse GetSystemMenus(string siteCode)
        {
            var urlRes = $"api/v1/new_app/menu/system_menus/list";
            var urlParam = $"siteCode={siteCode}";
            string url = $"{urlRes}?{urlParam}";
            XTrace.WriteLine($"url={url}");

            try
            {
                string result = Get(url);
                VenusConfigMenuResponse resp = JsonNetHelper.DeserializeObject<VenusConfigMenuResponse>(result);
                // A response counts as valid only when Result and its Menus are both non-null.
                // Otherwise the server's content is dropped and replaced by a failed model.
                if (resp == null || resp.Result == null || resp.Result.Menus == null)
                {
                    XTrace.WriteLine($"get system rule sitecode={siteCode},result={result}");
                    //请求失败或超时
                    return new VenusConfigMenuResponse() { Status = false, Msg = "请求超市" };
                }
                return resp;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                Exception trueEx = CommonTools.GetTrueException(ex);
                return new VenusConfigMenuResponse() { Status = false, Msg = "网络请求超时[19075]，请稍后再试" + trueEx?.Message };
            }
        }

        /// <summary>
        /// 异形件新目的地检索接口
        /// </summary>
        /// <param name="siteCode"></param>
        /// <param name="billCode"></param>
        /// <param name="class"></param>
        /// <returns></returns>
        public static CommonModel GetNewTargetSite(string siteCode, string billCode, string @class)
        {
            // @class escapes the C# keyword so it can be used as the parameter name. Its value
            // goes into the query as "class".
            string url = $"api/v1/mobile/site_jump_sel?siteCode={siteCode}&billCode={billCode}&class={@class}";
            string result = Get(url);

            //通过页面返回的json结构字符串转化成对应的类型结构
            VenusBaseModel<NewAutoTargetSiteModel> result2 = JsonNetHelper.DeserializeObject<VenusBaseModel<NewAutoTargetSiteModel>>(result);
            if (result2 == null)
            {
                XTrace.WriteLine($"异形件新目的地查询【网点揽收反馈接口结果转对象失败】siteCode={siteCode}---billCode={billCode}---{result}");
                return new CommonModel { Status = false, Msg = "网络请求超时[19076]，请稍后再试" };
            }

            //检查result对象中status是否为真值
            if (result2.status == false)
            {
                XTrace.WriteLine($"异形件新目的地查询【网点揽收反馈调用失败】siteCode={siteCode}---billCode={billCode}---{result}");
                return new CommonModel { Status = false, Msg = result2.statusCode + "-" + result2.message };
            }

            //校验目的地代码 or目的地名称非空
            if (result2.result == null)
            {
                XTrace.WriteLine($"异形件新目的地查询【网点揽收反馈调用成功,目的网点为空】siteCode={siteCode}---billCode={billCode}---{result}");
                return new CommonModel { Status = false, Msg = "网络请求超时[19077]，请稍后再试" };//如果提示，请结合现场接口监控反馈给后台接口开发人员
            }

            // Both the end center code and name are required. A result with either one missing is
            // reported as 19078.
            if (result2.result.endCenterCode.IsNullOrEmpty() || result2.result.endCenterName.IsNullOrEmpty())
            {
                XTrace.WriteLine($"异形件新目的地查询【网点揽收反馈调用成功,目的网点为空】siteCode={siteCode}---billCode={billCode}---{result}");
                return new CommonModel { Status = false, Msg = "网络请求超时[19078]，请稍后再试" };
            }

            return new CommonModel
            {
                Status = true,
                Code = result2.result.endCenterCode,
                Name = result2.result.endCenterName
            };
        }
        /// <summary>
        /// 获取目的地(不抛出异常)
        /// </summary>
        /// <param name="siteCode"></param>
        /// <param name="billCode"></param>
        /// <param name="class"></param>
        /// <returns></returns>
        public static CommonModel GetNewTargetSite_NoException(string siteCode, string billCode, string @class)
        {
            try
            {
                return GetNewTargetSite(siteCode, billCode, @class);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                Exception trueEx = CommonTools.GetTrueException(ex);
                return new CommonModel() { Status = false, Msg = "网络请求超时[19079]，请稍后再试" + trueEx?.Message };
            }
        }
        /// <summary>
        /// 获取特殊需求的configure
        /// </summary>
        /// <param name="siteCode"></param>
        /// <param name="deviceCode"></param>
        /// <param name="checkType">01:揽件1.0==11:漏扫拦截</param>
        /// <returns></returns>
        public static bool GetSpecialConfig(string siteCode, string deviceCode, int checkType)
        {
            var url = $"api/v1/mobile/jnoc/configure";
            // The key joins the three inputs with dashes. For example, site "S01", device "D02"
            // and checkType 11 give "S01-D02-11".
            var cacheKey = string.Format("{0}-{1}-{2}", siteCode, deviceCode, checkType);
            bool? cacheResult = MemorycacheHelper.GetValue<bool?>(cacheKey);
            // A cached value, either true or false, is returned without sending any request.
            if (cacheResult.HasValue)
            {
                return cacheResult.Value;
            }

            var reqstr = JsonNetHelper.SerializeObject(new
            {
                siteCode = siteCode,
                deviceCode = deviceCode,
                checkType = checkType
            });
            VenusBaseModel<string> result = null;
            bool jnoc = false;
            try
            {
                // Exceptions are logged and swallowed so that a failed request still reaches the
                // caching step below with jnoc false.
                result = JsonNetHelper.DeserializeObject<VenusBaseModel<string>>(Post(url, reqstr, "application/json;charset=utf-8"));
            }
            catch (Exception e)
            {
                XTrace.WriteLine($"揽件拦截单号校验-{e}--req={reqstr}");
            }

            // A null or failed response leaves jnoc false. The extra log line tells a missing
            // response apart from status false.
            if (result == null || result.status == false)
            {
                XTrace.WriteLine($"揽件拦截单号校验--req={reqstr}");
                if (result == null)
                {
                    XTrace.WriteLine($"揽件拦截单号校验network:req={reqstr}");
                }
            }
            else
            {
                if (result.result.IsNotNull())
                {
                    // Only strings that bool.TryParse accepts, "true" or "false" in any letter
                    // case, change jnoc. Any other result stays false.
                    if (bool.TryParse(result.result, out bool temp))
                    {
                        jnoc = temp;
                    }
                }
            }

            // Failures are cached as false too, so later calls with the same key return false
            // without a new request while the entry lives. null is passed as MemorycacheHelper's
            // expiry argument.
            MemorycacheHelper.Set<bool?>(cacheKey, jnoc, null);
            return jnoc;
        }

        #region 共用-private

        /// <summary>
        /// GET请求
        /// </summary>
        /// <param name="urlRes"></param>
        /// <returns></returns>
        private static string Get(string urlRes)
        {
            string sign = GetSign();
            HttpClient client = Client.HttpClient;
            // The token goes on the client's default headers. Clearing them first leaves exactly
            // one token, with nothing left over from an earlier call.
            client.DefaultRequestHeaders.Clear();
            client.DefaultRequestHeaders.Add("token", sign);
            // Task.Run plus .Result blocks the caller until the response arrives, and runs the
            // async call on a pool thread instead of the caller's context. Failures here come out
            // wrapped in an AggregateException.
            HttpResponseMessage resMsg = Task.Run(() => client.GetForCostAsync(urlRes)).Result;
            // A non-2xx status throws HttpRequestException, which the _NoException wrappers
            // convert into numbered messages.
            resMsg.EnsureSuccessStatusCode();
            return Task.Run(() => resMsg.Content.ReadAsStringAsync()).Result;
        }

        /// <summary>
        /// POST请求
        /// </summary>
        /// <param name="urlRes"></param>
        /// <returns></returns>
        private static string Post(string urlRes, string reqData,
            string contentType = "application/json")
        {
            HttpClient client = Client.HttpClient;
            // Clearing removes a token that Get may have left in the default headers. This
            // overload puts the token on the content headers instead.
            client.DefaultRequestHeaders.Clear();
            string sign = GetSign();
            StringContent content = new StringContent(reqData);
            // The content type string is parsed into a header value. Every caller shown passes
            // "application/json;charset=utf-8", not the default.
            content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(contentType);
            content.Headers.Add("token", sign);
            HttpResponseMessage resMsg = Task.Run(() => client.PostForCostAsync(urlRes, content)).Result;
            resMsg.EnsureSuccessStatusCode();
            return Task.Run(() => resMsg.Content.ReadAsStringAsync()).Result;
        }

        /// <summary>
        /// POST请求
        /// </summary>
        /// <param name="reqData"></param>
        /// <returns></returns>
        private static string Post(HttpClient client, string urlRes, string reqData,
            string contentType = "application/json")
        {
            // Same steps as the other Post, but on the client passed in. UploadImageInfoToWebV2
            // uses it with WebClient.
            client.DefaultRequestHeaders.Clear();
            string sign = GetSign();
            StringContent content = new StringContent(reqData);
            content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(contentType);
            content.Headers.Add("token", sign);
            HttpResponseMessage resMsg = Task.Run(() => client.PostForCostAsync(urlRes, content)).Result;
            resMsg.EnsureSuccessStatusCode();
            return Task.Run(() => resMsg.Content.ReadAsStringAsync()).Result;
        }

        /// <summary>
        /// 自行加密
        /// </summary>
        /// <returns></returns>
        private static string GetSign()
        {
            // A new provider is created for each token and loaded with the XML public key from
            // publicKey.
            RSACryptoServiceProvider r = new RSACryptoServiceProvider();
            r.FromXmlString(publicKey);
            // DateTime.Millisecond is only the millisecond part of the current time, 0 to 999. For
            // example, at 10:15:42.347 the text "347" is encrypted.
            Int32 millisecond = DateTime.Now.Millisecond;
            // false selects PKCS#1 v1.5 padding instead of OAEP. That padding is random, so two
            // tokens made in the same millisecond still differ. The ciphertext is returned as
            // Base64.
            return (r.Encrypt(millisecond.ToString().GetBytes(), false)).ToBase64();
        }

        #endregion
    }
}
