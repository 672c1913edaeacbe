/*
 * Runs each ISerialLogic call once against the database named by the first argument and prints
 * every result. Two new keys are inserted first so that the later calls have rows to act on.
 */
using System;
using System.Data;
using System.Text;

namespace LicenseLibrary.Example {
    /// <summary>
    /// Shows the library's calls. The only argument is the MySQL connection string.
    /// </summary>
    public static class Program {
        public static void Main(string[] args) {
            // Every call takes the connection string as UTF-8 bytes. Running with no argument
            // throws IndexOutOfRangeException here.
            byte[] connection = Encoding.UTF8.GetBytes(args[0]);
            ISerialLogic logic = new SerialLogic();
            Serial first = new Serial { SerialKey = Guid.NewGuid().ToString(), AppName = "Recorder" };
            Serial second = new Serial { SerialKey = Guid.NewGuid().ToString(), AppName = "Editor" };

            Console.WriteLine("InsertLicense: " + logic.InsertLicense(first, connection) + ", " + logic.InsertLicense(second, connection));
            Console.WriteLine("SelectAppNames: " + string.Join(", ", logic.SelectAppNames(connection)));
            Console.WriteLine("SelectAllLicenses:");
            foreach (DataRow row in logic.SelectAllLicenses(connection).Rows) {
                Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
            }

            Console.WriteLine("SubmitLicenseResource: " + logic.SubmitLicenseResource(first, connection));
            Console.WriteLine("CheckLicenseResource: " + logic.CheckLicenseResource(connection));
            // Moves the second key to the first key's app before UpdateLicense. Only that key is
            // deleted afterwards, so the first one stays in the database.
            second.AppName = "Recorder";
            Console.WriteLine("UpdateLicense: " + logic.UpdateLicense(second, connection));
            Console.WriteLine("DeleteLicense: " + logic.DeleteLicense(second, connection));
        }
    }
}
