using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NewLife;
using NewLife.Log;
using CxFlatUI;
using CxFlatUI.Controls;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Services.FrmServices;

namespace DRARELOR.Scan.Client.ScanForm
{
    /// <summary>设置窗体：语音、重量提醒、默认扫描人、本地格口、设备授权等（界面与加载）</summary>
    public partial class FrmvoiceConfig
    {
        private IContainer components;

        /// <summary>打开时间（稽核统计用）</summary>
        private DateTime OpenTime = DateTime.Now;

        /// <summary>最后一次扫描的来源（稽核统计用）</summary>
        private string LastSource;

        /// <summary>加载完成后，控件的变化才写入配置</summary>
        private bool formLoaded;

        private readonly MainFormNewService formNewService;

        // 五种提示音（Sound 目录下）
        private readonly string media1 = "voice1.wav";
        private readonly string media2 = "voice2.wav";
        private readonly string media3 = "voice3.wav";
        private readonly string media4 = "voice4.wav";
        private readonly string media5 = "voice5.wav";

        private FlowLayoutPanel panel;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private CxFlatButton btnVoice1;
        private CxFlatButton btnVoice2;
        private CxFlatButton btnVoice3;
        private CxFlatButton btnVoice4;
        private CxFlatButton btnVoice5;
        private CxFlatButton cxBtnVolumeTest;
        private CxFlatSwitch cxCompanyVoice;
        private CxFlatSwitch cxIntercept;
        private CxFlatSwitch cxSyncTime;
        private CxFlatSwitch cxLevelVoice;
        private CxFlatSwitch cxCrazyPlayWrongVoice;
        private CxFlatSwitch cxOnlineUploadLog;
        private CxFlatSwitch cxFlatBusiness;
        private CxFlatSwitch cxFlatStopsSroll;
        private CxFlatSwitch cxFlatWeightOverFlow;
        private CxFlatSwitch cxFlatComeBillTrace;
        private Label lblMinWeight;
        private CxFlatTextBox tbxMinWeight;
        private CxFlatButton btnSaveMinWeight;
        private CxFlatButton btnCancelMinWeight;
        private Label lblMaxWeight;
        private CxFlatTextBox tbxMaxWeight;
        private CxFlatButton btnSaveMaxWeight;
        private CxFlatButton btnCancelMaxWeight;
        private CxAutoCompleteTextBox tbxDispMan;
        private CxFlatButton cxbtnSaveDefaultUser;
        private CxFlatButton cxbtnSaveClearUser;
        private Label lblLocalMouth;
        private CxFlatTextBox tbxLocalMouth;
        private CxFlatButton btnLocalMouth;
        private CxFlatButton btnClearLocalMouth;
        private CxFlatComboBox comBXLayer;
        private CxFlatTextBox tbxWarnPeriod;
        private Label cxDeviceID;
        private CxFlatButton cxBtnLicense;

        public FrmvoiceConfig(IScanService scan, MainFormNewService formNewService) : base(scan)
        {
            this.formNewService = formNewService;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new Container();
            panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = true, Padding = new Padding(12) };

            radioButton1 = Radio("提示音一"); radioButton2 = Radio("提示音二"); radioButton3 = Radio("提示音三"); radioButton4 = Radio("提示音四"); radioButton5 = Radio("提示音五");
            radioButton1.Click += radioButton1_Click; radioButton2.Click += radioButton2_Click; radioButton3.Click += radioButton3_Click; radioButton4.Click += radioButton4_Click; radioButton5.Click += radioButton5_Click;
            btnVoice1 = Button("试听一", btnVoice1_Click); btnVoice2 = Button("试听二", btnVoice2_Click); btnVoice3 = Button("试听三", btnVoice3_Click); btnVoice4 = Button("试听四", btnVoice4_Click); btnVoice5 = Button("试听五", btnVoice5_Click);
            cxBtnVolumeTest = Button("音量测试", cxBtnVolumeTest_Click);

            cxCompanyVoice = Switch("公司语音");
            cxIntercept = Switch("拦截件语音");
            cxSyncTime = Switch("同步时间");
            cxLevelVoice = Switch("分级语音提示");
            cxCrazyPlayWrongVoice = Switch("批量扫描播报错误");
            cxOnlineUploadLog = Switch("实时上传日志");
            cxFlatBusiness = Switch("校验派件业务");
            cxFlatStopsSroll = Switch("出错停止滚动");
            cxFlatWeightOverFlow = Switch("重量溢出校验");
            cxFlatComeBillTrace = Switch("无到件轨迹提醒");

