/*
 * Two directions; Front is value 0 and thus the default.
 */
namespace DRARELOR.Scan.ClientData.SplitFlow.Models.Enums
{
    public enum Direction
    {
        Front,
        After,
    }
}
