/*
 * Builds localized validation issues for plugin settings, one parameterless or single-argument
 * factory per message. Each method reads the text for the resource class's current culture and
 * wraps it in a new ValidationIssue tagged with a code, resource key, resource file name and
 * group. When that culture is not the invariant UI culture, it also stores the invariant-culture
 * text of the same key, so the issue carries both. Calls share no state beyond the static resource
 * class, whose culture is read on every call, so each result follows whatever culture is set at
 * the moment the method runs. Only the start-date factory takes an argument, which it formats into
 * both texts.
 */
using System.Text;
using System.Globalization;
using System.Runtime.CompilerServices;
using PelneRex.Shared.Validation;
using PelneRex.Shared;

namespace PelneRex.Plugins.Validation
{
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute repeats the values set below in this order: the full validation code, its
        /// trailing hex part on its own, the group, the resource file name and the resource key.
        /// Editing one place without the other leaves the attribute and the built issue describing
        /// different entries.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1C94ACCD", "1C94ACCD", "Plugins", "ValidationIssue", "PleaseProvideRedirectUri")]
        public static ValidationIssue PleaseProvideRedirectUri()
        {
            // The text is read through the resource class's strongly typed property, so it is
            // whatever that class resolves for its current culture when this line runs, not when
            // the issue is later shown.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideRedirectUri;
            // A fresh ValidationIssue is built on every call, so callers may change the returned
            // object without affecting later calls.
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-1C94ACCD",
				ResourceKey = "PleaseProvideRedirectUri",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			// The second lookup is skipped when the resource culture is the invariant UI culture,
			// since both lookups would then target the same culture. In that case InvariantMessage
			// keeps whatever default ValidationIssue gives it.
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                // Passing CultureInfo.InvariantCulture asks the ResourceManager for the neutral
                // resources whatever the resource class's culture is. The key string must match
                // the resource entry exactly, because ResourceManager returns null for a name it
                // cannot find.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideRedirectUri", CultureInfo.InvariantCulture);
			}
			
