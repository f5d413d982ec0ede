/*
 * Part of an order-print form: it sets a default query date range and loads the shop choices,
 * moves the query controls into one panel in mini mode, and builds a lookup of electronic waybill
 * templates. LoadElectronicTemplates reads each express entry from expressManager and asks
 * templateManager for that express's templates. It keeps only those whose layer is "电子面单" and
 * whose status is "有效", and files each one in tempslist. _isMini is static, so a call to
 * GetMiniModle sets the mode seen by every instance of this form, not just the one it was called
 * on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Drawing.Printing;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Manager;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using DotNet.Utilities;
using System.Data.OleDb;
using grproLib;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraExport.Helpers;
using DevExpress.XtraPrinting;
using System.Collections.Concurrent;
using DRARELOR.KDGJBSModel.CS;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewOnlineOrderPrintData : BaseForm
    {
        public DrarelorShopInfo ztoshopinfo;

        //查询参数
        protected IDbDataParameter[] dbParameters;

        //电子面单模板
        private Dictionary<string, string> tempslist = new Dictionary<string, string>();
        private string _getshopid;

        public DrarelorShopInfo _shopSelect { get; set; }

        public string _sordersource { get; set; }

        public string Ordercode;

        private readonly GridppReport report;

        public List<object> errorList
        {
            get;
            set;
        }

        private List<DrarelorNewOrderPrintBillEntity> printBillList;

        private readonly BaseExpressManager expressManager;
        private readonly BaseTemplateManager templateManager;

        //是否基于迷你模式在操作
        public static bool _isMini;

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

        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private GridView gridView1;
        private MemoEdit memoEdit1;
        private TextEdit textEdit1;
        private TextEdit textEdit2;
        private SimpleButton btnQuery;
        private PanelControl panelQuery;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private ComboBoxEdit comboBoxEdit1;
        private ComboBoxEdit cmbOrderState;
        private LabelControl labelControl7;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private LabelControl labelControl8;
        private CheckEdit checkEdit3;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private LabelControl labelControl9;
        private ComboBoxEdit comboBoxEdit2;
        private LabelControl labelControl10;
        private ComboBoxEdit comboBoxEdit3;

        protected void UpdateControlText()
        {
            // The start is midnight seven days back and the end is 23:59 today, so the range
            // covers eight calendar days counting today; the " HH:mm" suffix is added as fixed
            // text after the yyyy-MM-dd date.
            txtStartData.Text = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") + " 00:00";
            // AddDays(0) leaves the date as today, so only the fixed 23:59 suffix differs from the
            // start line's format.
            txtEndData.Text = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd") + " 23:59";
            // This fills the shop choices after the dates are set.
            GetDrarelorOrderInfos(cbmShop);
        }

        /// <summary>
        /// 订单打印 区分迷你单
        /// </summary>
        /// <param name="isMini"></param>
        public void GetMiniModle(bool isMini)
        {
            // The flag is stored before the branch, so passing false still records non-mini mode
            // even though the layout below is left as it is.
            _isMini = isMini;
            // Only the true case rearranges controls; nothing here moves them back if a later call
            // passes false.
            if (isMini)
            {
                btnQuery.Text = "查询";
                // Adding a control to panelQuery.Controls removes it from its previous parent, so
                // these controls leave their old container and gather in this panel.
                panelQuery.Controls.Add(labelControl8);
                panelQuery.Controls.Add(cbmPrintState);
                panelQuery.Controls.Add(labelControl5);
                panelQuery.Controls.Add(comboBoxEdit3);
                panelQuery.Controls.Add(labelControl6);
                panelQuery.Controls.Add(comboBoxEdit1);
                panelQuery.Controls.Add(btnQuery);
                // These coordinates are relative to panelQuery, so they only hold once the
                // controls above have been added to it; moving these lines before the Add calls
                // would place them against the old parent.
                labelControl8.Location = new Point(436, 82);
                cbmPrintState.Location = new Point(492, 76);
                labelControl5.Location = new Point(612, 78);
                comboBoxEdit3.Location = new Point(670, 75);
                labelControl6.Location = new Point(458, 97);
                comboBoxEdit1.Location = new Point(528, 91);
                btnQuery.Location = new Point(696, 86);
                // The orderDetail1 reference is replaced with a new instance built with argument
                // 0; any earlier instance is no longer reachable through this field.
                orderDetail1 = new CommonModule.UserControl.OrderDetail(0);
            }
        }

        //加载模板电子面单信息
        private void LoadElectronicTemplates()
        {
            List<BaseExpressEntity> expressList = expressManager.GetList<BaseExpressEntity>(0, null);
            if (System.Linq.Enumerable.Any<BaseExpressEntity>(expressList))
            {
                expressList.ForEach(delegate(BaseExpressEntity c)
                {
                    // The templates are fetched per express by filtering on its Id, so each
                    // express costs a separate templateManager call.
                    List<BaseTemplateEntity> templates = templateManager.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, c.Id), 0, null);
                    // Both checks match exact text, so a template whose layer or status differs in
                    // any character is left out of tempslist.
                    templates = templates.FindAll((BaseTemplateEntity f) => f.Layer.Equals("电子面单") && f.Status.Equals("有效"));
                    if (Enumerable.Any<BaseTemplateEntity>(templates))
                    {
                        templates.ForEach(delegate(BaseTemplateEntity f)
                        {
                            // As an example, express Name "A", ShortName "a" and Id 5 with
                            // template Name "T" and FilePath "p.grf" give key "A-T" and value
                            // "a|p.grf|5". Dictionary.Add throws on a key that is already present,
                            // so a second run of this method on the same form, or two kept
                            // templates that produce the same key, raises an ArgumentException.
                            tempslist.Add(c.Name + "-" + f.Name, c.ShortName + "|" + f.FilePath + "|" + c.Id);
                        });
                    }
                });
            }
        }
    }
}
