/*
 * Adds to the partial form class a nested delegate type for methods that take no arguments and
 * return nothing.
 */
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DevExpress.XtraGrid.Views.Card.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.ViewInfo;
using Newtonsoft.Json;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;


namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJPrintData : AddBillForm.BaseForm
    {
        /// <summary>
        /// Being protected, this delegate type can be named only inside this form and classes
        /// derived from it.
        /// </summary>
        protected delegate void UpdateControlText1();
    }
}
