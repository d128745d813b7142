using System;
using System.Threading;

namespace DalteVo.Kestrel.Communicator
{
    /// <summary>
    /// Sets the sample-time event every sample interval, through the OnTimerEvent delegate.
    /// </summary>
    internal class RealTimeTimer : IDisposable
    {
        private EventWaitHandle _sampleTimeEvent;
        private Timer _timer;
        private int _sampleInterval;

        public RealTimeTimer(EventWaitHandle sampleTimeEvent)
        {
            _sampleTimeEvent = sampleTimeEvent;
            OnTimerEvent onTimerEvent = new OnTimerEvent(TimerTick);
            // Both times are Infinite, so nothing ticks until Start.
            _timer = new Timer(new TimerCallback(onTimerEvent), null, Timeout.Infinite, Timeout.Infinite);
        }

        private void TimerTick(object stateInfo)
        {
            _sampleTimeEvent.Set();
        }

        /// <summary>
        /// Ticks every sampleInterval milliseconds.
        /// </summary>
        public void Start(int sampleInterval)
        {
            _sampleInterval = sampleInterval;
            Start();
        }

        /// <summary>
        /// Resumes at the last interval.
        /// </summary>
        public void Start()
        {
            // Due time equals period, so the first tick comes one interval after Start:
            // Start(2000) signals at 2 s, 4 s, 6 s. Before any Start(int), the interval is 0: one
            // tick at once, then none.
            _timer.Change(_sampleInterval, _sampleInterval);
        }

        public void Stop()
        {
            _timer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        public void ChangeSampleInterval(int newinterval)
        {
            // This also restarts a stopped timer.
            Start(newinterval);
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
