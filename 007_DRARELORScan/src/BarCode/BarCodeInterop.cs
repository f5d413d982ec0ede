/*
 * Starts an external DRARELORBarCode scanner program and its setup tools, then controls the
 * scanner from this process. Programs are launched with Process.Start from the Barcode folder
 * under the startup directory. Later commands are short text strings sent through
 * NativeMethods.SendString to the window titled DRARELORBarCode. Each setup-tool launcher restarts
 * the scanner when the tool exits, if the scanner window is still open. The only value read back
 * arrives as a UTF-8 datagram on a UDP socket bound to loopback port 6006, and RemainingQTY blocks
 * until that datagram comes.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;
using DRARELOR.Scan.Model;
using DotNet.Utilities;
using System.Net;
using System.Net.Sockets;

namespace DRARELOR.Scan.BarCode
{
    public static class BarCodeInterop
    {
        /// <summary>
        /// This is captured once, when the type initializes, so a later change of the current
        /// directory does not move where the executables are looked for.
        /// </summary>
        private static string ProgramPath = Environment.CurrentDirectory + @"\Barcode\";
        /// <summary>
        /// Receive takes this field by ref and overwrites it with the sender's endpoint, so after
        /// the first datagram it no longer holds the bound address.
        /// </summary>
        private static IPEndPoint _receivePoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 6006);
        /// <summary>
        /// The socket is bound as soon as the class is first used, even if that use only sends a
        /// window command. If port 6006 is already taken, the static initializer throws and no
        /// member of the class can be used for the rest of the process lifetime.
        /// </summary>
        private static UdpClient _client = new UdpClient(_receivePoint);

        public static bool OpenBarcode()
        {
            try
            {
                // If a process with this name is already running, the method reports success
                // without launching another copy.
                if (Process.GetProcessesByName("DRARELORBarCode").ToList().Count > 0)
                {
                    return true;
                }
                Process process = new Process()
                {
                    StartInfo = new ProcessStartInfo(ProgramPath + "DRARELORBarCode.exe")
                    {
                        WorkingDirectory = Environment.CurrentDirectory + @"\Barcode\",
                        // 启动参数
                        Arguments = string.Format("drarelor-open-barcode {0} {1}", 0, 0)

                    },
                    EnableRaisingEvents = true
                };

                process.Exited += (o, args) => { };
                process.Start();
           
                return true;
            }
            catch (Exception ex)
            {
                // Any failure to start, such as a missing executable, is logged and returned as
                // false instead of being thrown to the caller.
                LogUtil.WriteLog(ex);
                return false;
            }
        }

        public static void CloseBarcode()
        {
            // Sent to the window titled DRARELORBarCode, like the other commands.
            NativeMethods.SendString("[cmd:close]", "DRARELORBarCode");
        }

        /// <summary>
        /// This differs from CloseBarcode only in the command text, and it is the command the
        /// setup-tool exit handlers send before restarting the scanner.
        /// </summary>
        public static void CloseFirmBarCode()
        {
            NativeMethods.SendString("[cmd:confirm_close]", "DRARELORBarCode");
        }

        public static void Expand()
        {
            NativeMethods.SendString("[cmd:switch_expand]", "DRARELORBarCode");
        }

        public static void Hide()
        {
            NativeMethods.SendString("[cmd:hide]", "DRARELORBarCode");
        }

        public static void Show()
        {
            NativeMethods.SendString("[cmd:show]", "DRARELORBarCode");
        }

        public static void Minimize()
        {
            NativeMethods.SendString("[cmd:minimize]", "DRARELORBarCode");
        }

        public static void OpenCamCfg()
        {
            try
            {
                Process process = new Process()
                {
                    StartInfo = new ProcessStartInfo(ProgramPath + "Bcd_CamCfg.exe"),
                    EnableRaisingEvents = true
                };
                // The handler runs on a thread-pool thread when the tool exits, because no
                // SynchronizingObject is set. The 200 ms pause lets the scanner exit before
                // OpenBarcode checks for it by process name; if it is still running by then,
                // OpenBarcode returns without starting a new copy.
                process.Exited += (o, args) =>
                {
                    // FindWindowW with a null class matches the window by title alone, so if no
                    // scanner window exists the tool's exit changes nothing.
                    if (NativeMethods.FindWindowW(null, "DRARELORBarCode") != IntPtr.Zero)
                    {
                        NativeMethods.SendString("[cmd:confirm_close]", "DRARELORBarCode");
                        System.Threading.Thread.Sleep(200);
                        OpenBarcode();
                    }
                };
                process.Start();
            }
            catch (Exception ex)
            {
                // A failure to start the tool is only logged, because this method has no result to
                // report it with.
                LogUtil.WriteLog(ex);
            }
        }

        public static void OpenSystemCfg()
        {
            try
            {
                var process = new Process()
                {
                    StartInfo = new ProcessStartInfo(ProgramPath + "Bcd_systemxml.exe"),
                    EnableRaisingEvents = true
                };
                // This uses the same restart-on-exit handling as OpenCamCfg.
                process.Exited += (o, args) =>
                {
                    if (NativeMethods.FindWindowW(null, "DRARELORBarCode") != IntPtr.Zero)
                    {
                        NativeMethods.SendString("[cmd:confirm_close]", "DRARELORBarCode");
                        System.Threading.Thread.Sleep(200);
                        OpenBarcode();
                    }
                };
                process.Start();
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ex);
            }
        }

        public static void OpenPickCfgTool()
        {
            try
            {
                Process process = new Process()
                {
                    StartInfo = new ProcessStartInfo(ProgramPath + "Bcd_BarcodePickCfgTool.exe"),
                    EnableRaisingEvents = true
                };
                process.Exited += (o, args) =>
                {
                    if (NativeMethods.FindWindowW(null, "DRARELORBarCode") != IntPtr.Zero)
                    {
                        NativeMethods.SendString("[cmd:confirm_close]", "DRARELORBarCode");
                        System.Threading.Thread.Sleep(200);
                        OpenBarcode();
                    }
                };
                process.Start();
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ex);
            }
        }

        public static void OpenHikEStore()
        {
            try
            {
                Process process = new Process()
                {
                    StartInfo = new ProcessStartInfo(ProgramPath + "Bcd_HikEStore.exe"),
                    EnableRaisingEvents = true
                };
                // This uses the same restart-on-exit handling as OpenCamCfg.
                process.Exited += (o, args) =>
                {
                    if (NativeMethods.FindWindowW(null, "DRARELORBarCode") != IntPtr.Zero)
                    {
                        NativeMethods.SendString("[cmd:confirm_close]", "DRARELORBarCode");
                        System.Threading.Thread.Sleep(200);
                        OpenBarcode();
                    }
                };
                process.Start();
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ex);
            }
        }

        public static void OpenFtpUpload()
        {
            try
            {
                Process process = new Process()
                {
                    StartInfo = new ProcessStartInfo(ProgramPath + "Bcd_FtpUpload.exe"),
                    EnableRaisingEvents = true
                };
                process.Exited += (o, args) =>
                {
                    if (NativeMethods.FindWindowW(null, "DRARELORBarCode") != IntPtr.Zero)
                    {
                        NativeMethods.SendString("[cmd:confirm_close]", "DRARELORBarCode");
                        System.Threading.Thread.Sleep(200);
                        OpenBarcode();
                    }
                };
                process.Start();
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ex);
            }
        }

        /// <summary>
        /// The method sends the close command and then waits for the reply on the UDP socket. The
        /// whole datagram is decoded as UTF-8 and parsed as one integer, so "42" gives 42, while
        /// "abc", an empty payload or a failed send each give 0.
        /// </summary>
        public static int RemainingQTY()
        {
            if (NativeMethods.SendString("[cmd:close]", "DRARELORBarCode"))
            {
                // Receive has no timeout here, so it blocks the calling thread until a datagram
                // arrives from any sender on port 6006. BarCodeTypeSelect.CloseBarcode limits the
                // wait by running this on a task.
                byte[] b = _client.Receive(ref _receivePoint);
                var m = System.Text.Encoding.UTF8.GetString(b);

                int Quantity;
                if (!string.IsNullOrEmpty(m))
                {
                    bool result = int.TryParse(m, out Quantity);
                    if (result)
                    {
                        return Quantity;
                    }
                    else
                        return 0;
                }
			}
			return 0;
        }

        public static void Parent(System.Windows.Forms.Panel panel, string programName)
        {
            try
            {
                // WaitForInputIdle waits until the new process has gone idle, so its
                // MainWindowHandle can be read before SetParent moves the window under the panel.
                Process process = new Process()
                {
                    StartInfo = new ProcessStartInfo(ProgramPath + programName + ".exe"),
                    EnableRaisingEvents = true
                };
                process.Start();
                process.WaitForInputIdle();
                NativeMethods.SetParent(process.MainWindowHandle, panel.Handle);
                // The panel and the window get fixed sizes, and the window is placed at the
                // panel's top-left corner, 2 pixels taller than the panel.
                panel.Size = new System.Drawing.Size(632, 626);
                NativeMethods.MoveWindow(process.MainWindowHandle, 0, 0, 632, 628, true);
            }
            catch (Exception ex)
            {
                // A program with no graphical interface makes WaitForInputIdle throw; that
                // exception and any start failure end up here and are only logged.
                LogUtil.WriteLog(ex);
            }
        }
    }
}
