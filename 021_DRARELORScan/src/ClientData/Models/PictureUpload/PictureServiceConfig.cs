/*
 * Holds two integer switches for the picture program, each kept in a private field that its
 * property reads and writes with no range check.
 */
namespace DRARELOR.Scan.ClientData.Models.PictureUpload
{
    public class PictureServiceConfig
    {
        /// <summary>
        /// Both fields start at 0 until set.
        /// </summary>
        private int _programSwitch;
        private int _noReadSwitch;

        /// <summary>
        /// 拍照程序开关
        /// </summary>
        public int programSwitch
        {
            get { return _programSwitch; }
            set { _programSwitch = value; }
        }

        /// <summary>
        /// 无码拍照开关
        /// </summary>
        public int noReadSwitch
        {
            get { return _noReadSwitch; }
            set { _noReadSwitch = value; }
        }
    }
}
