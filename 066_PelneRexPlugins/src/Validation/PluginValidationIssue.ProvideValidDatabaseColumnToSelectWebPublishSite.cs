/*
 * Produces the ValidationIssue objects that plug-in checks report, with one static factory per
 * message, each returning a newly built object filled in a single object initializer. A caller
 * picks the method for the failure it found. The method reads the localized text from
 * Globalization.ValidationIssue, then passes that resource class's Culture to
 * ExceptionExtensions.IsInvariantUICulture to decide whether a second copy is also fetched through
 * ResourceManager under the invariant culture. Three methods take arg0 and pass both texts through
 * string.Format, while the rest return the resource text unchanged. No fields are kept, so calls
 * need no set-up and may come in any order.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;

    /// <summary>
    /// Builds the plug-in validation issues. Every member follows one pattern. Each call creates a
    /// new ValidationIssue, so changing one returned issue never affects another. Message is read
    /// through the generated resource property. InvariantMessage is left null when
    /// IsInvariantUICulture reports the resource culture as invariant; otherwise it is read again
    /// through ResourceManager by the same key. Code, key, file and group are copied as literals
    /// that mirror the method's attribute.
    /// </summary>
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute takes five arguments: code, code suffix, group, file and key. They must
        /// match the initializer below. ValidationCode is group, file and suffix joined by hyphens:
        /// "Plugins" + "-" + "ValidationIssue" + "-" + "609092D6" gives
        /// "Plugins-ValidationIssue-609092D6". ResourceKey repeats the method name, the resource
        /// property name and the string passed to GetString. That string is not checked at compile
        /// time, so a misspelling only shows up when the lookup runs.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-609092D6", "609092D6", "Plugins", "ValidationIssue", "PleaseProvideValidDatabaseColumnAttribute")]
        public static ValidationIssue PleaseProvideValidDatabaseColumnAttribute() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseProvideValidDatabaseColumnAttribute,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidDatabaseColumnAttribute", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-609092D6",
                ResourceKey = "PleaseProvideValidDatabaseColumnAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// The resource text is returned without string.Format, so any braces in it appear
        /// literally. The same holds for every parameterless member here.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F5ED898F", "F5ED898F", "Plugins", "ValidationIssue", "PleaseProvideValidDeepLink")]
        public static ValidationIssue PleaseProvideValidDeepLink() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseProvideValidDeepLink,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidDeepLink", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-F5ED898F",
                ResourceKey = "PleaseProvideValidDeepLink",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// The attribute's arguments line up with the initializer by position. The first equals
        /// ValidationCode, the second is the part after the last hyphen, the third equals
        /// ResourceGroupName, the fourth ResourceFileName and the fifth ResourceKey. Here that
        /// gives "Plugins-ValidationIssue-9122A151", "9122A151", "Plugins", "ValidationIssue" and
        /// the method name. Nothing in this method compares these strings with one another, so an
        /// edit to one of them has to be made by hand in every place it appears.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9122A151", "9122A151", "Plugins", "ValidationIssue", "PleaseProvideValidExternalDynamicContentSharedFolder")]
        public static ValidationIssue PleaseProvideValidExternalDynamicContentSharedFolder() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseProvideValidExternalDynamicContentSharedFolder,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidExternalDynamicContentSharedFolder", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-9122A151",
                ResourceKey = "PleaseProvideValidExternalDynamicContentSharedFolder",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// Object initializer members are assigned in the order written, so the Message property is
        /// read first and the invariant lookup comes second. If reading Message throws, the
        /// exception leaves the method and no ValidationIssue is returned, and the culture check
        /// and GetString never run. The key differs from the shared-folder member just above only
        /// in its last word. Copying that member and editing it by hand is therefore where a stale
        /// key or code is most likely to survive unnoticed.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-EE4EC6B1", "EE4EC6B1", "Plugins", "ValidationIssue", "PleaseProvideValidExternalDynamicContentURL")]
        public static ValidationIssue PleaseProvideValidExternalDynamicContentURL() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseProvideValidExternalDynamicContentURL,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidExternalDynamicContentURL", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-EE4EC6B1",
                ResourceKey = "PleaseProvideValidExternalDynamicContentURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// This suffix has seven characters where the others have eight. It is written the same way
        /// in the attribute's first and second arguments and in ValidationCode, and those copies
        /// must stay identical.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-58E3AA8", "58E3AA8", "Plugins", "ValidationIssue", "PleaseProvideValidMailMergeSharedFolderPath")]
        public static ValidationIssue PleaseProvideValidMailMergeSharedFolderPath() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseProvideValidMailMergeSharedFolderPath,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidMailMergeSharedFolderPath", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-58E3AA8",
                ResourceKey = "PleaseProvideValidMailMergeSharedFolderPath",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// For a parameterless member such as this one, ResourceManager.GetString with
        /// CultureInfo.InvariantCulture returns the neutral resource text, or null when the key has
        /// no entry. That null is stored as it is in InvariantMessage. A null InvariantMessage can
        /// therefore mean either that the culture check returned true or that the key was not
        /// found, and the code does not tell the two cases apart.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4E9718C9", "4E9718C9", "Plugins", "ValidationIssue", "PleaseProvideValidServiceURL")]
        public static ValidationIssue PleaseProvideValidServiceURL() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseProvideValidServiceURL,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidServiceURL", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-4E9718C9",
                ResourceKey = "PleaseProvideValidServiceURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// The code suffix here and in ValidationCode must stay as written; only group, file and
        /// suffix make up the code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9BE16C79", "9BE16C79", "Plugins", "ValidationIssue", "PleaseProvideValidSFTPFTPLocation")]
        public static ValidationIssue PleaseProvideValidSFTPFTPLocation() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseProvideValidSFTPFTPLocation,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidSFTPFTPLocation", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-9BE16C79",
                ResourceKey = "PleaseProvideValidSFTPFTPLocation",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// This member and PleaseProvideXMLFilesSharedFolder further down are separate. Their names
        /// differ in the case of the Xml letters and in the trailing Path, and they carry different
        /// codes, 92B089C9 and C8378444. Each reads only its own key, so removing or renaming one
        /// changes nothing about the other, and callers must pick the member whose message they
        /// mean.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-92B089C9", "92B089C9", "Plugins", "ValidationIssue", "PleaseProvideValidXmlFilesSharedFolderPath")]
        public static ValidationIssue PleaseProvideValidXmlFilesSharedFolderPath() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseProvideValidXmlFilesSharedFolderPath,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidXmlFilesSharedFolderPath", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-92B089C9",
                ResourceKey = "PleaseProvideValidXmlFilesSharedFolderPath",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// No value is passed in, so the message cannot say which script content is missing, and
        /// the text is fixed for each culture. Apart from its resource strings and the suffix
        /// 5136D369, the initializer matches its neighbours. ValidationCode becomes
        /// "Plugins-ValidationIssue-5136D369", and ResourceKey, the GetString key and the resource
        /// property all use the method name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5136D369", "5136D369", "Plugins", "ValidationIssue", "PleaseProvideValuesInAllScriptContent")]
        public static ValidationIssue PleaseProvideValuesInAllScriptContent() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseProvideValuesInAllScriptContent,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValuesInAllScriptContent", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-5136D369",
                ResourceKey = "PleaseProvideValuesInAllScriptContent",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// Same pattern as the other plain members. ResourceFileName and ResourceGroupName are the
        /// same constants for every issue in this class.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8225B2F3", "8225B2F3", "Plugins", "ValidationIssue", "PleaseProvideWordSpacingVariance")]
        public static ValidationIssue PleaseProvideWordSpacingVariance() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseProvideWordSpacingVariance,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideWordSpacingVariance", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-8225B2F3",
                ResourceKey = "PleaseProvideWordSpacingVariance",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// This is the counterpart of the XmlFilesSharedFolderPath member above, with its own key
        /// spelled with capital XML and without Path. The GetString argument, ResourceKey, the
        /// attribute's fifth argument and the resource property name all use that exact spelling.
        /// Changing the capitals in only some of them makes the string lookups disagree with the
        /// property, and the compiler does not catch that.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C8378444", "C8378444", "Plugins", "ValidationIssue", "PleaseProvideXMLFilesSharedFolder")]
        public static ValidationIssue PleaseProvideXMLFilesSharedFolder() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseProvideXMLFilesSharedFolder,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideXMLFilesSharedFolder", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-C8378444",
                ResourceKey = "PleaseProvideXMLFilesSharedFolder",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// This only builds the message that asks for a token reset. No token is read or changed
        /// here.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AF7E9E10", "AF7E9E10", "Plugins", "ValidationIssue", "PleaseResetTheAuthorizationToken")]
        public static ValidationIssue PleaseResetTheAuthorizationToken() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseResetTheAuthorizationToken,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseResetTheAuthorizationToken", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-AF7E9E10",
                ResourceKey = "PleaseResetTheAuthorizationToken",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// There are two outcomes. When IsInvariantUICulture returns true for
        /// Globalization.ValidationIssue.Culture, only Message is filled and InvariantMessage is
        /// null. When it returns false, GetString runs a second lookup under
        /// CultureInfo.InvariantCulture and its result goes to InvariantMessage. Each member in
        /// this class has the same conditional, so code that consumes any returned issue has to
        /// accept a null InvariantMessage.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AEE827B9", "AEE827B9", "Plugins", "ValidationIssue", "PleaseSelectADestinationAccountToDistributeSegment")]
        public static ValidationIssue PleaseSelectADestinationAccountToDistributeSegment() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseSelectADestinationAccountToDistributeSegment,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectADestinationAccountToDistributeSegment", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-AEE827B9",
                ResourceKey = "PleaseSelectADestinationAccountToDistributeSegment",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// Globalization.ValidationIssue.Culture is read again on every call rather than captured
        /// once. A change to it between two calls therefore shows up in the culture check for the
        /// next issue built. Issues already returned keep the strings they were given, since each
        /// one was filled when its own call ran. This holds for each member of the class, because
        /// none of them stores anything between calls.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-93771A21", "93771A21", "Plugins", "ValidationIssue", "PleaseSelectAFileType")]
        public static ValidationIssue PleaseSelectAFileType() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseSelectAFileType,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectAFileType", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-93771A21",
                ResourceKey = "PleaseSelectAFileType",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// The resource property and the GetString key must both be renamed if this key changes.
        /// Otherwise Message and InvariantMessage will come from different entries.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D8A3CF1E", "D8A3CF1E", "Plugins", "ValidationIssue", "PleaseSelectAGoogleAdsCustomerMatchChannel")]
        public static ValidationIssue PleaseSelectAGoogleAdsCustomerMatchChannel() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseSelectAGoogleAdsCustomerMatchChannel,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectAGoogleAdsCustomerMatchChannel", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-D8A3CF1E",
                ResourceKey = "PleaseSelectAGoogleAdsCustomerMatchChannel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// Each call runs new ValidationIssue, so two calls give two distinct references even
        /// though every string in them matches. A caller that changes one issue leaves later
        /// results untouched. ValidationCode here is "Plugins-ValidationIssue-" followed by
        /// "F8007392". "PleaseSelectAnApp" serves as ResourceKey, as the GetString key and as the
        /// resource property name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F8007392", "F8007392", "Plugins", "ValidationIssue", "PleaseSelectAnApp")]
        public static ValidationIssue PleaseSelectAnApp() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseSelectAnApp,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectAnApp", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-F8007392",
                ResourceKey = "PleaseSelectAnApp",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// The name differs from the app member just above by its last words, so
        /// "PleaseSelectAnApp" and "PleaseSelectAnAudienceList" are easy to swap when copying.
        /// Traced for a non-invariant culture, Message comes from the PleaseSelectAnAudienceList
        /// property, InvariantMessage from GetString("PleaseSelectAnAudienceList",
        /// InvariantCulture), and ValidationCode is "Plugins-ValidationIssue-81EB7633". Each of
        /// those strings must name the audience-list entry, or the issue mixes texts and codes from
        /// two messages.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-81EB7633", "81EB7633", "Plugins", "ValidationIssue", "PleaseSelectAnAudienceList")]
        public static ValidationIssue PleaseSelectAnAudienceList() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseSelectAnAudienceList,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectAnAudienceList", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-81EB7633",
                ResourceKey = "PleaseSelectAnAudienceList",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// Both texts come from string.Format with arg0, so arg0 is formatted twice. The templates
        /// may use only {0}. A template naming {1} throws FormatException, and a null arg0 fills
        /// the placeholder with an empty string. string.Format formats arg0 with the current
        /// culture, not with Globalization.ValidationIssue.Culture, so numbers or dates passed here
        /// follow the thread's settings. If GetString finds no entry for the key, it returns null,
        /// and string.Format then throws ArgumentNullException instead of leaving InvariantMessage
        /// null. That makes the key spelling matter more here than in the plain members.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6C828C43", "6C828C43", "Plugins", "ValidationIssue", "PleaseSelectAtLeastOneCountryToCreateALookalike")]
        public static ValidationIssue PleaseSelectAtLeastOneCountryToCreateALookalike(object arg0) => 
            new ValidationIssue { 
                Message = string.Format(Globalization.ValidationIssue.PleaseSelectAtLeastOneCountryToCreateALookalike, arg0),
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectAtLeastOneCountryToCreateALookalike", System.Globalization.CultureInfo.InvariantCulture), arg0),
                ValidationCode = "Plugins-ValidationIssue-6C828C43",
                ResourceKey = "PleaseSelectAtLeastOneCountryToCreateALookalike",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// This member is parameterless, unlike the Salesforce channel member below, which formats
        /// arg0 into its text. The two read different keys and carry different codes, 7FD42081 here
        /// and 5B71A84B there. A caller that needs a value shown in the message must use the
        /// formatted member, because this one has no way to carry it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7FD42081", "7FD42081", "Plugins", "ValidationIssue", "PleaseSelectChannel")]
        public static ValidationIssue PleaseSelectChannel() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseSelectChannel,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectChannel", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-7FD42081",
                ResourceKey = "PleaseSelectChannel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// The formatting rules of the country message apply here too. arg0 goes into both texts
        /// and is formatted with the current culture. Only {0} may appear, and a null arg0 renders
        /// as empty.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5B71A84B", "5B71A84B", "Plugins", "ValidationIssue", "PleaseSelectChannelToSynchronizeWithSalesforce")]
        public static ValidationIssue PleaseSelectChannelToSynchronizeWithSalesforce(object arg0) => 
            new ValidationIssue { 
                Message = string.Format(Globalization.ValidationIssue.PleaseSelectChannelToSynchronizeWithSalesforce, arg0),
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectChannelToSynchronizeWithSalesforce", System.Globalization.CultureInfo.InvariantCulture), arg0),
                ValidationCode = "Plugins-ValidationIssue-5B71A84B",
                ResourceKey = "PleaseSelectChannelToSynchronizeWithSalesforce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// The existing tailored audience member and the tailored audience channel member below are
        /// separate. Their keys are "PleaseSelectExistingTailoredAudience" and
        /// "PleaseSelectTailoredAudienceChannel", and their codes are 36C1878D and 39FC54B9. Both
        /// are parameterless, so neither message names the audience or channel concerned, and each
        /// returns its resource text without string.Format.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-36C1878D", "36C1878D", "Plugins", "ValidationIssue", "PleaseSelectExistingTailoredAudience")]
        public static ValidationIssue PleaseSelectExistingTailoredAudience() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseSelectExistingTailoredAudience,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectExistingTailoredAudience", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-36C1878D",
                ResourceKey = "PleaseSelectExistingTailoredAudience",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// Same rules as the other formatted members. A missing key makes string.Format throw
        /// rather than return null, so the key string must match the resource exactly.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-EBB168CC", "EBB168CC", "Plugins", "ValidationIssue", "PleaseSelectLeadStatus")]
        public static ValidationIssue PleaseSelectLeadStatus(object arg0) => 
            new ValidationIssue { 
                Message = string.Format(Globalization.ValidationIssue.PleaseSelectLeadStatus, arg0),
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectLeadStatus", System.Globalization.CultureInfo.InvariantCulture), arg0),
                ValidationCode = "Plugins-ValidationIssue-EBB168CC",
                ResourceKey = "PleaseSelectLeadStatus",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// This member follows the plain pattern. Message is the resource property, and
        /// InvariantMessage is either null or the invariant-culture lookup of
        /// "PleaseSelectTailoredAudienceChannel". The remaining four properties are the literal
        /// strings that also appear in the attribute, giving ValidationCode
        /// "Plugins-ValidationIssue-39FC54B9" and ResourceKey equal to the method name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-39FC54B9", "39FC54B9", "Plugins", "ValidationIssue", "PleaseSelectTailoredAudienceChannel")]
        public static ValidationIssue PleaseSelectTailoredAudienceChannel() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseSelectTailoredAudienceChannel,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectTailoredAudienceChannel", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-39FC54B9",
                ResourceKey = "PleaseSelectTailoredAudienceChannel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// The third and fourth attribute arguments, "Plugins" and "ValidationIssue", are the
        /// values assigned to ResourceGroupName and ResourceFileName. They are also the first two
        /// hyphen-separated parts of ValidationCode. Changing the group or file for one member
        /// means updating the attribute, the two assignments and both copies of the code string
        /// together; otherwise the code would no longer be made of its group, file and suffix.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D0B76FA7", "D0B76FA7", "Plugins", "ValidationIssue", "PleaseSelectTheResponseKeywordField")]
        public static ValidationIssue PleaseSelectTheResponseKeywordField() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseSelectTheResponseKeywordField,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectTheResponseKeywordField", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-D0B76FA7",
                ResourceKey = "PleaseSelectTheResponseKeywordField",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// As a parameterless member, this one returns its text without string.Format, and
        /// GetString under the invariant culture is called only when the culture check returns
        /// false. The method receives no Facebook action and inspects none. It only builds the
        /// issue with code "Plugins-ValidationIssue-78C2E5DB" and key
        /// "PleaseSelectTheSupportedFacebookAction".
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-78C2E5DB", "78C2E5DB", "Plugins", "ValidationIssue", "PleaseSelectTheSupportedFacebookAction")]
        public static ValidationIssue PleaseSelectTheSupportedFacebookAction() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseSelectTheSupportedFacebookAction,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectTheSupportedFacebookAction", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-78C2E5DB",
                ResourceKey = "PleaseSelectTheSupportedFacebookAction",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// ResourceKey and the GetString argument repeat the long method name character for
        /// character. Renaming the method alone leaves the lookup on the old key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6B27EE73", "6B27EE73", "Plugins", "ValidationIssue", "PleaseSelectValidPropertyMapAsCustomerIDIsRequired")]
        public static ValidationIssue PleaseSelectValidPropertyMapAsCustomerIDIsRequired() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseSelectValidPropertyMapAsCustomerIDIsRequired,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectValidPropertyMapAsCustomerIDIsRequired", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-6B27EE73",
                ResourceKey = "PleaseSelectValidPropertyMapAsCustomerIDIsRequired",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };

        /// <summary>
        /// When adding a member, copy this shape and keep these in step: the method name, the
        /// attribute's five arguments, the four assigned strings and the GetString key. A member
        /// that takes arguments must format both texts, as the country message does.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-10C36516", "10C36516", "Plugins", "ValidationIssue", "PleaseSelectWebPublishSite")]
        public static ValidationIssue PleaseSelectWebPublishSite() => 
            new ValidationIssue { 
                Message = Globalization.ValidationIssue.PleaseSelectWebPublishSite,
                InvariantMessage = ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) ? null : Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectWebPublishSite", System.Globalization.CultureInfo.InvariantCulture),
                ValidationCode = "Plugins-ValidationIssue-10C36516",
                ResourceKey = "PleaseSelectWebPublishSite",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
    }
}
