/*
 * Checks and reports on the product license, a signed XML document stored as a plugin assembly
 * record in the client-access database. ValidateLicenseXML loads the document and
 * ValidateLicenseXMLDoc verifies its RSA signature. For a license without remote validation it
 * then ties the license to this machine by matching serial numbers against hashes of the machine
 * name, drive serials, adapter addresses and machine GUID; every license then faces client, node
 * and version limits. PerformRemoteLicenseValidation checks a stored, signed validation record; on
 * a master node it refreshes that record and may download and store a newer license.
 * GetLicenseDetails, RemoveUnlicensedPermissions and the GetNumberOfDaysToExpiry overloads build
 * on these steps to report status, strip permissions or count days left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using System.Xml;
using System.IO;
using System.Net.NetworkInformation;
using System.Net;
using System.Text;
using System.Management;
using System.Reflection;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using Microsoft.EntityFrameworkCore;
using System.Web;
using PelneRex.Shared.Resources;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using Microsoft.Win32;

namespace PelneRex.Shared.Security
{
    /// <summary>
    /// Static helper with no state besides the demo serial constant; everything it checks comes
    /// from the database, the license XML, the machine's hardware identifiers and key resources
    /// embedded in FileResources.
    /// </summary>
    [Localizable(false)]
    public class LicenseHelper
    {
        //////////////////////////////////////////////////////
        //! ********** this key should NOT be changes
        private const String DemoLicenseSerialNumber = "DEMO1234DEMO5678";

        //////////////////////////////////////////////////////
        public static int GetLicensedNumberOfClients(String clientAccessConnectionString)
        {
            // Reads the licensed client count straight from the stored document; none of the
            // signature, hardware or limit checks in ValidateLicenseXMLDoc run here. A missing
            // numberOfClients attribute yields 1, the same default ValidateLicenseXMLDoc applies.
            var document = default(XmlDocument);
            var elemLicense = default(XElement);
            try
            {
                // The context is needed only to fetch the license bytes, so it is disposed before
                // any parsing happens.
                using (var pulseContext = Shared.DataModels.ContextHelper.GetPulseContext(clientAccessConnectionString))
                {
                    document = LoadLicensedDocument(pulseContext);
                }
            }
            catch (Exception x)
            {
                // Any load failure, including no stored license at all, surfaces as an
                // invalid-license user exception carrying the original message.
                throw LicenseUserException.CurrentLicenseIsInvalid(x.Message);
            }

            try
            {
                // The DOM is re-parsed into LINQ to XML so the root's attributes can be read with
                // XElement.Attribute.
                elemLicense = XElement.Parse(document.OuterXml);
            }
            catch (Exception x)
            {
                throw LicenseUserException.UnableToReadTheLicenseFile(x.Message);
            }

            if (elemLicense.Attribute("numberOfClients") != null)
            {
                // int.Parse throws on a non-numeric value, and that exception is not wrapped into
                // a license user exception here.
                return int.Parse(elemLicense.Attribute("numberOfClients").Value);
            }
            else
            {
                return 1;
            }
        }

        //////////////////////////////////////////////////////
        public static LicenseDetails GetLicenseDetails(String clientAccessConnectionString, String operationalConnectionString, Boolean isCloudNode)
        {
            // Builds a status report instead of throwing for license problems. Each failed check
            // sets IsValid to false and puts its message in Status, and the method carries on
            // filling fields. The expiry and read-failure steps change Status only while IsValid
            // is still true, but the remote step can replace an earlier failure message. Only
            // errors outside those guarded blocks, such as database or parse errors later on,
            // escape after being logged.
            try
            {
                var licenseDetails = new LicenseDetails();
                licenseDetails.IsValid = true;

                //Populate the Server Machine Code
                licenseDetails.ServerMachineCode = GetActivationCode();

                XmlDocument document = null;
                XElement elemLicense = null;
                using (var pulseContext = Shared.DataModels.ContextHelper.GetPulseContext(clientAccessConnectionString))
                {
                    try
                    {
                        // A load failure ends the report early, because no field below can be read
                        // without the document.
                        document = LoadLicensedDocument(pulseContext);

                    }
                    catch (Exception ex)
                    {
                        licenseDetails.IsValid = false;
                        licenseDetails.Status = ex.Message;
                        // The early return leaves every field except ServerMachineCode, IsValid
                        // and Status at its default.
                        return licenseDetails;
                    }

                    try
                    {
                        string operationalDatabaseServer = String.Empty;
                        string serverSuffix = String.Empty;
                        // Only the server name matters here; the suffix out value is always empty,
                        // as GetOperationalDatabaseServerSettings sets it.
                        GetOperationalDatabaseServerSettings(clientAccessConnectionString, out operationalDatabaseServer, out serverSuffix);

                        var numberOfClients = 0;
                        var numberOfNodes = 0;

                        // Counts come from the cluster details and compare status enums, whereas
                        // ValidateLicenseXML queries the raw tables with string statuses and also
                        // drops disabled nodes. Clients and nodes that are not installed or are
                        // offline are excluded in both.
                        var clusterDetails = Shared.ClientAccess.ClientAccessHelper.GetClusterDetails(pulseContext, clientAccessConnectionString);
                        numberOfClients = clusterDetails.Clients.Where(client => client.Status != Shared.ClientAccess.ClientStatus.NotInstalled && client.Status != Shared.ClientAccess.ClientStatus.Offline).Count();
                        numberOfNodes = clusterDetails.Nodes.Where(node => node.Status != Clustering.ClusterStatus.NotInstalled && node.Status != Clustering.ClusterStatus.Offline).Count();

                        // Runs the full signature, hardware and limit checks. Its returned element
                        // is discarded, because the same document is re-parsed below.
                        ValidateLicenseXMLDoc(document, operationalDatabaseServer, serverSuffix, numberOfClients, numberOfNodes, isCloudNode);
                    }
                    catch (Exception x)
                    {
                        // A validation failure is recorded, but the report still goes on to show
                        // the company, limits and serial numbers of a license that fails on this
                        // machine.
                        licenseDetails.IsValid = false;
                        licenseDetails.Status = x.Message;
                    }

                    try
                    {
                        elemLicense = XElement.Parse(document.OuterXml);
                    }
                    catch (Exception x)
                    {
                        LoggerHelper.HandleException(x);
                        // Without a parsed element nothing further can be filled in, so the report
                        // returns here; an earlier failure message is kept rather than replaced.
                        if (licenseDetails.IsValid)
                        {
                            licenseDetails.IsValid = false;
                            licenseDetails.Status = Globalization.Shared.UnableToReadLicenseFile;
                        }
                        return licenseDetails;
                    }

                    if (elemLicense.Attribute("company") != null)
                    {
                        licenseDetails.CompanyName = elemLicense.Attribute("company").Value;
                    }

                    if (elemLicense.Attribute("issuedTo") != null)
                    {
                        licenseDetails.IssuedTo = elemLicense.Attribute("issuedTo").Value;
                    }

                    if (elemLicense.Attribute("dateIssued") != null)
                    {
                        licenseDetails.DateIssued = DateTime.Parse(elemLicense.Attribute("dateIssued").Value);
                    }

                    // A missing or malformed licenseID leaves LicenseID at its default instead of
                    // throwing.
                    var licenseID = Guid.Empty;
                    if (elemLicense.Attribute("licenseID") != null && Guid.TryParse(elemLicense.Attribute("licenseID").Value, out licenseID))
                    {
                        licenseDetails.LicenseID = licenseID;
                    }

                    // Any value other than true in any casing, or no attribute at all, counts as
                    // tied to hardware. For example, True gives false and yes gives true.
                    licenseDetails.IsLicenseTiedToHardware = elemLicense.Attribute("isRemoteValidationEnabled") == null || elemLicense.Attribute("isRemoteValidationEnabled").Value.Equals("true", StringComparison.InvariantCultureIgnoreCase) == false;
                    if (licenseDetails.IsLicenseTiedToHardware == false)
                    {
                        try
                        {
                            // Reading the remote details decrypts the license's encrypted section,
                            // which is where the activation key shown in the report comes from.
                            var remoteValidation = GetRemoteValidationDetails(elemLicense);
                            licenseDetails.ActivationKey = remoteValidation.ActivationKey;
                            // isMasterNodeCheck is false, so this only checks the stored
                            // validation record; it never contacts the remote service or replaces
                            // the license.
                            PerformRemoteLicenseValidation(elemLicense, pulseContext, false);
                        }
                        catch (Exception x)
                        {
                            licenseDetails.IsValid = false;
                            licenseDetails.Status = x.Message;
                        }
                    }
                }

                //Check Version
                if (elemLicense.Attribute("serialNumber") != null)
                {
                    //Version 1
                    licenseDetails.NodeSerialNumbers.Add(elemLicense.Attribute("serialNumber").Value);
                    // The OperationalServer element is optional. Its serverName and serverSuffix
                    // are what ValidateLicenseXMLDoc compares with the operational database
                    // connection.
                    if (elemLicense.Element("OperationalServer") != null && elemLicense.Element("OperationalServer").Attribute("serverSuffix") != null)
                    {
                        licenseDetails.ServerSuffix = elemLicense.Element("OperationalServer").Attribute("serverSuffix").Value;
                    }
                    if (elemLicense.Element("OperationalServer") != null && elemLicense.Element("OperationalServer").Attribute("serverName") != null)
                    {
                        licenseDetails.OperationalDatabaseServer = elemLicense.Element("OperationalServer").Attribute("serverName").Value;
                    }
                    // Version 1 licenses carry no limit attributes, so both maxima are fixed at
                    // one.
                    licenseDetails.MaximumNumberOfClients = 1;
                    licenseDetails.NumberOfNodes = 1;
                    licenseDetails.Version = LicenseVersion.v1;
                }
                else
                {
                    //Version 2
                    licenseDetails.MaximumNumberOfClients = int.Parse(elemLicense.Attribute("numberOfClients").Value);
                    // numberOfClients and numberOfNodes are read without the null check that
                    // numberOfCloudNodes gets, so every version 2 license is expected to carry
                    // both.
                    licenseDetails.NumberOfNodes = int.Parse(elemLicense.Attribute("numberOfNodes").Value);
                    if (elemLicense.Attribute("numberOfCloudNodes") != null)
                    {
                        licenseDetails.NumberOfCloudNodes = int.Parse(elemLicense.Attribute("numberOfCloudNodes").Value);
                    }
                    else
                    {
                        licenseDetails.NumberOfCloudNodes = 0;
                    }
                    licenseDetails.IsTrialLicense = false;
                    // Every node serial is listed. A node whose serial equals
                    // DemoLicenseSerialNumber marks the whole license as a trial, whatever its
                    // position in the list.
                    foreach (XElement elemNode in elemLicense.Elements("node"))
                    {
                        if (elemNode.Attribute("serialNumber").Value.Equals(DemoLicenseSerialNumber))
                        {
                            licenseDetails.IsTrialLicense = true;
                        }
                        licenseDetails.NodeSerialNumbers.Add(elemNode.Attribute("serialNumber").Value);
                    }

                    licenseDetails.Version = LicenseVersion.v2;
                }

                // Only the exact text True makes a license perpetual. Perpetual licenses get
                // neither ExpiryDate nor DaysToExpiry.
                if (elemLicense.Attribute("isPerpetual") != null && elemLicense.Attribute("isPerpetual").Value == "True")
                {
                    licenseDetails.IsPerpetual = true;
                    if (licenseDetails.IsValid)
                    {
                        licenseDetails.Status = Shared.Globalization.Shared.LicenseIsValid;
                    }
                }
                else
                {
                    licenseDetails.IsPerpetual = false;

                    if (elemLicense.Attribute("expiryDate") != null)
                    {
                        licenseDetails.ExpiryDate = DateTime.Parse(elemLicense.Attribute("expiryDate").Value);
                    }
                    // Expiry is evaluated only while the license is still valid, so an earlier
                    // failure's status is not overwritten with an expiry message.
                    if (licenseDetails.IsValid)
                    {
                        // Days are fractional. With 12.6 days left, DaysToExpiry rounds to 13 and
                        // the status is formatted with 13; any value at or below zero marks the
                        // license expired.
                        var numberOfDays = GetNumberOfDaysToExpiry(elemLicense);
                        if (numberOfDays <= 0)
                        {
                            licenseDetails.IsValid = false;
                            licenseDetails.Status = Globalization.Shared.LicenseHasExpired;
                            licenseDetails.DaysToExpiry = 0;
                        }
                        else
                        {
                            licenseDetails.DaysToExpiry = (int)Math.Round(numberOfDays);
                            licenseDetails.Status = String.Format(Globalization.Shared.LicenseIsValidForDay, licenseDetails.DaysToExpiry);
                        }
                    }
                }

                // The exact text True is required here, whereas RemoveUnlicensedPermissions parses
                // the same attribute with bool.TryParse and accepts any casing.
                licenseDetails.IsDocumentDatabaseModeEnabled = elemLicense.Attribute("IsDocumentDatabaseModeEnabled") != null && elemLicense.Attribute("IsDocumentDatabaseModeEnabled").Value == "True";

                // Version limits are only reported here; ValidateLicenseXMLDoc is what rejects an
                // installed version that is too new.
                if (elemLicense.Attribute("isConstrainedByVersion") != null && elemLicense.Attribute("isConstrainedByVersion").Value == "True")
                {
                    licenseDetails.IsVersionConstrained = true;
                    if (elemLicense.Attribute("majorVersion") != null && int.TryParse(elemLicense.Attribute("majorVersion").Value, out var majorVer))
                    {
                        licenseDetails.MajorVersion = majorVer;
                    }
                    if (elemLicense.Attribute("minorVersion") != null && int.TryParse(elemLicense.Attribute("minorVersion").Value, out var minorVer))
                    {
                        licenseDetails.MinorVersion = minorVer;
                    }
                }
                else
                {
                    licenseDetails.IsVersionConstrained = false;
                }

                // The permission list comes from the operational database, not from the license.
                // Each permission is licensed unless a matching PermissionExpiry element disables
                // it or its date has passed.
                using (var opsContext = Shared.DataModels.ContextHelper.GetClientOpsContext(operationalConnectionString))
                {
                    // AsNoTracking is used because the permissions are only read to build the
                    // report.
                    var perms = opsContext.UserPermissions.AsNoTracking().ToList();
                    foreach (var perm in perms)
                    {
                        var permLicense = new PermissionLicenseDetails()
                        {
                            PermissionName = perm.Name,
                            ExpiryDate = null,
                            IsLicensed = true,
                        };
                        // Names are compared with spaces removed and lower-cased, so a license
                        // entry named Report Designer matches a permission named reportdesigner.
                        var formattedName = perm.Name.Replace(" ", "").ToLower();
                        var elemPerm = elemLicense.Elements("PermissionExpiry").Where(elem => elem.Attribute("name") != null && elem.Attribute("name").Value.Replace(" ", "").ToLower() == formattedName).FirstOrDefault();
                        if (elemPerm != null)
                        {
                            // Only the exact text False disables a permission; any other isEnabled
                            // value falls through to the expiry test.
                            if (elemPerm.Attribute("isEnabled") != null && elemPerm.Attribute("isEnabled").Value == "False")
                            {
                                permLicense.IsLicensed = false;
                            }
                            else
                            {
                                if (elemPerm.Attribute("expiryDate") != null)
                                {
                                    permLicense.ExpiryDate = DateTime.Parse(elemPerm.Attribute("expiryDate").Value);
                                    // Days are rounded before the test, so an expiry 0.4 days away
                                    // rounds to 0 and already counts as unlicensed.
                                    permLicense.DaysToExpiry = (int)Math.Round(permLicense.ExpiryDate.Value.Subtract(DateTime.UtcNow).TotalDays);
                                    if (permLicense.DaysToExpiry <= 0)
                                    {
                                        permLicense.IsLicensed = false;
                                    }
                                }
                            }
                        }
                        // Permissions without a license entry are added with IsLicensed true and
                        // no expiry.
                        licenseDetails.Permissions.Add(permLicense);
                    }
                }

                return licenseDetails;
            }
            catch (Exception x)
            {
                // Unguarded failures, such as a database error or a malformed version 2 limit, are
                // logged and then rethrown to the caller.
                LoggerHelper.HandleException(x);
                throw;
            }
        }

        /// <summary>
        /// Returns the server name parsed from the given connection string, and always sets
        /// serverSuffix to an empty string. Any failure is logged and rethrown.
        /// </summary>
        private static void GetOperationalDatabaseServerSettings(string opsConnection, out string operationalDatabaseServer, out string serverSuffix)
        {
            try
            {
                var contextHelper = Shared.DataModels.ContextHelper.GetContextHelper(opsConnection);
                operationalDatabaseServer = contextHelper.GetDatabaseServerFromConnectionString();
                serverSuffix = string.Empty;
            }
            catch (Exception x)
            {
                LoggerHelper.HandleException(x);
                throw;
            }
        }

        //////////////////////////////////////////////////////
        [Localizable(false)]
        public static void RemoveUnlicensedPermissions(string clientAccessConnectionString, List<string> userPermissions, bool isCloudNode, Guid clientID)
        {
            // Filters userPermissions in place for the given client. Every failure path clears the
            // list and returns without throwing, so a license that cannot be validated leaves the
            // caller with no permissions at all.
            var elemLicense = default(XElement);
            //Validate the license
            using (var pulseContext = Shared.DataModels.ContextHelper.GetPulseContext(clientAccessConnectionString))
            {
                try
                {
                    // Full validation, including the hardware and limit checks. Any exception from
                    // here or from the remote check lands in the catch below.
                    elemLicense = ValidateLicenseXML(pulseContext, clientAccessConnectionString, isCloudNode);

                    //Perform remote license test for local versions
                    PerformRemoteLicenseValidation(elemLicense, pulseContext, false);

                    // Parsed with bool.TryParse, so true in any casing enables document database
                    // mode; a missing or unparsable value leaves it off.
                    var isDocumentDatabaseModeEnabled = elemLicense.Attribute("IsDocumentDatabaseModeEnabled") != null && bool.TryParse(elemLicense.Attribute("IsDocumentDatabaseModeEnabled").Value, out var v) ? v : false;
                    if (isDocumentDatabaseModeEnabled == false)
                    {
                        // Without that mode, a client configured for either NoSQL database mode
                        // loses all permissions. A client not found in the table passes through to
                        // the expiry checks.
                        var client = pulseContext.NortaliaClients.Where(c => c.ClientID == clientID).FirstOrDefault();
                        if (client != null)
                        {
                            if (client.DatabaseMode == Shared.ClientAccess.ClientDatabaseMode.NoSQL.ToString() || client.DatabaseMode == Shared.ClientAccess.ClientDatabaseMode.NoSQLWithSQLAux.ToString())
                            {
                                Shared.LoggerHelper.Log(Shared.Globalization.Shared.NoSQLDatabaseModeIsNotLicensed, TraceEventType.Error);
                                // Clearing, rather than throwing, is how this method signals an
                                // unlicensed state to its caller.
                                userPermissions.Clear();
                                return;
                            }
                        }
                    }
                }
                catch (Exception x)
                {
                    // The failure reason is only logged; the caller sees just the emptied list.
                    Shared.LoggerHelper.Log(Shared.Globalization.Shared.FailedToValidateTheLicense + ", " + x.Message, TraceEventType.Error);
                    userPermissions.Clear();
                    return;
                }
            }

            // Only a strictly negative day count clears the list. Perpetual licenses return 99999
            // from GetNumberOfDaysToExpiry, so they always pass.
            var numberOfDaysToExpiry = GetNumberOfDaysToExpiry(elemLicense);
            if (numberOfDaysToExpiry < 0)
            {
                userPermissions.Clear();
                return;
            }

            //Remove any unlicensed permissions
            foreach (XElement elemPerm in elemLicense.Elements("PermissionExpiry"))
            {
                // PermissionExpiry elements without a name are ignored, and permissions the
                // license does not mention are left untouched.
                if (elemPerm.Attribute("name") != null)
                {
                    var permElementName = elemPerm.Attribute("name").Value.Replace(" ", "").ToLower();
                    // Uses the same space-stripped, lower-case comparison as GetLicenseDetails.
                    // The first matching entry in the list is the one removed.
                    var perm = userPermissions.Where(p => p.Replace(" ", "").ToLower() == permElementName).FirstOrDefault();
                    if (String.IsNullOrEmpty(perm) == false)
                    {
                        // Only the exact text False disables a permission; any other isEnabled
                        // value goes on to the expiry date test.
                        if (elemPerm.Attribute("isEnabled") != null && elemPerm.Attribute("isEnabled").Value == "False")
                        {
                            userPermissions.Remove(perm);
                        }
                        else
                        {
                            if (elemPerm.Attribute("expiryDate") != null)
                            {
                                var expiryDate = DateTime.Parse(elemPerm.Attribute("expiryDate").Value);
                                // Unlike GetLicenseDetails, the day count is not rounded here, so
                                // a permission that expires in 0.4 days is still kept.
                                var days = expiryDate.Subtract(DateTime.UtcNow).TotalDays;
                                if (days <= 0)
                                {
                                    userPermissions.Remove(perm);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Convenience overload that discards the remote-validation flag and logs any exception
        /// before rethrowing it.
        /// </summary>
        public static double GetNumberOfDaysToExpiry(String clientAccessConnectionString, Boolean isCloudNode, Boolean isMasterNodeCheck)
        {
            try
            {
                return GetNumberOfDaysToExpiry(clientAccessConnectionString, isCloudNode, isMasterNodeCheck, out var _);
            }
            catch (Exception x)
            {
                LoggerHelper.HandleException(x);
                throw;
            }
        }

        /// <summary>
        /// Discards the demo flag and passes straight through to the five-argument overload.
        /// </summary>
        public static double GetNumberOfDaysToExpiry(String clientAccessConnectionString, Boolean isCloudNode, Boolean isMasterNodeCheck, out bool isRemoteValidationEnabled)
        {
            return GetNumberOfDaysToExpiry(clientAccessConnectionString, isCloudNode, isMasterNodeCheck, out isRemoteValidationEnabled, out _);
        }

        //////////////////////////////////////////////////////
        public static double GetNumberOfDaysToExpiry(String clientAccessConnectionString, Boolean isCloudNode, Boolean isMasterNodeCheck, out Boolean isRemoteValidationEnabled, out bool isDemoLicense)
        {
            // Validates the license, reports whether it is a demo and whether it uses remote
            // validation, then returns days to expiry. On a master node the remote step may first
            // refresh the validation record or store a newer license.
            try
            {
                using (var pulseContext = Shared.DataModels.ContextHelper.GetPulseContext(clientAccessConnectionString))
                {
                    var elemLicense = ValidateLicenseXML(pulseContext, clientAccessConnectionString, isCloudNode);
                    // The null-conditional access treats a node without a serialNumber attribute
                    // as not a demo, instead of throwing.
                    isDemoLicense = elemLicense.Elements("node").Any(elemNode => elemNode.Attribute("serialNumber")?.Value.Equals(DemoLicenseSerialNumber) ?? false);
                    // The returned flag is true only for remotely validated licenses that pass; a
                    // failed remote check throws instead.
                    isRemoteValidationEnabled = PerformRemoteLicenseValidation(elemLicense, pulseContext, isMasterNodeCheck);
                    // The license is validated a second time, and the days come from that result
                    // rather than from elemLicense.
                    return GetNumberOfDaysToExpiry(ValidateLicenseXML(pulseContext, clientAccessConnectionString, isCloudNode));
                }
            }
            catch (Exception x)
            {
                LoggerHelper.HandleException(x);
                throw;
            }
        }

        //////////////////////////////////////////////////////
        public static bool IsDemoLicense(string clientAccessConnectionString, PulseContext pulseContext)
        {
            // Opens its own context from the connection string. Any failure, including a license
            // that fails validation, makes it return true, so an unreadable license is treated as
            // a demo.
            try
            {
                using (var ctx = Shared.DataModels.ContextHelper.GetPulseContext(clientAccessConnectionString))
                {
                    var elemLicense = ValidateLicenseXML(ctx, clientAccessConnectionString, isCloudNode: false /* don't need this parameter here in this context */);
                    // The license counts as a demo when any node carries DemoLicenseSerialNumber,
                    // matching the check in GetNumberOfDaysToExpiry.
                    return elemLicense.Elements("node").Any(elemNode => elemNode.Attribute("serialNumber")?.Value.Equals(DemoLicenseSerialNumber) ?? false);
                }
            }
            catch (Exception x)
            {
                LoggerHelper.HandleException(x);
                return true;
            }
        }

        //////////////////////////////////////////////////////
        [Localizable(false)]
        public static double GetNumberOfDaysToExpiry(XElement elemLicense)
        {
            // Perpetual licenses return the fixed value 99999. Otherwise the result is fractional
            // days from the current UTC time to expiryDate, negative once the date has passed; an
            // expiry 36 hours ahead gives 1.5. A missing expiryDate throws a user exception, which
            // is logged and rethrown.
            try
            {
                if (elemLicense.Attribute("isPerpetual") != null && elemLicense.Attribute("isPerpetual").Value == "True")
                {
                    return 99999;
                }
                else
                {
                    if (elemLicense.Attribute("expiryDate") == null)
                    {
                        throw LicenseUserException.LicenseExpiryDateNotFound();
                    }
                    var expiryDate = DateTime.Parse(elemLicense.Attribute("expiryDate").Value);
                    return expiryDate.Subtract(DateTime.UtcNow).TotalDays;
                }
            }
            catch (Exception x)
            {
                LoggerHelper.HandleException(x);
                throw;
            }
        }

        //////////////////////////////////////////////////////
        public static XElement ValidateLicenseXML(String clientAccessConnectionString, Boolean isCloudNode)
        {
            // Opens and disposes its own context around the validation.
            using (var pulseContext = Shared.DataModels.ContextHelper.GetPulseContext(clientAccessConnectionString))
            {
                return ValidateLicenseXML(pulseContext, clientAccessConnectionString, isCloudNode);
            }
        }

        /// <summary>
        /// Counts installed, online clients and installed, online, enabled cluster nodes, then runs
        /// the full document validation against those counts and the server named in the connection
        /// string. Statuses are stored as strings, so the enum values are compared through
        /// ToString.
        /// </summary>
        public static XElement ValidateLicenseXML(PulseContext context, String clientAccessConnectionString, Boolean isCloudNode)
        {
            string operationalDatabaseServer, serverSuffix;
            GetOperationalDatabaseServerSettings(clientAccessConnectionString, out operationalDatabaseServer, out serverSuffix);

            var numberOfClients = 0;
            var numberOfNodes = 0;

            numberOfClients = context.NortaliaClients.Where(client => client.Status != Shared.ClientAccess.ClientStatus.NotInstalled.ToString() && client.Status != Shared.ClientAccess.ClientStatus.Offline.ToString()).Count();
            numberOfNodes = context.NortaliaClusterNodes.Where(node => node.NodeManagerInstallStatus != Clustering.ClusterStatus.NotInstalled.ToString() && node.NodeManagerInstallStatus != Clustering.ClusterStatus.Offline.ToString() && node.IsEnabled).Count();

            return ValidateLicenseXMLDoc(LoadLicensedDocument(context), operationalDatabaseServer, serverSuffix, numberOfClients, numberOfNodes, isCloudNode);
        }

        /// <summary>
        /// The license is kept as the byte array of a plugin assembly record under
        /// PluginHelper.LicenseFileID and is decoded as UTF-8. A null array means no license has
        /// been stored.
        /// </summary>
        private static XmlDocument LoadLicensedDocument(PulseContext pulseContext)
        {
            var plugin = Plugins.PluginHelper.GetAssemblyArray(pulseContext, Plugins.PluginHelper.LicenseFileID);
            if (plugin == null)
            {
                throw LicenseUserException.NoLicenseFound();
            }
            string text = System.Text.Encoding.UTF8.GetString(plugin);
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, the loader does not fetch external DTDs or entities that the
            // document refers to.
            xmlDoc.XmlResolver = null;
            // Whitespace must survive loading because the signature covers the document text;
            // dropping it would change the digest, and CheckSignature would then fail.
            xmlDoc.PreserveWhitespace = true;
            xmlDoc.LoadXml(text);
            return xmlDoc;
        }

        //////////////////////////////////////////////////////
        public static XElement ValidateLicenseFile(String fileName, String operationalDatabaseServer, String serverSuffix, Boolean isCloudNode)
        {
            // Validates a license file from disk, for example one about to be stored. Client and
            // node counts are passed as null so those limits are skipped, and a remotely validated
            // license gets a test call with isTest set. A null remote result means the license has
            // no remote validation.
            var xmlData = new XmlDocument() { XmlResolver = null };
            xmlData.PreserveWhitespace = true;
            xmlData.Load(fileName);
            var elemLicense = ValidateLicenseXMLDoc(xmlData, operationalDatabaseServer, serverSuffix, null, null, isCloudNode);
            var validationResult = GetRemoteValidationResult(elemLicense, true, null, null);
            if (validationResult != null && validationResult.IsValid == false)
            {
                throw LicenseUserException.RemoteLicenseValidationFailed(validationResult.Message);
            }
            return elemLicense;
        }

        //////////////////////////////////////////////////////
        [Localizable(false)]
        private static XElement ValidateLicenseXMLDoc(XmlDocument xmlDoc, String operationalDatabaseServer, String operationalServerSuffix, int? numberOfClients, int? numberOfNodes, Boolean isCloudNode)
        {

            // Order matters: the signature is checked first so that no attribute read afterwards
            // can come from an unsigned document. Remote-validated licenses skip the machine
            // binding entirely and rely on PerformRemoteLicenseValidation. All licenses then face
            // the count and version limits, where a null client or node count skips that limit.
            String message;
            if (ValidateXMLDocSignature(xmlDoc, out message) == false)
            {
                throw LicenseUserException.LicenseVerificationFailed(message);
            }

            var elemLicense = XElement.Parse(xmlDoc.OuterXml);

            // The lower-cased comparison lets true in any casing enable remote validation,
            // consistent with the case-insensitive tests elsewhere.
            var isRemoteValidationEnabled = elemLicense.Attribute("isRemoteValidationEnabled") != null && elemLicense.Attribute("isRemoteValidationEnabled").Value != null && elemLicense.Attribute("isRemoteValidationEnabled").Value.ToLower() == "true";
            if (isRemoteValidationEnabled == false)
            {
                // A serialNumber attribute on the root marks a version 1 license; version 2 lists
                // its serials in node child elements instead.
                if (elemLicense.Attribute("serialNumber") != null)
                {
                    //Version 1

                    //Check that the license has a valid serial number in it
                    var serialNo = elemLicense.Attribute("serialNumber")?.Value;
                    // Only the first two dash-separated groups of the serial are matched against
                    // this machine; see ValidateVersionOneSerialNumber.
                    if (ValidateVersionOneSerialNumber(serialNo) == false)
                    {
                        throw LicenseUserException.LicenseSerialNumberIsInvalidForThisServer();
                    }

                    //Check that the license matches the Database Settings
                    var elemOpServer = elemLicense.Element("OperationalServer");
                    if (elemOpServer != null)
                    {
                        string licensedServerSuffix = null;
                        if (elemOpServer.Attribute("serverSuffix") != null)
                        {
                            licensedServerSuffix = (elemOpServer.Attribute("serverSuffix").Value).ToLower();
                        }
                        // serverName is read without a null check, so an OperationalServer element
                        // is expected to carry it.
                        string licensedDatabaseServer = (elemOpServer.Attribute("serverName").Value).ToLower();

                        var deviceName = System.Environment.MachineName.ToLower();
                        // A dot in the connection string means the local server, so it is
                        // normalised to localhost before the comparison.
                        if (operationalDatabaseServer == ".")
                        {
                            operationalDatabaseServer = "localhost";
                        }
                        // When the names differ, localhost on one side must correspond to this
                        // machine's name on the other. With a licensed localhost and an
                        // operational build01, the check passes only if the machine is named
                        // build01, and the reverse case works the same way.
                        if (licensedDatabaseServer != operationalDatabaseServer)
                        {
                            if (licensedDatabaseServer == "localhost" && deviceName != operationalDatabaseServer)
                            {
                                throw LicenseUserException.OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName(operationalDatabaseServer);
                            }
                            if (operationalDatabaseServer == "localhost" && licensedDatabaseServer != deviceName)
                            {
                                throw LicenseUserException.OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName(operationalDatabaseServer);
                            }
                        }
                        // A suffix in the license must be matched, case-insensitively, by the
                        // operational suffix; a license without a suffix requires the operational
                        // side to have none.
                        if (string.IsNullOrEmpty(licensedServerSuffix) == false)
                        {
                            if (string.IsNullOrEmpty(operationalServerSuffix))
                            {
                                throw LicenseUserException.OperationalDatabaseNameIsMissingLicensedServerSuffix();
                            }
                            if (licensedServerSuffix != operationalServerSuffix.ToLower())
                            {
                                throw LicenseUserException.OperationalDatabaseServerSuffixDoesNotMatchLicensedServerSuffix(operationalServerSuffix);
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(operationalServerSuffix) == false)
                            {
                                throw LicenseUserException.OperationalDatabaseHasServerSuffixNoServerSuffixIsSpecifiedLicense(operationalServerSuffix);
                            }
                        }
                    }
                }
                else
                {
                    //Version 2
                    if (elemLicense.Elements("node").Count() > 0 && !isCloudNode)
                    {
                        //Gather the Serial Numbers
                        var serialNumbers = new List<String>();
                        // Every node element must carry serialNumber. The list passes if any one
                        // of its serials matches this machine.
                        foreach (XElement elemNode in elemLicense.Elements("node"))
                        {
                            serialNumbers.Add(elemNode.Attribute("serialNumber").Value);
                        }
                        if (ValidateVersionTwoSerialNumbers(serialNumbers) == false)
                        {
                            throw LicenseUserException.LicenseSerialNumberAreNotValidForThisServer();
                        }
                    }
                    else
                    {
                        // A non-cloud node with no node elements is rejected outright. A cloud
                        // node skips the serial check but needs a numberOfCloudNodes attribute
                        // other than 0.
                        if (!isCloudNode)
                        {
                            throw LicenseUserException.LicenseDoesNotContainAnySerialNumbers();
                        }

                        if (isCloudNode)
                        {
                            if (elemLicense.Attribute("numberOfCloudNodes") == null || elemLicense.Attribute("numberOfCloudNodes")?.Value == "0")
                            {
                                throw LicenseUserException.LicenseDoesPermitCloudNodes();
                            }
                        }
                    }
                }
            }

            //Validate the number of clients
            var licensedNumberOfClients = 1;
            // Defaults used when the attributes are absent: one client, one node and no cloud
            // nodes.
            var licensedNumberOfNodes = 1;
            var licensedNumberOfCloudNodes = 0;
            if (elemLicense.Attribute("numberOfClients") != null)
            {
                licensedNumberOfClients = int.Parse(elemLicense.Attribute("numberOfClients").Value);
            }
            if (elemLicense.Attribute("numberOfNodes") != null)
            {
                licensedNumberOfNodes = int.Parse(elemLicense.Attribute("numberOfNodes").Value);
            }
            if (elemLicense.Attribute("numberOfCloudNodes") != null)
            {
                licensedNumberOfCloudNodes = int.Parse(elemLicense.Attribute("numberOfCloudNodes").Value);
            }

            // The comparison is strict, so a count equal to the licensed value passes.
            if (numberOfClients.HasValue && numberOfClients.Value > licensedNumberOfClients)
            {
                throw LicenseUserException.NumberOfInstalledClientsExceedsPremittedLicensedValue();
            }
            // Cloud nodes add to the node allowance: numberOfNodes 2 with numberOfCloudNodes 3
            // allows 5 active nodes, and a sixth throws.
            if (numberOfNodes.HasValue && numberOfNodes.Value > (licensedNumberOfNodes + licensedNumberOfCloudNodes))
            {
                throw LicenseUserException.NumberOfInstalledServerNodesExceedsPremittedLicensedValue();
            }

            //Validate the number of versions
            if (elemLicense.Attribute("isConstrainedByVersion") != null && elemLicense.Attribute("isConstrainedByVersion").Value == "True"
                && elemLicense.Attribute("majorVersion") != null
                && elemLicense.Attribute("minorVersion") != null)
            {
                // The check uses the file version of this assembly. A license for 5.2 accepts 5.2,
                // 5.1 and 4.9 but rejects 5.3 and 6.0; build and revision numbers are not
                // compared.
                var assembly = Assembly.GetExecutingAssembly();
                if (assembly != null)
                {
                    var version = FileVersionInfo.GetVersionInfo(assembly.Location);
                    var installedVersion = System.Version.Parse(version.FileVersion);
                    var licenseMajorVersion = int.Parse(elemLicense.Attribute("majorVersion").Value);
                    var licenseMinorVersion = int.Parse(elemLicense.Attribute("minorVersion").Value);

                    if ((installedVersion.Major > licenseMajorVersion) || ((installedVersion.Major == licenseMajorVersion) && (installedVersion.Minor > licenseMinorVersion)))
                    {
                        throw LicenseUserException.LicenseIsNotValidForTheCurrentVersionOfTheSoftware();
                    }
                }
            }

            // The returned element is the parsed, signed document; the encrypted section is still
            // encrypted at this point.
            return elemLicense;
        }

        //////////////////////////////////////////////////////
        private static Boolean ValidateXMLDocSignature(XmlDocument xmlDoc, out String message)
        {
            // Verifies the embedded XML signature with the RSA key held in
            // FileResources.License_Key. Exactly one Signature element is required; none or
            // several produce a false result with a message rather than an exception.
            var rsaKey = new RSACryptoServiceProvider(2048);
            rsaKey.FromXmlString(FileResources.License_Key);

            var signedXml = new SignedXml(xmlDoc);
            // GetElementsByTagName matches by qualified name at any depth, so every element named
            // Signature in the document counts toward the one-element limit.
            System.Xml.XmlNodeList nodeList = xmlDoc.GetElementsByTagName("Signature");
            if (nodeList.Count <= 0)
            {
                message = Globalization.Shared.NoSignatureWasFoundInLicenseFile;
                return false;
            }
            else if (nodeList.Count >= 2)
            {
                message = Globalization.Shared.LicenseVerificationFailedMoreThatOneSignatureWasFoundInLicenseFile;
                return false;
            }
            signedXml.LoadXml((XmlElement)nodeList[0]);
            // CheckSignature with an explicit key verifies against that key rather than any key
            // carried in the signature's KeyInfo.
            bool result = signedXml.CheckSignature(rsaKey);
            if (result == false)
            {
                message = Globalization.Shared.LicenseVerificationFailedLicenseIsInvalid;
                return false;
            }
            message = String.Empty;
            return true;
        }

        //////////////////////////////////////////////////////
        public static String GetActivationCode()
        {
            // Builds the 16-character machine code that GetLicenseDetails reports as
            // ServerMachineCode. It consists of four groups of four characters, taken from version
            // 2 hashes of the machine name, first drive serial, fastest adapter's address and
            // machine GUID, in that order. ValidateVersionTwoSerialNumbers splits serials into the
            // same four groups. An identifier that cannot be read is replaced by random
            // characters, so its group differs from call to call.
            var rnd = new Random();

            var machineName = System.Environment.MachineName;
            var driveSerialNo = GetDriveSerial();
            if (String.IsNullOrEmpty(driveSerialNo))
            {
                driveSerialNo = GetNextSerial(rnd);
            }
            var macAddress = GetMacAddress();
            if (String.IsNullOrEmpty(macAddress))
            {
                macAddress = GetNextSerial(rnd);
            }
            var osSerialNumber = GetMachineGuid();
            if (String.IsNullOrEmpty(osSerialNumber))
            {
                osSerialNumber = GetNextSerial(rnd);
            }

            // GetHash with length 4 makes each group exactly four characters, which keeps the
            // group boundaries fixed at 4, 8 and 12.
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(GetHash(machineName, 4, 2));
            stringBuilder.Append(GetHash(driveSerialNo, 4, 2));
            stringBuilder.Append(GetHash(macAddress, 4, 2));
            stringBuilder.Append(GetHash(osSerialNumber, 4, 2));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns the serial of the first disk drive reported by the WMI Win32_DiskDrive class
        /// that has one, or an empty string if none can be read. A drive whose property read fails
        /// is skipped.
        /// </summary>
        [Localizable(false)]
        private static String GetDriveSerial()
        {
            //Try to retrieve the Drive Serial Number using Managenement Object
            try
            {
                var managenementClass = new ManagementClass("Win32_DiskDrive"); //win32_physicalmedia for versions of Windows others than XP and Vista
                var drives = managenementClass.GetInstances();
                foreach (ManagementObject drive in drives)
                {
                    try
                    {
                        if (drive["SerialNumber"] != null)
                        {
                            return drive["SerialNumber"].ToString();
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
            }
            catch
            {
                //If we failed to retrieve the Drive Serial Number then we will use a random number for this part
            }
            return String.Empty;
        }

        /// <summary>
        /// Unlike GetDriveSerial, hashes every drive's serial, so a serial's drive group can match
        /// any drive installed in the machine. The version argument selects the hash as in GetHash.
        /// </summary>
        [Localizable(false)]
        private static IEnumerable<String> GetDriveSerialHashes(int version)
        {
            var ret = new List<String>();
            //Try to retrieve the Drive Serial Number using Managenement Object
            try
            {
                var managenementClass = new ManagementClass("Win32_DiskDrive"); //win32_physicalmedia for versions of Windows others than XP and Vista
                var drives = managenementClass.GetInstances();
                foreach (ManagementObject drive in drives)
                {
                    try
                    {
                        if (drive["SerialNumber"] != null)
                        {
                            ret.Add(GetHash(drive["SerialNumber"].ToString(), 4, version));
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Picks the address of the fastest adapter, keeping the first one found when speeds are
        /// equal; addresses shorter than 12 characters are ignored. PhysicalAddress.ToString gives
        /// bare hex digits, so a six-byte address yields exactly 12 characters.
        /// </summary>
        private static String GetMacAddress()
        {
            try
            {
                var addressToReturn = String.Empty;
                var fastestSpeed = -1L;

                var allAdapters = NetworkInterface.GetAllNetworkInterfaces();
                foreach (var adapter in allAdapters)
                {
                    var address = adapter.GetPhysicalAddress();
                    if (address != null)
                    {
                        var addressString = address.ToString();
                        if (adapter.Speed > fastestSpeed && !String.IsNullOrEmpty(addressString) && addressString.Length >= 12)
                        {
                            fastestSpeed = adapter.Speed;
                            addressToReturn = addressString;
                        }
                    }
                }
                return addressToReturn;
            }
            catch
            {
            }
            return String.Empty;
        }

        /// <summary>
        /// Hashes every qualifying adapter's address regardless of speed, so a serial's third group
        /// still matches when a different adapter has become the fastest.
        /// </summary>
        private static IEnumerable<String> GetMacAddressHashes(int version)
        {
            var ret = new List<String>();
            try
            {
                var allAdapters = NetworkInterface.GetAllNetworkInterfaces();
                foreach (var adapter in allAdapters)
                {
                    var address = adapter.GetPhysicalAddress();
                    if (address != null)
                    {
                        var addressString = address.ToString();
                        if (String.IsNullOrEmpty(addressString) == false && addressString.Length >= 12)
                        {
                            ret.Add(GetHash(address.ToString(), 4, version));
                        }
                    }
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Reads MachineGuid from the LocalMachine Cryptography key, first through the process's
        /// default registry view and then through the 64-bit view, which a 32-bit process does not
        /// see by default. Returns an empty string when the value is missing or cannot be read.
        /// </summary>
        [Localizable(false)]
        private static String GetMachineGuid()
        {
            //Use the Machine Guid if it exists
            try
            {
                var machine = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography");

                var machineGuid = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography", "MachineGuid", null);
                if (machineGuid == null)
                {
                    try
                    {
                        var osMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                        osMachine = osMachine.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography");
                        if (osMachine != null)
                        {
                            machineGuid = osMachine.GetValue("MachineGuid");
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                if (machineGuid == null)
                {
                    return String.Empty;

                }
                else
                {
                    return machineGuid.ToString();

                }
            }
            catch (Exception)
            {
            }

            return String.Empty;
        }

        /// <summary>
        /// Builds a version 1 code from a SHA-1 hash of the machine name joined to a drive serial.
        /// The hash is Base64-encoded, URL-encoded and stripped of percent signs; the code takes
        /// its first four and last four characters, then appends four random characters.
        /// ValidateVersionOneSerialNumber compares only the first eight characters, so the random
        /// tail does not affect matching.
        /// </summary>
        private static String GenerateVersionOneCode(string machineName, string serialNo)
        {
            var targetString = String.Format("{0}{1}", machineName, serialNo);
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            SHA1 sha1 = new SHA1Managed();

            String hashString = Convert.ToBase64String(sha1.ComputeHash(asciiEncoding.GetBytes(targetString)));
            // A 20-byte SHA-1 hash always ends in one equals sign in Base64, which UrlEncode
            // writes as %3d. The last four characters therefore end in 3d, which becomes 3D after
            // upper-casing.
            String targetK = HttpUtility.UrlEncode(hashString).Replace("%", "");
            while (targetK.Length < 8)
            {
                targetK += "A";
            }

            var targetA = targetK.Substring(0, 4);
            var targetB = targetK.Substring(targetK.Length - 4, 4);
            var rnd = new System.Random();
            var targetC = GetNextSerial(rnd);

            // Upper-casing applies to the random tail as well, so the whole code is upper case.
            return String.Format("{0}{1}{2}", targetA, targetB, targetC).ToUpper();
        }

        /// <summary>
        /// Reduces an identifier to a short code. It hashes the ASCII bytes (SHA-1 for version 1,
        /// SHA-256 otherwise), Base64-encodes and URL-encodes the result, strips the percent signs,
        /// pads with A if short, and returns the first length characters upper-cased. For example,
        /// a Base64 string starting a/Bc becomes a%2fBc, then a2fBc, and with length 4 gives A2FB.
        /// </summary>
        private static String GetHash(String licenseItem, int length, int version)
        {
            if (version == 1)
            {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                SHA1 sha1 = new SHA1Managed();

                // ASCIIEncoding turns characters outside ASCII into question marks, so identifiers
                // that differ only in such characters hash the same way.
                String hashString = Convert.ToBase64String(sha1.ComputeHash(asciiEncoding.GetBytes(licenseItem)));
                String hash = HttpUtility.UrlEncode(hashString).Replace("%", "");
                while (hash.Length < length)
                {
                    hash += "A";
                }
                return hash.Substring(0, length).ToUpper();
            }
            else
            {
                SHA256CryptoServiceProvider sha256 = new SHA256CryptoServiceProvider();

                String hashString = Convert.ToBase64String(sha256.ComputeHash(System.Text.Encoding.ASCII.GetBytes(licenseItem)));
                String hash = HttpUtility.UrlEncode(hashString).Replace("%", "");
                while (hash.Length < length)
                {
                    hash += "A";
                }
                return hash.Substring(0, length).ToUpper();
            }
        }

        /// <summary>
        /// Builds one version 1 code per drive serial, plus one for an empty serial, so a code
        /// computed from the machine name alone is always among the candidates. Errors for a single
        /// drive or from WMI as a whole are swallowed.
        /// </summary>
        [Localizable(false)]
        private static IEnumerable<String> GetAllVersionOneActivationCodes()
        {
            var machineName = System.Environment.MachineName;

            var activationCodes = new List<String>();

            //Try to retrieve the Drive Serial Number using Managenement Object
            try
            {
                var managenementClass = new ManagementClass("Win32_DiskDrive"); //win32_physicalmedia for versions of Windows others than XP and Vista
                var drives = managenementClass.GetInstances();
                foreach (ManagementObject drive in drives)
                {
                    try
                    {
                        var driveSerialNo = "";
                        try
                        {
                            if (drive["SerialNumber"] != null)
                            {
                                driveSerialNo = drive["SerialNumber"].ToString();
                            }
                        }
                        catch
                        {
                            // A drive whose serial cannot be read is skipped, and the loop goes on
                            // to the next one.
                            continue;
                        }
                        if (driveSerialNo != "")
                        {
                            activationCodes.Add(GenerateVersionOneCode(machineName, driveSerialNo));
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch
            {
            }

            try
            {
                activationCodes.Add(
                    GenerateVersionOneCode(machineName, "")
                );
            }
            catch (Exception)
            {
            }

            return activationCodes;
        }

        /// <summary>
        /// Returns four random characters. For each character, one of six code-point ranges is
        /// chosen with rnd.Next(0, 6), and a character is then drawn from that range with an
        /// exclusive upper bound. GetActivationCode passes one Random through, so its fallbacks all
        /// draw from a single sequence.
        /// </summary>
        private static String GetNextSerial(Random rnd)
        {
            var num1 = 0;
            var num2 = 0;
            var text = "";
            for (var i = 0; i < 4; i++)
            {
                switch (rnd.Next(0, 6))
                {
                    case 0:
                        num1 = 50;
                        num2 = 57;
                        break;

                    case 1:
                        num1 = 65;
                        num2 = 72;
                        break;

                    case 2:
                        num1 = 74;
                        num2 = 78;
                        break;

                    case 3:
                        num1 = 80;
                        num2 = 90;
                        break;

                    case 4:
                        num1 = 97;
                        num2 = 104;
                        break;

                    case 5:
                        num1 = 106;
                        num2 = 110;
                        break;

                    default:
                        num1 = 112;
                        num2 = 122;
                        break;
                }
                text += ((char)rnd.Next(num1, num2)).ToString();
            }
            return text;
        }

        /// <summary>
        /// Accepts serials made with either hash scheme, trying the SHA-256 codes first and falling
        /// back to the SHA-1 codes.
        /// </summary>
        public static bool ValidateVersionTwoSerialNumbers(List<String> serialNumbers)
        {
            return ValidateVersionTwoSerialNumbers(serialNumbers, 2) || ValidateVersionTwoSerialNumbers(serialNumbers, 1);
        }

        /// <summary>
        /// A serial passes when it is 16 characters long and at least two of its four groups match
        /// this machine. For example, if group one equals the machine-name hash and group three
        /// equals one adapter hash, but the drive and GUID groups do not match, matches is 2 and
        /// the serial passes. One passing serial in the list is enough; serials of other lengths
        /// are skipped.
        /// </summary>
        private static bool ValidateVersionTwoSerialNumbers(List<String> serialNumbers, int hashVersion)
        {
            var machineName = System.Environment.MachineName;

            var machineNameHash = GetHash(machineName, 4, hashVersion);
            var driveHashes = GetDriveSerialHashes(hashVersion);
            var macHashes = GetMacAddressHashes(hashVersion);
            var machineGuidHash = GetHash(GetMachineGuid(), 4, hashVersion);

            foreach (var serialNo in serialNumbers)
            {
                if (serialNo.Length == 16)
                {
                    // The demo serial passes without any hardware match and ends the search at
                    // once.
                    if (serialNo.Equals(DemoLicenseSerialNumber))
                    {
                        //This is a demo license
                        return true;
                    }

                    var part1 = serialNo.Substring(0, 4);
                    var part2 = serialNo.Substring(4, 4);
                    var part3 = serialNo.Substring(8, 4);
                    var part4 = serialNo.Substring(12, 4);

                    var matches = 0;

                    if (machineNameHash == part1)
                    {
                        matches += 1;
                    }
                    if (driveHashes.Contains(part2))
                    {
                        matches += 1;
                    }
                    if (macHashes.Contains(part3))
                    {
                        matches += 1;
                    }
                    if (machineGuidHash == part4)
                    {
                        matches += 1;
                    }

                    // Two of four is the threshold, so a single changed identifier, such as a
                    // replaced drive, still leaves a serial valid if two others match.
                    if (matches >= 2)
                    {
                        return true;
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// A version 1 serial has four dash-separated groups. It passes if its first two groups
        /// equal the first and second four-character blocks of any candidate code for this machine.
        /// The comparison is case-sensitive and the codes are upper case, so ABCD-EFGH-x-y passes
        /// only if some candidate begins with ABCDEFGH.
        /// </summary>
        public static bool ValidateVersionOneSerialNumber(String serialNumber)
        {
            if (String.IsNullOrEmpty(serialNumber))
            {
                return false;
            }

            String[] serialNumberSplit = serialNumber.Split(new Char[] { '-' });
            if (serialNumberSplit.Length != 4)
            {
                return false;
            }

            var activationCodes = GetAllVersionOneActivationCodes();
            foreach (String activationCode in activationCodes)
            {
                var activationCodePart1 = activationCode.Substring(0, 4);
                var activationCodePart2 = activationCode.Substring(4, 4);

                if (activationCodePart1 == serialNumberSplit[0] && activationCodePart2 == serialNumberSplit[1])
                {
                    return true;
                }
            }

            return false;
        }


        //////////////////////////////////////////////////////
        [Localizable(false)]
        private static Boolean PerformRemoteLicenseValidation(XElement licenseXML, PulseContext dbContext, Boolean isMasterNodeCheck)
        {
            // Returns false for licenses without remote validation and true for those that pass;
            // failures throw after being logged. The stored validation record must carry a valid
            // signature, report valid, and be no older than MaxDays. A master node first refreshes
            // the record when it is due, and may install a newer license when the service offers
            // one.
            try
            {
                if (licenseXML.Attribute("isRemoteValidationEnabled") != null && licenseXML.Attribute("isRemoteValidationEnabled").Value.Equals("true", StringComparison.InvariantCultureIgnoreCase))
                {
                    RemoteValidationResult validationResult = null;
                    RemoteValidationDetails details = null;
                    int? numberOfClients = null;
                    int? numberOfNodes = null;

                    // The last validation response is kept in the database; without one, a remote
                    // license cannot pass this check.
                    var elemValidation = Shared.ClientAccess.ClientAccessHelper.GetLicenseValidation(dbContext);
                    if (elemValidation == null)
                    {
                        throw LicenseUserException.LicenseValidationDetailsCannotBeFoundPleaseUploadValidLicense();
                    }

                    String message;
                    // The LINQ to XML element is copied into an XmlDocument that keeps whitespace,
                    // because SignedXml works on the DOM and the signature covers the exact text.
                    var xDoc = new XDocument();
                    xDoc.Add(elemValidation);
                    var xmlDoc = new XmlDocument();
                    xmlDoc.PreserveWhitespace = true;
                    xmlDoc.Load(xDoc.CreateReader());
                    if (ValidateXMLDocSignature(xmlDoc, out message) == false)
                    {
                        throw LicenseUserException.LicenseValidationDetailsAreInvalid(message);
                    }
                    validationResult = ParseValidationXML(elemValidation);

                    // Decrypts the license to get the frequency, maximum age, service address and
                    // credentials used below.
                    details = GetRemoteValidationDetails(licenseXML);
                    if (isMasterNodeCheck)
                    {
                        // A refresh is due when a valid record is older than Frequency days, or an
                        // invalid one is older than two minutes, so a failed check is retried
                        // soon. With Frequency 7, a valid record stamped eight days ago triggers a
                        // call.
                        if ((validationResult.IsValid == true && validationResult.Timestamp.AddDays(details.Frequency) < DateTime.UtcNow) || (validationResult.IsValid == false && validationResult.Timestamp.AddMinutes(2) < DateTime.UtcNow))
                        {

                            numberOfClients = dbContext.NortaliaClients.Where(client => client.Status != ClientAccess.ClientStatus.NotInstalled.ToString() && client.Status != ClientAccess.ClientStatus.Offline.ToString()).Count();
                            numberOfNodes = dbContext.NortaliaClusterNodes.Where(node => node.NodeManagerInstallStatus != Clustering.ClusterStatus.NotInstalled.ToString() && node.NodeManagerInstallStatus != Clustering.ClusterStatus.Offline.ToString() && node.IsEnabled).Count();

                            // A failed refresh is only logged. The stored record is then judged as
                            // it stands, so a record still within MaxDays keeps the license
                            // working.
                            try
                            {
                                validationResult = GetRemoteValidationResult(licenseXML, false, numberOfNodes, numberOfClients);
                                // Only a response that carries XML replaces the stored record.
                                if (validationResult.XML != null)
                                {
                                    Shared.ClientAccess.ClientAccessHelper.UpdateLicenseValidation(dbContext, validationResult.XML);
                                }
                            }
                            catch (Exception x)
                            {
                                Shared.LoggerHelper.Log(Shared.Globalization.Shared.ErrorGettingLicenseValidationResonseFromRemoteLicenseService, TraceEventType.Error);
                                Shared.LoggerHelper.HandleException(x);
                            }
                        }
                    }

                    // An invalid record, whether stored or just fetched, throws with the service's
                    // message.
                    if (validationResult.IsValid == false)
                    {
                        throw LicenseUserException.WithMessage(validationResult.Message);
                    }

                    // MaxDays bounds how long a record stays usable: with MaxDays 30, a record
                    // stamped 31 days ago throws even if it reports valid.
                    if ((validationResult.Timestamp.AddDays(details.MaxDays) < DateTime.UtcNow))
                    {
                        throw LicenseUserException.MaximumTimeLimitHasPassedSinceTheLicenseActivationWasLastValidated();
                    }

                    // Only the master node downloads an offered update, so other nodes never write
                    // the license record.
                    if (isMasterNodeCheck && validationResult.IsUpdateAvailable)
                    {
                        try
                        {
                            // The new license is fetched by activation key and license ID, then
                            // checked like an uploaded file: signature, hardware or remote rules,
                            // and the current client and node counts. The counts are queried here
                            // if the refresh above did not run.
                            var response = GetResponseRemoteService(details, String.Format("licenses/{0}?licenseID={1}", details.ActivationKey, details.LicenseID));
                            var xmlLicenseResult = XElement.Parse(response);
                            var xDoc2 = new XDocument();
                            xDoc2.Add(xmlLicenseResult);
                            var xmlDoc2 = new XmlDocument();
                            xmlDoc2.PreserveWhitespace = true;
                            xmlDoc2.Load(xDoc2.CreateReader());

                            //Validate the number of nodes and number of tenants
                            if (numberOfClients == null || numberOfNodes == null)
                            {
                                numberOfClients = dbContext.NortaliaClients.Where(client => client.Status != ClientAccess.ClientStatus.NotInstalled.ToString() && client.Status != ClientAccess.ClientStatus.Offline.ToString()).Count();
                                numberOfNodes = dbContext.NortaliaClusterNodes.Where(node => node.NodeManagerInstallStatus != Clustering.ClusterStatus.NotInstalled.ToString() && node.NodeManagerInstallStatus != Clustering.ClusterStatus.Offline.ToString() && node.IsEnabled).Count();
                            }
                            // An empty server name and suffix are passed; these are compared only
                            // for version 1 licenses without remote validation.
                            ValidateLicenseXMLDoc(xmlDoc2, String.Empty, String.Empty, numberOfClients, numberOfNodes, false);

                            // The downloaded license is validated remotely before it is stored,
                            // and that response becomes the new stored validation record.
                            var newResult = GetRemoteValidationResult(xmlLicenseResult, false, numberOfNodes, numberOfClients);
                            if (newResult != null && newResult.IsValid == false)
                            {
                                throw LicenseUserException.RemoteLicenseValidationFailed(newResult.Message);
                            }

                            if (newResult != null && newResult.XML != null)
                            {
                                // Updates or creates the plugin assembly record that
                                // LoadLicensedDocument reads, storing the UTF-8 bytes of the
                                // downloaded document and using its dateIssued as the version.
                                var license = dbContext.OpPlugInAssemblies.Where(pA => pA.ID == Plugins.PluginHelper.LicenseFileID).SingleOrDefault();
                                if (license == null)
                                {
                                    license = new OpPlugInAssembly() { ID = Plugins.PluginHelper.LicenseFileID };
                                    dbContext.OpPlugInAssemblies.Add(license);
                                }

                                var arrBytes = System.Text.Encoding.UTF8.GetBytes(xmlDoc2.OuterXml.ToString());
                                license.SerializedAssembly = arrBytes;
                                license.Version = xmlLicenseResult.Attribute("dateIssued").Value;
                                license.Name = Shared.Globalization.Shared.PelneRexInteractionLicense;
                                license.Description = Shared.Globalization.Shared.PelneRexInteractionLicenseFile;
                                license.IsServerOnly = true;
                                license.IsInstaller = false;
                                license.AssemblyName = "";
                                license.FileLength = arrBytes.Length;

                                // The license is saved before the validation record is updated, so
                                // both describe the new license once this block completes.
                                dbContext.SaveChanges();
                                Shared.ClientAccess.ClientAccessHelper.UpdateLicenseValidation(dbContext, newResult.XML);
                            }
                        }
                        catch (Exception x)
                        {
                            // Failures while applying an update are logged and ignored; the
                            // current license stays in place and the method still returns true.
                            Shared.LoggerHelper.Log(Shared.Globalization.Shared.ErrorApplyingNewLicense);
                            Shared.LoggerHelper.HandleException(x);
                        }
                    }

                    //License is still valid
                    return true;
                }
                // False tells callers that the license is not remotely validated, not that it
                // failed.
                return false;
            }
            catch (Exception x)
            {
                LoggerHelper.HandleException(x);
                throw;
            }
        }

        /// <summary>
        /// Shorthand that sends no node or tenant counts.
        /// </summary>
        public static RemoteValidationResult GetRemoteValidationResult(XElement licenseXML, Boolean isTest) => GetRemoteValidationResult(licenseXML, isTest, null, null);

        [Localizable(false)]
        public static RemoteValidationResult GetRemoteValidationResult(XElement licenseXML, Boolean isTest, int? numberOfNodes, int? numberOfTenants)
        {
            try
            {
                if (licenseXML.Attribute("isRemoteValidationEnabled") != null && licenseXML.Attribute("isRemoteValidationEnabled").Value.Equals("true", StringComparison.InvariantCultureIgnoreCase))
                {
                    var details = GetRemoteValidationDetails(licenseXML);
                    var method = String.Format("validate/{0}/{1}", details.ActivationKey, details.LicenseID);
                    if (isTest == false)
                    {
                        var version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                        var currentVersion = Version.Parse(version.FileVersion);

                        method += String.Format("?productVersion={0}", (currentVersion.ToString()));
                        if (numberOfNodes != null)
                        {
                            method += String.Format("&numberOfNodes={0}", numberOfNodes.Value.ToString());
                        }
                        if (numberOfTenants != null)
                        {
                            method += String.Format("&numberOfTenants={0}", numberOfTenants.Value.ToString());
                        }
                    }
                    else
                    {
                        method += "?isTest=true";
                    }

                    var response = GetResponseRemoteService(details, method);

                    XElement xmlResult = null;
                    try
                    {
                        // The response must be a single XML element whose signature verifies with
                        // the same license key as the license itself.
                        xmlResult = XElement.Parse(response);
                        String message;
                        var xDoc = new XDocument();
                        xDoc.Add(xmlResult);
                        var xmlDoc = new XmlDocument();
                        xmlDoc.PreserveWhitespace = true;
                        xmlDoc.Load(xDoc.CreateReader());
                        if (ValidateXMLDocSignature(xmlDoc, out message) == false)
                        {
                            throw LicenseUserException.SignatureVerificationFailed(message);
                        }
                    }
                    catch (UserException)
                    {
                        throw;
                    }
                    catch (Exception x)
                    {
                        throw LicenseUserException.UnableToParseTheValidationResponse(x);
                    }

                    return ParseValidationXML(xmlResult);
                }
                return null;
            }
            catch (Exception x)
            {
                throw LicenseUserException.ErrorValidatingTheLicenseRemotely(x);
            }
        }

        /// <summary>
        /// Starts from an invalid result stamped DateTime.MinValue, so a response missing isValid
        /// counts as invalid, and one missing timestamp looks due for refresh and past MaxDays. The
        /// element itself is kept in XML so it can be stored as the new validation record.
        /// </summary>
        [Localizable(false)]
        private static RemoteValidationResult ParseValidationXML(XElement elemValidation)
        {
            try
            {
                var validationResult = new RemoteValidationResult() { IsValid = false, Timestamp = DateTime.MinValue, IsUpdateAvailable = false };
                validationResult.XML = elemValidation;

                var dt = DateTime.MinValue;
                // DateTime.TryParse uses the current culture, and a value that fails to parse
                // leaves the MinValue stamp in place.
                if (elemValidation.Attribute("timestamp") != null && DateTime.TryParse(elemValidation.Attribute("timestamp").Value, out dt))
                {
                    validationResult.Timestamp = dt;
                }
                if (elemValidation.Attribute("message") != null)
                {
                    validationResult.Message = elemValidation.Attribute("message").Value;
                }
                var b = false;
                if (elemValidation.Attribute("isValid") != null && Boolean.TryParse(elemValidation.Attribute("isValid").Value, out b))
                {
                    validationResult.IsValid = b;
                }
                var u = false;
                // Attribute names are case-sensitive, so the update flag is read only from an
                // attribute spelled UpdateAvailable.
                if (elemValidation.Attribute("UpdateAvailable") != null && Boolean.TryParse(elemValidation.Attribute("UpdateAvailable").Value, out u))
                {
                    validationResult.IsUpdateAvailable = u;
                }
                return validationResult;
            }
            catch (Exception x)
            {
                LoggerHelper.HandleException(x);
                throw;
            }
        }

        /// <summary>
        /// Authenticates with the password grant: it posts the URL-encoded user and password to
        /// token under the service home and reads access_token from the JSON reply. It then sends a
        /// GET to api/activations/ plus method with that bearer token and returns the response body
        /// as text. A reply without access_token throws a user exception.
        /// </summary>
        [Localizable(false)]
        private static string GetResponseRemoteService(RemoteValidationDetails remoteDetails, String method)
        {
            var url = remoteDetails.URL;
            if (url == null)
            {
                throw LicenseUserException.RemoteValidationURLHasNotBeenProvided();
            }
            // A trailing slash is added so that token and api paths join correctly whether or not
            // the home value ends with one.
            if (url.EndsWith("/") == false)
            {
                url += "/";
            }

            var requestBody = String.Format("grant_type=password&username={0}&password={1}", HttpUtility.UrlEncode(remoteDetails.User), HttpUtility.UrlEncode(remoteDetails.Password));
            var request = (HttpWebRequest)HttpWebRequest.Create(url + "token");
            request.Method = "POST";
            using (var requestStream = request.GetRequestStream())
            {
                var writer = new StreamWriter(requestStream);
                writer.Write(requestBody);
                // Closing the writer flushes the form body into the request stream before
                // GetResponse sends it.
                writer.Close();
            }

            var json = default(Newtonsoft.Json.Linq.JObject);
            using (var responseStream = request.GetResponse().GetResponseStream())
            {
                var reader = new StreamReader(responseStream);
                var responseString = reader.ReadToEnd();
                json = Newtonsoft.Json.Linq.JObject.Parse(responseString);
            }

            var tokenToken = json["access_token"];
            var token = String.Empty;
            if (tokenToken != null)
            {
                token = json["access_token"].ToString();
            }
            else
            {
                throw LicenseUserException.UnableToAuthenticateTheUser();
            }

            // url still holds the home with its trailing slash, so the activation path is appended
            // directly after it.
            url += String.Format("api/activations/{0}", method);

            request = HttpWebRequest.Create(url) as HttpWebRequest;
            request.Method = "GET";
            request.Accept = "application/xml";
            // The service is asked for XML because the response must carry an XML signature that
            // can be verified.
            request.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + token);

            using (var responseStream = request.GetResponse().GetResponseStream())
            {
                var reader = new StreamReader(responseStream);
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Decrypts the license's encrypted section and reads its Validation element: activation
        /// key, service home, credentials, and the freq and max day counts used by
        /// PerformRemoteLicenseValidation. The license ID comes from the unencrypted root instead.
        /// A freq or max value that cannot be parsed is left unset.
        /// </summary>
        [Localizable(false)]
        private static RemoteValidationDetails GetRemoteValidationDetails(XElement elemLicense)
        {
            var encryptedInfo = GetEncryptedDetails(elemLicense);
            // A license without a Validation element after decryption cannot be validated
            // remotely, so it is rejected as an invalid remote license.
            var elemValidation = encryptedInfo.Element("Validation");
            if (elemValidation == null)
            {
                throw LicenseUserException.InvalidRemoteLicense();
            }

            var details = new RemoteValidationDetails();
            if (elemValidation.Attribute("activationKey") != null)
            {
                details.ActivationKey = elemValidation.Attribute("activationKey").Value;
            }
            if (elemLicense.Attribute("licenseID") != null)
            {
                details.LicenseID = elemLicense.Attribute("licenseID").Value;
            }
            if (elemValidation.Attribute("home") != null)
            {
                details.URL = elemValidation.Attribute("home").Value;
            }
            if (elemValidation.Attribute("user") != null)
            {
                details.User = elemValidation.Attribute("user").Value;
            }
            if (elemValidation.Attribute("pwd") != null)
            {
                details.Password = elemValidation.Attribute("pwd").Value;
            }
            var freq = 0;
            if (elemValidation.Attribute("freq") != null && Int32.TryParse(elemValidation.Attribute("freq").Value, out freq))
            {
                details.Frequency = freq;
            }
            var mx = 0;
            if (elemValidation.Attribute("max") != null && Int32.TryParse(elemValidation.Attribute("max").Value, out mx))
            {
                details.MaxDays = mx;
            }

            return details;
        }

        /// <summary>
        /// Decrypts every EncryptedData element in a DOM copy of the license, using the RSA key
        /// from FileResources.XML_Key registered under the key name valKey, and returns the
        /// decrypted tree. Decryption works on that copy, not on the element passed in.
        /// </summary>
        [Localizable(false)]
        private static XElement GetEncryptedDetails(XElement elemLicense)
        {
            var encryptedXML = new XDocument();
            encryptedXML.Add(elemLicense);
            var xmlDoc = new XmlDocument();
            xmlDoc.PreserveWhitespace = true;
            xmlDoc.Load(encryptedXML.CreateReader());

            var encryptedXml = new EncryptedXml(xmlDoc);
            RSACryptoServiceProvider key = new RSACryptoServiceProvider(2048);
            key.FromXmlString(FileResources.XML_Key);
            // The mapping lets an EncryptedKey that names valKey be unwrapped with this RSA key,
            // and the recovered key then decrypts the data.
            encryptedXml.AddKeyNameMapping("valKey", key);
            encryptedXml.DecryptDocument();

            // Reading the decrypted DOM back into LINQ to XML gives the caller an element where
            // the Validation data appears in plain form.
            return XElement.Load(new XmlNodeReader(xmlDoc));
        }
    }
}
