/*
 * Builds ValidationIssue objects for the Plugins group, with one static factory per message and
 * each message's text read from the Globalization.ValidationIssue resources. Every factory follows
 * the same path. It reads the message text, passing its one argument through string.Format where
 * it takes one, and sets the code, resource key, resource file name and group name. Then, if the
 * check on Globalization.ValidationIssue.Culture returns false, it adds a second text looked up
 * through the ResourceManager with the invariant culture. The class holds no state of its own and
 * needs no call order, and each call returns a new instance. Because the class is partial, these
 * factories sit beside any others declared for the same class.
 */
namespace PelneRex.Plugins.Validation
{
    using PelneRex.Shared.Validation;


    /// <summary>
    /// Generated helper class that provides the ability to create validation issues in a type-safe manner.
    /// </summary>
    public static partial class PluginValidationIssue
    {
        /// <summary>
        /// The attribute repeats the values set in the initializer below. Its first argument equals
        /// ValidationCode, the second is the part of that code after the last hyphen, the third is
        /// ResourceGroupName, the fourth is ResourceFileName and the fifth is ResourceKey. Any
        /// change to one of these literals must be made in both places.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-EED52AD5", "EED52AD5", "Plugins", "ValidationIssue", "OnlyDatabaseColumnAttributesAreAllowedForMapping")]
        public static ValidationIssue OnlyDatabaseColumnAttributesAreAllowedForMapping()
        {
            // This factory takes no argument, so the resource text is used as it is with no
            // string.Format pass, and any braces in that text stay literal.
            var message = Globalization.ValidationIssue.OnlyDatabaseColumnAttributesAreAllowedForMapping;
            // A new ValidationIssue is built on every call, so a caller can change the returned
            // object without touching any other issue. ResourceKey must stay identical to the
            // resource property read above and to the key passed to GetString below, or the three
            // lookups would refer to different entries.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-EED52AD5",
                ResourceKey = "OnlyDatabaseColumnAttributesAreAllowedForMapping",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // The invariant text is filled in only when the check on the resource class's Culture
            // returns false. Otherwise InvariantMessage keeps whatever value a new ValidationIssue
            // starts with, because nothing here assigns it.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture reads the neutral
                // resource entry for this key. If no entry has that key it returns null, so a
                // renamed resource would leave InvariantMessage null here without any exception.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OnlyDatabaseColumnAttributesAreAllowedForMapping", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The method only builds and returns the issue and throws nothing of its own. Any
            // exception comes from the resource lookups or formatting above.
            return issue;
        }


        /// <summary>
        /// Unlike the parameterless factories, this one takes arg0, yet the attribute lists the
        /// same five kinds of string. The argument shows up only in the formatted text and is never
        /// stored in the issue itself.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A4644218", "A4644218", "Plugins", "ValidationIssue", "OnlyMaximumOfTenLinkObjectsAreAllowed")]
        public static ValidationIssue OnlyMaximumOfTenLinkObjectsAreAllowed(object arg0)
        {
            // string.Format substitutes arg0 into the {0} placeholder of the resource text. For a
            // text such as "At most 10, got {0}" and arg0 = 12, the message becomes "At most 10,
            // got 12". A null arg0 becomes an empty string. A text with a {1} placeholder would
            // throw FormatException, since only one argument is supplied.
            var message = string.Format(Globalization.ValidationIssue.OnlyMaximumOfTenLinkObjectsAreAllowed, arg0);
            // None of the initialized members receives arg0, so once the text is formatted the raw
            // argument cannot be read back from the issue.
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A4644218",
                ResourceKey = "OnlyMaximumOfTenLinkObjectsAreAllowed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // This is the same culture check as in the parameterless factories. The two texts come
            // from separate lookups, so they can differ in language while embedding the same arg0.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // arg0 is formatted a second time, this time against the invariant text.
                // string.Format without a format provider formats arg0 with the current culture in
                // both calls, so a double such as 1.5 can still appear as "1,5" inside
                // InvariantMessage. If GetString returns null, string.Format throws
                // ArgumentNullException here.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("OnlyMaximumOfTenLinkObjectsAreAllowed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return issue;
        }


