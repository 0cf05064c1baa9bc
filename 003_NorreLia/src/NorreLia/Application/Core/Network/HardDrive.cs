using System;
using System.IO;
using System.Management;

namespace NorreLia.Application.Core.Network
{
    /// <summary>
    /// The disk that holds the operating system, as the machine reports it.
    /// </summary>
    public class HardDrive
    {
        public string Name;
        public string SerialNo;

        /// <summary>
        /// Reads the volume serial number of the system drive from WMI (Win32_LogicalDisk).
        /// </summary>
        public static HardDrive GetSystemDrive()
        {
            HardDrive hd = new HardDrive();
            hd.Name = Path.GetPathRoot(Environment.SystemDirectory).TrimEnd('\\');
            using (var searcher = new ManagementObjectSearcher("SELECT VolumeSerialNumber FROM Win32_LogicalDisk WHERE DeviceID = '" + hd.Name + "'"))
            {
                foreach (ManagementObject disk in searcher.Get())
                    hd.SerialNo = Convert.ToString(disk["VolumeSerialNumber"]);
            }
            return hd;
        }
    }
}
