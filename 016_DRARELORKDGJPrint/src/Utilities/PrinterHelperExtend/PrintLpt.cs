/*
 * Sends printer commands to a port device opened by name (for example LPT1) through kernel32 file
 * and comm calls, and can read back any bytes the device has queued. One handle is kept in
 * m_hFile, with the sentinel -1 meaning no port is open. OpenPort must succeed before WritePort or
 * ReadPort can do anything, and ClosePort returns the handle to -1 so the port can be opened
 * again. WritePort also sets the handle's timeouts, and ReadPort, which sets none, works under
 * whatever timeouts the handle has at that point.
 */
using System;
using System.Runtime.InteropServices;

namespace DRARELOR.KDGJPrint.Utilities.PrinterHelperExtend
{
    public class PrintLpt
    {
        #region API函数、常数及结构定义

        #region 并口定义

        //串口和并口常数定义
        const uint GENERIC_WRITE = 0x40000000;
        /// <summary>
        /// OpenPort ORs this with GENERIC_WRITE so the single handle can be both written and read.
        /// </summary>
        const uint GENERIC_READ = 0x80000000;
        const int OPEN_EXISTING = 3;
        /// <summary>
        /// CreateFile returns this value on failure, and m_hFile holds it whenever no port is open,
        /// so every method compares against it before using the handle.
        /// </summary>
        const int INVALID_HANDLE_VALUE = -1;
        const uint FILE_ATTRIBUTE_NORMAL = 0x40000000;
        const int FILE_FLAG_OVERLAPPED = 0x1000;
        const uint PURGE_TXABORT = 0x0001;
        const uint PURGE_RXABORT = 0x0002;
        const uint PURGE_TXCLEAR = 0x0004;
        const uint PURGE_RXCLEAR = 0x0008;
        const int EV_RXCHAR = 0x0001;
        #endregion

        #endregion
        #region 并口结构体
        [StructLayout(LayoutKind.Sequential)]
        struct DCB
        {
            public int DCBlength;
            public int BaudRate;
            public int fBinary;
            public int fParity;
            public int fOutxCtsFlow;
            public int fOutxDsrFlow;
            public int fDtrControl;
            public int fDsrSensitivity;
            public int fTXContinueOnXoff;
            public int fOutX;
            public int fInX;
            public int fErrorChar;
            public int fNull;
            public int fRtsControl;
            public int fAbortOnError;
            public int fDummy2;
            public ushort wReserved;
            public ushort XonLim;
            public ushort XoffLim;
            public byte ByteSize;
            public byte Parity;
            public byte StopBits;
            public char XonChar;
            public char XoffChar;
            public char ErrorChar;
            public char EofChar;
            public char EvtChar;
            public ushort wReserved1; // Reserved; do not use;
        }

        /// <summary>
        /// These values are in milliseconds. WritePort reads them with GetCommTimeouts, changes
        /// them and writes them back with SetCommTimeouts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct COMMTIMEOUTS
        {
            public int ReadIntervalTimeout;
            public int ReadTotalTimeoutMultiplier;
            public int ReadTotalTimeoutConstant;
            public int WriteTotalTimeoutMultiplier;
            public int WriteTotalTimeoutConstant;
        }

        /// <summary>
        /// WritePort and ReadPort each pass a new, all-zero instance of this structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct OVERLAPPED
        {
            public int Internal;
            public int InternalHigh;
            public int Offset;
            public int OffsetHigh;
            public int EventHandle;
        }

        /// <summary>
        /// ClearCommError fills this structure, and ReadPort reads cbInQue from it to get the
        /// number of bytes waiting in the input queue.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct COMSTAT
        {
            public int Status;
            public int cbInQue;
            public int cbOutQue;
            public int Reserved1;
            public int Reserved2;
            public int Reserved3;
            public int Reserved4;
            public int Reserved5;
            public int Reserved6;
            public int Reserved7;
        }
        #endregion

        #region 并口API声明

        /// <summary>
        /// The handle comes back as an int and is compared against INVALID_HANDLE_VALUE (-1) to
        /// detect failure.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern int CreateFile(String lpFileName, uint dwDesiredAccess, int dwShareMode, int lpSecurityAttributes, int dwCreationDisposition, uint dwFlagsAndAttributes, int hTemplateFile);

        [DllImport("kernel32.dll")]
        static extern Boolean GetCommState(int hCommDev, ref DCB lpDCB);

        [DllImport("kernel32.dll")]
        static extern Boolean BuildCommDCB(String lpDef, ref DCB lpDCB);

        [DllImport("kernel32.dll")]
        static extern Boolean SetCommState(int hCommDev, ref DCB lpDCB);

        [DllImport("kernel32.dll")]
        static extern Boolean GetCommTimeouts(int hCommDev, ref COMMTIMEOUTS lpCommTimeouts);

