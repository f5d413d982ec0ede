/*
 * Fills the sender and receiver parts of the order form and derives the routing label ("大头笔")
 * shown in mbf3jhGv09. Each area box holds a province, city and district joined by '-'.
 * GetSendArea and GetReceiveArea fill that string from BaiduMapHelper.LocateAddress on the typed
 * address, or else by walking BaseAreaEntity parents up from a district match. GetBigPen splits
 * the two area strings, passes them with the addresses to BigPenHelper.GetBigPen and writes back
 * the result. Sender data comes from the stored default DrarelorUserEntity or from
 * FrmRecognitionAddress, receiver data from FrmChooseReceiveMan, and the default-sender checkbox
 * state is read and written through ManagerHelper.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.App;
using DRARELOR.KDGJPrint.ExpPrice;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;
namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 添加物流订单
    /// </summary>
    public partial class FrmAddDrarelorBill : BaseForm
    {
        /// <summary>
        /// 获取大头笔
        /// </summary>
        private void GetBigPen()
        {
            // Without a network connection no lookup is tried: a tip shows on the receiver area
            // box for 3000 ms and no field changes.
            if (!BaseSystemInfo.OnInternet)
            {
                TooltipHelper.ShowTip(this.TMg3YD6l5N, null, "未连接网络，无法获取大头笔", ToolTipLocation.RightCenter, ToolTipType.SuperTip, 3000, true, ToolTipIconType.None, null, 0);
                return;
            }
            // A blank receiver area ends the method with no message, so GetReceiveArea can call it
            // before any area is known.
            if (this.TMg3YD6l5N.Text.Trim().Length == 0)
            {
                return;
            }
            // The sender area is optional. Anything that does not split into exactly three parts,
            // e.g. "" or "Guangdong-Shenzhen", becomes three empty strings, and the lookup still
            // runs with ",," as the sender area.
            string[] array = this.EHN3arGjya.Text.Split(new char[]
            {
                '-'
            });
            if (array.Length != 3)
            {
                array = new string[]
                {
                    "",
                    "",
                    ""
                };
            }
            string[] array2 = this.TMg3YD6l5N.Text.Split(new char[]
            {
                '-'
            });
            // The receiver area must split into exactly three parts; otherwise the user is told
            // and focus goes back to TMg3YD6l5N.
            if (array2.Length != 3)
            {
                MessageBoxEx.Show("收件区域填写不正确，请重新填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.TMg3YD6l5N.Select();
                return;
            }
            // The first receiver part, the province, is copied to d6v3gROPKj before the lookup
            // runs.
            this.d6v3gROPKj.Text = array2[0];
            List<string> sendArea = new List<string>
            {
                array[0],
                array[1],
                array[2]
            };
            List<string> receiveArea = new List<string>
            {
                array2[0],
                array2[1],
                array2[2]
            };
            // Both areas go in as comma-joined lists, e.g. "A-B-C" becomes "A,B,C". The last
            // argument is the receiver area with its dashes removed followed by the receiver
            // address, e.g. "ABC" plus RFd3IRKITn.Text. The sender address from ZNxzMrFQb is
            // trimmed; the receiver address is not.
            string bigPen = BigPenHelper.GetBigPen(string.Join(",", sendArea), this.ZNxzMrFQb.Text.Trim(), string.Join(",", receiveArea), this.TMg3YD6l5N.Text.Replace("-", "") + this.RFd3IRKITn.Text);
            this.mbf3jhGv09.Text = bigPen;
            // The result is also shown as a 2000 ms tip beside the receiver area.
            TooltipHelper.ShowTip(this.TMg3YD6l5N, null, "机打大头笔是：" + bigPen, ToolTipLocation.RightCenter, ToolTipType.SuperTip, 2000, true, ToolTipIconType.None, null, 0);
        }
        /// <summary>
        /// 加载默认发件人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadDefaultSendMan(object sender, EventArgs e)
        {
            if (!this.iPm38wDcrs.Checked)
            {
                // Unchecking only records false through ManagerHelper; fields that are already
                // filled stay as they are.
                ManagerHelper.SetLoadDefaultSendMan(false);
                return;
            }
            // A default sender is a record with both FieldIsDefault and FieldIssendorreceive equal
            // to 1. If several match, the first in list order is used.
            List<DrarelorUserEntity> list = new DrarelorUserManager(DBConHelper.DbHelper).GetList<DrarelorUserEntity>(new KeyValuePair<string, object>[]
            {
                new KeyValuePair<string, object>(DrarelorUserEntity.FieldIsDefault, 1),
                new KeyValuePair<string, object>(DrarelorUserEntity.FieldIssendorreceive, 1)
            });
            if (list.Any<DrarelorUserEntity>())
            {
                DrarelorUserEntity drarelorUserEntity = list.First<DrarelorUserEntity>();
                this.RvwQGWhrt.Text = drarelorUserEntity.Company;
                // The area uses the same '-' format that GetBigPen splits, so an empty province,
                // city and county still give three parts, e.g. "--".
                this.EHN3arGjya.Text = string.Format("{0}-{1}-{2}", drarelorUserEntity.Province, drarelorUserEntity.City, drarelorUserEntity.County);
                this.kdiAF9LH3.Text = drarelorUserEntity.Province;
                this.ZNxzMrFQb.Text = drarelorUserEntity.Address;
                // Mobile and telephone share one box, separated by a single space.
                this.jwi33BtPcG.Text = drarelorUserEntity.Mobile + " " + drarelorUserEntity.TelePhone;
                this.mLpH1mxxT.Text = drarelorUserEntity.Realname;
                this.hli.Text = drarelorUserEntity.Remark;
                // Focus then moves to j2H32KxI4A with its text selected. The preference is saved
                // as true only when a default sender was found.
                this.j2H32KxI4A.Select();
                this.j2H32KxI4A.SelectAll();
                ManagerHelper.SetLoadDefaultSendMan(true);
                return;
            }
            // With no default sender the user may open FrmAddSendMan. Any record added there is
            // not loaded into the form here, and the preference is not saved.
            if (MessageBoxEx.Show("未添加默认发件人信息，是否添加？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                FrmAddSendMan frmAddSendMan = new FrmAddSendMan();
                frmAddSendMan.ShowDialog();
                frmAddSendMan.Close();
                frmAddSendMan.Dispose();
                return;
            }
        }
        /// <summary>
        /// 设置默认值
        /// </summary>
        private void SetDefaultValue()
        {
            string s = ManagerHelper.EnableExpGoods;
            // A null or empty EnableExpGoods setting unchecks tTa3VYWgSk and clears OsK3UlmH2n.
            // Any other value puts the current date in OsK3UlmH2n, and the box is checked only for
            // "1".
            if (string.IsNullOrEmpty(s))
            {
                this.tTa3VYWgSk.Checked = false;
                this.OsK3UlmH2n.Text = "";
            }
            else
            {
                this.tTa3VYWgSk.Checked = s == "1";
                this.OsK3UlmH2n.Text = BaseBusinessLogic.Now.ToString(BaseSystemInfo.DateFormat);
            }
            string s2 = ManagerHelper.GetLoadDefaultSendMan();
            // The default-sender preference is read the same way: only "1" checks iPm38wDcrs, and
            // an empty or any other value leaves it unchecked.
            if (string.IsNullOrEmpty(s2))
            {
                this.iPm38wDcrs.Checked = false;
            }
            else
            {
                this.iPm38wDcrs.Checked = s2 == "1";
            }
        }
        /// <summary>
        /// 选择发件人的省市区
        /// </summary>
        private void GetSendArea(object sender, EventArgs e)
        {
            // An area already in EHN3arGjya is never overwritten; the lookup runs only when the
            // box is empty.
            if (!string.IsNullOrEmpty(this.EHN3arGjya.Text))
            {
                return;
            }
            BaiduAddressEntity baiduAddressEntity = BaiduMapHelper.LocateAddress(this.ZNxzMrFQb.Text);
            if (baiduAddressEntity == null)
            {
                return;
            }
            // The trimmed province, city and district are joined with '-'. The result is kept only
            // if some part is non-empty, because all-empty parts give "--".
            string area = string.Format("{0}-{1}-{2}", baiduAddressEntity.result.addressComponent.province.Trim(), baiduAddressEntity.result.addressComponent.city.Trim(), baiduAddressEntity.result.addressComponent.district.Trim());
            if (area.Replace("-", "").Length > 0)
            {
                this.EHN3arGjya.Text = area;
            }
            // When the map result filled the area, the database fallback is skipped.
            if (!string.IsNullOrEmpty(this.EHN3arGjya.Text))
            {
                return;
            }
            // Otherwise the district name is matched against FieldFullName. Its parent and
            // grandparent records supply the city and province names, giving
            // "province-city-district".
            BaseAreaManager baseAreaManager = new BaseAreaManager(DBConHelper.DbHelper);
            BaseAreaEntity baseAreaEntity = baseAreaManager.GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, baiduAddressEntity.result.addressComponent.district.Trim()), 0, null).FirstOrDefault<BaseAreaEntity>();
            if (baseAreaEntity == null)
            {
                return;
            }
            BaseAreaEntity baseAreaEntity2 = (BaseAreaEntity)baseAreaManager.Get(baseAreaEntity.ParentId);
            BaseAreaEntity baseAreaEntity3 = (BaseAreaEntity)baseAreaManager.Get(baseAreaEntity2.ParentId);
            this.EHN3arGjya.Text = string.Format("{0}-{1}-{2}", baseAreaEntity3.Name, baseAreaEntity2.Name, baseAreaEntity.Name);
        }
        /// <summary>
        /// 选择收件人的省市区间的大头笔
        /// </summary>        
        private void GetReceiveArea(object sender, EventArgs e)
        {
            // GetBigPen runs here with whatever TMg3YD6l5N holds at this moment, and again below
            // once an area is filled in from the map lookup.
            if (!string.IsNullOrEmpty(this.RFd3IRKITn.Text))
            {
                this.GetBigPen();
            }
            // As in GetSendArea, a receiver area that is already set is kept and the map lookup is
            // skipped.
            if (!string.IsNullOrEmpty(this.TMg3YD6l5N.Text))
            {
                return;
            }
            BaiduAddressEntity baiduAddressEntity = BaiduMapHelper.LocateAddress(this.RFd3IRKITn.Text);
            if (baiduAddressEntity == null)
            {
                return;
            }
            string area = string.Format("{0}-{1}-{2}", baiduAddressEntity.result.addressComponent.province.Trim(), baiduAddressEntity.result.addressComponent.city.Trim(), baiduAddressEntity.result.addressComponent.district.Trim());
            if (area.Replace("-", "").Length > 0)
            {
                this.TMg3YD6l5N.Text = area;
            }
            // Each path that sets the receiver area then calls GetBigPen, so the label follows the
            // new area.
            if (!string.IsNullOrEmpty(this.TMg3YD6l5N.Text))
            {
                this.GetBigPen();
                return;
            }
            // The fallback works like the one in GetSendArea: a district match by FieldFullName,
            // then two ParentId steps up for the city and the province.
            BaseAreaManager baseAreaManager = new BaseAreaManager(DBConHelper.DbHelper);
            BaseAreaEntity district = baseAreaManager.GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, baiduAddressEntity.result.addressComponent.district.Trim()), 0, null).FirstOrDefault<BaseAreaEntity>();
            if (district == null)
            {
                return;
            }
            BaseAreaEntity city = (BaseAreaEntity)baseAreaManager.Get(district.ParentId);
            BaseAreaEntity province = (BaseAreaEntity)baseAreaManager.Get(city.ParentId);
            this.TMg3YD6l5N.Text = string.Format("{0}-{1}-{2}", province.Name, city.Name, district.Name);
            this.GetBigPen();
        }
        /// <summary>
        /// 选择收件人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChooseReceiveMan(object sender, EventArgs e)
        {
            // Nothing happens unless hlh is checked.
            if (!this.hlh.Checked)
            {
                return;
            }
            FrmChooseReceiveMan frmChooseReceiveMan = new FrmChooseReceiveMan();
            // Fields are filled only after OK with a non-empty ChooseId. The dialog is closed and
            // disposed on every path.
            if (frmChooseReceiveMan.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(frmChooseReceiveMan.receiveManControl1.ChooseId))
            {
                DrarelorUserEntity drarelorUserEntity = new DrarelorUserManager(DBConHelper.DbHelper).Get(frmChooseReceiveMan.receiveManControl1.ChooseId) as DrarelorUserEntity;
                if (drarelorUserEntity != null)
                {
                    this.j2H32KxI4A.Text = drarelorUserEntity.Company;
                    // Spaces are removed from the receiver area, e.g. "A -B-C" becomes "A-B-C";
                    // sender areas set elsewhere keep their spaces.
                    this.TMg3YD6l5N.Text = string.Format("{0}-{1}-{2}", drarelorUserEntity.Province, drarelorUserEntity.City, drarelorUserEntity.County).Replace(" ", "");
                    this.d6v3gROPKj.Text = drarelorUserEntity.Province;
                    this.RFd3IRKITn.Text = drarelorUserEntity.Address;
                    this.bQj3w0xURr.Text = string.Format("{0} {1}", drarelorUserEntity.Mobile, drarelorUserEntity.TelePhone);
                    this.kKO3m9wyuy.Text = drarelorUserEntity.Realname;
                }
            }
            frmChooseReceiveMan.Close();
            frmChooseReceiveMan.Dispose();
        }
        /// <summary>
        /// 识别地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecognitionAddress(object sender, EventArgs e)
        {
            FrmRecognitionAddress frmRecognitionAddress = new FrmRecognitionAddress();
            frmRecognitionAddress.ParentForm = this;
            if (frmRecognitionAddress.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // After OK, the base form's SendManDrarelorUserInfo holds the recognized sender.
                // IsDefult "1" goes to SetDefaultSendMan, anything else to LPCyHMapS, and then hme
                // is called with null event args.
                DrarelorUserEntity drarelorUser = base.SendManDrarelorUserInfo as DrarelorUserEntity;
                if (drarelorUser != null)
                {
                    if (drarelorUser.IsDefult == "1")
                    {
                        this.SetDefaultSendMan(drarelorUser);
                    }
                    else
                    {
                        this.LPCyHMapS(drarelorUser);
                    }
                    this.hme(this, null);
                }
            }
            // Close and Dispose run whether or not the dialog returned OK.
            frmRecognitionAddress.Close();
            frmRecognitionAddress.Dispose();
        }
        /// <summary>
        /// 设置发件人信息
        /// </summary>
        /// <param name="drarelorUser"></param>
        private void SetDefaultSendMan(DrarelorUserEntity drarelorUser)
        {
            // Fills the same sender fields as LoadDefaultSendMan, with the same '-' area format
            // and space-joined phones, but leaves focus and the saved preference unchanged.
            this.RvwQGWhrt.Text = drarelorUser.Company;
            this.EHN3arGjya.Text = string.Format("{0}-{1}-{2}", drarelorUser.Province, drarelorUser.City, drarelorUser.County);
            this.kdiAF9LH3.Text = drarelorUser.Province;
            this.ZNxzMrFQb.Text = drarelorUser.Address;
            this.jwi33BtPcG.Text = drarelorUser.Mobile + " " + drarelorUser.TelePhone;
            this.mLpH1mxxT.Text = drarelorUser.Realname;
            this.hli.Text = drarelorUser.Remark;
        }
    }
}
