/*
 * Sends a serialized request object to the bill service and turns the JSON reply into a DataTable,
 * or builds the signed request fields for the image export. Both GetDynamicData overloads follow
 * the same path: serialize the object, call OrderRequest.Send with the URL set once by the static
 * constructor, check the reply's status, then read the table from its data property. Null stands
 * for both failure and an empty result. GetImgUrlData sends nothing itself and only hands back the
 * signed "data" and "data_digest" values.
 */
using DotNet.Utilities;
using Newtonsoft.Json;
using OrderSDK;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;

namespace DRARELOR.WayBill.Utilities
{
    public static class JavaInterface
    {
        /// <summary>
        /// 接口地址
        /// </summary>
        private static readonly string _SendUrl;

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="msgType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetDynamicData(object obj, string msgType)
        {
            dynamic returnData = null;
            //加密的客户请求参数
            string requestParamStr = OrderRequest.Send(JsonConvert.SerializeObject(obj), _SendUrl, Encoding.UTF8, true, DrarelorInterfaceUrlUtil.BillInterfaceSign, msgType, "YOUR_COMPANY_ID");
            // Exceptions thrown by OrderRequest.Send come before this try, so they reach the
            // caller instead of yielding null.
            try
            {
                // The reply is parsed without a type, so a missing status or data property
                // surfaces only as a runtime exception and is caught below.
                dynamic jsonObject = JsonConvert.DeserializeObject(requestParamStr);//获取接口返回的json数据。                
                //通过接口返回的status，进一步解析服务器返回的Data中的json数据
                if (jsonObject != null && jsonObject.status.ToString() == "True")
                {
                    DataTable resultData = JsonConvert.DeserializeObject<DataTable>(jsonObject.data.ToString());
                    // A table with zero rows is turned into null, so callers cannot tell "no
                    // records" from a failed call.
                    if (resultData != null && resultData.Rows.Count > 0)
                    {
                        returnData = resultData;
                    }
                    else
                    {
                        returnData = null;
                    }
                }
                else
                {
                    returnData = null;
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                returnData = null;
            }
            // The dynamic value is converted to DataTable on return; it is either a table with at
            // least one row or null.
            return returnData;
        }

        /// <summary>
        /// 解析获得返回数据
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="msgType"></param>
        /// <param name="totalCount">总记录条数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetDynamicData(object obj, string msgType, out int totalCount)
        {
            dynamic returnData = null;
            //加密的客户请求参数
            string requestParamStr = OrderRequest.Send(JsonConvert.SerializeObject(obj), _SendUrl, Encoding.UTF8, true, DrarelorInterfaceUrlUtil.BillInterfaceSign, msgType, "YOUR_COMPANY_ID");
            try
            {
                // This overload expects the paged shape, data.customers for the rows and
                // data.count for the total, rather than a bare data array.
                dynamic jsonObject = JsonConvert.DeserializeObject(requestParamStr);
                //通过接口返回的status，进一步解析服务器返回的Data中的json数据
                if (jsonObject != null && jsonObject.status.ToString() == "True")
                {
                    DataTable resultData = JsonConvert.DeserializeObject<DataTable>(jsonObject.data.customers.ToString());
                    if (resultData != null && resultData.Rows.Count > 0)
                    {
                        returnData = resultData;
                        // The total is read only when rows came back, so a reply with count 42 and
                        // an empty customers array returns null with totalCount 0.
                        totalCount = JsonConvert.DeserializeObject<int>(jsonObject.data.count.ToString());
                    }
                    else
                    {
                        returnData = null;
                        totalCount = 0;
                    }
                }
                else
                {
                    totalCount = 0;
                    returnData = null;
                }
            }
            catch (Exception ex)
            {
                // Every failure path assigns totalCount, as the out parameter requires, here after
                // the exception is logged.
                LogUtil.WriteException(ex);
                totalCount = 0;
                returnData = null;
            }
            return returnData;
        }

        /// <summary>
        /// 获取导出图片接口数据
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="data">返回的数据</param>
        /// <param name="digest">图片数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetImgUrlData(object obj, ref string data, ref string digest)
        {
            try
            {
                //序列化请求参数
                var convert = new Func<object, string>(JsonConvert.SerializeObject);//Json序列化函数

                // msgType is passed empty here. Of the returned key/value pairs, only "data" and
                // "data_digest" are kept. If either key is missing or an exception occurs, the
                // matching ref argument keeps the value the caller passed in.
                foreach (var item in ((ISendSdk)new SendAsync()).GetRequestParam<object>(obj, Encoding.UTF8, true, DrarelorInterfaceUrlUtil.BillInterfaceSign, "", "YOUR_COMPANY_ID", convert, null))
                {
                    if (item.Key == "data")
                    {
                        data = item.Value;

                    }
                    if (item.Key == "data_digest")
                    {
                        digest = item.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
            }

        }

        /// <summary>
        /// 静态构造函数，初始化接口地址
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static JavaInterface()
        {
            //初始化接口地址            
            _SendUrl = DrarelorInterfaceUrlUtil.BillUrl;
        }
    }
}