        [DllImport("kernel32.dll")]
        static extern Boolean SetCommTimeouts(int hCommDev, ref COMMTIMEOUTS lpCommTimeouts);

        /// <summary>
        /// 读出并口数据
        /// </summary>
        /// <param name="hFile">打开的并口句柄</param>
        /// <param name="lpBuffer">存储公用数据</param>
        /// <param name="nNumberOfBytesToRead">读出的字节数</param>
        /// <param name="lpNumberOfBytesToWrite">读写器件的字节数</param>
        /// <param name="lpOverlapped">OVERLAPPED结构</param>
        [DllImport("kernel32.dll")]
        static extern Boolean ReadFile(int hFile, Byte[] lpBuffer, int nNumberOfBytesToRead, ref int lpNumberOfBytesToWrite, ref OVERLAPPED lpOverlapped);

        /// <summary>
        /// 写入并口数据
        /// </summary>
        /// <param name="hFile">打开的并口句柄</param>
        /// <param name="lpBuffer">写入并口数据</param>
        /// <param name="nNumberOfBytesToWrite">写入数据的字节数</param>
        /// <param name="lpNumberOfBytesWritten">读写器件的字节数</param>
        /// <param name="lpOverlapped">OVERLAPPED结构</param>
        [DllImport("kernel32.dll")]
        static extern Boolean WriteFile(int hFile, Byte[] lpBuffer, int nNumberOfBytesToWrite, ref int lpNumberOfBytesWritten, ref OVERLAPPED lpOverlapped);

        /// <summary>
        /// 关闭并口
        /// </summary>
        /// <param name="hObject">并口句柄</param>
        [DllImport("kernel32.dll")]
        static extern Boolean CloseHandle(int hObject);

        /// <summary>
        /// 清除并口错误
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern Boolean ClearCommError(int hFile, ref int lpErrors, ref COMSTAT lpStat);

        /// <summary>
        /// 清空已打开的并口中的字符缓冲区
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern Boolean PurgeComm(int hFile, uint dwFlags);

        [DllImport("kernel32.dll")]
        static extern Boolean SetupComm(int hFile, int dwInQueue, int dwOutQueue);

        [DllImport("kernel32.dll")]
        static extern Boolean SetCommMask(int hFile, int dwEvtMask);

        [DllImport("kernel32.dll")]
        static extern Boolean WaitCommEvent(int hFile, int lpEvtMask, ref OVERLAPPED lpOverlapped);

        [DllImport("kernel32.dll")]
        static extern int CreateEvent(int lpSecurityAttributes, Boolean bManualReset, Boolean bInitialState, String lpName);
        #endregion

        #region 并口变量示例
        //并口通信所用变量
        private int m_hFile = INVALID_HANDLE_VALUE;
        /// <summary>
        /// Set only after a successful OpenPort and cleared only after a successful ClosePort, so
        /// it tracks the same state as m_hFile.
        /// </summary>
        private bool m_blnOpened = false;
        public bool Opened { get { return m_blnOpened; } }
        #endregion

        #region 并口方法

        /// <summary>
        /// 打开并口
        /// </summary>
        /// <param name="lpFileName">需打开的端口(并口LPT1,LPT2,LPT3等)</param>
        /// <param name="baudRate">波特率(一般设置为9600)</param>
        /// <param name="parity">校验位</param>
        /// <param name="byteSize">数据位(一般设置为8)</param>
        /// <param name="stopBits">停止位(一般设置为1)</param>
        /// <returns>是否打开成功</returns>
        public bool OpenPort(string lpFileName, int baudRate, Byte parity, Byte byteSize, Byte stopBits)
        {
            bool result = false;

            #region  打开并口
            // An open handle makes this throw instead of returning false, so callers must call
            // ClosePort before reopening.
            if (m_hFile != INVALID_HANDLE_VALUE)
            {
                throw new System.ApplicationException("並口已打開");
            }

            // Share mode 0 asks for exclusive access, and OPEN_EXISTING fails if the device does
            // not exist. Flags 0 mean the handle is not opened with FILE_FLAG_OVERLAPPED, so the
            // reads and writes on it are synchronous.
            m_hFile = CreateFile(lpFileName, GENERIC_READ | GENERIC_WRITE, 0, 0, OPEN_EXISTING, 0, 0);
            // A failed open leaves m_hFile at -1 and m_blnOpened false, so a later OpenPort call
            // is still allowed.
            if (m_hFile == INVALID_HANDLE_VALUE)
            {
                return result;
            }
            #endregion

            // The result of SetCommMask is not checked, so OpenPort reports success as soon as
            // CreateFile has returned a handle.
            SetCommMask(m_hFile, EV_RXCHAR);
            m_blnOpened = true;
            result = true;
            return result;

        }

        /// <summary>
        /// 清空并口接收缓冲区
        /// </summary>
        public void CleanPortData()
        {
            // Discards unread input and aborts any pending read, leaving the output side
            // untouched. The handle is used without checking it, and the purge result is ignored.
            PurgeComm(m_hFile, PURGE_RXABORT | PURGE_RXCLEAR);
        }

