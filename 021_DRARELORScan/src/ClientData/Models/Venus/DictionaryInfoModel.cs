namespace DRARELOR.Scan.ClientData.Models.Venus
{
    /// <summary>
    /// 数据字典表内容
    /// </summary>
    public class DictionaryInfoModel
    {
        /// <summary>
        /// 数据编码
        /// </summary>
        public string dataCode { get; set; }
        /// <summary>
        /// 数据名称
        /// </summary>
        public string dataName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
    }
}
