// Stand-in for Grid++Report's print viewer control (grproLib.GRPrintViewer), written from DRARELOR.KDGJPrint's calls:
// only the toolbar call the print dialogs make. The stand-in prints to PrintSpool without a viewer.
namespace grproLib
{
    public interface GRPrintViewer
    {
        void RemoveToolbarControl(GRToolControlType controlType);
    }
}
