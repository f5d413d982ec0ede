using System;
using System.Linq;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.ClientData.Devices
{
    /// <summary>
    /// 电子秤串口数据的解析（自定义协议）：按 Mark 分帧，取最后一个完整帧；
    /// 按配置的位置（从 1 开始）取整数位和小数位，Reverse 时两段各自倒序（如 "=32.1000" 为 1.23）。
    /// </summary>
    public static class ElectronicWeigherProtocolTools
    {
        /// <summary>解析出重量文本（如 "1.23"）；帧不完整或不是数字时为空</summary>
        public static string Parse(string text, ElectronicWeigherProtocolModel protocol)
        {
            if (string.IsNullOrEmpty(text) || protocol == null) return string.Empty;

            var marks = (protocol.Mark ?? "").ToCharArray();
            var frames = marks.Length == 0 ? new[] { text } : text.Split(marks, StringSplitOptions.RemoveEmptyEntries);
            var need = Math.Max(protocol.IntegerEndPosition, protocol.DecimalEndPosition);
            var frame = frames.LastOrDefault(f => f.Length >= need);
            if (frame == null) return string.Empty;

            var integer = Cut(frame, protocol.IntegerStartPosition, protocol.IntegerEndPosition);
            var dec = Cut(frame, protocol.DecimalStartPosition, protocol.DecimalEndPosition);
            if (protocol.Reverse)
            {
                integer = new string(integer.Reverse().ToArray());
                dec = new string(dec.Reverse().ToArray());
            }
            if (!integer.All(char.IsDigit) || !dec.All(char.IsDigit) || integer.Length == 0) return string.Empty;

            var value = int.Parse(integer).ToString();
            return dec.Length > 0 ? value + "." + dec : value;
        }

        private static string Cut(string frame, int start, int end)
        {
            if (start < 1 || end < start || end > frame.Length) return string.Empty;
            return frame.Substring(start - 1, end - start + 1);
        }
    }
}
