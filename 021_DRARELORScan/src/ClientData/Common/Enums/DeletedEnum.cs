/*
 * Deletion flag stored as 0 for a normal row and 1 for a deleted one.
 */
using System.ComponentModel;

namespace DRARELOR.Scan.ClientData.Common.Enums
{
    public enum DeletedEnum
    {
        [Description("无")]
        Normal = 0,
        [Description("删")]
        Delete = 1
    }
}
