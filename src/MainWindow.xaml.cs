/*
 * Watches the default Kinect sensor and reports over TCP whether anyone is in view. On load it
 * reads config.xml into TrackingSettings and into the endpoint fields, opens a body-frame reader,
 * starts an asynchronous connect, and starts a 300 ms timer that rebuilds the socket whenever it
 * is not connected. Each body frame is reduced to one flag, whether any body is tracked, and a
 * one-letter message is sent only on the first frame of a new state: "r" when someone appears, "l"
 * when no one is tracked. The sock field is shared and replaced by both the timer and sendMessage,
 * so code must read it at the moment of use. loadConfig must succeed before the socket is built,
 * because it supplies the address and port.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Threading;

using Microsoft.Kinect;

using SensorCommands;
using gSystemInfo;


namespace gccheck
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Supplies the directory that loadConfig joins with config.xml.
        /// </summary>
        gPath path;

        KinectSensor sensor;
        BodyFrameReader reader;
        /// <summary>
        /// Refilled in place by GetAndRefreshBodyData on every frame rather than reallocated.
        /// </summary>
        Body[] bodies;

        bool trackedFlag;

        /// <summary>
        /// Counts of consecutive frames with and without a tracked body. Each frame resets the
        /// other counter to zero, so a state change always restarts at 1 and triggers one send. For
        /// tracked, tracked, untracked: hover 1 sends "r", hover 2 sends nothing, then leave 1
        /// sends "l".
        /// </summary>
        int hoverTrigger, leaveTrigger;
        /// <summary>
        /// Filled from the IP and PortNum elements of config.xml.
        /// </summary>
        string ipAdress;
        int portNum;

        DispatcherTimer pingTimer;

        IPAddress ip;
        IPEndPoint ipEnd;
        /// <summary>
        /// Replaced whenever a reconnect is made; the old instance is not reused.
        /// </summary>
        Socket sock;

        Thread receiveThread;


        public MainWindow()
        {
            InitializeComponent();
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            path = new gPath();
            // On failure the window closes before the sensor or socket exist, so those fields stay
            // null.
            if (!loadConfig())
            {
                Close();
                return;
            }

            //kinect
            sensor = KinectSensor.GetDefault();
            reader = sensor.BodyFrameSource.OpenReader();
            reader.FrameArrived += new EventHandler<BodyFrameArrivedEventArgs>(Reader_FrameArrived);
            bodies = new Body[6];
            trackedFlag = false;
            // Opened after the handler is attached, so the first delivered frames are already
            // handled.
            sensor.Open();

            //ip settings
            ip = IPAddress.Parse(ipAdress);
            ipEnd = new IPEndPoint(ip, portNum);
            sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // Only starts the connect; whether it succeeded is seen later through
                // sock.Connected in the timer and in sendMessage.
                sock.BeginConnect(ipEnd, new AsyncCallback(endConnect), sock);
            }
            catch (SocketException)
            {
                ;
            }

            //timer for ping
            setPingTimer();
        }


        private void Reader_FrameArrived(object sender, BodyFrameArrivedEventArgs e)
        {
            // AcquireFrame returns null when the frame is no longer available; disposing it hands
            // the frame back to the sensor.
            using (BodyFrame frame = e.FrameReference.AcquireFrame())
            {
                if (frame != null)
                {
                    frame.GetAndRefreshBodyData(bodies);
                    trackedFlag = isTracked(bodies);
                    if (trackedFlag)
                    {
                        hoverTrigger++;
                        statusLabel.Content = "hover : " + hoverTrigger.ToString();
                        leaveTrigger = 0;
                        // Both counters start at zero, so the very first frame sends either "r" or
                        // "l".
                        if (hoverTrigger == 1)
                        {
                            sendMessage("r");
                        }
                    }
                    else
                    {
                        leaveTrigger++;
                        statusLabel.Content = "leave : " + leaveTrigger.ToString();
                        hoverTrigger = 0;
                        if (leaveTrigger == 1)
                        {
                            sendMessage("l");
                        }
                    }
                }
            }
        }

        private bool loadConfig()
        {
            try
            {
                string xmlPath = path.getCurrentPath(this) + @"\config.xml";
                var xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.Load(xmlPath);
                // A missing root element makes SelectSingleNode return null and throws, which
                // lands in the catch below. Unknown elements are ignored, and a repeated element
                // keeps its last value. Double.Parse uses the current culture's number format.
                foreach (System.Xml.XmlNode node in xmlDoc.SelectSingleNode("root").ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "trackLeft":
                            TrackingSettings.SetTrackLeft(Double.Parse(node.InnerText));
                            break;
                        case "trackRight":
                            TrackingSettings.SetTrackRight(Double.Parse(node.InnerText));
                            break;
                        case "trackNear":
                            TrackingSettings.SetTrackNear(Double.Parse(node.InnerText));
                            break;
                        case "trackFar":
                            TrackingSettings.SetTrackFar(Double.Parse(node.InnerText));
                            break;
                        case "HoverStart":
                            TrackingSettings.SetHoverStart(Double.Parse(node.InnerText));
                            break;
                        case "HoverTrigger":
                            TrackingSettings.SetHoverTrigger(Double.Parse(node.InnerText));
                            break;
                        case "HorizontalWave":
                            TrackingSettings.SetHorizontalWave(Double.Parse(node.InnerText));
                            break;
                        case "VerticalWave":
                            TrackingSettings.SetVerticalWave(Double.Parse(node.InnerText));
                            break;
                        case "ActionTime":
                            TrackingSettings.SetActionTime(Double.Parse(node.InnerText));
                            break;
                        case "ActionStop":
                            TrackingSettings.SetActionStop(Double.Parse(node.InnerText));
                            break;
                        case "UpScroll":
                            TrackingSettings.SetUpLimit(Double.Parse(node.InnerText));
                            break;
                        case "DownScroll":
                            TrackingSettings.SetDownLimit(Double.Parse(node.InnerText));
                            break;
                        case "confirm":
                            TrackingSettings.SetConfirmCommand(Double.Parse(node.InnerText));
                            break;
                        case "IP":
                            ipAdress = node.InnerText;
                            break;
                        case "PortNum":
                            portNum = Int32.Parse(node.InnerText);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file, bad XML or an unparsable number, is shown
                // with config.xml as the title. Settings applied before the failing element stay
                // set.
                MessageBox.Show(ex.Message, "config.xml");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true if at least one body slot is tracked, and false for a null array. The loop
        /// does not stop early, but the result is the same.
        /// </summary>
        private bool isTracked(Body[] bodies)
        {
            if (bodies == null) return false;
            bool r = false;
            for (int i = 0; i < bodies.Length; i++)
            {
                if (bodies[i].IsTracked) r = true;
            }
            return r;
        }

        private void setPingTimer()
        {
            pingTimer = new DispatcherTimer();
            // Together with the 5000 ms send wait, this sets how quickly a lost connection is
            // retried.
            pingTimer.Interval = TimeSpan.FromMilliseconds(300);
            pingTimer.Tick += new EventHandler(pingTimer_tick);
            pingTimer.Start();
        }

        /// <summary>
        /// When the socket is not connected, closes it, builds a fresh socket from the configured
        /// endpoint and starts a new connect. Exceptions are swallowed so the timer keeps ticking.
        /// </summary>
        private void pingTimer_tick(object sender, EventArgs e)
        {
            try
            {
                if (!sock.Connected)
                {
                    sock.Close();
                    ip = IPAddress.Parse(ipAdress);
                    ipEnd = new IPEndPoint(ip, portNum);
                    sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    sock.BeginConnect(ipEnd, new AsyncCallback(endConnect), sock);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends the UTF-8 bytes asynchronously and blocks the caller for up to 5000 ms waiting for
        /// completion. On timeout or exception it closes the socket, then starts a reconnect if the
        /// socket is not connected. The message itself is not sent again.
        /// </summary>
        private void sendMessage(string output)
        {
            try
            {
                var sendBytes = Encoding.UTF8.GetBytes(output);
                if (!sock.BeginSend(sendBytes, 0, sendBytes.Length, SocketFlags.None, new AsyncCallback(endConnect), sock).AsyncWaitHandle.WaitOne(5000, true))
                {
                    sock.Close();
                }
            }
            catch (Exception)
            {
                sock.Close();
            }
            try
            {
                // A socket closed above reports Connected as false, so it is rebuilt here.
                if (!sock.Connected)
                {
                    ip = IPAddress.Parse(ipAdress);
                    ipEnd = new IPEndPoint(ip, portNum);
                    sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    sock.BeginConnect(ipEnd, new AsyncCallback(endConnect), sock);
                }
            }
            catch (SocketException)
            {
                ;
            }
        }

        /// <summary>
        /// Shared completion callback for both BeginConnect and BeginSend.
        /// </summary>
        private static void endConnect(IAsyncResult result)
        {

        }

        private void createReceiveThread()
        {
            // Background, so it does not keep the process alive after the window closes.
            receiveThread = new Thread(new ParameterizedThreadStart(receiveData));
            receiveThread.IsBackground = true;
        }

        /// <summary>
        /// Blocks in Receive on the current sock, reading into a buffer of 2 × 1024 × 1024 bytes,
        /// and discards the data. It leaves the loop on the first exception of any kind.
        /// </summary>
        private void receiveData(object o)
        {
            while (true)
            {
                byte[] Buffer = new byte[2097152];
                try
                {
                    sock.Receive(Buffer);
                }
                catch (SocketException)
                {
                    break;
                }
                catch (Exception)
                {
                    break;
                }
            }
        }
    }
}
