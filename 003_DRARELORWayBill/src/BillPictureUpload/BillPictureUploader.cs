/*
 * Sends one waybill picture to a server, either with the picture data inline or through a cloud
 * image store, and then records it with an XML web service post. UploadBillPictures chooses the
 * path by mode. Mode 2 goes straight to PostPictureXml with base64 data from GetPictureData. Other
 * modes go through UploadPictureCloud, which uploads the base64 from GetPictureString and then
 * posts the cloud group/file path built by BuildPictureXml. UploadPictureBatch runs the cloud path
 * through SubmitPictureCloud and returns the cloud URL. Failures come back as state texts; a
 * success (an empty result, or UploadPictureBatch's URL) copies or moves the local file into a
 * dated backup folder, and _webServiceUrl and the static _picCloudUrl hold the addresses the
 * posting and upload calls read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using DRARELOR.WayBill.EnumType;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace BillPictureUpload
{
    internal sealed partial class BillPictureUploader
    {
        /// <summary>
        /// Values of the IsPCMode argument. Mode 2 sends picture data inside the XML with operation
        /// A004. Modes 0 and 1 upload to the cloud first and send the cloud path with operation
        /// A024. Any other value goes the cloud way in UploadBillPictures, and its post carries no
        /// header element.
        /// </summary>
        private const int UploadModePc = 0;
        private const int UploadModeDll = 1;
        private const int UploadModeWebService = 2;

        /// <summary>
        /// Codes passed to EnumPictureUploadStates.PictureUpload_StatesShow to get the returned
        /// state text: 4 when the picture file is missing, 5 when the cloud upload or XML post
        /// fails, and 9 when the picture cannot be encoded or an exception reaches a public upload
        /// method.
        /// </summary>
        private const byte StatePictureLose = 4;
        private const byte StateUploadError = 5;
        private const byte StatePictureError = 9;

        /// <summary>
        /// Account name and password handed to the cloud upload call in UploadPictureCloud and
        /// SubmitPictureCloud.
        /// </summary>
        private const string CloudUploadUser = "<upload-user>";
        private const string CloudUploadPassword = "<upload-password>";

        /// <summary>
        /// WebService请求地址
        /// </summary>
        private string _webServiceUrl;

        /// <summary>
        /// 云服务地址
        /// </summary>
        private static string _picCloudUrl;

        /// <summary>
        /// 上传录单图片数据
        /// </summary>
        /// <param name="strWebService">请求Url</param>
        /// <param name="model">DRARELOR_BILL_PICTUREEntity实体</param>
        /// <param name="IsPCMode">上传方式</param>
        /// <param name="isSendEmail">是否缩放图片</param>
        /// <param name="movePicture">上传成功后是否移动图片</param>
        /// <returns>成功返回空，否则返回错误状态</returns>
        public string UploadBillPictures(string strWebService, DRARELOR_BILL_PICTUREEntity model, int IsPCMode, bool isSendEmail, bool movePicture)
        {
            // Returns an empty string on success, otherwise the state text from the chosen upload
            // path; the mail body built below is only sent if an exception reaches this method.
            string result = string.Empty;

            // PostXml reads this field, so it must be set before either upload path runs; it
            // replaces the address the constructor loaded.
            _webServiceUrl = strWebService;

            //日志
            #region 
                string mailBody = string.Format(" 网点：{0}<br/>用户名：{1}<br/>请求时间：{2}<br/>请求Url：{3}<br/>" + "网点Id：{4}<br/>用户Id：{5}", GetCompanyName(GetCurrentUser()), GetUserName(GetCurrentUser()), GetCurrentTime(), _webServiceUrl, GetCompanyId(GetCurrentUser()), GetUserId(GetCurrentUser()));
                // The body uses HTML line breaks and is sent only from the catch block below.
                mailBody += "<br/>上传记录：<strong>1</strong>条录单图片数据</br>";
            #endregion

            try
            {

                string jsonStr = string.Empty;
                // Mode 2 posts the base64 picture directly; every other mode, including unknown
                // values, goes through the cloud store first.
                if (IsPCMode == UploadModeWebService)
                {
                    jsonStr = PostPictureXml(model, IsPCMode, isSendEmail, null, null);
                }
                else
                {
                    jsonStr = UploadPictureCloud(model, isSendEmail, IsPCMode);
                }

                // An empty string is the only success signal from both paths; any state text skips
                // the backup step, so the local file stays where it is.
                if (string.IsNullOrEmpty(jsonStr))
                {
                    if (movePicture)
                    {
                        // Moving deletes the original after copying it, while backing up leaves
                        // it; each step is further gated by a feature-flag check inside its
                        // method.
                        MovePictureToBackup((string)GetPicturePath(model), (string)GetBillCode(model));
                    }
                    else
                    {
                        BackupPicture((string)GetPicturePath(model), (string)GetBillCode(model));
                    }
                }

                result = jsonStr;

            }
            catch (Exception ex)
            {
                // Logs the full exception text, mails only its message, then returns the
                // picture-error state (code 9).
                WriteLogEntry(new PictureLogHelper(), ConcatText("全部上传图片", ex.ToString()));//日志
                mailBody += GetExceptionMessage(ex);
                SendErrorMail(mailBody, "录单图片数据上传bug邮件");
                
                result = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StatePictureError));
            }
            return result;
        }
        /// <summary>
        /// 调用云服务进行图片录单上传
        /// </summary>
        /// <param name="strWebService">请求Url</param>
        /// <param name="model">DRARELOR_BILL_PICTUREEntity实体</param>
        /// <param name="IsPCMode">上传方式</param>
        /// <param name="isSendEmail">是否缩放图片</param>
        /// <param name="movePicture">是否移动图片</param>
        /// <returns>图片地址或错误状态</returns>
        public string UploadPictureBatch(string strWebService, DRARELOR_BILL_PICTUREEntity model, int IsPCMode, bool isSendEmail, bool movePicture)
        {
            // Unlike UploadBillPictures, the mode does not select a path here: the cloud upload
            // always runs and IsPCMode is only forwarded to the status post.
            string result = string.Empty;

            _webServiceUrl = strWebService;

            //日志
            #region 
                string mailBody = string.Format(" 网点：{0}<br/>用户名：{1}<br/>请求时间：{2}<br/>请求Url：{3}<br/>" + "网点Id：{4}<br/>用户Id：{5}", GetCompanyName(GetCurrentUser()), GetUserName(GetCurrentUser()), GetCurrentTime(), _webServiceUrl, GetCompanyId(GetCurrentUser()), GetUserId(GetCurrentUser()));
                mailBody += "<br/>上传记录：<strong>1</strong>条录单图片数据</br>";
            #endregion

            try
            {
                // Returns the cloud URL on success or a state text on failure.
                string jsonStr = SubmitPictureCloud(model, isSendEmail, IsPCMode);

                // The backup runs when the returned text is the cloud URL (or empty); any state
                // text skips it.
                if (jsonStr != EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StatePictureLose))
                    && jsonStr != EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StateUploadError))
                    && jsonStr != EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StatePictureError)))
                {
                    if (movePicture)
                    {
                        MovePictureToBackup((string)GetPicturePath(model), (string)GetBillCode(model));
                    }
                    else
                    {
                        BackupPicture((string)GetPicturePath(model), (string)GetBillCode(model));
                    }
                }

                result = jsonStr;
                
            }
            catch (Exception ex)
            {
                // Same handling as UploadBillPictures: log, mail the message, return the
                // picture-error state.
                WriteLogEntry(new PictureLogHelper(), ConcatText("全部上传图片", ex.ToString()));//日志
                mailBody += GetExceptionMessage(ex);
                SendErrorMail(mailBody, "录单图片数据上传bug邮件");
                
                result = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StatePictureError));
            }
            return result;
        }

        /// <summary>
        /// 调用WebService进行图片录单上传
        /// </summary>
        /// <param name="model">DRARELOR_BILL_PICTUREEntity实体</param>
        /// <param name="isPCMode">上传方式</param>
        /// <param name="isSendEmail">是否缩放图片</param>
        /// <param name="strFilePath">云端图片地址</param>
        /// <param name="baseStringUrl">图片后缀名</param>
        /// <returns>成功返回空，否则返回错误状态</returns>
        public string PostPictureXml(DRARELOR_BILL_PICTUREEntity model, int isPCMode, bool isSendEmail, string strFilePath = null, string baseStringUrl = null)
        {
            // Builds and posts a request shaped
            // <root><h>header</h><d><h>length</h><p>fields</p></d></root> and reports success only
            // when the reply echoes that length. The field builder fills image_width and base64Str
            // through out parameters.
            int image_width = 0;
            string base64Str = string.Empty;
  
            try
            {
                string webPostResult = string.Empty;
                StringBuilder stb = null;
                string resultStr = string.Empty;
                if (model != null)
                {
                    // Mode 2 encodes the local file into the fields; other modes describe an
                    // already uploaded cloud file from strFilePath and baseStringUrl.
                    if (isPCMode == UploadModeWebService)
                    {
                        webPostResult = GetPictureData(model, out base64Str, out image_width, isSendEmail);
                    }
                    else
                    {
                        webPostResult = BuildPictureXml(model, strFilePath, baseStringUrl, out base64Str, out image_width);
                    }
                    //有错误状态时直接返回
                    if (!IsEmptyString(base64Str))
                    {
                        // base64Str carries an error state text from the field builder, not
                        // picture data, so a non-empty value is returned unchanged.
                        return base64Str;
                    }
                    //开始图片上传
                    stb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");
                    // Only modes 0, 1 and 2 get a header; for other values the request has no <h>
                    // header element.
                    if (isPCMode == UploadModeWebService)
                    {
                        stb.Append(BuildHeaderXml("A004"));
                    }
                    else if (isPCMode == UploadModePc || isPCMode == UploadModeDll)
                    {
                        stb.Append(BuildHeaderXml("A024"));
                    }
                    stb.Append("<d>");
                    stb.AppendFormat("<h>{0}</h>", image_width);
                    stb.AppendFormat("<p>{0}</p>", webPostResult);
                    stb.Append("</d></root>");

                    // PostXml returns null when the request throws; ContainsText then throws on
                    // the null reply, and the catch below turns that into the upload-error state.
                    resultStr = PostXml(stb.ToString());
                    // Success needs both "Success" and the length digits somewhere in the reply.
                    // Example: site code "123" (3), bill "12345678" (8), recorder "001" (3),
                    // timestamp (14), type (1), 1000 data characters, id "ab12" (4) and ".jpg" (4)
                    // sum to 1037, so the reply must contain "1037".
                    if (ContainsText(resultStr, "Success") && ContainsText(resultStr, image_width.ToString()))
                    {
                        return string.Empty;
                    }
                    return EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StateUploadError));
                }
            }
            catch (Exception ex)
            {
                WriteLogEntry(new PictureLogHelper(), ConcatText("PicturePost", ex.ToString()));//日志
            }
            // Reached on a null model or after a logged exception; both report the upload-error
            // state (code 5).
            return EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StateUploadError));
            
        }
        /// <summary>
        /// 获取录单图片数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="base64Str">错误状态</param>
        /// <param name="image_width">数据长度</param>
        /// <param name="isZoomImg">是否缩放图片</param>
        /// <returns>图片数据</returns>
        private string GetPictureData(DRARELOR_BILL_PICTUREEntity model, out string base64Str, out int image_width, bool isZoomImg)
        {
            try
            {
                // Encodes the file at the entity's picture path and wraps it, with the record
                // fields, into the <a>..<h> element list used by PostPictureXml. On failure it
                // returns null and puts the state text in base64Str; on an unexpected exception it
                // returns an empty string with the picture-error state in base64Str.
                string strBaseString = string.Empty;
                
                base64Str = string.Empty;
                image_width = 0;
                string picturePath = (string)GetPicturePath(model);

                // A missing file gives the picture-lost state (code 4) before anything is read.
                if (!FileExists(picturePath))
                {
                    base64Str = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StatePictureLose));
                    return null;
                }

                // Takes everything from the last dot, keeping the dot: "D:\pics\x.jpg" gives
                // ".jpg". A path without a dot makes LastIndexOf return -1 and Substring throw,
                // which ends in the catch below.
                var subName = (string)SubstringText(picturePath, LastIndexOfOrdinal(picturePath, ".", StringComparison.Ordinal), GetTextLength(picturePath) - LastIndexOfOrdinal(picturePath, ".", StringComparison.Ordinal));//获得文件扩展名
                
                #region 是否缩放图片;图片大小大于 100KB
                // Shrinking is tried only when the caller asks for it and the file is over 100000
                // bytes.
                if (isZoomImg && GetFileLength(new FileInfo(picturePath)) > 100000)
                {
                    var image = (Image)LoadImage(picturePath);//当前图片地址
                    var converter = new ImageProcessing.ImageConverter();
                    // The scale from ComputeScalePercent and the value 40 go to
                    // CompressImageToBase64, and its result is the data sent.
                    int scale = CalculateThumbnailWidth(converter, GetImageWidth(image), GetImageHeight(image));
                    strBaseString = (string)BuildThumbnail(converter, image, 40, scale);//指定缩放图片大小
                    // Releases the GDI+ image loaded by Image.FromFile above.
                    DisposeImage(image);//清空图片内存
                }
                else
                {
                    strBaseString = ImageToBase64(picturePath);//获得base64字符串
                }
                #endregion

                // ImageToBase64 returns null for unsupported extensions or read failures; both
                // become the picture-error state (code 9).
                if (IsEmptyString(strBaseString))
                {
                    base64Str = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StatePictureError));
                    return null;
                }

                // Sums the character lengths of the eight field values in the order they are
                // appended below; the literal "1" counts the one-character picture type "3". The
                // total is the number PostPictureXml sends and looks for in the reply.
                image_width = GetTextLength(GetRecordSiteCode(model).ToString()) + GetTextLength(GetBillCode(model)) + GetTextLength(GetRecordManCode(model)) + GetTextLength(GetScanDate(model).ToString("yyyyMMddHHmmss")) + GetStringLength("1") + GetTextLength(strBaseString) + GetTextLength(GetBillId(model)) + GetTextLength(subName);

                System.Text.StringBuilder stb = new System.Text.StringBuilder();
                //--健条码
                stb.Append($"<a>{GetRecordSiteCode(model)}</a>");
                //--运单号
                stb.Append($"<b>{GetBillCode(model)}</b>");
                //--录单员
                stb.Append($"<c>{GetRecordManCode(model)}</c>");
                //--录单时间
                stb.Append($"<d>{GetScanDate(model).ToString("yyyyMMddHHmmss")}</d>");
                //--图片类型（订单图片、身份证、其他、运费差额图片）
                stb.Append("<e>3</e>");
                //--图片数据
                stb.Append($"<f>{strBaseString}</f>");
                //--图片Id
                stb.Append($"<g>{GetBillId(model)}</g>");
                //--图片后缀名（"png、jpg、jpeg、gif、bmp、tiff"）
                stb.Append($"<h>{subName}</h>");
                // Returns the fields only; PostPictureXml wraps them in <p>.
                return stb.ToString();
            }
            catch (Exception ex)
            {
                // The picture-error state in base64Str makes PostPictureXml return it without
                // posting.
                var logModel = new PictureLogHelper();
                base64Str = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StatePictureError));
                image_width = 0;
                WriteLogEntry(logModel, ConcatText("GetPictureData", ex.ToString()));
            }
            return "";
        }
        /// <summary>
        /// 文件移动
        /// </summary>
        /// <param name="path">当前录单图片地址</param>
        /// <param name="billCode">运单号</param>
        private void MovePictureToBackup(string path, string billCode)
        {
            // Runs only when FeatureFlags.yRlKiYBo3 returns true for 1468; otherwise the picture
            // stays in place.
            if (global::FeatureFlags.FeatureFlags.yRlKiYBo3(1468))
            {

                try
                {
                    // The target is bak\pic\<today as yyyy-MM-dd>\bill under the program's startup
                    // folder, created the first time it is needed each day.
                    string dirOld = Application.StartupPath + @"\bak\pic\" + GetCurrentTime().ToString("yyyy-MM-dd") + @"\bill";
                    if (!Directory.Exists(dirOld))
                    {
                        //创建文件夹
                        Directory.CreateDirectory(dirOld);
                    }
                    // Names the copy after the bill code and keeps the original extension: bill
                    // "123" and "D:\p\x.JPG" give "...\bill\123.JPG".
                    string fileNew = dirOld + @"\" + billCode + path.Substring(path.LastIndexOf("."));//name
                    if (File.Exists(fileNew))
                    {
                        File.Delete(fileNew);
                    }
                    // Copies and then deletes the source. If the copy throws, the original is not
                    // deleted and the error is only logged.
                    File.Copy(path, fileNew, true);
                    File.Delete(path);
                }
                catch (Exception ex)
                {
                    WriteLogEntry(new PictureLogHelper(), ConcatText("MovePicture", ex.ToString()));
                }
            }

        }
        /// <summary>
        /// 文件备份
        /// </summary>
        /// <param name="path">当前录单图片地址</param>
        /// <param name="billCode">运单号</param>
        private void BackupPicture(string path, string billCode)
        {
            // Runs only when FeatureFlags.yRlKiYBo3 returns false for 1472.
            if (!global::FeatureFlags.FeatureFlags.yRlKiYBo3(1472))
            {
                try
                {
                    string fileNewBak = string.Empty;
                    // Uses the same dated folder and bill-code naming as MovePictureToBackup, so a
                    // later backup of the same bill on the same day replaces the earlier one.
                    string dirOld = Application.StartupPath + @"\bak\pic\" + GetCurrentTime().ToString("yyyy-MM-dd") + @"\bill";
                    if (!Directory.Exists(dirOld))
                    {
                        Directory.CreateDirectory(dirOld);
                    }
                    fileNewBak = dirOld + @"\" + billCode + path.Substring(path.LastIndexOf("."));//name
                    if (File.Exists(fileNewBak))
                    {
                        File.Delete(fileNewBak);
                    }
                    // Copy only, so the source file remains; errors are logged under the same
                    // "MovePicture" tag as the move.
                    File.Copy(path, fileNewBak, true);
                }
                catch (Exception ex)
                {
                    WriteLogEntry(new PictureLogHelper(), ConcatText("MovePicture", ex.ToString()));
                }
            }
        }
        /// <summary>
        /// Webservice配置的地址Post方法请求
        /// </summary>
        /// <param name="xmlDoc">上传数据</param>
        /// <returns></returns>
        private string PostXml(string xmlDoc)
        {
            try
            {
                // Posts the XML as UTF-8 to the address in _webServiceUrl and returns the reply
                // text.
                return (string)PostXmlData(_webServiceUrl, xmlDoc, GetUtf8Encoding(), GetUtf8Encoding());
            }
            catch (Exception ex)//异常2：接收数据异常
            {
                WriteLogEntry(new PictureLogHelper(), ConcatText("Post", ex.ToString()));//日志
                SendErrorMail(GetExceptionMessage(ex), "录单图片上传Post请求接口bug反馈");
                // A failed request is logged and mailed, and null tells PostPictureXml the post
                // failed.
                return null;
            }
        }
        /// <summary>
        /// 获取基础数据
        /// </summary>
        /// <param name="optype"></param>
        /// <returns></returns>
        private String BuildHeaderXml(string optype)
        {
            // Builds the <h> header element: version, operation code, site and user codes and the
            // key from the current user, followed by a MAC address.
            string sign = string.Empty;
            StringBuilder stb = null;
            // The header fields are built only when FeatureFlags.yRlKiYBo3 returns false for 1476.
            if (!global::FeatureFlags.FeatureFlags.yRlKiYBo3(1476))
            {
                stb = new StringBuilder();
                stb.Append("<h>");
                stb.Append("<ver>2.0</ver>");//图片上传接口版本1.1或者2.0
                stb.AppendFormat("<optype>{0}</optype>", optype);
                // Operation code A009 gets no manufacturer element; the codes this class sends,
                // A004 and A024, always get it.
                if (optype != "A009")
                {
                    stb.Append("<manufacturer>CYVAVIK</manufacturer>");
                }
                stb.AppendFormat("<u_sitecode>{0}</u_sitecode >", GetCompanyCode(GetCurrentUser()));//网点编码
                stb.AppendFormat("<u_code>{0}</u_code>", GetUserCode(GetCurrentUser()));//操作员编码
                stb.AppendFormat("<key>{0}</key>", GetOpenId(GetCurrentUser()));//分配的key
            }
            // MAC sources, in order: MachineInfo.GetMacAddress(true); then the first address in
            // the machine's list; then NetWorkHelper's lookup when the user record has no MAC;
            // otherwise the first entry of the user's ';'-separated MAC field, so "m1;m2" gives
            // "m1".
            sign = (string)GetMacAddressValue(true);
            if (string.IsNullOrEmpty(sign))
            {
                List<string> macList = DotNet.Utilities.MachineInfo.GetMacAddressList();
                if (macList.Any())
                {
                    sign = macList.First();
                }
                else if (IsEmptyString(GetUserMacAddress(GetCurrentUser())))
                {
                    sign = (string)GetMacByNetworkInfo();
                }
                else
                {
                    //取其中一个数组值
                    sign = ((string[])SplitText(GetUserMacAddress(GetCurrentUser()), new char[] { ';' })).First();
                }
            }
            // Closes the header with the MAC, so <mac> is always the last child of <h>.
            stb.AppendFormat("<mac>{0}</mac>", sign);//mac地址
            stb.Append("</h>");

            return stb.ToString();
        }
        /// <summary>
        /// 将图片格式转换成BASE64字符串
        /// </summary>
        /// <param name="strFilePath">图片路径</param>
        /// <returns>BASE64字符串</returns>
        public string ImageToBase64(string strFilePath)
        {
            
            // Decodes the file with GDI+ and saves it again in the format its extension names,
            // then returns the stream bytes as base64. The extension check ignores case, so
            // "X.JPG" saves as JPEG; any other extension returns null.
            MemoryStream ms = null;
            Bitmap img = null;
            try
            {
                var strbase64 = string.Empty;
                ms = new MemoryStream();//创建内存流
                img = new Bitmap(strFilePath);//创建图片流 
                // Lower-cases from the last dot onward; a path with no dot throws here and ends in
                // the catch.
                var strFilleName = strFilePath.Substring(strFilePath.LastIndexOf(".", StringComparison.Ordinal)).ToLower();

                #region 图片Foramt
                // ".jpeg" does not end with ".jpg", so it falls through to its own branch below.
                if (strFilleName.EndsWith(".jpg"))
                {
                    img.Save(ms, ImageFormat.Jpeg);
                }
                else if (strFilleName.EndsWith(".png"))
                {
                    img.Save(ms, ImageFormat.Png);
                }
                else if (strFilleName.EndsWith(".bmp"))
                {
                    img.Save(ms, ImageFormat.Bmp);
                }
                else if (strFilleName.EndsWith(".gif"))
                {
                    img.Save(ms, ImageFormat.Gif);
                }
                else if (strFilleName.EndsWith(".jpeg"))
                {
                    img.Save(ms, ImageFormat.Jpeg);
                }
                else if (strFilleName.EndsWith(".tif") || strFilleName.EndsWith(".tiff"))
                {
                    img.Save(ms, ImageFormat.Tiff);
                }
                else
                {
                    return null;
                }
                #endregion

                byte[] arr;
                arr = ms.ToArray();

                ms.Close();
                strbase64 = Convert.ToBase64String(arr);
                img.Dispose();//清空图片内存 
                return strbase64;
            }
            catch (Exception ex)
            {
                // Failures are logged and mailed, and null makes the callers report the
                // picture-error state.
                WriteLogEntry(new PictureLogHelper(), ConcatText("ImageToBase64String", ex.ToString()));
                SendErrorMail(GetExceptionMessage(ex), "录单图片上传错误反馈");
                return null;
            }
            finally
            {
                img?.Dispose();
                ms?.Dispose();
            }
           
        }
        /// <summary>
        /// 调用中台接口进行订单图片上传
        /// </summary>
        /// <param name="model">DRARELOR_BILL_PICTUREEntity实体</param>
        /// <param name="isSendEmail">是否缩放图片</param>
        /// <param name="IsPCMode">上传方式</param>
        /// <returns>成功返回空，否则返回错误状态</returns>
        public  string UploadPictureCloud(DRARELOR_BILL_PICTUREEntity model,bool isSendEmail,int IsPCMode)
        {
            // Uploads the local picture to the cloud store, then posts the cloud file's location
            // through PostPictureXml and returns that post's result: an empty string on success, a
            // state text on failure.
            string pictureState = string.Empty, extension = string.Empty, strbase64 = string.Empty;
            string webPostResult = string.Empty;
            strbase64 = GetPictureString(model, out pictureState, out extension);
            if (!IsEmptyString(pictureState))
            {
                // A non-empty pictureState means the file is missing or could not be encoded, and
                // it is returned before any network call.
                return pictureState;
            }
            try
            {
                
                // Reloads the address into the shared static field on every call, and all
                // instances see that field.
                _picCloudUrl = (string)GetPicCloudUrl();

                // Sends the extension with its dots removed, the argument "false", the account and
                // the data to the store, and reads the JSON reply into PictureUploadResult.
                PictureUploadResult picResult = JsonConvert.DeserializeObject<PictureUploadResult>((string)UploadStringToCloud(_picCloudUrl, ReplaceText(extension, ".", ""), "false", CloudUploadUser, CloudUploadPassword, strbase64));
      
                if (picResult != null)
                {
                    // On a true status the record is posted with the cloud path
                    // "<group>/<fileName>" and the extension exactly as GetPictureString produced
                    // it.
                    if (picResult.status == true)
                        webPostResult = PostPictureXml(model, IsPCMode, isSendEmail, (string)FormatTwoArgs("{0}/{1}", GetGroup(GetResult(picResult)), GetFileName(GetResult(picResult))), extension);
                    else
                        webPostResult = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StateUploadError));
                }
                else
                {
                    // A reply that deserializes to null counts as an upload error.
                    webPostResult = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StateUploadError));
                }

                return webPostResult;

            }
            catch (Exception ex)
            {
                // Exceptions from the store call or the JSON parsing are only logged, not mailed,
                // and report the upload error.
                WriteLogEntry(new PictureLogHelper(), ConcatText("PictureCloudPost", ex.ToString()));//日志
                return EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StateUploadError));
            }
        }

        /// <summary>
        /// 调用云服务上传图片并更新上传状态，返回云端图片地址
        /// </summary>
        /// <param name="model">DRARELOR_BILL_PICTUREEntity实体</param>
        /// <param name="isSendEmail">是否缩放图片</param>
        /// <param name="IsPCMode">上传方式</param>
        /// <returns>云端图片地址或错误状态</returns>
        public string SubmitPictureCloud(DRARELOR_BILL_PICTUREEntity model, bool isSendEmail, int IsPCMode)
        {
            // Same cloud upload as UploadPictureCloud but without the thumbnail setting, and on
            // success it returns the cloud URL rather than an empty string.
            string pictureState = string.Empty, extension = string.Empty, strbase64 = string.Empty;
            string webPostResult = string.Empty;

            // The extension comes back without its dot, for example "jpg".
            strbase64 = GetCloudPictureString(model, out pictureState, out extension);

            if (!IsEmptyString(pictureState))
            {
                return pictureState;
            }

            try
            {
                _picCloudUrl = (string)GetPicCloudUrl();
                PictureUploadResult picResult = JsonConvert.DeserializeObject<PictureUploadResult>((string)UploadStringToCloud(_picCloudUrl, ReplaceText(extension, ".", ""), "false", CloudUploadUser, CloudUploadPassword, strbase64));

                if (picResult != null)
                {
                    if (picResult.status == true)
                    {
                        // Posts the cloud path "<group>/<fileName>" as the record's location; on a
                        // successful post the method's value is the upload result's url.
                        webPostResult = PostPictureXml(model, IsPCMode, isSendEmail, (string)FormatTwoArgs("{0}/{1}", GetGroup(GetResult(picResult)), GetFileName(GetResult(picResult))), extension);
                        if (IsEmptyString(webPostResult))
                            webPostResult = (string)GetUrl(GetResult(picResult));
                    }
                    else
                        webPostResult = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StateUploadError));
                }
                else
                {
                    webPostResult = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StateUploadError));
                }

                return webPostResult;

            }
            catch (Exception ex)
            {
                WriteLogEntry(new PictureLogHelper(), ConcatText("PictureCloudPost", ex.ToString()));//日志
                return EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StateUploadError));
            }
        }

        /// <summary>
        /// 获取图片base64字符串
        /// </summary>
        /// <param name="model">DTO实体</param>
        /// <param name="pictureState">错误状态</param>
        /// <param name="extension">图片后缀名</param>
        /// <returns>base64字符串</returns>
        private string GetPictureString(DRARELOR_BILL_PICTUREEntity model, out string pictureState, out string extension)
        {
            // Encodes the picture for the cloud upload and reports its extension. It tries
            // shrinking first when the ThumbnailPicture user setting is "1" and the file is over
            // 100000 bytes.
            string imgStr = null;
            try
            {
                string strBase64 = string.Empty;

                pictureState = string.Empty;
                extension = string.Empty;
                string picturePath = (string)GetPicturePath(model);
                if (FileExists(picturePath))
                {
                    #region 集成sqlite数据库 是否缩放图片;图片大小小于 100KB
                    // Reads the setting from the local SQLite parameter table for the current
                    // user; any value other than "1", including null, leaves the picture as it is.
                    string isZoomImg = (string)GetBaseParameter(new DotNet.Business.BaseParameterManager(new DotNet.Utilities.SqLiteHelper((string)GetSqliteConnection()), (DotNet.Utilities.BaseUserInfo)GetCurrentUser(), DotNet.Model.BaseParameterEntity.TableName), "BaseParameter", "User", "BillPicture", "ThumbnailPicture");
                    var imgFileInfo = new FileInfo(picturePath);
                    // FileInfo.Extension keeps the dot, for example ".jpg"; only the shrink branch
                    // below replaces it with the form without the dot.
                    extension = (string)GetFileExtension(imgFileInfo);
                    if (IsEqualText(isZoomImg, "1"))
                    {
                        if (GetFileLength(imgFileInfo) > 100000)//当录单图片大小文件>100KB,开启压缩图片只是录单上传功能;无关乎存储本地中间文件
                        {
                            var image = (Image)LoadImage(picturePath);//当前图片地址
                            var converter = new ImageProcessing.ImageConverter();
                            int scale = CalculateThumbnailWidth(converter, GetImageWidth(image), GetImageHeight(image));
                            strBase64 = (string)BuildThumbnail(converter, image, 40, scale);//指定缩放图片大小
                            DisposeImage(image);//清空图片内存
                            // Uses the same last-dot rule as GetPictureData and then removes the
                            // dot, so "x.PNG" becomes "PNG".
                            extension = (string)SubstringText(picturePath, LastIndexOfOrdinal(picturePath, ".", StringComparison.Ordinal), GetTextLength(picturePath) - LastIndexOfOrdinal(picturePath, ".", StringComparison.Ordinal));//获得文件扩展名
                            extension = (string)ReplaceText(extension, ".", "");
                        }
                    }
                    #endregion

                    // Without a thumbnail the data is read from the file at picturePath.
                    if (IsEmptyString(strBase64))
                        strBase64 = ImageToBase64(picturePath);//获得base64图片文件

                    if (IsEmptyString(strBase64))
                    {
                        pictureState = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StatePictureError));
                        return null;
                    }

                    return strBase64;
                }
                // Reached only when the file is missing; the method then returns null with the
                // picture-lost state.
                pictureState = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StatePictureLose));
            }
            catch (Exception ex)
            {
                WriteLogEntry(new PictureLogHelper(), ConcatText("GetPictureString", ex.ToString()));
                pictureState = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StatePictureError));
                extension = string.Empty;
                imgStr = string.Empty;
            }
            // After an exception the result is an empty string with the picture-error state, so
            // callers test pictureState rather than the returned text.
            return imgStr;
        }
        /// <summary>
        /// xml组合，更新文件上传状态使用
        /// </summary>
        /// <param name="model"></param>
        /// <param name="strFilePath">云端图片地址</param>
        /// <param name="baseStringUrl">图片后缀名</param>
        /// <param name="base64Str">错误状态</param>
        /// <param name="image_width">数据长度</param>
        /// <returns></returns>
        private string BuildPictureXml(DRARELOR_BILL_PICTUREEntity model,string strFilePath, string baseStringUrl, out string base64Str, out int image_width)
        {
            //修改pic状态用的
            #region 数据组合
            base64Str = global::FeatureFlags.FeatureFlags.yRlKiYBo3(1480) ? null : string.Empty;

            // Uses the same length sum as GetPictureData, with the cloud path in place of the
            // picture data; a path "g1/abc.jpg" counts 10. base64Str was set to null or empty by
            // the feature-flag check, and PostPictureXml treats both as no error.
            image_width = GetTextLength(GetRecordSiteCode(model).ToString()) + GetTextLength(GetBillCode(model)) + GetTextLength(GetRecordManCode(model)) + GetTextLength(GetScanDate(model).ToString("yyyyMMddHHmmss")) + GetStringLength("1") + GetTextLength(strFilePath) + GetTextLength(GetBillId(model)) + GetTextLength(baseStringUrl);

            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            //--健条码
            stb.Append($"<a>{GetRecordSiteCode(model)}</a>");
            //--运单号
            stb.Append($"<b>{GetBillCode(model)}</b>");
            //--录单员
            stb.Append($"<c>{GetRecordManCode(model)}</c>");
            //--录单时间
            stb.Append($"<d>{GetScanDate(model).ToString("yyyyMMddHHmmss")}</d>");
            //--图片类型（订单图片、身份证、其他、运费差额图片）
            stb.Append("<e>3</e>");
            //--图片地址
            stb.Append($"<f>{strFilePath}</f>");
            //--图片Id
            stb.Append($"<g>{GetBillId(model)}</g>");
            //--图片后缀名（"png、jpg、jpeg、gif、bmp、tiff"）
            stb.Append($"<h>{baseStringUrl}</h>");

            // Returns the same eight fields as GetPictureData, with the cloud path in <f> and the
            // given extension in <h>.
            return stb.ToString();

            #endregion
        }

        /// <summary>
        /// 获取base64，更新文件上传状态使用云库
        /// </summary>
        /// <param name="model"></param>
        /// <param name="pictureState">错误状态</param>
        /// <param name="extension">图片后缀名</param>
        /// <returns>base64字符串</returns>
        private string GetCloudPictureString(DRARELOR_BILL_PICTUREEntity model, out string pictureState, out string extension)
        {
            try
            {
                // Cloud variant with no shrinking: returns base64 and an extension without the
                // dot, or null with the picture-lost or picture-error state.
                string strBase64 = string.Empty;//base64位字符串
                pictureState = string.Empty;
                extension = string.Empty;
                string picturePath = (string)GetPicturePath(model);
                if (FileExists(picturePath))
                {
                    extension = (string)SubstringText(picturePath, LastIndexOfOrdinal(picturePath, ".", StringComparison.Ordinal), GetTextLength(picturePath) - LastIndexOfOrdinal(picturePath, ".", StringComparison.Ordinal));//获得文件扩展名
                    extension = (string)ReplaceText(extension, ".", "");

                    strBase64 = ImageToBase64(picturePath);//获得base64字符串
                    if (IsEmptyString(strBase64))
                    {
                        pictureState = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StatePictureError));
                        return null;
                    }

                    return strBase64;
                }

                // Missing file: picture-lost state (code 4) with a null result.
                pictureState = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StatePictureLose));
                return null;
            }
            catch (Exception ex)
            {
                WriteLogEntry(new PictureLogHelper(), ConcatText("GetPictureString", ex.ToString()));
                pictureState = EnumPictureUploadStates.PictureUpload_StatesShow(new Byte?(StatePictureError));
                extension = string.Empty;
            }

            // Only the catch reaches this line, and the picture-error state is already set.
            return string.Empty;
        }

        #region 构造函数  web引用

        public BillPictureUploader()
        {
            // Runs the bootstrapper, then loads the default web service address from PdaUrl; the
            // public upload methods overwrite it with their argument.
            InitializeStartup();
            _webServiceUrl = (string)GetPdaUrl();
            InitializeInstance(this);
        }
        static BillPictureUploader()
        {
            // The static constructor runs once, before the first instance or static member is
            // used, and loads the cloud address that all instances share.
            global::Bootstrap.EmbeddedAssemblyLoader.EnsureInstalled();
#pragma warning disable CS0618
            global::AppBootstrapper.Bootstrapper.Initialize();
#pragma warning restore CS0618
            //实例化
            _picCloudUrl = (string)GetPicCloudUrl();
        }

        #endregion
        #region 兼容
        /// <summary>
        /// The helpers below each wrap a single call and take object arguments, so a wrong argument
        /// type fails with InvalidCastException at run time.
        /// </summary>
        internal static object GetCurrentUser() { return DotNet.Utilities.BaseSystemInfo.UserInfo; }
        internal static object GetCompanyName(object a) { return ((DotNet.Utilities.BaseUserInfo)a).CompanyName; }
        internal static object GetUserName(object a) { return (((DotNet.Utilities.BaseUserInfo)a).UserName); }
        internal static DateTime GetCurrentTime() { return (System.DateTime.Now); }
        internal static object GetCompanyId(object a) { return ((DotNet.Utilities.BaseUserInfo)a).CompanyId; }
        internal static object GetUserId(object a) { return ((DotNet.Utilities.BaseUserInfo)a).Id; }
        internal static object FormatText(object a, object b) { return string.Format((string)a, (object[])b); }
        internal static object ConcatText(object a, object b) { return ((string)a + (string)b); }
        /// <summary>
        /// Null and empty both count as empty, and the error-state checks in this class rely on
        /// that.
        /// </summary>
        internal static bool IsEmptyString(object a) { return string.IsNullOrEmpty((string)a); }
        internal static object GetPicturePath(object a) { return ((DRARELOR_BILL_PICTUREEntity)a).PICTURE_PATH; }
        internal static object GetBillCode(object a) { return (((DRARELOR_BILL_PICTUREEntity)a).BILL_CODE); }
        internal static void WriteLogEntry(object a,object b) { ((PictureLogHelper)a).WriteLog((string)b); }
        internal static object GetExceptionMessage(object a) { return ((Exception)a).Message; }
        internal static void SendErrorMail(object a,object b) { DRARELOR.WayBill.Utilities.MailHelper.QuickSendMailBillPicture((string)a, (string)b); }
        internal static bool AlwaysTrue() { return (true); }
        internal static bool AlwaysFalse() { return (false); }
        internal static object AppendText(object a, object b) { return ((StringBuilder)a).Append((string)b); }
        internal static object AppendFormattedText(object a, object b,object c) { return (((StringBuilder)a).AppendFormat((string)b, c)); }
        /// <summary>
        /// Throws on a null first argument, which is how a null post reply ends in PostPictureXml's
        /// catch.
        /// </summary>
        internal static bool ContainsText(object a,object b) { return (((string)a).Contains((string)b)); }
        internal static bool FileExists(object a) { return (File.Exists((string)a)); }
        internal static long GetFileLength(object a) { return ((FileInfo)a).Length; }
        internal static object LoadImage(object a) { return (Image.FromFile((string)a)); }
        internal static int GetImageWidth(object a) { return ((Image)a).Width; }
        internal static int GetImageHeight(object a) { return ((Image)a).Height; }
        /// <summary>
        /// Passes width and height to ComputeScalePercent, and its result is used as the scale for
        /// CompressImageToBase64.
        /// </summary>
        internal static int CalculateThumbnailWidth(object a,int b,int c) { return ((ImageProcessing.ImageConverter)a).ComputeScalePercent(b, c); }
        internal static object BuildThumbnail(object a,object b,int c,int d) { return ((ImageProcessing.ImageConverter)a).CompressImageToBase64((Image)b, c, d); }
        internal static int LastIndexOfOrdinal(object a,object b,StringComparison c) { return ((string)a).LastIndexOf((string)b, c); }
        /// <summary>
        /// Throws on null, so a null entity field in a length sum raises an exception that the
        /// calling method catches.
        /// </summary>
        internal static int GetTextLength(object a) { return ((string)a).Length; }
        internal static object SubstringText(object a,int b,int c) { return ((string)a).Substring(b, c); }
        internal static void DisposeImage(object a) { ((System.Drawing.Image)a).Dispose(); }
        internal static object GetRecordSiteCode(object a) { return ((DRARELOR_BILL_PICTUREEntity)a).RECORD_SITE_CODE; }
        internal static object GetRecordManCode(object a) { return (((DRARELOR_BILL_PICTUREEntity)a).RECORD_MAN_CODE); }
        internal static DateTime GetScanDate(object a) { return (((DRARELOR_BILL_PICTUREEntity)a).SCAN_DATE); }
        internal static int GetStringLength(object a) { return ((string)a).Length; }
        internal static object GetBillId(object a) { return (((DRARELOR_BILL_PICTUREEntity)a).ID); }
        internal static object FormatWithTemplate(object a,object b) { return (string.Format((string)a, b)); }
        internal static object GetStartupPath() { return (System.Windows.Forms.Application.StartupPath); }
        internal static object ConcatPaths(object a,object b,object c,object d) { return ((string)a + (string)b + (string)c + (string)d); }
        internal static bool DirectoryExists(object a) { return (Directory.Exists((string)a)); }
        internal static object EnsureDirectory(object a) { return (Directory.CreateDirectory((string)a)); }
        internal static int LastIndexOfString(object a,object b) { return (((string)a).LastIndexOf((string)b)); }
        internal static void DeleteFile(object a) { File.Delete((string)a); }
        internal static void CopyFile(object a,object b, bool c) { File.Copy((string)a,(string)b,c); }
        internal static object GetUtf8Encoding() { return (global::System.Text.Encoding.UTF8); }
        /// <summary>
        /// Posts the XML text through HttpClientHelper.PostXmlData with the two given encodings.
        /// </summary>
        internal static object PostXmlData(object a,object b,object c,object d) { return (DRARELOR.WayBill.Utilities.HttpClientHelper.PostXmlData((string)a, (string)b, (global::System.Text.Encoding)c, (global::System.Text.Encoding)d)); }
        internal static object AppendFormattedArgs(object a,object b,object c) { return (((StringBuilder)a).AppendFormat((string)b, (object[])c)); }
        internal static bool IsNotEqual(object a,object b) { return (((string)a) != (string)b); }
        internal static object GetCompanyCode(object a) { return (((DotNet.Utilities.BaseUserInfo)a).CompanyCode); }
        internal static object GetUserCode(object a) { return (((DotNet.Utilities.BaseUserInfo)a).Code); }
        internal static object GetOpenId(object a) { return (((DotNet.Utilities.BaseUserInfo)a).OpenId); }
        internal static object GetMacAddressValue(bool a) { return (DotNet.Utilities.MachineInfo.GetMacAddress(a)); }
        internal static object GetUserMacAddress(object a) { return ((DotNet.Utilities.BaseUserInfo)a).MACAddress; }
        internal static object SplitText(object a,object b) { return (((string)a).Split((char[])b)); }
        internal static object GetMacByNetworkInfo() { return (DRARELOR.WayBill.Utilities.NetWorkHelper.GetMacAddressByNetworkInformation()); }
        internal static object ToLowerText(object a) { return (((string)a).ToLower()); }
        internal static bool IsEqualText(object a,object b) { return ((string)a == (string)b); }
        internal static object GetTiffFormat() { return global::System.Drawing.Imaging.ImageFormat.Tiff; }
        internal static void SaveImage(object a, object b, object c) { ((Image)a).Save((global::System.IO.Stream)b, (ImageFormat)c); }
        internal static object GetJpegFormat() { return global::System.Drawing.Imaging.ImageFormat.Jpeg; }
        internal static object GetPngFormat() { return global::System.Drawing.Imaging.ImageFormat.Png; }
        internal static object GetBmpFormat() { return global::System.Drawing.Imaging.ImageFormat.Bmp; }
        internal static object GetGifFormat() { return global::System.Drawing.Imaging.ImageFormat.Gif; }
        internal static object GetMemoryBuffer(object a) { return ((MemoryStream)a).GetBuffer(); }
        internal static object EncodeBase64(object a) { return global::System.Convert.ToBase64String((byte[])a); }
        internal static void CloseStream(object a) { ((global::System.IO.Stream)a).Close(); }
        /// <summary>
        /// Reads the cloud store address; the static constructor uses it and it is read again
        /// before every upload.
        /// </summary>
        internal static object GetPicCloudUrl() { return (DRARELOR.WayBill.Utilities.DrarelorInterfaceUrlUtil.PicCloudUrl1); }
        internal static object ReplaceText(object a,object b,object c) { return (((string)a).Replace((string)b, (string)c)); }
        /// <summary>
        /// Passes address, extension, the "false" argument, user, password and base64 data, in that
        /// order, to UploadFileSDK and returns the raw reply text.
        /// </summary>
        internal static object UploadStringToCloud(object a,object b,object c,object d,object e,object f) { return (UploadFileSDK.UploadFile.UploadString((string)a, (string)b, (string)c, (string)d, (string)e, (string)f)); }
        internal static object GetResult(object a) { return (((PictureUploadResult)a).result); }
        internal static object GetGroup(object a) { return (((PictureUploadResult.ReturnData)a).group); }
        internal static object GetFileName(object a) { return (((PictureUploadResult.ReturnData)a).fileName); }
        internal static object FormatTwoArgs(object a,object b,object c) { return (string.Format((string)a, b, c)); }
        internal static object GetUrl(object a) { return (((PictureUploadResult.ReturnData)a).url); }
        internal static object GetSqliteConnection() { return (DRARELOR.WayBill.Utilities.DrarelorDataBaseUtil.DrarelorBillSqliteConnection); }
        /// <summary>
        /// Passes four string keys to BaseParameterManager.GetParameter; GetPictureString uses it
        /// to read ThumbnailPicture.
        /// </summary>
        internal static object GetBaseParameter(object a,object b,object c,object d, object e) { return (((DotNet.Business.BaseParameterManager)a).GetParameter((string)b, (string)c, (string)d, (string)e)); }
        internal static object GetFileExtension(object a) { return (((FileSystemInfo)a).Extension); }
        internal static void InitializeStartup() { global::AppBootstrapper.Bootstrapper.Initialize(); }
        internal static object GetPdaUrl() { return (DRARELOR.WayBill.Utilities.DrarelorInterfaceUrlUtil.PdaUrl); }
        internal static void InitializeServices() { global::Bootstrap.EmbeddedAssemblyLoader.EnsureInstalled(); }
        #endregion 
    }
}
