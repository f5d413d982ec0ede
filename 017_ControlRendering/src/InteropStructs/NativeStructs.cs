/*
 * Defines classes with sequential layout for passing to native code: a rectangle of four Int32
 * edges, a header of a flags value and four 16-bit edges, and a pair of 16-bit values. NativeRect
 * is built from a System.Drawing.Rectangle or from a location and size by computing the right and
 * bottom edges, and the renderer passes it to the view object's draw call.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace InteropStructs {
	internal static class NativeStructs {
		#region "_ Structures _"

		[StructLayout(LayoutKind.Sequential)]
		public sealed class DeviceHeader {
			/// <summary>
			/// The Int16 fields marshal as unsigned 16-bit values, so a negative managed value
			/// keeps its bits but reads natively as a large unsigned number.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public Int32 Flags;
			[MarshalAs(UnmanagedType.U2)]
			public Int16 Left;
			[MarshalAs(UnmanagedType.U2)]
			public Int16 Top;
			[MarshalAs(UnmanagedType.U2)]
			public Int16 Right;
			[MarshalAs(UnmanagedType.U2)]
			public Int16 Bottom;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DeviceHeader() {
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		public class NativeRect {
			public Int32 Left;
			public Int32 Top;
			public Int32 Right;
			public Int32 Bottom;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public NativeRect() {
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public NativeRect(Rectangle rect) {
				Left = rect.X;
				Top = rect.Y;
				// Right and Bottom come from the Rectangle's far edges: Rectangle(10, 20, 30, 40)
				// gives 10, 20, 40, 60.
				Right = rect.Right;
				Bottom = rect.Bottom;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public NativeRect(int left, int top, int right, int bottom) {
				Left = left;
				Top = top;
				Right = right;
				Bottom = bottom;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static NativeRect FromLocationSize(Int32 x, Int32 y, Int32 width, Int32 height) {
				// FromLocationSize(5, 5, 10, 10) gives edges 5, 5, 15, 15, matching the Rectangle
				// constructor.
				return new NativeRect(x, y, x + width, y + height);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ToString() {
				// Example output: "Left = 1 Top 2 Right = 3 Bottom = 4".
				return string.Concat(new object[] { 
					"Left = ", this.Left, " Top ", this.Top, " Right = ", Right, " Bottom = ", Bottom
				});
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		public sealed class ShortPair {
			[MarshalAs(UnmanagedType.U2)]
			public Int16 X;
			[MarshalAs(UnmanagedType.U2)]
			public Int16 Y;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ShortPair() {
			}
		}

		#endregion
	}
}
