using System;
using System.Management;

namespace LicenseLibrary {
    /// <summary>
    /// Utility class for Windows Management Instrumentation queries.
    /// </summary>
    public sealed class WMIUtils {
        /// <summary>
        /// Checks if the current environment is a virtual machine.
        /// </summary>
        /// <returns>If true, virtual machine. If false, not a virtual machine.</returns>
        public static bool CheckIsVM() {
            string model = string.Empty;
            ManagementObjectSearcher computerSystemSearcher = new ManagementObjectSearcher("SELECT Model FROM Win32_ComputerSystem");
            foreach (ManagementObject result in computerSystemSearcher.Get()) {
                // When the query returns several rows, each one overwrites the last, so only the
                // final row's model is kept. A null Model value makes ToString throw here.
                model = result["Model"].ToString();
            }

            // The match ignores case, so both "Virtual Machine" and "VIRTUAL" count. A model
            // without that word returns false.
            if (model.ToLower().Contains("virtual")) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the BIOS number associated with this computer.
        /// </summary>
        /// <returns>The serial number</returns>
        public static string GetBIOSNumber() {
            string serialNumber = string.Empty;
            ManagementObjectSearcher biosSearcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BIOS");
            foreach (ManagementObject result in biosSearcher.Get()) {
                // Only the last BIOS row's serial number is kept.
                serialNumber = result["SerialNumber"].ToString();
            }

            // If no row is returned or the serial is empty, this throws rather than returning an
            // empty identifier.
            if (string.IsNullOrEmpty(serialNumber)) {
                throw new NullReferenceException();
            }

            return serialNumber;
        }
    }
}
