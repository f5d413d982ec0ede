/*
 * Fetches images over HTTP through one shared client with a 15-second timeout. A non-success
 * status throws, and an empty body yields null.
 */
using DRARELOR.Scan.Utilities;
using System;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace DRARELOR.Scan.ClientData
{
	public class DownloadImageService
	{

		private static HttpClientHelp Client;

		static DownloadImageService()
		{
			Client = new HttpClientHelp();
			// The timeout is set in the static constructor, before any request is sent; HttpClient
			// refuses to change it once a request has started.
			Client.HttpClient.Timeout = TimeSpan.FromSeconds(15);
		}

		/// <summary>
		/// 下载并返回 Image 对象（网络图片）
		/// </summary>
		public static async Task<Image> DownloadImgAsync(string url)
		{
			var stream = await DownloadAsync(url);
			if (stream == null || stream.Length == 0)
				return null;

			// Image 对象必须绑定流，不能释放
			return Image.FromStream(stream);
		}

		/// <summary>
		/// 核心异步下载方法
		/// </summary>
		private static async Task<Stream> DownloadAsync(string url)
		{
			// 发起请求
			var response = await Client.HttpClient.GetAsync(url);

			// 验证状态码
			response.EnsureSuccessStatusCode();

			// 返回流
			return await response.Content.ReadAsStreamAsync();
		}
	}
}
