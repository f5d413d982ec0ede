using System.Windows.Forms;
using DevExpress.XtraEditors;

using DotNet.Utilities;
using ThoughtWorks.QRCode.Codec;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.BasicData;
using DRARELOR.KDGJPrint.BasicData.DataBase;
using DRARELOR.KDGJPrint.CommonModule;
using DRARELOR.KDGJPrint.Common;
using DRARELOR.KDGJPrint.App;
using DRARELOR.KDGJPrint.API.Common;
using DRARELOR.KDGJPrint.Model.BasicData;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.BindModel.BasicData.M8;
using DRARELOR.KDGJPrint.BillWayBLL;
using DRARELOR.KDGJPrint.BindModel;
using DRARELOR.KDGJPrint.Business.BasicData.M6;

using DRARELOR.KDGJPrint.Common.FormWait;
using DRARELOR.KDGJPrint.CommonModule.App;
using DRARELOR.KDGJPrint.CommonModule.Common;
using DRARELOR.KDGJPrint.CommonModule.Common.Log;
using DRARELOR.KDGJPrint.CommonModule.Common.Log.RunLog;
using DRARELOR.KDGJPrint.Controls;
using DRARELOR.KDGJPrint.SQLiteDAL;
using DRARELOR.KDGJPrint.Model.Enum;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// 本地零售批量导入
    /// </summary>
    public partial class FrmImportLocalRetailExcel : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        
        /// <summary>
        /// Signature of the callback that sets the window's status text. The argument is typed as
        /// object, so any value can be passed in, and the callback must turn it into the text to
        /// show.
        /// </summary>
        private delegate void SetLableTextDelegate(object obj);
    }
}
