/*
 * Uploads delivery sign-off records and their pictures to a gateway as XML over HTTP POST,
 * returning "" on success and a status text otherwise. Each upload first runs CheckSign (A009). A
 * manual sign-off then sends its record with DataPost (A001). A picture sign-off either sends the
 * Base64 picture (A004) and then the record, or stores the picture in cloud storage and sends its
 * path (A024). Gateway calls go through Post, which reads the instance field Url, so the entry
 * points set Url before posting.
 */
#region 命名空间引用
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DRARELOR.ReceiptEntry.Model;
using DotNet.Utilities;
using DRARELOR.ReceiptEntry.Utilities;
using DotNet.Business;
using DotNet.Model;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security;
using Newtonsoft.Json;
using UploadFileSDK;
#endregion

namespace DRARELOR.ReceiptEntry.Utilities
{
    sealed class UploadSign
    {
        /// <summary>
        /// Gateway address read by Post. UploadPictureSingle, UploadSignSingle and CheckSign
        /// overwrite it before posting, and concurrent calls on one instance share it.
        /// </summary>
        private string Url = DRARELORInterfaceUrlUtil.PdaUrl; //访问接口URL
        /// <summary>
        /// Static, so all instances share it. PictureCloudPost resets it to PicCloudUrl1 before
        /// each cloud upload.
        /// </summary>
        private static string PicCloudUrl = DRARELORInterfaceUrlUtil.PicCloudUrl1; //访问图片云存储URL

        /// <summary>
        /// 单条图片写入（PDA接口）
        /// </summary>
        /// <param name="pdaUrl">PDA接口URL</param>
        /// <param name="signEntity">签收条目</param>
        /// <param name="isThumbnail">是否开启压缩图片</param>
        /// <param name="isDeleteFile">是否删除本地文件</param>
        /// <param name="urlType">调用PDAurl类型</param>
        /// <returns>操作是否成功</returns>
        public string UploadPictureSingle(string pdaUrl, DRARELOR_SIGNEntity signEntity, bool isThumbnail, bool isDeleteFile, int urlType)
        {
            Url = pdaUrl;
            try
            {
                // CheckSign returns "" when the gateway allows the sign-off. Any other text is the
                // refusal reason and is handed straight back.
                string result = CheckSign(Url, signEntity, EnumSign_Type.Scan); //2==拍照签收

                //返回的不是空值，那么拍照签收验证失败
                if (!string.IsNullOrEmpty(result)) return result;

                //上传图片云存储
                if (urlType == EnumPictureUrlType.PDA)
                {
                    // The PDA path sends the picture first and the record second. If the picture
                    // post fails, no record is sent.
                    result = PicturePost(signEntity, isThumbnail); //-------------上传图片主逻辑代码（获取图片操作，返回图片的base64的string,至此返回xml格式的String）
                    if (!string.IsNullOrEmpty(result)) return result;

                    result = DataPost(signEntity, EnumSign_Type.Scan); //拍照签收数据结果是成功的话返回空，否则返回result
                    if (!string.IsNullOrEmpty(result)) return result;
                }
                else if (urlType == EnumPictureUrlType.Cloud1)
                {
                    // Cloud1 uploads the file to cloud storage and then posts its path to the
                    // gateway within this one call. No separate record post follows on this path.
                    result = PictureCloudPost(signEntity, isThumbnail, urlType); //主要代码
                }
                // The file is moved only when the result is empty, which also holds when urlType
                // is Cloud2, which uploads nothing. A non-empty result keeps the local picture.
                if (isDeleteFile && string.IsNullOrEmpty(result)) MovePicture(signEntity.PICTURE_PATH, signEntity.BILL_CODE); //移动文件到bak目录
                return result;
            }
            catch (Exception exception)
            {
                LogHelper logHelper = new LogHelper();
                logHelper.WriteLog(exception.Message);
                // An exception from any step is logged and returned as the Error text, and the
                // picture is not moved.
                return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.Error);
            }
        }

