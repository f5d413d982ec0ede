/*
 * Adds a private delegate type to the partial import form, for methods that take one object and
 * return nothing.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Drawing;

using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
   public partial class FrmImportLocalExcel : BaseForm
    {
        /// <summary>
        /// Any void method with a single object parameter fits this type, and being private it can
        /// be used only inside FrmImportLocalExcel.
        /// </summary>
        private delegate void ObjectCallback(object state);
    }
}
