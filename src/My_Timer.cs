using System;
using System.Threading;

namespace Easy_Power
{
    /// <summary>
    /// The periodic timer the device engines (script, sequence, logging, battery simulation,
    /// function generator auto/manual steps) run on: every interval_ms milliseconds the callback
    /// runs on a thread-pool thread until Stop(). The timer type (GlobalVar.PreciseTimerType:
    /// 0 System_Thread, 1 Windows_Form, 2 Microtimer, 3 Multimedia) is kept, but every type runs
    /// on a System.Threading.Timer, so it works without winmm. Like a multimedia timer, ticks do
    /// not overlap: a tick that comes while the callback still runs is skipped.
    /// </summary>
    public class My_Timer
    {
        public delegate void ElapsedTimerDelegate();

        private readonly int timer_type;
        private readonly int interval_ms;
        private readonly ElapsedTimerDelegate callback;
        private Timer timer;
        private int busy;
        private readonly object thisLock = new object();

        public My_Timer(int type, int interval_ms, ElapsedTimerDelegate cb)
        {
            this.timer_type = type;
            this.interval_ms = Math.Max(1, interval_ms);
            this.callback = cb;
        }

        public void Start()
        {
            lock (thisLock)
            {
                if (timer != null)
                    timer.Dispose();
                timer = new Timer(tick, null, interval_ms, interval_ms);
            }
        }

        public void Stop()
        {
            lock (thisLock)
            {
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        private void tick(object state)
        {
            if (Interlocked.CompareExchange(ref busy, 1, 0) != 0)
                return;
            try
            {
                lock (thisLock)
                {
                    if (timer == null)
                        return;
                }
                if (callback != null)
                    callback();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("### My_Timer ### callback exception! " + ex.Message);
            }
            finally
            {
                Interlocked.Exchange(ref busy, 0);
            }
        }
    }
}
