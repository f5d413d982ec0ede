using System.Windows.Forms;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine
{
	public partial class FrmNewOnLineOrderPrintTouristEditData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// 根据收件人地区设置收件人邮政编码
        /// </summary>
        private void SetReceivePostcodeByArea()
        {
            if (oIM8gGSRNRPL2I8IdWkk(m9eMq4SRYpwFq79paldB(GetControlText(dgvReceiveArea))) == 0)
            {
                return;
            }
            if (!oaIC6hSldCCer0C2fgvC(m9eMq4SRYpwFq79paldB(GetControlText(dgvReceiveArea)), "-") || ((string[])SplitString(GetControlText(dgvReceiveArea), new char[] { '-' })).Length < 3)
            {
                dta("请按照给定的格式填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string thirdPart = ((string[])SplitString(GetControlText(dgvReceiveArea), new char[] { '-' }))[2];
            string secondPart = ((string[])SplitString(GetControlText(dgvReceiveArea), new char[] { '-' }))[1];
            string postcode = (string)B5aOitSlCdQeSJqDekrW(secondPart, thirdPart);
            if (!IsNullOrEmptyString(postcode))
            {
                SetControlText(btnReceivePostcode, postcode);
            }
        }

        /// <summary>
        /// 根据发件人地区设置发件人邮政编码
        /// </summary>
        private void SetSendPostcodeByArea()
        {
            if (oIM8gGSRNRPL2I8IdWkk(m9eMq4SRYpwFq79paldB(GetControlText(dgvSendArea))) == 0)
            {
                return;
            }
            if (!oaIC6hSldCCer0C2fgvC(m9eMq4SRYpwFq79paldB(GetControlText(dgvSendArea)), "-") || ((string[])SplitString(GetControlText(dgvSendArea), new char[] { '-' })).Length < 3)
            {
                dta("请按照给定的格式填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string thirdPart = ((string[])SplitString(GetControlText(dgvSendArea), new char[] { '-' }))[2];
            string secondPart = ((string[])SplitString(GetControlText(dgvSendArea), new char[] { '-' }))[1];
            string postcode = (string)B5aOitSlCdQeSJqDekrW(secondPart, thirdPart);
            if (!IsNullOrEmptyString(postcode))
            {
                SetControlText(btnSendPostcode, postcode);
            }
        }

        internal static object GetLookUpProperties(object edit)
        {
            return ((DevExpress.XtraEditors.GridLookUpEdit)edit).Properties;
        }

        internal static object GetLookUpDataSource(object properties)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)properties).DataSource;
        }

        internal static object GetTableRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        internal static int GetCollectionCount(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }

        internal static void InitGridLookUpEdit(object edit, object dataSource, object displayMember, object valueMember)
        {
            DRARELOR.KDGJPrint.Utilities.GridLookUpEditHelper.GridLookUpEditInit((DevExpress.XtraEditors.GridLookUpEdit)edit, dataSource, (string)displayMember, (string)valueMember);
        }

        internal static void AddEditValueChanging(object edit, object handler)
        {
            ((DevExpress.XtraEditors.BaseEdit)edit).EditValueChanging += (DevExpress.XtraEditors.Controls.ChangingEventHandler)handler;
        }

        internal static void AddKeyUp(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).KeyUp += (System.Windows.Forms.KeyEventHandler)handler;
        }

        internal static void AddEnter(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).Enter += (System.EventHandler)handler;
        }

        internal static void WriteException(object exception)
        {
            DotNet.Utilities.LogUtil.WriteException((System.Exception)exception);
        }

        internal static object GetShopInfoShopId(object shopInfo)
        {
            return ((DRARELOR.KDGJBSModel.CS.DrarelorShopInfo)shopInfo).ShopId;
        }

        internal static object GetBillShopId(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SHOP_ID;
        }

        internal static bool IsNullOrEmptyString(object value)
        {
            return string.IsNullOrEmpty((string)value);
        }

        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static object GetShopPlatformName(object shopInfo)
        {
            return ((DRARELOR.KDGJBSModel.CS.DrarelorShopInfo)shopInfo).PaltformName;
        }

        internal static object GetShopName(object shopInfo)
        {
            return ((DRARELOR.KDGJBSModel.CS.DrarelorShopInfo)shopInfo).ShopName;
        }

        internal static object ConcatStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static void SetComboSelectedItem(object combo, object item)
        {
            ((DevExpress.XtraEditors.ComboBoxEdit)combo).SelectedItem = item;
        }

        internal static void SetComboSelectedIndex(object combo, int index)
        {
            ((DevExpress.XtraEditors.ComboBoxEdit)combo).SelectedIndex = index;
        }

        /// <summary>
        /// 发件人
        /// </summary>
        internal static object GetSendMan(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_MAN;
        }

        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }

        /// <summary>
        /// 发件人手机
        /// </summary>
        internal static object GetSendMobile(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_MOBILE;
        }

        /// <summary>
        /// 发件人座机
        /// </summary>
        internal static object GetSendPhone(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_PHONE;
        }

        /// <summary>
        /// 发件人单位
        /// </summary>
        internal static object GetSendCompany(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_COMPANY;
        }

        /// <summary>
        /// 发件人地址
        /// </summary>
        internal static object GetSendAddress(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_ADDRESS;
        }

        internal static object GetSendProvince(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_PROVINCE;
        }

        internal static object GetSendCity(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_CITY;
        }

        internal static object GetSendCounty(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_COUNTY;
        }

        internal static object FormatString(object format, object first, object second, object third)
        {
            return string.Format((string)format, first, second, third);
        }

        internal static object ReplaceString(object value, object oldValue, object newValue)
        {
            return ((string)value).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// 发件人邮政编码
        /// </summary>
        internal static object GetSendZip(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_ZIP;
        }

        /// <summary>
        /// 收件人
        /// </summary>
        internal static object GetRecMan(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_MAN;
        }

        /// <summary>
        /// 收件人手机
        /// </summary>
        internal static object GetRecMobile(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_MOBILE;
        }

        /// <summary>
        /// 收件人座机
        /// </summary>
        internal static object GetRecPhone(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_PHONE;
        }

        /// <summary>
        /// 收件人单位
        /// </summary>
        internal static object GetRecCompany(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_COMPANY;
        }

        /// <summary>
        /// 收件人地址
        /// </summary>
        internal static object GetRecAddress(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_ADDRESS;
        }

        internal static object GetRecProvince(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_PROVINCE;
        }

        internal static object GetRecCity(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_CITY;
        }

        internal static object GetRecCounty(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_COUNTY;
        }

        /// <summary>
        /// 收件人邮政编码
        /// </summary>
        internal static object GetRecZip(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_ZIP;
        }

        internal static int GetGoodsCount(object goods)
        {
            return ((System.Collections.Generic.List<DRARELOR.KDGJPrint.Model.DrarelorNewGoodsInfoEntity>)goods).Count;
        }

        internal static object GetGoodTitle(object good)
        {
            return ((DRARELOR.KDGJBSModel.CS.DrarelorGoodInfo)good).Title;
        }

        /// <summary>
        /// 物品数量
        /// </summary>
        internal static object GetGoodNum(object good)
        {
            return ((DRARELOR.KDGJBSModel.CS.DrarelorGoodInfo)good).Num;
        }

        /// <summary>
        /// 备注
        /// </summary>
        internal static object GetRemark(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REMARK;
        }

        /// <summary>
        /// 代收金额
        /// </summary>
        internal static object GetTopayMoney(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).TOPAY_MONEY;
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((System.Windows.Forms.Control)control).Enabled = enabled;
        }

        internal static void CloseForm(object form)
        {
            ((System.Windows.Forms.Form)form).Close();
        }

        internal static void SetFormOwner(object form, object owner)
        {
            ((System.Windows.Forms.Form)form).Owner = (System.Windows.Forms.Form)owner;
        }

        /// <summary>
        /// 大头笔
        /// </summary>
        internal static object GetBigPen(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).BIGPEN;
        }

        /// <summary>
        /// 大头笔
        /// </summary>
        internal static void SetBigPen(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).BIGPEN = (string)value;
        }

        /// <summary>
        /// 运单编号
        /// </summary>
        internal static object GetBillCode(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).BILL_CODE;
        }

        /// <summary>
        /// 运单编号
        /// </summary>
        internal static void SetBillCode(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).BILL_CODE = (string)value;
        }

        internal static object GetBillId(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).ID;
        }

        internal static void SetBillId(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).ID = (string)value;
        }

        internal static object GetTid(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).TID;
        }

        internal static void SetTid(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).TID = (string)value;
        }

        internal static object GetCurrentUserName()
        {
            return DotNet.Utilities.BaseSystemInfo.CurrentUserName;
        }

        /// <summary>
        /// 修改人姓名
        /// </summary>
        internal static void SetModifyUserName(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).MODIFY_USERNAME = (string)value;
        }

        internal static System.DateTime GetNow()
        {
            return System.DateTime.Now;
        }

        /// <summary>
        /// 修改人时间
        /// </summary>
        internal static void SetModifyDate(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).MODIFY_DATE = (string)value;
        }

        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        internal static object StringNullTrim(object value)
        {
            return DRARELOR.KDGJUtil.KDGJExtent.StringNullTrim((string)value);
        }

        /// <summary>
        /// 发件人
        /// </summary>
        internal static void SetSendMan(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_MAN = (string)value;
        }

        internal static void SetSendMobile(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_MOBILE = (string)value;
        }

        internal static void SetSendCompany(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_COMPANY = (string)value;
        }

        /// <summary>
        /// 发件人地址
        /// </summary>
        internal static void SetSendAddress(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_ADDRESS = (string)value;
        }

        /// <summary>
        /// 发件人邮政编码
        /// </summary>
        internal static void SetSendZip(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_ZIP = (string)value;
        }

        internal static object SplitString(object value, object separators)
        {
            return ((string)value).Split((char[])separators);
        }

        internal static void SetSendProvince(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_PROVINCE = (string)value;
        }

        internal static void SetSendCity(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_CITY = (string)value;
        }

        internal static void SetSendCounty(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).SEND_COUNTY = (string)value;
        }

        /// <summary>
        /// 收件人
        /// </summary>
        internal static void SetRecMan(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_MAN = (string)value;
        }

        /// <summary>
        /// 收件人手机
        /// </summary>
        internal static void SetRecMobile(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_MOBILE = (string)value;
        }

        /// <summary>
        /// 收件人单位
        /// </summary>
        internal static void SetRecCompany(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_COMPANY = (string)value;
        }

        /// <summary>
        /// 收件人地址
        /// </summary>
        internal static void SetRecAddress(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_ADDRESS = (string)value;
        }

        /// <summary>
        /// 收件人邮政编码
        /// </summary>
        internal static void SetRecZip(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_ZIP = (string)value;
        }

        internal static void SetRecProvince(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_PROVINCE = (string)value;
        }

        internal static void SetRecCity(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_CITY = (string)value;
        }

        internal static void SetRecCounty(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REC_COUNTY = (string)value;
        }

        /// <summary>
        /// 备注
        /// </summary>
        internal static void SetRemark(object bill, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)bill).REMARK = (string)value;
        }

        internal static void SetGoodsTitle(object goods, object value)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorNewGoodsInfoEntity)goods).TITLE = (string)value;
        }
    }
}
