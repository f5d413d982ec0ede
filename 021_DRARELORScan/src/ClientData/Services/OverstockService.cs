/*
 * Every minute, after a first one-minute delay, checks the scan service's parcel count when
 * overstock checking is enabled and a result handler exists; Run logs the count and, at or above
 * the warning count, stores it in static Count and plays a sound.
 */
using NewLife;
using NewLife.Log;
using NewLife.Threading;
using DRARELOR.Scan.Client.Services;

namespace DRARELOR.Scan.ClientData.Services
{
    /// <summary>超出预警</summary>
    public class OverstockService
    {
        IScanService _Scan;
        public IScanService Scan { get => _Scan; set => _Scan = value; }

        private TimerX _timer;

        /// <summary>
        /// Shared by all instances and only updated on a warning, so it keeps the last overstock
        /// count after the backlog drops.
        /// </summary>
        public static int Count = 0;

        public OverstockService(IScanService scan)
        {
            Scan = scan;
            _timer = new TimerX(CheckOverstock, null, 1000 * 60, 1000 * 60) { Async = true };
        }

        private void CheckOverstock(object state)
        {
            if (Scan?.ResultHandler == null) return;

            var setting = DRARELOR.Scan.Client.Setting2.Current;
            // A zero or negative Overstock setting turns the check off.
            if (setting.Overstock <= 0) return;

            Run(setting.OverstockWarnCount);
        }

        public void Run(int maxCount)
        {
            var count = Scan.Count();

            // Equality already warns, e.g. 50 parcels with maxCount 50.
            if (count >= maxCount)
            {
                Count = count;
                XTrace.WriteLine($"代收点当前滞留包裹{count}件, 已超出{maxCount}件, 请及时派送");
                PlaySoundTools.PlayUnsaleable();
            }
            else
            {
                XTrace.WriteLine($"代收点当前滞留包裹{count}件");
            }
        }
    }
}
