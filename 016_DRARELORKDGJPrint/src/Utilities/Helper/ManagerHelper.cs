/*
 * Reads and writes application settings as rows of the parameter table, through one
 * BaseParameterManager built over DBConHelper's main SQLite helper. Every setter, getter and
 * delete uses category "System" and id "System", so settings differ only by the parameter code,
 * and each getter reads the code its matching setter writes. Boolean settings are stored as the
 * text "1" or "0", and getters hand back that raw string. Customer records are keyed by the
 * OnInternet flag, stored as the caller passes them, and decrypted and deserialized from JSON on
 * read. The bill-match setting is fetched from the web API and then written over the stored row.
 */
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJUtil;
using System;
using System.Collections.Generic;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    public class ManagerHelper
    {
        /// <summary>
        /// Built over DBConHelper.DbHelper, so settings go to the main database rather than the
        /// backup, and touching this class first runs DBConHelper's static constructor.
        /// </summary>
        public static readonly BaseParameterManager ParameterManager;
        public static readonly BaseAreaProvinceMarkManager MarkManager;

        /// <summary>
        /// Runs once, before the first use of any member, so BaseSystemInfo.UserInfo is read at
        /// that moment and must already be set by then.
        /// </summary>
        static ManagerHelper()
        {
            ParameterManager = new BaseParameterManager(DBConHelper.DbHelper, BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);
            MarkManager = new BaseAreaProvinceMarkManager(DBConHelper.DbHelper);
        }

        /// <summary>
        /// 保存默认Excel路径
        /// </summary>
        /// <param name="filePath"></param>
        public static void SaveDefaultExcelPath(string filePath)
        {
            // Stored under the code "ExcelPath", the same code GetDefaultExcelPath reads back.
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", "ExcelPath", filePath);
        }

        /// <summary>
        /// 保存默认打印机名称
        /// </summary>
        /// <param name="printerName"></param>
        public static void SaveDefaultPrinterName(string printerName)
        {
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", "DefaultPrinter", printerName);
        }

        /// <summary>
        /// Pairs with GetDefaultTemplatePath through the code "DefaultPrintTemplate".
        /// </summary>
        public static void SaveDefaultPrintTemplate(string templatePath)
        {
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", "DefaultPrintTemplate", templatePath);
        }
        /// <summary>
        /// 获取默认Excel路径
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultExcelPath()
        {
            string ExcelPath = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", "ExcelPath");
            return ExcelPath;
        }

        /// <summary>
        /// 获取默认打印机
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultPrinter()
        {
            string printer = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", "DefaultPrinter");
            return printer;
        }

        public static string GetDefaultTemplatePath()
        {
            string path = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", "DefaultPrintTemplate");
            return path;
        }

        /// <summary>
        /// 保存服务器地址
        /// </summary>
        /// <param name="serviceAddress"></param>
        public static void SaveServiceAddress(string serviceAddress)
        {
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", "ServiceAddress", serviceAddress);
        }
        /// <summary>
        /// 获取服务器默认地址
        /// </summary>
        /// <returns></returns>
        public static string GetServiceAddress()
        {
            string serviceAddress = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", "ServiceAddress");
            return serviceAddress;
        }

        /// <summary>
        /// 记录最后刷新数据时间
        /// </summary>
        public static void SetSyncTime()
        {
            // The time is kept as text in BaseSystemInfo.DateTimeFormat, so GetSyncTime returns
            // that string, and a caller must parse it with the same format to get a DateTime.
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", "SyncTime", DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
        }

        /// <summary>
        /// 设置默认加载寄件人
        /// </summary>
        /// <param name="isLoad"></param>
        public static void SetLoadDefaultSendMan(bool isLoad = true)
        {
            // true is stored as "1" and false as "0"; GetLoadDefaultSendMan returns that text, so
            // callers compare it with "1".
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", "LoadDefaultSendMan", isLoad ? "1" : "0");
        }

        /// <summary>
        /// Same "1"/"0" encoding under the code "TodaySend"; because the default argument is true,
        /// a call with no argument turns the setting on.
        /// </summary>
        public static void SetTodaySend(bool isLoad = true)
        {
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", "TodaySend", isLoad ? "1" : "0");
        }

        /// <summary>
        /// Returns the stored "1" or "0" as text, not a bool.
        /// </summary>
        public static string GetTodaySend()
        {
            string result = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", "TodaySend");
            return result;
        }

        public static string GetLoadDefaultSendMan()
        {
            string result = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", "LoadDefaultSendMan");
            return result;
        }

        /// <summary>
        /// 设置默认加载建议业务
        /// </summary>
        /// <param name="isLoad"></param>
        public static void SetLoadDefaultHarBor(bool isLoad = true)
        {
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", "LoadDefaultHarBor", isLoad ? "1" : "0");
        }

        /// <summary>
        /// 获取默认加载建议业务
        /// </summary>
        /// <returns></returns>
        public static string GetLoadDefaultHarBor()
        {
            string result = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", "LoadDefaultHarBor");
            return result;
        }

        /// <summary>
        /// 获取最后刷新时间
        /// </summary>
        /// <returns></returns>
        public static string GetSyncTime()
        {
            string result = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", "SyncTime");
            return result;
        }

        /// <summary>
        /// 从服务器更新运单标记
        /// </summary>
        /// <param name="isLoad"></param>
        public static void SetPrintMarkFromServer(bool isLoad)
        {
            // The parameter code is "GetPrintMarkFromServer" for both this setter and its getter,
            // so the two must keep the same spelling.
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", "GetPrintMarkFromServer", isLoad ? "1" : "0");
        }

        /// <summary>
        /// 获取标记服务器运单标记
        /// </summary>
        /// <returns></returns>
        public static string GetPrintMarkFromServer()
        {
            string result = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", "GetPrintMarkFromServer");
            return result;
        }

        /// <summary>
        /// Stored as "1" or "0" under "AutoPasteAndRecognition".
        /// </summary>
        public static void SetAutoPasteAndRecognition(bool isAutoPasteAndRecognition)
        {
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", "AutoPasteAndRecognition", isAutoPasteAndRecognition ? "1" : "0");
        }

        public static string GetAutoPasteAndRecognition()
        {
            string result = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", "AutoPasteAndRecognition");
            return result;
        }

        public static void SetDrarelorCustomerInfo(string encryptedInfomation)
        {
            // The code is prefixed with BaseSystemInfo.OnInternet, so each value of that setting
            // keeps its own customer record. With OnInternet true the code becomes
            // "TrueDrarelorElecCustomer".
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", BaseSystemInfo.OnInternet.ToString() + "DrarelorElecCustomer", encryptedInfomation);
        }

        /// <summary>
        /// Reads the row for the current OnInternet value. A null or empty value gives null; any
        /// other value is decrypted with SecretUtil and then deserialized from JSON, so what
        /// SetDrarelorCustomerInfo stores must be the encrypted JSON text.
        /// </summary>
        public static DrarelorElecUserInfoEntity GetElecUserInfoEntity()
        {
            string @info = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", BaseSystemInfo.OnInternet.ToString() + "DrarelorElecCustomer");

            // This check keeps Decrypt from being called when no record has been saved.
            bool result = !string.IsNullOrEmpty(@info);
            DrarelorElecUserInfoEntity model;
            if (result)
            {
                model = JsonConvert.DeserializeObject<DrarelorElecUserInfoEntity>(SecretUtil.Decrypt(@info));
            }
            else
            {
                model = null;
            }
            return model;
        }

        /// <summary>
        /// Uses the same OnInternet prefix as the main customer record, with the suffix
        /// "DrarelorElecCustomerExtend". With OnInternet false the code is
        /// "FalseDrarelorElecCustomerExtend".
        /// </summary>
        public static void SetDrarelorCustomerExtendInfo(string encryptedInfomation)
        {
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", BaseSystemInfo.OnInternet.ToString() + "DrarelorElecCustomerExtend", encryptedInfomation);
        }

        /// <summary>
        /// Same read path as GetElecUserInfoEntity: null when nothing is stored, otherwise the
        /// value is decrypted and deserialized into the extend entity.
        /// </summary>
        public static DrarelorElecUserInfoExtendEntity GetElecUserInfoExtendEntity()
        {
            string @info = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", BaseSystemInfo.OnInternet.ToString() + "DrarelorElecCustomerExtend");

            bool result = !string.IsNullOrEmpty(@info);
            DrarelorElecUserInfoExtendEntity model;
            if (result)
            {
                model = JsonConvert.DeserializeObject<DrarelorElecUserInfoExtendEntity>(SecretUtil.Decrypt(@info));
            }
            else
            {
                model = null;
            }
            return model;
        }
        /// <summary>
        /// Removes only the row for the current OnInternet value; a record saved under the other
        /// value of that flag stays in the table.
        /// </summary>
        public static void DeleteElecUserInfoEntity()
        {
            ParameterManager.DeleteByParameterCode("System", "System", BaseSystemInfo.OnInternet.ToString() + "DrarelorElecCustomer");
        }

        /// <summary>
        /// Like DeleteElecUserInfoEntity, this removes only the extend record for the current
        /// OnInternet value.
        /// </summary>
        public static void DeleteElecUserInfoExtentEntity()
        {
            ParameterManager.DeleteByParameterCode("System", "System", BaseSystemInfo.OnInternet.ToString() + "DrarelorElecCustomerExtend");
        }

        /// <summary>
        /// 保存字体配置
        /// </summary>
        /// <param name="font"></param>
        public static void SetSystemFont(string font)
        {
            // The code is "FontSize", but the whole font string passed in is stored there as is.
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", "FontSize", font);
        }

        /// <summary>
        /// 获取字体配置
        /// </summary>
        /// <returns></returns>
        public static string GetSystemFont()
        {
            string font = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", "FontSize");
            return font;

        }

        #region 面单打印机

        /// <summary>
        /// 保存面单打印机
        /// </summary>
        /// <param name="printerName"></param>
        public static void SaveMDPrinterName(string printerName, string MDType)
        {
            // MDType is put in front of the code, so each type keeps its own printer; an MDType of
            // "A" writes the code "ADefaultPrinter".
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", MDType + "DefaultPrinter", printerName);
        }

        public static void SaveMDDefaultPrintTemplate(string templatePath, string MDType)
        {
            // Built the same way as the printer code, so an MDType of "A" writes
            // "ADefaultPrintTemplate".
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", MDType + "DefaultPrintTemplate", templatePath);
        }

        /// <summary>
        /// This code is fixed as "DZMDDefaultPrintTemplateType" and is not built from an MDType.
        /// </summary>
        public static void SaveDZMDDefaultPrintTemplatTypee(string templateType)
        {
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", "DZMDDefaultPrintTemplateType", templateType);
        }

        public static string GetDZMDDefaultPrintTemplatTypee()
        {
            string path = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", "DZMDDefaultPrintTemplateType");
            return path;
        }



        /// <summary>
        /// 获取面单打印机
        /// </summary>
        /// <returns></returns>
        public static string GetMDDefaultPrinter(string MDType)
        {
            // Must get the same MDType that was passed to SaveMDPrinterName, or it reads a
            // different row.
            string printer = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", MDType + "DefaultPrinter");
            return printer;
        }

        /// <summary>
        /// Reads MDType + "DefaultPrintTemplate", the row SaveMDDefaultPrintTemplate writes for the
        /// same MDType.
        /// </summary>
        public static string GetMDDefaultTemplatePath(string MDType)
        {
            string path = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", MDType + "DefaultPrintTemplate");
            return path;
        }
        #endregion

        /// <summary>
        /// Returns the text stored by the last DeleteAndSaveSyncDRARELORBillMatch call, without
        /// contacting the server.
        /// </summary>
        public static string GetSyncDRARELORBillMatch()
        {
            string result = ParameterManager.GetParameter(BaseParameterEntity.TableName, "System", "System", "SyncDRARELORBillMatch");
            return result;
        }

        /// <summary>
        /// 更新中转快递单号匹配表
        /// </summary>
        /// <returns></returns>
        public static string DeleteAndSaveSyncDRARELORBillMatch()
        {
            // The web API is called before anything is deleted, so an exception from the request
            // leaves the stored row as it was.
            StandardResult<string> stdResult = GetDRARELORBillMatch();
            // The old row is deleted before a new one is written, so the result ends up as a
            // single row with the code "SyncDRARELORBillMatch".
            ParameterManager.DeleteByParameterCode("System", "System", "SyncDRARELORBillMatch");
            // The msg field of the response is what gets stored and returned; the rest of the
            // result is not kept.
            ParameterManager.SetParameter(BaseParameterEntity.TableName, "System", "System", "SyncDRARELORBillMatch", stdResult.msg);
            return stdResult.msg;
        }

        private static StandardResult<string> GetDRARELORBillMatch()
        {
            HttpUtil httpUtil = new HttpUtil();
            // The path is appended to WebApiUrl directly, so WebApiUrl has to end with a slash for
            // the URL to be well formed.
            string URL = BaseSystemInfo.WebApiUrl + "api/KDGJ/GetDRARELORBillMatch";
            // A GET with no query parameters; the cast on null selects the overload that takes a
            // list of key/value pairs, and the response body is deserialized into
            // StandardResult<string>.
            StandardResult<string> stdResult = httpUtil.HttpGetStringSync<StandardResult<string>>(URL, (List<KeyValuePair<string, string>>)null);
            return stdResult;
        }
    }
}
