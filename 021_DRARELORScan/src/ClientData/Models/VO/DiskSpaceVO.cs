/*
 * Carries one disk's name, size, free space and used percentage, with no calculation or checks.
 */
namespace DRARELOR.Scan.ClientData.Models.VO
{
    public class DiskSpaceVO
    {
        public  string DiskName { get; set; }
        public  long DiskSpace { get; set; }
        public  double FreeSpace { get; set; }
        public  int UsedPercentage { get; set; }
    }
}
