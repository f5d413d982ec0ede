using System;
using System.Windows.Forms;
using System.Media;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// 音效提示
    /// </summary>
    class SoundAlert
    {
         /// <summary>
        /// 操作正确播放"正确"的声音
        /// </summary>
        public static void PlayRightSound()
        {
            try
            {
                SoundPlayer player = null;
                player = new SoundPlayer(Application.StartupPath + "\\Resources\\Media\\Right.wav");
                // Load first: a missing or unreadable file throws here, inside the try, rather than on the player's thread.
                player.Load();
                player.Play();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 操做不正确给用户的提示
        /// </summary>
        public static void PlayWrongSound()
        {
            try
            {
                SoundPlayer player = null;
                player = new SoundPlayer(Application.StartupPath + "\\Resources\\Media\\Wrong.wav");
                player.Load();
                player.Play();
            }
            catch (Exception)
            {

            }
        }
    }
}
