using System.Windows.Forms;
using DRARELOR.KDGJModel;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities;
using DotNet.Business;
using DotNet.Common;
using DotNet.Model;
using DRARELOR.KDGJPrint.DistriPrintForm;
using DRARELOR.KDGJPrint.HQGBForm;
using DRARELOR.KDGJPrint.BillPrintForm;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.UpdateBillForm;
using DRARELOR.KDGJPrint.NoBillForm;
using DRARELOR.KDGJPrint.Client;
using System.Media;
using DRARELOR.KDGJPrint.PrintCommon;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevExpress.XtraGrid.Columns;
using DRARELOR.KDGJPrint.Utilities.Event;
using DRARELOR.KDGJPrint.DeleteBillForm;
using DevExpress.XtraEditors.Repository;
using DRARELOR.KDGJPrint.NoteForm;
using DRARELOR.KDGJPrint.DistriAddForm;
using DevExpress.XtraRichEdit;
using Microsoft.Win32;
using BarcodeLib;
using System.ServiceProcess;
using DevExpress.XtraTreeList.Columns;
using System.Runtime.CompilerServices;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class FrmAddDrarelorBill : BaseForm
    {
    }
}
