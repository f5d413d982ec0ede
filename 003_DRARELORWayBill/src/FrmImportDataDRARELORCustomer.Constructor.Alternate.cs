/*
 * Supplies the constructor of a partial Windows Forms class derived from BaseForm: it passes 7002
 * to SetFormPid, then builds the designer-generated controls.
 */
using System.Windows.Forms;
using DRARELOR.Scan.Utilities;
using DRARELOR.WayBill.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DRARELOR.WayBill.Utilities;
using DotNet.Utilities;
using DevExpress.Data;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 官网件签批件导入
    /// </summary>
    public partial class FrmImportDataDRARELORCustomer : DotNet.WinForm.BaseForm
    {
        public FrmImportDataDRARELORCustomer()
        {
            // Called before InitializeComponent, so this value is set before any
            // designer-generated control or event handler exists.
            SetFormPid(7002);

            InitializeComponent();
        }
    }
}
