/*
 * Fills the receiver fields of the bill form in two ways. ParseAddress sends the text of ZNxzMrFQb
 * to FrmAddressSplit and writes a "province-city-district" value into bQj3w0xURr. When the split
 * lacks a province or city, it rebuilds that value from area records. ChooseReceiver, gated by
 * hhm, copies a picked DrarelorUserEntity into the receiver text boxes, including bQj3w0xURr, so a
 * later ParseAddress call returns early. Dispose releases aCuWTySDh before the base form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.ExtensionUtilities;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJModel.ExchangeMallDockM;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DotNet.Common;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 新增淘宝单
    /// </summary>
    public partial class FrmAddDrarelorTaoBaoBill : BaseForm
    {
        private void ParseAddress(object sender, EventArgs e)
        {
            // AcLM1xkn6 runs whenever ZNxzMrFQb has text, even if the split below is then skipped.
            if (!string.IsNullOrEmpty(this.ZNxzMrFQb.Text))
            {
                AcLM1xkn6();
            }
            // An existing bQj3w0xURr value is kept, so the split only fills an empty one.
            if (!string.IsNullOrEmpty(this.bQj3w0xURr.Text))
            {
                return;
            }
            // A null result leaves every field unchanged.
            BaiduAddressEntity returnObj = (BaiduAddressEntity)FrmAddressSplit.ShowAddressSplitEntity(this.ZNxzMrFQb.Text);
            if (returnObj != null)
            {
                // Written even with empty parts, e.g. an empty province and city with district "X"
                // give "--X".
                string receiverAddressName = $"{returnObj.result.addressComponent.province}-{returnObj.result.addressComponent.city}-{returnObj.result.addressComponent.district}";
                this.bQj3w0xURr.Text = receiverAddressName;
                // The district name is matched on FieldFullName, and the first match's ParentID
                // leads to the city, whose ParentID leads to the province. If no district matches,
                // the partial text above stays.
                if (string.IsNullOrEmpty(returnObj.result.addressComponent.province) || string.IsNullOrEmpty(returnObj.result.addressComponent.city))
                {
                    BaseAreaManager baseAreaManager = new BaseAreaManager(DBConHelper.DbHelper);
                    string districtName = returnObj.result.addressComponent.district;
                    var districtentity = baseAreaManager.GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, districtName), 0, null).FirstOrDefault();
                    if (districtentity != null)
                    {
                        var cityEntity = (BaseAreaEntity)Helper.GetObjBySID(baseAreaManager, districtentity.ParentID);
                        var provinceEntity = (BaseAreaEntity)Helper.GetObjBySID(baseAreaManager, cityEntity.ParentID);
                        this.bQj3w0xURr.Text = $"{provinceEntity.Name}-{cityEntity.Name}-{districtentity.Name}";
                    }
                }
            }
        }

        private void ChooseReceiver(object sender, EventArgs e)
        {
            if (!this.hhm.Checked)
            {
                return;
            }
            FrmChooseReceiveMan fcrm = new FrmChooseReceiveMan();
            DrarelorUserEntity zte = null;

            // Fields change only on OK with a non-empty ChooseId and an existing user record.
            if (fcrm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(fcrm.receiveManControl1.ChooseId))
                {
                    var ManManager = new DrarelorUserManager(DBConHelper.DbHelper);
                    zte = ManManager.Get(fcrm.receiveManControl1.ChooseId);

                    if (zte != null)
                    {
                        this.d6v3gROPKj.Text = zte.UserName;
                        // Spaces are stripped, e.g. "A ", "B", "C" give "A-B-C".
                        this.bQj3w0xURr.Text = $"{zte.Province}-{zte.City}-{zte.Area}".Replace(" ", "");
                        this.XNZ3ZMOcfh.Text = zte.Province;
                        this.ZNxzMrFQb.Text = zte.Address;
                        // Mobile and TelePhone are joined by one space, so two empty values leave
                        // a single space.
                        this.jwi33BtPcG.Text = $"{zte.Mobile} {zte.TelePhone}";
                        this.RFd3IRKITn.Text = zte.Company;
                    }
                }
            }
            // A form shown with ShowDialog is not disposed on close, so it is released here on
            // every path.
            fcrm.Dispose();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.aCuWTySDh != null))
            {
                this.aCuWTySDh.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
