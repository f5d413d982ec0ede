using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using NewLife.Log;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Devices;
using DRARELOR.Scan.Services;

namespace DRARELOR.Scan.Client
{
    /// <summary>
    /// 电子秤设置：串口、波特率、协议（分隔符、是否倒序、整数位和小数位的位置）、最小重量。
    /// 保存后作为当前称重设置，并存到设备配置"Scale"。
    /// </summary>
    public class FrmElectronicWeigher : Form
    {
        private readonly IDeviceService _device;
        private readonly IServiceFactory _factory;

        private ComboBox cbPort;
        private ComboBox cbBaud;
        private TextBox txtMark;
        private CheckBox chkReverse;
        private NumericUpDown numIntStart;
        private NumericUpDown numIntEnd;
        private NumericUpDown numDecStart;
        private NumericUpDown numDecEnd;
        private TextBox txtMinWeight;
        private Button btnSave;
        private Button btnCancel;

        public FrmElectronicWeigher(IDeviceService device, IServiceFactory factory)
        {
            _device = device;
            _factory = factory;
            InitializeComponent();
            Load += FrmElectronicWeigher_Load;
        }

        private void InitializeComponent()
        {
            cbPort = new ComboBox { Location = new Point(120, 12), Size = new Size(150, 24) };
            cbBaud = new ComboBox { Location = new Point(120, 42), Size = new Size(150, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            cbBaud.Items.AddRange(new object[] { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 });
            txtMark = new TextBox { Location = new Point(120, 72), Size = new Size(150, 24) };
            chkReverse = new CheckBox { Text = "倒序", Location = new Point(120, 100), Size = new Size(150, 24) };
            numIntStart = Num(130);
            numIntEnd = Num(160);
            numDecStart = Num(190);
            numDecEnd = Num(220);
            txtMinWeight = new TextBox { Location = new Point(120, 250), Size = new Size(150, 24) };
            btnSave = new Button { Text = "保存", Location = new Point(114, 284), Size = new Size(75, 28) };
            btnCancel = new Button { Text = "取消", Location = new Point(195, 284), Size = new Size(75, 28), DialogResult = DialogResult.Cancel };
            btnSave.Click += btnSave_Click;

            Controls.AddRange(new Control[]
            {
                Caption("串口", 12), cbPort, Caption("波特率", 42), cbBaud, Caption("分隔符", 72), txtMark, chkReverse,
                Caption("整数起始位", 130), numIntStart, Caption("整数结束位", 160), numIntEnd,
                Caption("小数起始位", 190), numDecStart, Caption("小数结束位", 220), numDecEnd,
                Caption("最小重量(KG)", 250), txtMinWeight, btnSave, btnCancel,
            });
            Text = "电子秤设置";
            AcceptButton = btnSave;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(290, 324);
        }

        private static Label Caption(string text, int y) => new Label { Text = text, Location = new Point(12, y), Size = new Size(100, 24) };

        private static NumericUpDown Num(int y) => new NumericUpDown { Location = new Point(120, y), Size = new Size(150, 24), Minimum = 0, Maximum = 64 };

        private void FrmElectronicWeigher_Load(object sender, EventArgs e)
        {
            var set = WeigherSetting.Current ?? new WeigherSetting().Reset();
            cbPort.Items.AddRange(SerialPort.GetPortNames());
            cbPort.Text = set.PortName;
            cbBaud.SelectedItem = set.BaudRate;
            txtMark.Text = set.Mark;
            chkReverse.Checked = set.Reverse;
            numIntStart.Value = set.IntegerStartPosition;
            numIntEnd.Value = set.IntegerEndPosition;
            numDecStart.Value = set.DecimalStartPosition;
            numDecEnd.Value = set.DecimalEndPosition;
            txtMinWeight.Text = set.MinWeight.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var set = WeigherSetting.Current ?? new WeigherSetting().Reset();
            set.PortName = cbPort.Text.Trim();
            if (cbBaud.SelectedItem is int baud) set.BaudRate = baud;
            set.Mark = txtMark.Text;
            set.Reverse = chkReverse.Checked;
            set.IntegerStartPosition = (int)numIntStart.Value;
            set.IntegerEndPosition = (int)numIntEnd.Value;
            set.DecimalStartPosition = (int)numDecStart.Value;
            set.DecimalEndPosition = (int)numDecEnd.Value;
            if (double.TryParse(txtMinWeight.Text, out var min)) set.MinWeight = min;
            WeigherSetting.Current = set;
            try
            {
                _device?.SetConfig("Scale", set);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
