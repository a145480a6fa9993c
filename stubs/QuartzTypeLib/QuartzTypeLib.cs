// Stand-in for QuartzTypeLib, the COM interop of DirectShow's filter graph, which exists only on
// Windows. It holds only what Audio calls. It plays no sound: it reads the length of the WAV file it
// is given, keeps a play clock, and when a running graph reaches the end it queues EC_COMPLETE and
// hands the notify message to the window given to SetNotifyWindow, on that window's thread.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NAudio.Wave;

namespace QuartzTypeLib {
    public interface IBasicAudio {
        int Volume { get; set; }
    }

    public interface IMediaControl {
        void Run();
        void Pause();
        void Stop();
    }

    public interface IMediaPosition {
        double Duration { get; }
        double CurrentPosition { get; set; }
    }

    public interface IMediaEventEx {
        void SetNotifyWindow(int hwnd, int lMsg, int lInstanceData);
        void GetEvent(out int lEventCode, out int lParam1, out int lParam2, int msTimeout);
        void FreeEventParams(int lEvCode, int lParam1, int lParam2);
    }

    public interface FilgraphManager {
        void RenderFile(string strFilename);
    }

    public class FilgraphManagerClass : FilgraphManager, IBasicAudio, IMediaControl, IMediaPosition, IMediaEventEx {
        private const int EC_COMPLETE = 0x01;
        private readonly object sync = new object();
        private readonly Stopwatch clock = new Stopwatch();
        private readonly Queue<int> events = new Queue<int>();
        private double duration;
        // The position at which the clock was last reset.
        private double startPosition;
        private System.Threading.Timer endCheck;
        private int notifyWindow;
        private int notifyMessage;
        private int notifyParam;

        private int volume;

        /// <summary>
        /// In hundredths of a decibel, from -10000 (silent) to 0 (full); as in DirectShow, a value
        /// outside that range throws.
        /// </summary>
        public int Volume {
            get { return volume; }
            set {
                if (value < -10000 || value > 0) {
                    throw new COMException("The volume is out of range.", unchecked((int)0x80070057));
                }
                volume = value;
            }
        }

        /// <summary>
        /// Reads the file's length; a missing or unreadable file throws.
        /// </summary>
        public void RenderFile(string strFilename) {
            using (WaveFileReader reader = new WaveFileReader(strFilename)) {
                duration = reader.TotalTime.TotalSeconds;
            }
        }

        public double Duration {
            get { return duration; }
        }

        public double CurrentPosition {
            get {
                lock (sync) {
                    return Math.Min(duration, startPosition + clock.Elapsed.TotalSeconds);
                }
            }
            set {
                lock (sync) {
                    startPosition = value;
                    if (clock.IsRunning) {
                        clock.Restart();
                    } else {
                        clock.Reset();
                    }
                }
            }
        }

        public void Run() {
            lock (sync) {
                clock.Start();
                if (endCheck == null) {
                    endCheck = new System.Threading.Timer(checkEnd, null, 20, 20);
                }
            }
        }

        public void Pause() {
            hold();
        }

        /// <summary>
        /// Like DirectShow's Stop, it keeps the position.
        /// </summary>
        public void Stop() {
            hold();
        }

        private void hold() {
            lock (sync) {
                startPosition = CurrentPosition;
                clock.Reset();
            }
        }

        private void checkEnd(object state) {
            lock (sync) {
                if (clock.IsRunning && CurrentPosition < duration) {
                    return;
                }
                // A tick queued before an earlier one stopped the check finds it gone.
                endCheck?.Dispose();
                endCheck = null;
                if (!clock.IsRunning) {
                    return;
                }
                hold();
                events.Enqueue(EC_COMPLETE);
            }
            notify();
        }

        /// <summary>
        /// Delivers the notify message to the window's WndProc on the window's thread, as a posted
        /// window message arrives.
        /// </summary>
        private void notify() {
            int hwnd = notifyWindow, msg = notifyMessage, param = notifyParam;
            Control window = Control.FromHandle((IntPtr)hwnd);
            if (window == null) {
                return;
            }
            window.BeginInvoke((MethodInvoker)delegate {
                object[] args = { Message.Create((IntPtr)hwnd, msg, IntPtr.Zero, (IntPtr)param) };
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, args);
            });
        }

        /// <summary>
        /// A window of 0 stops the notices.
        /// </summary>
        public void SetNotifyWindow(int hwnd, int lMsg, int lInstanceData) {
            notifyWindow = hwnd;
            notifyMessage = lMsg;
            notifyParam = lInstanceData;
        }

        /// <summary>
        /// Takes the next queued event; throws when none is queued, as DirectShow does when the
        /// timeout passes.
        /// </summary>
        public void GetEvent(out int lEventCode, out int lParam1, out int lParam2, int msTimeout) {
            lock (sync) {
                if (events.Count == 0) {
                    throw new COMException("No event is queued.", unchecked((int)0x80004004));
                }
                lEventCode = events.Dequeue();
            }
            lParam1 = 0;
            lParam2 = 0;
        }

        // EC_COMPLETE's parameters hold nothing to free.
        public void FreeEventParams(int lEvCode, int lParam1, int lParam2) {
        }
    }
}
