using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using System.Security.Principal;
using DevExpress.XtraEditors;
using DRARELOR.WayBill;
using DRARELOR.Calculator.CalculationService;
using DRARELOR.WayBill.DBProxy;
using DRARELOR.WayBill.Model;
using DotNet.Business;
using System.ServiceModel;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class FrmRibbonMain : DevExpress.XtraBars.Ribbon.RibbonForm, IBaseMainForm
    {
    }
}
