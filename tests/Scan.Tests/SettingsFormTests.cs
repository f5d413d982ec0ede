using System.Reflection;
using System.Windows.Forms;
using DRARELOR.Scan;
using DRARELOR.Scan.Utilities;
using Xunit;

namespace Scan.Tests
{
    /// <summary>The 011 ribbon's settings screens of this assembly: what they save is what the scale forms and the PLC link read.</summary>
    public class SettingsFormTests
    {
        public SettingsFormTests() { Assert.NotNull(ScanDatabases.Dir); }

        private static T Field<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        private static void Save(Form form)
        {
            using (new MessageBoxes(DialogResult.OK))
            {
                form.GetType().GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
            }
        }

        [Fact]
        public void PortOptionsSavedAreTheScalePortSettings()
        {
            using (var form = new FrmPortOption())
            {
                form.Show();
                Application.DoEvents();
                Field<ComboBox>(form, "comboxDName").Text = "COM3";
                Field<ComboBox>(form, "comboxDBaudRate").Text = "9600";
                Field<ComboBox>(form, "comboxDDataBits").Text = "8";
                Field<ComboBox>(form, "comboxDStopBit").Text = "1";
                Field<TextBox>(form, "txtSpace").Text = "300";
                Save(form);
            }
            Assert.Equal("COM3", SerialPortUtils.SerialPortManage.serialPort1.PortName);
            Assert.Equal(9600, SerialPortUtils.SerialPortManage.serialPort1.BaudRate);
            Assert.Equal(300, SerialPortUtils.SerialPortManage.Space);
        }

        [Fact]
        public void PlcSettingsSavedMakeTheTimingFrameSentOnConnect()
        {
            using (var form = new FrmPLCScoketConfig())
            {
                form.Show();
                Application.DoEvents();
                Field<DevExpress.XtraEditors.TextEdit>(form, "tbdelaytime1").Text = "150";
                Field<DevExpress.XtraEditors.TextEdit>(form, "tbruntime1").Text = "200";
                Field<DevExpress.XtraEditors.TextEdit>(form, "tbrunningspeed1").Text = "600";
                Save(form);
            }
            // 150 ms and 200 ms in 10 ms units, speed / 6, in hex; the unset groups are 00
            Assert.Equal("530F1464000000000000", PLCScoket.DefaultParameters());
        }
    }
}
