using System;
using System.Drawing;
using System.Threading;
using System.Windows;

using Zalvazo.Profiler;
using Zalvazo.Profiler.Plugins;

namespace ThrottleQuadrant_Profiler
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        private const string AnalyticsAppName = @"LorraNex";
        private const string DeviceName = @"Flight Throttle Quadrant";
        private static readonly string StFilename = Zalvazo.Folders.ProgramsRoot + @"\Flight Throttle Quadrant\ST.exe";

        private static readonly Icon ProfiledIcon = Properties.Resources.ThrottleQuadrant_Profiled;
        private static readonly Icon UnProfiledIcon = Properties.Resources.ThrottleQuadrant;

        /// <summary>
        /// Created as initially owned, so the first instance takes the mutex at once and keeps it
        /// for the life of the window, since the field holds it.
        /// </summary>
        private readonly Mutex m_singleInstanceMutex = new Mutex(true, @"{93306413-5D15-40D2-A5B4-7D29F41BD042}");
        private string m_profileLinksFilename;
        private string m_profileDirectory = Zalvazo.Folders.Root + @"\Default";
        private TorontoProfilerControl m_profilerControl;

        /// <summary>
        /// Initializes the application
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            // Hide the main window at startup
            Visibility = Visibility.Hidden;

            // The field is passed by ref, so the call receives the Root\Default path it was
            // declared with and may replace it.
            Zalvazo.Registry.GetProfileDirectory(new Guid("C19A7A60-CF1B-4aba-884E-0CE192D4FA73"), ref m_profileDirectory);
            // This must follow the lookup so that the links file sits in the chosen profile
            // directory.
            m_profileLinksFilename = m_profileDirectory + @"\ProgramLinks.xml";
        }

        /// <summary>
        /// Starts the profiler, or closes the window if another instance is already running
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            // A zero wait never blocks. It succeeds for the thread that already owns the mutex and
            // fails while another process holds it.
            if (!m_singleInstanceMutex.WaitOne(TimeSpan.Zero, true))
            {
                // This runs before m_profilerControl is assigned, so OnClosing sees it as null.
                Close();
                return;
            }

            Thread.Sleep(1000);

            // Open and initialize the Analytics object
            Zalvazo.Analytics.Instance.Open(AnalyticsAppName, new Guid("C19A7A60-CF1B-4aba-884E-0CE192D4FA73"));

            m_profilerControl = new TorontoProfilerControl();

            var deviceProfiler = new DeviceProfiler(DeviceName, UnProfiledIcon, ProfiledIcon, StFilename,
                m_profileDirectory)
            {
                IsDefaultProfileEnabled = false
            };
            
            m_profilerControl.AddSupportedAlias(new Guid("C19A7A60-CF1B-4aba-884E-0CE192D4FA73"));

            // Register the plugin in the Profiler control. This needs to be done before calling Start
            // because Start creates all the UI and we want the profiler to paint correctly
            m_profilerControl.AddPlugin(new ProfileLinker(m_profileLinksFilename));

            // Register the plugin in the Profiler control. This needs to be done before calling Start
            // because Start creates all the UI and we want the profiler to paint correctly
            m_profilerControl.AddPlugin(deviceProfiler);
			
            // Start the profiler
            m_profilerControl.Start();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);

            // Tell the profiler to shutdown
            if (m_profilerControl != null)
                m_profilerControl.Close();

            // Close the analytics object
            Zalvazo.Analytics.Instance.Close();
        }
    }
}
