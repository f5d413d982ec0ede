/*
 * Holds nine serial and run settings as strings and stores them in ScannerSetting.xml beside the
 * executable. SaveConfig writes each property as a child of a settings root, and ReadConfigure
 * reads the same element names back into a new object, so the names must match in both methods.
 * ReadConfigure leaves the current object unchanged and returns null when the file is missing or
 * cannot be parsed.
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;
using DRARELOR.GatewayAgent;

namespace DRARELOR.Scan.HKSDK
{
    public class ScannerSetting
    {
        /// <summary>
        /// Built from Application.StartupPath, so the file sits in the program's folder regardless
        /// of the current working directory.
        /// </summary>
        private readonly string ConfigurePath = Application.StartupPath + "\\ScannerSetting.xml";

        public string Port { get; set; }

        public string BaudRate { get; set; }

        public string DataBit { get; set; }

        public string Parity { get; set; }

        public string StopBit { get; set; }

        public string Direction { get; set; }

        public string RunSpeed { get; set; }

        public string RunTime { get; set; }

        public string RunMode { get; set; }

        /// <summary>
        /// 保存配置信息
        /// </summary>
        public void SaveConfig()
        {
            // Element names written here must match those read in ReadConfigure, or that value
            // reads back as null.
            XElement root = new XElement("settings");
            XDocument xd = new XDocument(root);

            XElement ePort = new XElement("port");
            // XElement.SetValue throws on null, so every property must be set before saving; the
            // file is written only at the end, so such a failure leaves any earlier file as it
            // was.
            ePort.SetValue(Port);
            root.Add(ePort);

            XElement eBound = new XElement("baudrate");
            eBound.SetValue(BaudRate);
            root.Add(eBound);

            XElement eDataBit = new XElement("databit");
            eDataBit.SetValue(DataBit);
            root.Add(eDataBit);

            XElement eParity = new XElement("parity");
            eParity.SetValue(Parity);
            root.Add(eParity);

            XElement eStopbit = new XElement("stopbit");
            eStopbit.SetValue(StopBit);
            root.Add(eStopbit);

            XElement eDirection = new XElement("direction");
            eDirection.SetValue(Direction);
            root.Add(eDirection);

            XElement eRunspeed = new XElement("runspeed");
            eRunspeed.SetValue(RunSpeed);
            root.Add(eRunspeed);

            XElement eRuntime = new XElement("runtime");
            eRuntime.SetValue(RunTime);
            root.Add(eRuntime);

            XElement eRunmode = new XElement("runmode");
            eRunmode.SetValue(RunMode);
            root.Add(eRunmode);

            // Overwrites any existing file at ConfigurePath.
            xd.Save(ConfigurePath);
        }

        /// <summary>
        /// 读取配置信息
        /// </summary>
        public ScannerSetting ReadConfigure()
        {
            // Stays null when loading fails or the document has no root, which callers must
            // handle.
            ScannerSetting result = null;

            try
            {
                XDocument xd = XDocument.Load(ConfigurePath);
                XElement root = xd.Root;

                if (root != null)
                {
                    result = new ScannerSetting();
                    // A missing element gives null for that property through ?. instead of
                    // throwing.
                    result.Port = root.Element("port")?.Value;
                    result.BaudRate = root.Element("baudrate")?.Value;
                    result.DataBit = root.Element("databit")?.Value;
                    result.Parity = root.Element("parity")?.Value;
                    result.StopBit = root.Element("stopbit")?.Value;
                    result.Direction = root.Element("direction")?.Value;
                    result.RunSpeed = root.Element("runspeed")?.Value;
                    result.RunTime = root.Element("runtime")?.Value;
                    result.RunMode = root.Element("runmode")?.Value;
                }
            }
            catch (Exception ex)
            { LogUtil.WriteException(ex); }

            return result;
        }
    }
}
