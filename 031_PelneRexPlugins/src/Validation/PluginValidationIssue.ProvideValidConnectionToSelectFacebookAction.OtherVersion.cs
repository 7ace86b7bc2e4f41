/*
 * Builds the validation issues reported for plugin settings, one public static method per issue.
 * Each method reads its text from the Globalization.ValidationIssue resource class, wraps it in a
 * new ValidationIssue with a fixed code, resource key, file name and group, and returns it. When
 * the resource class's Culture is not reported as invariant, a second copy of the text is read
 * from the invariant resources into InvariantMessage. Three methods take an object argument and
 * pass both texts through string.Format. The class keeps no state of its own, so a call's result
 * depends only on the resource class and its Culture at call time.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;

namespace PelneRex.Plugins.Validation
{
    /// <summary>
    /// Factory for plugin validation issues. Every method builds a new ValidationIssue, so callers
    /// can change the result without touching other issues. The code, resource key, file name and
    /// group written into each issue must match the method's ValidationIssueDisplay attribute. Any
    /// change to one needs the same change to the other.
    /// </summary>
    public static class PluginValidationIssue
    {
        /// <summary>
        /// The first attribute argument is the full ValidationCode, and the second is its suffix
        /// after "Plugins-ValidationIssue-". Keep the code stable once it is issued, because it
        /// identifies this issue apart from its wording. The last argument must also match the
        /// resource key used below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-118EB2E0", "118EB2E0", "Plugins", "ValidationIssue", "PleaseProvideValidConnectionString")]
        public static ValidationIssue PleaseProvideValidConnectionString()
        {
            // The strongly typed resource property resolves against the resource class's Culture.
            // The Message therefore follows the UI language that is active when the method is
            // called, not when the issue is read.
            var translated = Globalization.ValidationIssue.PleaseProvideValidConnectionString;
            // ResourceFileName and ResourceGroupName carry the same two literals in every method
            // of this class and equal the attribute's fourth and third arguments. Only
            // ValidationCode and ResourceKey differ from one method to the next. InvariantMessage
            // is left out of the initializer because it depends on the culture check that follows.
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-118EB2E0",
                ResourceKey = "PleaseProvideValidConnectionString",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The invariant copy is filled only when the UI culture is not invariant. Otherwise it
            // would duplicate Message. In the invariant case InvariantMessage keeps whatever
            // default ValidationIssue gives it, so consumers must fall back to Message.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture looks the key up in the invariant resources,
                // not for the resource class's Culture. The key string has to match the property
                // name exactly. A typo here compiles but gives the wrong text or none at all, and
                // nothing warns about it.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidConnectionString", System.Globalization.CultureInfo.InvariantCulture);
            }
            // For example, under a UI culture that has its own translation, Message holds that
            // translation and InvariantMessage the neutral text. If no translation exists,
            // ResourceManager falls back to the neutral resources and both fields hold the same
            // text.
            return message;
        }

        /// <summary>
        /// The resource key and ValidationCode must both be unique across this class. Two methods
        /// sharing either one would make their issues indistinguishable to anything that looks them
        /// up by code or key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-609092D6", "609092D6", "Plugins", "ValidationIssue", "PleaseProvideValidDatabaseColumnAttribute")]
        public static ValidationIssue PleaseProvideValidDatabaseColumnAttribute()
        {
            // The property performs the resource lookup on every call and nothing is cached in
            // this class. If the resource class's Culture changes between two calls, the second
            // call returns text in the new language.
            var translated = Globalization.ValidationIssue.PleaseProvideValidDatabaseColumnAttribute;
            // The code and key written here are the attribute's first and fifth arguments word for
            // word. Editing one side alone leaves the attribute describing an issue this method
            // never produces.
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-609092D6",
                ResourceKey = "PleaseProvideValidDatabaseColumnAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The invariant message is set in a separate step after the object is built. This
            // keeps the initializer the same for both branches.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The key is a plain string literal rather than nameof, so renaming the resource
                // property breaks the compile above but leaves this literal pointing at the old
                // name.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidDatabaseColumnAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// The first argument is "Plugins-ValidationIssue-" followed by the second, here F5ED898F.
        /// The last argument is the same key used in the initializer and in the GetString call
        /// below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F5ED898F", "F5ED898F", "Plugins", "ValidationIssue", "PleaseProvideValidDeepLink")]
        public static ValidationIssue PleaseProvideValidDeepLink()
        {
            var translated = Globalization.ValidationIssue.PleaseProvideValidDeepLink;
            // Each call returns a distinct object, so two calls to this method give two issues
            // that compare equal only if ValidationIssue defines equality on its fields.
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-F5ED898F",
                ResourceKey = "PleaseProvideValidDeepLink",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The condition tests the resource class's Culture, not the thread's culture directly.
            // How an unset Culture is treated is up to IsInvariantUICulture, and the branch runs
            // only when that check returns false.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Unlike the property read, this lookup names its culture explicitly. It therefore
                // returns the same neutral text whatever the resource class's Culture or the
                // thread's UI culture is.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidDeepLink", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// In every method here the method name, the resource property, the ResourceKey literal and
        /// the GetString literal are the same identifier, repeated once more as the attribute's
        /// fifth argument. All five have to change together.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9122A151", "9122A151", "Plugins", "ValidationIssue", "PleaseProvideValidExternalDynamicContentSharedFolder")]
        public static ValidationIssue PleaseProvideValidExternalDynamicContentSharedFolder()
        {
            // The generated property and the GetString literal reach the same resource entry by
            // two routes, one checked by the compiler and one not.
            var translated = Globalization.ValidationIssue.PleaseProvideValidExternalDynamicContentSharedFolder;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-9122A151",
                ResourceKey = "PleaseProvideValidExternalDynamicContentSharedFolder",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // When this branch is skipped, InvariantMessage is never assigned by this method, so
            // its value is whatever ValidationIssue's own initialization leaves there.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // GetString returns null when the key is absent from the invariant resources. In
                // that case InvariantMessage is set to null rather than an exception being thrown,
                // unlike in the methods that format an argument.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidExternalDynamicContentSharedFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// The code suffix EE4EC6B1 appears twice in this attribute and once more in the
        /// initializer below. All three copies must stay identical.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-EE4EC6B1", "EE4EC6B1", "Plugins", "ValidationIssue", "PleaseProvideValidExternalDynamicContentURL")]
        public static ValidationIssue PleaseProvideValidExternalDynamicContentURL()
        {
            var translated = Globalization.ValidationIssue.PleaseProvideValidExternalDynamicContentURL;
            // The key spells "URL" in upper case, and the keys of the redirect and service issues
            // do too. Resource lookups are case-sensitive by default, so these spellings have to
            // be kept exactly.
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-EE4EC6B1",
                ResourceKey = "PleaseProvideValidExternalDynamicContentURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidExternalDynamicContentURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// This suffix has seven hex digits where the others have eight. Matching on the literal
        /// code, or comparing its length, has to allow for that.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-58E3AA8", "58E3AA8", "Plugins", "ValidationIssue", "PleaseProvideValidMailMergeSharedFolderPath")]
        public static ValidationIssue PleaseProvideValidMailMergeSharedFolderPath()
        {
            // The translated text does not depend on the code's length. Only the code literal
            // below carries the seven-digit suffix.
            var translated = Globalization.ValidationIssue.PleaseProvideValidMailMergeSharedFolderPath;
            // The ValidationCode literal repeats the seven-digit suffix exactly as the attribute
            // gives it. Padding it to eight digits in just one of the two places would split the
            // issue's identity between them.
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-58E3AA8",
                ResourceKey = "PleaseProvideValidMailMergeSharedFolderPath",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The literal key here ends in "Path", as the property above does. The XML
                // shared-folder issue further down omits that word, so the two keys cannot be
                // interchanged.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidMailMergeSharedFolderPath", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// This attribute follows the same layout as all the others: full code, suffix, group
        /// "Plugins", file "ValidationIssue", then the key.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7BDA0B72", "7BDA0B72", "Plugins", "ValidationIssue", "PleaseProvideValidRedirectURL")]
        public static ValidationIssue PleaseProvideValidRedirectURL()
        {
            var translated = Globalization.ValidationIssue.PleaseProvideValidRedirectURL;
            // Message is the only culture-dependent value in the initializer. The four identifying
            // fields stay the same in every language, so callers can match on them safely across
            // cultures.
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-7BDA0B72",
                ResourceKey = "PleaseProvideValidRedirectURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This assignment runs after the initializer, so InvariantMessage is filled in on
                // an object that already has its Message, code and key set.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidRedirectURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// The key ends in "URL" and, like the redirect issue, has its own code. A match on the
        /// key's suffix alone would catch both.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4E9718C9", "4E9718C9", "Plugins", "ValidationIssue", "PleaseProvideValidServiceURL")]
        public static ValidationIssue PleaseProvideValidServiceURL()
        {
            var translated = Globalization.ValidationIssue.PleaseProvideValidServiceURL;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-4E9718C9",
                ResourceKey = "PleaseProvideValidServiceURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The culture is passed explicitly, so this neutral copy stays the same even if
                // another thread changes the resource class's Culture between the two lookups.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidServiceURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// As with every parameterless issue, the text is used verbatim and not passed through
        /// string.Format. Braces in this resource's text are therefore shown as they stand.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9BE16C79", "9BE16C79", "Plugins", "ValidationIssue", "PleaseProvideValidSFTPFTPLocation")]
        public static ValidationIssue PleaseProvideValidSFTPFTPLocation()
        {
            var translated = Globalization.ValidationIssue.PleaseProvideValidSFTPFTPLocation;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-9BE16C79",
                ResourceKey = "PleaseProvideValidSFTPFTPLocation",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // If the invariant resources and the culture-specific ones hold the same text,
                // InvariantMessage simply equals Message. No comparison is made to avoid storing
                // the duplicate.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidSFTPFTPLocation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// The resource key spells "Xml" in mixed case, while the one for
        /// PleaseProvideXMLFilesSharedFolder uses upper case. The two keys are separate resources,
        /// and a case-sensitive lookup treats them as different entries.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-92B089C9", "92B089C9", "Plugins", "ValidationIssue", "PleaseProvideValidXmlFilesSharedFolderPath")]
        public static ValidationIssue PleaseProvideValidXmlFilesSharedFolderPath()
        {
            var translated = Globalization.ValidationIssue.PleaseProvideValidXmlFilesSharedFolderPath;
            // ResourceKey stores the mixed-case "Xml" form. Anything that later resolves the text
            // again from ResourceKey reaches this entry and not the upper-case one.
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-92B089C9",
                ResourceKey = "PleaseProvideValidXmlFilesSharedFolderPath",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The GetString literal also has to keep the mixed-case spelling. Switching it to
                // "XML" would look up the other issue's entry or find nothing at all.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValidXmlFilesSharedFolderPath", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-5136D369", "5136D369", "Plugins", "ValidationIssue", "PleaseProvideValuesInAllScriptContent")]
        public static ValidationIssue PleaseProvideValuesInAllScriptContent()
        {
            var translated = Globalization.ValidationIssue.PleaseProvideValuesInAllScriptContent;
            // The code 5136D369 and the key in this initializer must match the attribute above.
            // Nothing checks that they do.
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-5136D369",
                ResourceKey = "PleaseProvideValuesInAllScriptContent",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // A missing key leaves InvariantMessage null here without an error, so the gap can
                // go unnoticed until a consumer reads the field.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideValuesInAllScriptContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// The attribute lists its arguments in this fixed order: code, suffix, group, file, key.
        /// Swapping the third and fourth would reverse the group and file names compared with the
        /// initializer below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8225B2F3", "8225B2F3", "Plugins", "ValidationIssue", "PleaseProvideWordSpacingVariance")]
        public static ValidationIssue PleaseProvideWordSpacingVariance()
        {
            var translated = Globalization.ValidationIssue.PleaseProvideWordSpacingVariance;
            // The group and file literals are identical across the class, so only the code and key
            // tell this issue apart from the others.
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-8225B2F3",
                ResourceKey = "PleaseProvideWordSpacingVariance",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideWordSpacingVariance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// This is the upper-case "XML" key, with no "Path" suffix and its own code C8378444. It is
        /// a separate issue from the mixed-case Xml one, even though both refer to an XML shared
        /// folder.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C8378444", "C8378444", "Plugins", "ValidationIssue", "PleaseProvideXMLFilesSharedFolder")]
        public static ValidationIssue PleaseProvideXMLFilesSharedFolder()
        {
            var translated = Globalization.ValidationIssue.PleaseProvideXMLFilesSharedFolder;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-C8378444",
                ResourceKey = "PleaseProvideXMLFilesSharedFolder",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The key literal has to match the upper-case property name exactly. Otherwise the
                // invariant lookup misses and InvariantMessage becomes null.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideXMLFilesSharedFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// The suffix AF7E9E10 appears in the attribute and in the initializer. A new issue needs a
        /// suffix not already present in either place anywhere in this class.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AF7E9E10", "AF7E9E10", "Plugins", "ValidationIssue", "PleaseResetTheAuthorizationToken")]
        public static ValidationIssue PleaseResetTheAuthorizationToken()
        {
            var translated = Globalization.ValidationIssue.PleaseResetTheAuthorizationToken;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-AF7E9E10",
                ResourceKey = "PleaseResetTheAuthorizationToken",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The same culture check guards every method. A Culture reported as invariant means
            // the neutral text is already in Message, so no second lookup is made.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseResetTheAuthorizationToken", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// This attribute's key is the longest in the class. It must still appear character for
        /// character in the initializer and in the GetString call.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AEE827B9", "AEE827B9", "Plugins", "ValidationIssue", "PleaseSelectADestinationAccountToDistributeSegment")]
        public static ValidationIssue PleaseSelectADestinationAccountToDistributeSegment()
        {
            var translated = Globalization.ValidationIssue.PleaseSelectADestinationAccountToDistributeSegment;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-AEE827B9",
                ResourceKey = "PleaseSelectADestinationAccountToDistributeSegment",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Both lookups use the same key, so Message and InvariantMessage can only ever be
                // two language versions of one text.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectADestinationAccountToDistributeSegment", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// The code 93771A21 identifies this issue apart from its wording. Changing only the
        /// resource text keeps the code valid.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-93771A21", "93771A21", "Plugins", "ValidationIssue", "PleaseSelectAFileType")]
        public static ValidationIssue PleaseSelectAFileType()
        {
            var translated = Globalization.ValidationIssue.PleaseSelectAFileType;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-93771A21",
                ResourceKey = "PleaseSelectAFileType",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The culture is read at call time. An issue built while the culture is invariant
                // keeps a null or default InvariantMessage even if the culture changes later.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectAFileType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// Group "Plugins" and file "ValidationIssue" here match the literals in the initializer
        /// below, as they do in every method.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D8A3CF1E", "D8A3CF1E", "Plugins", "ValidationIssue", "PleaseSelectAGoogleAdsCustomerMatchChannel")]
        public static ValidationIssue PleaseSelectAGoogleAdsCustomerMatchChannel()
        {
            var translated = Globalization.ValidationIssue.PleaseSelectAGoogleAdsCustomerMatchChannel;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-D8A3CF1E",
                ResourceKey = "PleaseSelectAGoogleAdsCustomerMatchChannel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The neutral text is the only language-independent copy the issue carries.
                // Consumers that log or compare issues across cultures can use it when it is set
                // and fall back to Message when it is not.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectAGoogleAdsCustomerMatchChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// The key's "An" spelling differs from the key's "A" forms elsewhere. Each key must be
        /// copied exactly and not normalized.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F8007392", "F8007392", "Plugins", "ValidationIssue", "PleaseSelectAnApp")]
        public static ValidationIssue PleaseSelectAnApp()
        {
            var translated = Globalization.ValidationIssue.PleaseSelectAnApp;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-F8007392",
                ResourceKey = "PleaseSelectAnApp",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectAnApp", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// The code 81EB7633 and the key PleaseSelectAnAudienceList appear once in this attribute
        /// and once more in the method body below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-81EB7633", "81EB7633", "Plugins", "ValidationIssue", "PleaseSelectAnAudienceList")]
        public static ValidationIssue PleaseSelectAnAudienceList()
        {
            var translated = Globalization.ValidationIssue.PleaseSelectAnAudienceList;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-81EB7633",
                ResourceKey = "PleaseSelectAnAudienceList",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // A null result from GetString is stored as it is. Only the three formatting
                // methods fail when the key is missing.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectAnAudienceList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// This is the first method that takes an argument. The resource text is used as a
        /// composite format string, and arg0 fills placeholder {0}.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6C828C43", "6C828C43", "Plugins", "ValidationIssue", "PleaseSelectAtLeastOneCountryToCreateALookalike")]
        public static ValidationIssue PleaseSelectAtLeastOneCountryToCreateALookalike(object arg0)
        {
            // string.Format with no provider uses the current culture to format arg0. A number or
            // date passed here is therefore shown in the UI locale. The same value is formatted
            // again for the invariant copy below.
            var translated = string.Format(Globalization.ValidationIssue.PleaseSelectAtLeastOneCountryToCreateALookalike, arg0);
            // The issue records the template's key but not arg0. Anything that rebuilds the text
            // from ResourceKey gets the template with {0} still unfilled, because the argument is
            // not kept on the issue.
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-6C828C43",
                ResourceKey = "PleaseSelectAtLeastOneCountryToCreateALookalike",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // For example, with arg0 = 1.5 and a current culture that uses a comma as the decimal
            // separator, both Message and InvariantMessage contain "1,5". The invariant copy takes
            // only its template from the invariant resources and still formats the value with the
            // current culture.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The lookup result goes straight into string.Format. If the key is missing and
                // GetString returns null, string.Format throws ArgumentNullException, so the key
                // has to exist in the neutral resources. A template with a placeholder such as
                // {1}, beyond the single argument given, throws FormatException in both branches.
                message.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectAtLeastOneCountryToCreateALookalike", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return message;
        }

        [ValidationIssueDisplay("Plugins-ValidationIssue-7FD42081", "7FD42081", "Plugins", "ValidationIssue", "PleaseSelectChannel")]
        public static ValidationIssue PleaseSelectChannel()
        {
            // This issue shares its opening words with the Salesforce issue below, but it takes no
            // argument and reads a different key.
            var translated = Globalization.ValidationIssue.PleaseSelectChannel;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-7FD42081",
                ResourceKey = "PleaseSelectChannel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// Takes one argument, like the lookalike issue. The localized template and the neutral
        /// template must both use {0} and no higher index, or the formatting fails at run time.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5B71A84B", "5B71A84B", "Plugins", "ValidationIssue", "PleaseSelectChannelToSynchronizeWithSalesforce")]
        public static ValidationIssue PleaseSelectChannelToSynchronizeWithSalesforce(object arg0)
        {
            // If the localized template has no {0} at all, string.Format succeeds and arg0 is
            // silently left out of Message, while the neutral copy may still show it.
            var translated = string.Format(Globalization.ValidationIssue.PleaseSelectChannelToSynchronizeWithSalesforce, arg0);
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-5B71A84B",
                ResourceKey = "PleaseSelectChannelToSynchronizeWithSalesforce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // arg0 is formatted twice, once per template, so its ToString runs twice. A value
            // whose text changes between the calls can make the two messages differ.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The same arg0 goes into both the translated and the invariant text. The two
                // messages differ only in their template, not in the value they carry.
                message.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectChannelToSynchronizeWithSalesforce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return message;
        }

        /// <summary>
        /// The key begins with "PleaseSelectExisting" and is separate from the tailored-audience
        /// channel issue further down, with its own code 36C1878D.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-36C1878D", "36C1878D", "Plugins", "ValidationIssue", "PleaseSelectExistingTailoredAudience")]
        public static ValidationIssue PleaseSelectExistingTailoredAudience()
        {
            var translated = Globalization.ValidationIssue.PleaseSelectExistingTailoredAudience;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-36C1878D",
                ResourceKey = "PleaseSelectExistingTailoredAudience",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The neutral text is copied only when the branch runs. Callers that need it in
                // every culture must handle a missing value.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectExistingTailoredAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// This issue also takes an argument. Callers have to supply it, even though the method
        /// name alone does not suggest a value is needed.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-EBB168CC", "EBB168CC", "Plugins", "ValidationIssue", "PleaseSelectLeadStatus")]
        public static ValidationIssue PleaseSelectLeadStatus(object arg0)
        {
            // A null arg0 is allowed: string.Format renders it as empty text, so the message has a
            // blank where the value would be.
            var translated = string.Format(Globalization.ValidationIssue.PleaseSelectLeadStatus, arg0);
            // ValidationCode and ResourceKey are fixed literals, so issues built from different
            // arg0 values share one code and key even though their Message texts differ.
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-EBB168CC",
                ResourceKey = "PleaseSelectLeadStatus",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // arg0 has the static type object, so string.Format(string, object) is chosen. An
                // array passed here fills only {0}, with the array's ToString result such as
                // "System.Object[]", and is not spread over {1} and later placeholders.
                message.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectLeadStatus", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return message;
        }

        /// <summary>
        /// This issue takes no argument. Its key differs from the existing tailored-audience
        /// issue's key by its "Channel" ending.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-39FC54B9", "39FC54B9", "Plugins", "ValidationIssue", "PleaseSelectTailoredAudienceChannel")]
        public static ValidationIssue PleaseSelectTailoredAudienceChannel()
        {
            var translated = Globalization.ValidationIssue.PleaseSelectTailoredAudienceChannel;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-39FC54B9",
                ResourceKey = "PleaseSelectTailoredAudienceChannel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // As in the other parameterless methods, the invariant text is stored exactly as
                // the resource gives it, with no formatting.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectTailoredAudienceChannel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// The key includes "The", which the other PleaseSelect keys mostly leave out. Lookups must
        /// keep it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-D0B76FA7", "D0B76FA7", "Plugins", "ValidationIssue", "PleaseSelectTheResponseKeywordField")]
        public static ValidationIssue PleaseSelectTheResponseKeywordField()
        {
            var translated = Globalization.ValidationIssue.PleaseSelectTheResponseKeywordField;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-D0B76FA7",
                ResourceKey = "PleaseSelectTheResponseKeywordField",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This GetString literal must equal the attribute's fifth argument and the
                // ResourceKey set above, or the neutral copy reads a different entry.
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectTheResponseKeywordField", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message;
        }

        /// <summary>
        /// This is the last method of the class. A new issue should copy the whole shape shown
        /// here: the attribute, the five properties and the invariant branch, with a fresh code
        /// that has not been used before.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-78C2E5DB", "78C2E5DB", "Plugins", "ValidationIssue", "PleaseSelectTheSupportedFacebookAction")]
        public static ValidationIssue PleaseSelectTheSupportedFacebookAction()
        {
            // Read before the object is built, so Message always carries the text for the Culture
            // that applies at the moment of the call.
            var translated = Globalization.ValidationIssue.PleaseSelectTheSupportedFacebookAction;
            var message = new ValidationIssue()
            {
                Message = translated,
                ValidationCode = "Plugins-ValidationIssue-78C2E5DB",
                ResourceKey = "PleaseSelectTheSupportedFacebookAction",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // If the resource class's Culture is invariant, this issue leaves InvariantMessage
            // unset, as every other parameterless method does.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                message.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseSelectTheSupportedFacebookAction", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller owns the returned issue. No reference to it is kept here, so changes the
            // caller makes affect only that one instance.
            return message;
        }
    }
}
