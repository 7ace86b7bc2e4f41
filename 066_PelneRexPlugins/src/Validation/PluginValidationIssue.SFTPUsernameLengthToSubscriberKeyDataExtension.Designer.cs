#pragma warning disable 1591

namespace PelneRex.Plugins.Validation {
    
    public static partial class PluginValidationIssue {
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-7209F7C0", "7209F7C0", "Plugins", "ValidationIssue", "SFTPUsernameShouldBeNoMoreThan100InLength")]
        /// <summary>
        ///   Looks up a localized string similar to SFTP username should be no more than 100 in length.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue SFTPUsernameShouldBeNoMoreThan100InLength() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.SFTPUsernameShouldBeNoMoreThan100InLength;
            global::PelneRex.Shared.Validation.ValidationIssue issue84 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7209F7C0",
                ResourceKey = "SFTPUsernameShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue84.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SFTPUsernameShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue84;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-347610B5", "347610B5", "Plugins", "ValidationIssue", "ShortCodeCannotBeANegativeInteger")]
        /// <summary>
        ///   Looks up a localized string similar to Short Code cannot be a negative integer.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue ShortCodeCannotBeANegativeInteger() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ShortCodeCannotBeANegativeInteger;
            global::PelneRex.Shared.Validation.ValidationIssue issue248 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-347610B5",
                ResourceKey = "ShortCodeCannotBeANegativeInteger",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue248.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ShortCodeCannotBeANegativeInteger", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue248;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-56BDA6EB", "56BDA6EB", "Plugins", "ValidationIssue", "ShortCodeMustBeNoMoreThan6CharactersInLength")]
        /// <summary>
        ///   Looks up a localized string similar to Short Code must be no more than 6 characters in length.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue ShortCodeMustBeNoMoreThan6CharactersInLength() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ShortCodeMustBeNoMoreThan6CharactersInLength;
            global::PelneRex.Shared.Validation.ValidationIssue issue230 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-56BDA6EB",
                ResourceKey = "ShortCodeMustBeNoMoreThan6CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue230.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ShortCodeMustBeNoMoreThan6CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue230;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-1751BBAF", "1751BBAF", "Plugins", "ValidationIssue", "ShortCodeMustOnlyContainNumericDigits")]
        /// <summary>
        ///   Looks up a localized string similar to Short Code must only contain numeric digits.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue ShortCodeMustOnlyContainNumericDigits() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ShortCodeMustOnlyContainNumericDigits;
            global::PelneRex.Shared.Validation.ValidationIssue issue216 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1751BBAF",
                ResourceKey = "ShortCodeMustOnlyContainNumericDigits",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue216.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ShortCodeMustOnlyContainNumericDigits", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue216;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-C4FD1D6E", "C4FD1D6E", "Plugins", "ValidationIssue", "ShortCodeShouldBeNoMoreThan100InLength")]
        /// <summary>
        ///   Looks up a localized string similar to Short Code should be no more than 100 in length.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue ShortCodeShouldBeNoMoreThan100InLength() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.ShortCodeShouldBeNoMoreThan100InLength;
            global::PelneRex.Shared.Validation.ValidationIssue issue21 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C4FD1D6E",
                ResourceKey = "ShortCodeShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue21.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("ShortCodeShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue21;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-BBBF1073", "BBBF1073", "Plugins", "ValidationIssue", "SiteIDShouldBeGreaterThanZero")]
        /// <summary>
        ///   Looks up a localized string similar to Site ID should be greater than zero.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue SiteIDShouldBeGreaterThanZero() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.SiteIDShouldBeGreaterThanZero;
            global::PelneRex.Shared.Validation.ValidationIssue issue246 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-BBBF1073",
                ResourceKey = "SiteIDShouldBeGreaterThanZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue246.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SiteIDShouldBeGreaterThanZero", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue246;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-C5D6C44E", "C5D6C44E", "Plugins", "ValidationIssue", "SiteSuffixShouldBeNoMoreThan100Characters")]
        /// <summary>
        ///   Looks up a localized string similar to Site suffix should be no more than 100 characters.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue SiteSuffixShouldBeNoMoreThan100Characters() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.SiteSuffixShouldBeNoMoreThan100Characters;
            global::PelneRex.Shared.Validation.ValidationIssue issue297 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C5D6C44E",
                ResourceKey = "SiteSuffixShouldBeNoMoreThan100Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue297.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SiteSuffixShouldBeNoMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue297;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-2831DD93", "2831DD93", "Plugins", "ValidationIssue", "SlideshowAdIsNotAllowedForSelectedObjective")]
        /// <summary>
        ///   Looks up a localized string similar to Slideshow Ad is not allowed for selected objective &quot;{0}&quot;.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue SlideshowAdIsNotAllowedForSelectedObjective(object arg0) {
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.SlideshowAdIsNotAllowedForSelectedObjective, arg0);
            global::PelneRex.Shared.Validation.ValidationIssue issue156 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2831DD93",
                ResourceKey = "SlideshowAdIsNotAllowedForSelectedObjective",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue156.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SlideshowAdIsNotAllowedForSelectedObjective", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue156;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-29892CCB", "29892CCB", "Plugins", "ValidationIssue", "SmtpPortNumberMustBeBetween165535Only")]
        /// <summary>
        ///   Looks up a localized string similar to SMTP Port Number must be between 1 and 65535 only.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue SmtpPortNumberMustBeBetween165535Only() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.SmtpPortNumberMustBeBetween165535Only;
            global::PelneRex.Shared.Validation.ValidationIssue issue269 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-29892CCB",
                ResourceKey = "SmtpPortNumberMustBeBetween165535Only",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue269.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SmtpPortNumberMustBeBetween165535Only", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue269;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-2BDEF0C2", "2BDEF0C2", "Plugins", "ValidationIssue", "SmtpServerShouldBeNoMoreThan100InLength")]
        /// <summary>
        ///   Looks up a localized string similar to SMTP Server should be no more than 100 in length.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue SmtpServerShouldBeNoMoreThan100InLength() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.SmtpServerShouldBeNoMoreThan100InLength;
            global::PelneRex.Shared.Validation.ValidationIssue issue67 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2BDEF0C2",
                ResourceKey = "SmtpServerShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue67.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SmtpServerShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue67;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-C3B12F7B", "C3B12F7B", "Plugins", "ValidationIssue", "SomeImagesForSlideshowHaveNotBeenProvided")]
        /// <summary>
        ///   Looks up a localized string similar to Some images for slideshow have not been provided. Please provide required images to skip validation error for item - {0}.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue SomeImagesForSlideshowHaveNotBeenProvided(object arg0) {
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.SomeImagesForSlideshowHaveNotBeenProvided, arg0);
            global::PelneRex.Shared.Validation.ValidationIssue issue113 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C3B12F7B",
                ResourceKey = "SomeImagesForSlideshowHaveNotBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue113.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SomeImagesForSlideshowHaveNotBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue113;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-46E65C8", "46E65C8", "Plugins", "ValidationIssue", "StartRatioMustBeLowerThanRatio")]
        /// <summary>
        ///   Looks up a localized string similar to Start ratio &quot;{0}&quot; must be lower than ratio.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue StartRatioMustBeLowerThanRatio(object arg0) {
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.StartRatioMustBeLowerThanRatio, arg0);
            global::PelneRex.Shared.Validation.ValidationIssue issue142 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-46E65C8",
                ResourceKey = "StartRatioMustBeLowerThanRatio",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue142.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("StartRatioMustBeLowerThanRatio", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue142;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-A1D63805", "A1D63805", "Plugins", "ValidationIssue", "StartTagMustBe10CharactersOrLess")]
        /// <summary>
        ///   Looks up a localized string similar to Start tag must be 10 characters or less.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue StartTagMustBe10CharactersOrLess() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.StartTagMustBe10CharactersOrLess;
            global::PelneRex.Shared.Validation.ValidationIssue issue39 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A1D63805",
                ResourceKey = "StartTagMustBe10CharactersOrLess",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue39.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("StartTagMustBe10CharactersOrLess", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue39;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-8B1DA59B", "8B1DA59B", "Plugins", "ValidationIssue", "StateDatabaseFieldName0IsUsedMoreThanOnce")]
        /// <summary>
        ///   Looks up a localized string similar to State database field name &quot;{0}&quot; is used more than once.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue StateDatabaseFieldName0IsUsedMoreThanOnce(object arg0) {
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.StateDatabaseFieldName0IsUsedMoreThanOnce, arg0);
            global::PelneRex.Shared.Validation.ValidationIssue issue143 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8B1DA59B",
                ResourceKey = "StateDatabaseFieldName0IsUsedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue143.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("StateDatabaseFieldName0IsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue143;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-FCED5E72", "FCED5E72", "Plugins", "ValidationIssue", "StateImportTableNameContainsIllegalCharacters")]
        /// <summary>
        ///   Looks up a localized string similar to IMPORT TABLE NAME must only contain alphanumeric characters or underscores.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue StateImportTableNameContainsIllegalCharacters() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.StateImportTableNameContainsIllegalCharacters;
            global::PelneRex.Shared.Validation.ValidationIssue issue215 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FCED5E72",
                ResourceKey = "StateImportTableNameContainsIllegalCharacters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue215.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("StateImportTableNameContainsIllegalCharacters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue215;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-923AD8CE", "923AD8CE", "Plugins", "ValidationIssue", "StateImportTableNameMustBe30CharactersOrLess")]
        /// <summary>
        ///   Looks up a localized string similar to IMPORT TABLE NAME must be 30 characters or less.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue StateImportTableNameMustBe30CharactersOrLess() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.StateImportTableNameMustBe30CharactersOrLess;
            global::PelneRex.Shared.Validation.ValidationIssue issue176 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-923AD8CE",
                ResourceKey = "StateImportTableNameMustBe30CharactersOrLess",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue176.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("StateImportTableNameMustBe30CharactersOrLess", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue176;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-1B6ADC00", "1B6ADC00", "Plugins", "ValidationIssue", "StateImportTableNameStartsWithNumericValue")]
        /// <summary>
        ///   Looks up a localized string similar to IMPORT TABLE NAME should not start with a numeric value.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue StateImportTableNameStartsWithNumericValue() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.StateImportTableNameStartsWithNumericValue;
            global::PelneRex.Shared.Validation.ValidationIssue issue213 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1B6ADC00",
                ResourceKey = "StateImportTableNameStartsWithNumericValue",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue213.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("StateImportTableNameStartsWithNumericValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue213;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-F21E63B2", "F21E63B2", "Plugins", "ValidationIssue", "StateName0IsUsedMoreThanOnce")]
        /// <summary>
        ///   Looks up a localized string similar to State name &quot;{0}&quot; is used more than once.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue StateName0IsUsedMoreThanOnce(object arg0) {
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.StateName0IsUsedMoreThanOnce, arg0);
            global::PelneRex.Shared.Validation.ValidationIssue issue138 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-F21E63B2",
                ResourceKey = "StateName0IsUsedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue138.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("StateName0IsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue138;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-CB5EA902", "CB5EA902", "Plugins", "ValidationIssue", "SubdomainShouldNotBeMoreThan100Characters")]
        /// <summary>
        ///   Looks up a localized string similar to Subdomain should not be more than 100 characters.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue SubdomainShouldNotBeMoreThan100Characters() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.SubdomainShouldNotBeMoreThan100Characters;
            global::PelneRex.Shared.Validation.ValidationIssue issue289 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-CB5EA902",
                ResourceKey = "SubdomainShouldNotBeMoreThan100Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue289.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SubdomainShouldNotBeMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue289;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-3511D7A4", "3511D7A4", "Plugins", "ValidationIssue", "SubjectContainsAnAssetAndExecutionWillFailIfContentExceeds0Characters")]
        /// <summary>
        ///   Looks up a localized string similar to Subject contains an asset and execution will fail if content exceeds {0} characters..
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue SubjectContainsAnAssetAndExecutionWillFailIfContentExceeds0Characters(object arg0) {
            string message = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.SubjectContainsAnAssetAndExecutionWillFailIfContentExceeds0Characters, arg0);
            global::PelneRex.Shared.Validation.ValidationIssue issue213 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3511D7A4",
                ResourceKey = "SubjectContainsAnAssetAndExecutionWillFailIfContentExceeds0Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue213.InvariantMessage = string.Format(PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SubjectContainsAnAssetAndExecutionWillFailIfContentExceeds0Characters", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue213;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-7FDEEF7E", "7FDEEF7E", "Plugins", "ValidationIssue", "SubjectContainsOneOrMoreInvalidEmbeddedObjectsOnlyAttributesDynamicContentAndTextContentAreAllowed")]
        /// <summary>
        ///   Looks up a localized string similar to Subject contains one or more invalid embedded objects. Only attributes, dynamic content and text content are allowed..
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue SubjectContainsOneOrMoreInvalidEmbeddedObjectsOnlyAttributesDynamicContentAndTextContentAreAllowed() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.SubjectContainsOneOrMoreInvalidEmbeddedObjectsOnlyAttributesDynamicContentAndTextContentAreAllowed;
            global::PelneRex.Shared.Validation.ValidationIssue issue41 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-7FDEEF7E",
                ResourceKey = "SubjectContainsOneOrMoreInvalidEmbeddedObjectsOnlyAttributesDynamicContentAndTextContentAreAllowed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue41.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SubjectContainsOneOrMoreInvalidEmbeddedObjectsOnlyAttributesDynamicContentAndTextContentAreAllowed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue41;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-30B6F971", "30B6F971", "Plugins", "ValidationIssue", "SubjectLineContainsMoreThanOneDynamicAssets")]
        /// <summary>
        ///   Looks up a localized string similar to Subject line contains more than one dynamic assets. Execution will fail for this template..
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue SubjectLineContainsMoreThanOneDynamicAssets() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.SubjectLineContainsMoreThanOneDynamicAssets;
            global::PelneRex.Shared.Validation.ValidationIssue issue94 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-30B6F971",
                ResourceKey = "SubjectLineContainsMoreThanOneDynamicAssets",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue94.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SubjectLineContainsMoreThanOneDynamicAssets", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue94;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-6B4BD4C5", "6B4BD4C5", "Plugins", "ValidationIssue", "SubjectLineWithDynamicAssetIsNotSupportedInMailchimp")]
        /// <summary>
        ///   Looks up a localized string similar to Subject line with dynamic asset is not supported in Mailchimp. Execution will fail for this template..
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue SubjectLineWithDynamicAssetIsNotSupportedInMailchimp() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.SubjectLineWithDynamicAssetIsNotSupportedInMailchimp;
            global::PelneRex.Shared.Validation.ValidationIssue issue226 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-6B4BD4C5",
                ResourceKey = "SubjectLineWithDynamicAssetIsNotSupportedInMailchimp",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue226.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SubjectLineWithDynamicAssetIsNotSupportedInMailchimp", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue226;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-67E9958B", "67E9958B", "Plugins", "ValidationIssue", "SubscriberAccountNameMustBeNoMoreThan100CharactersInLength")]
        /// <summary>
        ///   Looks up a localized string similar to Subscriber account name must be no more than 100 characters in length.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue SubscriberAccountNameMustBeNoMoreThan100CharactersInLength() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.SubscriberAccountNameMustBeNoMoreThan100CharactersInLength;
            global::PelneRex.Shared.Validation.ValidationIssue issue188 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-67E9958B",
                ResourceKey = "SubscriberAccountNameMustBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue188.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SubscriberAccountNameMustBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue188;
        }
        
        [global::PelneRex.Shared.Validation.ValidationIssueDisplayAttribute("Plugins-ValidationIssue-8BC05D78", "8BC05D78", "Plugins", "ValidationIssue", "SubscriberKeyDataExtensionFieldNameShouldBeNoMoreThan100InLength")]
        /// <summary>
        ///   Looks up a localized string similar to Subscriber key data extension field name should be no more than 100 in length.
        /// </summary>
        public static global::PelneRex.Shared.Validation.ValidationIssue SubscriberKeyDataExtensionFieldNameShouldBeNoMoreThan100InLength() {
            string message = PelneRex.Plugins.Validation.Globalization.ValidationIssue.SubscriberKeyDataExtensionFieldNameShouldBeNoMoreThan100InLength;
            global::PelneRex.Shared.Validation.ValidationIssue issue297 = new global::PelneRex.Shared.Validation.ValidationIssue {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8BC05D78",
                ResourceKey = "SubscriberKeyDataExtensionFieldNameShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Plugins.Validation.Globalization.ValidationIssue.Culture)) {
                issue297.InvariantMessage = global::PelneRex.Plugins.Validation.Globalization.ValidationIssue.ResourceManager.GetString("SubscriberKeyDataExtensionFieldNameShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue297;
        }
    }
}


#pragma warning restore 1591
