namespace LicenseLibrary {
    /// <summary>
    /// A licence as it is stored in the database.
    /// </summary>
    public class Serial {
        /// <summary>
        /// The licence key.
        /// </summary>
        public string SerialKey { get; set; }

        /// <summary>
        /// The application the key is for.
        /// </summary>
        public string AppName { get; set; }

        /// <summary>
        /// The BIOS number of the machine the key is bound to; empty while the key is free.
        /// </summary>
        public string BIOSNumber { get; set; } = string.Empty;
    }
}
