/*
 * The constructor creates the form's controls, then configures the seArea and sePro lookup editors
 * with the area entity's full-name and simple-spelling fields.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;

using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;

using DRARELOR.WayBill.WinFormUtil;
namespace DRARELOR.WayBill
{
    /// <summary>
    /// 修改头像
    /// </summary>
    public partial class FrmImageModify : BaseForm
    {
        #region 构造
        /// <summary>
        ///修改头像
        /// </summary>
        public FrmImageModify()
        {
            // This must run first, because it creates seArea and sePro before the lookup calls
            // below use them.
            InitializeComponent();
           

            // Both editors receive the same two BaseAreaEntity field names.
            GridLookUpEditHelper.FilterLookup(seArea, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            GridLookUpEditHelper.FilterLookup(sePro, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);          

        }
        #endregion
    }
}
