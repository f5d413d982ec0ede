using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using System.Drawing;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 上传提示
    /// </summary>
    public partial class FrmMessageBoxEnterBill : BaseForm
    {
        public FrmMessageBoxEnterBill()
        {
            PrepareForm(this);
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region 初始化标题
        /// <summary>
        /// 初始化标题
        /// </summary>
        public void frmTitleValues(int Count, decimal goodsPayMentTotal, decimal toPayMentTotal, int BillCount)
        {
            this.Width = 733;
            Height = 287;
            lbOne.Text = string.Format("优鲜送数量总和：{0}单", Count);
            lbTwo.Text = string.Format("代收金额总和：￥{0}元，到付金额总和：￥{1}元", goodsPayMentTotal, toPayMentTotal);
            lbThree.Text = string.Format("请认真核对数据，确定上传本地：{0}条运单数据到服务器吗？", BillCount);

            if (Count > 0)
                lbOne.ForeColor = System.Drawing.Color.Red;
            else
                lbOne.ForeColor = System.Drawing.Color.Black;

            if (goodsPayMentTotal > decimal.Zero || toPayMentTotal > decimal.Zero)
                lbTwo.ForeColor = System.Drawing.Color.Red;
            else
                lbTwo.ForeColor = System.Drawing.Color.Black;

            lbThree.ForeColor = System.Drawing.Color.Red;
        }
        #endregion

        #region 确定事件
        /// <summary>
        /// 确定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region 否认事件
        /// <summary>
        /// 否认事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }
        #endregion
    }
}
