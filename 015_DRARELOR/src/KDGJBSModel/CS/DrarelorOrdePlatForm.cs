/*
 * Plain data holder that pairs a crmId and user nick with a numeric platform type.
 */
namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// 订单平台
    /// </summary>
    public class DrarelorOrdePlatForm
    {
        public string crmId { get; set; }
        /// <summary>
        /// Any int is accepted; nothing here checks which values are valid.
        /// </summary>
        public int platformType { get; set; }
        public string UserNick { get; set; }
    }
}
