namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 地址解析结果(百度地图地理编码的返回格式：result.addressComponent 的省、市、区)
    /// </summary>
    public class BaiduAddressEntity
    {
        public BaiduAddressEntity()
        {
            result = new BaiduAddressResult();
        }

        public int status { get; set; }

        public BaiduAddressResult result { get; set; }

        public string Longitude { get; set; }

        public string Latitude { get; set; }
    }

    public class BaiduAddressResult
    {
        public BaiduAddressResult()
        {
            addressComponent = new BaiduAddressComponent();
        }

        public string formatted_address { get; set; }

        public BaiduAddressComponent addressComponent { get; set; }
    }

    public class BaiduAddressComponent
    {
        public string province { get; set; }

        public string city { get; set; }

        public string district { get; set; }

        public string street { get; set; }
    }
}
