// Stand-in for the device maker's Zalvazo library, which no registry serves, written from how
// src/ calls it.
using System;

namespace Zalvazo
{
    /// <summary>
    /// The maker's folders
    /// </summary>
    public static class Folders
    {
        /// <summary>
        /// The maker's folder of profiles
        /// </summary>
        public static readonly string Root = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\Zalvazo";

        /// <summary>
        /// The maker's folder of installed programs
        /// </summary>
        public static readonly string ProgramsRoot = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Zalvazo";
    }

    /// <summary>
    /// The maker's settings in the Windows registry
    /// </summary>
    public static class Registry
    {
        /// <summary>
        /// Replaces the given path with the device's chosen profile directory, where one is set
        /// </summary>
        /// <param name="device"></param>
        /// <param name="profileDirectory"></param>
        public static void GetProfileDirectory(Guid device, ref string profileDirectory)
        {
            profileDirectory = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Zalvazo\" + device.ToString("B"),
                "ProfileDirectory", profileDirectory) as string ?? profileDirectory;
        }
    }

    /// <summary>
    /// Plain stand-in for the maker's usage-analytics service: it records nothing
    /// </summary>
    public class Analytics
    {
        public static Analytics Instance { get; } = new Analytics();

        public void Open(string appName, Guid device)
        {
        }

        public void Close()
        {
        }
    }
}