            lblMinWeight = new Label { AutoSize = true };
            tbxMinWeight = new CxFlatTextBox { Width = 120 };
            tbxMinWeight.KeyPress += tbxMinWeight_KeyPress;
            btnSaveMinWeight = Button("保存最低重量", btnSaveMinWeight_Click);
            btnCancelMinWeight = Button("取消最低重量", btnCancelMinWeight_Click);
            lblMaxWeight = new Label { AutoSize = true };
            tbxMaxWeight = new CxFlatTextBox { Width = 120 };
            tbxMaxWeight.KeyPress += tbxMaxWeight_KeyPress;
            btnSaveMaxWeight = Button("保存最大重量", btnSaveMaxWeight_Click);
            btnCancelMaxWeight = Button("取消最大重量", btnCancelMaxWeight_Click);

            tbxDispMan = new CxAutoCompleteTextBox { Width = 160 };
            tbxDispMan.KeyPress += tbxDispMan_KeyPress;
            cxbtnSaveDefaultUser = Button("保存默认扫描人", cxbtnSaveDefaultUser_Click);
            cxbtnSaveClearUser = Button("清除默认扫描人", cxbtnSaveClearUser_Click);

            lblLocalMouth = new Label { AutoSize = true };
            tbxLocalMouth = new CxFlatTextBox { Width = 120 };
            btnLocalMouth = Button("保存本地格口", btnLocalMouth_Click);
            btnClearLocalMouth = Button("清除本地格口", btnClearLocalMouth_Click);

            comBXLayer = new CxFlatComboBox { Width = 160, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Text" };
            comBXLayer.Items.AddRange(new object[] { new ComboboxItemModel<int>(0, "默认"), new ComboboxItemModel<int>(10, "包层号") });
            comBXLayer.SelectedIndexChanged += comBXLayer_SelectedIndexChanged;
            tbxWarnPeriod = new CxFlatTextBox { Width = 80 };
            tbxWarnPeriod.TextChanged += tbxWarnPeriod_TextChanged;
            cxDeviceID = new Label { AutoSize = true };
            cxBtnLicense = Button("设备授权", cxBtnLicense_Click);

            panel.Controls.AddRange(new Control[]
            {
                Caption("提示音"), radioButton1, btnVoice1, radioButton2, btnVoice2, radioButton3, btnVoice3, radioButton4, btnVoice4, radioButton5, btnVoice5, cxBtnVolumeTest,
                Caption("开关"), cxCompanyVoice, cxIntercept, cxSyncTime, cxLevelVoice, cxCrazyPlayWrongVoice, cxOnlineUploadLog, cxFlatBusiness, cxFlatStopsSroll, cxFlatWeightOverFlow, cxFlatComeBillTrace,
                Caption("重量提醒"), lblMinWeight, tbxMinWeight, btnSaveMinWeight, btnCancelMinWeight, lblMaxWeight, tbxMaxWeight, btnSaveMaxWeight, btnCancelMaxWeight,
                Caption("默认扫描人"), tbxDispMan, cxbtnSaveDefaultUser, cxbtnSaveClearUser,
                Caption("本地格口"), lblLocalMouth, tbxLocalMouth, btnLocalMouth, btnClearLocalMouth,
                Caption("包层类型"), comBXLayer, Caption("积压预警周期(秒)"), tbxWarnPeriod,
                Caption("设备序列号"), cxDeviceID, cxBtnLicense,
            });
            Controls.Add(panel);
            Name = "FrmvoiceConfig";
            Text = "设置";
            Load += FrmvoiceConfig_Load;
        }

        private static Label Caption(string text) => new Label { Text = text, AutoSize = true, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Margin = new Padding(3, 12, 3, 3) };

        private static RadioButton Radio(string text) => new RadioButton { Text = text, AutoSize = true };

        private static CxFlatButton Button(string text, EventHandler click)
        {
            var b = new CxFlatButton { Text = text, AutoSize = true };
            b.Click += click;
            return b;
        }

        private static CxFlatSwitch Switch(string text) => new CxFlatSwitch { Text = text, AutoSize = true };

