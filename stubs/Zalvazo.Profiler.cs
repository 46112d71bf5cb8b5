// Stand-in for the device maker's Zalvazo profiler library, which no registry serves, written
// from how src/ calls it. Its user interface and engine are not rebuilt.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Zalvazo.Profiler
{
    /// <summary>
    /// A plug-in of the profiler control
    /// </summary>
    public interface IProfilerPlugin
    {
    }

    /// <summary>
    /// Plain stand-in for the profiler control: it keeps what it is given
    /// </summary>
    public class TorontoProfilerControl
    {
        private readonly List<Guid> m_supportedAliases = new List<Guid>();
        private readonly List<IProfilerPlugin> m_plugins = new List<IProfilerPlugin>();

        public void AddSupportedAlias(Guid alias)
        {
            m_supportedAliases.Add(alias);
        }

        public void AddPlugin(IProfilerPlugin plugin)
        {
            m_plugins.Add(plugin);
        }

        public void Start()
        {
        }

        public void Close()
        {
        }
    }

    /// <summary>
    /// Plain stand-in for the device's profiler plug-in
    /// </summary>
    public class DeviceProfiler : IProfilerPlugin
    {
        public DeviceProfiler(string deviceName, Icon unProfiledIcon, Icon profiledIcon, string stFilename,
            string profileDirectory)
        {
        }

        public bool IsDefaultProfileEnabled { get; set; }
    }
}

namespace Zalvazo.Profiler.Plugins
{
    /// <summary>
    /// Plain stand-in for the plug-in that links programs to profiles
    /// </summary>
    public class ProfileLinker : IProfilerPlugin
    {
        public ProfileLinker(string linksFilename)
        {
        }
    }
}
