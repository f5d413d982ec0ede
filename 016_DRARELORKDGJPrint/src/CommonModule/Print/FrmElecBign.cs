/*
 * Lets the user pick a sender for a batch of print orders, then requests electronic waybill data
 * for them through ElecBillHelper. The caller fills orderList, _shopSelect and _sordersource
 * before showing the form. Choosing a sender in cbtSendInfo loads shopAddressInfo and shows it as
 * an underscore-joined summary. Clicking OK validates the input, rejects batches with repeated
 * TIDs, copies sender or branch fields onto every order according to the sender's SingleSource,
 * and hands the batch to a helper together with the progress bar and FrmElecBignAction. That
 * callback stores the returned list in orderList and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
	public partial class FrmElecBign : BaseForm
	{

		#region 订单集合
		/// <summary>
		/// 获取的订单列表
		/// </summary>
		public List<DrarelorNewOrderPrintBillEntity> orderList;
		#endregion

		#region 店铺信息

		/// <summary>
		/// Backing field for _shopSelect; the SingleSource "2" path in btnOK_Click reads its
		/// ShopId, and both helpers receive it.
		/// </summary>
		DrarelorShopInfo m__shopSelect;
		/// <summary>
		/// 获取或设置选中的店铺信息
		/// </summary>
		public DrarelorShopInfo _shopSelect {
			get { return m__shopSelect; }
			set { m__shopSelect = value; }
		}
		#endregion

		#region 来源类型

		/// <summary>
		/// Not read by this form itself; it is only passed through to both ElecBillHelper calls.
		/// </summary>
		string m__sordersource;
		/// <summary>
		/// 获取或设置单据来源
		/// </summary>
		public string _sordersource {
			get { return m__sordersource; }
			set { m__sordersource = value; }
		}
		#endregion

		#region ShopAddressInfo发货人信息

		/// <summary>
		/// Overwritten whenever a sender is selected and again when OK is clicked, so the helpers
		/// get the current selection.
		/// </summary>
		DrarelorShopAddressInfo m_shopAddressInfo;

		/// <summary>
		/// 获取或设置发货人地址信息
		/// </summary>
		public DrarelorShopAddressInfo shopAddressInfo {
			get { return m_shopAddressInfo; }
			set { m_shopAddressInfo = value; }
		}
		#endregion

		#region 获取错误信息集合

		List<object> m_errorlist;

		/// <summary>
		/// 获取或设置获取错误信息集合
		/// </summary>
		public List<object> errorList {
			get { return m_errorlist; }
			set { m_errorlist = value; }
		}
		#endregion

		#region 取消之前判断是否订单执行
		/// <summary>
		/// Handle the Click event of the btnCancle control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnCancle_Click(object sender, EventArgs e)
		{
			// Confirming closes with DialogResult.OK, the same result FrmElecBignAction sets after
			// a successful run.
			if (DialogResult.OK != XtraMessageBox.Show(string.Format("是否取消，如果正在获取运单号，请勿关闭？"), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)) { return; }
			DialogResult = DialogResult.OK;
			Close();
		}
		#endregion

		#region 单击获取分单结果之前做相应的处理
		/// <summary>
		/// Handles the Click event of the btnOK control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Disabled to block repeat clicks while a request runs; the rejection branches below
			// re-enable it before returning.
			btnOK.Enabled = false;
			// The carrier box is disabled and lists only "DRARELOR", so an empty selection falls
			// back to that value.
			if (this.comboBoxEdit1.SelectedItem == null || this.comboBoxEdit1.SelectedItem == "") {
				comboBoxEdit1.SelectedItem = "DRARELOR";
			}

			if (this.cbtSendInfo.SelectedItem == null || this.cbtSendInfo.SelectedItem == "") {
				btnOK.Enabled = true;
				XtraMessageBox.Show("请选择发货人信息,若无发货人信息,请先前往【个人中心】-【发货人信息】中维护", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			if (orderList == null || orderList.Count == 0) { btnOK.Enabled = true; XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return; }

			shopAddressInfo = GetSelecSendInfo(cbtSendInfo);
			if (shopAddressInfo == null) { return; }

			try {
				string message = "";
				int count = 0;
				// Groups orders by TID and keeps groups with more than one entry. For example,
				// TIDs A, A, B give one group of two, so count is 2 and both A rows are listed.
				// Entries with an empty or null TID are grouped but not counted, so they never
				// block the batch.
				List<IGrouping<string, DrarelorNewOrderPrintBillEntity>> groupByTotel = ((from c in orderList
																					 group c by c.TID into g
																					 where g.Count() > 1
																					 select g)).ToList();

				if (groupByTotel.Any()) {

					foreach (var item in groupByTotel) {

						foreach (var billEntity in item) {
							if (!string.IsNullOrEmpty(billEntity.TID)) {
								count++;
								message = message + "姓名：" + billEntity.REC_MAN + "  -- 订单号：" + billEntity.TID + Environment.NewLine;
							}
						}

					}
				}
				if (count > 0) {
					btnOK.Enabled = true;
					XtraMessageBox.Show(string.Format("存在{0}个相同的订单号，明细如下:" + Environment.NewLine, count) + message, AppMessage.MSG0000);
					return;
				}
				// The progress bar spans one step per order; the helper receives prbMessage to
				// advance it.
				prbMessage.Maximum = orderList.Count();
				prbMessage.Value = 0;
				if (comboBoxEdit1.SelectedItem.ToString() == "DRARELOR") {

					// SingleSource "0" or "1" uses the offline waybill settings from
					// GetNewTBElectronicInfo; "2" uses the shop's online settings below. Any other
					// value falls through and does nothing, leaving the button disabled.
					if (shopAddressInfo.SingleSource == "0" || shopAddressInfo.SingleSource == "1") {
						// A null result means no offline waybill settings exist, so the batch is
						// refused.
						var userInfo = GetNewTBElectronicInfo(comboBoxEdit1.SelectedItem.ToString());
						if (userInfo == null) {
							btnOK.Enabled = true;
							XtraMessageBox.Show("请先维护【基础设置】-【电子面单设置】中设置线下电子面单信息,然后才能打印哦！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
						if (shopAddressInfo.SingleSource == "2" && orderList.FirstOrDefault().BUSINESSTYPE == "2") {
							btnOK.Enabled = true;
							XtraMessageBox.Show("散客订单只能使用线下电子面单,不可以使用线上淘宝面单哦【基础设置】-【发件人地址维护】中设置线下电子面单,然后才能打印哦！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}


						//生成订单统一的发货人信息
						foreach (var item in orderList) {

							// The first order's BUSINESSTYPE decides for every order. With "1",
							// the full sender address is copied in, and SEND_ADDRESS joins town
							// and street with no separator. Otherwise only the site name and code
							// are overwritten.
							var isSanke = orderList.FirstOrDefault().BUSINESSTYPE == "1";
							if (isSanke) {
								item.SEND_ADDRESS = shopAddressInfo.SenderTown + shopAddressInfo.SenderAddr;
								item.SEND_CITY = shopAddressInfo.SenderCity;
								item.SEND_COUNTY = shopAddressInfo.SenderCountry;
								item.SEND_MAN = shopAddressInfo.SenderName;
								item.SEND_PHONE = shopAddressInfo.SenderPhone;
								item.SEND_PROVINCE = shopAddressInfo.SenderProvince;
								item.SEND_COMPANY = shopAddressInfo.SenderCompany;
							}
							item.SEND_SITENAME = userInfo.SiteName;
							item.SEND_SITECODE = userInfo.SiteCode;
						}

						// The request runs on a thread-pool task. The continuation handles only
						// faults, marshalling back to the UI thread with BeginInvoke to re-enable
						// OK and report the base exception. On success the button stays disabled
						// until FrmElecBignAction closes the form.
						Task.Factory.StartNew(() => ElecBillHelper.DRARELORElecBillBy(orderList, userInfo, this.prbMessage, FrmElecBignAction, this, shopAddressInfo, _shopSelect, _sordersource)).ContinueWith(t => {
							if (t.IsFaulted) {
								this.BeginInvoke(new Action(() => {
									btnOK.Enabled = true;
									ProcessException(t.Exception.GetBaseException());
								}));
							}
						});
					} else if (shopAddressInfo.SingleSource == "2") {
						if (orderList.FirstOrDefault().BUSINESSTYPE == "2") {
							btnOK.Enabled = true;
							XtraMessageBox.Show("散客订单只能使用线下电子面单,不可以使用线上淘宝面单哦【基础设置】-【发件人地址维护】中设置线下电子面单,然后才能打印哦！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
						// Needs _shopSelect to be set. A null here throws, which the catch below
						// routes to ProcessException.
						DrarelorShopInfo shopinfo = ShopInfos.FirstOrDefault(c => c.ShopId == _shopSelect.ShopId);
						if (shopinfo == null) {
							btnOK.Enabled = true;
							XtraMessageBox.Show("获取店铺信息出错,请重新尝试！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
						//生成订单统一的发货人信息
						foreach (var item in orderList) {
							// On this path, the site name and code come from the sender's branch
							// fields rather than from offline waybill settings.
							item.SEND_ADDRESS = shopAddressInfo.SenderTown + shopAddressInfo.SenderAddr;
							item.SEND_CITY = shopAddressInfo.SenderCity;
							item.SEND_COUNTY = shopAddressInfo.SenderCountry;
							item.SEND_MAN = shopAddressInfo.SenderName;
							item.SEND_PHONE = shopAddressInfo.SenderPhone;
							item.SEND_PROVINCE = shopAddressInfo.SenderProvince;
							item.SEND_SITENAME = shopAddressInfo.BranchName;
							item.SEND_SITECODE = shopAddressInfo.BranchCode;
						}
						// Unlike the "DRARELOR" branch, this call runs on the UI thread and blocks
						// it until the helper returns.
						ElecBillHelper.ZTOTBElecBillBy(orderList, shopinfo, comboBoxEdit1.SelectedItem.ToString(), prbMessage, FrmElecBignAction, this, shopAddressInfo, _shopSelect, _sordersource);
					}
				}
			} catch (Exception ex) {
				// Catches only exceptions thrown synchronously on the UI thread, including from
				// ZTOTBElecBillBy. Faults in the background task are handled by the continuation
				// above.
				ProcessException(ex);
			}
		}
		#endregion
		/// <summary>
		/// 接收处理后的订单并关闭窗体
		/// </summary>
		/// <param name="outList"></param>
		/// <param name="form"></param>
		public void FrmElecBignAction(List<DrarelorNewOrderPrintBillEntity> outList, Form form)
		{
			// A null list leaves orderList and the form untouched. An empty list replaces
			// orderList but keeps the form open.
			if (outList == null) {
				return;
			}
			orderList = outList;
			if (orderList.Count > 0) {
				// Uses form.BeginInvoke because the callback may arrive from the worker task, and
				// closing must happen on the form's UI thread.
				form.BeginInvoke(new Action(() => {
					form.DialogResult = DialogResult.OK;
					form.Close();
				}));
			}

		}

		private void cbtSendInfo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Joins each non-null field with "_". For example, name N, null mobile, phone P and
			// province R give "N_P_R". Empty strings are still appended, producing doubled
			// underscores.
			string sendText = string.Empty;
			// A null result leaves the previous summary text unchanged.
			shopAddressInfo = GetSelecSendInfo(cbtSendInfo);
			if (shopAddressInfo == null)
				return;
			sendText = shopAddressInfo.SenderName;
			if (shopAddressInfo.SenderMobilePhone != null)
				sendText = sendText + "_" + shopAddressInfo.SenderMobilePhone;
			if (shopAddressInfo.SenderPhone != null)
				sendText = sendText + "_" + shopAddressInfo.SenderPhone;
			if (shopAddressInfo.SenderProvince != null)
				sendText = sendText + "_" + shopAddressInfo.SenderProvince;
			if (shopAddressInfo.SenderCity != null)
				sendText = sendText + "_" + shopAddressInfo.SenderCity;
			if (shopAddressInfo.SenderCountry != null)
				sendText = sendText + "_" + shopAddressInfo.SenderCountry;
			if (shopAddressInfo.SenderTown != null)
				sendText = sendText + "_" + shopAddressInfo.SenderTown;
			if (shopAddressInfo.SenderAddr != null)
				sendText = sendText + "_" + shopAddressInfo.SenderAddr;
			if (shopAddressInfo.SenderZipCode != null)
				sendText = sendText + "_" + shopAddressInfo.SenderZipCode;
			if (!string.IsNullOrEmpty(sendText))
				SendInfo.Text = sendText;
			else
				SendInfo.Text = "";
		}

		#region 释放资源
		/// <summary>
		/// 清除正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region 控件初始化
		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmElecBign));
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.SendInfo = new DevExpress.XtraEditors.MemoEdit();
			this.lblRetail = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.cbtSendInfo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.prbMessage = new System.Windows.Forms.ProgressBar();
			this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnCancle = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.lblOrdinary = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SendInfo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbtSendInfo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.groupBox1);
			this.groupControl1.Controls.Add(this.lblRetail);
			this.groupControl1.Controls.Add(this.labelControl4);
			this.groupControl1.Controls.Add(this.cbtSendInfo);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.prbMessage);
			this.groupControl1.Controls.Add(this.comboBoxEdit1);
			this.groupControl1.Controls.Add(this.btnCancle);
			this.groupControl1.Controls.Add(this.btnOK);
			this.groupControl1.Controls.Add(this.lblOrdinary);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl1.Location = new System.Drawing.Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(430, 318);
			this.groupControl1.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.SendInfo);
			this.groupBox1.Location = new System.Drawing.Point(37, 123);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(349, 88);
			this.groupBox1.TabIndex = 73;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "发货人信息：";
			// 
			// SendInfo
			// 
			this.SendInfo.Enabled = false;
			this.SendInfo.Location = new System.Drawing.Point(12, 16);
			this.SendInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.SendInfo.Name = "SendInfo";
			this.SendInfo.Size = new System.Drawing.Size(318, 61);
			this.SendInfo.TabIndex = 19;
			// 
			// lblRetail
			// 
			this.lblRetail.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRetail.Appearance.ForeColor = System.Drawing.Color.Red;
			this.lblRetail.Location = new System.Drawing.Point(23, 94);
			this.lblRetail.Name = "lblRetail";
			this.lblRetail.Size = new System.Drawing.Size(380, 38);
			this.lblRetail.TabIndex = 67;
			this.lblRetail.Text = "注:根据您选择的物流公司和每个订单的发件人/收件人\r\n信息获取大头笔";
			this.lblRetail.Visible = false;
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(34, 114);
			this.labelControl4.Name = "lblSendaddressInfo";
			this.labelControl4.Size = new System.Drawing.Size(0, 14);
			this.labelControl4.TabIndex = 66;
			// 
			// cbtSendInfo
			// 
			this.cbtSendInfo.EditValue = "";
			this.cbtSendInfo.Location = new System.Drawing.Point(132, 78);
			this.cbtSendInfo.Name = "cbtSendInfo";
			this.cbtSendInfo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbtSendInfo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.cbtSendInfo.Size = new System.Drawing.Size(194, 20);
			this.cbtSendInfo.TabIndex = 64;
			this.cbtSendInfo.SelectedIndexChanged += new System.EventHandler(this.cbtSendInfo_SelectedIndexChanged);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(50, 81);
			this.labelControl2.Name = "labelControl3";
			this.labelControl2.Size = new System.Drawing.Size(64, 14);
			this.labelControl2.TabIndex = 63;
			this.labelControl2.Text = "选择发货人:";
			// 
			// prbMessage
			// 
			this.prbMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.prbMessage.Location = new System.Drawing.Point(2, 288);
			this.prbMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.prbMessage.Name = "prbMessage";
			this.prbMessage.Size = new System.Drawing.Size(426, 28);
			this.prbMessage.TabIndex = 62;
			// 
			// comboBoxEdit1
			// 
			this.comboBoxEdit1.EditValue = "DRARELOR";
			this.comboBoxEdit1.Enabled = false;
			this.comboBoxEdit1.Location = new System.Drawing.Point(132, 35);
			this.comboBoxEdit1.Name = "comboBoxEdit1";
			this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
			"DRARELOR"});
			this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.comboBoxEdit1.Size = new System.Drawing.Size(194, 20);
			this.comboBoxEdit1.TabIndex = 5;
			// 
			// btnCancle
			// 
			this.btnCancle.Location = new System.Drawing.Point(219, 261);
			this.btnCancle.Name = "simpleButton2";
			this.btnCancle.Size = new System.Drawing.Size(75, 23);
			this.btnCancle.TabIndex = 4;
			this.btnCancle.Text = "取消";
			this.btnCancle.ToolTipTitle = "取消分单";
			this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(97, 261);
			this.btnOK.Name = "simpleButton1";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "确定";
			this.btnOK.ToolTipTitle = "点击确定之后,将按着数量生成跟原订单信息相同的订单";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblOrdinary
			// 
			this.lblOrdinary.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOrdinary.Appearance.ForeColor = System.Drawing.Color.Red;
			this.lblOrdinary.Location = new System.Drawing.Point(34, 217);
			this.lblOrdinary.Name = "lblOrdinary";
			this.lblOrdinary.Size = new System.Drawing.Size(390, 38);
			this.lblOrdinary.TabIndex = 2;
			this.lblOrdinary.Text = "注:根据您选择的发货人信息和对应物流公司获取运单号\r\n和大头笔，如果打印大面单，请直接打印";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(38, 38);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(76, 14);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "选择物流公司:";
			// 
			// FrmElecBign
			// 
			this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(430, 318);
			this.Controls.Add(this.groupControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmElecBign";
			this.Text = "获取运单号和大头笔";
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SendInfo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbtSendInfo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Remains null in the code shown, so Dispose skips it and only calls the base class.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SimpleButton btnCancle;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.LabelControl lblOrdinary;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
		private System.Windows.Forms.ProgressBar prbMessage;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.ComboBoxEdit cbtSendInfo;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl lblRetail;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Public, unlike the other controls, so code outside the form can read the sender summary.
		/// </summary>
		public DevExpress.XtraEditors.MemoEdit SendInfo;
	}
}
