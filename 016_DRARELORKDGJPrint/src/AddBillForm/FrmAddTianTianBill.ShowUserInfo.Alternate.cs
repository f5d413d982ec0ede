/*
 * Fills the form's text controls from a user entity, and on disposal releases one held component
 * before the base form cleans up.
 */
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJUtil;
using DotNet.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Business;
using DevExpress.XtraPrinting;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class FrmAddTianTianBill : BaseForm
    {
        private void ShowUserInfo(DRARELOR.KDGJPrint.Model.DrarelorUserEntity c)
        {
            bQj3w0xURr.Text = hut(c);
            // Joins three values from the entity with hyphens, so values A, B and C show as A-B-C;
            // the first value also fills the next control on its own.
            TqZ3N3pWkm.Text = string.Format("{0}-{1}-{2}", NL8hFansSeTXKZB4csHC(c), BDFxf5nsqYW5U73K6RwN(c), q2Rc6qns9QPi3WjAwL6N(c));
            jwi33BtPcG.Text = NL8hFansSeTXKZB4csHC(c);
            XNZ3ZMOcfh.Text = jgqagqns7ZJimKFO3Z1R(c);
            RFd3IRKITn.Text = string.Concat(OZDG1QnsTW3QkNJZtErK(c), " ", JUi8r8nshCLp1SDhRnvX(c));
            htx.Text = dl61ffns4DehW2fCN7PO(c);
            aSl3LRWT6M.Text = BIiuprnsfNeR4Z0ARZPq(c);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check skips disposal when the component was never created.
                if ((v2GrLBkvT != null))
                {
                    v2GrLBkvT.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the base form always gets its own cleanup.
            base.Dispose(disposing);
        }
    }
}
