/*
 * Lets the user edit the one sender record kept in Print.senderList[0], check it, and store it. If
 * checkEdit1 is ticked, the record goes through SenderManage to the server first; otherwise it is
 * saved locally. The owning FrmPrintESetting passes in six DataTables, and ProvinceCityHelp
 * filters the city and district tables when the address combos change or get focus.
 * CommonAppSetting.getPrintOnline() decides which set of tables is used and what button
 * txtDistrict shows. Load installs the required-field rules and fills the editors from the stored
 * sender. btnSave_Click writes the editors back into the record, serializes it to XML, tells the
 * owner to refresh its sender label and waybill data, then closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJModel;
using DevExpress.XtraEditors.DXErrorProvider;
using DotNet.Model;
using DotNet.Business;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Common;
using BaseForm = DRARELOR.KDGJPrint.AddBillForm.BaseForm;
using MessageBoxEx = DotNet.Utilities.MessageBoxEx;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmSettingSenderInfo : BaseForm
    {
        /// <summary>
        /// Set to true in btnSave_Click once validation and the phone check have passed. The later
        /// string and address checks can still return without saving, and nothing here resets the
        /// flag.
        /// </summary>
        public bool IsSave;
        private DataTable dt_provice;
        /// <summary>
        /// The full city and district tables. The TextChanged handlers return early when the
        /// DefaultView of these tables has no rows, and the Enter handlers use them when printing
        /// offline.
        /// </summary>
        private DataTable dt_city;
        private DataTable dt_district;
        private DataTable dt_cbmprovice;
        /// <summary>
        /// The cbm city and district tables replace dt_city and dt_district in the Enter handlers
        /// whenever online printing is on.
        /// </summary>
        private DataTable dt_cbmcity;
        private DataTable dt_cbmdistrict;
        /// <summary>
        /// The owner form. After a save it receives the stored Sender through UpdateSenderLabelText
        /// and then UpdateMailNo, in that order.
        /// </summary>
        private FrmPrintESetting _FrmPrintESetting;
        public FrmSettingSenderInfo(FrmPrintESetting FrmPrintESetting, DataTable dt_provice, DataTable dt_city, DataTable dt_district,DataTable dt_cbmprovice, DataTable dt_cbmcity, DataTable dt_cbmdistrict)
        {
            // Only stores the owner and the tables. Nothing is read from them until an address
            // combo gets focus or a text-change handler runs.
            _FrmPrintESetting = FrmPrintESetting;
            this.dt_provice = dt_provice;
            this.dt_city = dt_city;
            this.dt_district = dt_district;
            this.dt_cbmprovice = dt_cbmprovice;
            this.dt_cbmcity = dt_cbmcity;
            this.dt_cbmdistrict = dt_cbmdistrict;
            InitializeComponent();
        }
        /// <summary>
        /// 设置必填项校验
        /// </summary>
        private void InitEditCheck()
        {
            //校验顶点，必填项,为空的时候
            this._validationProvider.SetValidationRule(this.txtCompany, new EditorRequiredRule("请输入公司名称"));
            // Each rule is applied by _validationProvider.Validate() at the start of
            // btnSave_Click. Validate() stops the save before any of the method's own checks run.
            this._validationProvider.SetValidationRule(this.txtName, new EditorRequiredRule("请输入姓名"));
            // Validate() checks this before btnSave_Click looks at txtMobile. So an empty landline
            // stops the save even when a mobile number is filled in.
            this._validationProvider.SetValidationRule(this.txtSenderTel, new EditorRequiredRule("请输入固定电话或手机号码"));
            this._validationProvider.SetValidationRule(this.cmbProvince, new EditorRequiredRule("请选择省"));
            this._validationProvider.SetValidationRule(this.cmbCity, new EditorRequiredRule("请选择市"));
            this._validationProvider.SetValidationRule(this.cmbCounty, new EditorRequiredRule("请选择区"));
            // txtDistrict gets a RequiredEditRule with no message of its own, unlike every other
            // rule here.
            this._validationProvider.SetValidationRule(this.txtDistrict, new RequiredEditRule());
            this._validationProvider.SetValidationRule(this.txtAddress, new EditorRequiredRule("请输入详细地址或门牌号"));
        }

        /// <summary>
        /// 加载方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSettingSenderInfo_Load(object sender, EventArgs e)
        {
            // The rules are installed at load, so they are in place before the first save click.
            InitEditCheck();
            // This form only reads and writes slot 0 of Print.senderList. A null slot leaves every
            // editor at its designer value, which is empty.
            if (Print.senderList[0] != null)
            {
                txtCompany.Text = Print.senderList[0].Company;
                txtName.Text = Print.senderList[0].Name;
                txtSenderTel.Text = Print.senderList[0].Tel;
                cmbProvince.Text = Print.senderList[0].Prov;
                cmbCity.Text = Print.senderList[0].City;
                cmbCounty.Text = Print.senderList[0].County;
                txtDistrict.Text = Print.senderList[0].Distric;
                txtAddress.Text = Print.senderList[0].Address;
                txtMobile.Text = Print.senderList[0].Mobile;
            }
            // When printing online, a combo-style button replaces the plain button from the
            // designer. Clicking either one raises txtDistrict_ButtonClick.
            bool logState = CommonAppSetting.getPrintOnline();
            if (logState)
            {
                //获取大头笔图片
                txtDistrict.Properties.Buttons.Clear();
                txtDistrict.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            }
            

        }
        /// <summary>
        /// 校验层
        /// </summary>
        public DevExpress.XtraEditors.DXErrorProvider.ValidationProvider ValidationProvider
        {
            // Exposes the same provider that btnSave_Click validates, so outside code can add or
            // inspect rules.
            get { return this._validationProvider; }
        }
        /// <summary>
        /// 保存事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //构建实体
            if (!this._validationProvider.Validate()) { return; }
            // Name and landline are trimmed before the empty check, so input made only of spaces
            // counts as empty.
            this.txtName.Text = this.txtName.Text.Trim();
            this.txtSenderTel.Text = this.txtSenderTel.Text.Trim();
            // txtMobile is compared untrimmed. Its KeyPress handler only lets digits and backspace
            // through, and MaxLength caps it at 11.
            if (this.txtSenderTel.Text == "" && this.txtMobile.Text == "")
            {
                MessageBoxEx.Show("固定电话和手机号码请至少输入其中一项", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Province, city and county are trimmed before the helper checks, so the helpers and
            // the stored record see the trimmed text.
            this.cmbCity.Text = this.cmbCity.Text.Trim();
            this.cmbProvince.Text = this.cmbProvince.Text.Trim();
            this.cmbCounty.Text = this.cmbCounty.Text.Trim();
            this.txtAddress.Text = this.txtAddress.Text.Trim();
            IsSave = true;
            // Each helper gets the control as well as its text. A failed check returns here with
            // nothing written to Print.senderList[0].
            if (!CommonHelp.CheckString(this.txtCompany.Text, this.txtCompany))
                return;
            if (!CommonHelp.CheckString(this.txtName.Text, this, this.txtName))
                return;
            if (!ProvinceCityHelp.CheckProvinceCityCounty(this.cmbProvince.Text, this.cmbCity.Text,
                 this.cmbCounty.Text, this.cmbProvince, this.cmbCity, this.cmbCounty))
                return;
            // This one has the opposite sense: IfNotProvinceToCity stops the save when it returns
            // true.
            if (ProvinceCityHelp.IfNotProvinceToCity(this.cmbProvince.Text, this.cmbCity, this.cmbProvince))
                return;
            if (!CommonHelp.CheckString(this.txtDistrict.Text, this, this.txtDistrict))
                return;
            if (!CommonHelp.CheckString(this.txtAddress.Text, this.txtAddress))
                return;
            // An empty slot gets a new Sender, so the assignments below always have a target.
            if (Print.senderList[0] == null)
                Print.senderList[0] = new Sender();
            // Company is trimmed only here. District and mobile are stored exactly as typed.
            Print.senderList[0].Company = this.txtCompany.Text.Trim();
            Print.senderList[0].Name = this.txtName.Text;
            Print.senderList[0].Tel = this.txtSenderTel.Text;
            Print.senderList[0].Prov = this.cmbProvince.Text;
            Print.senderList[0].City = this.cmbCity.Text;
            Print.senderList[0].County = this.cmbCounty.Text;
            Print.senderList[0].Distric = this.txtDistrict.Text; //大头笔  
            Print.senderList[0].Address = this.txtAddress.Text;
            Print.senderList[0].Mobile = this.txtMobile.Text;
            // Status records whether the server store was requested for this record.
            Print.senderList[0].Status= this.checkEdit1.Checked;
            // With checkEdit1 ticked, the record is stored on the server first, and only the
            // returned r[0] is saved and passed to the owner. If StoreForMt returns an empty list,
            // nothing is saved locally, the owner is not told, and the form still closes.
            if (this.checkEdit1.Checked)
            {
                IList<Sender> senderList = new List<Sender>() { Print.senderList[0] };
                //校验成功后，保存
                SystemManage.NowSystemUserId = "0";
                IList<Sender> r = SenderManage.CreateInstance().StoreForMt(senderList);
                if (r.Count > 0)
                {
                    // What gets serialized and forwarded is the server's returned record, not the
                    // local Print.senderList[0].
                    Serialization.SaveXMLMsg<DRARELOR.KDGJModel.Sender>(r[0]);
                    //通知主窗体更新发件人信息
                    this._FrmPrintESetting.UpdateSenderLabelText(r[0]);
                    //强制获取运单号和大头笔
                    this._FrmPrintESetting.UpdateMailNo(r[0]);
                }
            }
            else
            {  
                //保存设置
                Serialization.SaveXMLMsg<DRARELOR.KDGJModel.Sender>(Print.senderList[0]);
                //通知主窗体更新发件人信息
                this._FrmPrintESetting.UpdateSenderLabelText(Print.senderList[0]);
                //强制获取运单号和大头笔
                this._FrmPrintESetting.UpdateMailNo(Print.senderList[0]);
            }
           
           
            // The form closes on both branches, including when the server returned no records.
            this.Close();
            
        }

        /// <summary>
        /// 关闭窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNo_Click(object sender, EventArgs e)
        {
            // Closes without touching Print.senderList[0] or IsSave.
            this.Close();
        }

        /// <summary>
        /// 选择省时刷新市
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer wires cmbProvince's Enter event here. It forwards to the text handler
            // with null arguments, which that handler never reads.
            this.cmbProvince_TextChanged(null, null);
        }

        /// <summary>
        /// 选择市时刷新区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forwards to cmbCity_TextChanged, which refreshes county and district from the city.
            this.cmbCity_TextChanged(null, null);
        }

        /// <summary>
        /// 修改省触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbProvince_TextChanged(object sender, EventArgs e)
        {
            // An empty DefaultView (no rows under its current filter) makes this a no-op.
            // Otherwise the helper refreshes city, county and txtDistrict from the chosen
            // province.
            if (this.dt_city.DefaultView.Count == 0) return;
            ProvinceCityHelp.HandlerProvinceAndCityForSender(this.dt_city, this.dt_district, this.cmbProvince, this.cmbCity, this.cmbCounty, this.txtDistrict);
        }

        /// <summary>
        /// 修改市触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCity_TextChanged(object sender, EventArgs e)
        {
            // Same guard on the district table. The helper then refreshes the county and
            // txtDistrict from the city.
            if (this.dt_district.DefaultView.Count == 0) return;
            ProvinceCityHelp.HandlerCityAndDistrict(this.dt_district, this.cmbCity, this.cmbCounty, this.txtDistrict);
        }

        /// <summary>
        /// 修改区触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCounty_TextChanged(object sender, EventArgs e)
        {
            // Same guard again. Only the county and txtDistrict are handed to the helper.
            if (this.dt_district.DefaultView.Count == 0) return;
            ProvinceCityHelp.HandlerCounty(this.dt_district, this.cmbCounty, this.txtDistrict);
        }
        //直辖市城市下拉列表赋值事件
        private void cmbCity_Enter(object sender, EventArgs e)
        {
             // The online flag is read on every focus, so a change to the setting applies the next
             // time the combo is entered. Convert.ToString on a null EditValue gives an empty
             // string, not null.
             bool logState = CommonAppSetting.getPrintOnline();
             ProvinceCityHelp.ChangeCityInfo(logState ? this.dt_cbmcity : this.dt_city, cmbCity, Convert.ToString(cmbProvince.EditValue));
        }
        //直辖市区下拉列表赋值
        private void cmbCounty_Enter(object sender, EventArgs e)
        {
            bool logState = CommonAppSetting.getPrintOnline();
            // Like cmbCity_Enter, but the helper also gets the province and city combos and fills
            // txtDistrict.
            ProvinceCityHelp.Handler_DistrictForSender(logState ? this.dt_cbmdistrict : this.dt_district, cmbProvince, cmbCity, cmbCounty, txtDistrict);
        }

        /// <summary>
        /// 控制只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 8 is backspace and must pass so digits can be deleted. Any other character
            // outside '0' (48) to '9' (57) is swallowed by setting Handled. For example, 'a' (97)
            // is dropped and '5' (53) is kept.
            if (e.KeyChar == 8)//退格键
                return;
            if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 点击大头笔获取下拉列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDistrict_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Province, city and county are checked in that order, and only the first empty one is
            // reported. Each check trims, so a value made only of spaces counts as empty.
            if (this.cmbProvince.Text.Trim() == "")
            {
                MessageBoxEx.Show("请先选择省、市和区县或详细地址", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.cmbCity.Text.Trim() == "")
            {
                MessageBoxEx.Show("请先选择市和区县或详细地址", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.cmbCounty.Text.Trim() == "")
            {
                MessageBoxEx.Show("请先选择区县或详细地址", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The query string is built by concatenating the URL from config key
            // CxSearchDistricUrl with the four address texts, in order. An empty txtAddress is
            // sent as an empty address parameter.
            ShowUrl(DRARELOR.KDGJUtil.Helper._Config["CxSearchDistricUrl"] + "?province=" + this.cmbProvince.Text + "&city=" + this.cmbCity.Text + "&county=" + this.cmbCounty.Text + "&address=" + this.txtAddress.Text + "&searchType=big-pen");
        }

        //设置大头笔
        public void SetTxtDistrictText(string text)
        {
            // Lets another form put a chosen value into txtDistrict. Unlike the button click, it
            // checks none of the address fields.
            this.txtDistrict.Text = text;
        }
    }
}
