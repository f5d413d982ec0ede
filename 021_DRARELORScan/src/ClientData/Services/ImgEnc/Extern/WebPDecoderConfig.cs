/*
 * Managed declarations that mirror libwebp's C types for colour-space flags, image hints, presets,
 * decoder configuration, RGBA and YUVA output buffers, and progress and writer callbacks, so
 * native calls can marshal them.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace DRARELOR.Scan.ClientData.Services.ImgEnc.Extern
{
    public enum WebPEncCSP
    {
        WEBP_YUV420 = 0,
        WEBP_CSP_UV_MASK = 3,
        WEBP_YUV420A = 4,
        /// <summary>
        /// Shares the value 4 with WEBP_YUV420A: setting the alpha bit on YUV420 gives YUV420A, and
        /// WEBP_CSP_UV_MASK (3) extracts the chroma bits.
        /// </summary>
        WEBP_CSP_ALPHA_BIT = 4,
    }

    public enum WebPImageHint
    {
        WEBP_HINT_DEFAULT = 0,
        WEBP_HINT_PICTURE = 1,
        WEBP_HINT_PHOTO = 2,
        WEBP_HINT_GRAPH = 3,
        /// <summary>
        /// In libwebp this value is a count sentinel, not a usable hint.
        /// </summary>
        WEBP_HINT_LAST = 4,
    }

    public struct WebPDecoderConfig
    {
        public WebPBitstreamFeatures input;
        public WebPDecBuffer output;
        public WebPDecoderOptions options;
    }

    public enum WebPPreset
    {
        WEBP_PRESET_DEFAULT = 0,
        WEBP_PRESET_PICTURE = 1,
        WEBP_PRESET_PHOTO = 2,
        WEBP_PRESET_DRAWING = 3,
        WEBP_PRESET_ICON = 4,
        WEBP_PRESET_TEXT = 5,
    }

    public delegate int WebPProgressHook(int percent,
                                     ref WebPPicture picture);

    [StructLayout(LayoutKind.Sequential)]
    public struct WebPRGBABuffer
    {
        public nint rgba;       // pointer to RGBA samples
        public int stride;      // stride in bytes from one scanline to the next.
        public nuint size;        // total size of the *rgba buffer.
    }

    /// <summary>
    /// Both fields start at offset 0, so they overlap like a C union; only one is meaningful for a
    /// given buffer.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct Anonymous_690ed5ec_4c3d_40c6_9bd0_0747b5a28b54
    {

        // RGBA info
        [FieldOffset(0)]
        public WebPRGBABuffer RGBA;

        // YUVA info
        [FieldOffset(0)]
        public WebPYUVABuffer YUVA;
    }

    public delegate int WebPWriterFunction([In] nint data, nuint data_size,
                                                    ref WebPPicture picture);
}