        /// <summary>
        /// 关闭并口
        /// </summary>
        /// <returns>是否关闭成功</returns>
        public bool ClosePort()
        {
            bool result = false;

            // Calling this with no port open returns false and changes nothing.
            if (m_hFile != INVALID_HANDLE_VALUE)
            {
                // If CloseHandle fails, the handle and the Opened flag are both kept, so the close
                // can be retried.
                if (CloseHandle(m_hFile))
                {
                    m_hFile = INVALID_HANDLE_VALUE;
                    m_blnOpened = false;
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            return result;
        }


        /// <summary>
        /// 写打印指令
        /// </summary>
        /// <param name="WriteBytes">打印指令数据</param>
        /// <returns>是否写入了数据</returns>
        public bool WritePort(byte[] WriteBytes)
        {
            #region 并口通讯
            {
                bool result = false;

                // Returns false without writing when no port is open. WriteBytes must not be null,
                // because its Length is read further down.
                if (m_hFile == INVALID_HANDLE_VALUE)
                {
                    return result;
                }

                COMSTAT stat = new COMSTAT();
                int Errors = 0;
                // ClearCommError reads and resets the device's error flags. When any flag is set,
                // only pending output is discarded before the new write.
                ClearCommError(m_hFile, ref Errors, ref stat);
                if (Errors != 0)
                {
                    PurgeComm(m_hFile, PURGE_TXABORT | PURGE_TXCLEAR);
                }

                OVERLAPPED op = new OVERLAPPED();
                int NumBytes = 0;
                COMMTIMEOUTS timeouts = new COMMTIMEOUTS();
                GetCommTimeouts(m_hFile, ref timeouts);
                // ReadIntervalTimeout set to all ones (MAXDWORD), with both total read timeouts at
                // zero, makes a read return at once with whatever is already buffered. These
                // settings stay on the handle, so they also govern later ReadPort calls.
                timeouts.ReadIntervalTimeout = unchecked((int)0xFFFFFFFF);
                timeouts.ReadTotalTimeoutConstant = 0;
                timeouts.ReadTotalTimeoutMultiplier = 0;
                // The total write timeout is 10 ms times the byte count plus 3000 ms. For example,
                // a 200-byte command gives 10 × 200 + 3000 = 5000 ms before WriteFile gives up.
                timeouts.WriteTotalTimeoutMultiplier = 10;
                timeouts.WriteTotalTimeoutConstant = 3000;
                // If the timeouts cannot be applied, the method returns false before sending
                // anything.
                if (!SetCommTimeouts(m_hFile, ref timeouts))
                {
                    return result;
                }

                // The Boolean result of WriteFile is ignored, and success is judged only by the
                // count it reports.
                WriteFile(m_hFile, WriteBytes, WriteBytes.Length, ref NumBytes, ref op);
                // A partial write still counts as success. For example, if 40 of 100 bytes go out
                // before the timeout, NumBytes is 40 and the method returns true.
                result = NumBytes > 0;

                return result;
            }
            #endregion
        }
        #endregion

        #region 打印接口提供的方法

        /// <summary>
        /// Reads up to NumBytes bytes into commRead, which must already hold at least NumBytes
        /// bytes. The return value is ReadFile's result, and the number of bytes actually read is
        /// not passed back to the caller.
        /// </summary>
        public bool ReadPort(int NumBytes, ref byte[] commRead)
        {
            #region 并口通讯

            bool result = false;
            if (m_hFile == INVALID_HANDLE_VALUE)
            {
                return result;
            }

            COMSTAT stat = new COMSTAT();
            int error = 0;
            ClearCommError(m_hFile, ref error, ref stat);
            if (error != 0)
            {
                // After an error, the receive buffer is purged and the queue count is read
                // again, so the read below uses the cbInQue value after the purge.
                PurgeComm(m_hFile, PURGE_RXABORT | PURGE_RXCLEAR);
                ClearCommError(m_hFile, ref error, ref stat);
            }

            // With an empty input queue, the method returns false without calling ReadFile, even
            // though the port is open.
            if (stat.cbInQue > 0)
            {
                OVERLAPPED op = new OVERLAPPED();
                int BytesWritten = 0;
                // NumBytes may be larger than cbInQue. If WritePort has set its timeouts on this
                // handle, the read returns at once with only the queued bytes, and the rest of
                // commRead keeps its previous contents.
                result = ReadFile(m_hFile, commRead, NumBytes, ref BytesWritten, ref op);
            }
            return result;
            #endregion
        }
        #endregion

        #region 旧方法

        /// <summary>
        /// The constructor opens nothing. m_hFile starts at -1, so OpenPort must be called before
        /// any I/O.
        /// </summary>
        public PrintLpt()
        {
        }
        #endregion

    }
}
