/*
 * Holds settings for a winmm multimedia timer: delay, resolution, the native callback delegate, an
 * optional parent control and a Tick handler. DestroyTimer releases the timer identified by
 * timerID, and ID exposes that handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

    public class MyTimer
    {
        private int uDelay;
        private int uResolution;
        private TimeProc tmrCallBack;
        private int timerID;
        private EventHandler Tick;
        private Control parent;

        public MyTimer(int Delay)
        {
            this.Delay = Delay;
            this.Resolution = 0;
        }

        public MyTimer(Control parent, int Delay)
        {
            this.Delay = Delay;
            this.parent = parent;
            this.Resolution = 0;
        }

        public void DestroyTimer()
        {
            // Clears the handle only when timeKillEvent reports 0, meaning success. Otherwise the
            // ID is kept, so a later call can retry.
            if ((this.timerID != 0) && (timeKillEvent(this.timerID) == 0))
            {
                this.timerID = 0;
            }
        }

        [DllImport("winmm.dll")]
        private static extern int timeBeginPeriod(int t);
        [DllImport("winmm.dll")]
        private static extern int timeEndPeriod(int t);
        [DllImport("winmm.dll")]
        private static extern int timeGetDevCaps(ref Timecaps ptc, int cbtc);
        [DllImport("winmm.dll")]
        private static extern int timeKillEvent(int uTimerID);
        [DllImport("winmm.dll")]
        private static extern int timeSetEvent(int uDelay, int uResolution, TimeProc lpTimeProc, int dwUser, int fuEvent);
        public int Delay
        {
            get
            {
                return this.uDelay;
            }
            set
            {
                this.uDelay = value;
            }
        }

        public EventHandler Timer
        {
            get
            {
                return this.Tick;
            }
            set
            {
                this.Tick = value;
            }
        }

        public int ID
        {
            get
            {
                return this.timerID;
            }
        }

        public int Resolution
        {
            get
            {
                return this.uResolution;
            }
            set
            {
                this.uResolution = value;
            }
        }

        /// <summary>
        /// Matches the native callback signature passed to timeSetEvent. The delegate instance must
        /// stay referenced while the timer runs, which the tmrCallBack field allows.
        /// </summary>
        public delegate void TimeProc(int id, int msg, int user, int param1, int param2);

        /// <summary>
        /// Sequential layout so timeGetDevCaps can fill both fields in order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Timecaps
        {
            public int wPeriodMin;
            public int wPeriodMax;
        }
    }
