/*
 * Runs a fixed series of connectivity checks for a channel and returns one report item per check
 * that applies, while folding each outcome into a single overall verdict. The verdict starts at
 * PASS and only ever moves towards Warning or FAIL; nothing in the method sets it back to PASS.
 * The checks run in this order: the web service status call; unless IsListenerActivity is set,
 * either the built-in SFTP credentials or the external data transfer FTP credentials; the data
 * management FTP location; and the state result folder. IsFTPEssential lets a subclass turn a
 * failed built-in SFTP test into a warning. Any exception that escapes is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Commands;
using PelneRex.Shared;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.ChannelPlugins.ExactTarget;
using PelneRex.Plugins.Globalization;
using static PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    public class ConnectivityTesterExactTarget : ConnectivityTesterBase
    {
        public ConnectivityTesterExactTarget(IExactTargetChannel channel) : base(channel)
        {
        }

        /// <summary>
        /// When true, a failed built-in SFTP test fails the whole run. When false, it only raises a
        /// warning. Subclasses override this to change how strict the check is.
        /// </summary>
        public virtual bool IsFTPEssential => true;

        public override List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString, out eConnectivityResult overallResult)
        {
            try
            {
                // do the base set of tests
                List<ConnectivityTestItem> outputReport = new List<ConnectivityTestItem>();

                // The baseline verdict, which the later checks can only worsen. Because it is an
                // out parameter, it must be assigned before anything can throw.
                overallResult = eConnectivityResult.PASS;

                // A channel of any other type makes this cast throw, and the outer catch logs and
                // rethrows that exception.
                var channel = (IExactTargetChannel)_connectionObject;

                /*
                 * Web Service
                 */
                var resultServiceTest = new ConnectivityTestItem()
                {
                    Name = ConnectToSalesforceMarketingCloudWebService,
                    Result = eConnectivityResult.PASS
                };
                // The item is added before the call is attempted, so it is always the first entry
                // in the report, whatever the call's outcome.
                outputReport.Add(resultServiceTest);
                try
                {
                    var client = ExactTargetHelper.GetExactTargetClient(channel);
                    string requestID, status, result;
                    // Calls the status operation with a null filter. Its outcome is judged only by
                    // the requestID out value.
                    client.GetSystemStatus(null, out requestID, out status, out result);
                    client.Close();

                    // Any value other than "ok" in any casing marks this item as Warning. It
                    // deliberately leaves overallResult untouched, so a non-ok reply alone does
                    // not degrade the overall verdict.
                    if (string.Equals(requestID, "ok", StringComparison.InvariantCultureIgnoreCase) == false)
                    {
                        resultServiceTest.Result = eConnectivityResult.Warning;
                        resultServiceTest.Message = requestID;
                    }
                }
                catch (Exception ex2)
                {
                    // An exception here counts as a hard failure and is kept local, so the later
                    // checks still run and still report.
                    resultServiceTest.Message = ex2.Message;
                    resultServiceTest.Result = eConnectivityResult.FAIL;

                    overallResult = eConnectivityResult.FAIL;
                }

                // When IsListenerActivity is set, both FTP credential checks are skipped entirely
                // and no FTP item appears in the report.
                if (IsListenerActivity == false)
                {
                    /*
                     * FTP CREDENTIALS
                     */
                    if (channel.UseExternalDataTransferFTP == false)
                    {
                        var resultFTPTest = new ConnectivityTestItem()
                        {
                            Name = ConnectToSalesforceMarketingCloudFTPService,
                            Result = eConnectivityResult.PASS
                        };
                        outputReport.Add(resultFTPTest);

                        // The host, user name and password are checked in that order, and only the
                        // first missing value is reported. For example, with no host and no user
                        // name, the message names only the host.
                        if (string.IsNullOrEmpty(channel.SecureFTPHost))
                        {
                            overallResult = eConnectivityResult.FAIL;
                            resultFTPTest.Result = eConnectivityResult.FAIL;
                            resultFTPTest.Message = NoSFTPHostHasBeenConfigured;
                        }
                        else if (string.IsNullOrEmpty(channel.SecureFTPUserName))
                        {
                            overallResult = eConnectivityResult.FAIL;
                            resultFTPTest.Result = eConnectivityResult.FAIL;
                            resultFTPTest.Message = NoSFTPUserNameHasBeenConfigured;
                        }
                        else if (string.IsNullOrEmpty(channel.SecureFTPPassword.EncryptedPassword))
                        {
                            overallResult = eConnectivityResult.FAIL;
                            resultFTPTest.Result = eConnectivityResult.FAIL;
                            resultFTPTest.Message = NoSFTPPasswordHasBeenConfigured;
                        }
                        else
                        {
                            // Runs only when all three values are present. The stored password is
                            // decrypted just for the command.
                            var cmd = new TestSFTPCommand(useDataConnection: false)
                            {
                                Host = channel.SecureFTPHost,
                                UserName = channel.SecureFTPUserName,
                                Password = channel.SecureFTPPassword.GetDecryptedPassword()
                            };
                            // RequestCommand reports failure through cmdException rather than by
                            // throwing, so a null value means the test passed.
                            RequestCommand(cmd, out var cmdException);
                            if (cmdException != null)
                            {
                                if (IsFTPEssential)
                                {
                                    overallResult = eConnectivityResult.FAIL;
                                    resultFTPTest.Result = eConnectivityResult.FAIL;
                                    resultFTPTest.Message = cmdException.Message;
                                }
                                else
                                {
                                    // only set if not failed
                                    if (overallResult == eConnectivityResult.PASS)
                                    {
                                        // Prevents a FAIL already recorded by the web service
                                        // check from being downgraded to Warning.
                                        overallResult = eConnectivityResult.Warning;
                                    }

                                    resultFTPTest.Result = eConnectivityResult.Warning;
                                    resultFTPTest.Message = cmdException.Message;
                                }
                            }
                        }
                    }
                    // Checked separately from the built-in branch above. When this flag is true,
                    // only this external FTP item is produced.
                    if (channel.UseExternalDataTransferFTP == true)
                    {
                        var resultFTPTest2 = new ConnectivityTestItem()
                        {
                            Name = ConnectToExternalDataTransferFTPService,
                            Result = eConnectivityResult.PASS
                        };
                        outputReport.Add(resultFTPTest2);

                        if (string.IsNullOrEmpty(channel.ExternalDataTransferFTPHost))
                        {
                            overallResult = eConnectivityResult.FAIL;
                            resultFTPTest2.Result = eConnectivityResult.FAIL;
                            resultFTPTest2.Message = NoSFTPHostHasBeenConfigured;
                        }
                        else if (string.IsNullOrEmpty(channel.ExternalDataTransferFTPUserName))
                        {
                            overallResult = eConnectivityResult.FAIL;
                            resultFTPTest2.Result = eConnectivityResult.FAIL;
                            resultFTPTest2.Message = NoSFTPUserNameHasBeenConfigured;
                        }
                        else if (string.IsNullOrEmpty(channel.ExternalDataTransferFTPPassword))
                        {
                            overallResult = eConnectivityResult.FAIL;
                            resultFTPTest2.Result = eConnectivityResult.FAIL;
                            resultFTPTest2.Message = NoSFTPPasswordHasBeenConfigured;
                        }
                        else
                        {
                            var cmd = new TestSFTPCommand(useDataConnection: false)
                            {
                                Host = channel.ExternalDataTransferFTPHost,
                                UserName = channel.ExternalDataTransferFTPUserName,
                                Password = channel.ExternalDataTransferFTPPassword
                            };
                            RequestCommand(cmd, out var cmdException);
                            if (cmdException != null)
                            {
                                // This check ignores IsFTPEssential, so a failed external FTP test
                                // is always a FAIL.
                                overallResult = eConnectivityResult.FAIL;
                                resultFTPTest2.Result = eConnectivityResult.FAIL;
                                resultFTPTest2.Message = cmdException.Message;
                            }
                        }
                    }
                }

                // Data Management Import Lists
                FTPLocation ftpLocation = null;
                // A location is looked up only when import is enabled and a location is
                // referenced. The lookup uses the operation connection string and the location ID,
                // and if it returns null this check is skipped.
                if (channel.DataManagementImportFileEnabled && channel.DataManagementFtpLocation != null)
                {
                    ftpLocation = ExactTargetHelper.GetLatestFtpLocation(operationConnectionString, channel.DataManagementFtpLocation.ID);
                }
                
                if (ftpLocation != null)
                {
                    var connectivityTestItem = new ConnectivityTestItem()
                    {
                        Name = ConnectToFTPService,
                        Result = eConnectivityResult.PASS
                    };

                    try
                    {
                        TestSFTPCommand cmd = ftpLocation.GetTestFTPCommand();
                        RequestCommand(cmd, out var cmdException);
                        if (cmdException != null)
                        {
                            // Rethrowing sends command failures into the same catch as exceptions
                            // raised while building the command, so both set the same FAIL state.
                            throw cmdException;
                        }
                    }
                    catch (Exception ex2)
                    {
                        overallResult = eConnectivityResult.FAIL;
                        connectivityTestItem.Result = eConnectivityResult.FAIL;
                        connectivityTestItem.Message = ex2.Message;
                    }

                    // The item is added only after the test has run, so it sits after the FTP
                    // items and before the folder item.
                    outputReport.Add(connectivityTestItem);
                }

                // Runs whenever import is enabled, even if no FTP location was found above.
                if (channel.DataManagementImportFileEnabled)
                {
                    var stateResultsFoldeTestItem = new ConnectivityTestItem()
                    {
                        Name = "Access state result folder path",
                        Result = eConnectivityResult.PASS
                    };

                    try
                    {
                        // Directory.Exists returns false, rather than throwing, for a null, empty
                        // or invalid path. All of these therefore produce the "doesn't exists"
                        // message.
                        if (!System.IO.Directory.Exists(channel.StateResultsFolderPath))
                        {
                            stateResultsFoldeTestItem.Message = "State result folder path doesn't exists";
                            stateResultsFoldeTestItem.Result = eConnectivityResult.FAIL;
                        }
                    }
                    catch (Exception ex)
                    {
                        stateResultsFoldeTestItem.Message = ex.Message;
                        stateResultsFoldeTestItem.Result = eConnectivityResult.FAIL;
                    }


                    // The overall verdict is updated in one place here, after either the existence
                    // check or the catch has settled the item's result.
                    if (stateResultsFoldeTestItem.Result == eConnectivityResult.FAIL)
                    {
                        overallResult = eConnectivityResult.FAIL;
                    }

                    outputReport.Add(stateResultsFoldeTestItem);
                }

                return outputReport;
            }
            catch (Exception ex)
            {
                // Logs the error and rethrows it unchanged, so the caller receives the original
                // exception and no partial report.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
