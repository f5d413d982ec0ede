/*
 * Partial declaration of a print dialog form. It holds a Grid++ report object, the bill list and a
 * string dictionary for print data, express and template managers, twenty-five report field
 * handles and DevExpress editor controls. The confirm handler ends the dialog with OK.
 * CheckPrintInput checks the printer, template and start-number inputs in turn before any printing
 * goes ahead.
 */
using System;
using grproLib;
using DotNet.Utilities;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraSplashScreen;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJBSModel.CS;
using DevExpress.XtraPrintingLinks;
using DRARELOR.KDGJUtil;
using DotNet.ScreenShot;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    public partial class FrmNewPrintDataPTMD : BaseForm
    {
        /// <summary>
        /// Because it is readonly, this can be replaced only by an initializer or a constructor;
        /// otherwise it stays null.
        /// </summary>
        private readonly GridppReport gridReport = null;
        #region 表名
        private List<DrarelorNewOrderPrintBillEntity> printBillList;
        private Dictionary<string, string> printDataDictionary;
        #endregion
        /// <summary>
        /// Both managers are readonly too, so they are fixed once the form has been constructed.
        /// </summary>
        private readonly BaseExpressManager expressManager;
        private readonly BaseTemplateManager templateManager;
        private string paramValue1;
        private string paramValue2;
        private string paramValue3;
        private string paramValue4;
        private string extraValue;
        private bool printFlag;
        /// <summary>
        /// The numbered IGRField slots follow one pattern, so code that uses them depends on their
        /// numbers matching the intended report fields.
        /// </summary>
        private IGRField grField1;
        private IGRField grField2;
        private IGRField grField3;
        private IGRField grField4;
        private IGRField grField5;
        private IGRField grField6;
        private IGRField grField7;
        private IGRField grField8;
        private IGRField grField9;
        private IGRField grField10;
        private IGRField grField11;
        private IGRField grField12;
        private IGRField grField13;
        private IGRField grField14;
        private IGRField grField15;
        private IGRField grField16;
        private IGRField grField17;
        private IGRField grField18;
        private IGRField grField19;
        private IGRField grField20;
        private IGRField grField21;
        private IGRField grField22;
        private IGRField grField23;
        private IGRField grField24;
        private IGRField grField25;
        private System.ComponentModel.IContainer components;
        private AlertControl alertControl;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private ComboBoxEdit cmbPrinter;
        private LabelControl labelControl3;
        private ComboBoxEdit cmbTemplate;
        private LabelControl labelControl4;
        private TextEdit txtPrintStart;
        private LabelControl labelControl5;
        private GroupControl groupControl1;
        private ProgressBar progressBar1;
        private ComboBoxEdit comboBoxEdit1;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private LabelControl labelControl8;
        private CheckEdit checkEdit1;
        private CheckEdit checkEdit2;
        private GroupBox groupBox1;
        public MemoEdit SendInfo;
        public SplashScreenManager splashScreenManagerLogin;
        #region 工作变量
        /// <summary>
        /// 当前使用的ztoshopInfo对象
        /// </summary>
        public DrarelorShopInfo _shopSelect { get; set; }
        public string _sordersource { get; set; }
        ///<summary>
        ///寄件人地址信息
        ///</summary>
        public DrarelorShopAddressInfo shopAddressInfo { get; set; }
        public List<object> errorList { get; set; }
        #endregion
        /// <summary>
        /// The sender and event arguments are not used; the handler only ends the dialog.
        /// </summary>
        private void btnConfirm_Click(object c, EventArgs d)
        {
            // DialogResult is set before closing, so a caller that opened the form with ShowDialog
            // receives OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #region 打印方法
        /// <summary>
        /// Returns true only when all three inputs are present. It stops at the first missing one,
        /// shows a tooltip on that control and moves focus there, so only one prompt is shown per
        /// call.
        /// </summary>
        private bool CheckPrintInput()
        {
            bool result = false;
            #region 验证打印机
            // A null EditValue and one whose string form is empty both count as no printer chosen.
            // A value made of spaces passes this check.
            if (cmbPrinter.EditValue == null || cmbPrinter.EditValue.ToString() == "")
            {
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(
                     cmbPrinter,
                     "请选择打印机");
                cmbPrinter.Focus();
                return result;
            }
            #endregion
            #region 验证打印模板
            // The template uses the same null-or-empty rule, and it is checked only after a
            // printer has been chosen.
            if (cmbTemplate.EditValue == null || cmbTemplate.EditValue.ToString() == "")
            {
                cmbTemplate.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(
                     cmbTemplate,
                     "请选择面单模板");
                return result;
            }
            #endregion
            #region 起始运单号
            // Only an empty text fails here. Text made of whitespace passes, and nothing checks
            // the format of the starting waybill number.
            if (string.IsNullOrEmpty(txtPrintStart.Text))
            {
                txtPrintStart.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(
                 txtPrintStart,
                 "请输入起始运单号");
                return result;
            }
            #endregion
            // Reached only after all three checks pass. For example, if a printer and template are
            // chosen and the text is "1001", the method returns true.
            result = true;
            return result;
        }
        #endregion
    }
}
