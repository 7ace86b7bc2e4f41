/*
 * Builds localized ValidationIssue objects, with one static factory method per issue. Each method
 * pairs a message read from the Globalization.ValidationIssue resources with a fixed validation
 * code, resource key, resource file name and resource group. Every method follows the same steps:
 * read the localized text, create a new ValidationIssue, and, when the resource culture is not
 * reported as the invariant UI culture, also store the same entry looked up in the invariant
 * culture. Two methods take an argument that is formatted into both texts. The only state read is
 * the resource class's Culture and its resources, and nothing is cached between calls.
 */
namespace PelneRex.Plugins.Validation {
    using PelneRex.Shared;
    using PelneRex.Shared.Validation;
    
    
    public static partial class PluginValidationIssue {
        /// <summary>
        /// The attribute carries the same identifiers the object initializer sets, in this order:
        /// full code, code suffix, resource group, resource file, resource key. The full code is
        /// group, file and suffix joined by hyphens, so Plugins, ValidationIssue and E770A41C give
        /// Plugins-ValidationIssue-E770A41C. If one side changes without the other, the attribute
        /// describes a different issue than the one the method produces.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E770A41C", "E770A41C", "Plugins", "ValidationIssue", "PleaseProvideAudienceFTPLocation")]
        public static ValidationIssue PleaseProvideAudienceFTPLocation() {
            // The strongly typed property is read on every call, so the text follows whatever
            // resource culture is in effect at that moment rather than one fixed earlier.
            string resource = Globalization.ValidationIssue.PleaseProvideAudienceFTPLocation;
            // A fresh instance is built on each call, so a caller that changes its fields affects
            // only its own object, not issues produced before or after.
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-E770A41C",
                ResourceKey = "PleaseProvideAudienceFTPLocation",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The comparison with true runs the invariant lookup whenever the check does not
            // return true. When the resource culture is already invariant, Message holds that text
            // and the second lookup is skipped, so InvariantMessage is not assigned here.
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                // The lookup goes through ResourceManager by the literal key with
                // CultureInfo.InvariantCulture, which yields the neutral text beside the localized
                // one. If the neutral resources have no entry for the key, GetString returns null
                // and that null is what gets stored.
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAudienceFTPLocation", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The issue is only built and handed back here; recording or reporting it is left to
            // the caller.
            return localizable;
        }
        
