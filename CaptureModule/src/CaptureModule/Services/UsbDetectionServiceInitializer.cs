using Infrastructure.Services;
using System.ComponentModel.Composition;

namespace CaptureModule.Services
{
    /// <summary>
    /// Provides a convenient way to obtain access to the device monitor and start it.
    /// </summary>
    [Export]
    public class UsbDetectionServiceInitializer
    {
        /// <summary>
        /// Readonly, so this initializer always uses the monitor it got at construction.
        /// </summary>
        private readonly DeviceMonitor deviceMonitor;
    }
}
