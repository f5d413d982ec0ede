/*
 * Stateless helpers for the scan client, sharing no data between calls. They map a scan kind to an
 * import keyword, build feature-bill keys and unwrap nested exceptions. They also classify scan
 * sources, make random hex ids, parse enums with a fallback, convert times to seconds and draw QR
 * codes.
 */
using System;
using System.Runtime.Caching;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using NewLife;
using DRARELOR.Scan.Models;
using QRCoder;

using QRECC = QRCoder.QRCodeGenerator.ECCLevel;
using QREci = QRCoder.QRCodeGenerator.EciMode;

namespace DRARELOR.Scan.ClientData
{
	public class CommonTools
	{
		/// <summary>量方（体积测量）程序的进程名</summary>
		public const string SDKName_Fmeasure = "Fmeasure";

		public static string GetImportFeture(ScanKinds scanKind)
		{
			switch (scanKind)
			{
				case ScanKinds.分拨发件:
					return "sorting";
				case ScanKinds.集发发件:
					return "attach";
				case ScanKinds.集发收件:
					return "recall";
				case ScanKinds.集发收件分配:
					return "recallSort";
				// An unmapped kind returns descriptive text instead of throwing, so the caller
				// gets a string that matches none of the four keywords.
				default:
					return $"未知扫描类型{scanKind}";
			}
		}

		public static string GetCircleItem(string feature, string bill)
		{
			// For example, "sorting" and "123" give "sorting-123".
			return feature + "-" + bill;
		}

		public static Exception GetTrueException(Exception ex)
		{
			if (ex == null) return null;
			if (ex.InnerException == null) return ex;
			// Walks InnerException down to the deepest one. For an AggregateException, only the
			// first inner exception is followed.
			return GetTrueException(ex.InnerException);
		}

		/// <summary>
		/// source为这【SDK、PDA、Camera】之外的值。
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		public static bool IsAutoScan(string source)
		{
			// Any other value, including an empty string, counts as an automatic scan.
			return !source.EqualIgnoreCase("SDK")
					&& !source.EqualIgnoreCase("PDA")
					&& !source.EqualIgnoreCase("Camera");
		}
		
		public static string GenerateUUID()
		{
			// Folding the sixteen bytes overflows long and wraps, because arithmetic is unchecked by
			// default. The result after subtracting ticks is printed as up to 16 hex digits.
			long i = 1L;
			foreach (byte b in Guid.NewGuid().ToByteArray())
			{
				i = i * 31 + b;
			}
			return string.Format("{0:x}", i - DateTime.Now.Ticks);
		}

		public static TEnum ToEnum<TEnum>(string enumStr, TEnum defEnum)
				where TEnum : struct
		{
			// This overload of Enum.TryParse is case-sensitive and also accepts numeric text, so
			// "99" parses even when no member has that value.
			if (Enum.TryParse<TEnum>(enumStr, out TEnum tEnum))
			{
				return tEnum;
			}
			return defEnum;
		}
		public static int GetTimeStamp(DateTime dt)
		{
			//获取当地时区时间
			DateTime dtStart = new DateTime(1970, 1, 1, 8, 0, 0);
			// The start is 08:00 on 1970-01-01, so dt is read as UTC+8 local time; 1970-01-01
			// 08:00:10 gives 10. Convert.ToInt32 rounds fractional seconds and throws
			// OverflowException once the span leaves int range.
			return Convert.ToInt32((dt - dtStart).TotalSeconds);
		}

		public static Bitmap GenerateCode(string msg, int pixel)
		{
			var qRCodeGenerator = new QRCodeGenerator();
			// Uses ECC level M with forced UTF-8, a byte-order mark and UTF-8 ECI, and -1 lets the
			// library pick the smallest version that fits. In the next steps, pixel sets the
			// bitmap size of each module.
			QRCodeData qRCodeData = qRCodeGenerator.CreateQrCode(msg, QRECC.M, true, true, QREci.Utf8, -1);
			QRCode qRCode = new QRCode(qRCodeData);
			return qRCode.GetGraphic(pixel);
		}
	}
}
