/*
 * A collapsible order-detail panel. It holds one print-bill order, an area manager built on the
 * shared database helper, a print flag and a string callback set by the host. It switches between
 * an expanded height and a 27-pixel strip. The show/hide button's caption is the only record of
 * which state the panel is in, so the click handler, Hide and Show all read that text first. Each
 * then changes the height, enables or disables the save button and raises CurrentAutoSize so the
 * container can relayout. Expanding raises the event with the sender "Hide", and collapsing raises
 * it with "Show".
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTab;
using DotNet.Business;
using DotNet.Utilities;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Utilities.Helper;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

namespace DRARELOR.KDGJPrint.CommonModule.UserControl
{
    /// <summary>
    /// 单票基本信息
    /// </summary>
    public partial class OrderDetail : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Reached through OrderData, which stores and returns the reference without checking it,
        /// so null is accepted.
        /// </summary>
        private DrarelorNewOrderPrintBillEntity _orderData;//订单数据
        //基础资料管理对象
        public BaseAreaManager areaManager;
        /// <summary>
        /// Backing value for isPrint; the constructor sets it, and it is 0 when no argument is
        /// passed.
        /// </summary>
        private int _isPrint;
        /// <summary>
        /// Host-assigned delegate that takes a string; it stays null unless the host sets it.
        /// </summary>
        public DevExpress.Utils.Action1<string> searchDataMain;//查询订单数据，显示主界面

        private System.ComponentModel.IContainer components = null;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private XtraTabPage xtraTabPage3;
        private XtraTabControl xtraTabControl1;
        private PanelControl panelControl1;
        private SimpleButton btoSave;
        private SimpleButton btoShowOrHide;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit textEdit1;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private LabelControl labelControl8;
        private LabelControl labelControl9;
        private LabelControl labelControl10;
        private LabelControl labelControl11;
        private TextEdit textEdit2;
        private LabelControl labelControl12;
        private TextEdit textEdit3;
        private TextEdit textEdit4;
        private LabelControl labelControl13;
        private LabelControl labelControl14;
        private Label label1;
        private LabelControl labelControl15;
        private TextEdit textEdit5;
        private LabelControl labelControl16;
        private LabelControl labelControl17;
        private TextEdit textEdit6;
        private TextBox textBox1;
        private LabelControl labelControl18;
        private LabelControl labelControl19;
        private LabelControl labelControl20;
        private LabelControl labelControl21;
        private Label label2;
        private TextEdit textEdit7;
        private LabelControl labelControl22;
        private LabelControl labelControl23;
        private TextEdit textEdit8;
        private ComboBoxEdit comboBoxEdit1;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private TextEdit textEdit9;
        private ComboBox comboBox3;
        private TextEdit textEdit10;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private ComboBox comboBox6;
        private TextEdit textEdit11;
        private TextEdit textEdit12;
        private PictureEdit pictureEdit1;
        private GridControl gridControl1;
        private GridView gridView1;
        private MemoEdit memoEdit1;
        private MemoEdit memoEdit2;
        private LabelControl labelControl24;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private LabelControl labelControl25;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;


        /// <summary>
        /// 订单数据
        /// </summary>
        public DrarelorNewOrderPrintBillEntity OrderData
        {
            get
            {
                return _orderData;
            }
            set
            {
                _orderData = value;
            }
        }

        /// <summary>
        /// 是否显示打印页面
        /// </summary>
        public int isPrint
        {
            get
            {
                return _isPrint;
            }
            set
            {
                _isPrint = value;
            }
        }

        /// <summary>
        /// The area manager and print flag are set before InitializeComponent runs. The parameter
        /// shadows the field of the same name, so the assignment goes through the isPrint property.
        /// </summary>
        public OrderDetail(int _isPrint = 0)
        {
            areaManager = new BaseAreaManager(DBConHelper.DbHelper);
            isPrint = _isPrint;
            InitializeComponent();
        }

        #region 自定义事件 自动变化大小事件
        /// <summary>
        /// Raised with a plain string as sender and null EventArgs, so subscribers must read the
        /// sender to learn the new state. Every raise checks for null first, so a control with no
        /// subscribers does not throw.
        /// </summary>
        [Description("自定义事件 自动变化大小事件")]
        [Browsable(true)]//在方法属性窗体中可见
        public event EventHandler CurrentAutoSize;
        #endregion


        /// <summary>
        /// Any caption other than the collapsed one counts as expanded, so an unrecognised caption
        /// makes a click collapse the panel.
        /// </summary>
        private void btoShowOrHide_Click(object sender, EventArgs e)
        {
            bool isShowCollect = ("显示↑↑" == btoShowOrHide.Text);
            if (isShowCollect)
            {
                btoShowOrHide.Text = "收起 ↓↓";
                btoSave.Enabled = true;
                // The expanded height here is 200, while Show uses 202.
                this.Height = 200;
                if (CurrentAutoSize != null)
                {
                    CurrentAutoSize("Hide", null);
                }
            }
            else
            {
                btoShowOrHide.Text = "显示↑↑";
                btoSave.Enabled = false;
                this.Height = 27;
                if (CurrentAutoSize != null)
                {
                    CurrentAutoSize("Show", null);
                }
            }
        }

        /// <summary>
        /// Hides Control.Hide when called through an OrderDetail reference: the control stays
        /// visible and only shrinks to 27 pixels with saving disabled. Calling it while already
        /// collapsed does nothing and raises no event.
        /// </summary>
        public void Hide()
        {
            bool isShowCollect = "显示↑↑" == btoShowOrHide.Text.ToString();
            if (!isShowCollect)
            {
                btoShowOrHide.Text = "显示↑↑";
                btoSave.Enabled = false;
                this.Height = 27;
                if (CurrentAutoSize != null)
                {
                    CurrentAutoSize("Show", null);
                }
            }
        }

        /// <summary>
        /// Hides Control.Show when called through an OrderDetail reference: it expands to 202
        /// pixels and enables saving. It does nothing when the caption already reads as expanded.
        /// Unlike the click handler, it treats any caption other than the expanded one as
        /// collapsed.
        /// </summary>
        public void Show()
        {
            bool isShowExpand = "收起 ↓↓" == btoShowOrHide.Text.ToString();
            if (!isShowExpand)
            {
                btoShowOrHide.Text = "收起 ↓↓";
                btoSave.Enabled = true;
                this.Height = 202;
                if (CurrentAutoSize != null)
                {
                    CurrentAutoSize("Hide", null);
                }
            }
        }
    }
}
