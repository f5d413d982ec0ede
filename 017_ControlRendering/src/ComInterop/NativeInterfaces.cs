using System;
using System.Runtime.InteropServices;

namespace ComInterop {
	/// <summary>
	/// The OLE interface ControlRenderer draws a control through (IViewObject, ole2.h); only Draw, the first
	/// method of its table, is declared.
	/// </summary>
	internal static class NativeInterfaces {
		public static Guid ViewObjectIid = new Guid("0000010d-0000-0000-C000-000000000046");

		[ComImport, Guid("0000010d-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IViewObject {
			[PreserveSig]
			int Draw(int dwDrawAspect, int lindex, IntPtr pvAspect, [In] InteropStructs.NativeStructs.DeviceHeader ptd, IntPtr hdcTargetDev,
				IntPtr hdcDraw, [In] InteropStructs.NativeStructs.NativeRect lprcBounds, [In] InteropStructs.NativeStructs.NativeRect lprcWBounds,
				IntPtr pfnContinue, int dwContinue);
		}
	}
}
