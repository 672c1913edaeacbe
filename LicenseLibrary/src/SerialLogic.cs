using MySql.Data.MySqlClient;
using System.Data;
using System.Linq;
using System.Text;

namespace LicenseLibrary {
    /// <summary>
    /// ISerialLogic over a MySQL database. In every member byteValues holds the UTF-8 bytes of the
    /// connection string.
    /// </summary>
    public class SerialLogic : ISerialLogic {
        private const int DuplicateKeyError = 1062;

        /// <summary>
        /// Binds the key to serial.BIOSNumber when the key belongs to serial.AppName and is free or
        /// already bound to that number.
        /// </summary>
        /// <returns>If true, the key is bound to that number.</returns>
        public bool SubmitLicense(Serial serial, byte[] byteValues) {
            return Execute(byteValues,
                "UPDATE licenses SET BIOSNumber = @BIOSNumber WHERE SerialKey = @SerialKey AND AppName = @AppName AND (BIOSNumber = '' OR BIOSNumber = @BIOSNumber)",
                serial) > 0;
        }

        /// <summary>
        /// Submits the licence for this computer; a virtual machine is refused.
        /// </summary>
        /// <returns>If true, the key is bound to this computer.</returns>
        public bool SubmitLicenseResource(Serial serial, byte[] byteValues) {
            if (WMIUtils.CheckIsVM()) {
                return false;
            }

            Serial thisComputer = new Serial { SerialKey = serial.SerialKey, AppName = serial.AppName, BIOSNumber = WMIUtils.GetBIOSNumber() };
            return SubmitLicense(thisComputer, byteValues);
        }

        /// <summary>
        /// Adds the licence.
        /// </summary>
        /// <returns>If true, added. If false, the key is already there.</returns>
        public bool InsertLicense(Serial serial, byte[] byteValues) {
            try {
                return Execute(byteValues,
                    "INSERT INTO licenses (SerialKey, AppName, BIOSNumber) VALUES (@SerialKey, @AppName, @BIOSNumber)",
                    serial) > 0;
            } catch (MySqlException ex) when (ex.Number == DuplicateKeyError) {
                return false;
            }
        }

        /// <summary>
        /// Sets the app name and BIOS number of the key's row.
        /// </summary>
        /// <returns>If true, the key exists.</returns>
        public bool UpdateLicense(Serial serial, byte[] byteValues) {
            return Execute(byteValues,
                "UPDATE licenses SET AppName = @AppName, BIOSNumber = @BIOSNumber WHERE SerialKey = @SerialKey",
                serial) > 0;
        }

        /// <summary>
        /// Checks whether a licence is bound to this computer.
        /// </summary>
        /// <returns>If true, a row is bound to this computer's BIOS number.</returns>
        public bool CheckLicense(byte[] byteValues) {
            Serial thisComputer = new Serial { BIOSNumber = WMIUtils.GetBIOSNumber() };
            return Select(byteValues, "SELECT SerialKey FROM licenses WHERE BIOSNumber = @BIOSNumber", thisComputer).Rows.Count > 0;
        }

        /// <summary>
        /// Checks whether a licence is bound to this computer; false on a virtual machine.
        /// </summary>
        /// <returns>If true, this computer is licensed.</returns>
        public bool CheckLicenseResource(byte[] byteValues) {
            return !WMIUtils.CheckIsVM() && CheckLicense(byteValues);
        }

        /// <summary>
        /// Removes the key's row.
        /// </summary>
        /// <returns>If true, the key existed.</returns>
        public bool DeleteLicense(Serial serial, byte[] byteValues) {
            return Execute(byteValues, "DELETE FROM licenses WHERE SerialKey = @SerialKey", serial) > 0;
        }

        /// <summary>
        /// Selects every licence.
        /// </summary>
        public DataTable SelectAllLicenses(byte[] byteValues) {
            return Select(byteValues, "SELECT SerialKey, AppName, BIOSNumber FROM licenses", new Serial());
        }

        /// <summary>
        /// Selects the key's row; no rows when the key is unknown.
        /// </summary>
        public DataTable SelectLicense(Serial serial, byte[] byteValues) {
            return Select(byteValues, "SELECT SerialKey, AppName, BIOSNumber FROM licenses WHERE SerialKey = @SerialKey", serial);
        }

        /// <summary>
        /// Selects the distinct app names, sorted.
        /// </summary>
        public string[] SelectAppNames(byte[] byteValues) {
            DataTable appNames = Select(byteValues, "SELECT DISTINCT AppName FROM licenses ORDER BY AppName", new Serial());
            return appNames.Rows.Cast<DataRow>().Select(row => (string)row["AppName"]).ToArray();
        }

        /// <summary>
        /// Opens a connection and makes a command whose parameters are the serial's properties.
        /// </summary>
        private static MySqlCommand CreateCommand(byte[] byteValues, string sql, Serial serial) {
            MySqlConnection connection = new MySqlConnection(Encoding.UTF8.GetString(byteValues));
            MySqlCommand command = new MySqlCommand(sql, connection);
            command.Parameters.AddWithValue("@SerialKey", serial.SerialKey);
            command.Parameters.AddWithValue("@AppName", serial.AppName);
            command.Parameters.AddWithValue("@BIOSNumber", serial.BIOSNumber);
            connection.Open();
            return command;
        }

        private static int Execute(byte[] byteValues, string sql, Serial serial) {
            using (MySqlCommand command = CreateCommand(byteValues, sql, serial))
            using (command.Connection) {
                return command.ExecuteNonQuery();
            }
        }

        private static DataTable Select(byte[] byteValues, string sql, Serial serial) {
            using (MySqlCommand command = CreateCommand(byteValues, sql, serial))
            using (command.Connection) {
                DataTable table = new DataTable();
                table.Load(command.ExecuteReader());
                return table;
            }
        }
    }
}
