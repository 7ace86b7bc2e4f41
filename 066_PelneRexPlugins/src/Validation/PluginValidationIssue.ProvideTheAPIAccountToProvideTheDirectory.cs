/*
 * Builds ready-made validation issue objects, each reporting that one particular value was not
 * supplied, as part of a partial static class. Every method reads its localized text from the
 * ValidationIssue resource class under the current resource culture. It wraps that text in a new
 * PelneRex.Shared.Validation.ValidationIssue with a fixed code and the resource group, file and
 * key that locate the text. When that culture is not invariant, it also stores the
 * invariant-culture text. The methods share no state beyond the resource class and can be called
 * in any order.
 */
using PelneRex.Plugins.Validation.Globalization;
using PelneRex.Shared;
namespace PelneRex.Plugins.Validation
{
	public static partial class PluginValidationIssue
	{
		/// <summary>
		/// Attribute arguments run in this order: full validation code, its trailing suffix,
		/// resource group, resource file and resource key. Each must match the literals in the
		/// method body, because nothing here derives one value from another.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-4D0434A2", "4D0434A2", "Plugins", "ValidationIssue", "PleaseProvideTheAPIAccountPassword")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheAPIAccountPassword ()
		{
			// Reads the strongly typed resource property, which looks up the text for
			// ValidationIssue.Culture at the moment of the call, so the same method can return
			// different Message text after that culture changes.
			string message = ValidationIssue.PleaseProvideTheAPIAccountPassword;
			// The returned type is written out in full because the bare name ValidationIssue in
			// this file resolves to the resource class that supplies the text, Culture and
			// ResourceManager, not to the issue type.
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-4D0434A2", ResourceKey = "PleaseProvideTheAPIAccountPassword", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			// The invariant text is fetched only when the resource culture is reported as
			// non-invariant; on the other branch InvariantMessage is never assigned and keeps
			// whatever default the issue type gives it.
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheAPIAccountPassword", System.Globalization.CultureInfo.InvariantCulture);
			// A new instance is built on every call, so a caller may alter the returned issue
			// without affecting what later calls return.
			return result;
		}