        /// <summary>
        /// 单条签上传（PDA接口）
        /// </summary>
        /// <param name="pdaUrl">PDA接口URL</param>
        /// <param name="signEntity">签收条目</param>
        /// <returns>操作是否成功</returns>
        public string UploadSignSingle(string pdaUrl, DRARELOR_SIGNEntity signEntity)
        { 
            Url = pdaUrl;
            try
            {
                // The Manual check also accepts code 2 (picture already taken), which the Scan
                // check refuses.
                string result = CheckSign(Url, signEntity, EnumSign_Type.Manual); //1==签收
                //返回的不是空值，那么签收验证失败
                if (!string.IsNullOrEmpty(result)) return result;

                // DataPost returns "" on success, and that becomes this method's result.
                result = DataPost(signEntity, EnumSign_Type.Manual);

                return result;
            }
            catch (Exception exception)
            {
                LogHelper logHelper = new LogHelper();
                logHelper.WriteLog(exception.Message);
                return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.Error);
            }
        }

        /// <summary>
        /// 图片签收主逻辑
        /// </summary>
        /// <param name="signEntity">签收实体</param>
        /// <param name="isThumbnail">是否压缩图片</param>
        /// <returns></returns>
        public string PicturePost(DRARELOR_SIGNEntity signEntity, bool isThumbnail)
        {
            int dataLength = 0;
            string errorMessage = "";

            if (signEntity != null)
            {
                // GetPictureData reads and encodes the file and reports failures through
                // errorMessage, for example a missing file, or an oversized picture when
                // compression is off.
                string data = GetPictureData(signEntity, out errorMessage, out dataLength, isThumbnail); //图片数据拼接成字符串

                if (!string.IsNullOrEmpty(errorMessage)) return errorMessage;

                var xmlStr = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");
              
                // The header carries operation code A004. In the body, h holds dataLength and p
                // holds the eight tagged fields.
                xmlStr.Append(BuildHeaderXML("A004"));
                xmlStr.Append("<d>");
                xmlStr.AppendFormat("<h>{0}</h>", dataLength);
                xmlStr.AppendFormat("<p>{0}</p>", data);
                xmlStr.Append("</d></root>");

                string result = Post(xmlStr.ToString());
                // The logged copy of the request has the user key masked by HideKey; the reply is
                // logged as received.
                new LogHelper().WriteLog("-------上传图片"+HideKey(xmlStr.ToString())+" -------- " + result);

                // For example, with a dataLength of 8043, any reply containing both "Success" and
                // "8043" anywhere in its text counts as accepted.
                if (result.Contains("Success") && result.Contains(dataLength.ToString()))//dataLength为signEntity拼接成的字符串的长度，只要返回的成功结果包含这个长度，那么也就会认为签收成功。
                {
                    return "";
                }
                return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.PostFail);
            }
            // A null entity returns PostFail without contacting the gateway.
            return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.PostFail);
        }

        /// <summary>
        /// 获取图片信息字符
        /// </summary>
        /// <param name="entity">签收实体</param>
        /// <param name="errorMessage">错误信息</param>
        /// <param name="dataLength">返回字符长度</param>
        /// <param name="isThumbnail">是否压缩图片</param>
        /// <returns></returns>
        private string GetPictureData(DRARELOR_SIGNEntity entity, out string errorMessage, out int dataLength, bool isThumbnail)
        {
            string fileExt, fileBase64Str;
            fileExt = fileBase64Str = string.Empty;
            errorMessage = string.Empty;
            dataLength = 0;

            // A missing file sets PictureNotExists and returns null. Callers test errorMessage,
            // not the return value.
            if (!File.Exists(entity.PICTURE_PATH))//是一个bool值表示判断的文件存不存在，存在继续走下面的方法
            {
                errorMessage = EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.PictureNotExists);
                return null;
            }

            var fileInfo = new FileInfo(entity.PICTURE_PATH);

            // A file above 100000 bytes is compressed only when isThumbnail is true; otherwise it
            // is refused as PictureToLarge.
            if (fileInfo.Length > 100000)
            {
                if (isThumbnail)
                {
                    //压缩图片
                    var iSource = Image.FromFile(entity.PICTURE_PATH); //从指定文件创建一个新的 Image
                    //计算原图与目标图片尺寸比值
                    int ratio = PictureUtil.GetZooRatio(iSource.Width, iSource.Height);
                    //压缩图片
                    fileBase64Str = PictureUtil.KiSaveAsJPEG(iSource, 40, ratio);
                    // The compressed output is JPEG, so the extension sent becomes ".jpg" whatever
                    // the original file type was.
                    fileExt = ".jpg"; //压缩后为JPG类型图片
                    iSource.Dispose();
                }
                else
                {
                    errorMessage = EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.PictureToLarge);
                    return null;
                }
            }
            else
            {
                // The extension runs from the last dot to the end and keeps the dot, so
                // "C:\p\A1.PNG" gives ".PNG". A path with no dot makes Substring throw.
                fileExt = entity.PICTURE_PATH.Substring(entity.PICTURE_PATH.LastIndexOf(".", StringComparison.Ordinal), entity.PICTURE_PATH.Length - entity.PICTURE_PATH.LastIndexOf(".", StringComparison.Ordinal));
                fileBase64Str = ImageToBase64String(entity.PICTURE_PATH); //图片转换成Base64格式文本
            }

            // Empty Base64 text covers an unsupported extension or failed encode in
            // ImageToBase64String, and empty output from compression.
            if (string.IsNullOrEmpty(fileBase64Str))
            {
                errorMessage = EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.Error);
                return null;
            }

            //签收时间长是不会把时间还有连接符中的符号统计上的
            dataLength = entity.RECORD_SITE_CODE.ToString().Length +
                         entity.BILL_CODE.Length +
                         entity.RECORD_MAN_CODE.Length +
                         entity.SIGN_DATE.ToString("yyyyMMddHHmmss").Length +
                         ("1".Length) +
                         fileBase64Str.Length +
                         entity.ID.Length +
                         fileExt.Length;

            // dataLength, summed just above, counts the eight field values only, not the tags.
            // Example: site code "1001" (4) + a 12-character bill code + man code "0001" (4) + 14
            // date digits + "1" (1) + 8000 Base64 characters + ID "ab12" (4) + ".jpg" (4) gives
            // 8043.
            var randomSb = new StringBuilder();
            randomSb.Append(string.Format("<a>{0}</a>", entity.RECORD_SITE_CODE));
            randomSb.Append(string.Format("<b>{0}</b>", entity.BILL_CODE));
            randomSb.Append(string.Format("<c>{0}</c>", entity.RECORD_MAN_CODE));
            randomSb.Append(string.Format("<d>{0}</d>", entity.SIGN_DATE.ToString("yyyyMMddHHmmss")));
            // The e field is fixed at 1 here, while GetPictureDataXML sends 3.
            randomSb.Append(string.Format("<e>{0}</e>", 1));
            randomSb.Append(string.Format("<f>{0}</f>", fileBase64Str));
            randomSb.Append(string.Format("<g>{0}</g>", entity.ID));
            randomSb.Append(string.Format("<h>{0}</h>", fileExt));
            return randomSb.ToString();
        }

        /// <summary>
        /// 单条签签收
        /// </summary>
        /// <param name="entity">签收实体</param>
        /// <param name="signType">签收类型</param>
        /// <returns></returns>
        private string DataPost(DRARELOR_SIGNEntity entity, byte signType)
        {
            // GetSignData returns "" only when building the record throws. That case is reported
            // as Error without posting anything.
            string data = GetSignData(entity, signType);

            if (data == "") return EnumPictureUpload_States.PictureUpload_StatesShow(
                        (byte)EnumPictureUpload_States.PictureUpload_States.Error);

            var xmlStr = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");

            xmlStr.Append(BuildHeaderXML("A001"));
            xmlStr.Append("<d>");
            // h is the length of the unescaped text, but p carries the text escaped by
            // SecurityElement.Escape. A character such as & in the signer name therefore lengthens
            // the sent text but not h.
            xmlStr.AppendFormat("<h>{0}</h>", data.Length);
            xmlStr.AppendFormat("<p><a>{0}</a></p>", SecurityElement.Escape(data));
            xmlStr.Append("</d></root>");

            string result = Post(xmlStr.ToString());
            new LogHelper().WriteLog("-------上传数据------"+HideKey(xmlStr.ToString())+" -------- " + result);

            // Success needs both "Success" and the decimal length in the reply; for example, a
            // 120-character record needs "120" somewhere in it.
            if (result.Contains("Success"))
            {
                if (result.Contains(data.Length.ToString()))
                {
                    return "";   //签收成功返回空值                      成功后返回的数据
                }
            }

            return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.Error);
        }

        private static string GetSignData(DRARELOR_SIGNEntity entity, byte signType)
        {
            try
            {
                // Manual sign-offs send the signer name, or "界面录入签收" when it is empty. Every other
                // type sends "拍照签收".
                string naCouponText = string.Empty;

                //签收类型（界面录入0，拍照1）
                if (signType == EnumSign_Type.Manual) naCouponText = string.IsNullOrEmpty(entity.SIGN_MAN) ? "界面录入签收" : entity.SIGN_MAN;
                else naCouponText = "拍照签收";

                var headStr = new List<string>
                {
                    "CT=DRARELOR",               //公司名称
                    "VE=100",               //版本号
                    "DE=0",                 //调试模式 0-正常模式 1-串口调试模式 2-网口调试模式
                    "VT=1",                 //校验类型 1-总校验模式(每条记录校验和) 
                    "T=05",                 //单据类型 1-基础数据下载命令 0-派件扫描指令 01-基础数据上载指令
                    "S=" + entity.BILL_CODE,//运单号码 5-业务数据指令 05-签收确认验证模式 
                    "L=" + entity.RECORD_MAN_CODE,//派件员号 6-揽件扫描指令
                    "W=" + entity.RECORD_SITE_CODE,//机构代码 B-总校验数据应答指令
                    "D=" + entity.SIGN_DATE.ToString("yyyyMMddHHmmss"),//派件时间
                    "NA=" + naCouponText,//签收人
                    "GU=" + entity.ID //数据控制号
                };
                // Fields are joined with "*" in the listed order, so the text starts
                // "CT=DRARELOR*VE=100*DE=0*VT=1*T=05*S=" followed by the bill code. A "*" inside a
                // value is not escaped.
                return string.Join("*", headStr.ToArray());
            }
            catch (Exception)
            {
                // Any exception, for example from a null entity, gives "", which DataPost reports
                // as Error.
                return "";
            }
        }

        /// <summary>
        /// 移动文件上传后的图片
        /// </summary>
        /// <param name="fileName"></param>
        private void MovePicture(string fileName, string billCode)
        {
            try
            {
                // Pictures go under the program folder in bak\pic\yyyy-MM-dd\sign, one folder per
                // day by the local clock.
                var movePath = Application.StartupPath + "\\bak\\pic\\" + DateTime.Now.ToString("yyyy-MM-dd")
                               +
                               "\\sign";
                //目标目录不存在则创建
                if (Directory.Exists(movePath) == false)
                {
                    Directory.CreateDirectory(movePath);
                }

                var path = fileName;
                // The new name is the bill code plus the original extension: bill "1234" and
                // "x.jpg" give "1234.jpg". A later picture for the same bill on the same day
                // replaces the earlier one.
                var picName = movePath + @"\" + billCode + path.Substring(path.LastIndexOf("."),
                                                                           path.Length - path.LastIndexOf("."));
                if (File.Exists(picName))
                {
                    File.Delete(picName);
                }

                //拷贝文件至目标目录下
                File.Copy(path, picName, true);

                //删除原图片
                File.Delete(path);
            }
            catch (Exception ex)
            {
                // The copy happens before the delete, so a failure leaves the source in place.
                // Errors are only logged, and UploadPictureSingle still returns its earlier
                // result.
                LogHelper logHelper = new LogHelper();
                logHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 签收数据防伪验证
        /// </summary>
        /// <param name="signEntity">签收记录实体</param>
        /// <param name="signType">签收类型：1单条签收接口，2单条拍照接口</param>
        /// <returns>验证是否成功</returns>
        public string CheckSign(string pdaUrl, DRARELOR_SIGNEntity signEntity, byte signType)
        {
            // Setting the shared Url here lets Post reach pdaUrl even when CheckSign is called on
            // its own.
            Url = pdaUrl;
            int dataLength = 0;
            // The check payload holds the bill code, site ID and time, and dataLength is their
            // summed length. A 12-character bill code with site ID 1001 gives 12 + 4 + 14 = 30.
            string checkData = GetCheckData(signEntity, out dataLength);

            var xmlStr = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");

            // A009 headers omit the manufacturer element; see BuildHeaderXML.
            xmlStr.Append(BuildHeaderXML("A009"));
            xmlStr.Append("<d>");
            xmlStr.AppendFormat("<h>{0}</h>", dataLength);
            xmlStr.AppendFormat("<p>{0}</p>", checkData);
            xmlStr.Append("</d></root>");

            string result = Post(xmlStr.ToString());
            new LogHelper().WriteLog("------检查签收-------"+HideKey(xmlStr.ToString())+" -------- " + result);

            // A null or empty reply, which Post gives on a failed request, maps to ValUnknown in
            // the text table used for that sign type.
            if (string.IsNullOrEmpty(result))
            {
                //签收类型（界面录入0，拍照1）
                if (signType == EnumSign_Type.Manual)
                    return EnumSignUpload_States.SignUpload_StatesShow((byte)EnumSignUpload_States.SignUpload_States.ValUnknown);

                return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumSignUpload_States.SignUpload_States.ValUnknown);
            }

            // Unlike the data posts, this reply is not matched against the length. LoadXml sits
            // outside the inner try, so unparsable XML throws to the caller, while a wrong node
            // shape is caught below.
            if (result.Contains("Success"))
            {
                var doc = new XmlDocument();
                doc.LoadXml(result);

                // The result code is read by child position. A missing node throws and returns
                // ValUnknown, and a reordered reply reads some other node.
                var d = string.Empty;
                try
                {
                    //Success\Data\Rec\d
                    d = doc.SelectSingleNode("Success").ChildNodes[2].ChildNodes[1].ChildNodes[0].InnerXml;

                    // For signType 1 the codes 1 and 2 are a successful check and return "", so
                    // UploadSignSingle goes on to DataPost. ValSucess and ValFail share one text,
                    // so a text could not tell them apart.
                    if (signType == EnumSign_Type.Manual)
                    {
                        // Code 4 is the only refusal on this path. Code 0 and unlisted codes fall
                        // to default and also allow the sign-off.
                        switch (d) //验证结果0-验证码未知 1-验证成功 2-已拍照签收 4-已签收
                        {
                            case "1":
                            case "2": //验证成功 已拍照签收
                                return "";
                            case "4":
                                return EnumSignUpload_States.SignUpload_StatesShow((byte)EnumSignUpload_States.SignUpload_States.ValFail); //已签收
                            default:
                                return "";
                        }
                    }
                    else
                    {
                        // Only code 1 is listed as allowed. Codes 2 and 4 refuse with the ValFail
                        // text, and other codes, including 0, fall to default and return "" so the
                        // upload goes on.
                        switch (d)
                        {
                            case "1":
                                return "";  //准许签收
                            case "4":
                                return EnumPictureUpload_States.PictureUpload_StatesShow(
                                    (byte)EnumSignUpload_States.SignUpload_States.ValFail); //禁止签收
                            case "2":
                                return EnumPictureUpload_States.PictureUpload_StatesShow(
                                    (byte)EnumSignUpload_States.SignUpload_States.ValFail); //已拍照（禁止签收）
                            default:
                                return "";
                        }
                    }
                }
                catch (Exception)
                {
                    return
                        EnumPictureUpload_States.PictureUpload_StatesShow(
                            (byte)EnumSignUpload_States.SignUpload_States.ValUnknown);
                }
            }

            // A non-empty reply without "Success" is reported as ValUnknown.
            return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumSignUpload_States.SignUpload_States.ValUnknown);
        }

        /// <summary>
        /// 数据防伪验证组合数据
        /// </summary>
        /// <param name="entity">签收条目</param>
        private string GetCheckData(DRARELOR_SIGNEntity entity, out int dataLength)
        {
            // Only value characters are counted, not tags. This payload uses RECORD_SITE_ID, not
            // the RECORD_SITE_CODE sent by the data posts.
            dataLength = entity.BILL_CODE.ToString().Length +
                         entity.RECORD_SITE_ID.ToString().Length +
                         entity.SIGN_DATE.ToString("yyyyMMddHHmmss").Length;

            var randomSb = new StringBuilder();
            randomSb.Append(string.Format("<a>{0}</a>", entity.BILL_CODE));
            randomSb.Append(string.Format("<b>{0}</b>", entity.RECORD_SITE_ID));
            randomSb.Append(string.Format("<c>{0}</c>", entity.SIGN_DATE.ToString("yyyyMMddHHmmss")));
            return randomSb.ToString();
        }

        /// <summary>
        /// 快捷签收上传-以POST方式请求Url得到返回X信息
        /// </summary>
        /// <param name="postData">签收信息</param>
        /// <returns>请求到的数据</returns>
        private string Post(string postData) //请求PDA接口得出返回信息
        {
            try
            {
                // PostXmlData catches and logs its own failures and returns null, which callers
                // receive as the reply.
                return HttpClientHelper.PostXmlData(Url, postData, Encoding.UTF8, Encoding.UTF8);
            }
            catch (Exception exception)
            {
                MailHelper.QuickSendMail(exception.Message, "签收上传Post请求接口bug反馈");
            }
            // Reached only after an exception here, once a monitoring mail has been attempted.
            return null;
        }

        /// <summary>
        /// 日志内容中隐藏用户密钥
        /// </summary>
        /// <param name="xml">请求内容</param>
        /// <returns></returns>
        private static string HideKey(string xml)
        {
            var key = BaseSystemInfo.UserInfo.OpenId;
            if (string.IsNullOrEmpty(xml) || string.IsNullOrEmpty(key)) return xml;
            // Every occurrence of the OpenId, which BuildHeaderXML writes into the key element, is
            // replaced with asterisks. With no key, the text is logged unchanged.
            return xml.Replace(key, "******");
        }

        /// <summary>
        /// 头文件信息
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns></returns>
        string BuildHeaderXML(string type)
        {
            var xmlStr = new StringBuilder();

            xmlStr.AppendFormat("<h>");
            xmlStr.AppendFormat("<ver>2.0</ver>");
            xmlStr.AppendFormat("<optype>{0}</optype>", type);
            // Only the A009 check leaves out the manufacturer element; A001, A004 and A024 include
            // it.
            if (type != "A009")
            {
                xmlStr.AppendFormat("<manufacturer>CYVAVIK</manufacturer>");
            }          
            xmlStr.AppendFormat("<u_sitecode>{0}</u_sitecode >", BaseSystemInfo.UserInfo.CompanyCode);
            xmlStr.AppendFormat("<u_code>{0}</u_code>", BaseSystemInfo.UserInfo.Code);
            // The user's OpenId travels as key in every request, which is why logged requests pass
            // through HideKey.
            xmlStr.AppendFormat("<key>{0}</key>", BaseSystemInfo.UserInfo.OpenId);
            xmlStr.AppendFormat("<mac>{0}</mac>", MachineInfo.GetMacAddress(true));
            xmlStr.Append("</h>");

            return xmlStr.ToString();
        }

        /// <summary>
        /// 单个图片转换为Base64编码
        /// </summary>
        /// <param name="imagefilename"></param>
        /// <returns></returns>
        public string ImageToBase64String(string imagefilename)
        {
            Image image = null;
            MemoryStream memoryStream = new MemoryStream();
            try
            {
                // GDI+ decodes the file and it is saved again, so the Base64 text is of the
                // re-saved image, not of the file's original bytes.
                Bitmap bmp = new Bitmap(imagefilename);
                image = (Image)bmp;
                string fileExt = imagefilename.Substring(imagefilename.LastIndexOf(".", StringComparison.Ordinal),
                          imagefilename.Length -
                          imagefilename.LastIndexOf(".", StringComparison.Ordinal));

                // Lowercasing makes ".JPG" match ".jpg". The extension, not the file content,
                // picks the output format.
                fileExt = fileExt.ToLower();

                if (fileExt == ".tif" || fileExt == ".tiff")
                {
                    image.Save(memoryStream, ImageFormat.Tiff);
                }
                else if (fileExt == ".jpeg" || fileExt == ".jpg")
                {
                    image.Save(memoryStream, ImageFormat.Jpeg);
                }
                else if (fileExt == ".png")
                {
                    image.Save(memoryStream, ImageFormat.Png);
                }
                else if (fileExt == ".bmp")
                {
                    image.Save(memoryStream, ImageFormat.Bmp);
                }
                else if (fileExt == ".gif")
                {
                    image.Save(memoryStream, ImageFormat.Gif);
                }
                else
                {
                    // An unsupported extension returns null. The Bitmap is disposed in the
                    // finally block.
                    return null;
                }
                // Base64 makes the text about 4/3 of the byte count, so 6000 bytes become 8000
                // characters, the figure dataLength counts.
                var base64String = Convert.ToBase64String(memoryStream.ToArray());

                image.Dispose();
                memoryStream.Close();
                return base64String;
            }
            catch (Exception exception)
            {
                // Load or save errors, such as a corrupt file, trigger a monitoring mail and fall
                // through to return null.
                MailHelper.QuickSendMail(exception.Message, "签收图片上传错误反馈");
            }
            finally
            {
                if (image != null) image.Dispose();
                memoryStream.Close();
            }
            return null;
        }

        /// <summary>
        /// 图片签收上传 - 主逻辑
        /// </summary>
        /// <param name="entity">签收实体</param>
        /// <param name="isThumnail">压缩图片</param>
        /// <param name="urlType">图片类型</param>
        /// <returns></returns>
        public string PictureCloudPost(DRARELOR_SIGNEntity entity, bool isThumnail, int urlType)
        {
            string result = string.Empty, fileExt = string.Empty;
            // GetPictureString returns the Base64 text and sets fileExt, or puts an error text in
            // result.
            var base64String = GetPictureString(entity, out result, out fileExt); //传图片实体，图片错误信息，文件类型。

            // A non-empty result stops the method before any upload.
            if (!string.IsNullOrEmpty(result)) return result;
            try
            {
                #region post请求

                // The file type goes to the storage SDK without its dot, so ".png" becomes "png".
                // The SDK's JSON reply is read into PictureUploadResult.
                PicCloudUrl = DRARELORInterfaceUrlUtil.PicCloudUrl1;

                //云存储Web FileSDK URL
                var strTemp = UploadFile.UploadString(PicCloudUrl, fileExt.Replace(".", ""), "false",
                    "<APP_ID>", "<APP_SECRET>", base64String);
                //文件格式去掉"."   
                PictureUploadResult pictureUploadResult = JsonConvert.DeserializeObject<PictureUploadResult>(strTemp);

                // A null deserialization result, such as from an empty reply, is reported as
                // PostFail.
                if (pictureUploadResult == null)
                    return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.PostFail);

                if (pictureUploadResult.status == true)
                {
                    // The stored path is "group/fileName" from the reply: group "g1" with name
                    // "ab.png" gives "g1/ab.png", which the A024 post sends instead of the
                    // picture.
                    var fileUrl = string.Format("{0}/{1}", pictureUploadResult.result.group,
                        pictureUploadResult.result.fileName);
                    // The A024 post decides the outcome: "" only when the gateway accepts the
                    // path.
                    result = PicturePost(entity, urlType, isThumnail, fileUrl, fileExt); //链接网关PDA   签收图片POST请求                                                           
                    return result;
                }
                else
                {
                    return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.PostFail);
                }

                #endregion
            }
            catch (Exception exception)
            {
                // Exceptions, including JSON errors or a true status with no result object, are
                // logged and reported as Error.
                LogHelper logHelper = new LogHelper();
                logHelper.WriteLog(exception.Message);
                return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.Error);
            }
        }

        /// <summary>
        /// 获取图片base64字符以及签收数据信息
        /// </summary>
        /// <param name="entity">签收实体</param>
        /// <param name="errorMessage">错误信息</param>
        /// <param name="fileExt">文件类型</param>
        /// <returns></returns>
        private string GetPictureString(DRARELOR_SIGNEntity entity, out string errorMessage, out string fileExt)
        {
            try
            {
                string fileBase64Str = string.Empty;
                errorMessage = string.Empty;
                fileExt = string.Empty;

                //验证文件是否存在【1】
                if (!File.Exists(entity.PICTURE_PATH))
                {
                    errorMessage = EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.PictureNotExists);
                    return null;
                }
                //BaseParameter表名称，User标签，BillPicture参数键，ThumbnailPicture参数值
                var isThumbnail = new BaseParameterManager(new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName).GetParameter("BaseParameter", "User", "BillPicture", "ThumbnailPicture");

                // isThumbnail, read just above from the local SQLite parameter store under User,
                // BillPicture and ThumbnailPicture, is text, and only "1" counts as on.
                var fileInfo = new FileInfo(entity.PICTURE_PATH);
                // FileInfo.Extension keeps the dot, e.g. ".png".
                fileExt = fileInfo.Extension;

                //如果文件大于100KB,并且设置为压缩
                if (!string.IsNullOrEmpty(isThumbnail) && isThumbnail == "1" && fileInfo.Length > 100000)
                {
                    //压缩图片
                    var iSource = Image.FromFile(entity.PICTURE_PATH); //从指定文件创建一个新的 Image
                    var pictureUtil = new PictureUtil();
                    //计算原图与目标图片尺寸比值
                    var ratio = PictureUtil.GetZooRatio(iSource.Width, iSource.Height);
                    //压缩图片
                    fileBase64Str = PictureUtil.KiSaveAsJPEG(iSource, 40, ratio);
                    fileExt = ".jpg"; //压缩后为JPG类型图片
                    iSource.Dispose();

                    fileExt = entity.PICTURE_PATH.Substring(entity.PICTURE_PATH.LastIndexOf(".", StringComparison.Ordinal),
                        entity.PICTURE_PATH.Length -
                        entity.PICTURE_PATH.LastIndexOf(".", StringComparison.Ordinal));

                    fileExt = fileExt.Replace(".", "");
                }

                fileBase64Str = ImageToBase64String(entity.PICTURE_PATH);

                // Empty output, such as from an unsupported extension, becomes the Error text.
                if (string.IsNullOrEmpty(fileBase64Str))
                {
                    errorMessage = EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.Error);
                    return null;
                }

                return fileBase64Str;
            }
            catch (Exception exception)
            {
                LogHelper logHelper = new LogHelper();
                logHelper.WriteLog(exception.Message);
                errorMessage = EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.Error);
                fileExt = string.Empty;
                // On an exception, both errorMessage and the return value hold the Error text;
                // callers test errorMessage first.
                return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.Error);
            }
        }

        /// <summary>
        /// 获取图片信息字符XML
        /// </summary>
        /// <param name="entity">签收实体</param>
        /// <param name="fileName">文件名</param>
        /// <param name="fileExt">文件扩展名</param>
        /// <param name="errorMessage">错误信息</param>
        /// <param name="dataLength">返回字符长度</param>
        /// <returns></returns>
        private string GetPictureDataXML(DRARELOR_SIGNEntity entity, string fileName, string fileExt, out string errorMessage, out int dataLength)
        {
            errorMessage = string.Empty;
            dataLength = 0;

            // This is the same value-only count as GetPictureData, but with the file path in place
            // of Base64. Example: 4 + 12 + 4 + 14 + 1 + 9 ("g1/ab.png") + 4 + 4 (".png") = 52.
            dataLength = entity.RECORD_SITE_CODE.ToString().Length + entity.BILL_CODE.Length +
                         entity.RECORD_MAN_CODE.Length +
                         entity.SIGN_DATE.ToString("yyyyMMddHHmmss").Length +
                         ("1".Length) + fileName.Length + entity.ID.Length + fileExt.Length;

            var randomSb = new StringBuilder();
            randomSb.Append(string.Format("<a>{0}</a>", entity.RECORD_SITE_CODE));
            randomSb.Append(string.Format("<b>{0}</b>", entity.BILL_CODE));
            randomSb.Append(string.Format("<c>{0}</c>", entity.RECORD_MAN_CODE));
            randomSb.Append(string.Format("<d>{0}</d>", entity.SIGN_DATE.ToString("yyyyMMddHHmmss")));
            // e is 3 here, where GetPictureData sends 1.
            randomSb.Append(string.Format("<e>{0}</e>", 3));
            randomSb.Append(string.Format("<f>{0}</f>", fileName));
            randomSb.Append(string.Format("<g>{0}</g>", entity.ID));
            randomSb.Append(string.Format("<h>{0}</h>", fileExt));
            return randomSb.ToString();
        }


        /// <summary>
        /// 拍照签收-获取图片base64字符以及签收数据信息
        /// </summary>
        /// <param name="entity">签收实体</param>
        /// <param name="errorMessage">错误信息</param>
        /// <param name="fileExt">文件类型</param>
        /// <returns></returns>
        private string GetPictureStrings(DRARELOR_SIGNEntity entity, out string errorMessage, out string fileExt)
        {
            try
            {
                string fileBase64Str = string.Empty;
                errorMessage = string.Empty;
                fileExt = string.Empty;

                // Errors here use the SignUpload text table, except in the catch, which uses
                // PictureUpload.
                if (!File.Exists(entity.PICTURE_PATH))
                {
                    errorMessage = EnumSignUpload_States.SignUpload_StatesShow((byte)EnumSignUpload_States.SignUpload_States.Fail);
                    return null;
                }

                var fileInfo = new FileInfo(entity.PICTURE_PATH);

                fileExt = entity.PICTURE_PATH.Substring(entity.PICTURE_PATH.LastIndexOf(".", StringComparison.Ordinal),
                    entity.PICTURE_PATH.Length -
                    entity.PICTURE_PATH.LastIndexOf(".", StringComparison.Ordinal));

                // The result has no dot, e.g. "png".
                fileExt = fileExt.Replace(".", ""); //去掉文件类型前缀

                fileBase64Str = ImageToBase64String(entity.PICTURE_PATH);

                if (string.IsNullOrEmpty(fileBase64Str))
                {
                    errorMessage = EnumSignUpload_States.SignUpload_StatesShow((byte)EnumSignUpload_States.SignUpload_States.Error);
                    return null;
                }

                return fileBase64Str;
            }
            catch (Exception exception)
            {
                LogHelper logHelper = new LogHelper();
                logHelper.WriteLog(exception.Message);
                errorMessage = EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.Error);
                fileExt = string.Empty;
                return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.Error);
            }
        }

        /// <summary>
        /// PDA图片请求
        /// </summary>
        /// <param name="signEntity">签收实体</param>
        /// <param name="urlType">URL类型</param>
        /// <param name="isThumnail">是否缩略</param>
        /// <param name="fileName">文件名可为空</param>
        /// <param name="fileExt">文件后缀可为空</param>
        /// <returns></returns>
        public string PicturePost(DRARELOR_SIGNEntity signEntity, int urlType, bool isThumnail, string fileName = null, string fileExt = null)
        {
            try
            {
                if (signEntity != null)
                {
                    int dataLength;
                    string result;
                    string postData = string.Empty;

                    // PDA builds inline Base64 data with GetPictureData. Other types build the
                    // path record from fileName and fileExt, and a null fileName there throws and
                    // returns Error.
                    if (urlType == EnumPictureUrlType.PDA)
                    {
                        postData = GetPictureData(signEntity, out result, out dataLength, isThumnail);
                    }
                    else
                    {
                        postData = GetPictureDataXML(signEntity, fileName, fileExt, out result, out dataLength);
                    }

                    if (!string.IsNullOrEmpty(result)) return result;

                    var xmlStr = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");

                    if (urlType == EnumPictureUrlType.PDA)
                    {
                        xmlStr.Append(BuildHeaderXML("A004"));
                    }
                    else if (urlType == EnumPictureUrlType.Cloud1 || urlType == EnumPictureUrlType.Cloud2)
                    {
                        // Cloud1 and Cloud2 both use A024. Any other non-PDA type gets no header
                        // element.
                        xmlStr.Append(BuildHeaderXML("A024"));
                    }
                    xmlStr.Append("<d>");
                    xmlStr.AppendFormat("<h>{0}</h>", dataLength);
                    xmlStr.AppendFormat("<p>{0}</p>", postData);
                    xmlStr.Append("</d></root>");

                    string returnResult = Post(xmlStr.ToString());

                    // The acceptance rule matches the other posts, but unlike PicturePost(entity,
                    // isThumbnail), this request and its reply are not logged.
                    if (returnResult.Contains("Success") && returnResult.Contains(dataLength.ToString()))
                    {
                        return "";
                    }

                    return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.PostFail);
                }
            }
            catch (Exception exception)
            {
                LogHelper logHelper = new LogHelper();

                logHelper.WriteLog(exception.Message);
                fileExt = string.Empty;
                return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.Error);
            }
            // A null entity returns PostFail without posting.
            return EnumPictureUpload_States.PictureUpload_StatesShow((byte)EnumPictureUpload_States.PictureUpload_States.PostFail);
        }

    }
}
