// Stand-in for the AForge.NET video capture library (namespace AForge.Video.DirectShow):
// a camera that makes generated frames. One stand-in device is listed; it sends 10 frames a
// second, each a plain coloured image with the time drawn on it, from a background thread.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Threading;
using AForge.Video;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public string Name { get; }
        public string MonikerString { get; }

        public FilterInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }
    }

    public class FilterInfoCollection : ReadOnlyCollection<FilterInfo>
    {
        /// <summary>
        /// AForge enumerates the DirectShow devices installed under the given category. This list
        /// ignores the hardware and always holds the same single entry for video input, and it is
        /// empty for any other category.
        /// </summary>
        public FilterInfoCollection(Guid category)
            : base(category == FilterCategory.VideoInputDevice
                ? new List<FilterInfo> { new FilterInfo("Stand-in Camera", "standin:camera:0") }
                : new List<FilterInfo>())
        {
        }
    }

    public class VideoCaptureDevice
    {
        private readonly string moniker;
        private Thread thread;
        private volatile bool stop;

        public event NewFrameEventHandler NewFrame;

        public VideoCaptureDevice(string deviceMoniker)
        {
            moniker = deviceMoniker;
        }

        public bool IsRunning
        {
            get { return thread != null && thread.IsAlive; }
        }

        public void Start()
        {
            if (IsRunning)
                return;
            stop = false;
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        public void SignalToStop()
        {
            stop = true;
        }

        public void Stop()
        {
            SignalToStop();
            if (thread != null && thread != Thread.CurrentThread)
                thread.Join();
        }

        private void Run()
        {
            while (!stop)
            {
                using (var frame = new Bitmap(320, 240))
                {
                    using (var g = Graphics.FromImage(frame))
                    {
                        g.Clear(Color.SteelBlue);
                        g.DrawString(moniker + "\n" + DateTime.Now.ToString("HH:mm:ss.f"), SystemFonts.DefaultFont, Brushes.White, 10, 10);
                    }
                    NewFrameEventHandler handler = NewFrame;
                    if (handler != null)
                        handler(this, new NewFrameEventArgs(frame));
                }
                Thread.Sleep(100);
            }
        }
    }
}
