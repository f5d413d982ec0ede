/*
 * Adds one private delegate type, taking a single object and returning nothing, to the import
 * form's partial class.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule;
using DRARELOR.KDGJPrint.Model;

using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// 本地零售批量导入
    /// </summary>
    public partial class FrmImportLocalRetailExcel : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        
        /// <summary>
        /// Private and nested, so only this form's own code can use it.
        /// </summary>
        private delegate void SetLableTextDelegate(object obj);
    }
}
