/*
 * Builds localized validation issues for plugin settings. Each static factory reads one message
 * from the ValidationIssue resource class, puts it into a new ValidationIssue with a fixed code,
 * resource key, resource file name and group name, and returns it. When the resource class's
 * Culture is not judged an invariant UI culture, the factory also reads the same key in the
 * invariant culture and stores that text as InvariantMessage, so the issue carries both the
 * displayed text and a culture-neutral copy. The ValidationIssueDisplay attribute on each factory
 * repeats the values that its body writes, so the two must be edited together. Only
 * PictureMustBeAnImageAsset takes an argument, and no state is kept between calls.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Plugins;
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;
    using ValidationIssueResources = PelneRex.Plugins.Validation.Globalization.ValidationIssue;
    
    public static partial class PluginValidationIssue
	{
		/// <summary>
		/// Every factory in this class uses the same attribute layout. The first argument equals
		/// the ValidationCode set in the body. The second is that code without its
		/// Plugins-ValidationIssue- prefix. The last three equal ResourceGroupName,
		/// ResourceFileName and ResourceKey.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-AB73B003", "AB73B003", "Plugins", "ValidationIssue", "PhoneDataExtensionFieldNameShouldBeNoMoreThan100InLength")]
		public static ValidationIssue PhoneDataExtensionFieldNameShouldBeNoMoreThan100InLength()
		{
			// The text comes from the resource class's typed property, so it is in whatever
			// culture that class currently uses. Nothing is measured here: the caller decides that
			// the field name is too long and only then asks for this issue.
			string message = ValidationIssueResources.PhoneDataExtensionFieldNameShouldBeNoMoreThan100InLength;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			// This code string is the same whatever language Message is in, so it is the value to
			// match on when the text differs by culture.
			validationIssue.ValidationCode = "Plugins-ValidationIssue-AB73B003";
			validationIssue.ResourceKey = "PhoneDataExtensionFieldNameShouldBeNoMoreThan100InLength";
			// The file name equals the name of the resource class that the alias points to, and
			// the group is the same for every factory here. Together with ResourceKey, these
			// record where Message was read from.
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			// The branch is skipped when IsInvariantUICulture accepts the resource culture,
			// because Message then already came from that culture. In that case this method leaves
			// InvariantMessage unassigned.
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				// ResourceManager.GetString with CultureInfo.InvariantCulture reads the neutral
				// resources for the given key and returns null if the key is absent. The literal
				// must therefore match the property read at the top of the method.
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PhoneDataExtensionFieldNameShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
			}
			// Nothing is cached: each call builds and returns a new issue, so a caller can change
			// properties on one result without affecting later calls.
			return validationIssue;
		}
		
		/// <summary>
		/// This attribute follows the shared layout. This factory differs from the others only in
		/// taking arg0 and formatting it into both texts.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-AEEEC6DC", "AEEEC6DC", "Plugins", "ValidationIssue", "PictureMustBeAnImageAsset")]
		public static ValidationIssue PictureMustBeAnImageAsset(object arg0)
		{
			// string.Format puts arg0 into the {0} placeholder of the culture-specific template.
			// For example, a template "{0} is not an image" with arg0 "Banner" gives "Banner is
			// not an image". A null arg0 becomes an empty string, and a template that refers to
			// {1} or higher throws FormatException.
			string message = string.Format(ValidationIssueResources.PictureMustBeAnImageAsset, arg0);
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-AEEEC6DC";
			validationIssue.ResourceKey = "PictureMustBeAnImageAsset";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				// The invariant template is formatted with the same arg0, so both texts name the
				// same item. If GetString returns null for this key, string.Format throws
				// ArgumentNullException and no issue is returned.
				validationIssue.InvariantMessage = string.Format(ValidationIssueResources.ResourceManager.GetString("PictureMustBeAnImageAsset", System.Globalization.CultureInfo.InvariantCulture), arg0);
			}
			return validationIssue;
		}
		
		/// <summary>
		/// Unlike PictureMustBeAnImageAsset, this factory receives no value, so the message cannot
		/// name the URL that was rejected.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-6D2E5E41", "6D2E5E41", "Plugins", "ValidationIssue", "PictureUrlIsNotWellFormed")]
		public static ValidationIssue PictureUrlIsNotWellFormed()
		{
			// No string.Format is applied, so any brace placeholders in this resource text stay
			// literal in Message.
			string message = ValidationIssueResources.PictureUrlIsNotWellFormed;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-6D2E5E41";
			validationIssue.ResourceKey = "PictureUrlIsNotWellFormed";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				// For a caller whose resource culture is invariant, this line never runs, and
				// Message is the only text on the returned issue.
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PictureUrlIsNotWellFormed", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-9AA37F9F", "9AA37F9F", "Plugins", "ValidationIssue", "PivotTableContainsAtLeastOneAttributeTypeThatIsNotSupported")]
		public static ValidationIssue PivotTableContainsAtLeastOneAttributeTypeThatIsNotSupported()
		{
			string message = ValidationIssueResources.PivotTableContainsAtLeastOneAttributeTypeThatIsNotSupported;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-9AA37F9F";
			// The key literal repeats the resource property name and the GetString key. Renaming
			// the resource entry means changing the property access, this literal, the GetString
			// literal and the attribute's last argument together.
			validationIssue.ResourceKey = "PivotTableContainsAtLeastOneAttributeTypeThatIsNotSupported";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PivotTableContainsAtLeastOneAttributeTypeThatIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		/// <summary>
		/// The attribute and the body must agree on the code. Otherwise anything that matches on
		/// the attribute and anything that matches on ValidationCode would see different codes for
		/// the same issue.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-C9B30CD5", "C9B30CD5", "Plugins", "ValidationIssue", "PleaseAuthorizeToTwitterAdsBeforeSavingThisChannel")]
		public static ValidationIssue PleaseAuthorizeToTwitterAdsBeforeSavingThisChannel()
		{
			string message = ValidationIssueResources.PleaseAuthorizeToTwitterAdsBeforeSavingThisChannel;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			// Each factory in this class uses its own code. A new factory that reused one would
			// produce issues that cannot be told apart by ValidationCode.
			validationIssue.ValidationCode = "Plugins-ValidationIssue-C9B30CD5";
			validationIssue.ResourceKey = "PleaseAuthorizeToTwitterAdsBeforeSavingThisChannel";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseAuthorizeToTwitterAdsBeforeSavingThisChannel", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-98F86C41", "98F86C41", "Plugins", "ValidationIssue", "PleaseConfigureAccessKey")]
		public static ValidationIssue PleaseConfigureAccessKey()
		{
			string message = ValidationIssueResources.PleaseConfigureAccessKey;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-98F86C41";
			validationIssue.ResourceKey = "PleaseConfigureAccessKey";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				// CultureInfo.InvariantCulture is passed explicitly, so this second lookup does
				// not depend on the calling thread's UI culture.
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureAccessKey", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-72FE9DD6", "72FE9DD6", "Plugins", "ValidationIssue", "PleaseConfigureADocumentDatabaseDefinition")]
		public static ValidationIssue PleaseConfigureADocumentDatabaseDefinition()
		{
			// ValidationIssueResources.Culture is read again on every call. Changing it between
			// calls changes both the Message text and whether InvariantMessage is filled.
			string message = ValidationIssueResources.PleaseConfigureADocumentDatabaseDefinition;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-72FE9DD6";
			validationIssue.ResourceKey = "PleaseConfigureADocumentDatabaseDefinition";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureADocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		/// <summary>
		/// The code string in this attribute must still equal the ValidationCode assigned in the
		/// body, which copies it verbatim.
		/// </summary>
		[ValidationIssueDisplay("Plugins-ValidationIssue-5AA45DF", "5AA45DF", "Plugins", "ValidationIssue", "PleaseConfigureAResolutionLevel")]
		public static ValidationIssue PleaseConfigureAResolutionLevel()
		{
			string message = ValidationIssueResources.PleaseConfigureAResolutionLevel;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-5AA45DF";
			validationIssue.ResourceKey = "PleaseConfigureAResolutionLevel";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				// This key must match ResourceKey above. A mismatch would store a different
				// resource's invariant text under this issue's key.
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureAResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-DE30AEBB", "DE30AEBB", "Plugins", "ValidationIssue", "PleaseConfigureAtLeastOneDeliveryState")]
		public static ValidationIssue PleaseConfigureAtLeastOneDeliveryState()
		{
			string message = ValidationIssueResources.PleaseConfigureAtLeastOneDeliveryState;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-DE30AEBB";
			validationIssue.ResourceKey = "PleaseConfigureAtLeastOneDeliveryState";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureAtLeastOneDeliveryState", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-4BED2989", "4BED2989", "Plugins", "ValidationIssue", "PleaseConfigureConnectionString")]
		public static ValidationIssue PleaseConfigureConnectionString()
		{
			string message = ValidationIssueResources.PleaseConfigureConnectionString;
			ValidationIssue validationIssue = new ValidationIssue();
			// Message is set first, but the order among these plain assignments does not matter.
			// Only InvariantMessage depends on a condition.
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-4BED2989";
			validationIssue.ResourceKey = "PleaseConfigureConnectionString";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureConnectionString", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-B692BF8C", "B692BF8C", "Plugins", "ValidationIssue", "PleaseConfigureDomain")]
		public static ValidationIssue PleaseConfigureDomain()
		{
			string message = ValidationIssueResources.PleaseConfigureDomain;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-B692BF8C";
			validationIssue.ResourceKey = "PleaseConfigureDomain";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureDomain", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-73C7A85B", "73C7A85B", "Plugins", "ValidationIssue", "PleaseConfigureEachPictureWithAnImageAsset")]
		public static ValidationIssue PleaseConfigureEachPictureWithAnImageAsset()
		{
			string message = ValidationIssueResources.PleaseConfigureEachPictureWithAnImageAsset;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-73C7A85B";
			validationIssue.ResourceKey = "PleaseConfigureEachPictureWithAnImageAsset";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureEachPictureWithAnImageAsset", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-C8470EB5", "C8470EB5", "Plugins", "ValidationIssue", "PleaseConfigureHostName")]
		public static ValidationIssue PleaseConfigureHostName()
		{
			string message = ValidationIssueResources.PleaseConfigureHostName;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-C8470EB5";
			validationIssue.ResourceKey = "PleaseConfigureHostName";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureHostName", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-266D7190", "266D7190", "Plugins", "ValidationIssue", "PleaseConfigureMatomoURL")]
		public static ValidationIssue PleaseConfigureMatomoURL()
		{
			string message = ValidationIssueResources.PleaseConfigureMatomoURL;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-266D7190";
			validationIssue.ResourceKey = "PleaseConfigureMatomoURL";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureMatomoURL", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-5E3438C1", "5E3438C1", "Plugins", "ValidationIssue", "PleaseConfigurePassword")]
		public static ValidationIssue PleaseConfigurePassword()
		{
			string message = ValidationIssueResources.PleaseConfigurePassword;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-5E3438C1";
			validationIssue.ResourceKey = "PleaseConfigurePassword";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigurePassword", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-2777195A", "2777195A", "Plugins", "ValidationIssue", "PleaseConfigureEVBEBEXRepositoryPath")]
		public static ValidationIssue PleaseConfigureEVBEBEXRepositoryPath()
		{
			string message = ValidationIssueResources.PleaseConfigureEVBEBEXRepositoryPath;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-2777195A";
			validationIssue.ResourceKey = "PleaseConfigureEVBEBEXRepositoryPath";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureEVBEBEXRepositoryPath", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-B958C83F", "B958C83F", "Plugins", "ValidationIssue", "PleaseConfigureSecretKey")]
		public static ValidationIssue PleaseConfigureSecretKey()
		{
			string message = ValidationIssueResources.PleaseConfigureSecretKey;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-B958C83F";
			validationIssue.ResourceKey = "PleaseConfigureSecretKey";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureSecretKey", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-7FB84520", "7FB84520", "Plugins", "ValidationIssue", "PleaseConfigureServerUrl")]
		public static ValidationIssue PleaseConfigureServerUrl()
		{
			string message = ValidationIssueResources.PleaseConfigureServerUrl;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-7FB84520";
			validationIssue.ResourceKey = "PleaseConfigureServerUrl";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureServerUrl", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-F749D742", "F749D742", "Plugins", "ValidationIssue", "PleaseConfigureSiteSuffix")]
		public static ValidationIssue PleaseConfigureSiteSuffix()
		{
			string message = ValidationIssueResources.PleaseConfigureSiteSuffix;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-F749D742";
			validationIssue.ResourceKey = "PleaseConfigureSiteSuffix";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureSiteSuffix", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-AB6C2B93", "AB6C2B93", "Plugins", "ValidationIssue", "PleaseConfigureStatesResultsFolderPath")]
		public static ValidationIssue PleaseConfigureStatesResultsFolderPath()
		{
			string message = ValidationIssueResources.PleaseConfigureStatesResultsFolderPath;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-AB6C2B93";
			validationIssue.ResourceKey = "PleaseConfigureStatesResultsFolderPath";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureStatesResultsFolderPath", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-4D071D6E", "4D071D6E", "Plugins", "ValidationIssue", "PleaseConfigureStringAttributeToAnalyze")]
		public static ValidationIssue PleaseConfigureStringAttributeToAnalyze()
		{
			string message = ValidationIssueResources.PleaseConfigureStringAttributeToAnalyze;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-4D071D6E";
			validationIssue.ResourceKey = "PleaseConfigureStringAttributeToAnalyze";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureStringAttributeToAnalyze", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-48D5ACE5", "48D5ACE5", "Plugins", "ValidationIssue", "PleaseConfigureTheUserName")]
		public static ValidationIssue PleaseConfigureTheUserName()
		{
			string message = ValidationIssueResources.PleaseConfigureTheUserName;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-48D5ACE5";
			validationIssue.ResourceKey = "PleaseConfigureTheUserName";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureTheUserName", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-16C41B03", "16C41B03", "Plugins", "ValidationIssue", "PleaseConfigureVirtualHost")]
		public static ValidationIssue PleaseConfigureVirtualHost()
		{
			string message = ValidationIssueResources.PleaseConfigureVirtualHost;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-16C41B03";
			validationIssue.ResourceKey = "PleaseConfigureVirtualHost";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureVirtualHost", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-E5DB1AAE", "E5DB1AAE", "Plugins", "ValidationIssue", "PleaseConfigureWebSiteURL")]
		public static ValidationIssue PleaseConfigureWebSiteURL()
		{
			string message = ValidationIssueResources.PleaseConfigureWebSiteURL;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-E5DB1AAE";
			validationIssue.ResourceKey = "PleaseConfigureWebSiteURL";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseConfigureWebSiteURL", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-6293BDFF", "6293BDFF", "Plugins", "ValidationIssue", "PleaseGenerateAnImagePreview")]
		public static ValidationIssue PleaseGenerateAnImagePreview()
		{
			string message = ValidationIssueResources.PleaseGenerateAnImagePreview;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-6293BDFF";
			validationIssue.ResourceKey = "PleaseGenerateAnImagePreview";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseGenerateAnImagePreview", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-A3A70D1A", "A3A70D1A", "Plugins", "ValidationIssue", "PleaseProvideABooleanAttributeForLimitedDataUseField")]
		public static ValidationIssue PleaseProvideABooleanAttributeForLimitedDataUseField()
		{
			string message = ValidationIssueResources.PleaseProvideABooleanAttributeForLimitedDataUseField;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-A3A70D1A";
			validationIssue.ResourceKey = "PleaseProvideABooleanAttributeForLimitedDataUseField";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideABooleanAttributeForLimitedDataUseField", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
		
		[ValidationIssueDisplay("Plugins-ValidationIssue-37DF1526", "37DF1526", "Plugins", "ValidationIssue", "PleaseProvideAccessKey")]
		public static ValidationIssue PleaseProvideAccessKey()
		{
			string message = ValidationIssueResources.PleaseProvideAccessKey;
			ValidationIssue validationIssue = new ValidationIssue();
			validationIssue.Message = message;
			validationIssue.ValidationCode = "Plugins-ValidationIssue-37DF1526";
			validationIssue.ResourceKey = "PleaseProvideAccessKey";
			validationIssue.ResourceFileName = "ValidationIssue";
			validationIssue.ResourceGroupName = "Plugins";
			if (!ExceptionExtensions.IsInvariantUICulture(ValidationIssueResources.Culture))
			{
				validationIssue.InvariantMessage = ValidationIssueResources.ResourceManager.GetString("PleaseProvideAccessKey", System.Globalization.CultureInfo.InvariantCulture);
			}
			return validationIssue;
		}
	}
}
