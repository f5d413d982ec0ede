// Written from the calls of FrmUpdateKDZT (更改快递主版本号), which no file of the first commit holds: the order row it
// changes, the choice lists, the change record (Master) and the calls to the order platform. This program keeps no
// uploaded-order table of that platform: the change is kept on the given row (OrderUploadManage.UpdateKDInfoZT).
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace DRARELOR.KDGJModel
{
    /// <summary>订单列表的一行</summary>
    public partial class Row
    {
        public string billCode { get; set; }
        public string businessType { get; set; }
        public string serverType { get; set; }
        public string htmlServerType { get; set; }
        /// <summary>Up: 已上传</summary>
        public string billdDataType { get; set; }
        public string parentId { get; set; }
        public string SendMan2 { get; set; }
        public string Prov { get; set; }
        public string city { get; set; }
        public string SendAddress { get; set; }
    }

    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>订单主表的更改</summary>
    public class Master
    {
        public string masterOrderId { get; set; }
        public string businessType { get; set; }
        public string kindType { get; set; }
        public string payType { get; set; }
        public string serverType { get; set; }
        public string parentId { get; set; }
        public string markDestination { get; set; }
        public DateTime updateTime { get; set; }
        public string updateUserId { get; set; }
        public string staffCash { get; set; }
        public string orgCode { get; set; }
    }

    public class OrderResponse
    {
        public bool success { get; set; }
        public string message { get; set; }
    }

    public partial class Sender
    {
        /// <summary>校准后的运费</summary>
        public decimal? Amount { get; set; }
        public string OrgCode { get; set; }
    }
}

namespace DRARELOR.KDGJPrint.Common
{
    public enum RequestMethods
    {
        GetAccessKeyID,
        GetAccessKeySecret,
        RequestAPPKEY
    }

    public static partial class SystemManage
    {
        /// <summary>当前公司编号(登录用户)</summary>
        public static string CompanyCode
        {
            get { return BaseSystemInfo.UserInfo == null ? "" : BaseSystemInfo.UserInfo.Code; }
        }

        /// <summary>平台接口的密钥(appSettings 的同名项)</summary>
        public static string CompanyManager(RequestMethods method)
        {
            return System.Configuration.ConfigurationManager.AppSettings[method.ToString()];
        }
    }

    public static partial class ModelHelper
    {
        public static List<KeyValue> GetServerType()
        {
            return new List<KeyValue> { new KeyValue { Key = "1", Value = "标准快递" }, new KeyValue { Key = "2", Value = "特快专递" } };
        }

        public static List<KeyValue> GetKindType()
        {
            return new List<KeyValue> { new KeyValue { Key = "eshoporder", Value = "B2C" }, new KeyValue { Key = "normalorder", Value = "普通订单" } };
        }

        public static List<KeyValue> GetPayType()
        {
            return new List<KeyValue> { new KeyValue { Key = "1", Value = "寄付" }, new KeyValue { Key = "2", Value = "到付" } };
        }
    }

    public static class HttpRequest
    {
        /// <summary>POST，失败时返回空</summary>
        public static string HttpPost(string url)
        {
            string error = null;
            return HttpPost(url, null, null, null, ref error, "");
        }

        /// <summary>以 JSON POST，带平台密钥；失败时 error 为原因</summary>
        public static string HttpPost(string url, string accessKeyId, string accessKeySecret, string appKey, ref string error, string json)
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    if (accessKeyId != null) client.Headers["AccessKeyID"] = accessKeyId;
                    if (accessKeySecret != null) client.Headers["AccessKeySecret"] = accessKeySecret;
                    if (appKey != null) client.Headers["AppKey"] = appKey;
                    return client.UploadString(url, json);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return "";
            }
        }
    }

    public partial class DRARELOROrderManage
    {
        public static DRARELOROrderManage CreateInstance()
        {
            return new DRARELOROrderManage();
        }

        /// <summary>接口地址加上当前用户的令牌</summary>
        public string GetCombinedOpenUrl(string url)
        {
            return url + (url.Contains("?") ? "&" : "?") + "token=" + Uri.EscapeDataString(BaseSystemInfo.Token ?? "");
        }
    }

    public partial class OrderUploadManage
    {
        public static OrderUploadManage CreateInstance()
        {
            return new OrderUploadManage();
        }

        /// <summary>把主版本号等更改记到该行；返回 "-1"(成功)</summary>
        public string UpdateKDInfoZT(Master master, Row row)
        {
            row.businessType = master.businessType;
            row.serverType = master.serverType;
            row.parentId = master.parentId;
            return "-1";
        }
    }

    public static partial class Serialization
    {
        public static T DeserializeFromJSON<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string SerializeToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static dynamic DeserializeCamelCaseJSON(string json)
        {
            return JsonConvert.DeserializeObject(json);
        }

        public static string SerializeCamelCaseJsonToString(object obj)
        {
            return JsonConvert.SerializeObject(obj, new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() });
        }
    }

    public partial class ComAutoComplete
    {
        public void Clear()
        {
            Properties.Items.Clear();
            EditValue = null;
        }

        /// <summary>每项为 "名称,编号"(取值时取最后一个逗号后的编号)</summary>
        public void AddItems(IList<KeyValue> items)
        {
            foreach (KeyValue item in items)
                Properties.Items.Add(item.Value + "," + item.Key);
        }
    }
}
