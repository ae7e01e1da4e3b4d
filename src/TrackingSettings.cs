/*
 * Holds thirteen tracking and gesture parameters as process-wide static doubles. Each parameter
 * has a private backing field, a public static property, and a Set method that writes through that
 * property. MainWindow.loadConfig calls the Set methods while reading config.xml, one element per
 * parameter. Values are stored as given, with no range checks, and any parameter never set stays
 * at 0.0. There is no locking, so values written from one thread are not coordinated with reads
 * elsewhere.
 */
namespace SensorCommands
{
    /// <summary>
    /// Has no instance state; all access goes through static members, so every caller sees the same
    /// values.
    /// </summary>
    class TrackingSettings
    {
        /// <summary>
        /// Backing fields default to 0.0 until a setter or property assignment runs.
        /// </summary>
        static double trackNearValue;
        static double trackFarValue;
        static double trackLeftValue;
        static double trackRightValue;
        static double hoverStartValue;
        static double hoverTriggerValue;
        static double horizontalWaveValue;
        static double verticalWaveValue;
        static double actionTimeValue;
        static double actionStopValue;
        static double upLimitValue;
        static double downLimitValue;
        static double confirmCommandValue;

        /// <summary>
        /// Some properties use lower camel case (trackNear, trackFar, trackLeft, trackRight) and
        /// the rest Pascal case; callers must use these names exactly.
        /// </summary>
        public static double trackNear
        {
            get
            {
                return trackNearValue;
            }
            set
            {
                trackNearValue = value;
            }
        }
        public static double trackFar
        {
            get
            {
                return trackFarValue;
            }
            set
            {
                trackFarValue = value;
            }
        }
        public static double trackLeft
        {
            get
            {
                return trackLeftValue;
            }
            set
            {
                trackLeftValue = value;
            }
        }
        public static double trackRight
        {
            get
            {
                return trackRightValue;
            }
            set
            {
                trackRightValue = value;
            }
        }
        public static double HoverStart
        {
            get
            {
                return hoverStartValue;
            }
            set
            {
                hoverStartValue = value;
            }
        }
        /// <summary>
        /// Separate from MainWindow's hoverTrigger field, which is a frame counter and not this
        /// value.
        /// </summary>
        public static double HoverTrigger
        {
            get
            {
                return hoverTriggerValue;
            }
            set
            {
                hoverTriggerValue = value;
            }
        }
        public static double HorizontalWave
        {
            get
            {
                return horizontalWaveValue;
            }
            set
            {
                horizontalWaveValue = value;
            }
        }
        public static double VerticalWave
        {
            get
            {
                return verticalWaveValue;
            }
            set
            {
                verticalWaveValue = value;
            }
        }
        public static double ActionTime
        {
            get
            {
                return actionTimeValue;
            }
            set
            {
                actionTimeValue = value;
            }
        }
        public static double ActionStop
        {
            get
            {
                return actionStopValue;
            }
            set
            {
                actionStopValue = value;
            }
        }
        /// <summary>
        /// Loaded from the UpScroll element of config.xml, not from one named UpLimit.
        /// </summary>
        public static double UpLimit
        {
            get
            {
                return upLimitValue;
            }
            set
            {
                upLimitValue = value;
            }
        }
        /// <summary>
        /// Loaded from the DownScroll element of config.xml.
        /// </summary>
        public static double DownLimit
        {
            get
            {
                return downLimitValue;
            }
            set
            {
                downLimitValue = value;
            }
        }
        /// <summary>
        /// Loaded from the confirm element and kept as a double like the others.
        /// </summary>
        public static double ConfirmCommand
        {
            get
            {
                return confirmCommandValue;
            }
            set
            {
                confirmCommandValue = value;
            }
        }

        /// <summary>
        /// Each Set method assigns through its property, so any logic added to a property setter
        /// also applies to values loaded from config.xml.
        /// </summary>
        public static void SetTrackNear(double value)
        {
            trackNear = value;
        }
        public static void SetTrackFar(double value)
        {
            trackFar = value;
        }
        public static void SetTrackLeft(double value)
        {
            trackLeft = value;
        }
        public static void SetTrackRight(double value)
        {
            trackRight = value;
        }
        public static void SetHoverStart(double value)
        {
            HoverStart = value;
        }
        public static void SetHoverTrigger(double value)
        {
            HoverTrigger = value;
        }
        public static void SetHorizontalWave(double value)
        {
            HorizontalWave = value;
        }
        public static void SetVerticalWave(double value)
        {
            VerticalWave = value;
        }
        public static void SetActionTime(double value)
        {
            ActionTime = value;
        }
        public static void SetActionStop(double value)
        {
            ActionStop = value;
        }
        public static void SetUpLimit(double value)
        {
            UpLimit = value;
        }
        public static void SetDownLimit(double value)
        {
            DownLimit = value;
        }
        public static void SetConfirmCommand(double value)
        {
            ConfirmCommand = value;
        }
    }
}
