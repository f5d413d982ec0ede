/*
 * Displays one express order as a form of combos and text boxes. The order comes from one of three
 * places: a frmPreviewOrderInfo passed by the caller, a Row passed by an order search, or a bill
 * code looked up by QueryOrderDetail. With a preview form, Load uses orderSource to choose between
 * locking fields for platform orders and substituting default packages for the others. It then
 * fills the form either from the preview's _row (when isPrepare is set) or through FillTickInfo.
 * QueryOrderDetail rebuilds m_frm from the server's order detail or, when that is null, from the
 * local upload table. Edit and Save pass m_frm on to frmSenderOrderInfo and do nothing while it is
 * null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Common;
using DRARELOR.KDGJUtil;
using DotNet.Utilities;
using Newtonsoft.Json;
using BaseForm = DRARELOR.KDGJPrint.AddBillForm.BaseForm;
using Log4NetHelper = DotNet.Utilities.LogUtil;


namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 订单查看窗体
    /// </summary>
    partial class frmOrderView : BaseForm
    {
        /// <summary>
        /// The preview whose data is shown. It is null when the form is built from a Row, and
        /// QueryOrderDetail may replace it with a new one.
        /// </summary>
        private frmPreviewOrderInfo m_frm;
        /// <summary>
        /// Both constructors set this to true, so Load's hiding branch runs only if a caller resets
        /// it before the form loads.
        /// </summary>
        public bool orderStatus = false;
        /// <summary>
        /// Supplies the default package list when a local order has no recognisable package names.
        /// </summary>
        private SystemSetting _systemSetting = new SystemSetting(false);
        //弹出窗口提供是否打印和修改功能
        public frmOrderView(frmPreviewOrderInfo frm)
        {
            // The preview is stored before the controls are built; its data is read only in Load.
            m_frm = frm;
            orderStatus = true;
            InitializeComponent();
        }
        //订单查询的时候调用，若订单不存在，查询上传表
        public frmOrderView(Row row)
        {
            // Load runs after this constructor and returns because m_frm is null, so the combos
            // keep the values set here.
            orderStatus = true;
            InitializeComponent();
            // The package grid is disabled because this path never binds package data to it.
            gridView1.GridControl.Enabled = false;
            // Picks the first shop when any exist. The cmbShop.Text assignment below then replaces
            // it with the row's shop name.
            if (this.cmbShop.Items.Count > 0)
                cmbShop.SelectedIndex = 0;
            txtBillCode.Text = row.billCode;
            cmbShop.Text = row.shopName;
            cmbSource.Text = row.htmlOrderSourceType;
            cmbKind.Text = row.htmlServerType;
            cmbOrderState.Text = row.htmlBillState;
            cmbPayType.Text = row.htmlpayType;
            // City and sender address are joined with no separator here, whereas FillTickInfo puts
            // a space between them.
            txtAddress.Text = row.city + row.SendAddress;
            cmbBusinessType.Text = row.htmlBusinessType;
            // The receiver address shown is the company name, receiver city and receiver address
            // joined in that order.
            txtReceiverAddress.Text = row.CompanyName + row.recCity + row.recAddress;
            txtReceiverName.Text = row.recName;
            txtReceiverTel.Text = row.recPhone;
            txtReceiverProvince.Text = row.RecProv;
            txtReceiverCity.Text = row.recCity;
            txtReceiverCounty.Text = row.receiveCountry;
            txtSendDistrict.Text = row.RecDistrict;
            txtSendName.Text = row.Name;
            txtSendTel.Text = row.Phone;
            txtSenderProvince.Text = row.Prov;
            txtSenderCity.Text = row.city;
            txtSenderCounty.Text = row.Country;
            txtSendDistrict.Text = row.Distric;
            //增值服务   
            cmbInvoiceTitle.Text = row.htmlindemnity;
            txtDecValue.Text = row.decValue;
            cmbInvoiceType.Text = row.htmlDecType;
            cmbTransportType.Text = row.htmlfangShi;
            txtGoodsWeight.Text = row.cargoWeight;
            // The temperature zone is always shown as the same fixed text; no row field feeds it.
            txtTemperatureZone.Text = "常温";
            txtCodValue.Text = row.codValue;
            txtKDYJNo.Text = row.orderTel;
            cmbFunctionType.Text = row.htmlSpecialQuality;
            txtPickupCode.Text = row.pickCode;
            txtAbbreviationPen.Text = row.markDestination;
            txtWeight.Text = row.weight;
            // Dashes in cargoSecInfo become the Chinese enumeration comma. cargoSecInfo must be
            // non-null, or Replace throws.
            txtSeci.Text = row.cargoSecInfo.Replace("-", "、");
            txtRemark.Text = row.remark;
            // This overrides the state text set above. Codes longer than 12 characters select
            // state 0 and search type 1, shorter ones state 1 and search type 2. For example, a
            // 13-character code gives 0 and 1, and a 12-character code gives 1 and 2.
            if (row.billCode.Length > 12)
            {
                cmbOrderState.SelectedIndex = 0;
                rgSearchType.SelectedIndex = 1;
            }
            else {
                cmbOrderState.SelectedIndex = 1;
                rgSearchType.SelectedIndex = 2;
            }
        }
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        public override void This_FormClosed(object sender)
        {
            // Message tips are cleared on close only when printing online.
            if (CommonAppSetting.getPrintOnline())
            {
                this.CloseTipsMemssage();//关闭窗体的同时，清除所有消息提示
            }
        }
        /// <summary>
        /// 加载方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOrderView_Load(object sender, EventArgs e)
        {
            if (this.orderStatus)
            {
                // Edit and Print are shown or hidden together, driven only by orderStatus.
                this.btnEdit.Visible = true;
                this.btnPrint.Visible = true;
            }
            else
            {
                this.btnEdit.Visible = false;
                this.btnPrint.Visible = false;
            }
            if (m_frm != null)
            {
                // These defaults are overwritten later in the isPrepare branch, but they stay when
                // FillTickInfo only sets Text values.
                cmbBusinessType.SelectedIndex = 0;
                cmbPayType.SelectedIndex = 0;
                cmbTransportType.SelectedIndex = 0;
                cmbFunctionType.SelectedIndex = 0;
                cmbInvoiceTitle.SelectedIndex = 0;
                cmbInvoiceType.SelectedIndex = 0;
                cmbOrderState.SelectedIndex = 0;
                cmbKind.SelectedIndex = 0;
            }
            txtTemperatureZone.Text = "常温";
            // Without a preview form the combos keep the values set by the constructor.
            if (m_frm == null) return;
            ///电商平台来源,无法修改
            if (m_frm.orderSource == "EShop" || m_frm.orderSource == "HttpOriginalSite_1" ||
                m_frm.orderSource == "HttpOriginalSite_2" || m_frm.orderSource == "HttpOriginalSite_3" || m_frm.orderSource == "HttpOriginalSite_4" || m_frm.orderSource == "HttpOriginalSite_5" || m_frm.orderSource == "HttpOriginalSite_6" || m_frm.orderSource == "HttpOriginalSite_7" || m_frm.orderSource == "HttpOriginalSite_8")
            {
                // For "EShop" and the eight HttpOriginalSite names, only the address, value and
                // receiver editors are locked. The combos and the sender name, phone and region
                // fields stay editable.
                txtAddress.Properties.ReadOnly = true;
                txtCodValue.Properties.ReadOnly = true;
                txtCOMPrintNum.Properties.ReadOnly = true;
                txtKDYJNo.Properties.ReadOnly = true;
                txtReceiverName.Properties.ReadOnly = true;
                txtReceiverTel.Properties.ReadOnly = true;
                txtReceiverProvince.Properties.ReadOnly = true;
                txtReceiverCity.Properties.ReadOnly = true;
                txtReceiverCounty.Properties.ReadOnly = true;
                txtReceiverAddress.Properties.ReadOnly = true;
                // Renames "物品" to "包裹" in the preview's own list, so m_frm sees the change too.
                // Every gdsName must be non-null, or Equals throws.
                this.m_frm.expressPackageItem.ForEach(delegate(DRARELOR.KDGJPrint.expressPackage row)
                {
                    if (row.gdsName.Equals("物品"))
                        row.gdsName = "包裹";
                });
                gridControl1.DataSource = m_frm.expressPackageItem;
                // Print.MessageRow is shared static state set only for platform orders. Its Send*
                // properties are filled from the row's rec* fields, Pold_address from SendAddress
                // and memo from markDestination. m_frm._row must be non-null here.
                Print.MessageRow = new MessageRow()
                {
                    Address = this.m_frm._row.recAddress,
                    BussinessType = this.m_frm._row.businessType,
                    KindType = this.m_frm._row.kindType,
                    ContactName = this.m_frm._row.recName,
                    ContactPhone = this.m_frm._row.recPhone,
                    MailCode = this.m_frm._row.billCode,
                    SendCity = this.m_frm._row.recCity,
                    SendCompany = this.m_frm._row.recCompany,
                    SendCountry = this.m_frm._row.receiveCountry,
                    SendDistric = this.m_frm._row.RecDistrict,
                    SendProv = this.m_frm._row.RecProv,
                    PayType = this.m_frm._row.payType,
                    Pold_address = this.m_frm._row.SendAddress,
                    memo = this.m_frm._row.markDestination,
                };
            }
            else
            {
                ///本地导入，对特殊包装定义
                if (this.m_frm.expressPackageItem.ToList().Where
                        (s => s.gdsName.Contains("文件") || s.gdsName.Contains("包裹")).Count() == 0)
                {
                    // When no package name contains "文件" or "包裹", the whole list is replaced by
                    // the default list from SystemSetting.
                    this.m_frm.expressPackageItem = this._systemSetting.GetDefaultexpressPackage();
                }
                ////文件不能为包
                try
                {
                    // Only the first package is normalised, and the second check runs on the name
                    // the first may have changed. For example, "文件包" contains "包", so it becomes
                    // "包裹" and no longer contains "文件".
                    if (this.m_frm.expressPackageItem[0].gdsName.Contains("包"))
                    {
                        this.m_frm.expressPackageItem[0].gdsName = "包裹";
                    }
                    if (this.m_frm.expressPackageItem[0].gdsName.Contains("文件"))
                    {
                        this.m_frm.expressPackageItem[0].gdsName = "文件";
                    }
                }
                catch (System.Exception ex)
                {

                    // Any exception in the normalisation, such as an empty list making index 0 out
                    // of range, swaps in the default list. The same two renames are then applied
                    // to its first item.
                    this.m_frm.expressPackageItem = this._systemSetting.GetDefaultexpressPackage();
                    ////文件不能为包

                    if (this.m_frm.expressPackageItem[0].gdsName.Contains("包"))
                    {
                        this.m_frm.expressPackageItem[0].gdsName = "包裹";
                    }
                    if (this.m_frm.expressPackageItem[0].gdsName.Contains("文件"))
                    {
                        this.m_frm.expressPackageItem[0].gdsName = "文件";
                    }
                }
                // Binds whichever list is now in m_frm, the original or the default one.
                gridControl1.DataSource = m_frm.expressPackageItem;
            }
            // If the transport's SenderCompany is blank, the company name comes from
            // Print.senderList[0], or failing that from orderSendSing2. If it is set,
            // orderSendSing2.CompanyName is shown, not SenderCompany itself.
            string sendCompnayName = this.m_frm.transportInfo.SenderCompany;
            if (sendCompnayName == null || string.IsNullOrWhiteSpace(sendCompnayName))
            {
                if (Print.senderList[0] != null)
                {
                    txtShippCompanyName.Text = Print.senderList[0].Company;
                }
                else
                {
                    if (this.m_frm.orderSendSing2 != null)
                    {
                        txtShippCompanyName.Text = this.m_frm.orderSendSing2.CompanyName;
                        sendCompnayName = this.m_frm.orderSendSing2.CompanyName;
                    }
                }
            }
            else
            {
                txtShippCompanyName.Text = this.m_frm.orderSendSing2.CompanyName;
            }
            // The isPrepare path fills the form from the preview's _row and its orderSendSing2.
            // The other path delegates to FillTickInfo.
            if (this.m_frm.isPrepare)
            {
                //电子面单打印
                this.txtKDCode.Text = this.m_frm.orderSendSing2.txLogisticID;
                if (this.m_frm._row != null)
                {
                    txtShippNo.Text = this.m_frm._row.billCode;
                    // Each stored code from _row is given to CommonHelp.SetSelectIndex with its
                    // combo, and the result becomes that combo's SelectedIndex.
                    this.cmbSource.SelectedIndex = CommonHelp.SetSelectIndex(m_frm._row.orderSource, cmbSource);
                    this.cmbOrderState.SelectedIndex = CommonHelp.SetSelectIndex(m_frm._row.state2, this.cmbOrderState);
                    this.cmbBusinessType.SelectedIndex = CommonHelp.SetSelectIndex(m_frm._row.businessType, this.cmbBusinessType);
                    this.cmbFunctionType.SelectedIndex = CommonHelp.SetSelectIndex(m_frm._row.specialQuality, this.cmbFunctionType);
                    this.cmbInvoiceTitle.SelectedIndex = CommonHelp.SetSelectIndex(m_frm._row.indemnity.ToString(), this.cmbInvoiceTitle);
                    this.cmbInvoiceType.SelectedIndex = CommonHelp.SetSelectIndex(m_frm._row.decType.ToString(), this.cmbInvoiceType);
                    this.cmbKind.SelectedIndex = CommonHelp.SetSelectIndex(m_frm._row.serverType.ToString(), this.cmbKind);
                    this.cmbPayType.SelectedIndex = CommonHelp.SetSelectIndex(m_frm._row.payType, this.cmbPayType);
                    this.cmbTransportType.SelectedIndex = CommonHelp.SetSelectIndex(m_frm._row.fangShi, this.cmbTransportType);
                    this.txtCodValue.Text = m_frm._row.codValue;
                    // GetProtectValue parses the text in txtDecValue, so the row's decValue is put
                    // there first. It stays only when decType is "1" and it is a positive number.
                    this.txtDecValue.Text = m_frm._row.decValue;
                    if (this.GetProtectValue(m_frm._row.decType.ToString()) > 0)
                    {
                        this.txtDecValue.Text = m_frm._row.decValue;
                    }
                    else
                    {
                        this.txtDecValue.Text = "";
                    }
                    this.txtGoodsWeight.Text = m_frm._row.cargoWeight;
                    this.txtKDYJNo.Text = m_frm._row.orderTel;
                    this.txtRemark.Text = m_frm._row.remark;
                }
                //批量模版的纸袋编码和通知
                txtSourcePackage.Text = "";
                // The package codes are cleared on this path; only FillTickInfo fills them.
                txtDestinationPackage.Text = "";
            }
            else
            {
                //批量模板打印需要读上传表，拉取的订单信息
                this.FillTickInfo();
                //设置是否电子面单
                this.checkElectronFace.Checked = !Convert.ToBoolean(Convert.ToInt32(CommonAppSetting.GetRegKeyValue("DRARELOR_KDPrint", "Weight", "2")));

            }
            // On the FillTickInfo path, checkElectronFace is unchecked whenever registry value
            // Weight (default "2") converts to a non-zero int; only "0" ticks it. On the isPrepare
            // path it keeps the state it already had. In both cases an unchecked box closes the
            // tips.
            if (!checkElectronFace.Checked)
            {
                this.CloseTipsMemssage();
            }
        }
        /// <summary>
        /// 页面运单信息复制处理
        /// </summary>
        private void FillTickInfo()
        {
            // The express code shown is the preview's OrderNo, whether or not a row is present.
            this.txtKDCode.Text = this.m_frm.OrderNo;
            if (this.m_frm._row != null)
            {
                // Keeps a reference to the preview's row in this form's own _row field.
                this._row = m_frm._row;
                this.txtShippNo.Text = this.m_frm._row.billCode;
                this.cmbSource.Text = this.m_frm._row.htmlOrderSourceType;
                this.cmbOrderState.Text = this.m_frm._row.htmlBillState;
                this.cmbBusinessType.Text = this.m_frm._row.htmlBusinessType;
                // "0" shows "置于指定地点" and is the only case that fills the pickup code and
                // destination mark. "1" to "3" pick the named options, and any other value shows
                // "无".
                if (this.m_frm._row.specialQuality == "0")
                {
                    this.cmbFunctionType.Text = "置于指定地点";
                    this.txtPickupCode.Text = m_frm._row.pickCode;
                    this.txtAbbreviationPen.Text = m_frm._row.markDestination;
                }
                else if (this.m_frm._row.specialQuality == "1")
                {
                    this.cmbFunctionType.Text = "多证件";
                }
                //等于2
                else if (this.m_frm._row.specialQuality == "2")
                {
                    this.cmbFunctionType.Text = "有机";
                }
                //等于3
                else if (this.m_frm._row.specialQuality == "3")
                {
                    this.cmbFunctionType.Text = "贵重";
                }
                else
                {
                    this.cmbFunctionType.Text = "无";
                }
                this.cmbInvoiceTitle.Text = m_frm._row.htmlindemnity;
                this.cmbInvoiceType.Text = m_frm._row.htmlDecType;
                // Only "56", "5" and "8" set cmbKind from htmlServerType. "10" and every other
                // code leave the combo as it was.
                if (m_frm._row.serverType == "10")
                {
                }
                else if (m_frm._row.serverType == "56")
                {
                    this.cmbKind.Text = this.m_frm._row.htmlServerType;
                }
                else if (m_frm._row.serverType == "5")
                {
                    this.cmbKind.Text = this.m_frm._row.htmlServerType;
                }
                else if (m_frm._row.serverType == "8")
                {
                    this.cmbKind.Text = this.m_frm._row.htmlServerType;
                }
                this.cmbPayType.Text = m_frm._row.htmlpayType;
                this.cmbTransportType.Text = m_frm._row.htmlfangShi;
                this.txtCodValue.Text = m_frm._row.codValue;
                this.txtDecValue.Text = m_frm._row.decValue;
                // As in Load, decValue stays only for decType "1" with a value above zero. For
                // example, "1" with "200" keeps 200, while "0" with "200" clears the box.
                if (GetProtectValue(m_frm._row.decType) > 0)
                {
                    this.txtDecValue.Text = m_frm._row.decValue;
                }
                else
                {
                    this.txtDecValue.Text = "";
                }
                this.txtWeight.Text = this.m_frm._row.weight;
                // City and sender address are joined with a single space.
                this.txtAddress.Text = m_frm._row.city + " " + this.m_frm._row.SendAddress;
                this.txtGoodsWeight.Text = m_frm._row.cargoWeight;
                this.txtReceiverAddress.Text = m_frm._row.recAddress;
                this.txtReceiverCity.Text = m_frm._row.recCity;
                this.txtReceiverCounty.Text = m_frm._row.recDistrict;
                this.txtReceiverName.Text = m_frm._row.recName;
                this.txtReceiverProvince.Text = m_frm._row.recProv;
                this.txtReceiverTel.Text = m_frm._row.recPhone;
                this.txtRemark.Text = m_frm._row.remark;
                this.txtSeci.Text = m_frm._row.cargoSecInfo;

                // When senderInfo is present, its name, phone, region, district and company
                // replace the sender fields already shown.
                if (this.m_frm._row.senderInfo != null)
                {
                    this.txtSendName.Text = this.m_frm._row.senderInfo.Name;
                    this.txtSendTel.Text = this.m_frm._row.senderInfo.Tel;
                    this.txtSenderProvince.Text = this.m_frm._row.senderInfo.Prov;
                    this.txtSenderCity.Text = this.m_frm._row.senderInfo.City;
                    this.txtSenderCounty.Text = this.m_frm._row.senderInfo.County;
                    this.txtSendDistrict.Text = this.m_frm._row.senderInfo.Distric;
                    this.txtShippCompanyName.Text = this.m_frm._row.senderInfo.Company;
                    // A blank pen text (specialQuality was not "0", or the mark was empty) takes
                    // the sender's district. Otherwise the district is shown followed by "?".
                    if (this.txtAbbreviationPen.Text.Trim() == "")
                    {
                        this.txtAbbreviationPen.Text = this.m_frm._row.senderInfo.Distric;
                    }
                    else
                    {
                        this.txtAbbreviationPen.Text = this.m_frm._row.senderInfo.Distric + "?";
                    }
                }
            }
            else
            {
                // With no row, the return code and the company of orderSendSing2 are used instead.
                this.txtShippNo.Text = this.m_frm.returnCode;
                this.txtShippCompanyName.Text = this.m_frm.orderSendSing2.CompanyName;
            }
            // The source and destination package texts always come from the preview, even without
            // a row.
            this.txtSourcePackage.Text = this.m_frm.sourcePack;
            this.txtDestinationPackage.Text = this.m_frm.distPack;
            // The label "线下录入" is shown as "线下导入", which is one of the source names used
            // elsewhere.
            if (this.cmbSource.Text == "线下录入")
            {
                this.cmbSource.Text = "线下导入";
            }
        }
        /// <summary>
        /// 根据价格保价算法得到对应的保价费
        /// </summary>
        /// <returns></returns>
        private Single GetProtectValue(string decType)
        {
            // Returns 0 unless decType is "1". In that case it returns the parsed text of
            // txtDecValue, and 0 when TryParse fails. For example, "1" with "12.5" gives 12.5, and
            // "1" with "abc" gives 0.
            Single protectValue = 0;
            if (decType == "1")
            {
                Single.TryParse(this.txtDecValue.Text, out protectValue);
            }
            return protectValue;
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without saving anything.
            this.Close();
        }
        /// <summary>
        /// 修改快递订单信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Without a preview form there is nothing to pass on, so the click is ignored.
            if (m_frm == null) return;
            // The sender in slot 0 is saved to XML before the dialog opens. The dialog receives
            // the preview's own m_frm and the preview itself.
            Serialization.SaveXMLMsg<Sender>(Print.senderList[0]);
            frmSenderOrderInfo frmso = new frmSenderOrderInfo(m_frm.m_frm, m_frm);
            // Only an OK result closes this view; any other result keeps it open.
            if (frmso.ShowDialog() == DialogResult.OK)
            {
                this.Close();
            }

        }
        /// <summary>
        /// 订单保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Same as btnEdit_Click, except the dialog is created before the sender is saved.
            if (m_frm == null) return;
            frmSenderOrderInfo frmso = new frmSenderOrderInfo(m_frm.m_frm, m_frm);
            Serialization.SaveXMLMsg<Sender>(Print.senderList[0]);
            if (frmso.ShowDialog() == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// 查询！
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only bill code is ignored without any message.
            if (string.IsNullOrWhiteSpace(this.txtBillCode.Text))
            {
                return;
            }
            this.QueryOrderDetail();
        }
        private Row _row;
        /// <summary>
        /// 构建各种信息
        /// </summary>
        private void QueryOrderDetail()
        {
            // There are three outcomes: a successful detail rebuilds m_frm from the server data, a
            // null detail falls back to the local upload table, and a non-null failed detail
            // reports that the code does not exist.
            OurOrderDetail detail = DRARELOROrderManage.CreateInstance().CheckOrderDetail(this.txtBillCode.Text.Trim());
            if (detail != null && detail.success)
            {
                // A new preview replaces any earlier one, so packages from a previous query are
                // not carried over.
                m_frm = new frmPreviewOrderInfo();
                m_frm.orderSource = detail.orderDate.orderSource;
                m_frm.OrderNo = detail.mail_no;
                ModelHelper.CopyValue(m_frm.transportInfo, detail.orderDate);
                ////内部调用读取
                m_frm.orderSendSing2 = new Sender();
                m_frm.distPack = detail.distPackage;
                m_frm.sourcePack = detail.sourPackage;
                Printer printer = new Printer();
                if (detail.success)
                {
                    // The branch is the first six characters of mail_no. mail_no must be at least
                    // six characters long, or Substring throws; for example, "123456789" gives
                    // "123456".
                    printer.ExpressBranch = detail.mail_no.Substring(0, 6);
                    printer.OdoBarcode = detail.mail_no;
                    ////内部调用读取
                    m_frm.printer = printer;
                    m_frm.orderSendSing2.ExpressType = detail.orderSend.ServeType;
                    m_frm.orderSendSing2.CompanyName = detail.orderSend.CompanyName;
                    m_frm.orderSendSing2.CrossCode = detail.orderSend.CrossCode;
                    m_frm.orderSendSing2.ExpressCode = detail.mail_no;
                    m_frm.sendOrgName = detail.orderSend.OName;
                }
                ////服务端累加之后的包裹唯一标识
                if (detail.orderDate.expressPackageItem != null)
                {
                    // Server package items are appended to the new preview's list, with
                    // packageQuantity copied into packageQty.
                    foreach (DRARELOR.KDGJModel.expressPackage item in detail.orderDate.expressPackageItem)
                    {
                        DRARELOR.KDGJPrint.expressPackage p = new expressPackage();
                        p.code = item.code;
                        p.gdsName = item.gdsName;
                        p.packageQty = item.packageQuantity;
                        m_frm.expressPackageItem.Add(p);
                    }
                }
                else
                {
                    // The fallback uses SystemSetting(true), unlike the form's own field, which is
                    // built with false.
                    SystemSetting SystemSetting = new SystemSetting(true);
                    foreach (expressPackage item in SystemSetting.GetDefaultexpressPackage())
                    {
                        DRARELOR.KDGJPrint.expressPackage p = new expressPackage();
                        p.code = item.code;
                        p.gdsName = item.gdsName;
                        p.packageQty = item.packageQty;
                        m_frm.expressPackageItem.Add(p);
                    }
                }
                // orderServiceInfo must be non-null, or these assignments throw.
                m_frm.m_ServiceType.Code = detail.orderServiceInfo.Code;
                m_frm.m_ServiceType.Name = detail.orderServiceInfo.Name;
                m_frm.m_ServiceType.Destination = detail.orderServiceInfo.Destination;

            }
            else if (detail == null)
            {
                // Queries the local upload table for an exact match on a.BillCode against the
                // trimmed code, newest AddTime first, with up to 4000 rows per page. Only the
                // first row is used.
                OrderUploadManage orderUploadManage = OrderUploadManage.CreateInstance();
                Pagination2 po = orderUploadManage.InstallPagination("", " AddTime desc");
                po.PageSize = 4000;
                List<QueryCondition> qList = new List<QueryCondition>();
                qList.Add(new QueryCondition() { FieldName = "a.BillCode", FieldValue = this.txtBillCode.Text.Trim(), Operator = ConditionOperator.Equal });
                // The grid is unbound before the query runs, so stale packages are not shown while
                // it loads.
                gridControl1.DataSource = null;
                IList<Row> list = orderUploadManage.GetAllTableReportByAlias(qList, ref po);
                if (list.Count > 0)
                {
                    Row row = list[0];
                    // An existing preview is reused, but all of its data objects are replaced with
                    // new ones below.
                    if (m_frm == null) m_frm = new frmPreviewOrderInfo();
                    m_frm.orderSource = EOrderSource.Local;
                    m_frm.proctocolResult = new Protocol();
                    m_frm.orderSendSing2 = new Sender();
                    m_frm.printer = new Printer();
                    m_frm.transportInfo = new Transport();
                    m_frm.expressPackageItem = new List<expressPackage>();
                    m_frm.m_ServiceType = new ServiceType();
                    #region 数据赋值
                    m_frm.OrderNo = row.billCode;
                    m_frm.transportInfo.orderCode = row.billCode;
                    m_frm.transportInfo.OrderName = row.Name;
                    m_frm.transportInfo.OrderCompany = row.Company;
                    m_frm.transportInfo.OrderSource = row.orderSource;
                    m_frm.transportInfo.OrderProv = row.Prov;
                    m_frm.transportInfo.OrderCity = row.city;
                    m_frm.transportInfo.OrderCountry = row.Country;
                    m_frm.transportInfo.OrderDistrict = row.Distric;
                    m_frm.transportInfo.OrderAddress = row.SendAddress;
                    m_frm.transportInfo.OrderPhone = row.Phone;
                    m_frm.transportInfo.TransportType = row.fangShi;
                    m_frm.transportInfo.ServerType = row.serverType;
                    m_frm.transportInfo.BusinessType = row.businessType;
                    m_frm.transportInfo.KindType = row.kindType;
                    m_frm.transportInfo.OrderState = row.state2;
                    m_frm.transportInfo.PayType = row.payType;
                    m_frm.transportInfo.InvoiceTitle = row.indemnity;
                    m_frm.transportInfo.DecType = row.decType;
                    m_frm.transportInfo.GoodsWeight = row.cargoWeight;
                    m_frm.transportInfo.InsuranceValue = row.decValue;
                    m_frm.transportInfo.cargoSecInfo = row.cargoSecInfo;
                    m_frm.transportInfo.CodValue = row.codValue;
                    m_frm.transportInfo.NotekeValue = row.orderTel;
                    m_frm.transportInfo.Remark = row.remark;
                    m_frm.transportInfo.RecManName = row.recName;
                    m_frm.transportInfo.RecManMobile = row.recPhone;
                    m_frm.transportInfo.RecManProv = row.RecProv;
                    m_frm.transportInfo.RecManCity = row.recCity;
                    m_frm.transportInfo.RecManCompany = row.CompanyName;
                    m_frm.transportInfo.RecManCountry = row.receiveCountry;
                    m_frm.transportInfo.RecManDistrict = row.RecDistrict;
                    m_frm.transportInfo.RecManAddress = row.recAddress;
                    m_frm.transportInfo.SpecialQuality = new List<string>();
                    m_frm.transportInfo.SpecialQuality.Add(row.specialQuality);
                    // As in FillTickInfo, the pickup code and mark are copied only for
                    // specialQuality "0".
                    if (row.specialQuality == "0")
                    {
                        m_frm.transportInfo.PickupCode = row.pickCode;
                        m_frm.transportInfo.SenderRemark = row.markDestination;
                    }

                    // row.senderInfo must be non-null here; its district name is also written to
                    // the log.
                    m_frm.transportInfo.SenderPhone = row.senderInfo.PhoneNumber;
                    m_frm.transportInfo.SenderProv = row.senderInfo.ProvinceName;
                    m_frm.transportInfo.SenderCity = row.senderInfo.CityName;
                    m_frm.transportInfo.SenderDistrict = row.senderInfo.DistrictName;
                    Log4NetHelper.Info(row.senderInfo.DistrictName);
                    m_frm.transportInfo.SenderAddress = row.senderInfo.Address;
                    m_frm.transportInfo.SenderCompany = row.senderInfo.Company;
                    #endregion
                }
                else
                {
                    // When nothing is found, a new empty preview is made and every field is
                    // cleared or reset to its first combo item before the message is shown.
                    m_frm = new frmPreviewOrderInfo();
                    this.txtShippNo.Text = "";
                    this.cmbSource.SelectedIndex = 0;
                    this.cmbOrderState.SelectedIndex = 0;
                    this.cmbBusinessType.SelectedIndex = 0;
                    this.cmbFunctionType.SelectedIndex = 0;
                    this.cmbInvoiceTitle.SelectedIndex = 0;
                    this.cmbInvoiceType.SelectedIndex = 0;
                    this.cmbKind.SelectedIndex = 0;
                    this.cmbPayType.SelectedIndex = 0;
                    this.cmbTransportType.SelectedIndex = 0;
                    this.txtPickupCode.Text = "";
                    this.txtAbbreviationPen.Text = "";
                    this.txtCodValue.Text = "";
                    this.txtDecValue.Text = "";
                    this.txtGoodsWeight.Text = "";
                    this.txtKDYJNo.Text = "";
                    this.txtRemark.Text = "";
                    this.txtSeci.Text = "";
                    this.txtShippCompanyName.Text = "";
                    this.txtSourcePackage.Text = "";
                    this.txtDestinationPackage.Text = "";
                    this.txtAddress.Text = "";
                    this.txtReceiverAddress.Text = "";
                    this.txtReceiverCity.Text = "";
                    this.txtReceiverCounty.Text = "";
                    this.txtReceiverName.Text = "";
                    this.txtReceiverProvince.Text = "";
                    this.txtReceiverTel.Text = "";
                    this.txtSendDistrict.Text = "";
                    this.txtSendName.Text = "";
                    this.txtSenderCity.Text = "";
                    this.txtSenderCounty.Text = "";
                    this.txtSenderProvince.Text = "";
                    this.txtSendTel.Text = "";
                    this.txtShippCompanyName.Text = "";
                    XtraMessageBox.Show(this, "单号不存在");
                }
            }
            else
            {
                // Reached when the server returned a non-null detail that did not succeed.
                XtraMessageBox.Show("单号不存在");
            }
        }

        /// <summary>
        /// 根据勾选状态获取下一个运单号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Only CheckEdit senders are handled. For bill codes of 20 or more characters, the 13
            // characters starting at index 7 go to GetNextWaybillCode along with the checked
            // state. For example, a 20-character code passes characters 8 through 20.
            CheckEdit ce = sender as CheckEdit;
            if (ce != null)
            {
                if (txtBillCode.Text != null && txtBillCode.Text.Length >= 20)
                {
                    WaybillManager wm = new WaybillManager();
                    this.txtKDCode.Text = wm.GetNextWaybillCode(txtBillCode.Text.Substring(7, 13), ce.Checked);
                }
            }
        }
    }

}
