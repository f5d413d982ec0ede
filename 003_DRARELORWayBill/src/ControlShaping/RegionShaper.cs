/*
 * Gives a WinForms control rounded corners by clipping it to a region. A path with radius 8 and
 * all corners rounded is built through GraphicsPathHelper, any region the control already holds is
 * disposed, and a new Region made from the path is assigned. Small helpers take object arguments
 * and cast them to Control or Region.
 */
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;
using JustLib.Controls;

namespace ControlShaping
{
	internal static class RegionShaper
	{
		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public static void ApplyRoundedRegion(object control, System.Drawing.Rectangle bounds)
		{
			// The path is disposed when this block ends, after the Region has been built from it.
			using (System.Drawing.Drawing2D.GraphicsPath path = (System.Drawing.Drawing2D.GraphicsPath)RegionShaper.CreateRoundedPath(bounds, 8, JustLib.Controls.RoundStyle.All, false))
			{
				if (RegionShaper.GetControlRegion(control) != null)
				{
					// The old region is disposed before it is replaced.
					RegionShaper.DisposeRegion(RegionShaper.GetControlRegion(control));
				}
				RegionShaper.SetControlRegion(control, new System.Drawing.Region(path));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateRoundedPath(Rectangle rect, int radius, RoundStyle style, bool correction)
		{
			return GraphicsPathHelper.CreatePath(rect, radius, style, correction);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlRegion(object control)
		{
			// The cast throws InvalidCastException if the argument is not a Control.
			return ((Control)control).Region;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeRegion(object region)
		{
			((Region)region).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlRegion(object control, object region)
		{
			((Control)control).Region = (Region)region;
		}
	}
}
