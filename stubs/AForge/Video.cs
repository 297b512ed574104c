// Stand-in for the AForge.NET video capture library (namespace AForge.Video): the frame event
// of the stand-in camera in DirectShow.cs, a camera that makes generated frames.
using System;
using System.Drawing;

namespace AForge.Video
{
    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public class NewFrameEventArgs : EventArgs
    {
        // Disposed by the camera when the event returns; a handler that keeps it makes a copy.
        public Bitmap Frame { get; }

        public NewFrameEventArgs(Bitmap frame)
        {
            Frame = frame;
        }
    }
}
