/*
 * Populates the receiver and sender address pickers as a province, then city, then county cascade,
 * and validates an order before saving it. BindAreaInfo loads the province lists. Each province or
 * city selection change loads the children of the selected entry into the next combo box through
 * areaManager.GetListByParent, logging any exception instead of rethrowing it. The save button
 * disables itself and runs IsValid; only on success does it call SaveOrder and then the optional
 * searchDataMain callback. IsValid first checks OrderData flags through LoadPrintRelationEntity
 * and only then checks the phone text boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;

using DevExpress.Utils;

using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint.CommonModule.UserControl
{
    public partial class OrderDetail : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The cb1 and cb2 arguments are never read; the receiver and sender province lists are
        /// always bound to cbxRecProvince and cbxSendProvince.
        /// </summary>
        public void BindAreaInfo(ComboBox cb1, ComboBox cb2)
        {
            // GetProvince is called once per combo so the two combos receive separate list objects
            // when the calls return distinct lists; two combos bound to one shared list would move
            // to the same selected position together.
            List<BaseAreaEntity> listProvince = areaManager.GetProvince();
            // Assigning DataSource selects the first item and raises SelectedIndexChanged, so the
            // city and county cascade below runs during binding as well as on user changes.
            cbxRecProvince.DataSource = listProvince;
            cbxRecProvince.DisplayMember = "FullName";
            cbxRecProvince.ValueMember = "Id";

            List<BaseAreaEntity> listProvinceSender = areaManager.GetProvince();
            cbxSendProvince.DataSource = listProvinceSender;
            cbxSendProvince.DisplayMember = "FullName";
            cbxSendProvince.ValueMember = "Id";
        }

        private void cbxRecProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //查出省
                BaseAreaEntity baseAreaEntity = cbxRecProvince.SelectedItem as BaseAreaEntity;

                //查出市
                if (baseAreaEntity != null)
                {
                    // Runs only when a province is selected; when SelectedItem is null (empty list
                    // or cleared selection) the city combo keeps its old list. Assigning
                    // cbxRecCity.DataSource in turn fires cbxRecCity_SelectedIndexChanged, which
                    // reloads the counties.
                    List<BaseAreaEntity> listCity = areaManager.GetListByParent(baseAreaEntity.Id);
                    cbxRecCity.DataSource = listCity;
                    cbxRecCity.DisplayMember = "FullName";
                    cbxRecCity.ValueMember = "Id";
                }
            }
            catch (Exception ex)
            {
                // Lookup failures are only logged, leaving the dependent combo with whatever it
                // showed before.
                LogHelper.LogError(ex.ToString());
            }
        }

        private void cbxRecCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BaseAreaEntity baseAreaEntity = cbxRecCity.SelectedItem as BaseAreaEntity;

                //查出县
                if (baseAreaEntity != null)
                {
                    List<BaseAreaEntity> listArea = areaManager.GetListByParent(baseAreaEntity.Id);
                    cbxRecCounty.DataSource = listArea;
                    cbxRecCounty.DisplayMember = "FullName";
                    cbxRecCounty.ValueMember = "Id";
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.ToString());
            }
        }

        private void cbxSendProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //查出省
                BaseAreaEntity baseAreaEntity = cbxSendProvince.SelectedItem as BaseAreaEntity;

                //查出市
                if (baseAreaEntity != null)
                {
                    // Sender side mirrors the receiver cascade, feeding cbxSendCity and, through
                    // its own handler, cbxSendCounty.
                    List<BaseAreaEntity> listCity = areaManager.GetListByParent(baseAreaEntity.Id);
                    cbxSendCity.DataSource = listCity;
                    cbxSendCity.DisplayMember = "FullName";
                    cbxSendCity.ValueMember = "Id";
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.ToString());
            }
        }

        private void cbxSendCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BaseAreaEntity baseAreaEntity = cbxSendCity.SelectedItem as BaseAreaEntity;

                //县
                if (baseAreaEntity != null)
                {
                    // The county list is the last level; nothing handles a county selection change
                    // here.
                    List<BaseAreaEntity> listArea = areaManager.GetListByParent(baseAreaEntity.Id);
                    cbxSendCounty.DataSource = listArea;
                    cbxSendCounty.DisplayMember = "FullName";
                    cbxSendCounty.ValueMember = "Id";
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.ToString());
            }
        }

        private void btoSave_Click(object sender, EventArgs e)
        {
            // Disabled for the duration of validation and saving so repeated clicks cannot start a
            // second save.
            btoSave.Enabled = false;

            if (IsValid())
            {
                SaveOrder();

                btoSave.Enabled = true;

                if (searchDataMain != null)
                {
                    // Reached only after SaveOrder returns, so the main view is refreshed with the
                    // argument "0" only when a save was attempted.
                    searchDataMain.Invoke("0");
                }
            }

            btoSave.Enabled = true;
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        private bool IsValid()
        {
            // An order whose PrintStatus does not match "0" fails silently, with no tooltip.
            bool c = LoadPrintRelationEntity.GetValueOfEncryptionInfo(OrderData.PrintStatus, "0");
            if (!c)
            {
                return false;
            }

            // For an OrderSource matching "1", only the receiver's numbers are checked, and only
            // when EncryptionInfo matches "0", "1", "3" or "4". Any other value, for example "2",
            // returns false without a message.
            bool d = LoadPrintRelationEntity.GetValueOfEncryptionInfo(OrderData.OrderSource, "1");
            if (d)
            {
                if (LoadPrintRelationEntity.GetValueOfEncryptionInfo(OrderData.EncryptionInfo, "0")
                    || LoadPrintRelationEntity.GetValueOfEncryptionInfo(OrderData.EncryptionInfo, "1")
                    || LoadPrintRelationEntity.GetValueOfEncryptionInfo(OrderData.EncryptionInfo, "3")
                    || LoadPrintRelationEntity.GetValueOfEncryptionInfo(OrderData.EncryptionInfo, "4"))
                {
                    if (string.IsNullOrWhiteSpace(txtRecPhone.Text) && string.IsNullOrWhiteSpace(txtRecMoblie.Text))
                    {
                        TooltipHelper.ShowTip(txtRecPhone, "收件人手机,电话不可同时为空",
                            ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        txtRecPhone.Focus();
                        return false;
                    }

                    return true;
                }

                return false;
            }

            // Any source other than "1" must match "2" or validation fails silently.
            bool s = LoadPrintRelationEntity.GetValueOfEncryptionInfo(OrderData.OrderSource, "2");
            if (!s)
            {
                return false;
            }

            // Each party needs at least one non-blank number, either phone or mobile. The receiver
            // is checked first, so when both parties are blank only the receiver's tip is shown
            // and focus goes to txtRecPhone.
            bool aa = string.IsNullOrWhiteSpace(txtRecPhone.Text) && string.IsNullOrWhiteSpace(txtRecMoblie.Text);
            if (aa)
            {
                TooltipHelper.ShowTip(txtRecPhone, "收件人手机,电话不可同时为空",
                    ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                txtRecPhone.Focus();
                return false;
            }

            bool bb = string.IsNullOrWhiteSpace(txtSendPhone.Text) && string.IsNullOrWhiteSpace(txtSendMoblie.Text);
            if (bb)
            {
                TooltipHelper.ShowTip(txtSendPhone, "发件人手机,电话不可同时为空",
                    ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                txtSendPhone.Focus();
                return false;
            }

            return true;
        }
      
    }
}
