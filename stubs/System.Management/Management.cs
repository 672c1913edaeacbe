// Stand-in for the Windows WMI service, which Linux does not have. It answers
// "SELECT <Property> FROM <Class>" with the rows of the plain text file that the environment
// variable WMI_STANDIN_FILE names, one row a line: "<Class> <Property>=<Value>",
// e.g. "Win32_BIOS SerialNumber=ABC123". No variable, no file or no matching line gives no rows.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management {
    /// <summary>
    /// Runs a WMI query against the stand-in's file.
    /// </summary>
    public class ManagementObjectSearcher {
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString) {
            this.queryString = queryString;
        }

        /// <summary>
        /// Returns one object for each line of the file whose class and property the query names.
        /// </summary>
        public ManagementObjectCollection Get() {
            string[] words = queryString.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            string property = words[1];
            string className = words[3];
            List<ManagementObject> rows = new List<ManagementObject>();
            string file = Environment.GetEnvironmentVariable("WMI_STANDIN_FILE");
            if (!string.IsNullOrEmpty(file) && File.Exists(file)) {
                foreach (string line in File.ReadAllLines(file)) {
                    string[] row = line.Split(new[] { ' ' }, 2);
                    if (row.Length == 2 && row[0] == className && row[1].StartsWith(property + "=")) {
                        rows.Add(new ManagementObject(property, row[1].Substring(property.Length + 1)));
                    }
                }
            }
            return new ManagementObjectCollection(rows);
        }
    }

    /// <summary>
    /// The rows that a query returned.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable {
        private readonly List<ManagementObject> rows;

        internal ManagementObjectCollection(List<ManagementObject> rows) {
            this.rows = rows;
        }

        public IEnumerator GetEnumerator() {
            return rows.GetEnumerator();
        }
    }

    /// <summary>
    /// One row: the value of the property that the query asked for.
    /// </summary>
    public class ManagementObject {
        private readonly string property;
        private readonly string value;

        internal ManagementObject(string property, string value) {
            this.property = property;
            this.value = value;
        }

        public object this[string propertyName] {
            get { return propertyName == property ? value : null; }
        }
    }
}
