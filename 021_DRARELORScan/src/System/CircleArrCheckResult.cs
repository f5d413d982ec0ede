/*
 * Carries a result made of a success flag and the BillModel it concerns, both read and written
 * directly through properties with no validation.
 */
using DRARELOR.Scan.Models;
namespace System
{
    /// <summary>   
    /// 返回值数据模型
    /// </summary>
    public class CircleArrCheckResult
    {
        /// <summary>
        /// 返回值状态
        /// </summary>
        public bool Success
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
            }
        }

        /// <summary>
        /// 运单信息
        /// </summary>
        public BillModel BillModel
        {
            get
            {
                return billmodel;
            }

            set
            {
                billmodel = value;
            }
        }
        /// <summary>
        /// A new instance reports failure and no bill until a caller sets them.
        /// </summary>
        private bool status = false;

        BillModel billmodel = null;
    }
}
