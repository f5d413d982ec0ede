/*
 * Relative paths to two WAV sound files under Resources/Media, exposed as constants.
 */
using System.Media;
using DRARELOR.Scan.ClientData.Utilities;

namespace DRARELOR.Scan.ClientData
{
    public static class RESTools
    {
        public const string WRONG = "Resources/Media/Wrong.wav";

        public const string UNSALESOUND = "Resources/Media/sm_unsale.wav";
    }
}
