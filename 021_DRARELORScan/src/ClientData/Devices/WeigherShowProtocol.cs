/*
 * Reads text from a serial-port weighing display and raises Received with each chunk. Open builds
 * and opens a SerialPort from WeigherSetting. Each DataReceived event is skipped until
 * WaitInterval milliseconds have passed since the last read; otherwise the handler waits briefly
 * while bytes keep arriving, then reads everything buffered as ASCII text.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Threading;
using NewLife;
using NewLife.Log;

namespace DRARELOR.Scan.ClientData.Devices
{
    public class WeigherShowProtocolEventArgs : EventArgs
    {
        private string _protocol;

        public string Protocol
        {
            get { return this._protocol; }
            set { this._protocol = value; }
        }
    }

    public class WeigherShowProtocol : DisposeBase
    {
        private WeigherSetting _setting;

        public SerialPort _serialPort;

        /// <summary>
        /// Time of the last read; its default of DateTime.MinValue lets the first event through.
        /// </summary>
        private DateTime lastSendTime;

        public WeigherSetting Setting
        {
            get { return _setting; }
            private set { _setting = value; }
        }

        public event EventHandler<WeigherShowProtocolEventArgs> Received;

        public int ByteTimeout
        {
            get { return _byteTimeout; }
            set { _byteTimeout = value; }
		}
		private int _byteTimeout = 10;

		public WeigherShowProtocol(WeigherSetting set)
		{
			this.Setting = set;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			this._serialPort?.TryDispose();
			XTrace.WriteLine(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-689497044 ^ -689558072));
		}

		public void Open()
		{
			WeigherSetting set = this.Setting;
			// ReceiveInterval sets the per-step wait in WaitMore_Fix; values below 1, such as 0,
			// fall back to 10 ms.
			this.ByteTimeout = set.ReceiveInterval;
			if (this.ByteTimeout < 1)
			{
				this.ByteTimeout = 10;
			}
			SerialPort port = new SerialPort
			{
				Encoding = Encoding.ASCII,
				PortName = set.PortName,
				BaudRate = set.BaudRate,
				DataBits = set.DataBits,
				Parity = set.Parity,
				StopBits = set.StopBits
			};
			XTrace.WriteLine(string.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1678321815 >> 3 ^ -209721109), port.Encoding, port.PortName, port.BaudRate) + string.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(994108424 ^ 994170464), port.DataBits, port.Parity, port.StopBits));
			// The port is stored only after Open succeeds, so Dispose never sees a port that
			// failed to open.
			port.DataReceived += new SerialDataReceivedEventHandler(this.Sp_DataReceived);
			port.ErrorReceived += new SerialErrorReceivedEventHandler(this.Sp_ErrorReceived);
			port.Open();
			this._serialPort = port;
		}

		private void Sp_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			XTrace.Log.Error(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1644536211 ^ -421249302 ^ 2065650225), new object[]
			{
				this.Setting.PortName,
				e.EventType
			});
		}

		private void Sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// Skipped events read nothing, so their bytes stay buffered and are returned by the
			// next accepted read; this handler runs on a SerialPort worker thread.
			if (this.lastSendTime.AddMilliseconds((double)this.Setting.WaitInterval) <= DateTime.Now)
			{
				try
				{
					SerialPort serialPort = sender as SerialPort;
					if (serialPort != null)
					{
						this.WaitMore_Fix(serialPort);
						if (serialPort.IsOpen)
						{
							string text = serialPort.ReadExisting();
							if (!text.IsNullOrEmpty())
							{
								this.Received?.Invoke(this, new WeigherShowProtocolEventArgs
								{
									Protocol = text
								});
							}
							// Set after any read on an open port, even an empty one, which
							// restarts the WaitInterval window.
							this.lastSendTime = DateTime.Now;
						}
					}
				}
				catch (Exception ex)
				{
					XTrace.WriteException(ex);
				}
			}
		}

		/// <summary>
		/// Sleeps ByteTimeout ms and checks whether BytesToRead grew, stopping when it does not,
		/// when the port closes, or after three sleeps; with ByteTimeout 10, a steady stream adds
		/// at most about 30 ms.
		/// </summary>
		private void WaitMore_Fix(SerialPort serialPort)
		{
			int byteTimeout = this.ByteTimeout;
			int maxTimes = 2;
			int times = 0;
			int bytesToRead = serialPort.BytesToRead;
			while (serialPort.IsOpen)
			{
				if (times > maxTimes)
				{
					break;
				}
				Thread.Sleep(byteTimeout);
				times++;
				if (!serialPort.IsOpen)
				{
					break;
				}
				int currentBytesToRead = serialPort.BytesToRead;
				if (currentBytesToRead <= bytesToRead)
				{
					break;
				}
				bytesToRead = currentBytesToRead;
			}
		}
	}
}
