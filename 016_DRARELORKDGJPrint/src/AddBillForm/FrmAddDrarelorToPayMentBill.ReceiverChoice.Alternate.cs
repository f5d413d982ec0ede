/*
 * Fills the bill form's receiver fields in two ways: from a user picked in a chooser dialog, or on
 * load from a JSON address held in ZNxzMrFQb. The click handler writes ZNxzMrFQb and bQj3w0xURr,
 * and the load handler reads both. On load, bQj3w0xURr is only filled while it is still blank, so
 * any value already there is kept. Dispose releases aCuWTySDh before the base form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Utilities;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJUtil;
using DotNet.Business;
using DotNet.Model;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class FrmAddDrarelorToPayMentBill : BaseForm
    {
        private void bdChooseReceiveMan_Click(object sender, EventArgs e)
        {
            // The chooser only opens while hjq is checked; otherwise the click does nothing.
            if (!this.hjq.Checked)
            {
                return;
            }
            FrmChooseReceiveMan hRMan = new FrmChooseReceiveMan();
            if (hRMan.ShowDialog() == DialogResult.OK)
            {
                // A blank chosen id, or an id with no matching user, leaves every field unchanged.
                if (!string.IsNullOrWhiteSpace(hRMan.receiveManControl1.ChooseId))
                {
                    DrarelorUserEntity user = new DrarelorUserManager(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper).Get(hRMan.receiveManControl1.ChooseId);
                    if (user != null)
                    {
                        this.d6v3gROPKj.Text = user.DrarelorCompanyName;
                        // Spaces are stripped from the whole joined text, so type "A B", bank "X"
                        // and id "7" give "AB-X-7".
                        this.bQj3w0xURr.Text = string.Format("{0}-{1}-{2}", user.AccountTypeName, user.AccountBankName, user.CUSTOMERID).Replace(" ", "");
                        this.XNZ3ZMOcfh.Text = user.AccountTypeName;
                        this.ZNxzMrFQb.Text = user.SendManAddress;
                        // Office phone and mobile are joined by one space, so the text starts or
                        // ends with a space when either one is empty.
                        this.jwi33BtPcG.Text = string.Format("{0} {1}", user.OfficeTel, user.Mobile);
                        this.RFd3IRKITn.Text = user.Address;
                    }
                }
            }
            // The dialog is disposed whichever button closed it.
            hRMan.Dispose();
        }

        private void thcClearanceForm_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(ZNxzMrFQb.Text))
            {
                EditCustomGridLookUpChildTestDataBaseCol();
            }
            // If bQj3w0xURr already holds text, the JSON is not parsed and the field is left as it
            // is.
            if (!string.IsNullOrWhiteSpace(bQj3w0xURr.Text))
            {
                return;
            }
            BaiduAddressEntity con = ZNxzMrFQb.Text.FromJson<BaiduAddressEntity>();
            if (con == null)
            {
                return;
            }
            string sendAddressStr = string.Format("{0}-{1}-{2}", con.result.addressComponent.city.ToString(), con.result.addressComponent.district.ToString(), con.result.addressComponent.town.ToString());
            this.bQj3w0xURr.Text = sendAddressStr;
            // When any of the three parts is blank, the text is rebuilt from the area table. It
            // takes the area whose full name matches the town, then that area's parent and
            // grandparent, and writes them as grandparent-parent-area.
            if (string.IsNullOrWhiteSpace(con.result.addressComponent.city.ToString()) || string.IsNullOrWhiteSpace(con.result.addressComponent.district.ToString()) || string.IsNullOrWhiteSpace(con.result.addressComponent.town.ToString()))
            {
                BaseAreaManager mgr = new BaseAreaManager(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper);
                BaseAreaEntity entity = mgr.GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, con.result.addressComponent.town.ToString()), 0, null).FirstOrDefault();
                if (entity != null)
                {
                    BaseAreaEntity entity1 = (BaseAreaEntity)mgr.Get(entity.ParentID);
                    BaseAreaEntity entity2 = (BaseAreaEntity)mgr.Get(entity1.ParentID);
                    this.bQj3w0xURr.Text = string.Format("{0}-{1}-{2}", entity2.FullName, entity1.FullName, entity.FullName);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // aCuWTySDh is only released on explicit disposal and only when it has been created.
            if (disposing && aCuWTySDh != null)
            {
                aCuWTySDh.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
