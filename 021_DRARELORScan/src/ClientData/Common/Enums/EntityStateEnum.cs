/*
 * Entity change states with implicit values 0 to 3, where Unchanged is 0.
 */
namespace DRARELOR.Scan.ClientData.Common.Enums
{    
    public enum EntityStateEnum
    {
        Unchanged,
        Added,
        Modified,
        Deleted
    }
}
