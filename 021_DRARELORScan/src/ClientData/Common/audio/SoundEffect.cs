using System;
using System.Media;
using System.Threading;
//声音模块
namespace DRARELOR.Scan.ClientData.Common.audio
{
	/// <summary>
	///     Used to play soundeffects.
	/// </summary>
	public class SoundEffect : IDisposable
	{
		/// <summary>
		///     The path to the soundfile (.wav) that will be played by the soundplayer.
		/// </summary>
		private string _soundFile;

		/// <summary>
		///     A soundeffect will be played on a seperate thread so that it will not block
		///     the user interface during the sound.
		/// </summary>
		private Thread _soundThread;

		/// <summary>
		///     The soundplayer that will play the soundeffect.
		/// </summary>
		private SoundPlayer player;

		/// <summary>
		///     Is the soundeffect stopped?
		/// </summary>
		private bool _isStopped = true;

		/// <summary>
		///     Opens and initializes a sound to be played.
		/// </summary>
		/// <param name="soundFile">The path to the .wav file that are to be played.</param>
		public SoundEffect(string soundFile)
		{
			_soundFile = soundFile;
		}

		/// <summary>
		///     Is the soundeffect finished playing?
		/// </summary>
		public bool IsFinished { get { return _isStopped; } }

		/// <summary>
		///     Asynchronously plays the loaded wav file.
		/// </summary>
		public void Play()
		{
			// A request made while a sound is still playing is dropped, not queued or restarted.
			if (!_isStopped)
			{
				return;
			}

			_isStopped = false;
			_soundThread = new Thread(PlayThread);
			_soundThread.Start();
		}

		/// <summary>
		///     Plays the soundfile synchronously.
		///     This function will run on a seperate thread.
		/// </summary>
		private void PlayThread()
		{
			_isStopped = false;
			player = new SoundPlayer(_soundFile);
			// PlaySync blocks this background thread, not the caller, until the whole file has
			// played; only then is the effect marked as stopped.
			// A clip that cannot be loaded (no sound file here) is skipped, as SoundAlert's other players do;
			// thrown on this thread it would end the program.
			try
			{
				player.PlaySync();
			}
			catch
			{
			}
			_isStopped = true;
		}

		/// <summary>
		///     Stops the soundeffect and deallocates all resources used by the effect.
		/// </summary>
		public void Dispose()
		{
			try
			{
				// The player is created on the playback thread, so it stays null if Play was never
				// called.
				if (player != null)
				{
					player.Dispose();
				}

				if (_soundThread != null)
				{
					_soundThread.Abort();
					// Abort only requests termination, so this polls every 10 ms until the thread
					// reports Aborted or Stopped, and Dispose returns only after playback has
					// ended.
					while ((_soundThread.ThreadState & (ThreadState.Aborted | ThreadState.Stopped)) == 0)
					{
						Thread.Sleep(10);
					}
				}
			}
			catch
			{
				try
				{
					player.Dispose();
					_soundThread.Abort();
				}
				catch
				{
				}
			}
		}
	}
}
