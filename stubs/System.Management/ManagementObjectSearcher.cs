// Stand-in for Windows Management Instrumentation (System.Management), which Mono lacks: only the
// members the program calls. Any query is answered with this machine's serial ports, described as
// Win32_PnPEntity does: a USB adapter (/dev/ttyUSB*, /dev/ttyACM*) as "USB Serial Port (<port>)",
// any other port as "Communications Port (<port>)".
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher(string queryString)
        {
        }

        public IEnumerable<ManagementBaseObject> Get()
        {
            return SerialPort.GetPortNames().Select(port =>
            {
                string name = port.Substring(port.LastIndexOf('/') + 1);
                bool usb = name.StartsWith("ttyUSB") || name.StartsWith("ttyACM");
                return new ManagementBaseObject(new Dictionary<string, object>
                {
                    ["Caption"] = (usb ? "USB Serial Port (" : "Communications Port (") + port + ")",
                    ["DeviceID"] = (usb ? "USB\\" : "ACPI\\") + name
                });
            }).ToList();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementBaseObject
    {
        private readonly IDictionary<string, object> properties;

        internal ManagementBaseObject(IDictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName] => properties[propertyName];
    }
}
