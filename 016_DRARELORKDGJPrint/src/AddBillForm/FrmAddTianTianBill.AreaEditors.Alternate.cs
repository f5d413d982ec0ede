/*
 * Fills the sender and recipient area fields of a manual bill entry form. When the sender address
 * editor loses focus, SetPCD passes its text to BaiduBiz. It then checks the returned province,
 * city and district against BaseAreaManager entries through their parent links, and stores the
 * accepted names in the Tag properties of the send province, city and district editors. The
 * contact lookup click finds a DrarelorUserEntity by mobile number, lets the user pick from
 * FrmReceiverList, copies the chosen contact into the contact and address editors, and then calls
 * ConnProvne, ConnCity and ConnDist. Those three helpers share one rule: a
 * C_IsSendOrReceive_Editor value of 0 selects the send editors and any other value selects the
 * receive editors, so that value must be set before they run.
 */
using System;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Utilities.Business;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Manager;
using DotNet.Business;
using DotNet.Model;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Printer;
using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 手工创建面单
    /// </summary>
    public partial class FrmAddTianTianBill : BaseForm
    {
        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        public FrmAddTianTianBill()
        {
            // InitializeComponent creates every editor the handlers below use, so no handler here
            // can run before it.
            InitializeComponent();
        }

        #endregion

        #region 方法

        /// <summary>
        /// Int值转BoolEdit
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private bool IntToBool(int i)
        {
            // Only exactly 1 maps to true; 0, 2 and -1 all give false.
            return i == 1 ? true : false;
        }

        #endregion

        #region 自动获取百度省市区

        /// <summary>
        /// Runs each time the sender address editor loses focus, so every exit from it starts a new
        /// lookup and overwrites the three send area Tags.
        /// </summary>
        private void B_SendAdd_Editor_Leave(object sender, EventArgs e)
        {
            string address = B_SendAdd_Editor.Text;
            SetPCD(address);
        }

        /// <summary>
        /// 设置省市区
        /// </summary>
        /// <param name="address"></param>
        private void SetPCD(string address)
        {
            // A null response, result or address component leaves the Tags untouched rather than
            // clearing them.
            BaiduAddressEntity baidu = BaiduBiz.GetProvCityDistFromBaiduMap(address);
            if (baidu == null) { return; }
            BaiduAddressEntity.Result2 baiduResult = baidu.Result;
            if (baiduResult != null)
            {
                BaiduAddressEntity.AddressComponent2 baiduAC = baiduResult.AddressComponent;
                if (baiduAC != null)
                {
                    string province = baiduAC.Province;
                    string city = baiduAC.City;
                    string dist = baiduAC.District;
                    // The Baidu province name is only a lookup key; when no area entry matches it,
                    // all three names become empty at the end.
                    BaseAreaEntity prov = new BaseAreaManager().GetObject(province);
                    if (prov != null)
                    {
                        // On this path the province name kept is that of the matched entry's
                        // parent, not the entry itself. Example: if the Baidu province finds an
                        // entry whose ParentId leads to an entry named P, province becomes P.
                        BaseAreaEntity gcity = new BaseAreaManager().GetObject(prov.ParentId);
                        if (gcity != null)
                        {
                            province = gcity.FullName;
                            BaseAreaEntity ccity = new BaseAreaManager().GetObject(city);
                            if (ccity != null)
                            {
                                // A city is kept only when its parent entry's FullName equals the
                                // province chosen above; a city that is not found, or that belongs
                                // to another province, becomes empty.
                                BaseAreaEntity gdist = new BaseAreaManager().GetObject(ccity.ParentId);
                                if (gdist != null && gdist.FullName.Equals(province))
                                {
                                    city = ccity.FullName;
                                }
                                else
                                {
                                    city = "";
                                }
                            }
                            else
                            {
                                city = "";
                            }
                            // The district follows the same rule against the city, so an emptied
                            // city also empties any district whose parent name is not empty.
                            // Example: with city C kept and district D found under a parent named
                            // C, dist becomes D's FullName; under a parent named C2 it becomes
                            // empty.
                            BaseAreaEntity ddist = new BaseAreaManager().GetObject(dist);
                            if (ddist != null)
                            {
                                BaseAreaEntity cdist = new BaseAreaManager().GetObject(ddist.ParentId);
                                if (cdist != null && cdist.FullName.Equals(city))
                                {
                                    dist = ddist.FullName;
                                }
                                else
                                {
                                    dist = "";
                                }
                            }
                            else
                            {
                                dist = "";
                            }
                        }
                        else
                        {
                            // Path taken when the province entry's parent is not found. The city
                            // is accepted only when its ParentId equals the FullName of the parent
                            // lookup, and then province and city take the matched entries' own
                            // FullNames; any miss empties both.
                            BaseAreaEntity gdist = new BaseAreaManager().GetObject(prov.ParentId);
                            if (gdist != null)
                            {
                                BaseAreaEntity ccity = new BaseAreaManager().GetObject(city);
                                if (ccity != null)
                                {
                                    if (ccity.ParentId.Equals(gdist.FullName))
                                    {
                                        province = prov.FullName;
                                        city = ccity.FullName;
                                    }
                                    else
                                    {
                                        province = "";
                                        city = "";
                                    }
                                }
                                else
                                {
                                    province = "";
                                    city = "";
                                }
                            }
                            else
                            {
                                province = "";
                                city = "";
                            }
                            // The district is checked against the city this path produced, exactly
                            // as on the other path.
                            BaseAreaEntity ddist = new BaseAreaManager().GetObject(dist);
                            if (ddist != null)
                            {
                                BaseAreaEntity cdist = new BaseAreaManager().GetObject(ddist.ParentId);
                                if (cdist != null && cdist.FullName.Equals(city))
                                {
                                    dist = ddist.FullName;
                                }
                                else
                                {
                                    dist = "";
                                }
                            }
                            else
                            {
                                dist = "";
                            }
                        }
                    }
                    else
                    {
                        province = "";
                        city = "";
                        dist = "";
                    }
                    // Only Tag is written, so the visible text of the three send area editors does
                    // not change here, and results go to the send editors whatever the current
                    // send/receive mode is.
                    B_SendProv_Editor.Tag = province;
                    B_SendCity_Editor.Tag = city;
                    B_SendDist_Editor.Tag = dist;
                }
            }
        }

        #endregion

        #region 查询收件人事件

        private void C_IsSendOrReceive_Editor_Click(object sender, EventArgs e)
        {
            // The typed mobile number is the lookup key; it is also written back to the editor at
            // the end when no contact comes back from the list.
            string mobile = C_Mobile_Editor.Text;
            DrarelorUserEntity drarelorUser = new DrarelorUserManager().GetObject(mobile);
            if (drarelorUser == null)
            {
                XtraMessageBox.Show(string.Format("用户[{0}]不在联系人列表中！", mobile));
                return;
            }

            FrmReceiverList frmReceiver = new FrmReceiverList();
            frmReceiver.Owner = this;
            // Only contacts whose CompanyName differs from 未分配 are passed to the list form through
            // its Tag.
            if (!"未分配".Equals(drarelorUser.CompanyName))
            {
                frmReceiver.Tag = drarelorUser;
            }
            frmReceiver.ShowDialog();
            // The list form's Tag carries the result back: a Tag passed in above and left
            // unchanged returns that same contact, and null leads to the last else branch.
            drarelorUser = frmReceiver.Tag as DrarelorUserEntity;
            if (drarelorUser != null)
            {
                vServerAccountEntity serverAccount = ViewState.CurrentAccount;
                // For a contact with Issendorreceive 0, nothing is filled unless a current account
                // exists.
                if (drarelorUser.Issendorreceive == 0)
                {
                    if (serverAccount != null)
                    {
                        // Setting this first matters, because ConnProvne, ConnCity and ConnDist
                        // read it to pick the send or receive editors.
                        C_IsSendOrReceive_Editor.EditValue = drarelorUser.Issendorreceive;
                        C_Mobile_Editor.EditValue = drarelorUser.Mobile;
                        C_Mobile_Editor.Tag = drarelorUser;
                        C_TelePhone_Editor.EditValue = drarelorUser.TelePhone;
                        if (drarelorUser.Company != null)
                        {
                            // Company is trimmed here, while the other branch copies it unchanged;
                            // a null company becomes an empty string.
                            C_Company_Editor.EditValue = drarelorUser.Company.Trim();
                        }
                        else
                        {
                            C_Company_Editor.EditValue = string.Empty;
                        }
                        this.C_UserName_GridEditor.EditValue = drarelorUser.UserName;

                        string address = RSAUtil.Encrypt(drarelorUser.Address);
                        string remark = RSAUtil.Encrypt(drarelorUser.Remark);

                        // Only an account with an empty BranchCode and this exact UserCardCode
                        // gets the raw address and remark; every other account gets the values
                        // returned by RSAUtil.Encrypt.
                        if ("".Equals(serverAccount.BranchCode) && "9999989004".Equals(serverAccount.UserCardCode))
                        {
                            B_SendAdd_Editor.EditValue = drarelorUser.Address;
                            B_Remark_Editor.EditValue = drarelorUser.Remark;
                        }
                        else
                        {
                            B_SendAdd_Editor.EditValue = address;
                            B_Remark_Editor.EditValue = remark;
                        }
                        // This runs after either branch above, so a "&nbsp" remark always ends up
                        // as an empty editor.
                        if ("&nbsp".Equals(drarelorUser.Remark))
                        {
                            B_Remark_Editor.EditValue = string.Empty;
                        }
                        if (drarelorUser.Issendorreceive == 0)
                        {
                            // The Tags are cleared before the Conn helpers refill them from the
                            // contact's stored province, city and district names.
                            B_SendProv_Editor.Tag = string.Empty;
                            B_SendCity_Editor.Tag = string.Empty;
                            B_SendDist_Editor.Tag = string.Empty;
                            ConnProvne(drarelorUser.ProvinceName);
                            ConnCity(drarelorUser.CityName);
                            ConnDist(drarelorUser.DistrictName);
                        }
                        else
                        {
                            B_ReceiveProv_Editor.Tag = string.Empty;
                            B_ReceiveCity_Editor.Tag = string.Empty;
                            B_ReceiveDist_Editor.Tag = string.Empty;
                            ConnProvne(drarelorUser.ProvinceName);
                            ConnCity(drarelorUser.CityName);
                            ConnDist(drarelorUser.DistrictName);
                        }
                    }
                }
                else
                {
                    // A non-sender contact marked 未分配 shows a message that the contact is listed
                    // as a sender, then only has its mobile copied and the mode set to 1; no
                    // address fields are filled.
                    if ("未分配".Equals(drarelorUser.CompanyName))
                    {
                        DialogResult result = XtraMessageBox.Show(string.Format("用户[{0}]在联系人里，但是是寄件人。", mobile), "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        C_IsSendOrReceive_Editor.EditValue = 1;
                        C_Mobile_Editor.EditValue = drarelorUser.Mobile;
                    }
                    else
                    {
                        C_IsSendOrReceive_Editor.EditValue = drarelorUser.Issendorreceive;
                        C_Mobile_Editor.Tag = drarelorUser;
                        C_Mobile_Editor.EditValue = drarelorUser.Mobile;
                        C_TelePhone_Editor.EditValue = drarelorUser.TelePhone;
                        // Company is copied as is, so a null value reaches the editor unchanged.
                        C_Company_Editor.EditValue = drarelorUser.Company;
                        this.C_UserName_GridEditor.EditValue = drarelorUser.UserName;

                        if (drarelorUser != null)
                        {
                            string address = RSAUtil.Encrypt(drarelorUser.Address);
                            string remark = RSAUtil.Encrypt(drarelorUser.Remark);
                            // Here a missing current account does not stop the fill; it simply
                            // takes the RSAUtil.Encrypt values.
                            if (serverAccount != null && "".Equals(serverAccount.BranchCode) && "9999989004".Equals(serverAccount.UserCardCode))
                            {
                                B_ReceiveAdd_Editor.EditValue = drarelorUser.Address;
                                B_Remark_Editor.EditValue = drarelorUser.Remark;
                            }
                            else
                            {
                                B_ReceiveAdd_Editor.EditValue = address;
                                B_Remark_Editor.EditValue = remark;
                            }
                            // Same rule as the send branch: a remark of &nbsp clears the editor
                            // after either assignment.
                            if ("&nbsp".Equals(drarelorUser.Remark))
                            {
                                B_Remark_Editor.EditValue = string.Empty;
                            }
                            if (drarelorUser.Issendorreceive == 0)
                            {
                                B_SendProv_Editor.Tag = string.Empty;
                                B_SendCity_Editor.Tag = string.Empty;
                                B_SendDist_Editor.Tag = string.Empty;
                                ConnProvne(drarelorUser.ProvinceName);
                                ConnCity(drarelorUser.CityName);
                                ConnDist(drarelorUser.DistrictName);
                            }
                            else
                            {
                                B_ReceiveProv_Editor.Tag = string.Empty;
                                B_ReceiveCity_Editor.Tag = string.Empty;
                                B_ReceiveDist_Editor.Tag = string.Empty;
                                ConnProvne(drarelorUser.ProvinceName);
                                ConnCity(drarelorUser.CityName);
                                ConnDist(drarelorUser.DistrictName);
                            }
                        }
                    }
                }
            }
            else
            {
                // No contact came back, so the typed number is restored and the other editors keep
                // their earlier values.
                C_Mobile_Editor.EditValue = mobile;
            }
            // Reached on every path after the first return, so validation errors are cleared even
            // when nothing was filled.
            dxErrorProvider.ClearErrors();
        }

        #endregion

        #region 联动省市区

        /// <summary>
        /// 加载省份组合框
        /// </summary>
        private void ConnProvne(string provName)
        {
            // EditValue.Equals(0) is true only for a boxed int 0; a value of another numeric type,
            // or a string, fails the test and selects the receive editors, and a null EditValue
            // throws.
            if (this.C_IsSendOrReceive_Editor.EditValue.Equals(0))
            {
                // Tag gets whatever GetProvByName returns for the name, while Text shows the name
                // itself, with null shown as empty.
                B_SendProv_Editor.Tag = GetProvByName(provName);
                if (provName != null)
                {
                    B_SendProv_Editor.Text = provName;
                }
                else
                {
                    B_SendProv_Editor.Text = string.Empty;
                }
            }
            else
            {
                B_ReceiveProv_Editor.Tag = GetProvByName(provName);
                if (provName != null)
                {
                    B_ReceiveProv_Editor.Text = provName;
                }
                else
                {
                    B_ReceiveProv_Editor.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// 加载市组合框
        /// </summary>
        private void ConnCity(string cityName)
        {
            // Makes the same send/receive choice as ConnProvne, so calls made in the same state
            // write the matching province and city editors.
            if (this.C_IsSendOrReceive_Editor.EditValue.Equals(0))
            {
                B_SendCity_Editor.Tag = GetCityByName(cityName);
                if (cityName != null)
                {
                    B_SendCity_Editor.Text = cityName;
                }
                else
                {
                    B_SendCity_Editor.Text = string.Empty;
                }
            }
            else
            {
                B_ReceiveCity_Editor.Tag = GetCityByName(cityName);
                if (cityName != null)
                {
                    B_ReceiveCity_Editor.Text = cityName;
                }
                else
                {
                    B_ReceiveCity_Editor.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// 加载区组合框
        /// </summary>
        private void ConnDist(string distName)
        {
            // Like the other two helpers, a null name still sets Tag from GetDistByName(null) and
            // leaves the text empty.
            if (this.C_IsSendOrReceive_Editor.EditValue.Equals(0))
            {
                B_SendDist_Editor.Tag = GetDistByName(distName);
                if (distName != null)
                {
                    B_SendDist_Editor.Text = distName;
                }
                else
                {
                    B_SendDist_Editor.Text = string.Empty;
                }
            }
            else
            {
                B_ReceiveDist_Editor.Tag = GetDistByName(distName);
                if (distName != null)
                {
                    B_ReceiveDist_Editor.Text = distName;
                }
                else
                {
                    B_ReceiveDist_Editor.Text = string.Empty;
                }
            }
        }

        #endregion
    }
}
