/*
 * Loads and caches the settings an image-upload client needs, and posts batches of picture records
 * to a recognition service. Construction runs LoadSetting, which takes the site settings either
 * from a scanning-client folder next to this application or from local config. InitUploadSetting
 * then fills in and saves the upload setting, using channel lookups alone or adding a remote
 * service list. Channel must be set by LoadSetting before GetVenusUrl, PictureUpload or
 * GetDRARELORRegex can resolve addresses. The singleton and the regex rules live in static fields
 * guarded by one shared lock, and upload requests carry a Base64 MD5 signature of their JSON body.
 */
namespace DRARELOR.Scan.Client.Services.PictureUpload
{
    using Setting = DRARELOR.Scan.Client.Setting;
    using NewLife;
    using NewLife.Log;
    using NewLife.Serialization;
    using NewLife.Xml;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DRARELOR.Scan.ClientData.AppServices;
    using DRARELOR.Scan.ClientData.Common;
    using DRARELOR.Scan.ClientData.Common.Enums;
    using DRARELOR.Scan.ClientData.Models;
    using DRARELOR.Scan.ClientData.Models.PictureUpload;
    using DRARELOR.Scan.ClientData.Utilities;
    using DRARELOR.Scan.Models;

    public class PictureUploadService : IPictureUploadService
    {
        /// <summary>
        /// Starts from the shared CurrentConfig; LoadSetting and InitUploadSetting replace it with
        /// the saved result.
        /// </summary>
        private PictureUploadSetting _uploadSetting = PictureUploadSetting.CurrentConfig;
        private Setting _drarelorClientSetting;
        /// <summary>
        /// Static state shared by every instance: the singleton, the regex rules built once per
        /// process, and the one lock object that guards both.
        /// </summary>
        private static PictureUploadService instance = null;
        private static DRARELORRegexVO currentRegex = null;
        private static object i_locks = new object();
        private string _channel;
        private PictureBarCodeFtpVO _hkHackFtpInfo;
        private bool _sendHkHackFtpInfo;

        public PictureUploadSetting UploadSetting
        {
            get
            {
                return _uploadSetting;
            }
            set
            {
                _uploadSetting = value;
            }
        }

        public Setting DrarelorClientSetting
        {
            get
            {
                return _drarelorClientSetting;
            }
            set
            {
                _drarelorClientSetting = value;
            }
        }

        protected string Channel
        {
            get
            {
                return _channel;
            }
            set
            {
                _channel = value;
            }
        }

        public PictureBarCodeFtpVO HkHackFtpInfo
        {
            get
            {
                return _hkHackFtpInfo;
            }

            set
            {
                _hkHackFtpInfo = value;
            }
        }

        public bool SendHkHackFtpInfo
        {
            get
            {
                return _sendHkHackFtpInfo;
            }

            set
            {
                _sendHkHackFtpInfo = value;
            }
        }

