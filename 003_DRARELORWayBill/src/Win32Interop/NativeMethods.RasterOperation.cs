namespace Win32Interop
{
    internal partial class NativeMethods
    {
        /// <summary>Raster operation codes passed to BitBlt.</summary>
        public enum RasterOperation : uint
        {
            SRCCOPY = 0x00CC0020
        }
    }
}