        /// <summary>按当前配置显示，再挂上各开关的保存</summary>
        private void FrmvoiceConfig_Load(object sender, EventArgs e)
        {
            var set = Setting2;
            var medias = new[] { media1, media2, media3, media4, media5 };
            var radios = new[] { radioButton1, radioButton2, radioButton3, radioButton4, radioButton5 };
            for (var i = 0; i < medias.Length; i++) radios[i].Checked = set.Voice.EqualIgnoreCase(medias[i]);

            cxCompanyVoice.Checked = set.CompanyVoice > 0;
            cxIntercept.Checked = set.Intercept == 1;
            cxSyncTime.Checked = set.SyncTime == 1;
            cxLevelVoice.Checked = set.LevelVoice == 1;
            cxCrazyPlayWrongVoice.Checked = set.CrazyPlayWrongVoice == 1;
            cxOnlineUploadLog.Checked = set.OnlineUploadLog == 1;
            cxFlatBusiness.Checked = set.CheckDispatchBusiness == 1;
            cxFlatStopsSroll.Checked = set.ErrorStopsSroll == 1;
            cxFlatWeightOverFlow.Checked = set.WeightOverFlow == 1;
            cxFlatComeBillTrace.Checked = set.BillNoComeTrace == 1;

            lblMinWeight.Text = $"重量提醒：{set.MinWeight}";
            lblMaxWeight.Text = $"最大重量：{set.MaxWeight}";
            lblLocalMouth.Text = set.LocalMouth;
            tbxLocalMouth.Text = set.LocalMouth;
            var user = set.DefaultScanUserCode;
            if (!user.IsNullOrEmpty())
            {
                tbxDispMan.Text = user.Contains("-") ? user.Substring(user.IndexOf('-') + 1) : user;
                tbxDispMan.Tag = user;
            }
            var items = new List<ComboboxItemModel<int>>();
            foreach (ComboboxItemModel<int> item in comBXLayer.Items) items.Add(item);
            comBXLayer.SelectedItem = items.Find(FindBaoCengType) ?? items[0];
            tbxWarnPeriod.Text = set.WarningDataPeriod.ToString();
            cxDeviceID.Text = XmlConfigCurrent().DrarelorDeviceSn;

            cxCompanyVoice.CheckedChanged += cxCompanyVoice_CheckedChanged;
            cxIntercept.CheckedChanged += (s, a) => SetIntercept(cxIntercept.Checked ? 1 : 0);
            cxSyncTime.CheckedChanged += (s, a) => SetSyncTime(cxSyncTime.Checked ? 1 : 0);
            cxLevelVoice.CheckedChanged += (s, a) => LevelVoice(cxLevelVoice.Checked ? 1 : 0);
            cxCrazyPlayWrongVoice.CheckedChanged += (s, a) => CrazyPlayWrongVoice(cxCrazyPlayWrongVoice.Checked ? 1 : 0);
            cxOnlineUploadLog.CheckedChanged += cxOnlineUploadLog_CheckedChanged;
            cxFlatBusiness.CheckedChanged += cxFlatBusiness_CheckedChanged;
            cxFlatStopsSroll.CheckedChanged += cxFlatStopsSroll_CheckedChanged;
            cxFlatWeightOverFlow.CheckedChanged += cxFlatWeightOverFlow_CheckedChanged;
            cxFlatComeBillTrace.CheckedChanged += cxFlatComeBillTrace_CheckedChanged;
            formLoaded = true;
        }

        private static Setting XmlConfigCurrent() => NewLife.Xml.XmlConfig<Setting>.Current;

        /// <summary>试听提示音</summary>
        private void PlayMedia(string media) => SoundAlert.PlayWAV(PathHelper.GetFullPath("Sound/" + media));

        /// <summary>选用提示音</summary>
        private void SetPlayInfo(string media) => Save(() => Setting2.Voice = media, "变更提示音失败");

        private void SetOnlineLog(int value) => Save(() => Setting2.OnlineUploadLog = value, "变更实时上传日志失败");

        private void SetStopScroll(int value) => Save(() => Setting2.ErrorStopsSroll = value, "变更出错停止滚动失败");

        private void SetWeightOverFlow(int value) => Save(() => Setting2.WeightOverFlow = value, "变更重量溢出校验失败");

        private void SetBillNoComeBillTrace(int value) => Save(() => Setting2.BillNoComeTrace = value, "变更无到件轨迹提醒失败");

        private void Save(Action change, string error)
        {
            change();
            try
            {
                Device.SetConfig("Setting2", Setting2);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(new Exception(error + ex));
                throw;
            }
        }
    }
}
