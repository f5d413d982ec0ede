using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace DRARELOR.Update.Helpers
{
    public class ProcessHelper
    {
        #region xupdater 启动

        /// <summary>
        /// 启动
        /// </summary>
        public static void Start()
        {
            Start("DRARELOR.CyvaVik.Update","1");
        }

        /// <summary>
        /// 启动
        /// </summary>
        /// <param name="processName">路径</param>
        /// <param name="args">参数</param>
        public static void Start(string processName, string args)
        {
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = Path.Combine(Application.StartupPath, processName + ".exe");
                p.StartInfo.Arguments = args;
                if (File.Exists(Path.Combine(Application.StartupPath, processName + ".exe")))
                {
                    p.Start();
                }
                p.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 结束非当前进程
        /// </summary>
        /// <param name="processName">进程名</param>
        public static void KillOther(string processName)
        {
            int currentId;
            using (Process current = Process.GetCurrentProcess())
            {
                currentId = current.Id;
            }
            foreach (Process p in Process.GetProcesses())
            {
                if (p.ProcessName == processName && p.Id != currentId)
                {
                    p.Kill();
                }
                p.Dispose();
            }
        }


        ///强行杀掉在运行的进
        public static void Kill(string processName)
        {
            Process[] pros = Process.GetProcesses();
            foreach (Process pro in pros)
            {
                if (pro.ProcessName == processName)
                {
                    pro.Kill();
                }
                pro.Dispose();
            }
        }

        //启动外部程序
        public static void Start(string processName)
        {
            Process p = new Process();
            p.StartInfo.FileName = Path.Combine(Application.StartupPath, processName + ".exe");
            if (File.Exists(Path.Combine(Application.StartupPath, processName + ".exe")))
            {
                p.Start();
            }
            p.Dispose();
        }


        #endregion

        #region 创建一个以当前登录用户交互的进程

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct StartUpInfo
        {
            public Int32 cb;
            public string lpReserved;
            public string lpDesktop;
            public string lpTitle;
            public Int32 dwX;
            public Int32 dwY;
            public Int32 dwXSize;
            public Int32 dwXCountChars;
            public Int32 dwYCountChars;
            public Int32 dwFillAttribute;
            public Int32 dwFlags;
            public Int16 wShowWindow;
            public Int16 cbReserved2;
            public IntPtr lpReserved2;
            public IntPtr hStdInput;
            public IntPtr hStdOutput;
            public IntPtr hStdError;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct Process_Information
        {
            public IntPtr hProcess;
            public IntPtr hThread;
            public Int32 dwProcessID;
            public Int32 dwThreadID;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SecurityAttributes
        {
            public Int32 Length;
            public IntPtr lpSecurityDescriptor;
            public bool bInheritHandle;
        }

        public enum SecurityImpersonationLevel
        {
            SecurityAnonymous,
            SecurityIdentification,
            SecurityImpersonation,
            SecurityDelegation
        }

        public enum TokenType
        {
            TokenPrimary = 1,
            TokenImpersonation
        }

        internal const int GENERIC_ALL_ACCESS = 0x10000000;

        [DllImport("advapi32", SetLastError = true)]
        public static extern bool OpenProcessToken(IntPtr processHandle, TokenAccessLevels desiredAccess, ref IntPtr htok);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool CreateProcessAsUser(
            IntPtr hToken,
            string lpApplicationName,
            string lpCommandLine,
            ref SecurityAttributes lpProcessAttributes,
            ref SecurityAttributes lpThreadAttributes,
            bool bInheritHandle,
            int dwCreationFlags,
            IntPtr lpEnvrionment,
            string lpCurrentDirectory,
            ref StartUpInfo lpStartupInfo,
            ref Process_Information lpProcessInformation
            );

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool DuplicateTokenEx(IntPtr hExistingToken, Int32 dwDesiredAccess,
            ref SecurityAttributes lpThreadAttributes, Int32 ImpersonationLevel, Int32 dwTokenType,
            ref IntPtr phNewToken);

        [DllImport("userenv.dll", SetLastError = true)]
        public static extern bool CreateEnvironmentBlock(out IntPtr lpEnvironment, IntPtr hToken, bool bInherit);

        [DllImport("kernel32.dll")]
        public static extern int WTSGetActiveConsoleSessionId();

        [DllImport("kernel32.dll", ExactSpelling = true, CallingConvention = CallingConvention.StdCall, SetLastError = true),
        ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        public static extern bool CloseHandle(IntPtr handle);

        public static void CreateProcess()
        {
            string appFullName = Application.StartupPath + "\\DRARELOR.CyvaVik.Update.exe";

            if (File.Exists(appFullName))
            {
                CreateProcess(appFullName, "1");
            }
        }

        public static void CreateProcess(string appFullName, string args)
        {
            bool retValue = false;
            IntPtr hUserTokenDup = IntPtr.Zero; ;
            Process_Information retProcess_Information = new Process_Information();
            try
            {
                var explorerProcesses = Process.GetProcessesByName("explorer");
                var explorerProcess = explorerProcesses.Length > 0 ? explorerProcesses[0] : null;
                if (explorerProcess == null)
                {
                    TraceWin32Error("There has no Explorer process running yet!");
                    return;
                }

                IntPtr hToken = IntPtr.Zero;
                Process.EnterDebugMode();

                retValue = OpenProcessToken(explorerProcess.Handle, TokenAccessLevels.Duplicate | TokenAccessLevels.Impersonate | TokenAccessLevels.Read, ref hToken);
                if (retValue == false)
                {
                    TraceWin32Error("OpenProcessToken");
                    return;
                }


                SecurityAttributes sa_Attributes = new SecurityAttributes();
                sa_Attributes.Length = Marshal.SizeOf(sa_Attributes);

                StartUpInfo startUpInfo = new StartUpInfo();
                startUpInfo.cb = Marshal.SizeOf(startUpInfo);

                retValue = DuplicateTokenEx(hToken, GENERIC_ALL_ACCESS, ref sa_Attributes, (int)SecurityImpersonationLevel.SecurityIdentification, (int)TokenType.TokenPrimary, ref hUserTokenDup);
                if (retValue == false)
                {
                    TraceWin32Error("DuplicateTokenEx");
                    return;
                }

                IntPtr pEnv = IntPtr.Zero;
                retValue = CreateEnvironmentBlock(out pEnv, hUserTokenDup, false);
                if (retValue == false)
                {
                    TraceWin32Error("CreateEnvironmentBlock");
                    return;
                }

                retValue = CreateProcessAsUser(hUserTokenDup, appFullName, BuildCommandLine(appFullName, args).ToString(), ref sa_Attributes, ref sa_Attributes, false, 0, IntPtr.Zero, null, ref startUpInfo, ref retProcess_Information);
                if (retValue == false)
                {
                    TraceWin32Error("CreateProcessAsUser");
                }
            }
            catch (Exception ex)
            {
                MailHelper.SendDetailMail(ex.Message);
            }
            finally
            {
                if (hUserTokenDup != IntPtr.Zero)
                    CloseHandle(hUserTokenDup);

                if (retProcess_Information.hProcess != IntPtr.Zero)
                    CloseHandle(retProcess_Information.hProcess);

                if (retProcess_Information.hThread != IntPtr.Zero)
                    CloseHandle(retProcess_Information.hThread);

                Process.LeaveDebugMode();
            }
        }


        /// <summary>
        /// 将错误写到日志
        /// </summary>
        /// <param name="error"></param> 
        private static void TraceWin32Error(string error)
        {
            LogHelper.WriteMessage(string.Format("{0}\t{1}:Last Error Code[{2}]", DateTime.Now.ToString(),
                error, Marshal.GetLastWin32Error().ToString()), "Log.txt");
        }

        private static StringBuilder BuildCommandLine(string executableFileName, string arguments)
        {
            StringBuilder commandLine = new StringBuilder();
            string tempExeName = executableFileName.Trim();

            bool isExecuFilePreQuoted = tempExeName.StartsWith("\"", StringComparison.Ordinal) && tempExeName.EndsWith("\"", StringComparison.Ordinal);
            if (!isExecuFilePreQuoted)
                commandLine.Append("\"");

            commandLine.Append(tempExeName);

            if (!isExecuFilePreQuoted)
                commandLine.Append("\"");

            if (!string.IsNullOrEmpty(arguments))
            {
                commandLine.Append(" ");
                commandLine.Append(arguments);
            }

            return commandLine;
        }
        #endregion



    }
}
