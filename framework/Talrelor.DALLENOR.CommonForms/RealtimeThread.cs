using System;
using System.Threading;
using System.Windows.Forms;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Status polling of a window. While EnableUpdates is set, a worker thread raises RealTimeThreadEvent about
    /// every 2 s to fetch the status (remote calls, no controls), then DisplayStatusDataEvent with that object
    /// on the owner's thread. The thread ends when the owner is disposed.
    /// </summary>
    public class RealtimeThread
    {
        public delegate void DisplayStatusDataHandler(object status);
        public delegate void RealTimeThreadHandler(out object status);

        public event DisplayStatusDataHandler DisplayStatusDataEvent;
        public event RealTimeThreadHandler RealTimeThreadEvent;

        /// <summary>Time between two polls.</summary>
        public static int IntervalMs = 2000;

        /// <summary>Time between two polls of this thread.</summary>
        internal int Interval = IntervalMs;

        private readonly Control owner;
        private readonly AutoResetEvent wake = new AutoResetEvent(false);
        private volatile bool enableUpdates;
        private volatile bool oneShot;
        private volatile bool stopped;

        public RealtimeThread(Control owner)
        {
            this.owner = owner;
            owner.Disposed += delegate { stopped = true; wake.Set(); };
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Name = "RealtimeThread " + owner.GetType().Name;
            thread.Start();
        }

        public bool EnableUpdates
        {
            get { return enableUpdates; }
            set
            {
                bool start = value && !enableUpdates;
                enableUpdates = value;
                if (start)
                    wake.Set();
            }
        }

        /// <summary>
        /// Polls once now, whether or not updates are enabled.
        /// </summary>
        public void OneShotUpdate()
        {
            oneShot = true;
            wake.Set();
        }

        private void Run()
        {
            while (!stopped)
            {
                if ((enableUpdates || oneShot) && owner.IsHandleCreated)
                {
                    oneShot = false;
                    object status = null;
                    try
                    {
                        RealTimeThreadHandler fetch = RealTimeThreadEvent;
                        if (fetch != null)
                            fetch(out status);
                        DisplayStatusDataHandler display = DisplayStatusDataEvent;
                        if (display != null && !stopped && owner.IsHandleCreated)
                            owner.Invoke(display, new object[] { status });
                    }
                    catch (Exception e)
                    {
                        if (!stopped && !owner.IsDisposed)
                            TraceLog.WriteException(e, "RealtimeThread");
                    }
                }
                wake.WaitOne(enableUpdates ? Interval : 500);
            }
        }
    }
}
