/*
 * Collects a waybill's receiver details, an amount and a province, city and district choice, and
 * then either updates an existing cost record or places a new order and records its cost. The
 * constructor sets up the one-row amount grid and loads the province list. The province and city
 * change handlers then cascade by loading the next level's list and clearing the levels below. On
 * save, CheckForm validates the controls before Save runs. In edit mode Save sends an update for
 * the row held in targetRow. Otherwise it builds order parameters from the three Gather methods,
 * posts them to several remote calls, compares their return codes and then adds a cost record. The
 * area dialog button and SetMobile fill the address and telephone fields from a chosen area.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Manager;
using DotNet.Utilities;
using System.Collections;
using DotNet.Model;
using DRARELOR.KDGJPrint.Utilities.Business;
using AxGRIDEXLib;
using DRARELOR.KDGJPrint.PrintFactory.Model.COM;
using DRARELOR.KDGJPrint.Printer;
using DRARELOR.KDGJPrint.Printer.KDScans;
using DRARELOR.KDGJUtil;
using DevExpress.XtraGrid.Views.Grid;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 应付转扣客单
    /// </summary>
    public partial class FrmAddDrarelorToPayMentBill : BaseForm
    {
        /// <summary>
        /// The row being edited. Shown and Save cast it to M_CollDelivery, so anything stored here
        /// must be that type or the cast throws InvalidCastException.
        /// </summary>
        private object targetRow = null;
        /// <summary>
        /// Chooses between edit mode and create mode in both the Shown handler and Save.
        /// </summary>
        bool isModifiy = false;
        public FrmAddDrarelorToPayMentBill()
        {
            // This must come first, because every later statement touches controls that the
            // designer code creates.
            InitializeComponent();
            // Passes the form's currency table on to ConfigGrid. A null table leaves the unit cell
            // of the single grid row empty.
            ConfigGrid(currency);
            SetDevGridRepositoryItem();
            /*收件人地址三级联动*/
            ProvincepProperties.ValueMember = "ProvinceID";
            ProvincepProperties.DisplayMember = "ProvinceName";
            // Parent ID 0 returns the top level. The cascade handlers call the same helper with a
            // province ID and then a city ID, so the parent ID picks the level being listed.
            ProvincepProperties.DataSource = BaiduAddressUtil.GetAddressList(0, Portal.gcUserInfo.OutwardSysno);
            // Puts the cursor in the waybill number box so typing can start at once.
            WanDadiBillNOTextEdit.Focus();
        }

        /// <summary>
        /// In edit mode, copies the edited row's waybill number into the box and disables it, so
        /// the number shown for the record being updated can't be changed.
        /// </summary>
        private void FrmAddDrarelorToPayMentBill_Shown(object sender, EventArgs e)
        {
            if (isModifiy)
            {
                if (targetRow != null)
                {
                    M_CollDelivery item = (M_CollDelivery)targetRow;
                    WanDadiBillNOTextEdit.Text = item.WaybillNO;
                    WanDadiBillNOTextEdit.Enabled = false;
                }
            }
        }

        #region 配置网格数据

        /// <summary>
        /// 配置网格数据   收发物品
        /// </summary>
        /// <param name="currency"></param>
        public void ConfigGrid(DataTable currency)
        {
            // Builds a one-row table with two string columns. GatherDetailPackageControlValue
            // later reads these exact column names back from the grid.
            DataTable dt = new DataTable();
            dt.Columns.Add(new System.Data.DataColumn("CurrencyValue", typeof(System.String)));
            dt.Columns.Add(new System.Data.DataColumn("Currency", typeof(System.String)));

            DataRow row = dt.NewRow();
            // A non-null table must have at least one row and a Currency column, because only the
            // first row is read and an empty table throws.
            if (currency != null)
                row[1] = currency.Rows[0]["Currency"];

            dt.Rows.Add(row);

            awbGridControl.DataSource = dt;
            // Makes the view build its rows now, so SelectRow and the focused column below apply
            // to the new data.
            awbGridControl.ForceInitialize();
            awbGridView.SelectRow(0);
            awbGridView.FocusedColumn = CurrencyValueColumn;
            // RowCount is 1 here, because exactly one row was added above.
            if (awbGridView.RowCount > 0)
                awbGridView.Appearance.FocusedRow.BackColor = SystemColors.Control;
        }

        #endregion

        #region 地址工具类

        #region 省市县三级联动

        /// <summary>
        /// First level of the address cascade. A new province invalidates both the city and the
        /// district, so both are cleared before the city list is reloaded.
        /// </summary>
        private void ProvincepProperties_EditValueChanged(object sender, EventArgs e)
        {
            // Clearing the city also drops the district's data source, through the first branch of
            // ClearValueCityCounty.
            ClearValueCityCounty(CitySenderRepositoryItemGridLookUpEdit);
            ClearValueCityCounty(TextDistinctSenderRepositoryItemGridLookUpEdit);
            if (ProvincepProperties.EditValue == null)
            {
                CitySenderRepositoryItemGridLookUpEdit.DataSource = null;
            }
            else
            {
                string Province = ProvincepProperties.EditValue.ToString();
                // The province value must be numeric text. Convert.ToInt32 throws FormatException
                // otherwise, and the number is then used as the parent ID for the city list.
                CitySenderRepositoryItemGridLookUpEdit.DataSource = BaiduAddressUtil.GetAddressList(Convert.ToInt32(Province), Portal.gcUserInfo.OutwardSysno);
                CitySenderRepositoryItemGridLookUpEdit.ValueMember = "CityID";
                CitySenderRepositoryItemGridLookUpEdit.DisplayMember = "CityName";
            }
        }

        /// <summary>
        /// Second level of the cascade. Only the district depends on the city, so only the district
        /// is cleared before its list is reloaded for the selected city ID.
        /// </summary>
        private void CitySenderRepositoryItemGridLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            ClearValueCityCounty(TextDistinctSenderRepositoryItemGridLookUpEdit);
            if (CitySenderRepositoryItemGridLookUpEdit.EditValue == null)
            {
                TextDistinctSenderRepositoryItemGridLookUpEdit.DataSource = null;
            }
            else
            {
                string City = CitySenderRepositoryItemGridLookUpEdit.EditValue.ToString();
                // Same numeric rule as the province handler. The city ID becomes the parent ID for
                // the district list.
                TextDistinctSenderRepositoryItemGridLookUpEdit.DataSource = BaiduAddressUtil.GetAddressList(Convert.ToInt32(City), Portal.gcUserInfo.OutwardSysno);
                TextDistinctSenderRepositoryItemGridLookUpEdit.ValueMember = "CountryID";
                TextDistinctSenderRepositoryItemGridLookUpEdit.DisplayMember = "CountryName";
            }
        }

        /// <summary>
        /// Compares by reference against the two editors. Any other editor passed in is ignored.
        /// </summary>
        private void ClearValueCityCounty(DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit CityCounty)
        {
            // Clearing the city also empties the district list and value, because the district
            // list only makes sense for a chosen city.
            if (CitySenderRepositoryItemGridLookUpEdit == CityCounty)
            {
                CitySenderRepositoryItemGridLookUpEdit.EditValue = null;
                TextDistinctSenderRepositoryItemGridLookUpEdit.DataSource = null;
                TextDistinctSenderRepositoryItemGridLookUpEdit.EditValue = null;
            }
            else if (TextDistinctSenderRepositoryItemGridLookUpEdit == CityCounty)
            {
                TextDistinctSenderRepositoryItemGridLookUpEdit.EditValue = null;
            }
        }

        #endregion

        #endregion

        #region 公司名称联动地址

        /// <summary>
        /// Opens the area picker. A confirmed choice fills the area code, the three address levels,
        /// the street text and the telephone.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DRARELOR.KDGJPrint.PrintFactory.AreaManager.FrmDrarelorArea frmArea = new PrintFactory.AreaManager.FrmDrarelorArea();
            if (frmArea.ShowDialog() == DialogResult.OK)
            {
                M_BaseArea entity = frmArea.ReturnAreaEntity;
                CAddress.EditValue = entity.AreaID.ToString();
                // Each ID must be non-null, because Trim is called on it. A blank ID leaves that
                // level's current value in place. The levels are applied from province down to
                // district.
                if (entity.strShengID.Trim() != "")
                {
                    ProvincepProperties.EditValue = entity.strShengID;
                }
                if (entity.strShiID.Trim() != "")
                {
                    CitySenderRepositoryItemGridLookUpEdit.EditValue = entity.strShiID;
                }
                if (entity.strXianID.Trim() != "")
                {
                    TextDistinctSenderRepositoryItemGridLookUpEdit.EditValue = entity.strXianID;
                }
                TextdddMorTextEdit.Text = entity.strAddresss;
                // Passes the city ID, so the telephone prefix follows the chosen city.
                SetMobile(entity.strShiID);
            }
        }

        #endregion

        #region 保存

        /// <summary>
        /// Save's return value is not used here, so the form stays open after both success and
        /// failure.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (CheckForm())
            {
                Save();
            }
        }

        /// <summary>
        /// Returns true only when the backend answers Result 0. Every other path, including a
        /// remote order failure, returns false.
        /// </summary>
        protected override bool Save()
        {
            if (isModifiy)
            {
                // The edited row supplies the record key C_BaseSysNo. The new object carries only
                // the fields being changed.
                M_CollDelivery costItem = (M_CollDelivery)targetRow;
                M_CollDelivery cost = new M_CollDelivery();
                // CheckForm only rejects blank text here. Text that is not a decimal is
                // reported and stops the save.
                decimal price;
                if (!decimal.TryParse(itemValueTextEdit.Text, out price))
                {
                    MessageDxUtil.ShowWarning("请输入价格！");
                    itemValueTextEdit.Focus();
                    return false;
                }
                cost.N_Reserved_Decimal_3 = price;
                // The checkbox is stored as the text "是" or "否", not as a boolean.
                cost.C_Reserved_String_29 = isNumTillChk.Checked ? "是" : "否";
                cost.C_Reserved_String_30 = CitySenderRepositoryItemGridLookUpEdit.Text;
                cost.C_Reserved_String_32 = ProvincepProperties.Text;
                cost.C_Reserved_String_28 = ProvinceRepITemGridLookUpEdit.Text;
                cost.C_Reserved_String_33 = "执行名";
                // The update is made under the current user's code.
                M_Do_CostInfo_Result result = DrarelorBillManager.BasicOp.CostInfoManager.UpdateCostInfoForPayMent(costItem.C_BaseSysNo,
                     ((M_SystemUserInfo)Portal.gcUserInfo).UserCode, cost);
                if (result.Result == 0)
                {
                    return true;
                }
            }
            else
            {

                #region 下单请求

                // Verification is checked before the create requests are sent, so a failed
                // verification posts no order. Each call builds a fresh CreateOrderParams, which
                // reads the controls again.
                M_DrarelorHttpOrderResult orderVerifyResult = DrarelorHttpUtil<M_DrarelorHttpOrderResult>.VerifyOrder(this.CreateOrderParams(), "CreateOrder");
                // A retCode of 1 means success. Any other code shows the remote message and stops
                // the save.
                if (orderVerifyResult.retCode != 1)
                {
                    MessageDxUtil.ShowWarning(orderVerifyResult.retMessage);
                    return false;
                }
                // This failure is only checked after the two outlet posts below have also been
                // sent.
                M_DrarelorHttpWaybillResult josnResult = DrarelorHttpUtil<M_DrarelorHttpWaybillResult>.PostDataToKD(this.CreateOrderParams(), "CreateOrder");

                //先访问网点端，如果网点端有一个成功，则另一个则设置为成功，否则失败
                M_DrarelorHttpWaybillResult webResult = DrarelorHttpUtil<M_DrarelorHttpWaybillResult>.PostDataToOutWebOrder(this.CreateOrderParams(), "CreateOrder");
                M_DrarelorHttpWaybillResult jsonResult = DrarelorHttpUtil<M_DrarelorHttpWaybillResult>.PostDataToOutJsonOrder(this.CreateOrderParams(), "CreateOrder");

                if (orderVerifyResult.retCode != 1)
                {

                    MessageDxUtil.ShowWarning(orderVerifyResult.retMessage);
                    return false;
                }

                // The failure goes to the error log only, so the user sees no message for it.
                if (josnResult.retCode != 1)
                {
                    Log.WriteErrorLog(string.Format("{0}_{1}", "下单返回错误信息:", josnResult.retMessage), "FrmAddDrarelorToPayMentBill");
                    return false;
                }

                // Outlet call failed while the second call did not return 0. The failure is logged
                // and the save stops.
                if (webResult.retCode == 0 && jsonResult.retCode != 0)//访问网点端失败
                {
                    Log.WriteErrorLog(string.Format("{0}_{1}", "访问网点端idstwoout失败:", (webResult.retMessage + webResult.errorCode + webResult.retCode)), "FrmAddDrarelorToPayMentBill");
                    jsonResult.retCode = 0;
                    return false;
                }

                // The reverse case, where only the second call returned 0. It is logged with that
                // call's message, error code and return code.
                if (webResult.retCode != 0 && jsonResult.retCode == 0)//访问网点端失败
                {
                    Log.WriteErrorLog(string.Format("{0}_{1}", "访问网点端idstwo失败:", (jsonResult.retMessage + jsonResult.errorCode + jsonResult.retCode)), "FrmAddDrarelorToPayMentBill");
                    return false;
                }

                // Both calls returned 0. The save continues only if the first message contains the
                // waybill verification text. Otherwise both messages are shown and the save stops.
                if (webResult.retCode == 0 && jsonResult.retCode == 0)//访问网点端都无法成功
                {
                    if (webResult.retMessage.IndexOf("验证运单号") < 0)//是否是运单号验证失败的原因
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(webResult.retMessage + "\r\n" + jsonResult.retMessage, "访问错误");
                        return false;
                    }
                }
                else if (webResult.retCode == 0 && jsonResult.retCode == 1)//访问网点端都无法成功,但是运单号已使用-专为杭州修改的
                {
                    if (webResult.retMessage.IndexOf("验证运单号") >= 0)//是否是运单号验证失败的原因
                    {
                        Log.WriteErrorLog(string.Format("{0}_{1}", "访问网点端失败:", (webResult.retMessage + webResult.errorCode + webResult.retCode)), "FrmAddDrarelorToPayMentBill");
                    }
                }
                else if (webResult.retCode == 1 && jsonResult.retCode == 0)//访问网点端都无法成功,但是运单号已使用-专为杭州修改的
                {
                    if (jsonResult.retMessage.IndexOf("验证运单号") >= 0)//是否是运单号验证失败的原因
                    {
                        Log.WriteErrorLog(string.Format("{0}_{1}", "访问网点端失败:", (jsonResult.retMessage + jsonResult.errorCode + jsonResult.retCode)), "FrmAddDrarelorToPayMentBill");
                    }
                }

                #endregion

                // Records the cost from hidden fields. decimal.Parse throws FormatException on
                // empty or non-numeric values, so both decimal hidden fields must be filled before
                // saving.
                M_Do_CostInfo_Result result = DrarelorBillManager.BasicOp.CostInfoManager.AddCostInfoForPayMent(new M_CollDelivery()
                {
                    C_BaseSysNo = hfWaybillNO.Value.Trim(),
                    C_Sender = sendPerson.Text,
                    C_SenderTel = sendTelephone.Text,
                    C_Recver = RecvPerson.Text,
                    C_RecverTel = RecvTelephone.Text,
                    N_Reserved_Decimal_1 = decimal.Parse(HdfReserved_Decimal_1.Value),
                    N_Reserved_Decimal_2 = decimal.Parse(HdfReserved_Decimal_2.Value),
                    C_Reserved_String_1 = HdfString_1.Value,
                    C_Reserved_String_12 = HdReserved_String_12.Value
                });
                if (result.Result == 0)
                {
                    return true;
                }
            }

            // Reached when the backend Result is anything other than 0 in either mode.
            return false;

        }

        /// <summary>
        /// 下单服务 20151106
        /// </summary>
        /// <returns></returns>
        private DRARELOR.KDGJPrint.Utilities.Business.CreateOrderParams CreateOrderParams()
        {
            // Each call reads the controls again, so values edited between calls would differ
            // between requests.
            Hashtable senderHashtable = GatherSenderControlValue();
            Hashtable receiverHashtable = GatherReceiverControlValue();
            Hashtable detailPackageHashtable = GatherDetailPackageControlValue();

            DRARELOR.KDGJPrint.Utilities.Business.CreateOrderParams createOrderValues = new DRARELOR.KDGJPrint.Utilities.Business.CreateOrderParams();
            createOrderValues.Sender = senderHashtable;
            createOrderValues.Receiver = receiverHashtable;
            createOrderValues.PackageDetail = detailPackageHashtable;
            // The procedure name is fixed. The same "CreateOrder" string is also passed to each
            // remote call in Save.
            createOrderValues.Proce = "CreateOrder";
            createOrderValues.SignAsService = IsSignAsServiceChk.Checked;
            createOrderValues.SmsNotice = smsNoticeChkEdit.Checked;
            // A null channel is sent as an empty string rather than failing.
            createOrderValues.WaybillChannel = ChannelsInfoRepositoryItemGridLookUpEdit.EditValue == null ? "" : ChannelsInfoRepositoryItemGridLookUpEdit.EditValue.ToString();
            #region 收件人信息

            // Receiver phone and mobile go out both inside the receiver table and as top-level
            // properties.
            createOrderValues.ReceiverPhoneNo = RecvTelephone.Text;
            createOrderValues.ReceiverMobileNo = RecvMobile.Text;
            #endregion

            return createOrderValues;
        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first failure, usually focusing the
        /// field at fault. It only rejects missing values; the amount's format is checked later in
        /// Save.
        /// </summary>
        private bool CheckForm()
        {
            //检查应付金额
            if (itemValueTextEdit.Text.Trim() == "")
            {
                // The company name check below shows a warning but moves no focus.
                MessageDxUtil.ShowWarning("请输入价格！");
                itemValueTextEdit.Focus();
                return false;
            }
            if (RecvPerson.Text.Trim() == "")
            {
                MessageDxUtil.ShowWarning("请输入收件人名称！");
                RecvPerson.Focus();
                return false;
            }
            if (RecvMobile.Text.Trim() == "")
            {
                MessageDxUtil.ShowWarning("请输入手机号码！");
                RecvMobile.Focus();
                return false;
            }
            if (CompanyRecver.Text.Trim() == "")
            {
                MessageDxUtil.ShowWarning("请输入公司名称！");
                return false;
            }

            //检查收件人省市区
            if ((Convert.ToString(ProvinceRepITemGridLookUpEdit.EditValue) == "0") || (Convert.ToString(ProvinceRepITemGridLookUpEdit.EditValue) == " ") || (Convert.ToString(ProvinceRepITemGridLookUpEdit.EditValue) == "          "))
            {
                // "0" and the blank placeholder values all count as no province selected.
                MessageDxUtil.ShowWarning("请选择收件人省份！");
                ProvincepProperties.Focus();
                return false;
            }

            if (Convert.ToString(CitySenderRepositoryItemGridLookUpEdit.EditValue) == "0")
            {
                // A city value of "0" counts as unselected, matching the province check.
                MessageDxUtil.ShowWarning("请选择收件人城市！");
                CitySenderRepositoryItemGridLookUpEdit.Focus();
                return false;
            }

            //检查物品类型和转单人
            if (TurnBillNameTextEdit.Text.Trim() == "")
            {
                MessageDxUtil.ShowWarning("请输入转单人姓名！");
                TurnBillNameTextEdit.Focus();
                return false;
            }

            // The waybill number is required even in edit mode, where the Shown handler fills it
            // in.
            if (WanDadiBillNOTextEdit.Text.Trim() == "")
            {
                MessageDxUtil.ShowWarning("请输入单号！");
                WanDadiBillNOTextEdit.Focus();
                return false;
            }

            // The channel is kept in a hidden field. The same value is later saved as
            // C_Reserved_String_12.
            if (HdReserved_String_12.Value == "")
            {
                MessageDxUtil.ShowWarning("请选择通道！");
                return false;
            }

            return true;
        }
        #endregion

        #region 取消

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving or confirming.
            Close();
        }

        #endregion

        #region DevGrid设置

        /// <summary>
        /// 设置供选择物品类型的下拉菜单
        /// </summary>
        private void SetDevGridRepositoryItem()
        {
            // The amount cell shows a "0" prompt when empty and starts at "0", so an untouched
            // amount is sent as 0.
            this.CurrencyValueTextEdit.NullValuePrompt = "0";
            this.CurrencyValueTextEdit.NullValuePromptShowForEmptyValue = true;
            this.CurrencyValueTextEdit.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.CurrencyValueTextEdit.EditValue = "0";

            this.CurrencyTextEdit.Appearance.Options.UseBackColor = false;
            this.CurrencyTextEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // The unit defaults to "元". This is the same fallback GatherDetailPackageControlValue
            // uses when the Currency cell is empty.
            this.CurrencyTextEdit.EditValue = "元";

            // Removes all context menus from the lookup grid, so users can't regroup or summarize
            // it.
            dictGridView.OptionsMenu.EnableColumnMenu = false;
            dictGridView.OptionsMenu.EnableFooterMenu = false;
            dictGridView.OptionsMenu.EnableGroupPanelMenu = false;
            dictGridView.OptionsMenu.ShowAddNewSummaryItem = false;
            dictGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            dictGridView.OptionsMenu.ShowSortSummaryItems = false;

            // Focus moves to a newly added row. Tab is left to move between form controls instead
            // of grid cells.
            dictGridView.OptionsNavigation.AutoFocusNewRow = true;
            dictGridView.OptionsNavigation.UseTabKey = false;

            dictGridView.OptionsView.RowAutoHeight = true;
            dictGridView.OptionsView.ShowGroupPanel = false;
            dictGridView.OptionsView.ApplyFindFilter = true;

            repositoryItemMemoExEdit1.AcceptsTab = true;
            // Memo input is capped at 256 characters and accepts tab characters as text.
            repositoryItemMemoExEdit1.MaxLength = 256;
        }

        #endregion

        #region 页面控件值收集和绑定

        /// <summary>
        /// 归集发件人控件值
        /// </summary>
        /// <returns></returns>
        private Hashtable GatherSenderControlValue()
        {
            // The keys are fixed strings read by the order request, so renaming one changes what
            // the request carries.
            Hashtable senderHashtable = new Hashtable();
            senderHashtable.Add("txtCompanySender", CompanySender.Text);
            senderHashtable.Add("txtSenderPerson", sendPerson.Text.Trim());
            senderHashtable.Add("txtSenderTel", sendTelephone.Text.Trim());
            // The province and city lookups must hold a value before this runs, because ToString
            // on a null EditValue throws NullReferenceException. CheckForm covers the province and
            // city; an empty district is sent as blank text.
            senderHashtable.Add("txtProviceSender", ProvinceRepITemGridLookUpEdit.EditValue.ToString());
            senderHashtable.Add("txtCitySender", CitySenderRepositoryItemGridLookUpEdit.EditValue.ToString());
            senderHashtable.Add("txtTextDistinctSender", TextDistinctSenderRepositoryItemGridLookUpEdit.EditValue == null ? "" : TextDistinctSenderRepositoryItemGridLookUpEdit.EditValue.ToString());
            senderHashtable.Add("txtSenderTextDdd", TextdddMorTextEdit.Text.Trim());
            return senderHashtable;
        }

        /// <summary>
        /// 归集收件人控件值
        /// </summary>
        /// <returns></returns>
        private Hashtable GatherReceiverControlValue()
        {
            Hashtable receiverHashtable = new Hashtable();
            receiverHashtable.Add("txtCompanyRevcer", CompanyRecver.Text);
            receiverHashtable.Add("txtRecverPerson", RecvPerson.Text.Trim());
            receiverHashtable.Add("txtReceiverTel", RecvTelephone.Text.Trim());
            receiverHashtable.Add("txtReceiverMobile", RecvMobile.Text.Trim());
            // The receiver's province and city must be set, because ToString on a null EditValue
            // throws NullReferenceException.
            receiverHashtable.Add("txtProviceRecver", ProvincepProperties.EditValue.ToString());
            receiverHashtable.Add("txtCityRecver", CitySenderRepositoryItemGridLookUpEdit.EditValue.ToString());
            receiverHashtable.Add("txtTextDistinctRecver", TextDistinctSenderRepositoryItemGridLookUpEdit.EditValue == null ? "" : TextDistinctSenderRepositoryItemGridLookUpEdit.EditValue.ToString());
            receiverHashtable.Add("txtRecverTextDdd", TextddddMorTextEdit.Text.Trim());
            // Optional lookups are sent as empty strings when nothing is chosen.
            receiverHashtable.Add("txtThird", ThirdRepositoryItemGridLookUpEdit.EditValue == null ? "" : ThirdRepositoryItemGridLookUpEdit.EditValue.ToString());
            receiverHashtable.Add("txtThirdOrg", ThirdRepositoryItemGridLookUpEditOrg.EditValue == null ? "" : ThirdRepositoryItemGridLookUpEditOrg.EditValue.ToString());

            return receiverHashtable;
        }

        /// <summary>
        /// 归集物品描述和计费属性等控件值
        /// </summary>
        /// <returns></returns>
        private Hashtable GatherDetailPackageControlValue()
        {
            // Quantity 1 and weight 0 are sent as fixed text, whatever the form shows.
            Hashtable packageHashtable = new Hashtable();
            Hashtable detailPackageHashtable = new Hashtable();
            packageHashtable.Add("goodsName", HdReserved_String_8.Value);
            packageHashtable.Add("goodsDesc", GoodsTypeTextEdit.Text.Trim());
            packageHashtable.Add("Quantity", "1");
            packageHashtable.Add("Weight", "0");
            packageHashtable.Add("packageCost", ""); //# 报价
            packageHashtable.Add("packageType", "执行名"); //# 计费属性

            // Adds one entry per grid row, keyed by unit plus "[]". The single row from ConfigGrid
            // with empty cells gives key "元[]" and value "0". Two rows with the same unit would
            // make Hashtable.Add throw ArgumentException.
            foreach (DataRow row in ((DataTable)awbGridControl.DataSource).Rows)
            {
                string currencyValue = row["CurrencyValue"] == DBNull.Value ? ("0") : (row["CurrencyValue"].ToString());
                string currency = row["Currency"] == DBNull.Value ? ("元") : (row["Currency"].ToString());
                detailPackageHashtable.Add(currency + "[]", currencyValue);
            }

            packageHashtable.Add("detailPackage", detailPackageHashtable);

            return packageHashtable;
        }

        #endregion

        #region 设置手机和固话

        /// <summary>
        /// Builds the receiver telephone from a city ID. An empty ID leaves the telephone
        /// unchanged, and a non-numeric ID throws FormatException.
        /// </summary>
        private void SetMobile(string his)
        {

            if (his != "")
            {
                int hi = Convert.ToInt32(his);
                // Bounds are inclusive and branches are tried in order, so the first match wins.
                // ID 1000 takes this branch, 1150 gives "0755-" plus the mobile text, and 2750
                // gives "0769-" plus the mobile text.
                if ((hi >= 700) && (hi <= 1000))
                {
                    //广州
                    RecvTelephone.Text = "020" + "-" + RecvMobile.Text;
                }
                else if ((hi >= 1000) && (hi <= 1300))
                {//深圳
                    RecvTelephone.Text = "0755" + "-" + RecvMobile.Text;
                }
                else if ((hi >= 2600) && (hi <= 2700))
                {//佛山
                    RecvTelephone.Text = "0757" + "-" + RecvMobile.Text;
                }
                else if ((hi >= 2700) && (hi <= 2800))
                {//东莞
                    RecvTelephone.Text = "0769" + "-" + RecvMobile.Text;
                }
                else if ((hi >= 3100) && (hi <= 3200))
                {//中山
                    RecvTelephone.Text = "0760" + "-" + RecvMobile.Text;
                }
                else if ((hi >= 2900) && (hi <= 3000))
                {//珠海
                    RecvTelephone.Text = "0756" + "-" + RecvMobile.Text;
                }
                else if ((hi >= 2000) && (hi <= 2100))
                {//惠州
                    RecvTelephone.Text = "0752" + "-" + RecvMobile.Text;
                }
                else if ((hi >= 700) && (hi <= 900))
                {//佛山
                    RecvTelephone.Text = "0757" + "-" + RecvMobile.Text;
                }
                else
                {
                    // An ID outside every range clears the telephone.
                    RecvTelephone.Text = "";
                }
            }
        }

        #endregion

        #region 填充三级联动

        /// <summary>
        /// 通过输入的地址来带出省市区
        /// </summary>
        private void BoandProvince(DevExpress.XtraEditors.TextEdit CoordinateString2EditValue)
        {
            // Fills the address levels from typed text. Blank text shows a hint and does nothing
            // else.
            if (string.IsNullOrEmpty(CoordinateString2EditValue.Text.Trim()))
            {
                MessageBox.Show("还没收件人地址呢！", "提示");
                return;
            }
            // The result, its Result and its AddressComponent can each be null. Each is checked
            // before use.
            BaiduAddressEntity addressEntity = BaiduBiz.GetProvCityDistFromBaiduMap(CoordinateString2EditValue.Text.Trim());
            if (addressEntity != null && addressEntity.Result != null)
            {
                if (addressEntity.Result.AddressComponent != null)
                {
                    DotNet.Business.BaseAreaManager areaMan = new DotNet.Business.BaseAreaManager();
                    // Each address component is looked up separately and applied only when found.
                    // The district match runs last and overwrites the province value set here.
                    DotNet.Model.BaseAreaEntity provinceEntity = (DotNet.Model.BaseAreaEntity)areaMan.GetObject(addressEntity.Result.AddressComponent.Province);
                    if (provinceEntity != null)
                    {
                        ProvincepProperties.EditValue = provinceEntity.ParentId;
                        CitySenderRepositoryItemGridLookUpEdit.EditValue = provinceEntity.FullName;
                    }
                    DotNet.Model.BaseAreaEntity cityEntity = (DotNet.Model.BaseAreaEntity)areaMan.GetObject(addressEntity.Result.AddressComponent.City);
                    if (cityEntity != null)
                    {
                        TextDistinctSenderRepositoryItemGridLookUpEdit.EditValue = cityEntity.FullName;
                    }
                    DotNet.Model.BaseAreaEntity districtEntity = (DotNet.Model.BaseAreaEntity)areaMan.GetObject(addressEntity.Result.AddressComponent.District);
                    if (districtEntity != null)
                    {
                        ProvincepProperties.EditValue = districtEntity.ParentId;
                    }
                }
            }

        }

        #endregion
    }
}
