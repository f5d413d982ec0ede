using CxFlatUI;
using CxFlatUI.Controls;
using NewLife;
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client.ScanForm
{
    /// <summary>
    /// The plain scan screen behind the menu entries whose screens the files name but do not hold
    /// (FrmScanComeNew, FrmScanCenterSend …): a bill code is checked against the rules, listed, stored and queued
    /// for upload under the screen's scan kinds, as the sibling screens do; weighing screens take a weight,
    /// dispatch screens a courier.
    /// </summary>
    public class MenuScanForm : BaseScanForm
    {
        /// <summary>The scan kinds each code is queued under, in order.</summary>
        protected ScanKinds[] Kinds = new ScanKinds[0];
        /// <summary>The screen takes a weight (称重).</summary>
        protected bool Weighing;
        /// <summary>The screen needs a courier (派件).</summary>
        protected bool WithCourier;

        private DateTime OpenTime;

        public MenuScanForm() { InitializeComponent(); }

        public MenuScanForm(IScanService scan, bool weighing, bool withCourier, params ScanKinds[] kinds) : base(scan)
        {
            Weighing = weighing;
            WithCourier = withCourier;
            Kinds = kinds;
            InitializeComponent();
            Load += (s, e) =>
            {
                OpenTime = GlobalCfg.GetSystemCurrentDate();
                ScanService.ShowErrorMsg(lblMessage);
                (WithCourier ? (Control)tbxDispMan : txtCode).Focus();
            };
        }

        public override bool Cus_Closing()
        {
            var billCount = DataService.Ready + DataService.Fail;
            return billCount <= 0 || MessageBox.Show(string.Format("页面存在{0}个单据信息上传失败，单据信息将不会被保存，确定关闭窗口？", billCount), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No;
        }

        private void tbxDispMan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 13) return;
            e.Handled = true;
            var name = tbxDispMan.Text?.Trim() ?? "";
            tbxDispMan.Tag = null;
            if (name.IsNullOrEmpty()) return;
            var user = BisManService.GetUserWithFlow_NoArrearage(Basic, name, Kinds.Last());
            if (user == null || user.ResType == ResTypeEnum.Unknown || user.ResType == ResTypeEnum.DEVICEACCOUNT || user.ResType == ResTypeEnum.R404 || user.Code.IsNullOrEmpty())
            {
                MBOX.ShowForBasicData("系统响应：" + (user?.Msg ?? "您输入的快递员编码/手机号无效，请重试"), "提示", false);
                tbxDispMan.Text = "";
                return;
            }
            tbxDispMan.Text = user.Name;
            tbxDispMan.Tag = Tuple.Create(user.Code, user.Name);
            txtCode.Focus();
        }

        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputTBXHelper.Rule1(e.KeyChar)) { e.Handled = !char.IsControl(e.KeyChar); return; }
            if (StringHelper.IsNullOrEmpty(txtCode.Text) || _KeyPressStart.Year < 2000) _KeyPressStart = DateTime.Now;
            if (e.KeyChar != 13) return;
            e.Handled = true;
            try
            {
                BuildModel(new BillModel { Source = FrmCheck.DefaultPhysicalKeyboardFlag });
                txtCode.Clear();
            }
            catch (Exception ex)
            {
                XTrace.WriteLine(txtCode.Text + "报错" + ex.Message);
                if (!(ex is ControlException err) || err.ShowMsgBox)
                    MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtCode.SelectAll();
                txtCode.Focus();
            }
        }

        protected override BillView OnBuildModel(BillModel model)
        {
            var code = model.Code?.Trim();
            if (code.IsNullOrEmpty()) code = txtCode.Text?.Trim();
            if (code.IsNullOrWhiteSpace()) return null;
            code = InputTBXHelper.ReplaceUnsafeCharacter(code);

            var courier = tbxDispMan.Tag as Tuple<string, string>;
            if (WithCourier && (courier == null || tbxDispMan.Text.IsNullOrEmpty()))
                throw CreateError(model.Source, tbxDispMan, code, 503, "", "请选择派件员", true, true);

            var checkRulesRet = BaseDataUtil.CheckBillRules2(code, GlobalCfg.Regex);
            if (!checkRulesRet.Item1)
                throw CreateError(model.Source, txtCode, code, 500, "", "运单号「" + code + "」存在非法字符，请重新输入", true, false);
            if (!checkRulesRet.Item2)
                throw CreateError(model.Source, txtCode, code, 500, "", "运单号「" + code + "」不完整，请重新输入", true, true);
            if (BaseDataUtil.IsBagBillCode(code, GlobalCfg.Regex))
                throw CreateError(model.Source, txtCode, code, 500, "", "运单号「" + code + "」是包单单号，请重新输入", false, true);
            if (!CircleArr.CheckBill(OpenTime, Kinds[0], code).Success)
                throw CreateError(model.Source, txtCode, code, 500, "", "单号重复输入", false, true);

            var weight = Weighing ? GetWeightValue(txtWeight.Text, Setting2.MinWeight * 1000) : 0;
            BillView view = null;
            foreach (var kind in Kinds)
            {
                var bill = new BillModel
                {
                    Code = code,
                    Kind = kind,
                    Source = model.Source,
                    Feature = model.Feature,
                    MenuType = model.MenuType,
                    Time = model.Time,
                    ScanUserCode = model.ScanUserCode,
                    ScanSiteCode = model.ScanSiteCode,
                    ScanSiteID = model.ScanSiteID,
                    UserCode = courier?.Item1,
                    Weight = weight,
                    Status = (int)BillStatus.Ready,
                    Id = ScanService.CreateId(),
                };
                view = new BillView { UserName = courier?.Item2 ?? "", Result = ResultKinds.放行单号, Status = BillStatus.Ready };
                view.Copy(bill);
                DataService.Add(view);
                ScanService.AddToQueue(bill);
            }
            lblCode.Text = $"运单号:{code}";
            SoundAlert.PlayRightSound();
            RefreshDGV(false);
            return view;
        }

        public override void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            base.ProcessResult(status, bills, results);
            if (DataService.Apply(status, results) > 0) RefreshDGV(false);
        }

        protected override void RefreshInvokeUI(IList<BillView> views)
        {
            lblCount.Text = $"已上传:{DataService.Success}  未上传:{DataService.Ready}  上传失败:{DataService.Fail}";
            listView1.BeginUpdate();
            listView1.Items.Clear();
            for (var i = 0; i < views.Count; i++)
            {
                var v = views[i];
                var lvi = new ListViewItem((i + 1).ToString()) { Name = v.Id.ToString() };
                lvi.SubItems.Add(v.Code);
                lvi.SubItems.Add(v.Kind.GetDescription());
                lvi.SubItems.Add(v.UserName);
                lvi.SubItems.Add(v.Weight.ToString());
                lvi.SubItems.Add(v.Time.ToFullString());
                lvi.SubItems.Add(v.Status.GetDescription());
                lvi.SubItems.Add(v.Message);
                listView1.Items.Add(lvi);
            }
            listView1.EndUpdate();
        }

        #region 设计器
        private CxFlatTextBox txtCode;
        private CxFlatTextBox txtWeight;
        private CxAutoCompleteTextBox tbxDispMan;
        private Label lblCode;
        private Label lblCount;
        private Label lblMessage;
        private CXListView listView1;

        private void InitializeComponent()
        {
            txtCode = new CxFlatTextBox { Left = 90, Top = 12, Width = 260 };
            txtWeight = new CxFlatTextBox { Left = 450, Top = 12, Width = 100 };
            tbxDispMan = new CxAutoCompleteTextBox { Left = 90, Top = 52, Width = 260 };
            lblCode = new Label { Left = 370, Top = 56, Width = 300 };
            lblCount = new Label { Left = 10, Top = 92, Width = 600 };
            lblMessage = new Label { Left = 10, Top = 116, Width = 900 };
            listView1 = new CXListView { Top = 140, Left = 0, Width = 1000, Height = 460, View = View.Details, FullRowSelect = true, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            foreach (var col in new[] { "序号", "运单编号", "扫描类型", "派件员", "重量", "扫描时间", "状态", "内容" })
                listView1.Columns.Add(col, col == "内容" ? 300 : 110);
            txtCode.KeyPress += txtCode_KeyPress;
            tbxDispMan.KeyPress += tbxDispMan_KeyPress;
            Controls.Add(new Label { Text = "运单号", Left = 10, Top = 16, Width = 80 });
            Controls.Add(txtCode);
            if (Weighing)
            {
                Controls.Add(new Label { Text = "重量(kg)", Left = 370, Top = 16, Width = 80 });
                Controls.Add(txtWeight);
            }
            if (WithCourier)
            {
                Controls.Add(new Label { Text = "派件员", Left = 10, Top = 56, Width = 80 });
                Controls.Add(tbxDispMan);
            }
            Controls.Add(lblCode);
            Controls.Add(lblCount);
            Controls.Add(lblMessage);
            Controls.Add(listView1);
            ClientSize = new System.Drawing.Size(1000, 600);
        }
        #endregion
    }
}
