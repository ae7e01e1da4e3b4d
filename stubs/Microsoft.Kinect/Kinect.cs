// Stand-in for the Kinect for Windows SDK 2.0 (Microsoft.Kinect.dll), which no package registry serves:
// a machine with no sensor attached. Open succeeds and no body frame ever arrives.
// Only the members that gccheck calls. Where the SDK is installed (KINECTSDK20_DIR), its assembly is used instead.
using System;

namespace Microsoft.Kinect
{
    public sealed class KinectSensor
    {
        static readonly KinectSensor defaultSensor = new KinectSensor();

        public static KinectSensor GetDefault()
        {
            return defaultSensor;
        }

        public BodyFrameSource BodyFrameSource { get; } = new BodyFrameSource();

        public void Open()
        {
        }
    }

    public sealed class BodyFrameSource
    {
        public BodyFrameReader OpenReader()
        {
            return new BodyFrameReader();
        }
    }

    public sealed class BodyFrameReader
    {
        // no sensor: no frame ever arrives, so no handler is kept
        public event EventHandler<BodyFrameArrivedEventArgs> FrameArrived
        {
            // Handlers are discarded here, so FrameArrived never fires; the SDK raises it for each
            // body frame from the sensor.
            add { }
            remove { }
        }
    }

    public sealed class BodyFrameArrivedEventArgs : EventArgs
    {
        public BodyFrameReference FrameReference { get; }
    }

    public sealed class BodyFrameReference
    {
        // the frame is no longer available
        public BodyFrame AcquireFrame()
        {
            return null;
        }
    }

    public sealed class BodyFrame : IDisposable
    {
        // no sensor: every body slot is filled and none is tracked
        public void GetAndRefreshBodyData(Body[] bodies)
        {
            for (int i = 0; i < bodies.Length; i++)
            {
                if (bodies[i] == null) bodies[i] = new Body();
            }
        }

        public void Dispose()
        {
        }
    }

    public sealed class Body
    {
        public bool IsTracked { get; }
    }
}
