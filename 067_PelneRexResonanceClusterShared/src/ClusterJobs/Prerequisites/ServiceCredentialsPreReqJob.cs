/*
 * Validates the configured custom service account and checks whether that account, or Network
 * Service when no custom account is used, belongs to the local Administrators group.
 * OnRootConfigurationElementChanged sets the Description and reads the checkLocalAdminMembership
 * attribute into _checkAdminGroupMembership. Execute validates the username and password against a
 * domain context, falling back to the machine context if the domain one cannot be created. When
 * validation passes it grants SeServiceLogonRight through LsaUtility, and it then runs the
 * membership test using the user principal found during validation. Most problems are logged as
 * errors or warnings instead of being thrown, and the validation context is disposed in the
 * finally block.
 */
using System;
using System.ComponentModel;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Security.Principal;
using System.ServiceProcess;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Prerequisites
{
    [Localizable(false)]
    public class ServiceCredentialsPreReqJob : ConfigurationJob
    {
        #region Private Members

        /// <summary>
        /// Whether Execute runs the Administrators membership test. It is reset to true each time
        /// configuration is applied.
        /// </summary>
        private bool _checkAdminGroupMembership;

        #endregion

        #region Ctor

        public ServiceCredentialsPreReqJob()
        {
            Description = PelneRex.Shared.Globalization.Shared.ServiceCredentialsValidation;
            // The whole job counts as one step, which Execute completes only if no exception
            // reaches its outer catch.
            TotalStepCount = 1;
        }

        #endregion

        #region Public methods

        protected override void OnRootConfigurationElementChanged()
        {
            if (ConfigurationParameters.IsUsingCustomServiceCredentials)
            {
                Description = PelneRex.Shared.Globalization.Shared.ValidateSpecifiedServiceCredentials;
            }
            else
            {
                Description = PelneRex.Shared.Globalization.Shared.NoValidationRequiredAsNetworkServiceCredentialsAreBeingUsed;
            }

            // Reset before parsing so that a false from an earlier configuration does not carry
            // over when the new one omits the attribute. For example, "False" gives false because
            // bool.TryParse ignores case, while "no", an empty value or a missing attribute leave
            // it true.
            _checkAdminGroupMembership = true;
            var checkLocalAdminMembership = this.RootConfigurationElement.Element("ServiceCredentials")?.Attribute("checkLocalAdminMembership")?.Value;
            if (string.IsNullOrWhiteSpace(checkLocalAdminMembership) == false
                && bool.TryParse(checkLocalAdminMembership, out bool checkLocalAdminMembershipBoolean)
                )
            {
                _checkAdminGroupMembership = checkLocalAdminMembershipBoolean;
            }
        }

        public override void Execute()
        {
            // Declared outside the try so the finally block can dispose it whether validation
            // completed or threw.
            PrincipalContext principalContext = null;
            try
            {
                bool credentialsValid = false;
                UserPrincipal myServiceUserPrinciple = null;

                if (ConfigurationParameters.IsUsingCustomServiceCredentials)
                {
                    // principal context will be null if it fails to connect
                    principalContext = null;
                    try
                    {
                        // The domain is tried first. If this constructor throws, the machine
                        // context is tried, and if that also throws, principalContext stays null.
                        principalContext = new PrincipalContext(ContextType.Domain);
                    }
                    catch (Exception ex)
                    {
                        this.LogMessage("Failed to connect to the domain context to validate service credentials. Trying machine context instead.", ex.ToString(), DeploymentLogStatus.Information);
                        try
                        {
                            principalContext = new PrincipalContext(ContextType.Machine);
                        }
                        catch (Exception ex2)
                        {
                            this.LogException("Failed to connect to the machine context to validate service credentials", ex2);
                        }
                    }
                    
                    if (principalContext != null)
                    {
                        // The context is disposed when the job ends, so the user principal
                        // found here can still be used later for its membership test.
                        {
                            // Validate the credentials using the standardised username
                            credentialsValid = principalContext.ValidateCredentials(this.ConfigurationParameters.ServiceCredentialsUsernameStandardized, ConfigurationParameters.ServiceCredentialsPassword ?? string.Empty);

                            // As this call failed try it without a domain prefix
                            if (credentialsValid == false
                                && this.ConfigurationParameters.ServiceCredentialsUsernameStandardized.Contains('\\') == true
                                )
                            {
                                // Example: "CORP\svc" is tried as given first, and if rejected, as
                                // "svc". In both calls a null password is passed as an empty
                                // string.
                                var usernameWithoutDomainPrefix = this.ConfigurationParameters.ServiceCredentialsUsernameStandardized.Split('\\').Last();
                                credentialsValid = principalContext.ValidateCredentials(usernameWithoutDomainPrefix, ConfigurationParameters.ServiceCredentialsPassword ?? string.Empty);
                            }

                            // get the user so we can check for the administrator right later
                            try
                            {
                                // The name is translated to a SID and looked up in the same
                                // context. Any failure here only logs a warning and leaves
                                // myServiceUserPrinciple null, which the membership test reports
                                // later.
                                var sid = new NTAccount(this.ConfigurationParameters.ServiceCredentialsUsernameStandardized).Translate(typeof(SecurityIdentifier)).ToString();
                                myServiceUserPrinciple = UserPrincipal.FindByIdentity(principalContext, IdentityType.Sid, sid);
                            }
                            catch (Exception ex)
                            {
                                LogWarningMessage(ex.Message);
                            }
                        }
                    }
                    else
                    {
                        LogErrorMessage("Could not get connect to the domain or local machine context to validate the service credentials");
                    }

                    // This is also reached when no context could be created, so that case logs
                    // both the connection error and a validation failure.
                    if (credentialsValid == false)
                    {
                        LogErrorMessage("The provided service credentials failed validation");
                    }
                    else
                    {
                        LogInfoMessage("The provided service credentials passed validation");

                        // All components need to be able to log on as a service
                        LogInfoMessage("Ensuring 'log on as service' right for the provided service credentials");
                        // Attempted only after validation passes. A nonzero return is logged with
                        // its code, but it does not change the validation result or stop the
                        // membership test.
                        var lsaGrant = LsaUtility.SetRight(ConfigurationParameters.ServiceCredentialsUsernameStandardized, "SeServiceLogonRight");
                        if (lsaGrant != 0)
                        {
                            // Look up the error text at http://msdn.microsoft.com/en-GB/library/windows/desktop/ms681385%28v=vs.85%29.aspx (Includes a list of Offical Service Control DWORD values on right-hand side.
                            LogErrorMessage("The provided service credentials passed validation but the 'log on as service' right could not be applied. Error code {0}", lsaGrant);
                        }
                        else
                        {
                            LogInfoMessage("The provided service credentials passed validation and have the 'log on as service' right");
                        }
                    }
                }
                else
                {
                    LogInfoMessage("Network Service credentials are being used. No validation required.");
                }

                // Runs for both custom and Network Service credentials, whether or not validation
                // passed.
                if (_checkAdminGroupMembership)
                {
                    // test the credentials for local admin rights
                    LogInfoMessage("Testing service credentials for local administrator rights");
                    try
                    {
                        // Uses its own machine context, disposed by the using block and separate
                        // from principalContext. Administrators is found by its well-known SID, so
                        // the lookup does not depend on the group's display name.
                        using (var localMachinContext = new PrincipalContext(ContextType.Machine, null))
                        {
                            var builtInAdministratorsSecurityIdentifier = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);
                            var groupPrincipal = GroupPrincipal.FindByIdentity(localMachinContext, IdentityType.Sid, builtInAdministratorsSecurityIdentifier.Value);
                            if (groupPrincipal == null)
                            {
                                LogWarningMessage("Failed to load the build in admin account group");
                            }
                            else
                            {
                                if (ConfigurationParameters.IsUsingCustomServiceCredentials)
                                {
                                    // Null when no validation context was created or the SID
                                    // lookup failed.
                                    if (myServiceUserPrinciple == null)
                                    {
                                        LogWarningMessage("Service user account principle not found");
                                    }
                                    else
                                    {
                                        if (myServiceUserPrinciple.IsMemberOf(groupPrincipal) == false)
                                        {
                                            LogWarningMessage("Please ensure the service user account has local administrator rights");
                                        }
                                        else
                                        {
                                            LogInfoMessage("Service user account has local administrator rights");
                                        }
                                    }
                                }
                                else
                                {
                                    // The Network Service SID is looked up as a GroupPrincipal and
                                    // its membership in Administrators is tested the same way as
                                    // for a custom user.
                                    var networkServiceSecurityIdentifier = new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null);
                                    var networkServicesGroupPrincipal = GroupPrincipal.FindByIdentity(localMachinContext, IdentityType.Sid, networkServiceSecurityIdentifier.Value);
                                    if (networkServicesGroupPrincipal == null)
                                    {
                                        LogWarningMessage("Network services user principle not found");
                                    }
                                    else
                                    {
                                        if (networkServicesGroupPrincipal.IsMemberOf(groupPrincipal) == false)
                                        {
                                            LogWarningMessage("Please ensure the Network services account has local administrator rights");
                                        }
                                        else
                                        {
                                            LogInfoMessage("Network services account has local administrator rights");
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the membership test is only a warning and does not
                        // prevent the step from being counted.
                        LogWarningMessage("Failed to check if service user has local admin rights. " + ex.Message);
                    }
                }

                // Skipped if an exception reaches the outer catch, which leaves the single step
                // incomplete.
                CompletedStepCount++;
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
            finally
            {
                // Runs whether or not a context was ever created, and whether the job ended
                // normally or by exception.
                principalContext?.Dispose();
            }
        }

        #endregion
    }
}
