// Stand-in for Windows device enumeration (Windows.Devices.Enumeration), which only Windows has.
// The only devices it knows are the printers that the PowerShell stand-in keeps installed.
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Threading.Tasks;

namespace Windows.Devices.Enumeration
{
    public class DeviceInformation
    {
        private const string PrinterInterfaceClass = "{0ecef634-6ef0-472a-8085-5ad023ecbccd}";

        public string Name { get; }

        private DeviceInformation(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Lists the printer interfaces when the selector asks for their class; the requested
        /// properties are not kept.
        /// </summary>
        public static Task<IReadOnlyList<DeviceInformation>> FindAllAsync(string aqsFilter, IEnumerable<string> additionalProperties)
        {
            IReadOnlyList<DeviceInformation> devices = new List<DeviceInformation>();
            if (aqsFilter.Contains(PrinterInterfaceClass))
                lock (InstalledPrinters.Names)
                    devices = InstalledPrinters.Names.Select(x => new DeviceInformation(x)).ToList();
            return Task.FromResult(devices);
        }
    }
}
