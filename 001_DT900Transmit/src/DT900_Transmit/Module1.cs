/*
 * Declares the native interface to hostcm32.dll: two table structs whose field order fixes their
 * unmanaged layout, and twelve static entry points, each returning a short. The CINFTBL and
 * INITTBL structs are passed by reference so the caller's copy is marshaled in and back out.
 * String parameters use VB by-ref string marshaling, so native code works on a fixed-size ANSI
 * buffer.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace DT900_Transmit.DT900_Transmit
{
	[StandardModule]
	internal sealed class Module1
	{
		/// <summary>
		/// As a C# struct it is laid out sequentially with ANSI chars, so the 6 and 2 chars take 8
		/// bytes inline and the five ints follow, giving 8 + 5 × 4 = 28 bytes.
		/// </summary>
		public struct CINFTBL
		{
			/// <summary>
			/// SizeConst fixes the inline length at 6 chars for marshaling, and VBFixedString gives
			/// the same length to VB file I/O.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
			[VBFixedString(6)]
			public char[] htid;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			[VBFixedString(2)]
			public char[] htdmy;
			public int adv;
			public int fileno;
			public int filesize;
			public int jobcmd;
			public int datatype;
		}
		/// <summary>
		/// Nine ints in declared order, 36 bytes, handed to hst_open by reference.
		/// </summary>
		public struct INITTBL
		{
			public int speed;
			public int length;
			public int parity;
			public int sbit;
			public int ptout;
			public int ctout;
			public int cretry;
			public int stopkey1;
			public int stopkey2;
		}
		/// <summary>
		/// ExactSpelling stops the runtime from looking for A or W suffixed names, and SetLastError
		/// lets Marshal.GetLastWin32Error read the native error code after a call.
		/// </summary>
		[DllImport("hostcm32.dll", EntryPoint = "hst_close", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Winapi)]
		public static extern short hst_close();
		[DllImport("hostcm32.dll", EntryPoint = "hst_disconnect", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Winapi)]
		public static extern short hst_disconnect(int mode, ref CINFTBL inftab);
		/// <summary>
		/// VBByRefStr passes the string as a writable ANSI buffer the size of the current string
		/// and copies changes back, so its length bounds what the native side can write.
		/// </summary>
		[DllImport("hostcm32.dll", EntryPoint = "hst_filerecv", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Winapi)]
		public static extern short hst_filerecv([MarshalAs(UnmanagedType.VBByRefStr)] ref string pname, ref CINFTBL inftab);
		[DllImport("hostcm32.dll", EntryPoint = "hst_filesend", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Winapi)]
		public static extern short hst_filesend([MarshalAs(UnmanagedType.VBByRefStr)] ref string pname, ref CINFTBL inftab);
		[DllImport("hostcm32.dll", EntryPoint = "hst_getcinffirst", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Winapi)]
		public static extern short hst_getcinffirst(ref CINFTBL inftab);
		[DllImport("hostcm32.dll", EntryPoint = "hst_getcinfnext", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Winapi)]
		public static extern short hst_getcinfnext(ref CINFTBL inftab);
		[DllImport("hostcm32.dll", EntryPoint = "hst_idtbladd", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Winapi)]
		public static extern short hst_idtbladd([MarshalAs(UnmanagedType.VBByRefStr)] ref string iddata);
		[DllImport("hostcm32.dll", EntryPoint = "hst_idtblclr", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Winapi)]
		public static extern short hst_idtblclr();
		[DllImport("hostcm32.dll", EntryPoint = "hst_idtblgetid", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Winapi)]
		public static extern short hst_idtblgetid(int recno, [MarshalAs(UnmanagedType.VBByRefStr)] ref string iddata);
		[DllImport("hostcm32.dll", EntryPoint = "hst_idtblgetidno", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Winapi)]
		public static extern short hst_idtblgetidno();
		[DllImport("hostcm32.dll", EntryPoint = "hst_open", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Winapi)]
		public static extern short hst_open(int chno, ref INITTBL initab);
		/// <summary>
		/// recno is passed by reference, so a value written by native code returns to the caller,
		/// while ioboxno is passed by value.
		/// </summary>
		[DllImport("hostcm32.dll", EntryPoint = "hst_polling", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.Winapi)]
		public static extern short hst_polling(ref int recno, int ioboxno);
	}
}
