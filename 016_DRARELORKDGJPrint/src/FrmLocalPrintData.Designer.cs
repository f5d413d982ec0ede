using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.CommonModule.UserControl;

namespace DRARELOR.KDGJPrint
{
    partial class FrmLocalPrintData
    {
    }
}