        /// <summary>
        /// ResourceKey, the attribute's last argument and the string passed to GetString below are
        /// the same literal as the property name read next. Renaming the resource means updating
        /// all of these places, or the keyed invariant lookup will no longer find the entry.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-EB9F34F6", "EB9F34F6", "Plugins", "ValidationIssue", "PleaseProvideAudienceListId")]
        public static ValidationIssue PleaseProvideAudienceListId() {
            string resource = Globalization.ValidationIssue.PleaseProvideAudienceListId;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-EB9F34F6",
                ResourceKey = "PleaseProvideAudienceListId",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAudienceListId", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-A093EDE6", "A093EDE6", "Plugins", "ValidationIssue", "PleaseProvideAudienceTableName")]
        public static ValidationIssue PleaseProvideAudienceTableName() {
            // In the parameterless factories the resource text goes into Message unchanged, with
            // no string.Format call, so any brace sequences in the stored text appear verbatim.
            string resource = Globalization.ValidationIssue.PleaseProvideAudienceTableName;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-A093EDE6",
                ResourceKey = "PleaseProvideAudienceTableName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAudienceTableName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-32F43089", "32F43089", "Plugins", "ValidationIssue", "PleaseProvideAuthorizationToken")]
        public static ValidationIssue PleaseProvideAuthorizationToken() {
            string resource = Globalization.ValidationIssue.PleaseProvideAuthorizationToken;
            // Message is set inside the initializer, while InvariantMessage is assigned afterwards
            // and only on the non-invariant path. The object therefore carries both texts only
            // when the two cultures differ.
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-32F43089",
                ResourceKey = "PleaseProvideAuthorizationToken",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAuthorizationToken", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        /// <summary>
        /// This code suffix has seven characters, so suffixes in this class do not all have the
        /// same length. Code that takes apart a ValidationCode should split it on the hyphens
        /// rather than take a fixed number of trailing characters.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A2CD854", "A2CD854", "Plugins", "ValidationIssue", "PleaseProvideAValidBaseURL")]
        public static ValidationIssue PleaseProvideAValidBaseURL() {
            string resource = Globalization.ValidationIssue.PleaseProvideAValidBaseURL;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-A2CD854",
                ResourceKey = "PleaseProvideAValidBaseURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidBaseURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-5B354B29", "5B354B29", "Plugins", "ValidationIssue", "PleaseProvideAValidConnectionString")]
        public static ValidationIssue PleaseProvideAValidConnectionString() {
            string resource = Globalization.ValidationIssue.PleaseProvideAValidConnectionString;
            // Together with ResourceKey, the group and file names identify the resource entry the
            // message came from, and they are recorded on the issue next to the already resolved
            // text.
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-5B354B29",
                ResourceKey = "PleaseProvideAValidConnectionString",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidConnectionString", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-32CFF230", "32CFF230", "Plugins", "ValidationIssue", "PleaseProvideAValidContentTemplatesSharedFolderPath")]
        public static ValidationIssue PleaseProvideAValidContentTemplatesSharedFolderPath() {
            string resource = Globalization.ValidationIssue.PleaseProvideAValidContentTemplatesSharedFolderPath;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-32CFF230",
                ResourceKey = "PleaseProvideAValidContentTemplatesSharedFolderPath",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The check is made against the resource class's Culture property, not against a
            // culture passed in, so setting that property once changes the outcome for every
            // factory here.
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidContentTemplatesSharedFolderPath", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-CE1C99C6", "CE1C99C6", "Plugins", "ValidationIssue", "PleaseProvideAValidEmailAddress")]
        public static ValidationIssue PleaseProvideAValidEmailAddress() {
            string resource = Globalization.ValidationIssue.PleaseProvideAValidEmailAddress;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-CE1C99C6",
                ResourceKey = "PleaseProvideAValidEmailAddress",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidEmailAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Nothing beyond the ValidationIssue is created or changed, so calling the factory
            // repeatedly has no side effects apart from the resource reads.
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-5F9521A7", "5F9521A7", "Plugins", "ValidationIssue", "PleaseProvideAValidEmailUnsubscribeAddress")]
        public static ValidationIssue PleaseProvideAValidEmailUnsubscribeAddress() {
            string resource = Globalization.ValidationIssue.PleaseProvideAValidEmailUnsubscribeAddress;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-5F9521A7",
                ResourceKey = "PleaseProvideAValidEmailUnsubscribeAddress",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidEmailUnsubscribeAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        /// <summary>
        /// Only the identifiers differ from the factories above; the message lookup and the culture
        /// branch are written out again in full for each issue.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CCBA0FC5", "CCBA0FC5", "Plugins", "ValidationIssue", "PleaseProvideAValidHostURL")]
        public static ValidationIssue PleaseProvideAValidHostURL() {
            string resource = Globalization.ValidationIssue.PleaseProvideAValidHostURL;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-CCBA0FC5",
                ResourceKey = "PleaseProvideAValidHostURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidHostURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-CFD1143C", "CFD1143C", "Plugins", "ValidationIssue", "PleaseProvideAValidRedirectUri")]
        public static ValidationIssue PleaseProvideAValidRedirectUri() {
            string resource = Globalization.ValidationIssue.PleaseProvideAValidRedirectUri;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-CFD1143C",
                ResourceKey = "PleaseProvideAValidRedirectUri",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidRedirectUri", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-D2A1ED14", "D2A1ED14", "Plugins", "ValidationIssue", "PleaseProvideAValidSOAPAPIURL")]
        public static ValidationIssue PleaseProvideAValidSOAPAPIURL() {
            string resource = Globalization.ValidationIssue.PleaseProvideAValidSOAPAPIURL;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-D2A1ED14",
                ResourceKey = "PleaseProvideAValidSOAPAPIURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidSOAPAPIURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-DCD43ABD", "DCD43ABD", "Plugins", "ValidationIssue", "PleaseProvideAValidTwoLetterCountryCode")]
        public static ValidationIssue PleaseProvideAValidTwoLetterCountryCode() {
            string resource = Globalization.ValidationIssue.PleaseProvideAValidTwoLetterCountryCode;
            // The method takes no parameter, so for a given resource culture every call yields the
            // same Message and InvariantMessage.
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-DCD43ABD",
                ResourceKey = "PleaseProvideAValidTwoLetterCountryCode",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidTwoLetterCountryCode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-1B6305C9", "1B6305C9", "Plugins", "ValidationIssue", "PleaseProvideAValidWebApiUrl")]
        public static ValidationIssue PleaseProvideAValidWebApiUrl() {
            string resource = Globalization.ValidationIssue.PleaseProvideAValidWebApiUrl;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-1B6305C9",
                ResourceKey = "PleaseProvideAValidWebApiUrl",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidWebApiUrl", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        /// <summary>
        /// Another seven-character suffix: FE15B02 follows the Plugins-ValidationIssue- prefix
        /// exactly as the attribute lists it, and code that matches issues compares the whole
        /// string.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-FE15B02", "FE15B02", "Plugins", "ValidationIssue", "PleaseProvideAValidWebUnsubscribeURL")]
        public static ValidationIssue PleaseProvideAValidWebUnsubscribeURL() {
            string resource = Globalization.ValidationIssue.PleaseProvideAValidWebUnsubscribeURL;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-FE15B02",
                ResourceKey = "PleaseProvideAValidWebUnsubscribeURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideAValidWebUnsubscribeURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-59349C86", "59349C86", "Plugins", "ValidationIssue", "PleaseProvideBaseURI")]
        public static ValidationIssue PleaseProvideBaseURI() {
            string resource = Globalization.ValidationIssue.PleaseProvideBaseURI;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-59349C86",
                ResourceKey = "PleaseProvideBaseURI",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideBaseURI", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        /// <summary>
        /// The code, key, file and group are string literals with no computation, so each issue's
        /// identity comes straight from these arguments and the initializer below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-25C8B714", "25C8B714", "Plugins", "ValidationIssue", "PleaseProvideBlobServiceEndpoint")]
        public static ValidationIssue PleaseProvideBlobServiceEndpoint() {
            string resource = Globalization.ValidationIssue.PleaseProvideBlobServiceEndpoint;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-25C8B714",
                ResourceKey = "PleaseProvideBlobServiceEndpoint",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideBlobServiceEndpoint", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-88D4AC81", "88D4AC81", "Plugins", "ValidationIssue", "PleaseProvideBMMarketingCloudHostServerURL")]
        public static ValidationIssue PleaseProvideBMMarketingCloudHostServerURL() {
            string resource = Globalization.ValidationIssue.PleaseProvideBMMarketingCloudHostServerURL;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-88D4AC81",
                ResourceKey = "PleaseProvideBMMarketingCloudHostServerURL",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideBMMarketingCloudHostServerURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        /// <summary>
        /// Unlike the parameterless factories, this one takes arg0 and places it into both the
        /// localized and the invariant text with string.Format.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-7234AEE0", "7234AEE0", "Plugins", "ValidationIssue", "PleaseProvideCampaignName")]
        public static ValidationIssue PleaseProvideCampaignName(object arg0) {
            // The raw template is read here and formatted in the initializer. With a template such
            // as "Name for {0}" and arg0 of 7, Message becomes "Name for 7". A null arg0 is
            // formatted as an empty string, and a template that refers to {1} or higher throws
            // FormatException.
            string resource = Globalization.ValidationIssue.PleaseProvideCampaignName;
            ValidationIssue localizable = new ValidationIssue {
                Message = string.Format(resource, arg0),
                ValidationCode = "Plugins-ValidationIssue-7234AEE0",
                ResourceKey = "PleaseProvideCampaignName",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                // Neither Format call passes a format provider, so arg0 is rendered with the
                // current culture in both texts. For example, a double 1.5 shows as 1,5 even in
                // the invariant message when the current culture uses a decimal comma. If the
                // invariant lookup returns null, string.Format throws ArgumentNullException
                // instead of an issue being returned.
                localizable.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideCampaignName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return localizable;
        }
        
        /// <summary>
        /// Uses the same single-argument formatting as the method above. Because arg0 is typed
        /// object, value types are boxed and rendered through their own formatting.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E09787BF", "E09787BF", "Plugins", "ValidationIssue", "PleaseProvideCampaignStatus")]
        public static ValidationIssue PleaseProvideCampaignStatus(object arg0) {
            string resource = Globalization.ValidationIssue.PleaseProvideCampaignStatus;
            ValidationIssue localizable = new ValidationIssue {
                Message = string.Format(resource, arg0),
                ValidationCode = "Plugins-ValidationIssue-E09787BF",
                ResourceKey = "PleaseProvideCampaignStatus",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                // The invariant text is formatted with the same arg0 object, so both texts show
                // the same value in the same rendering.
                localizable.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideCampaignStatus", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return localizable;
        }
        
        /// <summary>
        /// The method takes no arguments and passes no count, so the message is the resource text
        /// as stored, whatever limit that text states.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-41CC1B97", "41CC1B97", "Plugins", "ValidationIssue", "PleaseProvideCategoryNamesNotMoreThan10")]
        public static ValidationIssue PleaseProvideCategoryNamesNotMoreThan10() {
            string resource = Globalization.ValidationIssue.PleaseProvideCategoryNamesNotMoreThan10;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-41CC1B97",
                ResourceKey = "PleaseProvideCategoryNamesNotMoreThan10",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideCategoryNamesNotMoreThan10", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-3D63FB43", "3D63FB43", "Plugins", "ValidationIssue", "PleaseProvideCDNEndpoint")]
        public static ValidationIssue PleaseProvideCDNEndpoint() {
            // As in every parameterless factory here, the property read happens before the object
            // is built, so an error from the resource lookup prevents any issue from being
            // created.
            string resource = Globalization.ValidationIssue.PleaseProvideCDNEndpoint;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-3D63FB43",
                ResourceKey = "PleaseProvideCDNEndpoint",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideCDNEndpoint", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-8376E32E", "8376E32E", "Plugins", "ValidationIssue", "PleaseProvideClickTrackingDomain")]
        public static ValidationIssue PleaseProvideClickTrackingDomain() {
            string resource = Globalization.ValidationIssue.PleaseProvideClickTrackingDomain;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-8376E32E",
                ResourceKey = "PleaseProvideClickTrackingDomain",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideClickTrackingDomain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-B0C27EA9", "B0C27EA9", "Plugins", "ValidationIssue", "PleaseProvideClientID")]
        public static ValidationIssue PleaseProvideClientID() {
            string resource = Globalization.ValidationIssue.PleaseProvideClientID;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-B0C27EA9",
                ResourceKey = "PleaseProvideClientID",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideClientID", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        /// <summary>
        /// This key and its neighbours before and after differ only slightly. Each has its own
        /// code, so callers can tell them apart by ValidationCode as well as by ResourceKey.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-571670FA", "571670FA", "Plugins", "ValidationIssue", "PleaseProvideClientSecret")]
        public static ValidationIssue PleaseProvideClientSecret() {
            string resource = Globalization.ValidationIssue.PleaseProvideClientSecret;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-571670FA",
                ResourceKey = "PleaseProvideClientSecret",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideClientSecret", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        [ValidationIssueDisplay("Plugins-ValidationIssue-6BB8C391", "6BB8C391", "Plugins", "ValidationIssue", "PleaseProvideClientSecretKey")]
        public static ValidationIssue PleaseProvideClientSecretKey() {
            string resource = Globalization.ValidationIssue.PleaseProvideClientSecretKey;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-6BB8C391",
                ResourceKey = "PleaseProvideClientSecretKey",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideClientSecretKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return localizable;
        }
        
        /// <summary>
        /// Last factory in this part of the class. It follows the same steps as the rest: localized
        /// read, new instance, optional invariant lookup.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-370FEFE4", "370FEFE4", "Plugins", "ValidationIssue", "PleaseProvideConnectionString")]
        public static ValidationIssue PleaseProvideConnectionString() {
            string resource = Globalization.ValidationIssue.PleaseProvideConnectionString;
            ValidationIssue localizable = new ValidationIssue {
                Message = resource,
                ValidationCode = "Plugins-ValidationIssue-370FEFE4",
                ResourceKey = "PleaseProvideConnectionString",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if ((ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture) != true)) {
                localizable.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PleaseProvideConnectionString", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The returned issue always carries the localized Message, and it carries the
            // invariant text only when the branch above ran.
            return localizable;
        }
    }
}
