/*
 * Fetches province and child-area lists from a remote user-center area service by posting to it,
 * decoding the UTF-8 JSON reply into BaseAreaEntity lists, and falls back to an empty list on any
 * failure. It also builds a DataTable from a list by reflection, taking one column per public
 * property of T and one row per item.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text;
using DRARELOR;
using DRARELOR.WayBill;
using DRARELOR.WayBill.Model;
using DotNet.Model;


namespace DRARELOR.WayBill.Utilities
{
    public partial class CommonValidate
    {
        #region 快件名称
        /// <summary>
        /// 查询省
        /// </summary>
        /// <returns></returns>
        public static List<BaseAreaEntity> GetProvince()
        {
            try
            {
                // UploadValues with an empty collection sends a POST with no form fields, so the
                // query string alone selects the service function.
                using (WebClient wc = new WebClient())
                {
                    System.Collections.Specialized.NameValueCollection pc = new System.Collections.Specialized.NameValueCollection();

                    byte[] response = wc.UploadValues("http://usercenter.example/UserCenterV42/AreaService.ashx?Function=GetProvinceList", pc);
                    string result = Encoding.UTF8.GetString(response);
                    return JsonConvert.DeserializeObject<List<BaseAreaEntity>>(result);
                }
            }
            catch (Exception ex)
            {
                // Network errors, HTTP error statuses and malformed JSON all land here, so a
                // caller cannot tell a failure from an area that has no entries.
                return new List<BaseAreaEntity>();
            }
        }
        /// <summary>
        /// 查询市或者区
        /// </summary>
        /// <returns></returns>
        public static List<BaseAreaEntity> GetCityOrDistrict(string parentId)
        {
            try
            {
                // parentId is appended as the ParentId query value as it is, with no encoding.
                string url = "http://usercenter.example/UserCenterV42/AreaService.ashx?Function=GetListByParent&ParentId=" + parentId;
                using (WebClient wc = new WebClient())
                {
                    System.Collections.Specialized.NameValueCollection pc = new System.Collections.Specialized.NameValueCollection();
                    byte[] response = wc.UploadValues(url, pc);
                    string result = Encoding.UTF8.GetString(response);
                    return JsonConvert.DeserializeObject<List<BaseAreaEntity>>(result);
                }
            }
            catch (Exception ex)
            {
                return new List<BaseAreaEntity>();
            }
        }
        #region list转换成Datatable
        public static DataTable ListToTable<T>(List<result> list)
        {
            //通过反射获取T的类型
            Type type = typeof(T);
            //定义获取的PropertyInfo类型数组
            System.Reflection.PropertyInfo[] properties = type.GetProperties();
            //建立DataTable列名
            DataTable dataTable = new DataTable();
            // Columns follow T's public properties in reflection order, and each column takes its
            // property's type.
            foreach (System.Reflection.PropertyInfo propertyInfo in properties)
            {
                dataTable.Columns.Add(propertyInfo.Name, propertyInfo.PropertyType);
            }
            // An empty list gives a table that has the columns but no rows.
            foreach (var result in list)
            {
                //赋值
                DataRow dataRow = dataTable.NewRow();
                foreach (System.Reflection.PropertyInfo propertyInfo in properties)
                {
                    object obj = propertyInfo.GetValue(result, null);
                    // A null value is skipped, so that cell keeps its default DBNull.
                    if (obj != null)
                    {
                        dataRow[propertyInfo.Name] = obj;
                    }

                }
                dataTable.Rows.Add(dataRow);
            }
            return dataTable;
        }
        #endregion
        #endregion
    }
}