			// The issue is only returned. This method neither logs nor throws it, so the caller
			// decides what it blocks.
			return issue;
        }

        /// <summary>
        /// This has the same shape as the Uri variant but a separate key and code.
        /// "PleaseProvideRedirectUrl" differs only in its last letter, so picking the wrong factory
        /// yields a different message and code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-48B0A9E", "48B0A9E", "Plugins", "ValidationIssue", "PleaseProvideRedirectUrl")]
        public static ValidationIssue PleaseProvideRedirectUrl()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideRedirectUrl;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-48B0A9E",
				ResourceKey = "PleaseProvideRedirectUrl",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			// The culture test is repeated in every factory rather than cached, so a culture
			// change between calls takes effect on the next issue built.
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideRedirectUrl", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        /// <summary>
        /// This code suffix has eight hex characters, while others in this class, such as the Url
        /// one, have fewer. Code reading these validation codes cannot assume a fixed length.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1B6C3082", "1B6C3082", "Plugins", "ValidationIssue", "PleaseProvideRootFolderName")]
        public static ValidationIssue PleaseProvideRootFolderName()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideRootFolderName;
            // ResourceFileName and ResourceGroupName hold the same two values in every factory of
            // this class; only ValidationCode and ResourceKey vary per message.
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-1B6C3082",
				ResourceKey = "PleaseProvideRootFolderName",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideRootFolderName", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-DB2AE5C4", "DB2AE5C4", "Plugins", "ValidationIssue", "PleaseProvideSecondaryPassword")]
        public static ValidationIssue PleaseProvideSecondaryPassword()
        {
            // Parameterless factories put no caller data into the text; the message is the
            // resource string unchanged.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideSecondaryPassword;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-DB2AE5C4",
				ResourceKey = "PleaseProvideSecondaryPassword",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                // For a non-invariant culture each call does two resource reads, the localized one
                // for Message and this invariant one.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideSecondaryPassword", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        /// <summary>
        /// The key keeps the exact casing of its resource entry. ResourceManager matches names
        /// case-sensitively unless its IgnoreCase flag is set, so "RoleArn" here must agree with
        /// the resource file.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F19A6EF7", "F19A6EF7", "Plugins", "ValidationIssue", "PleaseProvideSegmentRoleArn")]
        public static ValidationIssue PleaseProvideSegmentRoleArn()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideSegmentRoleArn;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-F19A6EF7",
				ResourceKey = "PleaseProvideSegmentRoleArn",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideSegmentRoleArn", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-EB11A613", "EB11A613", "Plugins", "ValidationIssue", "PleaseProvideSendDataExtensionTemplateName")]
        public static ValidationIssue PleaseProvideSendDataExtensionTemplateName()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideSendDataExtensionTemplateName;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-EB11A613",
				ResourceKey = "PleaseProvideSendDataExtensionTemplateName",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                // The same literal appears in the attribute, in ResourceKey and in this lookup.
                // Renaming the resource entry means changing all three along with the property
                // read on the Message line.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideSendDataExtensionTemplateName", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-F07CDB95", "F07CDB95", "Plugins", "ValidationIssue", "PleaseProvideSendingDomain")]
        public static ValidationIssue PleaseProvideSendingDomain()
        {
            // Message is set once in the initializer and is never reassigned in this method.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideSendingDomain;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-F07CDB95",
				ResourceKey = "PleaseProvideSendingDomain",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			// The check is made on the resource class's static Culture property, so the branch
			// follows whatever value that property holds at the moment of the call.
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideSendingDomain", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        /// <summary>
        /// Server URL and the service URL below are separate entries with distinct codes. Both keys
        /// spell it "URL" in upper case, unlike the "Url" spelling of the redirect key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-43695273", "43695273", "Plugins", "ValidationIssue", "PleaseProvideServerURL")]
        public static ValidationIssue PleaseProvideServerURL()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideServerURL;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-43695273",
				ResourceKey = "PleaseProvideServerURL",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			// The literal key here must name the same entry as the property used on the Message
			// line; if they differ, Message and InvariantMessage show two different entries.
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideServerURL", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        /// <summary>
        /// ServiceID keeps an uppercase "ID", while SubscriptionId further down uses "Id"; each key
        /// string must follow its own resource entry.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-EB1FE27D", "EB1FE27D", "Plugins", "ValidationIssue", "PleaseProvideServiceID")]
        public static ValidationIssue PleaseProvideServiceID()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideServiceID;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-EB1FE27D",
				ResourceKey = "PleaseProvideServiceID",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideServiceID", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-E7090873", "E7090873", "Plugins", "ValidationIssue", "PleaseProvideServiceURL")]
        public static ValidationIssue PleaseProvideServiceURL()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideServiceURL;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-E7090873",
				ResourceKey = "PleaseProvideServiceURL",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                // When the resource class's culture is non-invariant, this invariant text is kept
                // alongside the localized Message, so the issue carries the same message in two
                // cultures.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideServiceURL", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-F61032BA", "F61032BA", "Plugins", "ValidationIssue", "PleaseProvideSomeContent")]
        public static ValidationIssue PleaseProvideSomeContent()
        {
            // The resource text is assigned without string.Format, so any braces it contains reach
            // the caller literally.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideSomeContent;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-F61032BA",
				ResourceKey = "PleaseProvideSomeContent",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                // The invariant text is stored just as ResourceManager returns it, unformatted
                // like Message.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideSomeContent", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        /// <summary>
        /// The digit in "SSH2" is part of the key name and must appear unchanged in the resource
        /// file.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-FAA20D68", "FAA20D68", "Plugins", "ValidationIssue", "PleaseProvideSSH2Key")]
        public static ValidationIssue PleaseProvideSSH2Key()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideSSH2Key;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-FAA20D68",
				ResourceKey = "PleaseProvideSSH2Key",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideSSH2Key", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        /// <summary>
        /// This is the only factory with a parameter. The attribute does not list it, and the
        /// initializer stores it in no field, so the argument survives only inside the formatted
        /// texts.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8AC20851", "8AC20851", "Plugins", "ValidationIssue", "PleaseProvideStartDate")]
        public static ValidationIssue PleaseProvideStartDate(object? arg0)
        {
            // string.Format puts arg0 in place of {0} in the localized pattern, using the current
            // thread culture to format it; a null arg0 becomes an empty string. For example, a
            // pattern "Start {0}" with arg0 = 7 yields "Start 7".
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideStartDate, arg0);
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-8AC20851",
				ResourceKey = "PleaseProvideStartDate",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                // The invariant pattern gets the same arg0 but is still formatted with the
                // thread's current culture, since no provider is passed, so a number or date can
                // appear in local style inside InvariantMessage. The key must exist in the
                // invariant resources, because string.Format throws ArgumentNullException on a
                // null format string.
                issue.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideStartDate", CultureInfo.InvariantCulture), arg0);
			}
			
			// Both texts are finished strings before return, so later changes to the object passed
			// as arg0 do not alter the issue.
			return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-8BB7ED05", "8BB7ED05", "Plugins", "ValidationIssue", "PleaseProvideStorageAccount")]
        public static ValidationIssue PleaseProvideStorageAccount()
        {
            // Unlike the start-date factory, this text has no argument formatted into it, so
            // ResourceKey alone is enough to look it up again in another culture.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideStorageAccount;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-8BB7ED05",
				ResourceKey = "PleaseProvideStorageAccount",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideStorageAccount", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-9E0EC031", "9E0EC031", "Plugins", "ValidationIssue", "PleaseProvideSubdomain")]
        public static ValidationIssue PleaseProvideSubdomain()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideSubdomain;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-9E0EC031",
				ResourceKey = "PleaseProvideSubdomain",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideSubdomain", CultureInfo.InvariantCulture);
			}
			
			// Returned issues are not cached; two calls give two distinct objects with equal field
			// values.
			return issue;
        }

        /// <summary>
        /// The resource key spells out the whole condition rather than an abbreviation. Lookups use
        /// it verbatim, so its length does not change how the issue is built.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B09829EE", "B09829EE", "Plugins", "ValidationIssue", "PleaseProvideSubscriberKeyAttributeColumnWhenRecipientEmailDeduplicationIsDisabled")]
        public static ValidationIssue PleaseProvideSubscriberKeyAttributeColumnWhenRecipientEmailDeduplicationIsDisabled()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideSubscriberKeyAttributeColumnWhenRecipientEmailDeduplicationIsDisabled;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-B09829EE",
				ResourceKey = "PleaseProvideSubscriberKeyAttributeColumnWhenRecipientEmailDeduplicationIsDisabled",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideSubscriberKeyAttributeColumnWhenRecipientEmailDeduplicationIsDisabled", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        /// <summary>
        /// Suffix and key are independent fixed literals; the code is not derived from the key at
        /// run time.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-FE80EA46", "FE80EA46", "Plugins", "ValidationIssue", "PleaseProvideSubscriberListID")]
        public static ValidationIssue PleaseProvideSubscriberListID()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideSubscriberListID;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-FE80EA46",
				ResourceKey = "PleaseProvideSubscriberListID",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideSubscriberListID", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-F986378B", "F986378B", "Plugins", "ValidationIssue", "PleaseProvideSubscriptionId")]
        public static ValidationIssue PleaseProvideSubscriptionId()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideSubscriptionId;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-F986378B",
				ResourceKey = "PleaseProvideSubscriptionId",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideSubscriptionId", CultureInfo.InvariantCulture);
			}
			
			// The result depends only on the resource class's culture at this moment, since the
			// method takes no argument.
			return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-86AA5BF", "86AA5BF", "Plugins", "ValidationIssue", "PleaseProvideTableNameToWhichSalesforceDataToBeImported")]
        public static ValidationIssue PleaseProvideTableNameToWhichSalesforceDataToBeImported()
        {
            // Because this is a static property access, the text is fetched on each call rather
            // than stored in this class.
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTableNameToWhichSalesforceDataToBeImported;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-86AA5BF",
				ResourceKey = "PleaseProvideTableNameToWhichSalesforceDataToBeImported",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTableNameToWhichSalesforceDataToBeImported", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        /// <summary>
        /// Text content and the "some content" message are separate resource entries with their own
        /// codes, even though both factories are built the same way.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8649685", "8649685", "Plugins", "ValidationIssue", "PleaseProvideTextContent")]
        public static ValidationIssue PleaseProvideTextContent()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTextContent;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-8649685",
				ResourceKey = "PleaseProvideTextContent",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTextContent", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        /// <summary>
        /// From here the keys take the form PleaseProvideThe..., a naming difference only; the
        /// build steps are unchanged.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3E603D7", "3E603D7", "Plugins", "ValidationIssue", "PleaseProvideTheAccessKey")]
        public static ValidationIssue PleaseProvideTheAccessKey()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheAccessKey;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-3E603D7",
				ResourceKey = "PleaseProvideTheAccessKey",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAccessKey", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        /// <summary>
        /// Access key and access token are distinct entries, and each issue carries its own
        /// ValidationCode, which stays the same whatever culture the Message was read in.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8B101667", "8B101667", "Plugins", "ValidationIssue", "PleaseProvideTheAccessToken")]
        public static ValidationIssue PleaseProvideTheAccessToken()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheAccessToken;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-8B101667",
				ResourceKey = "PleaseProvideTheAccessToken",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAccessToken", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        /// <summary>
        /// This six-character suffix is the shortest in this class; ValidationCode is still the
        /// group and file names joined with hyphens before it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C176F2", "C176F2", "Plugins", "ValidationIssue", "PleaseProvideTheAccountId")]
        public static ValidationIssue PleaseProvideTheAccountId()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheAccountId;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-C176F2",
				ResourceKey = "PleaseProvideTheAccountId",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAccountId", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-558734DF", "558734DF", "Plugins", "ValidationIssue", "PleaseProvideTheAccountSID")]
        public static ValidationIssue PleaseProvideTheAccountSID()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheAccountSID;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-558734DF",
				ResourceKey = "PleaseProvideTheAccountSID",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                // The lookup uses the key string instead of the AccountSID property, because that
                // property resolves the resource class's configured culture rather than the
                // invariant one.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAccountSID", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        /// <summary>
        /// The three Acoustic keys below are separate entries, each with its own code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-FAA06C94", "FAA06C94", "Plugins", "ValidationIssue", "PleaseProvideTheAcousticFTPServerAddress")]
        public static ValidationIssue PleaseProvideTheAcousticFTPServerAddress()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheAcousticFTPServerAddress;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-FAA06C94",
				ResourceKey = "PleaseProvideTheAcousticFTPServerAddress",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAcousticFTPServerAddress", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        /// <summary>
        /// FTP server address and host server URL are separate keys; the factory chosen decides
        /// which resource text and code the issue reports.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7D3577B3", "7D3577B3", "Plugins", "ValidationIssue", "PleaseProvideTheAcousticHostServerURL")]
        public static ValidationIssue PleaseProvideTheAcousticHostServerURL()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheAcousticHostServerURL;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-7D3577B3",
				ResourceKey = "PleaseProvideTheAcousticHostServerURL",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAcousticHostServerURL", CultureInfo.InvariantCulture);
			}
			
			return issue;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-8A43F8A", "8A43F8A", "Plugins", "ValidationIssue", "PleaseProvideTheAcousticWebServiceAddress")]
        public static ValidationIssue PleaseProvideTheAcousticWebServiceAddress()
        {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.PleaseProvideTheAcousticWebServiceAddress;
            var issue = new ValidationIssue()
            {
                Message = message,
				ValidationCode = "Plugins-ValidationIssue-8A43F8A",
				ResourceKey = "PleaseProvideTheAcousticWebServiceAddress",
				ResourceFileName = "ValidationIssue",
				ResourceGroupName = "Plugins"
            };
            
			if (!PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
			{
                // Here too only the non-invariant branch adds this neutral-culture text; the key
                // literal must match the property read for Message.
                issue.InvariantMessage = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideTheAcousticWebServiceAddress", CultureInfo.InvariantCulture);
			}
			
			// The issue is returned with InvariantMessage filled only for a non-invariant resource
			// culture, as in each factory of this class.
			return issue;
        }

    }
}
