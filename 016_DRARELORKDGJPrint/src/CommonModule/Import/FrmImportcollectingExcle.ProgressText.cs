using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJUtil;
using DotNet.Model;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DotNet.Business.Log;
using DotNet.Model.Log;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DRARELOR.KDGJPrint.Utilities;
namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    public partial class FrmImportcollectingExcle : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        private void SetMarqueeProgressBarText()
        {
            this.marqueeProgressBar.Text = "marqueeProgressBarControl1";
        }
    }
}
