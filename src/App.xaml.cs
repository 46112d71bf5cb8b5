using System.Windows;
using System.Windows.Interop;

namespace ThrottleQuadrant_Profiler
{
    /// <summary>
    /// Starts the application with its hidden main window
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// Creates the main window's handle without showing it, which raises OnSourceInitialized
        /// </summary>
        /// <param name="e"></param>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            new WindowInteropHelper(new MainWindow()).EnsureHandle();
        }
    }
}
