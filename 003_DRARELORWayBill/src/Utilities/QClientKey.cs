/*
 * Holds a messenger account number, nickname and machine key as settable strings, with no
 * validation, so any of them may be null.
 */
namespace DRARELOR.WayBill.Utilities
{
    public class QClientKey
    {
        /// <summary>
        /// QQ
        /// </summary>
        public string QqNumber { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName { get; set; }

        /// <summary>
        /// 机器码
        /// </summary>
        public string ClientKey { get; set; }
    }
}
