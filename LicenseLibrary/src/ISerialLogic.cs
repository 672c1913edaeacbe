/*
 * Declares the license operations an implementation must provide: the submit, insert, update,
 * delete and check methods report success as a bool, while lookups return a DataTable or a string
 * array, and every method takes a byte array alongside its other input.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;

namespace LicenseLibrary {
    /// <summary>
    /// Describes the methods that can be performed with the database.
    /// </summary>
    public interface ISerialLogic {
        bool SubmitLicense(Serial serial, byte[] byteValues);
        bool SubmitLicenseResource(Serial serial, byte[] byteValues);
        bool InsertLicense(Serial serial, byte[] byteValues);
        bool UpdateLicense(Serial serial, byte[] byteValues);
        /// <summary>
        /// Calls to CheckLicense raise a compiler warning whose message names CheckLicenseResource.
        /// </summary>
        [Obsolete("CheckLicenseResource")]
        bool CheckLicense(byte[] byteValues);
        bool CheckLicenseResource(byte[] byteValues);
        bool DeleteLicense(Serial serial, byte[] byteValues);
        DataTable SelectAllLicenses(byte[] byteValues);
        DataTable SelectLicense(Serial serial, byte[] byteValues);
        string[] SelectAppNames(byte[] byteValues);
    }
}
