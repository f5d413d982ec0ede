/*
 * Uploads scanned parcel pictures to a CDN and then reports each resulting picture URL, with bill
 * and site details, to a web notification endpoint, collecting a per-picture success flag.
 * PictureUploadCDN drives the flow: for each picture it either skips the CDN for bill codes
 * matching the local-company pattern or calls UploadPicture, which signs a form-data POST, and
 * then calls UploadToVenus. The shared singleton keeps IsScanClientUpload, which selects the
 * big-picture (2) or small-picture (3) flag in both the notification and the heartbeat.
 * FileUploadHeartBeat separately reports how many files are waiting.
 */
using NewLife;
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.PictureUpload;
using DRARELOR.Scan.ClientData.Services.PictureUpload;

using Setting = DRARELOR.Scan.Client.Setting;

namespace DRARELOR.Scan.Client.Services.PictureUpload {
    /// <summary>
    /// 图片上传CDN服务
    /// </summary>
    public class PictureUploadCDNService : PictureUploadService, IPictureUploadCDNService {
        /// <summary>
        /// 获取实例化唯一对象
        /// </summary>
        private static PictureUploadCDNService instance = null;
        /// <summary>
        /// Guards the double-checked creation in Instance so that concurrent first callers build
        /// only one service.
        /// </summary>
        private static object i_locks = new object();

        /// <summary>
        /// Chooses big-picture reporting when true and small-picture reporting when false; it is
        /// set only by Instance on creation and by ReloadConfig.
        /// </summary>
        private bool IsScanClientUpload;

