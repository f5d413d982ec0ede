/*
 * Acts as a TCP server for a PLC: Connection binds a listener, blocks until one client connects
 * and keeps both sockets in static fields shared by every method. SendInstruct turns a hex command
 * string into bytes, sends it on that client socket and decodes a two-byte reply into a status
 * message. BuildSlogan and BildSpeed compose the command text, starting with the runHeader or
 * Speed code. Connection must succeed before SendInstruct can send, and Close releases both
 * sockets so Connection can run again.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DRARELOR.Scan.Utilities
{
	public class PLCScoket
	{
		/// <summary>
		/// Kept open after Accept so SendInstruct can accept a replacement client on the same
		/// listener.
		/// </summary>
		private static Socket listenSocket = null;

		private static Socket clientSocket = null;

		public const string runHeader = "59";

		public const string Speed = "53";

		public const string Judge = "54";

		public static int port = 8080;

		public static string host = "192.168.10.240";

		/// <summary>
		/// Reallocated as two bytes on each SendInstruct call and holds the latest reply.
		/// </summary>
		private static byte[] receiveBuffer = null;

		public static string Connection()
		{
            string text;
            // Both sockets being set means a connection is already up, so no second bind is tried.
            if (PLCScoket.listenSocket != null && PLCScoket.clientSocket != null)
            {
                return "PLC连接已建立!";
            }
            try
            {
                IPEndPoint localEP = new IPEndPoint(IPAddress.Parse(PLCScoket.host), PLCScoket.port);
                PLCScoket.listenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                PLCScoket.listenSocket.Bind(localEP);
                PLCScoket.listenSocket.Listen(0);
                // Blocks the calling thread until a peer connects.
                PLCScoket.clientSocket = PLCScoket.listenSocket.Accept();
                // The 200 ms limit makes Receive in SendInstruct throw instead of waiting
                // indefinitely for a reply.
                PLCScoket.clientSocket.ReceiveTimeout = 200;
                text = PLCScoket.SendInstruct(PLCScoket.DefaultParameters());
            }
            catch (Exception ex)
            {
                XLogHelper.LogError("PLC建立连接错误:" + ex.ToString());
                if (PLCScoket.listenSocket != null)
                {
                    PLCScoket.listenSocket.Close();
                    PLCScoket.listenSocket = null;
                }
                text = "PLC连接建立失败!";
            }
            return text;
		}

		public static string SendInstruct(string Slogan)
		{
			if (PLCScoket.clientSocket == null)
			{
				return "PLC连接失效请重新建立";
			}
			try
			{
				byte[] array = PLCScoket.ConvertHexStrToByteArray(Slogan);
				int sent = PLCScoket.clientSocket.Send(array);
				XLogHelper.LogInfo(Slogan + ",格口号下发完成时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
				// Zero bytes sent here, or zero received below, gives null instead of a status
				// message.
				if (sent <= 0)
				{
					return null;
				}
				// Replies are read as exactly two bytes; DecodeStatus inspects the first byte, or
				// returns both as ASCII.
				PLCScoket.receiveBuffer = new byte[2];
				if (PLCScoket.clientSocket.Receive(PLCScoket.receiveBuffer) <= 0)
				{
					return null;
				}
				string text = PLCScoket.DecodeStatus(PLCScoket.receiveBuffer);
				XLogHelper.LogInfo(string.Concat(new string[]
				{
					"格口号：",
					Slogan,
					"；返回消息:",
					text
				}));
				return text;
			}
			catch (Exception ex)
			{
				XLogHelper.LogError("异常格口返回消息:" + ex.ToString());
				// This message match selects the no-response case: the client is dropped, the call
				// blocks on the listener until a peer reconnects, and "timeout" is returned; any
				// other exception text is itself the result.
				if (ex.ToString().Contains("主机没有反应"))
				{
					PLCScoket.clientSocket.Close();
					PLCScoket.clientSocket.Dispose();
					PLCScoket.clientSocket = PLCScoket.listenSocket.Accept();
					PLCScoket.clientSocket.ReceiveTimeout = 200;
					return "timeout";
				}
				return ex.ToString();
			}
		}

		public static void Close()
		{
			// Runs when either socket is set; both are closed in turn, and any failure is logged
			// rather than thrown.
			if (PLCScoket.listenSocket != null || PLCScoket.clientSocket != null)
			{
				try
				{
					PLCScoket.listenSocket.Close();
					PLCScoket.listenSocket.Dispose();
					PLCScoket.listenSocket = null;
					PLCScoket.clientSocket.Close();
					PLCScoket.clientSocket.Dispose();
					PLCScoket.clientSocket = null;
                    XLogHelper.LogInfo("关闭PLC连接");
				}
				catch (Exception ex)
				{
                    XLogHelper.LogError("关闭PLC连接异常:" + ex.ToString());
				}
			}
		}

		public static string DefaultParameters()
		{
			return "";
		}

		public static string MouthCommand()
		{
			return "";
		}

		private static string ToHexDivTen(string value)
		{
			if (string.IsNullOrWhiteSpace(value))
			{
				return "00";
			}
			int num = Convert.ToInt32(Convert.ToInt32(value) / 10);
			string text = num.ToString("X");
			if (text.Length == 1)
			{
				text = text + "0";
			}
			return text;
		}

		private static string ToHexDivSix(string value)
		{
			if (string.IsNullOrWhiteSpace(value))
			{
				return "00";
			}
			int num = Convert.ToInt32(Convert.ToInt32(value) / 6);
			string text = num.ToString("X");
			if (text.Length == 1)
			{
				text = text + "0";
			}
			return text;
		}

		public static byte[] ConvertHexStrToByteArray(string hexStr)
		{
			// Characters are grouped in pairs, so "5912" becomes {"59","12"} and then the bytes
			// 0x59 and 0x12; spaces are not removed.
			string[] array = new string[hexStr.Length / 2];
			byte[] array3 = new byte[array.Length];
			for (int i = 0; i < hexStr.Length; i++)
			{
				string[] array2 = array;
				int num = i / 2;
				string text = array2[num];
				array2[num] = text + hexStr[i];
			}
			for (int j = 0; j < array3.Length; j++)
			{
				array3[j] = Convert.ToByte(array[j], 16);
			}
			return array3;
		}

		private static string DecodeStatus(byte[] data)
		{
			// A status byte (0x02, 0xB0 and above) is decoded below; any other reply, such as "ok",
			// is returned as ASCII text.
			if (data[0] != 0x02 && data[0] < 0xB0)
			{
				return Encoding.ASCII.GetString(data);
			}
			string result = string.Empty;
			// ToString("X") adds no padding, so 0x02 yields "2" and matches that case; unlisted
			// codes such as B2 or B9 return an empty string.
			string text = data[0].ToString("X");
			switch (text)
			{
				case "B0":
					result = "过温";
					break;
				case "B1":
					result = "过流保护";
					break;
				case "B3":
					result = "动作指令前无参数";
					break;
				case "B4":
					result = "参数之前无动作指令";
					break;
				case "B5":
					result = "通讯中断";
					break;
				case "B6":
					result = "过载";
					break;
				case "B7":
					result = "0";
					break;
				case "B8":
					result = "格口号不存在!";
					break;
				case "2":
					result = "霍尔错误";
					break;
			}
			return result;
		}

		private static byte[] HexStringToBytes(string hex)
		{
			hex = hex.Replace(" ", "");
			if (hex.Length % 2 != 0)
			{
				hex = hex + " ";
			}
			byte[] result = new byte[hex.Length / 2];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
			}
			return result;
		}

		public static string BuildSlogan(string bcCode)
		{
			// Codes are forced to two characters: "7" gives "5907", "123" drops its first digit to
			// give "5923", and other lengths pass unchanged.
			if (bcCode.Length == 1)
			{
				bcCode = "0" + bcCode;
			}
			else if (bcCode.Length == 3)
			{
				bcCode = bcCode.Substring(1, 2);
			}
			return runHeader + bcCode;
		}

		/// <summary>
		/// Emits all delay values, then all run times, then all speeds, each as lowercase hex after
		/// integer division by 10, 10 and 6; one entry with delay 100, run 250 and speed 60 gives
		/// "53 a 19 a".
		/// </summary>
		public static string BildSpeed(List<SpeedBuilder> Builder)
		{
			string text = string.Empty;
			for (int i = 0; i < Builder.Count; i++)
			{
				text = text + (Builder[i].DelayTime / 10).ToString("x") + " ";
			}
			for (int j = 0; j < Builder.Count; j++)
			{
				text = text + (Builder[j].RunTime / 10).ToString("x") + " ";
			}
			for (int k = 0; k < Builder.Count; k++)
			{
				text = text + (Builder[k].RunSpeed / 6).ToString("x") + " ";
			}
			text = text.TrimEnd(new char[]
			{
				' '
			});
			return "53 " + text;
		}
    }
}
