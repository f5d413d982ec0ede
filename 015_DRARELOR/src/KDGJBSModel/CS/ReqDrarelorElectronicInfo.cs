/*
 * Carries a user id and a waybill number as two strings, both null until set.
 */
namespace DRARELOR.KDGJBSModel.CS
{
    public class ReqDrarelorElectronicInfo
    {
        public string userId { get; set; }
        public string expressNo { get; set; }

        public ReqDrarelorElectronicInfo()
        {
        }
    }
}