        /// <summary>
        /// 获取单例对象
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="loadRemote"></param>
        /// <returns></returns>
        public static PictureUploadService Instance(string channel, bool loadRemote = false)
        {
            // Double-checked locking: only the first call builds the instance, so the channel and
            // loadRemote of later calls are ignored. This path never sets isDrarelorSCanClient, so
            // the singleton always reads local settings.
            if (instance == null)
            {
                lock (i_locks)
                {
                    if (instance == null)
                    {
                        instance = new PictureUploadService(channel, loadRemote);
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="loadRemote"></param>
        public PictureUploadService(string channel, bool loadRemote = false, bool isDrarelorSCanClient = false)
        {
            // All loading happens here, so exceptions from LoadSiteSetting or InitUploadSetting
            // escape the constructor and no instance is returned.
            LoadSetting(channel, loadRemote, isDrarelorSCanClient);
        }

        /// <summary>
        /// 加载配置
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="loadRemote"></param>
        public void LoadSetting(string channel, bool loadRemote = false, bool isDrarelorSCanClient = false)
        {
            // Set first because InitUploadSetting and the URL helpers derive service addresses
            // from Channel.
            Channel = channel;
            if (isDrarelorSCanClient)
            {
                //扫描终端获取终端配置
                LoadSiteSetting();
            }
            else
            {
                //其他终端读取配置
                DrarelorClientSetting = new Setting();
                // GetLocalConfig supplies the object actually kept; the new Setting above only
                // serves to call it.
                DrarelorClientSetting = DrarelorClientSetting.GetLocalConfig();
                UploadSetting = PictureUploadSetting.CurrentConfig;
            }
            //初始化图片配置
            InitUploadSetting(loadRemote);
            // Both log folders are trimmed on every load, with the same numeric argument.
            ClearLogTools.ClearLog(XTrace.LogPath, 30000);
            ClearLogTools.ClearLog(XLogHelper.logDir, 30000);
        }

        /// <summary>
        /// 获取最新的正则
        /// </summary>
        /// <returns></returns>
        public DRARELORRegexVO GetDRARELORRegex()
        {
            // Fast path without taking the lock once the rules exist.
            if (Extensions.IsNotNull(currentRegex))
            {
                return currentRegex;
            }

            lock (i_locks)
            {
                // Checked again inside the lock so that only one thread builds and fetches the
                // rules.
                if (Extensions.IsNotNull(currentRegex))
                {
                    return currentRegex;
                }
                // These defaults stay in force for any rule the remote list lacks or leaves empty.
                // For example, CarBillRule accepts "AB1234567890" (two letters, ten digits).
                // ElecBill needs ten characters that start with a letter and contain at least one
                // digit, so "A123456789" matches and "ABCDEFGHIJ" does not.
                DRARELORRegexVO regex = new DRARELORRegexVO()
                {
                    AllBillRule = @"[A-Za-z0-9]{12,15}|[A-Za-z0-9]{18}",
                    BagBill = @"[A-Za-z0-9]{10,15}",
                    CarBillRule = @"^[A-Za-z]{2}\d{10}$",
                    ElecBill = @"^[A-Za-z](?=.*[0-9])[0-9A-Za-z]{9}$",
                    ElecBagBill = "",
                    GoodsPay = "",
                    LocalCompanyPattern = @"(743713504154|743713504153|893713504152|543713504151)|(767713504159|767713504158|767713504157|767713504156)|(723713504155|763713504153|553713504151)",
                };
                // Only PDANORMAL, BAGNORMAL and VIOLATIONELEC can override defaults, mapping to
                // AllBillRule, BagBill and ElecBill; the other rules always keep the values above.
                try
                {
                    List<RegularDetail> regulars = VenusService.GetVenusRegulars(GetVenusUrl());
                    if (Extensions.IsNotNull(regulars))
                    {
                        // With duplicate names, FirstOrDefault takes the first entry in the list.
                        var allBill = regulars.FirstOrDefault(item => item.Name == "PDANORMAL");
                        if (Extensions.IsNotNull(allBill) && Extensions.IsNotNull(allBill.Content))
                        {
                            regex.AllBillRule = allBill.Content;
                        }

                        allBill = regulars.FirstOrDefault(item => item.Name == "BAGNORMAL");
                        if (Extensions.IsNotNull(allBill) && Extensions.IsNotNull(allBill.Content))
                        {
                            regex.BagBill = allBill.Content;
                        }
                        allBill = regulars.FirstOrDefault(item => item.Name == "VIOLATIONELEC");
                        if (Extensions.IsNotNull(allBill) && Extensions.IsNotNull(allBill.Content))
                        {
                            regex.ElecBill = allBill.Content;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed fetch is only logged, and the defaults are still cached below, so
                    // this process never tries the fetch again.
                    XLogHelper.WriteLine(ex.Message, LogLevelEnum.Info);
                }
                currentRegex = regex;
                return currentRegex;
            }
        }

        /// <summary>
        /// 获取终端正则
        /// </summary>
        /// <returns></returns>
        public DRARELORRegexVO GetDRARELORRegexConfig()
        {
            // Unlike GetDRARELORRegex, nothing is cached: each call asks a service again, and null
            // is the result of every failure.
            DRARELORRegexVO regex = null;
            try
            {
                ServiceItem[] configService = UploadSetting.Services;
                List<string> service = null;
                if (Extensions.IsNotNull(configService))
                {
                    // Entries without an address are dropped; if Services is null, the null list
                    // goes straight to GetRandomService.
                    service = configService.Where(item => Extensions.IsNotNull(item.Address)).Select(item => item.Address).ToList();
                }

                // Picks one address from the configured services; when none is found, the method
                // logs and returns null.
                string baseUrl = ChannelTools.GetRandomService(service);
                if (Extensions.IsNull(baseUrl))
                {
                    XTrace.WriteLine("获取基础服务地址失败");
                    return regex;
                }

                regex = BaseDataSyncService.GetRegexDtoSync(baseUrl);
            }
            catch (Exception ex)
            {
                XTrace.WriteLine("GetDRARELORRegexConfig出错：" + ex.ToString());
            }
            return regex;
        }

        /// <summary>
        /// 图片识别上传
        /// </summary>
        /// <param name="pictureUploadModels"></param>
        /// <returns></returns>
        public List<PictureUploadResultDetail> PictureUpload(List<PictureUploadModel> pictureUploadModels)
        {
            List<PictureUploadResultDetail> detailResults = null;

            // The service address is checked before the input, so a missing address returns null
            // even for a valid batch.
            string url = GetVenusUrl();
            if (Extensions.IsNull(url))
            {
                XTrace.WriteLine("Venus服务为空");
                return detailResults;
            }

            // A null or empty batch gives null rather than an empty list; callers get null for
            // every failure path.
            if (Extensions.IsNull(pictureUploadModels) || pictureUploadModels.Count == 0)
            {
                XTrace.WriteLine("上传参数错误");
                return detailResults;
            }

            try
            {
                // The signature is computed over this exact string, and the same string is posted,
                // so both must come from this one serialization.
                string reqData = JsonNetHelper.SerializeObject(pictureUploadModels);
                Dictionary<string, string> requestHeader = new Dictionary<string, string>()
                {
                    { "Sign",GetSign(reqData) }
                };

                // The 5000 argument is passed to the helper with the request. A null response
                // would throw on the status check and end up in the catch below.
                PictureUploadModelResult uploadResult = HttpWebRequestHelper.Post<PictureUploadModelResult>(url + "picture/imagerecognizeout", requestHeader, reqData, 5000);
                if (!uploadResult.status)
                {
                    XTrace.WriteLine("图片上传失败" + JsonConvert.SerializeObject(uploadResult));
                }
                else
                {
                    // Every record gets the same overall status (true here); no per-record outcome
                    // is read from the response.
                    detailResults = ConvertResultDetail(uploadResult.status, pictureUploadModels);
                }
            }
            catch (Exception ex)
            {
                // The whole request payload is written to the log along with the exception.
                XTrace.WriteLine("图片上传调用识别失败:" + JsonConvert.SerializeObject(pictureUploadModels) + "," + ex.ToString());
            }
            return detailResults;
        }

        /// <summary>
        /// 从扫描终端获取配置文件
        /// </summary>
        private void LoadSiteSetting()
        {
              string refreshToken = "";
            // The scanning client's settings are read before the local file is deleted, so the
            // delete cannot affect the source.
            DrarelorClientSetting = GetScanClientSetting();
            //先删除本地文件
            string configFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DRARELORScanClient.Core.CfgConst.settingFileName);
            // The local file is deleted whether or not the read succeeded; delete failures are
            // swallowed.
            if (System.IO.File.Exists(configFile))
            {
                try
                {
                    System.IO.File.Delete(configFile);
                }
                catch { }
            }

            // Throws when the settings, SiteCode or DeviceKey are missing; by then the local file
            // has already been removed.
            if (Extensions.IsNull(DrarelorClientSetting) || Extensions.IsNull(DrarelorClientSetting.SiteCode) || Extensions.IsNull(DrarelorClientSetting.DeviceKey))
            {
                throw new Exception("未获取到ZTO扫描客户端工具中的配置");
            }

            //缓存配置
            DrarelorClientSetting.ConfigFile = configFile;
            DrarelorClientSetting.RefershToken = refreshToken;
            DrarelorClientSetting.Save();
        }

        private void InitUploadSetting(bool loadRemote)
        {
            try
            {
                //初始化配置文件
                PictureUploadSetting setting = PictureUploadSetting.CurrentConfig;

                // When no assembly info is available, appCode and version stay empty strings.
                var asemblyInfo = PictureUploadSetting.GetAssembly();
                string appCode = "";
                string version = "";

                if (asemblyInfo != null)
                {
                    appCode = asemblyInfo.Name + ":" + asemblyInfo.Version;
                    version = asemblyInfo.FileVersion;
                }

                ServiceRequest requestData = new ServiceRequest()
                {
                    Version = version,
                    Channel = ChannelTools.GetUrl(Channel)
                };

                // Local mode leaves Services as they already are in CurrentConfig and only
                // refreshes version and channel-derived URLs.
                if (!loadRemote)
                {
                    setting.Version = requestData.Version;
                    setting.VenusService = ChannelTools.GetVenusUrl(Channel);
                    setting.CDNService = ChannelTools.GetCDNUrl(Channel);
                    UploadSetting = setting;
                    UploadSetting.Save();
                }
                else
                {
                    //加载远程配置
                    XLogHelper.LogDebug("获取配置信息参数：" + (requestData?.ToJson()));
                    
                    // The channel URL from ChannelTools.GetUrl goes into the query string, and
                    // appCode is passed as the second helper argument.
                    BaseCloudResponse<ServiceModel> result = HttpWebRequestHelper.Get<BaseCloudResponse<ServiceModel>>(string.Format("https://token.service.example/gettoken?sitecode={0}", requestData.Channel), appCode, null);
                    // Success needs a non-null result, Code 0 and a non-null Services array; an
                    // empty array is rejected separately just below.
                    if (Extensions.IsNotNull(result) && result.Code == 0 && Extensions.IsNotNull(result.Data) && Extensions.IsNotNull(result.Data.Services))
                    {
                        XLogHelper.LogDebug(result.ToJson());
                        ServiceItem[] serviceItem = result.Data.Services;
                        if (serviceItem.Length == 0)
                        {
                            string message = "未发现可用服务";
                            XTrace.WriteLine(message);
                            // This exception and the one below are caught by the outer handler and
                            // wrapped again, so their text appears nested in the final message.
                            throw new Exception(message);
                        }

                        setting.Services = serviceItem;
                        setting.Version = requestData.Version;
                        setting.VenusService = ChannelTools.GetVenusUrl(Channel);
                        setting.CDNService = ChannelTools.GetCDNUrl(Channel);
                        UploadSetting = setting;
                        UploadSetting.Save();
                        return;
                    }

                    string strMSGBox = "获取可用服务失败";
                    XTrace.WriteLine(strMSGBox);
                    throw new Exception(strMSGBox);
                }
            }
            catch (Exception ex)
            {
                string info = "初始化配置文件失败：" + ex.ToString();
                XTrace.WriteLine(info);
                // Every failure is rethrown as a new Exception whose message includes the full
                // ToString of the cause, stack trace included, and no inner exception is set.
                throw new Exception(info);
            }
        }

        public string GetVenusUrl()
        {
            // The configured value may hold several addresses separated by "|"; for "a|b" one of
            // the two is returned. An empty string means none is configured.
            string url = ChannelTools.GetVenusUrl(Channel);
            if (Extensions.IsNull(url))
            {
                return string.Empty;
            }
            return ChannelTools.GetRandomService( url.Split(new string[] { "|" }).ToList());
        }

        private string GetSign(string reqData)
        {
            // Appends a fixed suffix to the body, takes UTF-8 bytes, hashes them with MD5 into 16
            // bytes, and Base64-encodes them into a 24-character string.
            return IOHelper.ToBase64(SecurityHelper.MD5((reqData + "SIGN_SALT_PLACEHOLDER").GetBytes(System.Text.Encoding.UTF8)));
        }

        /// <summary>
        /// Produces one detail per input record, in input order, copying billCode and ext and
        /// applying the shared status.
        /// </summary>
        private List<PictureUploadResultDetail> ConvertResultDetail(bool status, List<PictureUploadModel> pictureUploadModels)
        {
            List<PictureUploadResultDetail> detailResults = null;
            if (Extensions.IsNull(pictureUploadModels) || pictureUploadModels.Count == 0)
            {
                return detailResults;
            }

            detailResults = new List<PictureUploadResultDetail>();
            foreach (var model in pictureUploadModels)
            {
                detailResults.Add(new PictureUploadResultDetail()
                {
                    billCode = model.billCode,
                    ext = model.ext,
                    status = status
                });
            }
            return detailResults;
        }

        /// <summary>
        /// 获取扫描终端ZTOScanClient配置文件值
        /// </summary>
        /// <returns></returns>
        private Setting GetScanClientSetting()
        {
            // Parent of the application folder; it is null when the application runs from a drive
            // root.
            System.IO.DirectoryInfo parentDir = new System.IO.DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent;
            if (parentDir == null)
            {
                return null;
            }
            // Expects the settings file in a DrarelorScanClient folder beside this application's
            // folder.
            string fileName = System.IO.Path.Combine(parentDir.FullName, "DrarelorScanClient\\Setting.config");
            if (Extensions.IsNull(fileName))
            {
                return null;
            }

            // Load fills the shared XmlConfig Current instance from the file, and that same shared
            // object is returned.
            Setting setting = XmlConfig<Setting>.Current;
            setting.Load(fileName);
            return setting;
        }
    }
}
