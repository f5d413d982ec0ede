using System.Data;
using System.Linq;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Business;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    /// <summary>
    /// 地址识别：从详细地址中找出省、市、区(按本地地区库匹配)
    /// </summary>
    public static class BaiduAddressApi
    {
        /// <summary>
        /// 地址中依次含有省、市、区名称的地区；找不到时返回 null
        /// </summary>
        public static BaiduAddressEntity GetAddressInfo(string address)
        {
            if (string.IsNullOrWhiteSpace(address))
            {
                return null;
            }
            DataTable areaTable = AreaBiz.GetArea();
            foreach (DataRow row in areaTable.Rows)
            {
                string[] parts = (row[DotNet.Model.BaseAreaEntity.FieldFullName] ?? string.Empty).ToString().Split('-');
                if (parts.Length == 3 && parts.All(p => p.Length > 0 && address.Contains(p)))
                {
                    BaiduAddressEntity entity = new BaiduAddressEntity();
                    entity.result.formatted_address = address;
                    entity.result.addressComponent.province = parts[0];
                    entity.result.addressComponent.city = parts[1];
                    entity.result.addressComponent.district = parts[2];
                    return entity;
                }
            }
            return null;
        }
    }
}
