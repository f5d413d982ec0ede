/*
 * Copies a user entity's company, name, contact and region details into the form's text controls,
 * keeps an empty click handler, and releases one held component when the form is disposed.
 */
using System;
using System.Windows.Forms;
using DRARELOR.KDGJModel.EnumType;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 新增专递单号
    /// </summary>
    public partial class FrmAddDrarelorBill : BaseForm
    {
        private void CustomInitControls(Model.DrarelorUserEntity drarelorUser)
        {
            j2H32KxI4A.Text = drarelorUser.Company;
            // Joins name, mobile and address with hyphens, so "A", "1", "X" gives "A-1-X"; a null
            // field becomes an empty segment.
            TMg3YD6l5N.Text = string.Format("{0}-{1}-{2}", drarelorUser.Realname, drarelorUser.Mobile, drarelorUser.Address);
            hlq();
            d6v3gROPKj.Text = drarelorUser.Realname;
            RFd3IRKITn.Text = hmb(drarelorUser);
            bQj3w0xURr.Text = string.Concat(drarelorUser.Province, " ", drarelorUser.City);
            mLpH1mxxT.Text = drarelorUser.Code;
            hli.Text = hmc(drarelorUser);
        }

        private void Control_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component only on explicit disposal and only when it exists.
            if (disposing && Dgyphwg8W != null)
            {
                Dgyphwg8W.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
