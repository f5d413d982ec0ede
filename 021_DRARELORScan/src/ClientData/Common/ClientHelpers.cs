using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace DRARELOR.Scan.ClientData.Common
{
    /// <summary>界面文字（中文）</summary>
    public static class I18N
    {
        private static readonly Dictionary<string, string> _texts = new Dictionary<string, string>
        {
            ["ScanReceipt.LblOverstock.Normal"] = "",
            ["ScanReceipt.LblOverstock.Warn"] = "当前有{0}条扫描记录未上传，请检查网络",
            ["ScanReceipt.T500"] = "重复扫描",
            ["ScanReceipt.M500"] = "单号已扫描，请勿重复扫描",
        };

        /// <summary>按键取文字，没有时返回键本身</summary>
        public static string GetString(string key) => key != null && _texts.TryGetValue(key, out var text) ? text : key;
    }

    /// <summary>扫描记录的来源：键盘与指点设备（BillModel.Source）</summary>
    public static class FrmCheck
    {
        public const string DefaultPhysicalKeyboardFlag = "Keyboard";
        public const string DefaultPointingDeviceFlag = "Mouse";
    }

    /// <summary>图片文件名的识别规则</summary>
    public static class ZTPicSplitFactoryService
    {
        /// <summary>本公司格式：DRARELOR_单号_时间.jpg</summary>
        public const string PrefixDrarelor = @"^DRARELOR_\w+_\d+";
        /// <summary>特殊前缀格式</summary>
        public const string PrefixNew = @"^NEW_";
        /// <summary>中科特殊前缀格式</summary>
        public const string PrefixZKNew = @"^ZKNEW_";
    }

    /// <summary>图片压缩</summary>
    public static class CompressImage
    {
        /// <summary>压缩图片文件，结果同时写到 compressPath；返回（原文件长度，压缩后的内容），失败时为 null</summary>
        public static Tuple<long, byte[]> Compress(string filePath, string compressPath, int quality, int maxSize, bool keepRatio)
        {
            if (!File.Exists(filePath)) return null;
            var source = File.ReadAllBytes(filePath);
            var bytes = Compress(source, quality, maxSize, keepRatio);
            if (bytes == null) return null;
            if (!string.IsNullOrEmpty(compressPath))
            {
                var dir = Path.GetDirectoryName(compressPath);
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                File.WriteAllBytes(compressPath, bytes);
            }
            return Tuple.Create((long)source.Length, bytes);
        }

        /// <summary>按 JPEG 质量（1-100）重新编码；maxSize 大于 0 时把长边缩到 maxSize 以内。失败时为 null</summary>
        public static byte[] Compress(byte[] source, int quality, int maxSize, bool keepRatio)
        {
            if (source == null || source.Length == 0) return null;
            try
            {
                using (var input = new MemoryStream(source))
                using (var img = Image.FromStream(input))
                {
                    var w = img.Width;
                    var h = img.Height;
                    if (maxSize > 0 && Math.Max(w, h) > maxSize)
                    {
                        if (keepRatio)
                        {
                            var scale = (double)maxSize / Math.Max(w, h);
                            w = (int)(w * scale);
                            h = (int)(h * scale);
                        }
                        else
                        {
                            w = Math.Min(w, maxSize);
                            h = Math.Min(h, maxSize);
                        }
                    }
                    using (var bmp = new Bitmap(img, new Size(Math.Max(1, w), Math.Max(1, h))))
                    using (var output = new MemoryStream())
                    {
                        var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                        var ps = new EncoderParameters(1);
                        ps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(1, Math.Min(100, quality)));
                        bmp.Save(output, codec, ps);
                        return output.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
                return null;
            }
        }
    }
}

namespace DRARELORScanClient.Core
{
    /// <summary>图片上传工具的配置文件</summary>
    public static class CfgConst
    {
        /// <summary>相对程序目录</summary>
        public const string settingFileName = "DRARELOR/DRARELOR.Scan.Client.Setting.xml";
    }
}
