/*
 * A collapsible order-detail panel made from DevExpress tabs, labels, text and memo editors, a
 * picture and a grid. The caption of btnExpand is the only record of whether the panel is open.
 * The click handler, Hide and Show each read that text, set a new caption and height, and then
 * raise CurrentAutoSize so the host can lay itself out again. The event's sender is the string
 * "Hide" or "Show" and its arguments are null, so handlers must read the sender as a string.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.UserControl
{
    public partial class OrderDetailOnlyDisplay : XtraUserControl
    {
        #region 变量定义

        /// <summary>
        /// Backing field for OrderData, which the property reads and writes directly with no copy
        /// or validation.
        /// </summary>
        private DrarelorNewOrderPrintBillEntity m_OrderData;

        private System.ComponentModel.IContainer components = null;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private XtraTabPage xtraTabPage3;
        private XtraTabControl xtraTabControl1;
        private PanelControl panelControl1;
        private SimpleButton btnExpand;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private LabelControl labelControl8;
        private LabelControl labelControl9;
        private LabelControl labelControl10;
        private LabelControl labelControl11;
        private LabelControl labelControl12;
        private LabelControl labelControl13;
        private LabelControl labelControl14;
        private LabelControl labelControl15;
        private LabelControl labelControl16;
        private LabelControl labelControl17;
        private LabelControl labelControl18;
        private LabelControl labelControl19;
        private LabelControl labelControl20;
        private LabelControl labelControl21;
        private System.Windows.Forms.Label label1;
        private LabelControl labelControl22;
        private LabelControl labelControl23;
        private LabelControl labelControl24;
        private LabelControl labelControl25;
        private LabelControl labelControl26;
        private LabelControl labelControl27;
        private LabelControl labelControl28;
        private System.Windows.Forms.Label label2;
        private LabelControl labelControl29;
        private LabelControl labelControl30;
        private PictureEdit pictureEdit1;
        private System.Windows.Forms.Label label3;
        private GridControl gridControl1;
        private GridView gridView1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TextEdit textEdit1;
        private TextEdit textEdit2;
        private TextEdit textEdit3;
        private TextEdit textEdit4;
        private TextEdit textEdit5;
        private TextEdit textEdit6;
        private TextEdit textEdit7;
        private TextEdit textEdit8;
        private TextEdit textEdit9;
        private TextEdit textEdit10;
        private TextEdit textEdit11;
        private TextEdit textEdit12;
        private TextEdit textEdit13;
        private TextEdit textEdit14;
        private TextEdit textEdit15;
        private TextEdit textEdit16;
        private TextEdit textEdit17;
        private TextEdit textEdit18;
        private TextEdit textEdit19;
        private TextEdit textEdit20;
        private TextEdit textEdit21;
        private TextEdit textEdit22;
        private TextEdit textEdit23;
        private TextEdit textEdit24;
        private TextEdit textEdit25;
        private TextEdit textEdit26;
        private TextEdit textEdit27;
        private TextEdit textEdit28;
        private System.Windows.Forms.Label label4;
        private MemoEdit memoEdit1;
        private MemoEdit memoEdit2;
        private MemoEdit memoEdit3;
        private MemoEdit memoEdit4;
        private TextEdit textEdit29;

        #endregion

        #region 属性定义

        /// <summary>
        /// 外部传入的订单数据
        /// </summary>
        public DrarelorNewOrderPrintBillEntity OrderData
        {
            get { return m_OrderData; }
            set { m_OrderData = value; }
        }

        #endregion

        #region 原有逻辑

        public OrderDetailOnlyDisplay()
        {
            // This must run before any method that touches btnExpand, because the handler, Hide
            // and Show all read its Text and would throw on a null button.
            InitializeComponent();
        }

        #endregion

        #region 自定义事件

        /// <summary>  
        /// 自定义事件 自动变化大小事件
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("自定义事件 自动变化大小事件")]
        public event EventHandler CurrentAutoSize;

        /// <summary>
        /// Toggles between the collapsed 27-pixel strip and the 200-pixel open view. The caption
        /// compared on the next line decides the direction, so changing a caption string without
        /// updating every comparison in this class breaks the toggle.
        /// </summary>
        private void btnExpand_Click(object sender, EventArgs e)
        {
            if (btnExpand.Text.Equals("显示↑↑"))
            {
                btnExpand.Text = "收起 ↓↓";
                this.Height = 200;
                if (CurrentAutoSize != null)
                {
                    // Opening the panel raises the event with sender "Hide", and collapsing it
                    // raises "Show". Subscribers receive these strings rather than the new height.
                    CurrentAutoSize("Hide", null);
                }
            }
            else
            {
                btnExpand.Text = "显示↑↑";
                // The collapsed height is 27, the same value Hide uses, so both collapse paths end
                // at the same size.
                this.Height = 27;
                if (CurrentAutoSize != null)
                {
                    CurrentAutoSize("Show", null);
                }
            }
        }

        /// <summary>
        /// 最小状态
        /// </summary>
        public void Hide()
        {
            // Acts only when the panel is not already collapsed, so repeated calls raise the event
            // once. Any caption other than "显示↑↑" counts as open. Because this method hides
            // Control.Hide by name, it changes height rather than visibility, and a call through a
            // Control reference reaches the inherited method instead.
            if (btnExpand.Text != "显示↑↑")
            {
                btnExpand.Text = "显示↑↑";

                this.Height = 27;

                if (CurrentAutoSize != null)
                {
                    CurrentAutoSize("Show", null);
                }
            }
        }

        /// <summary>
        /// 最大状态
        /// </summary>
        public void Show()
        {
            // Mirrors Hide: it skips the work when the caption already reads "收起 ↓↓", and like
            // Hide it shadows the inherited Control.Show.
            if (btnExpand.Text != "收起 ↓↓")
            {
                btnExpand.Text = "收起 ↓↓";

                // The open height here is 202, while the click handler uses 200, so the final size
                // depends on which path opened the panel.
                Height = 202;

                if (CurrentAutoSize != null)
                {
                    // Raises "Hide" on opening, which matches the click handler's opening branch.
                    CurrentAutoSize("Hide", null);
                }
            }
        }


        #endregion
    }
}
