/*
 * Fills the sender and receiver fields of a waybill entry form and derives the "big pen" text from
 * them. Sender and receiver areas are kept as "province-city-county" strings in kKO3m9wyuy and
 * jwi33BtPcG. LoadDefaultSendMan writes the sender area from the database, ChooseReceiveMan writes
 * the receiver area from a picker dialog, and the two Fill handlers derive either area from
 * address JSON when it is empty. GetBigPen then splits both areas into three parts and passes
 * them, with the addresses, to LEXAPI.GetCoingAllString. LoadConfig sets two checkboxes from app
 * config, and EHN3arGjya's state then decides whether LoadDefaultSendMan loads anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DotNet.Model;
using DotNet.Utilities;
using System.Drawing.Design;
using DotNet.Business;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Business;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.WsBClient;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 圆通运单录入
    /// </summary>
    public partial class FrmAddNorrarelBill : BaseForm
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // d0G6Kdo10 is released only on the managed path; when disposing is false, base
            // disposal still runs.
            if (disposing && (d0G6Kdo10 != null))
            {
                d0G6Kdo10.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 获取机打大头笔
        /// </summary>
        private void GetBigPen()
        {
            // Going offline stops the method before any parsing, and a tooltip says the big pen
            // cannot be fetched.
            if (!BaseSystemInfo.OnInternet)
            {
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.jwi33BtPcG, null, "未连接网络，无法获取大头笔", ToolTipLocation.RightBottom, ToolTipType.SuperTip, 3000, true, ToolTipIconType.None, null, 0);
                return;
            }
            // An empty receiver area returns silently, with no message.
            if (this.jwi33BtPcG.Text.Trim().Length == 0)
            {
                return;
            }
            // A sender area that does not split into exactly three parts becomes three empty
            // strings. For example, "A-B" gives two parts, so the lookup still runs on the
            // receiver data alone.
            var sendArea = this.kKO3m9wyuy.Text.Split('-');
            if (sendArea.Length != 3)
            {
                sendArea = new string[] { "", "", "" };
            }
            var receiveArea = this.jwi33BtPcG.Text.Split('-');
            if (receiveArea.Length == 3)
            {
                // The receiver province field is refreshed from the first part of the area.
                this.kdiAF9LH3.Text = receiveArea[0];
                var sendList = new List<string>() { sendArea[0], sendArea[1], sendArea[2] };
                var receiveList = new List<string>() { receiveArea[0], receiveArea[1], receiveArea[2] };
                // The lookup gets the sender parts joined by commas, the trimmed sender address,
                // and the receiver parts joined by commas. It also gets the receiver area with
                // hyphens removed, followed by the receiver address. For example, "A-B-C" and
                // "D-E-F" send "A,B,C", "D,E,F" and "DEF" plus the address.
                var bigPen = DotNet.ScreenShot.LEXAPI.GetCoingAllString(string.Join(",", sendList), this.hmw.Text.Trim(), string.Join(",", receiveList), (this.jwi33BtPcG.Text.Replace("-", "")) + this.RvwQGWhrt.Text);
                this.Dgyphwg8W.Text = bigPen;
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.jwi33BtPcG, null, "机打大头笔是：" + bigPen, ToolTipLocation.RightBottom, ToolTipType.SuperTip, 2000, true, ToolTipIconType.None, null, 0);
                // Returning here keeps the success path away from the error box below.
                return;
            }
            // This is reached when the receiver area does not split into three parts, for example
            // "A-B-C-D" with four parts. Focus returns to the field so the user can correct it.
            MessageBoxExt.Show("收件区域填写不正确，请重新填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.jwi33BtPcG.Focus();
        }
        /// <summary>
        /// 加载默认发件人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadDefaultSendMan(object sender, EventArgs e)
        {
            // When the box is unchecked, false is stored and the current sender fields are left as
            // they are.
            if (!this.EHN3arGjya.Checked)
            {
                ManagerHelper.SetLoadDefaultSendMan(false);
                return;
            }
            // Only users flagged both as default and with Issendorreceive equal to 1 qualify. If
            // several match, the first one is used.
            List<DrarelorUserEntity> list = new DRARELOR.KDGJPrint.Manager.DrarelorUserManager(Utilities.Helper.DBConHelper.DbHelper).GetList<DrarelorUserEntity>
              (new KeyValuePair<string, object>(DrarelorUserEntity.FieldIsDefault, 1),
               new KeyValuePair<string, object>(DrarelorUserEntity.FieldIssendorreceive, 1));

            if (list.Any())
            {
                var sendMan = list.First();

                this.lcueb1tI1.Text = sendMan.Linkname;
                // The area is written in the same three-part form that GetBigPen splits.
                this.kKO3m9wyuy.Text = string.Format("{0}-{1}-{2}", sendMan.Province, sendMan.City, sendMan.County);
                this.tHI4iPdIX.Text = sendMan.Province;
                this.hmw.Text = sendMan.Address;
                // Phone and telephone are joined by one space, so two empty values still leave a
                // single space.
                this.mLpH1mxxT.Text = sendMan.Linkphone + " " + sendMan.Linktel;
                this.j7o3Gr1t7v.Text = sendMan.Idno;
                this.RnA3t5UWf3.Text = sendMan.Email;
                // Focus moves to XNZ3ZMOcfh, the field ChooseReceiveMan fills with the receiver's
                // name.
                this.XNZ3ZMOcfh.Focus();
                this.XNZ3ZMOcfh.SelectAll();
                // True is stored only when a default sender was actually found and loaded.
                ManagerHelper.SetLoadDefaultSendMan(true);
                return;
            }

            // After FrmAddSendMan closes, the sender fields are not refilled here.
            if (MessageBoxExt.Show("未添加默认发件人信息，是否添加？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                var t = new FrmAddSendMan();
                t.ShowDialog();
                t.Dispose();
            }
        }
        /// <summary>
        /// 加载配置
        /// </summary>
        private void LoadConfig()
        {
            string a = "";
            // The box is checked only when the value is exactly "1". Any other value, including an
            // empty one, leaves it unchecked.
            a = DRARELOR.KDGJPrint.Servers.Server.GetAppConfigValue("AutoObtainCointLogistics");
            this.IaR3XEDltc.Checked = false;
            if (a == "1")
            {
                this.IaR3XEDltc.Checked = true;
            }

            string score = "";
            // This value is read under AppType.KDGJPrint. Empty, null or anything other than "1"
            // unchecks EHN3arGjya, which makes LoadDefaultSendMan store false and load nothing.
            score = DRARELOR.KDGJPrint.Servers.Server.GetAppConfigValue("EnableRePrintAlert", AppType.KDGJPrint);

            if (!String.IsNullOrEmpty(score))
            {
                if (score == "1")
                {
                    this.EHN3arGjya.Checked = true;
                }
                else
                {
                       this.EHN3arGjya.Checked = false;
                }
            }
            else
            {
                   this.EHN3arGjya.Checked = false;
            }
        }

        /// <summary>
        /// 选择收件人
        /// </summary>
        private void ChooseReceiveMan(object sender, EventArgs e)
        {
            // The handler does nothing unless iPm38wDcrs is checked.
            if (!this.iPm38wDcrs.Checked)
            {
                return;
            }
            // The dialog is disposed on each exit: after cancel, when the chosen id is empty, and
            // after filling.
            FrmChooseReceiveMan frmChooseSRM = new FrmChooseReceiveMan();
            if (frmChooseSRM.ShowDialog() != DialogResult.OK)
            {
                frmChooseSRM.Dispose();
                return;
            }
            if (string.IsNullOrEmpty(frmChooseSRM.receiveManControl1.ChooseId))
            {
                frmChooseSRM.Dispose();
                return;
            }
            // The entity is loaded by the chosen id. A null result leaves all receiver fields
            // untouched.
            var reciveMan = (DRARELOR.KDGJPrint.Model.DrarelorUserEntity)(new DRARELOR.KDGJPrint.Manager.DrarelorUserManager(Utilities.Helper.DBConHelper.DbHelper).GetEntity(frmChooseSRM.receiveManControl1.ChooseId));
            if (reciveMan != null)
            {
                this.XNZ3ZMOcfh.Text = reciveMan.Linkname;
                // Spaces inside the parts are removed, while the hyphen-separated three-part form
                // is kept.
                this.jwi33BtPcG.Text = string.Format("{0}-{1}-{2}", reciveMan.Province, reciveMan.City, reciveMan.County).Replace(" ","");
                this.kdiAF9LH3.Text = reciveMan.Province;
                this.RvwQGWhrt.Text = reciveMan.Address;
                this.ZNxzMrFQb.Text = string.Format("{0} {1}", reciveMan.Linkphone, reciveMan.Linktel);
                this.OsK3UlmH2n.Text = reciveMan.Idno;
            }
            frmChooseSRM.Dispose();
        }

        /// <summary>
        /// 根据发件地址自动填充发件区域
        /// </summary>
        private void FillSendArea(object sender, EventArgs e)
        {
            // The area is filled only when it is empty, so an area typed in by hand is never
            // overwritten.
            if (!string.IsNullOrEmpty(this.kKO3m9wyuy.Text))
            {
                return;
            }
            // The sender address text is parsed as JSON. The province, city and district it holds
            // are trimmed and joined with hyphens.
            BaiduAddressEntity baiduAddress = (BaiduAddressEntity)NewtonsoftHelper<BaiduAddressEntity>.GetModelJson(this.hmw.Text);
            if (baiduAddress != null)
            {
                var ssrt = string.Concat(new string[]
                {
                    baiduAddress.result.addressComponent.province.Trim(),
                    "-",
                    baiduAddress.result.addressComponent.city.Trim(),
                    "-",
                    baiduAddress.result.addressComponent.district.Trim()
                });
                this.kKO3m9wyuy.Text = ssrt;
                if (string.IsNullOrEmpty(this.kKO3m9wyuy.Text))
                {
                    // As a fallback, the district name is looked up by full name in the area
                    // table, and the first match is taken. Its ParentId is followed twice, to the
                    // city and then the province, and the three ShortName values form the area.
                    BaseAreaManager manager = new BaseAreaManager(Utilities.Helper.DBConHelper.DbHelper);
                    var list1 = manager.GetList<BaseAreaEntity>
              (new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, baiduAddress.result.addressComponent.district.Trim()), 0, null);
                    var county = list1.FirstOrDefault();
                    if (county != null)
                    {
                        var city = manager.GetEntity(county.ParentId) as BaseAreaEntity;
                        var state = manager.GetEntity(city.ParentId) as BaseAreaEntity;
                        this.kKO3m9wyuy.Text = string.Format("{0}-{1}-{2}", state.ShortName, city.ShortName, county.ShortName);
                    }
                }
            }
        }

        /// <summary>
        /// 根据收件地址自动填充收件区域
        /// </summary>
        private void FillReceiveArea(object sender, EventArgs e)
        {
            // This mirrors FillSendArea, reading the receiver address RvwQGWhrt and writing the
            // receiver area jwi33BtPcG.
            if (!string.IsNullOrEmpty(this.jwi33BtPcG.Text))
            {
                return;
            }
            BaiduAddressEntity baiduAddress = (BaiduAddressEntity)NewtonsoftHelper<BaiduAddressEntity>.GetModelJson(this.RvwQGWhrt.Text);
            if (baiduAddress != null)
            {
                var ssrt = string.Concat(new string[]
                {
                    baiduAddress.result.addressComponent.province.Trim(),
                    "-",
                    baiduAddress.result.addressComponent.city.Trim(),
                    "-",
                    baiduAddress.result.addressComponent.district.Trim()
                });
                this.jwi33BtPcG.Text = ssrt;
                if (string.IsNullOrEmpty(this.jwi33BtPcG.Text))
                {
                    // As in FillSendArea, the fallback climbs from the district to the city and
                    // then the province through ParentId and uses their ShortName values.
                    BaseAreaManager manager = new BaseAreaManager(Utilities.Helper.DBConHelper.DbHelper);
                    var list1 = manager.GetList<BaseAreaEntity>
              (new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, baiduAddress.result.addressComponent.district.Trim()), 0, null);
                    var county = list1.FirstOrDefault();
                    if (county != null)
                    {
                        var city = manager.GetEntity(county.ParentId) as BaseAreaEntity;
                        var state = manager.GetEntity(city.ParentId) as BaseAreaEntity;
                        this.jwi33BtPcG.Text = string.Format("{0}-{1}-{2}", state.ShortName, city.ShortName, county.ShortName);
                    }
                }
            }
        }
    }
}
