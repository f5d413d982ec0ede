/*
 * Holds the state of a print dialog that receives a list of selected bill entities and a report
 * object of type GridppReport. The constructor stores the list and creates three empty string
 * dictionaries. IsNull checks the printer, print mode and template inputs, and points currentInfo
 * at one of those dictionaries according to the mode and which check boxes are ticked. Data access
 * goes through three manager objects built from the same database helper property.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using grproLib;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Business;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    public partial class FrmPrintDataCXDYMD : BaseForm
    {
        /// <summary>
        /// One report instance is created with the form. Readonly stops the field being replaced,
        /// but the report itself can still be changed.
        /// </summary>
        readonly GridppReport grpt = new GridppReport();

        private List<DrarelorPrintBillEntity> PrintdataList; //待打印的数据
        /// <summary>
        /// These three dictionaries start empty. Whatever they hold when IsNull runs is what
        /// currentInfo exposes, because IsNull assigns references to them, not copies.
        /// </summary>
        private Dictionary<string, string> SenderInfo;
        private Dictionary<string, string> Receiveinfo;
        private Dictionary<string, string> Everyonearr;
        /// <summary>
        /// Null until IsNull assigns it. Outside reprint mode with neither check box ticked, IsNull
        /// leaves it unchanged.
        /// </summary>
        private Dictionary<string, string> currentInfo;

        /// <summary>
        /// Completed-print records: a list created empty in the constructor, plus a single current
        /// record.
        /// </summary>
        List<DrarelorPrintBillCompleteEntity> ztoprintinglist;
        DrarelorPrintBillCompleteEntity ztoprintinginfo;
        /// <summary>
        /// All three managers are constructed from the same DBConHelper.DbHelper property.
        /// </summary>
        readonly BaseExpressManager kDGJExpressManager = new BaseExpressManager(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper);

        readonly BaseTemplateManager kDGJTemplateManager = new BaseTemplateManager(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper);
        readonly DrarelorPrintBillCompleteManager drarelorPrintBillCompleteManager =
            new DrarelorPrintBillCompleteManager(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper);

        /// <summary>
        /// Public and created empty with the form, so outside code can read or fill it directly.
        /// </summary>
        public List<DrarelorOrderTypeItem> _list_type = new List<DrarelorOrderTypeItem>();
        DrarelorElecUserInfoEntity electronicuserinfo;

        private string C1212Print = "";

        /// <summary>
        /// Twenty-five report field handles that stay null until assigned.
        /// </summary>
        private IGRField reportField1;
        private IGRField reportField2;
        private IGRField reportField3;
        private IGRField reportField4;
        private IGRField reportField5;
        private IGRField reportField6;
        private IGRField reportField7;
        private IGRField reportField8;
        private IGRField reportField9;
        private IGRField reportField10;
        private IGRField reportField11;
        private IGRField reportField12;
        private IGRField reportField13;
        private IGRField reportField14;
        private IGRField reportField15;
        private IGRField reportField16;
        private IGRField reportField17;
        private IGRField reportField18;
        private IGRField reportField19;
        private IGRField reportField20;
        private IGRField reportField21;
        private IGRField reportField22;
        private IGRField reportField23;
        private IGRField reportField24;
        private IGRField reportField25;

        /// <summary>
        /// Controls set up by InitializeComponent. The printer, mode, check box, template and start
        /// bill code controls are the inputs that IsNull reads.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupControl groupControl1;
        private LabelControl labelControl1;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private LabelControl labelControl2;
        private ComboBoxEdit cmbPrinter;
        private AlertControl alertControl1;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private ComboBoxEdit cmbPrintMode;
        private LabelControl labelControl5;
        private CheckEdit ckProvinceOrCompany;
        private CheckEdit ckElectronic;
        private LabelControl labelControl6;
        private TextEdit textEdit1;
        private LabelControl labelControl7;
        private TextEdit txtStartBillCode;
        private LabelControl labelControl8;
        private ComboBoxEdit cmbTemplate;
        private LabelControl labelControl9;
        private ComboBoxEdit cmbElecTemplate;
        private LabelControl labelControl10;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private ProgressBar progressBar1;
        private ComboBoxEdit cmbElecType;
        private LabelControl labelControl11;

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="PrintSelectlist"></param>
        public FrmPrintDataCXDYMD(List<DrarelorPrintBillEntity> PrintSelectlist)
        {
            //初始化组件
            InitializeComponent();
            // The caller's list is kept by reference, so later changes the caller makes to it are
            // visible here.
            PrintdataList = PrintSelectlist;
            // Each form gets fresh dictionaries, so nothing carries over between dialog instances.
            SenderInfo = new Dictionary<string, string>();
            Receiveinfo = new Dictionary<string, string>();
            Everyonearr = new Dictionary<string, string>();
            ztoprintinglist = new List<DrarelorPrintBillCompleteEntity>();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // OK is reported before closing, so a caller testing for OK also sees it on this path.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Returns true when the inputs allow printing and false otherwise. Each failure focuses
        /// the offending control and shows a tooltip beneath it.
        /// </summary>
        private bool IsNull()
        {
            // The printer is checked first, so a missing printer is reported even in reprint mode.
            if (cmbPrinter.SelectedItem == null)
            {
                TooltipHelper.ShowTip(cmbPrinter, "请选择打印机", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                cmbPrinter.Focus();
                return false;
            }
            // Reprint mode skips every template and bill code check and uses Everyonearr as the
            // data source.
            if (cmbPrintMode.SelectedItem.ToString() == "再次打印")
            {
                currentInfo = Everyonearr;
                return true;
            }
            // The electronic and ordinary checks are separate ifs, not else-if. With both boxes
            // ticked, both sets of controls must be filled, and currentInfo ends as Receiveinfo
            // because that assignment runs last.
            if (ckElectronic.Checked == true)
            {
                if (cmbElecTemplate.SelectedItem == null || cmbElecTemplate.SelectedItem.ToString() == "")
                {
                    cmbElecTemplate.Focus();
                    TooltipHelper.ShowTip(cmbElecTemplate, "请选择电子面单模板", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    return false;
                }
                if (cmbElecType.SelectedItem == null || cmbElecType.SelectedItem.ToString() == "")
                {
                    cmbElecType.Focus();
                    TooltipHelper.ShowTip(cmbElecType, "请选择电子面单类型", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    return false;
                }
                currentInfo = SenderInfo;
            }
            if (ckProvinceOrCompany.Checked == true)
            {
                if (cmbTemplate.SelectedItem == null || cmbTemplate.SelectedItem.ToString() == "")
                {
                    cmbTemplate.Focus();
                    TooltipHelper.ShowTip(cmbTemplate, "请选择普通面单模板", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    return false;
                }
                // Only emptiness is tested, so any non-empty text passes, including a single
                // space.
                if (string.IsNullOrEmpty(txtStartBillCode.Text))
                {
                    txtStartBillCode.Focus();
                    TooltipHelper.ShowTip(txtStartBillCode, "请输入起始运单号", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    return false;
                }
                currentInfo = Receiveinfo;
            }
            // Reaching here with neither box ticked returns true without assigning currentInfo.
            return true;
        }
    }
}
