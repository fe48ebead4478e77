using System;

namespace IppLib
{
    /// <summary>
    /// Timers kept by index: starting timer N notes the time, and stopping it stores the time
    /// since then. Derived classes size the arrays to their own timers enum.
    /// </summary>
    public class DiagnosticsBase
    {
        protected DateTime[] _startTimes;
        protected TimeSpan[] _timeSpans;
        public void StartTimer(int timer)
        {
            _startTimes[timer] = DateTime.Now;
        }
        public void StopTimer(int timer)
        {
            _timeSpans[timer] = DateTime.Now - _startTimes[timer];
        }
    }
}
