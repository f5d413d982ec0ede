/*
 * Plays WAV alert sounds from the Recource folder under the application's startup directory. Fixed
 * alerts use static SoundPlayer instances that start playing and return at once. The other alerts
 * go through SafeSequencePlay, which shares three static values: the last requested location, the
 * tick stamp of the last request and a single preview SoundEffect. A repeated crazy-scan request
 * is queued on a custom scheduler and played to the end there. Any other request is dropped if it
 * comes within 200 ticks of the last one, or while the preview effect has not finished.
 */
using System;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.IO;
using System.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Serialization;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.ClientData.Common.audio;



namespace DRARELOR.Scan.Client.Common
{
    public class SoundAlert
    {
        /// <summary>
        /// File name of the right sound; SetRightSound replaces it and rebuilds the path and the
        /// player together.
        /// </summary>
        static string _Right = "right.wav";
        static string _RightCrazy = "crazy.wav";           //狂扫
        static string _Arrears = "clearoff.wav";
        /// <summary>
        /// Only PlayFileName joins this base with Path.Combine; the other paths are built by
        /// concatenating a backslash.
        /// </summary>
        static string _RecourcePath = Application.StartupPath + @"\Recource";
        static string _RightPath = Application.StartupPath + @"\Recource\" + _Right;
        static string _RightCrazyPath = Application.StartupPath + @"\Recource\" + _RightCrazy;
        static SoundPlayer _RightPlayer = new SoundPlayer(_RightPath);
        static string _ArrearsPath = Application.StartupPath + @"\Recource\" + _Arrears;
        static SoundPlayer _ArrearsPlayer = new SoundPlayer(_ArrearsPath);
        static string _ErrPath = Application.StartupPath + @"\Recource\dberr.wav";
        static SoundPlayer _ErrPlayer = new SoundPlayer(_ErrPath);
        static string _repeatBillPath = Application.StartupPath + @"\Recource\repeatBill.wav";
        static string _billRuleFailurePath = Application.StartupPath + @"\Recource\BillRuleFailure.wav";
        /// <summary>
        /// The one effect SafeSequencePlay may have playing; a new effect starts only when this is
        /// null or reports IsFinished.
        /// </summary>
        static SoundEffect previewSoundPlayer = null;
        /// <summary>
        /// Written in the finally block of SafeSequencePlay, so it records even requests that were
        /// throttled or failed.
        /// </summary>
        static string beforeFileLoaction = string.Empty;
        /// <summary>
        /// Tick stamp of the last play request, compared with the current ticks against 200 to
        /// throttle requests.
        /// </summary>
        static long playTimeStamp = GlobalCfg.GetWindowCurrentTicks();
        /// <summary>
        /// Crazy-scan playback tasks run on this scheduler instead of the default thread pool.
        /// </summary>
        static ConcurrencyLevelTaskScheduler concurrencyLevelTask = new ConcurrencyLevelTaskScheduler(5);

