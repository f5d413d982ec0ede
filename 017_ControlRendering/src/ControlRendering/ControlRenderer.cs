namespace ControlRendering
{
    using System;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    internal class ControlRenderer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Drawing.Bitmap RenderToBitmap(object b, System.Drawing.Rectangle c)
        {
            System.IntPtr e = new System.IntPtr();

            // Null or non-COM input returns null instead of throwing, so callers must check the
            // result.
            if (b == null)
                return null;
            if (!(Marshal.IsComObject(b)))
                return null;

            ComInterop.NativeInterfaces.IViewObject d = null;
            System.Drawing.Bitmap f = new System.Drawing.Bitmap(c.Width, c.Height);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(f);
            // The QueryInterface result is an HRESULT; e receives the view-object interface
            // pointer used below.
            System.IntPtr u = Marshal.GetIUnknownForObject(b);
            object n = Marshal.QueryInterface(u, ref ComInterop.NativeInterfaces.ViewObjectIid, out e);
            Marshal.Release(u);

            try
            {                
                d = Marshal.GetTypedObjectForIUnknown(e, typeof(ComInterop.NativeInterfaces.IViewObject)) as ComInterop.NativeInterfaces.IViewObject;

                // Draws into the bitmap's device context, within c converted to left, top, right
                // and bottom edges.
                d.Draw(1, -1, System.IntPtr.Zero, null, System.IntPtr.Zero, g.GetHdc(), new InteropStructs.NativeStructs.NativeRect(c), null, System.IntPtr.Zero, 0);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);                
                g.Dispose();
                f.Dispose();
                // A bare throw keeps the original stack trace after the message is written.
                throw;
            }
            finally
            {
                if (e != System.IntPtr.Zero)
                    Marshal.Release(e);
            }

            g.Dispose();

            return f;
        }
    }
}
