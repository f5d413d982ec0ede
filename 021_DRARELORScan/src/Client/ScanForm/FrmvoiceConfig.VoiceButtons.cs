/*
 * Connects five play buttons and five radio buttons to five media fields. A button click passes
 * its field to PlayMedia, and a radio click passes the same-numbered field to SetPlayInfo. Button
 * N and radio N both use mediaN, so renumbering a control means changing its partner too. A
 * predicate matches combo items against the current setting.
 */
using System;
using System.Windows.Forms;
using NewLife.Log;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.Client.ScanForm
{
    public partial class FrmvoiceConfig : BaseForm, IScanStatHandler
    {
        #region 语音设置按钮

        private void btnVoice1_Click(object s, EventArgs ed)
        {
            this.PlayMedia(this.media1);
        }

        private void btnVoice2_Click(object s, EventArgs ed)
        {
            this.PlayMedia(this.media2);
        }

        private void btnVoice3_Click(object s, EventArgs ed)
        {
            this.PlayMedia(this.media3);
        }

        private void btnVoice4_Click(object s, EventArgs ed)
        {
            this.PlayMedia(this.media4);
        }

        private void btnVoice5_Click(object s, EventArgs ed)
        {
            this.PlayMedia(this.media5);
        }

        #endregion

        #region 语音设置

        private void radioButton1_Click(object s, EventArgs ed)
        {
            // The guard lets SetPlayInfo run only if this radio is checked after the click.
            if (this.radioButton1.Checked)
            {
                this.SetPlayInfo(this.media1);
            }
        }

        private void radioButton2_Click(object s, EventArgs ed)
        {
            if (this.radioButton2.Checked)
            {
                this.SetPlayInfo(this.media2);
            }
        }

        private void radioButton3_Click(object s, EventArgs ed)
        {
            if (this.radioButton3.Checked)
            {
                this.SetPlayInfo(this.media3);
            }
        }

        private void radioButton4_Click(object s, EventArgs ed)
        {
            if (this.radioButton4.Checked)
            {
                this.SetPlayInfo(this.media4);
            }
        }

        private void radioButton5_Click(object s, EventArgs ed)
        {
            if (this.radioButton5.Checked)
            {
                this.SetPlayInfo(this.media5);
            }
        }
        #endregion

        /// <summary>
        /// Match test for combobox items: with BaoCengType 2, only an item whose Code is 2 returns
        /// true. Setting2 must be set before this runs.
        /// </summary>
        private bool FindBaoCengType(ComboboxItemModel<int> d)
        {
            return d.Code == this.Setting2.BaoCengType;
        }
    }
}
