using System;
using System.Security.Principal;
using System.DirectoryServices.AccountManagement;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using System.ComponentModel;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Prerequisites
{
	[Localizable(false)]
	public class ServiceCredentialsPreReqJob : ClientConfigurationJob
	{
		public ServiceCredentialsPreReqJob()
		{
			Description = "Service credentials validation";
			TotalStepCount = 1;
		}

		/// <summary>
		/// Replaces the constructor description once the configuration element is assigned.
		/// </summary>
		protected override void OnRootConfigurationElementChanged()
		{
			Description = "Validate specified service credentials";
		}

		public override void Execute()
		{
			PrincipalContext principalContext = null;
			try
			{
				var credentialsPassValidation = false;
				UserPrincipal userPrinciple = null;

				if (ConfigurationParameters.IsUsingCustomServiceCredentials)
				{
					principalContext = null;
					// Domain context is tried first; a machine not joined to a domain throws here
					// and falls back to the local machine context.
					try
					{
						principalContext = new PrincipalContext(ContextType.Domain);
					}
					catch(Exception ex)
					{
						LogMessage("Failed to connect to the domain context to validate service credentials. Trying machine context instead.", ex.ToString(), DeploymentLogStatus.Information);
						//Failed to conect to the domain, try local machines context.
						try
						{
							principalContext = new PrincipalContext(ContextType.Machine);
						}
						catch (Exception machineCtxEx)
						{
							LogException("Failed to connect to the machine context to validate service credentials", machineCtxEx);
						}
					}

					// If both contexts failed, credentialsPassValidation stays false and the
					// failure message below is logged too.
					if (principalContext != null)
					{
						// The context stays open until the job ends, so the user principal found
						// here can still be tested for membership below.
						{
							string customUsername = ConfigurationParameters.ServiceCredentialsUsernameStandardized;
							string customPassword = ConfigurationParameters.ServiceCredentialsPassword ?? string.Empty;
							string[] customUserArray = customUsername.Split('\\');

							// A name with no backslash is validated as given.
							if (customUserArray.Length == 1)
							{
								credentialsPassValidation = principalContext.ValidateCredentials(customUsername, customPassword);
							}
							else
							{
								if (!credentialsPassValidation)
								{
									credentialsPassValidation = principalContext.ValidateCredentials(customUserArray[1], customPassword);
								}

								if (!credentialsPassValidation)
								{
									credentialsPassValidation = principalContext.ValidateCredentials(customUsername, customPassword);
								}
							}

							// The principal is looked up by SID, so it resolves the same account
							// whatever name form was supplied.
							try
							{
								// This will throw an IdentityNotMappedException if it cannot find the user account
								string userSid = new NTAccount(ConfigurationParameters.ServiceCredentialsUsernameStandardized).Translate(typeof(SecurityIdentifier)).ToString();
                                
                                userPrinciple = UserPrincipal.FindByIdentity(principalContext, IdentityType.Sid, userSid);
							}
							catch (Exception exception)
							{
								// We currently do not need to fail if we cannot look up the user account Principle.
								LogWarningMessage(exception.Message);
							}
						}
					}
					else
					{
						LogErrorMessage("Could not get connect to the domain or local machine context to validate the service credentials");
					}

					// The logon right is only granted once the credentials are validated.
					if (!credentialsPassValidation)
					{
						LogErrorMessage("The provided service credentials failed validation");
					}
					else
					{
						LogInfoMessage("The provided service credentials passed validation");
						LogInfoMessage("Ensuring 'log on as service' right for the provided service credentials");
						// Zero means success; any other value is reported as the error code.
						long setRightsResult = LsaUtility.SetRight(ConfigurationParameters.ServiceCredentialsUsernameStandardized, "SeServiceLogonRight");
                        
						if (setRightsResult != 0)
						{
							LogErrorMessage("The provided service credentials passed validation but the 'log on as service' right could not be applied. Error code {0}", setRightsResult);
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

				LogInfoMessage("Testing service credentials for local administrator rights");

				// Runs for both custom and Network Service accounts; every failure here is only a
				// warning and never fails the job.
				try
				{
					using (var machineContext = new PrincipalContext(ContextType.Machine, null))
					{
						// The well-known SID finds the Administrators group whatever its localized
						// name.
						var sidBuildIn = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);
						var adminGroup = GroupPrincipal.FindByIdentity(machineContext, IdentityType.Sid, sidBuildIn.Value);
						if (adminGroup == null)
						{
							LogWarningMessage("Failed to load the build in admin account group");
						}
						else
						{
							if (ConfigurationParameters.IsUsingCustomServiceCredentials)
							{
								// Null when the SID lookup above failed or threw, even if the
								// password validated.
								if (userPrinciple == null)
								{
									//This means that a user Principle could not be loaded for the provided credentials.
									//Perhaps because the user was locked out - rather then the details being incorrect
									LogWarningMessage("Service user account principle not found");
								}
								else
								{
									if (!userPrinciple.IsMemberOf(adminGroup))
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
								// Network Service is looked up by its well-known SID in the
								// machine context.
								var sidNetworkService = new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null);
								var networkServiceIdentityGroup = GroupPrincipal.FindByIdentity(machineContext, IdentityType.Sid, sidNetworkService.Value);
								if (networkServiceIdentityGroup == null)
								{
									LogWarningMessage("Network services user principle not found");
								}
								else
								{
									if (!networkServiceIdentityGroup.IsMemberOf(adminGroup))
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
				catch(Exception ex)
				{
					//This probably indicates that the service user does not have permission to perform the above check. This is considered a warning at present as long
					//as the target server is an approved IP range in the cluster.
					LogWarningMessage("Failed to check if service user has local admin rights. " + ex.Message);
				}


				CompletedStepCount += 1;
			}
			catch (Exception generalizedException)
			{
				LogException(generalizedException);
			}
			finally
			{
				principalContext?.Dispose();
			}
		}
	}
}