        /// <summary>
        /// ValidationCode is always "Plugins-ValidationIssue-" followed by the attribute's second
        /// argument, for example "Plugins-ValidationIssue-" + "58CF4A38" gives the code used below.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-58CF4A38", "58CF4A38", "Plugins", "ValidationIssue", "OnlyMinimumOf1AndMaximumOf90FrequencyDaysAreAllowed")]
        public static ValidationIssue OnlyMinimumOf1AndMaximumOf90FrequencyDaysAreAllowed(object arg0)
        {
            // The method makes no comparison on arg0 and only embeds it in the text. Any range
            // test that leads to this issue is made by whoever calls the factory.
            var message = string.Format(Globalization.ValidationIssue.OnlyMinimumOf1AndMaximumOf90FrequencyDaysAreAllowed, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-58CF4A38",
                ResourceKey = "OnlyMinimumOf1AndMaximumOf90FrequencyDaysAreAllowed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            // Skipping the second lookup when the check returns true also skips the second
            // string.Format. In that case arg0 is formatted only once.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("OnlyMinimumOf1AndMaximumOf90FrequencyDaysAreAllowed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return issue;
        }


        /// <summary>
        /// This differs from the frequency-days factory above only in its code and resource key.
        /// The two must keep distinct codes so that callers and displays can tell them apart.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-718EFC6A", "718EFC6A", "Plugins", "ValidationIssue", "OnlyMinimumOf1AndMaximumOf90FrequencyImpressionAreAllowed")]
        public static ValidationIssue OnlyMinimumOf1AndMaximumOf90FrequencyImpressionAreAllowed(object arg0)
        {
            // string.Format accepts any object as arg0 and renders it through its string
            // conversion. An int, a string or a custom type whose ToString gives the wanted text
            // all work here.
            var message = string.Format(Globalization.ValidationIssue.OnlyMinimumOf1AndMaximumOf90FrequencyImpressionAreAllowed, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-718EFC6A",
                ResourceKey = "OnlyMinimumOf1AndMaximumOf90FrequencyImpressionAreAllowed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The invariant text is formatted from its own resource entry, not derived from
                // Message. A placeholder missing from either entry only affects that one text.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("OnlyMinimumOf1AndMaximumOf90FrequencyImpressionAreAllowed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return issue;
        }


        /// <summary>
        /// This factory takes no argument, so two calls return separate objects whose properties
        /// hold equal values.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-131994D2", "131994D2", "Plugins", "ValidationIssue", "OnlyOneOpenTrackPixelIsAllowedInHTMLContent")]
        public static ValidationIssue OnlyOneOpenTrackPixelIsAllowedInHTMLContent()
        {
            // The resource property and the culture check are both evaluated on every call and
            // nothing is cached in this class. A change to Globalization.ValidationIssue.Culture
            // between calls therefore affects at least whether later issues get an
            // InvariantMessage.
            var message = Globalization.ValidationIssue.OnlyOneOpenTrackPixelIsAllowedInHTMLContent;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-131994D2",
                ResourceKey = "OnlyOneOpenTrackPixelIsAllowedInHTMLContent",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OnlyOneOpenTrackPixelIsAllowedInHTMLContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// The text is fixed, and the factory has no parameter through which a caller could name
        /// the attribute involved.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E6C882A3", "E6C882A3", "Plugins", "ValidationIssue", "OnlyStringAttributesCanBeUsedInAWordCloud")]
        public static ValidationIssue OnlyStringAttributesCanBeUsedInAWordCloud()
        {
            // The resource property is read directly, so its exact text, braces included, becomes
            // Message.
            var message = Globalization.ValidationIssue.OnlyStringAttributesCanBeUsedInAWordCloud;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E6C882A3",
                ResourceKey = "OnlyStringAttributesCanBeUsedInAWordCloud",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OnlyStringAttributesCanBeUsedInAWordCloud", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        [ValidationIssueDisplay("Plugins-ValidationIssue-26EAB5D0", "26EAB5D0", "Plugins", "ValidationIssue", "OnlyURLShortenerAdaptersAreSupportedWithThisChannel")]
        public static ValidationIssue OnlyURLShortenerAdaptersAreSupportedWithThisChannel()
        {
            // As in every parameterless factory here, Message and InvariantMessage can end up
            // equal when both lookups resolve to the same neutral entry.
            var message = Globalization.ValidationIssue.OnlyURLShortenerAdaptersAreSupportedWithThisChannel;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-26EAB5D0",
                ResourceKey = "OnlyURLShortenerAdaptersAreSupportedWithThisChannel",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OnlyURLShortenerAdaptersAreSupportedWithThisChannel", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// The attribute's fifth argument, the ResourceKey literal and the GetString key must all
        /// spell the same resource name.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AA56B9B7", "AA56B9B7", "Plugins", "ValidationIssue", "OpenTrackIsRequiredButNotPresentInTheHTMLContent")]
        public static ValidationIssue OpenTrackIsRequiredButNotPresentInTheHTMLContent()
        {
            var message = Globalization.ValidationIssue.OpenTrackIsRequiredButNotPresentInTheHTMLContent;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-AA56B9B7",
                ResourceKey = "OpenTrackIsRequiredButNotPresentInTheHTMLContent",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // A missing invariant entry leaves InvariantMessage null here, while the
                // formatting factories would instead throw.
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OpenTrackIsRequiredButNotPresentInTheHTMLContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// The limit of 100 exists only in the resource name and its text. No constant or check in
        /// this class enforces it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-502CDB5E", "502CDB5E", "Plugins", "ValidationIssue", "OperationalSendProfileShouldBeNoMoreThan100InLength")]
        public static ValidationIssue OperationalSendProfileShouldBeNoMoreThan100InLength()
        {
            var message = Globalization.ValidationIssue.OperationalSendProfileShouldBeNoMoreThan100InLength;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-502CDB5E",
                ResourceKey = "OperationalSendProfileShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OperationalSendProfileShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// This is one of the factories in this file that take arg0. Callers must pass exactly one
        /// argument, even when the value to show is already part of the resource text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-EFF59957", "EFF59957", "Plugins", "ValidationIssue", "OptimizationGoalMustBeValue")]
        public static ValidationIssue OptimizationGoalMustBeValue(object arg0)
        {
            // For a text such as "Goal must be {0}" and arg0 = "Clicks", the message becomes "Goal
            // must be Clicks". A null arg0 gives "Goal must be " with the placeholder left empty.
            var message = string.Format(Globalization.ValidationIssue.OptimizationGoalMustBeValue, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-EFF59957",
                ResourceKey = "OptimizationGoalMustBeValue",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // GetString and string.Format are nested, so a null from GetString reaches
                // string.Format directly and throws ArgumentNullException instead of producing an
                // empty text.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("OptimizationGoalMustBeValue", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return issue;
        }


        /// <summary>
        /// The limit of 64 exists only in the resource name and text, and nothing here measures any
        /// input.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8368622B", "8368622B", "Plugins", "ValidationIssue", "OptInMessageMustBeNoMoreThan64CharactersInLength")]
        public static ValidationIssue OptInMessageMustBeNoMoreThan64CharactersInLength()
        {
            var message = Globalization.ValidationIssue.OptInMessageMustBeNoMoreThan64CharactersInLength;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-8368622B",
                ResourceKey = "OptInMessageMustBeNoMoreThan64CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OptInMessageMustBeNoMoreThan64CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// The HTML-content and text-content variants are separate factories with their own codes.
        /// A caller that checks both kinds of content can therefore report two distinct issues.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1F2ADD15", "1F2ADD15", "Plugins", "ValidationIssue", "OptOutMergeBlockIsMissingInHTMLContent")]
        public static ValidationIssue OptOutMergeBlockIsMissingInHTMLContent()
        {
            var message = Globalization.ValidationIssue.OptOutMergeBlockIsMissingInHTMLContent;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1F2ADD15",
                ResourceKey = "OptOutMergeBlockIsMissingInHTMLContent",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OptOutMergeBlockIsMissingInHTMLContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// This uses the same structure as the HTML-content factory above. Only the code and
        /// resource key differ, so swapping the two calls changes which code the caller reports.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-ECA06FB1", "ECA06FB1", "Plugins", "ValidationIssue", "OptOutMergeBlockIsMissingInTextContent")]
        public static ValidationIssue OptOutMergeBlockIsMissingInTextContent()
        {
            var message = Globalization.ValidationIssue.OptOutMergeBlockIsMissingInTextContent;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-ECA06FB1",
                ResourceKey = "OptOutMergeBlockIsMissingInTextContent",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OptOutMergeBlockIsMissingInTextContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// Nothing here parses a URL. The factory only produces the issue once the caller has
        /// decided the URL is not well formed.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3D0E2B84", "3D0E2B84", "Plugins", "ValidationIssue", "OptOutURLIsNotWellFormed")]
        public static ValidationIssue OptOutURLIsNotWellFormed()
        {
            var message = Globalization.ValidationIssue.OptOutURLIsNotWellFormed;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-3D0E2B84",
                ResourceKey = "OptOutURLIsNotWellFormed",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OptOutURLIsNotWellFormed", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// The limit of 1000 exists only in the resource name and text. No length value is passed
        /// in or stored.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-17DCF45A", "17DCF45A", "Plugins", "ValidationIssue", "OptOutURLMustBeNoMoreThan1000Characters")]
        public static ValidationIssue OptOutURLMustBeNoMoreThan1000Characters()
        {
            var message = Globalization.ValidationIssue.OptOutURLMustBeNoMoreThan1000Characters;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-17DCF45A",
                ResourceKey = "OptOutURLMustBeNoMoreThan1000Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OptOutURLMustBeNoMoreThan1000Characters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// The resource key is a short name, but the code still follows the same
        /// "Plugins-ValidationIssue-" prefix rule as the other factories.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-C6919B6F", "C6919B6F", "Plugins", "ValidationIssue", "OrderByIsMissing")]
        public static ValidationIssue OrderByIsMissing()
        {
            var message = Globalization.ValidationIssue.OrderByIsMissing;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-C6919B6F",
                ResourceKey = "OrderByIsMissing",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OrderByIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// The 100 in the name matches other limits in this file, but each factory keeps its own
        /// code. Callers must choose the one whose key matches the field they checked.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-2D5B5F73", "2D5B5F73", "Plugins", "ValidationIssue", "OrganizationNameShouldBeNoMoreThan100InLength")]
        public static ValidationIssue OrganizationNameShouldBeNoMoreThan100InLength()
        {
            var message = Globalization.ValidationIssue.OrganizationNameShouldBeNoMoreThan100InLength;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-2D5B5F73",
                ResourceKey = "OrganizationNameShouldBeNoMoreThan100InLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("OrganizationNameShouldBeNoMoreThan100InLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// Like the other parameterless factories, this takes no argument, so the message cannot
        /// say which attribute was misused.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-A73F9D59", "A73F9D59", "Plugins", "ValidationIssue", "ParameterAttributesCannotBeUsedAsRowColumnOrHiddenAttributes")]
        public static ValidationIssue ParameterAttributesCannotBeUsedAsRowColumnOrHiddenAttributes()
        {
            var message = Globalization.ValidationIssue.ParameterAttributesCannotBeUsedAsRowColumnOrHiddenAttributes;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-A73F9D59",
                ResourceKey = "ParameterAttributesCannotBeUsedAsRowColumnOrHiddenAttributes",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("ParameterAttributesCannotBeUsedAsRowColumnOrHiddenAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// arg0 is whatever the caller passes. This method does not look for duplicates itself; it
        /// only embeds the value in the text.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-FBCC5B08", "FBCC5B08", "Plugins", "ValidationIssue", "ParameterNameIsUsedMoreThanOnce")]
        public static ValidationIssue ParameterNameIsUsedMoreThanOnce(object arg0)
        {
            // A null arg0 becomes an empty string in the message, so the text would then name no
            // parameter.
            var message = string.Format(Globalization.ValidationIssue.ParameterNameIsUsedMoreThanOnce, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-FBCC5B08",
                ResourceKey = "ParameterNameIsUsedMoreThanOnce",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("ParameterNameIsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return issue;
        }


        /// <summary>
        /// The issue type carries no field marking a value as required. That meaning lives only in
        /// the resource text and the chosen code.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-381093F2", "381093F2", "Plugins", "ValidationIssue", "PasswordIsMandatoryField")]
        public static ValidationIssue PasswordIsMandatoryField()
        {
            var message = Globalization.ValidationIssue.PasswordIsMandatoryField;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-381093F2",
                ResourceKey = "PasswordIsMandatoryField",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PasswordIsMandatoryField", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// This file holds three password-length factories: two for 100 characters with different
        /// keys, and one for 50. They are not interchangeable, because each has its own
        /// ValidationCode and ResourceKey.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5FF0C989", "5FF0C989", "Plugins", "ValidationIssue", "PasswordShouldBeNoMoreThan100Characters")]
        public static ValidationIssue PasswordShouldBeNoMoreThan100Characters()
        {
            var message = Globalization.ValidationIssue.PasswordShouldBeNoMoreThan100Characters;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-5FF0C989",
                ResourceKey = "PasswordShouldBeNoMoreThan100Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PasswordShouldBeNoMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// Although this key reads almost like the one above, it is a different resource entry with
        /// a different code. Changing one of the two does not change the other.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-1E2C531", "1E2C531", "Plugins", "ValidationIssue", "PasswordShouldNotBeMoreThan100Characters")]
        public static ValidationIssue PasswordShouldNotBeMoreThan100Characters()
        {
            var message = Globalization.ValidationIssue.PasswordShouldNotBeMoreThan100Characters;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-1E2C531",
                ResourceKey = "PasswordShouldNotBeMoreThan100Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PasswordShouldNotBeMoreThan100Characters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// The limit of 50 exists only in the resource name and text. The caller must pick this
        /// factory rather than the 100-character ones whenever it enforces that limit.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-28AB4F59", "28AB4F59", "Plugins", "ValidationIssue", "PasswordShouldNotBeMoreThan50Characters")]
        public static ValidationIssue PasswordShouldNotBeMoreThan50Characters()
        {
            var message = Globalization.ValidationIssue.PasswordShouldNotBeMoreThan50Characters;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-28AB4F59",
                ResourceKey = "PasswordShouldNotBeMoreThan50Characters",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PasswordShouldNotBeMoreThan50Characters", System.Globalization.CultureInfo.InvariantCulture);
            }

            return issue;
        }


        /// <summary>
        /// This factory takes the offending value as arg0 and does not parse or range-check it.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-225ACF7F", "225ACF7F", "Plugins", "ValidationIssue", "PercentValueIsInvalid")]
        public static ValidationIssue PercentValueIsInvalid(object arg0)
        {
            // For a text such as "{0} is not a valid percent" and arg0 = 150, the message becomes
            // "150 is not a valid percent". A fractional value is rendered with the current
            // culture's decimal separator.
            var message = string.Format(Globalization.ValidationIssue.PercentValueIsInvalid, arg0);
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-225ACF7F",
                ResourceKey = "PercentValueIsInvalid",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                // The invariant text receives the same arg0, formatted once more with the current
                // culture, not the invariant one.
                issue.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("PercentValueIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return issue;
        }


        /// <summary>
        /// This is the last factory in the file and follows the same parameterless pattern. Its
        /// code and key literals must stay matched between the attribute and the initializer.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E712D540", "E712D540", "Plugins", "ValidationIssue", "PermissionNameCanBeNoMoreThan100CharactersInLength")]
        public static ValidationIssue PermissionNameCanBeNoMoreThan100CharactersInLength()
        {
            var message = Globalization.ValidationIssue.PermissionNameCanBeNoMoreThan100CharactersInLength;
            var issue = new ValidationIssue
            {
                Message = message,
                ValidationCode = "Plugins-ValidationIssue-E712D540",
                ResourceKey = "PermissionNameCanBeNoMoreThan100CharactersInLength",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins"
            };
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Globalization.ValidationIssue.Culture))
            {
                issue.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("PermissionNameCanBeNoMoreThan100CharactersInLength", System.Globalization.CultureInfo.InvariantCulture);
            }

            // The returned issue is a fresh object. Its InvariantMessage is set only when the
            // culture check above returned false.
            return issue;
        }
    }
}
