/*
 * Plain data for one queued toast: title, body, lifetime in seconds (default 3) and open-toast cap
 * (default 1).
 */
using CxFlatUI;

namespace DRARELOR.Scan.ClientData.ScanForm.Widget
{
    public class NotificationInfo
    {
        public string Title { get; set; }
        public string Body { get; set; }
        public int Duration { get; set; } = 3;
        public int MaxNumber { get; set; } = 1;
        public FormAnimator.AnimationDirection Direction { get; set; }

    }
}
