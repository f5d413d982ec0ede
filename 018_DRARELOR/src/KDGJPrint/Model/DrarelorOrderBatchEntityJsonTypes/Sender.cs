namespace DRARELOR.KDGJPrint.Model.DrarelorOrderBatchEntityJsonTypes
{
    /// <summary>
    /// 发件人
    /// </summary>
    public class Sender
    {
        public string Name { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// 省,市,区
        /// </summary>
        public string City { get; set; }
        public string Address { get; set; }
    }
}