		/// <summary>
		/// The second argument equals the segment after "Plugins-ValidationIssue-" in
		/// ValidationCode; editing one without the other makes the attribute describe a code the
		/// method never returns.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-4F617A53", "4F617A53", "Plugins", "ValidationIssue", "PleaseProvideTheAPIAccountUsername")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheAPIAccountUsername ()
		{
			// The username issue reads its own resource entry, separate from the password entry
			// above, so the two issues differ in both text and code.
			string message = ValidationIssue.PleaseProvideTheAPIAccountUsername;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-4F617A53", ResourceKey = "PleaseProvideTheAPIAccountUsername", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			// ResourceManager.GetString returns null when no entry with this key is found, so a
			// misspelled key literal here would leave InvariantMessage null while the Message
			// line, bound to the compiled property, still works.
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheAPIAccountUsername", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// The API base URL, API service URL and API URL are three distinct issues with three
		/// distinct codes, so a caller has to choose the method that matches the missing field.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-DF926FA", "DF926FA", "Plugins", "ValidationIssue", "PleaseProvideTheAPIBaseURL")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheAPIBaseURL ()
		{
			string message = ValidationIssue.PleaseProvideTheAPIBaseURL;
			// ResourceFileName and ResourceGroupName hold the same two literals in every method
			// shown, naming where the text lives, while ResourceKey names the entry inside that
			// file.
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-DF926FA", ResourceKey = "PleaseProvideTheAPIBaseURL", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			// Passing CultureInfo.InvariantCulture makes the resource manager return the neutral
			// resources instead of those for the current culture, so InvariantMessage carries one
			// wording whatever language Message was produced in.
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheAPIBaseURL", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Takes no input, so the only work that can fail is the resource lookup itself, not
		/// anything supplied by the caller.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-2F0D39CB", "2F0D39CB", "Plugins", "ValidationIssue", "PleaseProvideTheAPIKey")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheAPIKey ()
		{
			string message = ValidationIssue.PleaseProvideTheAPIKey;
			// Message is filled before ValidationCode and the resource fields, but all five are
			// set in one object initializer, so the caller never sees a partly filled issue.
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-2F0D39CB", ResourceKey = "PleaseProvideTheAPIKey", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheAPIKey", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// The secret issue differs from the key issue above only in its code and resource key; the
		/// construction steps are identical.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-8C870870", "8C870870", "Plugins", "ValidationIssue", "PleaseProvideTheAPISecret")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheAPISecret ()
		{
			string message = ValidationIssue.PleaseProvideTheAPISecret;
			// All five properties are set before the culture check, which makes InvariantMessage
			// the only member whose presence depends on the branch.
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-8C870870", ResourceKey = "PleaseProvideTheAPISecret", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheAPISecret", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// The service URL issue keeps its own code, separate from the base URL and plain API URL
		/// issues around it.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-F1576958", "F1576958", "Plugins", "ValidationIssue", "PleaseProvideTheAPIServiceURL")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheAPIServiceURL ()
		{
			string message = ValidationIssue.PleaseProvideTheAPIServiceURL;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-F1576958", ResourceKey = "PleaseProvideTheAPIServiceURL", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			// The current-culture text in Message and the invariant text in InvariantMessage come
			// from the same key, so they are two renderings of one entry.
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheAPIServiceURL", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Uses the key PleaseProvideTheAPIURL, not the base or service URL keys, so its text and
		/// code stand apart from both.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-ECF5B06B", "ECF5B06B", "Plugins", "ValidationIssue", "PleaseProvideTheAPIURL")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheAPIURL ()
		{
			string message = ValidationIssue.PleaseProvideTheAPIURL;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-ECF5B06B", ResourceKey = "PleaseProvideTheAPIURL", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheAPIURL", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// The API user issue is distinct from the API account username issue above, with its own
		/// key and code.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-B0D2C87D", "B0D2C87D", "Plugins", "ValidationIssue", "PleaseProvideTheAPIUser")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheAPIUser ()
		{
			string message = ValidationIssue.PleaseProvideTheAPIUser;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-B0D2C87D", ResourceKey = "PleaseProvideTheAPIUser", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheAPIUser", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Builds the issue for a missing app id through the same read, wrap and optional invariant
		/// lookup as the other methods.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-98731446", "98731446", "Plugins", "ValidationIssue", "PleaseProvideTheAppId")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheAppId ()
		{
			string message = ValidationIssue.PleaseProvideTheAppId;
			// ResourceKey repeats the name of the property read on the line above; keeping them
			// identical lets the key fetch the same entry again for another culture.
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-98731446", ResourceKey = "PleaseProvideTheAppId", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheAppId", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Reports a missing attribute for custom data; the code, key and text are fixed, so the
		/// issue does not name which attribute was expected.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-989BEB18", "989BEB18", "Plugins", "ValidationIssue", "PleaseProvideTheAttributeForCustomData")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheAttributeForCustomData ()
		{
			string message = ValidationIssue.PleaseProvideTheAttributeForCustomData;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-989BEB18", ResourceKey = "PleaseProvideTheAttributeForCustomData", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheAttributeForCustomData", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Builds the issue for a missing audience list name, with the group "Plugins" and file
		/// "ValidationIssue" like the rest.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-26656F81", "26656F81", "Plugins", "ValidationIssue", "PleaseProvideTheAudienceListName")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheAudienceListName ()
		{
			string message = ValidationIssue.PleaseProvideTheAudienceListName;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-26656F81", ResourceKey = "PleaseProvideTheAudienceListName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheAudienceListName", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Distinct from PleaseProvideTheAPIBaseURL: a separate key and code, even though both
		/// concern a base URL.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-3B6FAD42", "3B6FAD42", "Plugins", "ValidationIssue", "PleaseProvideTheBaseURL")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheBaseURL ()
		{
			string message = ValidationIssue.PleaseProvideTheBaseURL;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-3B6FAD42", ResourceKey = "PleaseProvideTheBaseURL", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheBaseURL", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// The callback service URL and the plain callback URL below are separate entries, so each
		/// has its own code.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-949CC3E3", "949CC3E3", "Plugins", "ValidationIssue", "PleaseProvideTheCallbackServiceURL")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheCallbackServiceURL ()
		{
			string message = ValidationIssue.PleaseProvideTheCallbackServiceURL;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-949CC3E3", ResourceKey = "PleaseProvideTheCallbackServiceURL", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheCallbackServiceURL", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Builds the issue for a missing callback URL, with its own text entry and code.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-738C04FC", "738C04FC", "Plugins", "ValidationIssue", "PleaseProvideTheCallbackURL")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheCallbackURL ()
		{
			string message = ValidationIssue.PleaseProvideTheCallbackURL;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-738C04FC", ResourceKey = "PleaseProvideTheCallbackURL", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheCallbackURL", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Builds the issue for a missing client id; the method takes no arguments, so the text
		/// cannot include the value that was expected.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-39FB5A8E", "39FB5A8E", "Plugins", "ValidationIssue", "PleaseProvideTheClientId")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheClientId ()
		{
			string message = ValidationIssue.PleaseProvideTheClientId;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-39FB5A8E", ResourceKey = "PleaseProvideTheClientId", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheClientId", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Builds the issue for a missing cloud name through the shared construction steps.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-E73F90F2", "E73F90F2", "Plugins", "ValidationIssue", "PleaseProvideTheCloudName")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheCloudName ()
		{
			string message = ValidationIssue.PleaseProvideTheCloudName;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-E73F90F2", ResourceKey = "PleaseProvideTheCloudName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheCloudName", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Builds the issue for a missing configuration set, with its own fixed code in the
		/// attribute and in the body.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-6B01C4B6", "6B01C4B6", "Plugins", "ValidationIssue", "PleaseProvideTheConfigurationSet")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheConfigurationSet ()
		{
			string message = ValidationIssue.PleaseProvideTheConfigurationSet;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-6B01C4B6", ResourceKey = "PleaseProvideTheConfigurationSet", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheConfigurationSet", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Reports a missing connection string; the issue carries only the fixed text and code,
		/// never the string itself.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-2A7C25D3", "2A7C25D3", "Plugins", "ValidationIssue", "PleaseProvideTheConnectionString")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheConnectionString ()
		{
			string message = ValidationIssue.PleaseProvideTheConnectionString;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-2A7C25D3", ResourceKey = "PleaseProvideTheConnectionString", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheConnectionString", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// The country attribute issue and the country code attribute issue below are separate
		/// entries with separate codes.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-69D47E42", "69D47E42", "Plugins", "ValidationIssue", "PleaseProvideTheCountryAttribute")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheCountryAttribute ()
		{
			string message = ValidationIssue.PleaseProvideTheCountryAttribute;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-69D47E42", ResourceKey = "PleaseProvideTheCountryAttribute", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheCountryAttribute", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Uses the key for a country code attribute, distinct from the plain country attribute key
		/// above.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-B99E19ED", "B99E19ED", "Plugins", "ValidationIssue", "PleaseProvideTheCountryCodeAttribute")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheCountryCodeAttribute ()
		{
			string message = ValidationIssue.PleaseProvideTheCountryCodeAttribute;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-B99E19ED", ResourceKey = "PleaseProvideTheCountryCodeAttribute", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheCountryCodeAttribute", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Method, property and key all use the name PleaseProvideTheCUsername exactly, so renaming
		/// any one of them means changing all of them.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-466DBFA9", "466DBFA9", "Plugins", "ValidationIssue", "PleaseProvideTheCUsername")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheCUsername ()
		{
			string message = ValidationIssue.PleaseProvideTheCUsername;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-466DBFA9", ResourceKey = "PleaseProvideTheCUsername", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheCUsername", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// The plain custom audience name issue; the next method uses a different key ending in
		/// Format.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-9B19CDD6", "9B19CDD6", "Plugins", "ValidationIssue", "PleaseProvideTheCustomAudienceName")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheCustomAudienceName ()
		{
			string message = ValidationIssue.PleaseProvideTheCustomAudienceName;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-9B19CDD6", ResourceKey = "PleaseProvideTheCustomAudienceName", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheCustomAudienceName", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Despite the Format suffix in its name, this method takes no argument.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-E992AAFB", "E992AAFB", "Plugins", "ValidationIssue", "PleaseProvideTheCustomAudienceNameFormat")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheCustomAudienceNameFormat ()
		{
			// No string.Format is applied here, so Message holds the resource text exactly as
			// stored, and any braces in it stay literal.
			string message = ValidationIssue.PleaseProvideTheCustomAudienceNameFormat;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-E992AAFB", ResourceKey = "PleaseProvideTheCustomAudienceNameFormat", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheCustomAudienceNameFormat", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Builds the issue for a missing data extension key, the last plain entry before the only
		/// method that takes an argument.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-8E2166C0", "8E2166C0", "Plugins", "ValidationIssue", "PleaseProvideTheDataExtensionKey")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheDataExtensionKey ()
		{
			string message = ValidationIssue.PleaseProvideTheDataExtensionKey;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-8E2166C0", ResourceKey = "PleaseProvideTheDataExtensionKey", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheDataExtensionKey", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// The only method shown with a parameter; arg0 is typed object, so any value can be passed
		/// and is formatted with its own string conversion.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-567E5E79", "567E5E79", "Plugins", "ValidationIssue", "PleaseProvideTheDataExtensionNameFormat")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheDataExtensionNameFormat (object arg0)
		{
			// Inserts arg0 into the resource template: if the template were "Name {0}" and arg0
			// were 42, Message would be "Name 42". A null arg0 formats as an empty string, and a
			// template with an index above {0} makes string.Format throw FormatException.
			string message = string.Format (ValidationIssue.PleaseProvideTheDataExtensionNameFormat, arg0);
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-567E5E79", ResourceKey = "PleaseProvideTheDataExtensionNameFormat", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			// The invariant template is formatted separately with the same arg0, so both messages
			// carry the same inserted value. If GetString returned null here, string.Format would
			// throw ArgumentNullException.
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = string.Format (ValidationIssue.ResourceManager.GetString ("PleaseProvideTheDataExtensionNameFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
			return result;
		}

		/// <summary>
		/// Builds the issue for a missing dataset ID with no arguments, like the methods before the
		/// format method.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-B0F717BB", "B0F717BB", "Plugins", "ValidationIssue", "PleaseProvideTheDatasetID")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheDatasetID ()
		{
			string message = ValidationIssue.PleaseProvideTheDatasetID;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-B0F717BB", ResourceKey = "PleaseProvideTheDatasetID", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheDatasetID", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}

		/// <summary>
		/// Builds the issue for a missing directory path, the last factory in this part of the
		/// class.
		/// </summary>
		[PelneRex.Shared.Validation.ValidationIssueDisplay("Plugins-ValidationIssue-F2363A4C", "F2363A4C", "Plugins", "ValidationIssue", "PleaseProvideTheDirectoryPath")]
		public static PelneRex.Shared.Validation.ValidationIssue
		PleaseProvideTheDirectoryPath ()
		{
			// Reads the directory path text under the current resource culture; the value comes
			// back fresh on each call because nothing here caches it.
			string message = ValidationIssue.PleaseProvideTheDirectoryPath;
			var result = new PelneRex.Shared.Validation.ValidationIssue { Message = message, ValidationCode = "Plugins-ValidationIssue-F2363A4C", ResourceKey = "PleaseProvideTheDirectoryPath", ResourceFileName = "ValidationIssue", ResourceGroupName = "Plugins" };
			if (!ValidationIssue.Culture.IsInvariantUICulture())
				result.InvariantMessage = ValidationIssue.ResourceManager.GetString ("PleaseProvideTheDirectoryPath", System.Globalization.CultureInfo.InvariantCulture);
			return result;
		}
	}
}
