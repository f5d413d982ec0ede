/*
 * Forwards each text edit in the other-county box to a shared area-name search, which matches
 * against two area fields.
 */
namespace DRARELOR.KDGJPrint.CommonModule.AddBillForm
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DRARELOR.KDGJPrint.AddBillForm;
    using DRARELOR.KDGJPrint.Utilities;

    public partial class FrmAddDrarelorBillLocalData : BaseForm
    {
        #region 数据操作

        /// <summary>
        /// Runs on every text change, so each keystroke starts a new search.
        /// </summary>
        private void btnOthersCounty_TextChanged(object sender, EventArgs e)
        {
            // Passes the edited control itself, plus the area entity's full-name and
            // simple-spelling field names, as the fields to match on.
            DGVAreaHelp.SearchAreaName(sender, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldSimpleSpelling);
        }
        #endregion
    }
}
