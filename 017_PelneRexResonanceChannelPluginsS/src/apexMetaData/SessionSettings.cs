namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
#pragma warning disable 1591

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
	public class SessionSettings : object, System.ComponentModel.INotifyPropertyChanged {
		
		private bool allowUserAuthenticationByCertificateField;

		private bool allowUserAuthenticationByCertificateFieldSpecified;

		private bool canConfirmEmailChangeInLightningCommunitiesField;

		private bool canConfirmEmailChangeInLightningCommunitiesFieldSpecified;

		private bool canConfirmIdentityBySmsOnlyField;

		private bool canConfirmIdentityBySmsOnlyFieldSpecified;

		private bool disableTimeoutWarningField;

		private bool disableTimeoutWarningFieldSpecified;

		private bool enableBuiltInAuthenticatorField;

		private bool enableBuiltInAuthenticatorFieldSpecified;

		private bool enableCSPOnEmailField;

		private bool enableCSPOnEmailFieldSpecified;

		private bool enableCSRFOnGetField;

		private bool enableCSRFOnGetFieldSpecified;

		private bool enableCSRFOnPostField;

		private bool enableCSRFOnPostFieldSpecified;

		private bool enableCacheAndAutocompleteField;

		private bool enableCacheAndAutocompleteFieldSpecified;

		private bool enableClickjackNonsetupSFDCField;

		private bool enableClickjackNonsetupSFDCFieldSpecified;

		private bool enableClickjackNonsetupUserField;

		private bool enableClickjackNonsetupUserFieldSpecified;

		private bool enableClickjackNonsetupUserHeaderlessField;

		private bool enableClickjackNonsetupUserHeaderlessFieldSpecified;

		private bool enableClickjackSetupField;

		private bool enableClickjackSetupFieldSpecified;

		private bool enableContentSniffingProtectionField;

		private bool enableContentSniffingProtectionFieldSpecified;

		private bool enableLightningLoginField;

		private bool enableLightningLoginFieldSpecified;

		private bool enableLightningLoginOnlyWithUserPermField;

		private bool enableLightningLoginOnlyWithUserPermFieldSpecified;

		private bool enableOauthCorsPolicyField;

		private bool enableOauthCorsPolicyFieldSpecified;

		private bool enablePostForSessionsField;

		private bool enablePostForSessionsFieldSpecified;

		private bool enableSMSIdentityField;

		private bool enableSMSIdentityFieldSpecified;

		private bool enableU2FField;

		private bool enableU2FFieldSpecified;

		private bool enableUpgradeInsecureRequestsField;

		private bool enableUpgradeInsecureRequestsFieldSpecified;

		private bool enableXssProtectionField;

		private bool enableXssProtectionFieldSpecified;

		private bool enforceIpRangesEveryRequestField;

		private bool enforceIpRangesEveryRequestFieldSpecified;

		private bool enforceUserDeviceRevokedField;

		private bool enforceUserDeviceRevokedFieldSpecified;

		private bool forceLogoutOnSessionTimeoutField;

		private bool forceLogoutOnSessionTimeoutFieldSpecified;

		private bool forceReloginField;

		private bool forceReloginFieldSpecified;

		private bool hasRetainedLoginHintsField;

		private bool hasRetainedLoginHintsFieldSpecified;

		private bool hasUserSwitchingField;

		private bool hasUserSwitchingFieldSpecified;

		private bool hstsOnForcecomSitesField;

		private bool hstsOnForcecomSitesFieldSpecified;

		private bool identityConfirmationOnEmailChangeField;

		private bool identityConfirmationOnEmailChangeFieldSpecified;

		private bool identityConfirmationOnTwoFactorRegistrationEnabledField;

		private bool identityConfirmationOnTwoFactorRegistrationEnabledFieldSpecified;

		private bool lockSessionsToDomainField;

		private bool lockSessionsToDomainFieldSpecified;

		private bool lockSessionsToIpField;

		private bool lockSessionsToIpFieldSpecified;

		private string lockerServiceAPIVersionField;

		private bool lockerServiceCSPField;

		private bool lockerServiceCSPFieldSpecified;

		private bool lockerServiceNextField;

		private bool lockerServiceNextFieldSpecified;

		private bool lockerServiceNextControlField;

		private bool lockerServiceNextControlFieldSpecified;

		private string logoutURLField;

		private bool redirectionWarningField;

		private bool redirectionWarningFieldSpecified;

		private bool referrerPolicyField;

		private bool referrerPolicyFieldSpecified;

		private bool requireHttpOnlyField;

		private bool requireHttpOnlyFieldSpecified;

		private bool requireHttpsField;

		private bool requireHttpsFieldSpecified;

		private SessionTimeout sessionTimeoutField;

		private bool sessionTimeoutFieldSpecified;

		private bool useLocalStorageForLogoutUrlField;

		private bool useLocalStorageForLogoutUrlFieldSpecified;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public bool allowUserAuthenticationByCertificate {
			get {
				return this.allowUserAuthenticationByCertificateField;
			}
			set {
				this.allowUserAuthenticationByCertificateField = value;
				this.RaisePropertyChanged("allowUserAuthenticationByCertificate");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool allowUserAuthenticationByCertificateSpecified {
			get {
				return this.allowUserAuthenticationByCertificateFieldSpecified;
			}
			set {
				this.allowUserAuthenticationByCertificateFieldSpecified = value;
				this.RaisePropertyChanged("allowUserAuthenticationByCertificateSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public bool canConfirmEmailChangeInLightningCommunities {
			get {
				return this.canConfirmEmailChangeInLightningCommunitiesField;
			}
			set {
				this.canConfirmEmailChangeInLightningCommunitiesField = value;
				this.RaisePropertyChanged("canConfirmEmailChangeInLightningCommunities");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool canConfirmEmailChangeInLightningCommunitiesSpecified {
			get {
				return this.canConfirmEmailChangeInLightningCommunitiesFieldSpecified;
			}
			set {
				this.canConfirmEmailChangeInLightningCommunitiesFieldSpecified = value;
				this.RaisePropertyChanged("canConfirmEmailChangeInLightningCommunitiesSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public bool canConfirmIdentityBySmsOnly {
			get {
				return this.canConfirmIdentityBySmsOnlyField;
			}
			set {
				this.canConfirmIdentityBySmsOnlyField = value;
				this.RaisePropertyChanged("canConfirmIdentityBySmsOnly");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool canConfirmIdentityBySmsOnlySpecified {
			get {
				return this.canConfirmIdentityBySmsOnlyFieldSpecified;
			}
			set {
				this.canConfirmIdentityBySmsOnlyFieldSpecified = value;
				this.RaisePropertyChanged("canConfirmIdentityBySmsOnlySpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public bool disableTimeoutWarning {
			get {
				return this.disableTimeoutWarningField;
			}
			set {
				this.disableTimeoutWarningField = value;
				this.RaisePropertyChanged("disableTimeoutWarning");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disableTimeoutWarningSpecified {
			get {
				return this.disableTimeoutWarningFieldSpecified;
			}
			set {
				this.disableTimeoutWarningFieldSpecified = value;
				this.RaisePropertyChanged("disableTimeoutWarningSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public bool enableBuiltInAuthenticator {
			get {
				return this.enableBuiltInAuthenticatorField;
			}
			set {
				this.enableBuiltInAuthenticatorField = value;
				this.RaisePropertyChanged("enableBuiltInAuthenticator");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableBuiltInAuthenticatorSpecified {
			get {
				return this.enableBuiltInAuthenticatorFieldSpecified;
			}
			set {
				this.enableBuiltInAuthenticatorFieldSpecified = value;
				this.RaisePropertyChanged("enableBuiltInAuthenticatorSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public bool enableCSPOnEmail {
			get {
				return this.enableCSPOnEmailField;
			}
			set {
				this.enableCSPOnEmailField = value;
				this.RaisePropertyChanged("enableCSPOnEmail");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableCSPOnEmailSpecified {
			get {
				return this.enableCSPOnEmailFieldSpecified;
			}
			set {
				this.enableCSPOnEmailFieldSpecified = value;
				this.RaisePropertyChanged("enableCSPOnEmailSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=6)]
		public bool enableCSRFOnGet {
			get {
				return this.enableCSRFOnGetField;
			}
			set {
				this.enableCSRFOnGetField = value;
				this.RaisePropertyChanged("enableCSRFOnGet");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableCSRFOnGetSpecified {
			get {
				return this.enableCSRFOnGetFieldSpecified;
			}
			set {
				this.enableCSRFOnGetFieldSpecified = value;
				this.RaisePropertyChanged("enableCSRFOnGetSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=7)]
		public bool enableCSRFOnPost {
			get {
				return this.enableCSRFOnPostField;
			}
			set {
				this.enableCSRFOnPostField = value;
				this.RaisePropertyChanged("enableCSRFOnPost");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableCSRFOnPostSpecified {
			get {
				return this.enableCSRFOnPostFieldSpecified;
			}
			set {
				this.enableCSRFOnPostFieldSpecified = value;
				this.RaisePropertyChanged("enableCSRFOnPostSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=8)]
		public bool enableCacheAndAutocomplete {
			get {
				return this.enableCacheAndAutocompleteField;
			}
			set {
				this.enableCacheAndAutocompleteField = value;
				this.RaisePropertyChanged("enableCacheAndAutocomplete");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableCacheAndAutocompleteSpecified {
			get {
				return this.enableCacheAndAutocompleteFieldSpecified;
			}
			set {
				this.enableCacheAndAutocompleteFieldSpecified = value;
				this.RaisePropertyChanged("enableCacheAndAutocompleteSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=9)]
		public bool enableClickjackNonsetupSFDC {
			get {
				return this.enableClickjackNonsetupSFDCField;
			}
			set {
				this.enableClickjackNonsetupSFDCField = value;
				this.RaisePropertyChanged("enableClickjackNonsetupSFDC");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableClickjackNonsetupSFDCSpecified {
			get {
				return this.enableClickjackNonsetupSFDCFieldSpecified;
			}
			set {
				this.enableClickjackNonsetupSFDCFieldSpecified = value;
				this.RaisePropertyChanged("enableClickjackNonsetupSFDCSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=10)]
		public bool enableClickjackNonsetupUser {
			get {
				return this.enableClickjackNonsetupUserField;
			}
			set {
				this.enableClickjackNonsetupUserField = value;
				this.RaisePropertyChanged("enableClickjackNonsetupUser");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableClickjackNonsetupUserSpecified {
			get {
				return this.enableClickjackNonsetupUserFieldSpecified;
			}
			set {
				this.enableClickjackNonsetupUserFieldSpecified = value;
				this.RaisePropertyChanged("enableClickjackNonsetupUserSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=11)]
		public bool enableClickjackNonsetupUserHeaderless {
			get {
				return this.enableClickjackNonsetupUserHeaderlessField;
			}
			set {
				this.enableClickjackNonsetupUserHeaderlessField = value;
				this.RaisePropertyChanged("enableClickjackNonsetupUserHeaderless");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableClickjackNonsetupUserHeaderlessSpecified {
			get {
				return this.enableClickjackNonsetupUserHeaderlessFieldSpecified;
			}
			set {
				this.enableClickjackNonsetupUserHeaderlessFieldSpecified = value;
				this.RaisePropertyChanged("enableClickjackNonsetupUserHeaderlessSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=12)]
		public bool enableClickjackSetup {
			get {
				return this.enableClickjackSetupField;
			}
			set {
				this.enableClickjackSetupField = value;
				this.RaisePropertyChanged("enableClickjackSetup");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableClickjackSetupSpecified {
			get {
				return this.enableClickjackSetupFieldSpecified;
			}
			set {
				this.enableClickjackSetupFieldSpecified = value;
				this.RaisePropertyChanged("enableClickjackSetupSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=13)]
		public bool enableContentSniffingProtection {
			get {
				return this.enableContentSniffingProtectionField;
			}
			set {
				this.enableContentSniffingProtectionField = value;
				this.RaisePropertyChanged("enableContentSniffingProtection");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableContentSniffingProtectionSpecified {
			get {
				return this.enableContentSniffingProtectionFieldSpecified;
			}
			set {
				this.enableContentSniffingProtectionFieldSpecified = value;
				this.RaisePropertyChanged("enableContentSniffingProtectionSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=14)]
		public bool enableLightningLogin {
			get {
				return this.enableLightningLoginField;
			}
			set {
				this.enableLightningLoginField = value;
				this.RaisePropertyChanged("enableLightningLogin");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableLightningLoginSpecified {
			get {
				return this.enableLightningLoginFieldSpecified;
			}
			set {
				this.enableLightningLoginFieldSpecified = value;
				this.RaisePropertyChanged("enableLightningLoginSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=15)]
		public bool enableLightningLoginOnlyWithUserPerm {
			get {
				return this.enableLightningLoginOnlyWithUserPermField;
			}
			set {
				this.enableLightningLoginOnlyWithUserPermField = value;
				this.RaisePropertyChanged("enableLightningLoginOnlyWithUserPerm");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableLightningLoginOnlyWithUserPermSpecified {
			get {
				return this.enableLightningLoginOnlyWithUserPermFieldSpecified;
			}
			set {
				this.enableLightningLoginOnlyWithUserPermFieldSpecified = value;
				this.RaisePropertyChanged("enableLightningLoginOnlyWithUserPermSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=16)]
		public bool enableOauthCorsPolicy {
			get {
				return this.enableOauthCorsPolicyField;
			}
			set {
				this.enableOauthCorsPolicyField = value;
				this.RaisePropertyChanged("enableOauthCorsPolicy");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableOauthCorsPolicySpecified {
			get {
				return this.enableOauthCorsPolicyFieldSpecified;
			}
			set {
				this.enableOauthCorsPolicyFieldSpecified = value;
				this.RaisePropertyChanged("enableOauthCorsPolicySpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=17)]
		public bool enablePostForSessions {
			get {
				return this.enablePostForSessionsField;
			}
			set {
				this.enablePostForSessionsField = value;
				this.RaisePropertyChanged("enablePostForSessions");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enablePostForSessionsSpecified {
			get {
				return this.enablePostForSessionsFieldSpecified;
			}
			set {
				this.enablePostForSessionsFieldSpecified = value;
				this.RaisePropertyChanged("enablePostForSessionsSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=18)]
		public bool enableSMSIdentity {
			get {
				return this.enableSMSIdentityField;
			}
			set {
				this.enableSMSIdentityField = value;
				this.RaisePropertyChanged("enableSMSIdentity");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableSMSIdentitySpecified {
			get {
				return this.enableSMSIdentityFieldSpecified;
			}
			set {
				this.enableSMSIdentityFieldSpecified = value;
				this.RaisePropertyChanged("enableSMSIdentitySpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=19)]
		public bool enableU2F {
			get {
				return this.enableU2FField;
			}
			set {
				this.enableU2FField = value;
				this.RaisePropertyChanged("enableU2F");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableU2FSpecified {
			get {
				return this.enableU2FFieldSpecified;
			}
			set {
				this.enableU2FFieldSpecified = value;
				this.RaisePropertyChanged("enableU2FSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=20)]
		public bool enableUpgradeInsecureRequests {
			get {
				return this.enableUpgradeInsecureRequestsField;
			}
			set {
				this.enableUpgradeInsecureRequestsField = value;
				this.RaisePropertyChanged("enableUpgradeInsecureRequests");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableUpgradeInsecureRequestsSpecified {
			get {
				return this.enableUpgradeInsecureRequestsFieldSpecified;
			}
			set {
				this.enableUpgradeInsecureRequestsFieldSpecified = value;
				this.RaisePropertyChanged("enableUpgradeInsecureRequestsSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=21)]
		public bool enableXssProtection {
			get {
				return this.enableXssProtectionField;
			}
			set {
				this.enableXssProtectionField = value;
				this.RaisePropertyChanged("enableXssProtection");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enableXssProtectionSpecified {
			get {
				return this.enableXssProtectionFieldSpecified;
			}
			set {
				this.enableXssProtectionFieldSpecified = value;
				this.RaisePropertyChanged("enableXssProtectionSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=22)]
		public bool enforceIpRangesEveryRequest {
			get {
				return this.enforceIpRangesEveryRequestField;
			}
			set {
				this.enforceIpRangesEveryRequestField = value;
				this.RaisePropertyChanged("enforceIpRangesEveryRequest");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enforceIpRangesEveryRequestSpecified {
			get {
				return this.enforceIpRangesEveryRequestFieldSpecified;
			}
			set {
				this.enforceIpRangesEveryRequestFieldSpecified = value;
				this.RaisePropertyChanged("enforceIpRangesEveryRequestSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=23)]
		public bool enforceUserDeviceRevoked {
			get {
				return this.enforceUserDeviceRevokedField;
			}
			set {
				this.enforceUserDeviceRevokedField = value;
				this.RaisePropertyChanged("enforceUserDeviceRevoked");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool enforceUserDeviceRevokedSpecified {
			get {
				return this.enforceUserDeviceRevokedFieldSpecified;
			}
			set {
				this.enforceUserDeviceRevokedFieldSpecified = value;
				this.RaisePropertyChanged("enforceUserDeviceRevokedSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=24)]
		public bool forceLogoutOnSessionTimeout {
			get {
				return this.forceLogoutOnSessionTimeoutField;
			}
			set {
				this.forceLogoutOnSessionTimeoutField = value;
				this.RaisePropertyChanged("forceLogoutOnSessionTimeout");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool forceLogoutOnSessionTimeoutSpecified {
			get {
				return this.forceLogoutOnSessionTimeoutFieldSpecified;
			}
			set {
				this.forceLogoutOnSessionTimeoutFieldSpecified = value;
				this.RaisePropertyChanged("forceLogoutOnSessionTimeoutSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=25)]
		public bool forceRelogin {
			get {
				return this.forceReloginField;
			}
			set {
				this.forceReloginField = value;
				this.RaisePropertyChanged("forceRelogin");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool forceReloginSpecified {
			get {
				return this.forceReloginFieldSpecified;
			}
			set {
				this.forceReloginFieldSpecified = value;
				this.RaisePropertyChanged("forceReloginSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=26)]
		public bool hasRetainedLoginHints {
			get {
				return this.hasRetainedLoginHintsField;
			}
			set {
				this.hasRetainedLoginHintsField = value;
				this.RaisePropertyChanged("hasRetainedLoginHints");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool hasRetainedLoginHintsSpecified {
			get {
				return this.hasRetainedLoginHintsFieldSpecified;
			}
			set {
				this.hasRetainedLoginHintsFieldSpecified = value;
				this.RaisePropertyChanged("hasRetainedLoginHintsSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=27)]
		public bool hasUserSwitching {
			get {
				return this.hasUserSwitchingField;
			}
			set {
				this.hasUserSwitchingField = value;
				this.RaisePropertyChanged("hasUserSwitching");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool hasUserSwitchingSpecified {
			get {
				return this.hasUserSwitchingFieldSpecified;
			}
			set {
				this.hasUserSwitchingFieldSpecified = value;
				this.RaisePropertyChanged("hasUserSwitchingSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=28)]
		public bool hstsOnForcecomSites {
			get {
				return this.hstsOnForcecomSitesField;
			}
			set {
				this.hstsOnForcecomSitesField = value;
				this.RaisePropertyChanged("hstsOnForcecomSites");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool hstsOnForcecomSitesSpecified {
			get {
				return this.hstsOnForcecomSitesFieldSpecified;
			}
			set {
				this.hstsOnForcecomSitesFieldSpecified = value;
				this.RaisePropertyChanged("hstsOnForcecomSitesSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=29)]
		public bool identityConfirmationOnEmailChange {
			get {
				return this.identityConfirmationOnEmailChangeField;
			}
			set {
				this.identityConfirmationOnEmailChangeField = value;
				this.RaisePropertyChanged("identityConfirmationOnEmailChange");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool identityConfirmationOnEmailChangeSpecified {
			get {
				return this.identityConfirmationOnEmailChangeFieldSpecified;
			}
			set {
				this.identityConfirmationOnEmailChangeFieldSpecified = value;
				this.RaisePropertyChanged("identityConfirmationOnEmailChangeSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=30)]
		public bool identityConfirmationOnTwoFactorRegistrationEnabled {
			get {
				return this.identityConfirmationOnTwoFactorRegistrationEnabledField;
			}
			set {
				this.identityConfirmationOnTwoFactorRegistrationEnabledField = value;
				this.RaisePropertyChanged("identityConfirmationOnTwoFactorRegistrationEnabled");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool identityConfirmationOnTwoFactorRegistrationEnabledSpecified {
			get {
				return this.identityConfirmationOnTwoFactorRegistrationEnabledFieldSpecified;
			}
			set {
				this.identityConfirmationOnTwoFactorRegistrationEnabledFieldSpecified = value;
				this.RaisePropertyChanged("identityConfirmationOnTwoFactorRegistrationEnabledSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=31)]
		public bool lockSessionsToDomain {
			get {
				return this.lockSessionsToDomainField;
			}
			set {
				this.lockSessionsToDomainField = value;
				this.RaisePropertyChanged("lockSessionsToDomain");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool lockSessionsToDomainSpecified {
			get {
				return this.lockSessionsToDomainFieldSpecified;
			}
			set {
				this.lockSessionsToDomainFieldSpecified = value;
				this.RaisePropertyChanged("lockSessionsToDomainSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=32)]
		public bool lockSessionsToIp {
			get {
				return this.lockSessionsToIpField;
			}
			set {
				this.lockSessionsToIpField = value;
				this.RaisePropertyChanged("lockSessionsToIp");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool lockSessionsToIpSpecified {
			get {
				return this.lockSessionsToIpFieldSpecified;
			}
			set {
				this.lockSessionsToIpFieldSpecified = value;
				this.RaisePropertyChanged("lockSessionsToIpSpecified");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order=33)]
		public string lockerServiceAPIVersion {
			get {
				return this.lockerServiceAPIVersionField;
			}
			set {
				this.lockerServiceAPIVersionField = value;
				this.RaisePropertyChanged("lockerServiceAPIVersion");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=34)]
		public bool lockerServiceCSP {
			get {
				return this.lockerServiceCSPField;
			}
			set {
				this.lockerServiceCSPField = value;
				this.RaisePropertyChanged("lockerServiceCSP");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool lockerServiceCSPSpecified {
			get {
				return this.lockerServiceCSPFieldSpecified;
			}
			set {
				this.lockerServiceCSPFieldSpecified = value;
				this.RaisePropertyChanged("lockerServiceCSPSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=35)]
		public bool lockerServiceNext {
			get {
				return this.lockerServiceNextField;
			}
			set {
				this.lockerServiceNextField = value;
				this.RaisePropertyChanged("lockerServiceNext");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool lockerServiceNextSpecified {
			get {
				return this.lockerServiceNextFieldSpecified;
			}
			set {
				this.lockerServiceNextFieldSpecified = value;
				this.RaisePropertyChanged("lockerServiceNextSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=36)]
		public bool lockerServiceNextControl {
			get {
				return this.lockerServiceNextControlField;
			}
			set {
				this.lockerServiceNextControlField = value;
				this.RaisePropertyChanged("lockerServiceNextControl");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool lockerServiceNextControlSpecified {
			get {
				return this.lockerServiceNextControlFieldSpecified;
			}
			set {
				this.lockerServiceNextControlFieldSpecified = value;
				this.RaisePropertyChanged("lockerServiceNextControlSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=37)]
		public string logoutURL {
			get {
				return this.logoutURLField;
			}
			set {
				this.logoutURLField = value;
				this.RaisePropertyChanged("logoutURL");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=38)]
		public bool redirectionWarning {
			get {
				return this.redirectionWarningField;
			}
			set {
				this.redirectionWarningField = value;
				this.RaisePropertyChanged("redirectionWarning");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool redirectionWarningSpecified {
			get {
				return this.redirectionWarningFieldSpecified;
			}
			set {
				this.redirectionWarningFieldSpecified = value;
				this.RaisePropertyChanged("redirectionWarningSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=39)]
		public bool referrerPolicy {
			get {
				return this.referrerPolicyField;
			}
			set {
				this.referrerPolicyField = value;
				this.RaisePropertyChanged("referrerPolicy");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool referrerPolicySpecified {
			get {
				return this.referrerPolicyFieldSpecified;
			}
			set {
				this.referrerPolicyFieldSpecified = value;
				this.RaisePropertyChanged("referrerPolicySpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=40)]
		public bool requireHttpOnly {
			get {
				return this.requireHttpOnlyField;
			}
			set {
				this.requireHttpOnlyField = value;
				this.RaisePropertyChanged("requireHttpOnly");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool requireHttpOnlySpecified {
			get {
				return this.requireHttpOnlyFieldSpecified;
			}
			set {
				this.requireHttpOnlyFieldSpecified = value;
				this.RaisePropertyChanged("requireHttpOnlySpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=41)]
		public bool requireHttps {
			get {
				return this.requireHttpsField;
			}
			set {
				this.requireHttpsField = value;
				this.RaisePropertyChanged("requireHttps");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool requireHttpsSpecified {
			get {
				return this.requireHttpsFieldSpecified;
			}
			set {
				this.requireHttpsFieldSpecified = value;
				this.RaisePropertyChanged("requireHttpsSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=42)]
		public SessionTimeout sessionTimeout {
			get {
				return this.sessionTimeoutField;
			}
			set {
				this.sessionTimeoutField = value;
				this.RaisePropertyChanged("sessionTimeout");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool sessionTimeoutSpecified {
			get {
				return this.sessionTimeoutFieldSpecified;
			}
			set {
				this.sessionTimeoutFieldSpecified = value;
				this.RaisePropertyChanged("sessionTimeoutSpecified");
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=43)]
		public bool useLocalStorageForLogoutUrl {
			get {
				return this.useLocalStorageForLogoutUrlField;
			}
			set {
				this.useLocalStorageForLogoutUrlField = value;
				this.RaisePropertyChanged("useLocalStorageForLogoutUrl");
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool useLocalStorageForLogoutUrlSpecified {
			get {
				return this.useLocalStorageForLogoutUrlFieldSpecified;
			}
			set {
				this.useLocalStorageForLogoutUrlFieldSpecified = value;
				this.RaisePropertyChanged("useLocalStorageForLogoutUrlSpecified");
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	#pragma warning restore 1591
}
