using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 串口配置（011 功能区“串口配置”）：电子秤串口参数，存于扫描库参数 PortOption/控件类型/控件名，
    /// 由 SerialPortManage.GetPortInfo 读取（B 磅秤 comboxD*、起止字符、间隔、反转）
    /// </summary>
    public partial class FrmPortOption : BaseForm
    {
        private SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);

        public FrmPortOption()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 参数的控件：参数编号（控件类型）和控件
        /// </summary>
        private Tuple<string, Control>[] ParameterControls()
        {
            return new Tuple<string, Control>[]
            {
                Tuple.Create<string, Control>("ComBox", comBoxBName), Tuple.Create<string, Control>("ComBox", comboxBBaudRate),
                Tuple.Create<string, Control>("ComBox", comboxBDataBits), Tuple.Create<string, Control>("ComBox", comboxBParity),
                Tuple.Create<string, Control>("ComBox", comboxBStopBit),
                Tuple.Create<string, Control>("ComBox", comboxDName), Tuple.Create<string, Control>("ComBox", comboxDBaudRate),
                Tuple.Create<string, Control>("ComBox", comboxDDataBits), Tuple.Create<string, Control>("ComBox", comboxDStopBit),
                Tuple.Create<string, Control>("ComBox", comboxDParity), Tuple.Create<string, Control>("ComBox", comboxDWidthType),
                Tuple.Create<string, Control>("ComBox", comboxDNumType),
                Tuple.Create<string, Control>("TextBox", txtEndStr), Tuple.Create<string, Control>("TextBox", txtStartStr),
                Tuple.Create<string, Control>("TextBox", txtSpace), Tuple.Create<string, Control>("CheckBox", checkBoxStart)
            };
        }

        private void FrmPortOption_Load(object sender, EventArgs e)
        {
            string[] portNames = SerialPort.GetPortNames().Union(new[] { "COM1", "COM2", "COM3", "COM4" }).ToArray();
            comBoxBName.Items.AddRange(portNames);
            comboxDName.Items.AddRange(portNames);
            BaseParameterManager parameterManger = new BaseParameterManager(dbHelperForDrarelorScan);
            foreach (Tuple<string, Control> item in ParameterControls())
            {
                string value = parameterManger.GetParameter("PortOption", item.Item1, item.Item2.Name);
                if (item.Item2 is CheckBox)
                {
                    ((CheckBox)item.Item2).Checked = value == "True";
                }
                else
                {
                    item.Item2.Text = value;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BaseParameterManager parameterManger = new BaseParameterManager(dbHelperForDrarelorScan);
            foreach (Tuple<string, Control> item in ParameterControls())
            {
                string value = item.Item2 is CheckBox ? ((CheckBox)item.Item2).Checked.ToString() : item.Item2.Text.Trim();
                parameterManger.SetParameter("PortOption", item.Item1, item.Item2.Name, value);
            }
            // 电子秤按新配置读取
            SerialPortUtils.SerialPortManage.GetPortInfo();
            DevExpress.XtraEditors.XtraMessageBox.Show("保存成功。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
