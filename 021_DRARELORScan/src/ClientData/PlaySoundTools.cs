/*
 * Plays WAV prompts from paths relative to the application. A missing file is skipped silently,
 * and a playback failure is logged without reaching the caller.
 */
using System;
using System.IO;
using System.Media;
using NewLife.Log;
using NewLife;

namespace DRARELOR.Scan.ClientData
{
	public static class PlaySoundTools
	{
		/// <summary>
		/// 播放扫码错误提示音
		/// </summary>
		public static void PlayWrong()
		{
			Play("res/audio/wrong.wav");
		}

		/// <summary>
		/// 播放不可发件提示音
		/// </summary>
		public static void PlayUnsaleable()
		{
			Play("res/audio/unsaleable.wav");
		}

		/// <summary>
		/// 播放指定路径的声音文件（公共方法）
		/// </summary>
		/// <param name="resRPath">资源相对路径</param>
		public static void Play(string resRPath)
		{
			// resRPath must not be null, because Trim runs before the file check and outside the
			// try block.
			play(PathHelper.GetFullPath(resRPath.Trim()));
		}

		/// <summary>
		/// 播放声音文件（内部实现）
		/// </summary>
		private static void play(string resPath)
		{
			// 文件不存在直接返回
			if (!File.Exists(resPath))
			{
				return;
			}

			try
			{
				using (SoundPlayer player = new SoundPlayer(resPath))
				{
					player.Play(); // 异步播放，不阻塞界面
				}
			}
			catch (Exception ex)
			{
				// 记录播放异常（不影响主流程）
				XTrace.WriteException(ex);
			}
		}
	}
}
