using System;
using System.Collections.Generic;
using DotNet.Utilities;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJUtil.KDGJ.DRARELOR;
using Newtonsoft.Json;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    /// <summary>
    /// 快递管家接口：按寄件、收件地址取大头笔(三段码)
    /// </summary>
    public static class ApiDataAccessHelper
    {
        /// <summary>
        /// 请求大头笔接口(api/KDGJ/ZTOKDGJ，action=GetRemaike)；接口不可用时返回 null
        /// </summary>
        public static StandardResultData<DRARELORRemaikeResult> NewGetRemaikeAPI(string sendAddress, string receiveAddress,
            string sendProvince, string sendCity, string sendDistrict, string receiveProvince, string receiveCity, string receiveDistrict)
        {
            try
            {
                DRARELORRemaike req = new DRARELORRemaike
                {
                    send_province = sendProvince,
                    send_city = sendCity,
                    send_district = sendDistrict,
                    send_address = sendAddress,
                    receive_province = receiveProvince,
                    receive_city = receiveCity,
                    receive_district = receiveDistrict,
                    receive_address = receiveAddress
                };
                string data = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(req));
                var parameter = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("action", "GetRemaike"),
                    new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data", data),
                    new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp().ToString()),
                    new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(data)),
                    new KeyValuePair<string, string>("version", "1.0")
                };
                return new HttpUtil().HttpPostStringSync<StandardResultData<DRARELORRemaikeResult>>(BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ", parameter);
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                return null;
            }
        }

        /// <summary>
        /// 大头笔：寄件、收件区域为逗号分隔的 省,市,区；取不到时返回空
        /// </summary>
        public static string GetRemaike(string sendArea, string sendAddress, string receiveArea, string receiveAddress)
        {
            string[] send = (sendArea ?? string.Empty).Split(',');
            string[] receive = (receiveArea ?? string.Empty).Split(',');
            StandardResultData<DRARELORRemaikeResult> result = NewGetRemaikeAPI(sendAddress, receiveAddress,
                Part(send, 0), Part(send, 1), Part(send, 2), Part(receive, 0), Part(receive, 1), Part(receive, 2));
            if (result == null || result.data == null || result.data.result == null)
            {
                return string.Empty;
            }
            return result.data.result.mark;
        }

        private static string Part(string[] parts, int index)
        {
            return parts.Length > index ? parts[index] : string.Empty;
        }
    }
}
