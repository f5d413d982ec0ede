/*
 * A one-shot polling timer. Start or Restart records the current count from
 * GlobalCfg.GetWindowCurrentTicks and sets a deadline delay_ms later, and callers then poll
 * IsTimeout until it reports true. The state moves from idle to busy to timed out, and only a new
 * Start or Restart leaves the timed-out state.
 */
using System;
namespace DRARELOR.Scan.ClientData.Common
{
    public sealed class CustomizeTimer
    {
        enum CustomizeTimerState
        {
            TM_ST_IDLE = 0,
            TM_ST_BUSY = 1,
            TM_ST_TIMEOUT = 2
        } private CustomizeTimer.CustomizeTimerState _state;
        private long _startTime;
        private long _timeOut;
        private double _duration;

        public CustomizeTimer()
        {
            _startTime = 0;
            SetState(CustomizeTimer.CustomizeTimerState.TM_ST_IDLE);
            _timeOut = _startTime;
            _duration = 0;
        }

        private void SetState(CustomizeTimer.CustomizeTimerState state)
        {
            _state = state;
        }

        public void Start(int delay_ms)
        {
            _startTime = GlobalCfg.GetWindowCurrentTicks();
            _timeOut = _startTime + delay_ms;
            SetState(CustomizeTimer.CustomizeTimerState.TM_ST_BUSY);
            _duration = delay_ms;
        }
        /// <summary>
        /// Restart does exactly what Start does, so calling it while busy or timed out moves the
        /// deadline to the current count plus delay_ms.
        /// </summary>
        public void Restart(int delay_ms)
        {
            _startTime = GlobalCfg.GetWindowCurrentTicks();
            _timeOut = _startTime + delay_ms;
            SetState(CustomizeTimer.CustomizeTimerState.TM_ST_BUSY);
            _duration = delay_ms;
        }
        /// <summary>
        /// The deadline is compared only while busy. Starting at 1000 with delay 500 gives a
        /// deadline of 1500, so a poll at 1499 returns false. A poll at 1500 or later switches the
        /// state and returns true, and later calls keep returning true without comparing again.
        /// </summary>
        public bool IsTimeout()
        {
            long ticks = GlobalCfg.GetWindowCurrentTicks();

            if ((CustomizeTimer.CustomizeTimerState.TM_ST_BUSY == _state) && (ticks >= _timeOut))
            {
                SetState(CustomizeTimer.CustomizeTimerState.TM_ST_TIMEOUT);
                return true;
            }
            else if (CustomizeTimer.CustomizeTimerState.TM_ST_TIMEOUT == _state)
            {
                return true;
            }

            return false;
        }

        public bool IsIdle()
        {
            return CustomizeTimer.CustomizeTimerState.TM_ST_IDLE == _state;
        }
    }
}