        /// <summary>
        /// Only the first call's arguments take effect; later calls return the existing object
        /// unchanged, so ReloadConfig is the way to switch channel or client type.
        /// </summary>
        public static PictureUploadCDNService Instance(string channel, bool isScanClientUpload) {
            if (instance == null) {
                lock (i_locks) {
                    if (instance == null) {
                        var created = new PictureUploadCDNService(channel, isScanClientUpload);
                        // The constructor hands the flag only to the base settings loader, so the
                        // field used by this class must be set here as well.
                        created.IsScanClientUpload = isScanClientUpload;
                        instance = created;
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// 构造函数，用于初始化设置
        /// bool isDrarelorSCanClient表示接收图片者，是通过快件终端上报过来
        /// true 表示快件终端(存储在Setting里面的)；false 表示是企业手持机(存储在PrivateSetting里面)
        /// </summary>
        /// <param name="isDrarelorSCanClient"></param>
        public PictureUploadCDNService(string channel, bool isDrarelorSCanClient) : base(channel, false, isDrarelorSCanClient) {

        }

        /// <summary>
        /// 重新加载配置
        /// </summary>
        public void ReloadConfig(string channel, bool isDrarelorSCanClient) {
            // Reloads the base settings first and then updates the flag, keeping both in step.
            LoadSetting(channel, false, isDrarelorSCanClient);
            IsScanClientUpload = isDrarelorSCanClient;
        }

        #region 上传图片以及转发URL

        /// <summary>
        /// 上传图片到CDN并推送结果
        /// </summary>
        /// <param name="pictureUploadModels">图片信息集合</param>
        public List<PictureUploadResultDetail> PictureUploadCDN(List<PictureUploadModel> pictureUploadModels) {
            // Stays null for null or empty input, so callers must handle a null list as well as an
            // empty one.
            List<PictureUploadResultDetail> listResult = null;
            try {
                if (pictureUploadModels.IsNull() || pictureUploadModels.Count == 0) {
                    return listResult;
                }
                listResult = new List<PictureUploadResultDetail>();
                // Items with no DeviceSN are skipped silently and get no entry in the returned
                // list.
                foreach (PictureUploadModel item in pictureUploadModels) {
                    if (!item.DeviceSN.IsNull()) {
                        PictureUploadPDARequest request = new PictureUploadPDARequest {
                            billCode = item.billCode,
                            source = item.source,
                            siteId = item.siteId,
                            siteCode = item.siteCode,
                            manCode = item.manCode,
                            picId = item.picId,
                            fileFullName = item.fileFullName,
                            DeviceSN = item.DeviceSN,
                            ext = item.ext,
                            picSuffix = System.IO.Path.GetExtension(item.fileFullName),
                            fileBuffer = item.fileBuffer,
                            orignalFileLength = item.orignalFileLength
                        };

                        PictureUploadResultDetail pictureUploadResultDetail = new PictureUploadResultDetail() {
                            billCode = request.billCode,
                            ext = request.ext,
                            fileFullName = request.fileFullName,
                            orignalFileFullName = item.orignalFileFullName,
                            status = true
                        };

                        // The detail is added before any checks, so later failures only flip its
                        // status and the entry still appears in the result.
                        listResult.Add(pictureUploadResultDetail);
                        if (!File.Exists(request.fileFullName)) {
                            pictureUploadResultDetail.status = false;
                            continue;
                        }

                        var drareLorRegexVO = GetDRARELORRegex();

                        //快递员本地快递公司识别单号
                        if (drareLorRegexVO.LocalCompanyPattern.IsNotNull() && (Regex.Match(request.billCode, drareLorRegexVO.LocalCompanyPattern)).Success) {
                            request.picUrl = "architecture";
                            pictureUploadResultDetail.status = UploadToVenus(request);
                            pictureUploadResultDetail.isPatternCompany = true;
                            continue;
                        }


                        // Blocks on the async upload, so each picture is uploaded and reported one
                        // after another.
                        var uploadResult = UploadPicture(request).Result;
                        if (uploadResult.IsNotNull() && uploadResult.IsForbidden) {
                            pictureUploadResultDetail.status = false;
                            // A 403 from the CDN stops the whole batch: this item is marked failed
                            // and the remaining items get no result entries.
                            break;
                        }
                        // A missing result or empty ImageUrl covers the cases where UploadPicture
                        // returned early or the CDN reported failure.
                        if (uploadResult.IsNull() || uploadResult.ImageUrl.IsNull()) {
                            pictureUploadResultDetail.status = false;
                            continue;
                        }

                        request.picUrl = uploadResult.ImageUrl;
                        pictureUploadResultDetail.status = UploadToVenus(request);
                        if (pictureUploadResultDetail.status) {
                            XTrace.WriteLine("图片上传" + pictureUploadResultDetail.billCode + ",可能是父对象创建者 " + request.DeviceSN + "并没有创建该快件的状态。");
                        }
                        else {
                            XTrace.WriteLine("图片上传" + pictureUploadResultDetail.billCode + ",广播通知可能失败");
                        }
                    }
                }
            }
            catch (Exception e) {
                // Any unexpected error ends the loop, and the list returned holds only the entries
                // added so far.
                XTrace.WriteLine(string.Format("上传图片报错:{0}", e));
            }
            return listResult;
        }

        /// <summary>
        /// 图片上传成功，调用WEB通知消息接口，反馈前端该结果  返回状态
        /// </summary>
        /// <param name="item"></param>
        public bool UploadToVenus(PictureUploadPDARequest item) {
            if (item.IsNull()) {
                return false;
            }

            try {

                // The file's creation time, not its write time, is what is sent as createTime in
                // milliseconds.
                DateTime lastWriteTime = File.GetCreationTime(item.fileFullName);

                string uri = ChannelTools.GetVenusWebUrl(this.Channel) + "/api/scaninfo/ScanData/UploadImageInfoToWebV2";

                // Fields come from the request, except the source type and flag, which depend on
                // IsScanClientUpload: true gives "PDA-BigPicture" and 2, false gives
                // "PDA-SmallPicture" and 3.
                var imageInfo = new {
                    uploadPersonId = item.DeviceSN,
                    createBy = item.DeviceSN,
                    source = item.source,
                    sourceType = IsScanClientUpload ? "PDA-BigPicture" : "PDA-SmallPicture",
                    smallOrBigPicFlag = IsScanClientUpload ? 2 : 3,
                    billCode = item.billCode,
                    type = item.picSuffix,
                    imgType = item.imgType,
                    url = item.picUrl,
                    manCode = item.manCode,
                    siteCode = item.siteCode,
                    siteId = item.siteId,
                    createTime = GetTimeStampMilliSeconds(lastWriteTime),
                    programVersion = this.UploadSetting.Version,
                    remark = Path.GetFileName(item.fileFullName),
                    fileFullName = item.fileFullName,
                    orignalFileLength = item.orignalFileLength
                };

                PictureUploadModelResult result = VenusService.UploadImageInfoToWebV2(this.Channel, "UploadImageInfoToWebV2", imageInfo);
                if (result.IsNotNull()) {
                    if (result.status == false && result.message.IsNotNull()) {
                        XTrace.WriteLine($"UploadToVenus 上传图片出错{item.billCode}：" + result.message);
                    }
                    // The endpoint's own status is returned; a null result or an exception falls
                    // through to false.
                    return result.status;
                }
            }
            catch (Exception ex) {
                XTrace.WriteException(ex);
            }
            return false;
        }
        #endregion

        #region Setting获取文件是否上传开关和是否上传数量控制，上传文件CDN
        /// <summary>
        /// Setting获取文件是否上传开关和是否上传数量控制，上传文件CDN
        /// </summary>
        /// <param name="item">图片上传请求</param>
        public async Task<PictureUploadFSResult> UploadPicture(PictureUploadPDARequest item) {
            // Starts empty, so every early return leaves ImageUrl null and IsForbidden false,
            // which the caller treats as an ordinary failure.
            PictureUploadFSResult result = new PictureUploadFSResult();
            try {
                if (item.IsNull()) {
                    return result;
                }

                // A missing file or an empty buffer counts as damaged: the file is deleted if it
                // still exists, and any error during deletion is ignored.
                if (!File.Exists(item.fileFullName) || item.fileBuffer.IsNull() || item.fileBuffer.Length == 0) {
                    XTrace.WriteLine("运单：" + item.billCode + ",文件本身损坏或找不到相应文件。");
                    try {
                        if (File.Exists(item.fileFullName)) {
                            File.Delete(item.fileFullName);
                        }
                    }
                    catch {
                    }
                    return result;
                }

                var uploadUrl = ChannelTools.GetCDNUrl(this.Channel);
                var appId = ChannelTools.GetFileAppId(this.Channel);
                var sceret = ChannelTools.GetFileSecert(this.Channel);
                // Seconds since the 08:00 epoch used below; the same string feeds the signature,
                // the form field and the uploaded file name, so they always agree.
                var ts = GetTimeStamp(DateTime.Now);
                string timeStamp = ts.ToString();

                Guid guid = Guid.NewGuid();
                // A GUID without hyphens gives a 32-character hexadecimal nonce that differs on
                // each request.
                var nonce = guid.ToString().Replace("-", "");

                // Signs with the channel secret, the timestamp and the nonce; the appId is sent in
                // clear beside them.
                var signature = MakeSignature(sceret, timeStamp, nonce);

                NameValueCollection nc = new NameValueCollection {
                    { "appId", appId },
                    { "timestamp", timeStamp } ,
                    { "nonce", nonce } ,
                    { "signature", signature } ,
                    { "folderPath", $"/files/scan/originalimage" } ,
                    { "type", item.ext },
                    { "expires",  (3600 * 24 * 90).ToString() }
                };

                var uri = uploadUrl + "/api/v1/uploadStream";

                var filesStream = new List<HttpWebRequestHelper.FileUploadInfo>();
                filesStream.Add(new HttpWebRequestHelper.FileUploadInfo {
                    ParamsName = "file",
                    FileName = $"{Path.GetFileNameWithoutExtension(item.fileFullName)}_{timeStamp}",
                    Content = item.fileBuffer
                });

                PictureUploadCDNResponse result2 = await HttpWebRequestHelper.PostFormDataAsync<PictureUploadCDNResponse>(uri, filesStream, nc);

                if (result2.IsNotNull()) {
                    if (result2.status == false) {
                        XTrace.WriteLine("上传图片" + item.billCode + "出错：" + result2.message);
                    }

                    // ImageUrl is set only when the status is true and a fileName was returned.
                    if (result2.status && result2.result.IsNotNull()
                        && result2.result.fileName.IsNotNull()) {
                        result.ImageUrl = result2.result.fileName;
                    }
                }
            }
            catch (WebException wex) {
                if (wex.IsNotNull()) {
                    HttpWebResponse webRes = wex.Response as HttpWebResponse;
                    // Only a 403 response sets IsForbidden; other HTTP errors and network failures
                    // just log and return an empty result.
                    if (webRes.IsNotNull() && webRes.StatusCode == HttpStatusCode.Forbidden) {
                        result.IsForbidden = true;
                    }
                    XTrace.WriteLine($"上传图片出错{item.billCode}：图片大小{item.fileBuffer.Length}， {wex}");
                }
            }
            catch (Exception e) {
                XTrace.WriteLine($"上传图片{item.billCode}出错：{e}");
            }
            return result;
        }
        #endregion 获取文件是否上传开关和是否上传数量控制，上传文件CDN

        #region 获取10位时间戳
        /// <summary>
        /// 获取毫秒时间戳
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private long GetTimeStampMilliSeconds(DateTime dt) {
            // Subtracting 1970-01-01 08:00 from a local time gives Unix milliseconds when the
            // machine runs at UTC+8; 1970-01-01 08:00:01.5 gives 1500.
            DateTime dateTimeStart = new DateTime(1970, 1, 1, 8, 0, 0);
            return Convert.ToInt64((dt - dateTimeStart).TotalMilliseconds);
        }

        /// <summary>
        /// 获取10位时间戳
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private long GetTimeStamp(DateTime dt) {
            // Same base as the millisecond version, with whole seconds truncated toward zero by
            // the conversion; 1970-01-01 08:00:10 gives 10.
            DateTime dateTimeStart = new DateTime(1970, 1, 1, 8, 0, 0);
            return Convert.ToInt64((dt - dateTimeStart).TotalSeconds);
        }
        #endregion

        #region 生成签名
        /// <summary>
        /// The three values are sorted ordinally before joining, so the argument order does not
        /// matter; the SHA-1 digest of the joined string is returned as 40 uppercase hexadecimal
        /// characters.
        /// </summary>
        private string MakeSignature(string appid, string data, string token) {
            var array = new string[] { appid, data, token };

            Array.Sort(array);
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < array.Length; i++) {
                stringBuilder.Append(array[i]);
            }

            System.Security.Cryptography.HashAlgorithm hsa = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            String result = null;
            try {
                // The bytes come from the NewLife GetBytes extension on the joined string.
                byte[] bds = hsa.ComputeHash(stringBuilder.ToString().GetBytes());
                result = ByteToStr(bds);
            }
            catch (Exception e) {
                // Rethrowing with throw e resets the stack trace, and the error reaches
                // UploadPicture's general catch.
                throw e;
            }
            stringBuilder = null;
            return result;
        }

        /// <summary>
        /// Converts each byte in order and concatenates them, so a 20-byte SHA-1 digest gives a
        /// 40-character string.
        /// </summary>
        private string ByteToStr(byte[] digest) {
            string renStr = "";
            for (int i = 0; i < digest.Length; i++) {
                renStr += ByteToHexStr(digest[i]);
            }

            return renStr;
        }

        private string ByteToHexStr(byte b) {
            char[] digit = { '0', '1', '2', '3', '4', '5',
            '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E',
            'F' };

            // High nibble first, then low nibble: 0x3C gives digit[3] and digit[12], that is "3C".
            char[] tmp = { digit[(b >> 4) & 0x0F], digit[b & 0x0F] };
            return new String(tmp);
        }
        #endregion


        /// <summary>
        /// 上传心跳
        /// </summary>
        public PictureUploadModelResult FileUploadHeartBeat(int totalFile) {
            // Reads device key, site, user and channel from DrarelorClientSetting, so that setting
            // must be loaded before the heartbeat runs.
            try {
                DrarelorPictureUploadHeartBeatRequest request = new DrarelorPictureUploadHeartBeatRequest();
                var setting = DrarelorClientSetting;
                request.serverMac = setting.DeviceKey;
                // Uses the same 2-or-3 big/small flag as the picture notification.
                request.bigOrSmall = IsScanClientUpload ? 2 : 3;
                request.siteCode = setting.SiteCode;
                request.waitUploadFileNumber = totalFile;
                request.programVersion = this.UploadSetting.Version;
                request.createBy = setting.UserName;
                request.heartbeatTime = DateTime.Now;
                // The remark carries the serialized HkHackFtpInfo only when it exists and has a
                // UserName; otherwise it is an empty string.
                request.remark = HkHackFtpInfo.IsNull() || HkHackFtpInfo.UserName.IsNull() ? "" : JsonNetHelper.SerializeObject(HkHackFtpInfo);
                return VenusService.UploadFileStatusToWeb(ChannelTools.GetVenusWebUrl(setting.Channel) + "/api/scaninfo/ScanData/UploadFileStatusToWeb", request);
            }
            catch (Exception e) {
                XTrace.WriteException(e);
            }
            // Callers get null both when an exception was logged and when nothing was sent.
            return null;
        }
    }
}
