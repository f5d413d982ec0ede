/*
 * Adds a private callback delegate type, taking one object and returning nothing, to the partial
 * Excel import form class.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using System.Linq.Expressions;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    public partial class FrmImportCodOrdersExcle : BaseForm
    {
        /// <summary>
        /// Any void method with one object parameter fits this delegate, so the receiving method
        /// must cast the argument back to its real type.
        /// </summary>
        private delegate void ObjectCallback(object p0);
    }
}
