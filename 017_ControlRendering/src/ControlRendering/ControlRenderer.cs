/*
 * Renders a COM object into a new managed bitmap. It asks the object for its view-object interface
 * through QueryInterface, then has it draw into the bitmap's GDI device context. Null input and
 * objects that are not COM objects return null before any bitmap is created. After QueryInterface,
 * the interface pointer is released in the finally block whenever it is nonzero; on a failed draw
 * the Graphics and bitmap are disposed and the exception is rethrown.
 */
namespace ControlRendering
{
    using System;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The caller owns the returned bitmap and must dispose it; the Graphics used for drawing is
    /// disposed here before returning.
    /// </summary>
    internal class ControlRenderer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Drawing.Bitmap RenderToBitmap(object comObject, System.Drawing.Rectangle bounds)
        {
            System.IntPtr viewObjectPtr = new System.IntPtr();

            if (comObject == null)
                return null;
            if (!(Marshal.IsComObject(comObject)))
                return null;

            ComInterop.NativeInterfaces.IViewObject viewObject = null;
            // Bounds supply both the bitmap size and the draw rectangle: bounds of 100x50 at (10,
            // 10) give a 100x50 bitmap and edges 10, 10, 110, 60.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(bounds.Width, bounds.Height);
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
            // The QueryInterface result is an HRESULT; viewObjectPtr receives the view-object interface
            // pointer used below.
            System.IntPtr unknown = Marshal.GetIUnknownForObject(comObject);
            object hresult = Marshal.QueryInterface(unknown, ref ComInterop.NativeInterfaces.ViewObjectIid, out viewObjectPtr);
            // Only the IUnknown reference is released here; QueryInterface holds its own reference
            // in viewObjectPtr.
            Marshal.Release(unknown);

            try
            {                
                viewObject = Marshal.GetTypedObjectForIUnknown(viewObjectPtr, typeof(ComInterop.NativeInterfaces.IViewObject)) as ComInterop.NativeInterfaces.IViewObject;

                // Draws into the bitmap's device context, within bounds converted to left, top, right
                // and bottom edges.
                viewObject.Draw(1, -1, System.IntPtr.Zero, null, System.IntPtr.Zero, graphics.GetHdc(), new InteropStructs.NativeStructs.NativeRect(bounds), null, System.IntPtr.Zero, 0);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);                
                graphics.Dispose();
                bitmap.Dispose();
                // The bare throw rethrows the original exception with its stack trace.
                throw;
            }
            finally
            {
                // This runs on success and on failure, dropping the reference QueryInterface
                // added.
                if (viewObjectPtr != System.IntPtr.Zero)
                    Marshal.Release(viewObjectPtr);
            }

            graphics.Dispose();

            return bitmap;
        }
    }
}
