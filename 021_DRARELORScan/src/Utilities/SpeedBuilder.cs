/*
 * Holds three independent integer settings that callers read and write freely, with no range
 * checks.
 */
namespace DRARELOR.Scan.Utilities
{
    public class SpeedBuilder
    {
        public int DelayTime
        {
            get;
            set;
        }

        public int RunTime
        {
            get;
            set;
        }

        public int RunSpeed
        {
            get;
            set;
        }

        /// <summary>
        /// Leaves every property at zero until a caller assigns it.
        /// </summary>
        public SpeedBuilder()
        {
        }
    }
}
