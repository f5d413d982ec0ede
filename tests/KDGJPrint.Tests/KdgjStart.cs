using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace KDGJPrint.Tests
{
    /// <summary>
    /// Runs the program as shipped: the stand-in server on a port of the tests' own, the program's settings
    /// pointed at it, its databases made from the shipped schema, then DRARELOR.KDGJPrint.exe under the X display.
    /// </summary>
    public sealed class KdgjStart : IDisposable
    {
        public const int Port = 18716;
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        private static StubServer.Host host;
        private Process program;

        public static void StartServer()
        {
            if (host == null)
            {
                host = new StubServer.Host(Port, Path.Combine(Path.GetTempPath(), "kdgj-tests-" + Guid.NewGuid().ToString("N")));
                host.Start();
            }
        }

        /// <summary>Creates DataBase/X.db from DataBase/X.sql in the tests' folder (fresh each time).</summary>
        public static string MakeDatabase(string name)
        {
            string db = Path.Combine(Bin, "DataBase", name + ".db");
            File.Delete(db);
            using (var connection = new SQLiteConnection("Data Source=" + db))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(Bin, "DataBase", name + ".sql"));
                    command.ExecuteNonQuery();
                }
            }
            return db;
        }

        public void StartProgram()
        {
            StartServer();
            string url = "http://127.0.0.1:" + Port + "/";
            File.WriteAllText(Path.Combine(Bin, "UserConfig.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Configuration><appSettings>" +
                "<add key=\"WebApiUrl\" value=\"" + url + "\" /><add key=\"AuthorizeApiUrl\" value=\"" + url + "\" />" +
                "<add key=\"UserCenterUrl\" value=\"" + url + "\" /></appSettings></Configuration>");
            string config = Path.Combine(Bin, "DRARELOR.KDGJPrint.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("127.0.0.1:8765", "127.0.0.1:" + Port));
            MakeDatabase("DRARELOR.KDGJBill");
            MakeDatabase("DRARELOR.KDGJUserCenter");
            MakeDatabase("DRARELOR.Backup");
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "DRARELOR.KDGJPrint.exe") + "\"")
            { UseShellExecute = false, WorkingDirectory = Bin };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            program = Process.Start(start);
        }

        /// <summary>Whether the program has ended within the given seconds.</summary>
        public bool WaitForExit(int seconds)
        {
            return program.WaitForExit(seconds * 1000);
        }

        /// <summary>Asks a window to close, as a window manager's close box does (WM_DELETE_WINDOW): Xvfb runs none.</summary>
        public static void CloseWindow(string id)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            var message = new IntPtr[24]; // XClientMessageEvent: type, serial, send_event, display, window, message_type, format, data
            message[0] = (IntPtr)33; // ClientMessage
            message[4] = (IntPtr)long.Parse(id);
            message[5] = XInternAtom(display, "WM_PROTOCOLS", false);
            message[6] = (IntPtr)32;
            message[7] = XInternAtom(display, "WM_DELETE_WINDOW", false);
            XSendEvent(display, message[4], false, IntPtr.Zero, message);
            XCloseDisplay(display);
        }

        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, IntPtr[] message);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);

        /// <summary>Waits for a window whose title holds (or is) the text; returns its id or null.</summary>
        public static string WaitForWindow(string title, int seconds, bool exact = false)
        {
            for (int i = 0; i < seconds; i++)
            {
                foreach (string id in Run("xdotool", "search --name .").Split('\n'))
                {
                    string name = id.Trim().Length > 0 ? Run("xdotool", "getwindowname " + id.Trim()).Trim() : string.Empty;
                    if (exact ? name == title : name.Contains(title))
                    {
                        return id.Trim();
                    }
                }
                Thread.Sleep(1000);
            }
            return null;
        }

        /// <summary>
        /// Application.Run for the screens the tests open in their own process. Under Mono a WinForms fault with no
        /// handler ends the message loop (Application.Exit when not interactive), and a screen that binds its list from
        /// a pool thread (快递单回收站's query after Activated) can make the grid fail a paint: the fault is printed and
        /// the loop goes on, as on the desktop, so the test's step still runs and its own checks decide.
        /// </summary>
        public static void RunUntilClosed(Form main)
        {
            ThreadExceptionEventHandler print = (s, e) => Console.WriteLine(e.Exception);
            Application.ThreadException += print;
            try { Application.Run(main); }
            finally { Application.ThreadException -= print; }
        }

        public static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        public void Dispose()
        {
            if (program != null && !program.HasExited)
            {
                program.Kill();
                program.WaitForExit(10000);
            }
        }
    }
}
