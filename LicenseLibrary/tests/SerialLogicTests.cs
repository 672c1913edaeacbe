/*
 * Integration tests for SerialLogic that run against a live database. Machine details come from a
 * temporary text file whose path is put in WMI_STANDIN_FILE. xUnit builds a new instance for each
 * test, so the constructor and Dispose bracket every test. The constructor points the variable at
 * a fresh file that describes an ordinary machine with a random BIOS number. Insert records each
 * key so that Dispose can delete it. The random number also works as a unique suffix that keeps
 * these rows apart from others in the shared database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace LicenseLibrary.Tests {
    /// <summary>
    /// Runs against the database that the environment variable LICENSE_DB (a MySQL connection
    /// string) names. Each test writes the WMI stand-in's file and removes the keys it added.
    /// </summary>
    public class SerialLogicTests : IDisposable {
        /// <summary>
        /// Encoding.GetBytes throws ArgumentNullException on a null string, so every test fails
        /// while its instance is built when LICENSE_DB is unset.
        /// </summary>
        private readonly byte[] connection = Encoding.UTF8.GetBytes(Environment.GetEnvironmentVariable("LICENSE_DB"));
        /// <summary>
        /// GetTempFileName creates an empty file and returns its path. SetMachine then overwrites
        /// that file.
        /// </summary>
        private readonly string wmiFile = Path.GetTempFileName();
        private readonly string biosNumber = Guid.NewGuid().ToString("N");
        private readonly List<Serial> added = new List<Serial>();
        private readonly ISerialLogic logic = new SerialLogic();

        public SerialLogicTests() {
            // Environment variables are process-wide, so the path must be set before any WMIUtils
            // call that the test makes.
            Environment.SetEnvironmentVariable("WMI_STANDIN_FILE", wmiFile);
            SetMachine("Standard PC", biosNumber);
        }

        public void Dispose() {
            // Each key added through Insert is deleted whether or not the test passed. The results
            // are ignored because a test may already have deleted the key.
            foreach (Serial serial in added) {
                logic.DeleteLicense(serial, connection);
            }
            File.Delete(wmiFile);
        }

        private void SetMachine(string model, string serialNumber) {
            // Writes one "Class Property=value" entry per line. The WMIUtils tests below show that
            // the last matching line wins.
            File.WriteAllText(wmiFile, "Win32_ComputerSystem Model=" + model + "\nWin32_BIOS SerialNumber=" + serialNumber + "\n");
        }

        private Serial Insert(string appName) {
            Serial serial = new Serial { SerialKey = Guid.NewGuid().ToString(), AppName = appName };
            // Assert.True throws before Add when the insert fails, so only keys that were really
            // inserted are cleaned up.
            Assert.True(logic.InsertLicense(serial, connection));
            added.Add(serial);
            return serial;
        }

        [Fact]
        public void InsertSelectUpdateAndDelete() {
            Serial serial = Insert("Recorder");
            // Inserting a key that already exists returns false.
            Assert.False(logic.InsertLicense(serial, connection));
            Assert.Contains(logic.SelectAllLicenses(connection).Rows.Cast<System.Data.DataRow>(), row => (string)row["SerialKey"] == serial.SerialKey);

            serial.AppName = "Editor";
            serial.BIOSNumber = biosNumber;
            Assert.True(logic.UpdateLicense(serial, connection));
            System.Data.DataRow stored = logic.SelectLicense(serial, connection).Rows[0];
            Assert.Equal("Editor", stored["AppName"]);
            Assert.Equal(biosNumber, stored["BIOSNumber"]);

            Assert.True(logic.DeleteLicense(serial, connection));
            Assert.Empty(logic.SelectLicense(serial, connection).Rows);
            // Once the row is gone, UpdateLicense and DeleteLicense both return false.
            Assert.False(logic.UpdateLicense(serial, connection));
            Assert.False(logic.DeleteLicense(serial, connection));
        }

        [Fact]
        public void AppNamesAreDistinctAndSorted() {
            // The random suffix keeps these names apart from other apps in the shared table, and
            // the Where filter below drops everything else.
            string name = "App" + biosNumber;
            Insert(name + "B");
            Insert(name + "A");
            // A second key with the same app name must not repeat that name in SelectAppNames.
            Insert(name + "A");
            string[] names = logic.SelectAppNames(connection).Where(n => n.StartsWith(name)).ToArray();
            Assert.Equal(new[] { name + "A", name + "B" }, names);
        }

        [Fact]
        public void SubmitBindsAFreeKeyToOneMachineOfItsApp() {
            Serial serial = Insert("Recorder");
            // Submitting the same key under a different app is refused, even though the key is
            // still free.
            Serial otherApp = new Serial { SerialKey = serial.SerialKey, AppName = "Editor", BIOSNumber = biosNumber };
            Assert.False(logic.SubmitLicense(otherApp, connection));

            serial.BIOSNumber = biosNumber;
            Assert.True(logic.SubmitLicense(serial, connection));
            // Submitting again with the same BIOS number still succeeds. A different number, or an
            // unknown key, is refused.
            Assert.True(logic.SubmitLicense(serial, connection));

            serial.BIOSNumber = "other" + biosNumber;
            Assert.False(logic.SubmitLicense(serial, connection));
            Assert.False(logic.SubmitLicense(new Serial { SerialKey = Guid.NewGuid().ToString(), AppName = "Recorder", BIOSNumber = biosNumber }, connection));
        }

        [Fact]
        public void ThisComputerIsLicensedOnlyAfterItsSubmit() {
            Serial serial = Insert("Recorder");
#pragma warning disable CS0618
            // CS0618 is the warning for calls to members marked Obsolete, and it is silenced only
            // around these calls.
            Assert.False(logic.CheckLicense(connection));
            Assert.False(logic.CheckLicenseResource(connection));
            // SubmitLicenseResource takes the BIOS number from the file, not from the Serial,
            // whose BIOSNumber is left unset here.
            Assert.True(logic.SubmitLicenseResource(serial, connection));
            Assert.True(logic.CheckLicense(connection));
            Assert.True(logic.CheckLicenseResource(connection));
#pragma warning restore CS0618
        }

        [Fact]
        public void AVirtualMachineIsRefused() {
            Serial serial = Insert("Recorder");
            SetMachine("VMware Virtual Platform", biosNumber);
            Assert.False(logic.SubmitLicenseResource(serial, connection));
            // After a refused submit, the stored BIOSNumber is still the empty string.
            Assert.Equal("", logic.SelectLicense(serial, connection).Rows[0]["BIOSNumber"]);

            SetMachine("Standard PC", biosNumber);
            Assert.True(logic.SubmitLicenseResource(serial, connection));
            // CheckLicenseResource reads the machine again on each call, so a model change after
            // binding makes it fail.
            SetMachine("VMware Virtual Platform", biosNumber);
            Assert.False(logic.CheckLicenseResource(connection));
        }

        [Fact]
        public void CheckIsVMMatchesVirtualInAnyCaseInTheLastRow() {
            Assert.False(WMIUtils.CheckIsVM());
            SetMachine("VIRTUAL box", biosNumber);
            Assert.True(WMIUtils.CheckIsVM());
            // An appended ordinary model overrides the earlier virtual one.
            File.AppendAllText(wmiFile, "Win32_ComputerSystem Model=Standard PC\n");
            Assert.False(WMIUtils.CheckIsVM());
        }

        [Fact]
        public void GetBIOSNumberReadsTheLastRowAndThrowsWithoutOne() {
            File.AppendAllText(wmiFile, "Win32_BIOS SerialNumber=last" + biosNumber + "\n");
            Assert.Equal("last" + biosNumber, WMIUtils.GetBIOSNumber());
            File.WriteAllText(wmiFile, "Win32_ComputerSystem Model=Standard PC\n");
            // With no Win32_BIOS line left, GetBIOSNumber throws NullReferenceException instead of
            // returning a value.
            Assert.Throws<NullReferenceException>(() => WMIUtils.GetBIOSNumber());
        }
    }
}