        ~SoundAlert()
        {
            _RightPlayer?.Dispose();
            _ErrPlayer?.Dispose();
        }
        public static void SetRightSound(string wav)
        {
            _Right = wav;
            _RightPath = Application.StartupPath + @"\Recource\" + _Right;
            _RightPlayer = new SoundPlayer(_RightPath);
        }
        public static void PlaySound(string wav)
        {
            // The name is taken relative to the Recource folder; a missing file is ignored
            // silently inside PlayWAV.
            PlayWAV(Application.StartupPath + @"\Recource\" + wav);
        }
        public static void PlayRightSound()
        {
            try
            {
                _RightPlayer.Load(); // loads (or fails) here, as Play does on Windows; Mono would fail later on a pool thread
                _RightPlayer.Play();
            }
            catch
            {
            }
        }

        public static void PlayArrearsSound()
        {
            try
            {
                _ArrearsPlayer.Load(); // loads (or fails) here, as Play does on Windows; Mono would fail later on a pool thread
                _ArrearsPlayer.Play();
            }
            catch
            {
            }
        }

        public static void PlayCrazyRightSound()
        {
            SafeSequencePlay(_RightCrazyPath);
        }
        /// <summary>
        /// Unlike the other fixed alerts there is no try/catch here, so a load or play failure
        /// reaches the caller.
        /// </summary>
        public static void PlayWrongSound()
        {
            _ErrPlayer.Load(); // loads (or fails) here, as Play does on Windows; Mono would fail later on a pool thread
            _ErrPlayer.Play();
        }

        public static void PlayCrazyWrongSound()
        {
            SafeSequencePlay(_ErrPath);
        }

        public static void PlayRepeatBillSound()
        {
            SafeSequencePlay(_repeatBillPath);
        }

        public static void PlayBillFailureSound()
        {
            SafeSequencePlay(_billRuleFailurePath);
        }

        /// <summary>
        /// Play is asynchronous, so the using block ends right after playback starts; a missing
        /// file or any exception ends the call quietly.
        /// </summary>
        public static void PlayWAV(string wavPath)
        {
            if (!File.Exists(wavPath))
            {
                return;
            }
            try
            {
                using (SoundPlayer soundEffect = new SoundPlayer(wavPath))
                {
                    soundEffect.Play();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns false only when the file is missing; true means the request was handed to
        /// SafeSequencePlay, which may still drop it.
        /// </summary>
        public static bool PlayFileName(string wavFile)
        {
            if(wavFile.IsNotNull() && wavFile.Length > 0)
            {
                if(wavFile[0] =='[' && wavFile[wavFile.Length - 1] == ']')
                {
                    // Trim strips every leading and trailing bracket, so "[beep.wav]" becomes
                    // "beep.wav".
                    wavFile = wavFile.Trim('[', ']');//[防止格式错误]
                }
            }
            var fullPath = Path.Combine(_RecourcePath, wavFile);
            if (!File.Exists(fullPath))
                return false;
            // Stops an unfinished preview so that the IsFinished check in SafeSequencePlay does
            // not block the new file.
            if (previewSoundPlayer.IsNotNull() && !previewSoundPlayer.IsFinished)
            {
                previewSoundPlayer.Dispose();
                previewSoundPlayer = null;
                playTimeStamp = GlobalCfg.GetWindowCurrentTicks();
            }
            SafeSequencePlay(fullPath);
            return true;

        }
        public static void SafeSequencePlay(string fileLocation)
        {
            try
            {
                if (fileLocation.Equals(_RightCrazyPath))
                {
                    // The queued path applies only when the previous request was also the
                    // crazy-scan sound, or is null. Each task plays the sound to its end with
                    // PlaySync and then pauses for 100 ms, so back-to-back scans play one after
                    // another. The first crazy-scan request after a different file falls through
                    // to the throttled path below.
                    if (fileLocation.Equals(beforeFileLoaction) || beforeFileLoaction.IsNull())
                    {
                        Task.Factory.StartNew(() =>
                        {
                            try
                            {
                                using (SoundPlayer soundEffect = new SoundPlayer(_RightCrazyPath))
                                {
                                    soundEffect.PlaySync();
                                }
                                //避免狂扫的声音串扰
                                Thread.Sleep(100);
                            }
                            catch
                            {
                                return;
                            }

                        }, CancellationToken.None, TaskCreationOptions.LongRunning, concurrencyLevelTask);
                        // Skips the throttle and the preview, but the finally block still updates
                        // the last location and timestamp.
                        return;
                    }
                }
                // Example: last request at 1000, now 1150, a difference of 150, so the request is
                // dropped. The finally block still sets the stamp to 1150, so a steady stream of
                // requests less than 200 ticks apart keeps being dropped.
                if (GlobalCfg.GetWindowCurrentTicks() - playTimeStamp < 200)
                    return;
                if (previewSoundPlayer.IsNull() || previewSoundPlayer.IsFinished)
                {
                    MethodInvoker methodInvoker = delegate
                    {
                        if (previewSoundPlayer.IsNotNull())
                        {
                            previewSoundPlayer.Dispose();
                        }
                        previewSoundPlayer = new SoundEffect(fileLocation);
                        previewSoundPlayer.Play();
                    };
                    // Runs the delegate asynchronously, so disposing, creating and starting the
                    // effect does not block the caller.
                    methodInvoker.BeginInvoke(null, null);
                }
            }
            catch
            {
                return;
            }
            finally
            {
                // Runs on every path, including the early returns above.
                beforeFileLoaction = fileLocation;
                playTimeStamp = GlobalCfg.GetWindowCurrentTicks();
            }

        }
    }
}
