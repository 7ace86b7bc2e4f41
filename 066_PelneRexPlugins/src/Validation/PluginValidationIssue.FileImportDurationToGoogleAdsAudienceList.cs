/*
 * Turns a fixed set of rule violations into ValidationIssue objects that carry both their display
 * text and the location of that text. Each method reads its message from the
 * Globalization.ValidationIssue resource class. It stamps the issue with a code and with the
 * resource group, file and key, and when the resource culture is not invariant it also adds the
 * neutral-culture text. The methods share only that resource class, mainly its Culture, which
 * every call reads, so a change to Culture applies from the next call on. Methods with an arg0
 * parameter run both texts through string.Format with that one value, while the rest copy the text
 * as it is stored. No method depends on another, so they can be called in any order.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;

namespace PelneRex.Plugins.Validation
{
    /// <summary>
    /// Static factory for the plugin validation issues. Every method builds a new ValidationIssue
    /// on each call, so callers can change the returned object without affecting later issues. All
    /// methods follow one pattern. The ValidationCode literal must equal the first argument of the
    /// method's ValidationIssueDisplayAttribute. The ResourceKey literal must equal the name of the
    /// Globalization.ValidationIssue property the message is read from. When adding an issue, copy
    /// a whole method and change all of these together, or the code, its display metadata and its
    /// text will point at different entries.
    /// </summary>
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// Attribute arguments in order are the full validation code, its eight-character suffix,
        /// the resource group, the resource file name and the resource key. They repeat the
        /// literals in the initializer below and must stay identical to them.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-F4B40D82", "F4B40D82", "Plugins", "ValidationIssue", "FileImportMaximumDurationMustBeBetweenFiveAnd180MinutesOnly")]
        public static ValidationIssue FileImportMaximumDurationMustBeBetweenFiveAnd180MinutesOnly()
        {
            // The message comes from the generated resource property, which resolves against
            // Globalization.ValidationIssue.Culture. The same culture is tested further down.
            var msg = Globalization.ValidationIssue.FileImportMaximumDurationMustBeBetweenFiveAnd180MinutesOnly;
            // ResourceFileName and ResourceGroupName are the same for every issue in this class,
            // because all of its texts live in the one ValidationIssue resource of the Plugins
            // group.
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-F4B40D82",
                ResourceKey = "FileImportMaximumDurationMustBeBetweenFiveAnd180MinutesOnly",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // InvariantMessage is assigned only when the resource culture is not the invariant UI
            // culture. In the invariant case Message already holds that text, so the property is
            // not set here and keeps whatever default ValidationIssue gives it. Consumers must not
            // expect it to be filled on every issue.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The lookup is by the literal key rather than the strongly typed property, so
                // renaming the resource entry breaks this line silently. ResourceManager.GetString
                // returns null for an unknown key, which would leave InvariantMessage null.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FileImportMaximumDurationMustBeBetweenFiveAnd180MinutesOnly", System.Globalization.CultureInfo.InvariantCulture);
            }
            // After the optional block the issue always has Message set, but InvariantMessage is
            // set only for a non-invariant Culture. A caller that wants neutral text can fall back
            // to Message when InvariantMessage is unset.
            return issue;
        }

        /// <summary>
        /// The suffix argument is the last eight characters of the code argument:
        /// "Plugins-ValidationIssue-B9BEE85E" ends in "B9BEE85E". No two methods in this file use
        /// the same suffix, so a code points to a single method and resource key.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-B9BEE85E", "B9BEE85E", "Plugins", "ValidationIssue", "FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens")]
        public static ValidationIssue FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens()
        {
            // Parameterless issues pass the resource text through unformatted, so braces in the
            // text are shown literally.
            var msg = Globalization.ValidationIssue.FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens;
            // ValidationCode joins the group, the file name and the suffix with hyphens: "Plugins"
            // + "-" + "ValidationIssue" + "-" + "B9BEE85E" gives
            // "Plugins-ValidationIssue-B9BEE85E". Its first two parts therefore repeat
            // ResourceGroupName and ResourceFileName, which are set beside it.
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-B9BEE85E",
                ResourceKey = "FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The test reads the static Culture of the resource class, not the thread's
            // CurrentUICulture. The choice therefore follows the same setting that chose the
            // language of Message.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Passing CultureInfo.InvariantCulture makes this lookup ignore both Culture and
                // the thread's UI culture. InvariantMessage therefore holds the neutral resource
                // text whatever language Message is in.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FilenameMustContainOnlyAlphanumericCharactersUnderscoresOrHyphens", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Message and InvariantMessage are strings captured during this call, so a later
            // change to Culture does not alter an issue already returned. Text in the new language
            // needs a new call.
            return issue;
        }

        /// <summary>
        /// The fifth argument, the resource key, equals the method name here and in every method of
        /// this file. The key of any issue can therefore be read straight from the method that
        /// builds it.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-937FB0F1", "937FB0F1", "Plugins", "ValidationIssue", "FilterMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition")]
        public static ValidationIssue FilterMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition()
        {
            // Parameterless issue. Same resource lookups and culture rule as the first method.
            var msg = Globalization.ValidationIssue.FilterMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition;
            // ResourceFileName and ResourceGroupName are written as literals rather than read from
            // the attribute. Editing the attribute alone therefore changes neither the issue's
            // fields nor the text it carries.
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-937FB0F1",
                ResourceKey = "FilterMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // A call under a non-invariant Culture makes two resource lookups, the property read
            // above and the GetString below. Under the invariant culture it makes one.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This key literal is the third copy of the name in the method, after the
                // attribute argument and ResourceKey. All three must agree for the display
                // metadata, ResourceKey and InvariantMessage to refer to the same entry.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FilterMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-A38D2DC3", "A38D2DC3", "Plugins", "ValidationIssue", "FilterMustResolveToSameDatabaseAsSpecifiedResolutionLevel")]
        public static ValidationIssue FilterMustResolveToSameDatabaseAsSpecifiedResolutionLevel()
        {
            // Parameterless issue. Same resource lookups and culture rule as the first method.
            var msg = Globalization.ValidationIssue.FilterMustResolveToSameDatabaseAsSpecifiedResolutionLevel;
            // Because msg is read before the object is created, an exception from the resource
            // property leaves no half-built issue behind. The caller gets either a complete issue
            // or the exception.
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-A38D2DC3",
                ResourceKey = "FilterMustResolveToSameDatabaseAsSpecifiedResolutionLevel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // If the resource set for Culture has no entry of its own for this key,
                // ResourceManager falls back to the neutral text. Message and InvariantMessage
                // then hold the same string.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FilterMustResolveToSameDatabaseAsSpecifiedResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The attribute sits on the method itself, so code that reads it through reflection can
        /// get the code, group, file and key without calling the method or touching the resources.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-279EA0EC", "279EA0EC", "Plugins", "ValidationIssue", "FilterResolutionLevelMustBelongToSameDatabase")]
        public static ValidationIssue FilterResolutionLevelMustBelongToSameDatabase()
        {
            // Parameterless issue. Same resource lookups and culture rule as the first method.
            var msg = Globalization.ValidationIssue.FilterResolutionLevelMustBelongToSameDatabase;
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-279EA0EC",
                ResourceKey = "FilterResolutionLevelMustBelongToSameDatabase",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FilterResolutionLevelMustBelongToSameDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-E0C5BB6A", "E0C5BB6A", "Plugins", "ValidationIssue", "FirstStringToBeConcatenated")]
        public static ValidationIssue FirstStringToBeConcatenated()
        {
            // Parameterless issue. Same resource lookups and culture rule as the first method.
            var msg = Globalization.ValidationIssue.FirstStringToBeConcatenated;
            // The issue records where its text came from but not the culture it was read in. A
            // consumer that needs the language of Message must take it from
            // Globalization.ValidationIssue.Culture at the time of the call.
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-E0C5BB6A",
                ResourceKey = "FirstStringToBeConcatenated",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FirstStringToBeConcatenated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// Methods appear in name order ignoring case, from FileImportMaximumDuration... to
        /// GoogleAdsAudienceList..., which is the span given in the file name.
        /// FTPConfigurationIsMissing comes after FirstStringToBeConcatenated because "i" sorts
        /// before "t".
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-487D5D52", "487D5D52", "Plugins", "ValidationIssue", "FTPConfigurationIsMissing")]
        public static ValidationIssue FTPConfigurationIsMissing()
        {
            // Parameterless issue. Same resource lookups and culture rule as the first method.
            var msg = Globalization.ValidationIssue.FTPConfigurationIsMissing;
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-487D5D52",
                ResourceKey = "FTPConfigurationIsMissing",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FTPConfigurationIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-C8619DFB", "C8619DFB", "Plugins", "ValidationIssue", "FunctionAttributeCannotBeSameAsAnyOfRowColumnOrHiddenAttributes")]
        public static ValidationIssue FunctionAttributeCannotBeSameAsAnyOfRowColumnOrHiddenAttributes()
        {
            // Parameterless issue. Same resource lookups and culture rule as the first method.
            var msg = Globalization.ValidationIssue.FunctionAttributeCannotBeSameAsAnyOfRowColumnOrHiddenAttributes;
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-C8619DFB",
                ResourceKey = "FunctionAttributeCannotBeSameAsAnyOfRowColumnOrHiddenAttributes",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FunctionAttributeCannotBeSameAsAnyOfRowColumnOrHiddenAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-9E6FB9C0", "9E6FB9C0", "Plugins", "ValidationIssue", "FunctionAttributeCannotBeSameAsColumnAttribute")]
        public static ValidationIssue FunctionAttributeCannotBeSameAsColumnAttribute()
        {
            // The generated property returns text in the language of Culture at this moment.
            // Calling the method again after Culture changes gives text in the new language, with
            // the same code and key.
            var msg = Globalization.ValidationIssue.FunctionAttributeCannotBeSameAsColumnAttribute;
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-9E6FB9C0",
                ResourceKey = "FunctionAttributeCannotBeSameAsColumnAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FunctionAttributeCannotBeSameAsColumnAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-79348505", "79348505", "Plugins", "ValidationIssue", "FunctionAttributeCannotBeSameAsRowOrColumnAttribute")]
        public static ValidationIssue FunctionAttributeCannotBeSameAsRowOrColumnAttribute()
        {
            var msg = Globalization.ValidationIssue.FunctionAttributeCannotBeSameAsRowOrColumnAttribute;
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-79348505",
                ResourceKey = "FunctionAttributeCannotBeSameAsRowOrColumnAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FunctionAttributeCannotBeSameAsRowOrColumnAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-30135335", "30135335", "Plugins", "ValidationIssue", "FunctionAttributeCannotBeTheSameAsOneOfQueryAttributes")]
        public static ValidationIssue FunctionAttributeCannotBeTheSameAsOneOfQueryAttributes()
        {
            // The methods whose names start with FunctionAttribute differ only in their literals
            // and follow the same path as the first method. A change to the shared pattern must be
            // repeated in each of them to keep the issues alike.
            var msg = Globalization.ValidationIssue.FunctionAttributeCannotBeTheSameAsOneOfQueryAttributes;
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-30135335",
                ResourceKey = "FunctionAttributeCannotBeTheSameAsOneOfQueryAttributes",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FunctionAttributeCannotBeTheSameAsOneOfQueryAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-F9A695D0", "F9A695D0", "Plugins", "ValidationIssue", "FunctionAttributeCannotBeTheSameAsTheAttribute")]
        public static ValidationIssue FunctionAttributeCannotBeTheSameAsTheAttribute()
        {
            var msg = Globalization.ValidationIssue.FunctionAttributeCannotBeTheSameAsTheAttribute;
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-F9A695D0",
                ResourceKey = "FunctionAttributeCannotBeTheSameAsTheAttribute",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FunctionAttributeCannotBeTheSameAsTheAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-557B25BA", "557B25BA", "Plugins", "ValidationIssue", "FunctionAttributeHasAConstantValueAndIsNotSupported")]
        public static ValidationIssue FunctionAttributeHasAConstantValueAndIsNotSupported()
        {
            var msg = Globalization.ValidationIssue.FunctionAttributeHasAConstantValueAndIsNotSupported;
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-557B25BA",
                ResourceKey = "FunctionAttributeHasAConstantValueAndIsNotSupported",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FunctionAttributeHasAConstantValueAndIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-95A7D8BC", "95A7D8BC", "Plugins", "ValidationIssue", "FunctionAttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel")]
        public static ValidationIssue FunctionAttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel()
        {
            var msg = Globalization.ValidationIssue.FunctionAttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel;
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-95A7D8BC",
                ResourceKey = "FunctionAttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FunctionAttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-8E405483", "8E405483", "Plugins", "ValidationIssue", "FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition")]
        public static ValidationIssue FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition()
        {
            var msg = Globalization.ValidationIssue.FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition;
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-8E405483",
                ResourceKey = "FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FunctionAttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-6DB01C0B", "6DB01C0B", "Plugins", "ValidationIssue", "FunctionAttributeTypeIsNotSupported")]
        public static ValidationIssue FunctionAttributeTypeIsNotSupported()
        {
            var msg = Globalization.ValidationIssue.FunctionAttributeTypeIsNotSupported;
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-6DB01C0B",
                ResourceKey = "FunctionAttributeTypeIsNotSupported",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("FunctionAttributeTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        /// <summary>
        /// The attribute takes the same five arguments as for parameterless issues and shows
        /// nothing of arg0. Only the method signature tells callers that a value is needed.
        /// </summary>
        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-DC74C02E", "DC74C02E", "Plugins", "ValidationIssue", "GetValueIsInvalid")]
        public static ValidationIssue GetValueIsInvalid(object arg0)
        {
            // The resource text is a composite format string, and arg0 fills its {0} placeholder.
            // A null arg0 is formatted as an empty string. If the text holds a placeholder index
            // above {0}, string.Format throws FormatException, because only one argument is
            // passed.
            var msg = string.Format(Globalization.ValidationIssue.GetValueIsInvalid, arg0);
            // ResourceKey holds the key of the template, not the filled text, and arg0 is not
            // stored on the issue. Anyone rebuilding the message from ResourceKey must supply the
            // value again.
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-DC74C02E",
                ResourceKey = "GetValueIsInvalid",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The same arg0 goes into the second text, so both messages name the same value.
                // string.Format throws ArgumentNullException when the format is null, so a missing
                // key here fails the whole call instead of just leaving InvariantMessage empty.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("GetValueIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-7DEF89B5", "7DEF89B5", "Plugins", "ValidationIssue", "GlobalIDShouldBeNoMoreThan100InLength")]
        public static ValidationIssue GlobalIDShouldBeNoMoreThan100InLength()
        {
            // The length limit in the name appears only in the resource text. This method does not
            // measure anything.
            var msg = Globalization.ValidationIssue.GlobalIDShouldBeNoMoreThan100InLength;
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-7DEF89B5",
                ResourceKey = "GlobalIDShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("GlobalIDShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-C45DDC6B", "C45DDC6B", "Plugins", "ValidationIssue", "GoalIndexIsReferencedMoreThanOnce")]
        public static ValidationIssue GoalIndexIsReferencedMoreThanOnce(object arg0)
        {
            // Message and InvariantMessage are both formatted from arg0, so the caller passes the
            // value once.
            var msg = string.Format(Globalization.ValidationIssue.GoalIndexIsReferencedMoreThanOnce, arg0);
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-C45DDC6B",
                ResourceKey = "GoalIndexIsReferencedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // This check comes after Message is formatted. A FormatException from the localized
            // template is therefore thrown before this line, and the invariant template is never
            // read.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // string.Format(string, object) formats with the thread's current culture, not
                // with Culture or the invariant culture, so numbers look alike in both texts. With
                // a current culture that uses a decimal comma, arg0 = 1234.5 appears as "1234,5"
                // in Message and in InvariantMessage.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("GoalIndexIsReferencedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-EB292044", "EB292044", "Plugins", "ValidationIssue", "GoalName0IsUsedMoreThanOnce")]
        public static ValidationIssue GoalName0IsUsedMoreThanOnce(object arg0)
        {
            // arg0 has the static type object, so this call binds to the single-argument overload
            // even when an array is passed. An object[] fills {0} with its type name,
            // "System.Object[]", instead of spreading over more placeholders.
            var msg = string.Format(Globalization.ValidationIssue.GoalName0IsUsedMoreThanOnce, arg0);
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-EB292044",
                ResourceKey = "GoalName0IsUsedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("GoalName0IsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-34BA953D", "34BA953D", "Plugins", "ValidationIssue", "GoalPleaseProvideADescriptiveNameForTheGoal")]
        public static ValidationIssue GoalPleaseProvideADescriptiveNameForTheGoal(object arg0)
        {
            // A value type such as int is boxed into arg0 and formatted through its own ToString.
            // Passing 5 puts "5" where {0} stands in the template.
            var msg = string.Format(Globalization.ValidationIssue.GoalPleaseProvideADescriptiveNameForTheGoal, arg0);
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-34BA953D",
                ResourceKey = "GoalPleaseProvideADescriptiveNameForTheGoal",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // In both templates only {0} is filled. "{{" and "}}" print as single braces, and
                // any other lone brace makes string.Format throw FormatException.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("GoalPleaseProvideADescriptiveNameForTheGoal", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-EFEE15D2", "EFEE15D2", "Plugins", "ValidationIssue", "GoalTheGoalIndexShouldBeGreaterThanZero")]
        public static ValidationIssue GoalTheGoalIndexShouldBeGreaterThanZero(object arg0)
        {
            // The method makes no comparison on arg0. Any value, including zero or a negative
            // number, is only inserted into the text.
            var msg = string.Format(Globalization.ValidationIssue.GoalTheGoalIndexShouldBeGreaterThanZero, arg0);
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-EFEE15D2",
                ResourceKey = "GoalTheGoalIndexShouldBeGreaterThanZero",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("GoalTheGoalIndexShouldBeGreaterThanZero", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-D3ADA858", "D3ADA858", "Plugins", "ValidationIssue", "GoalTheNameShouldBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue GoalTheNameShouldBeNoMoreThan100CharactersInLength(object arg0)
        {
            // arg0 is neither measured nor cut. A string of any length goes whole into both
            // messages, so a 500-character name gives a message longer than 500 characters.
            var msg = string.Format(Globalization.ValidationIssue.GoalTheNameShouldBeNoMoreThan100CharactersInLength, arg0);
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-D3ADA858",
                ResourceKey = "GoalTheNameShouldBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // A template may use a format item such as {0:N0} or {0,5}, and string.Format
                // applies it to arg0 in each text. The method passes the value and leaves its
                // layout to the resource.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("GoalTheNameShouldBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return issue;
        }

        [ValidationIssueDisplayAttribute("Plugins-ValidationIssue-61DBE055", "61DBE055", "Plugins", "ValidationIssue", "GoogleAdsAudienceListLimitMustBeBetweenAnd10000WithArgs")]
        public static ValidationIssue GoogleAdsAudienceListLimitMustBeBetweenAnd10000WithArgs(object arg0)
        {
            // Same single-argument formatting as the other parameterised issues, with the same
            // FormatException and null rules.
            var msg = string.Format(Globalization.ValidationIssue.GoogleAdsAudienceListLimitMustBeBetweenAnd10000WithArgs, arg0);
            // Apart from the formatted Message, this initializer matches every other method, with
            // the code, key, file and group all literals. Two calls with different arg0 values
            // give two issues that differ only in their messages.
            var issue = new ValidationIssue
            {
                Message = msg,
                ValidationCode = "Plugins-ValidationIssue-61DBE055",
                ResourceKey = "GoogleAdsAudienceListLimitMustBeBetweenAnd10000WithArgs",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // arg0 is formatted once for each {0} in each template. A non-invariant call
                // therefore formats it at least twice when both templates contain the placeholder,
                // and an invariant call does so once.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("GoogleAdsAudienceListLimitMustBeBetweenAnd10000WithArgs", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The returned issue keeps no link to arg0. Changing the passed object afterwards does
            // not change the message strings already built.
            return issue;
        }
    }
}
