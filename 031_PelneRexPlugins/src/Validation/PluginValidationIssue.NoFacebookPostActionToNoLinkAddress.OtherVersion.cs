/*
 * Builds ValidationIssue objects for plugin configuration checks, with one static method for each
 * fixed issue code. Every method follows the same path. It reads the message from the
 * Globalization.ValidationIssue resources and puts it into a new ValidationIssue along with the
 * code and the group, file and key that name its resource entry. When the resource class's Culture
 * is not invariant, it reads the same entry again under InvariantCulture into InvariantMessage.
 * Methods that take arg0 run both texts through string.Format with it, and the others use the
 * resource text as it is. Apart from reading the static resource class, the methods share no
 * state, so calls can come in any order.
 */
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using System.Text;

namespace PelneRex.Plugins.Validation
{
    /// <summary>
    /// Holds no fields, only factory methods. Each method pairs one code with one resource key. The
    /// code, short code, group, file and key strings in each ValidationIssueDisplay attribute
    /// repeat those in the method's initializer, so edit both together to keep them the same.
    /// </summary>
    public static class PluginValidationIssue
    {
        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-4F456235`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-4F456235", "4F456235", "Plugins", "ValidationIssue", "NoFacebookPostActionHasBeenConfigured")]
        public static ValidationIssue NoFacebookPostActionHasBeenConfigured()
        {
            // The resource property gives the text in the resource class's current lookup culture.
            // This issue takes no argument, so the text goes into Message without formatting and
            // any braces in it stay literal.
            var text = Globalization.ValidationIssue.NoFacebookPostActionHasBeenConfigured;
            // ValidationCode joins the group, file name and short code with hyphens: "Plugins",
            // "ValidationIssue" and "4F456235" give the value below. ResourceKey, ResourceFileName
            // and ResourceGroupName together name the resource entry read on the line above.
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-4F456235",
                ResourceKey = "NoFacebookPostActionHasBeenConfigured",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // InvariantMessage is filled only when the culture is not invariant. When it is
            // invariant, Message already holds the invariant text and InvariantMessage keeps
            // whatever default ValidationIssue gives it.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // GetString under InvariantCulture returns the neutral resource entry. Its key
                // literal must equal the property read above, or Message and InvariantMessage
                // would come from different entries. A key absent from the neutral resources
                // yields null here.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookPostActionHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            // A new object is built on every call, so a caller may change its fields without
            // affecting issues returned by later calls.
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-E7FE0724`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E7FE0724", "E7FE0724", "Plugins", "ValidationIssue", "NoFacebookPostActionLinkBeenProvided")]
        public static ValidationIssue NoFacebookPostActionLinkBeenProvided()
        {
            // The name NoFacebookPostActionLinkBeenProvided appears as the resource property here,
            // as ResourceKey, in the GetString call and in the attribute. Renaming the entry means
            // changing all of them together.
            var text = Globalization.ValidationIssue.NoFacebookPostActionLinkBeenProvided;
            // Message is set from text inside the initializer, so the object is never handed out
            // without its message. The remaining strings are constants that identify code
            // E7FE0724.
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-E7FE0724",
                ResourceKey = "NoFacebookPostActionLinkBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The test reads the resource class's Culture at call time. Whether this branch runs
            // therefore follows whatever that culture is when the method executes, not when the
            // class was first used.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // With no argument the invariant string is stored exactly as returned. Because
                // there is no formatting step, a null from GetString becomes a null
                // InvariantMessage rather than an exception.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookPostActionLinkBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-F646E803`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F646E803", "F646E803", "Plugins", "ValidationIssue", "NoFacebookPostActionNameBeenProvided")]
        public static ValidationIssue NoFacebookPostActionNameBeenProvided()
        {
            // Code F646E803 takes the same unformatted path as 4F456235. One resource read fills
            // Message and at most one more fills InvariantMessage, so a call does at most two
            // lookups.
            var text = Globalization.ValidationIssue.NoFacebookPostActionNameBeenProvided;
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-F646E803",
                ResourceKey = "NoFacebookPostActionNameBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Under a culture that is not invariant, both texts are set, so the issue carries
                // the translated message and the neutral one side by side.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoFacebookPostActionNameBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Nothing is cached between calls; each call repeats both lookups.
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-8D199CC0`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-8D199CC0", "8D199CC0", "Plugins", "ValidationIssue", "NoFeedAliasHasBeenProvided")]
        public static ValidationIssue NoFeedAliasHasBeenProvided(object? arg0)
        {
            // string.Format puts arg0 in place of {0} in the localized template. A null arg0
            // becomes empty text, and a template with no {0} simply drops arg0. A template that
            // refers to {1} or higher throws FormatException, because only one argument is passed.
            var text = string.Format(Globalization.ValidationIssue.NoFeedAliasHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-8D199CC0",
                ResourceKey = "NoFeedAliasHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same arg0, and under the current
                // culture too, since no format provider is passed. For example, with arg0 = 1.5 on
                // a thread whose culture uses a comma decimal separator, both messages read "1,5";
                // only the wording comes from the invariant entry.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoFeedAliasHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-6080E1E9`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6080E1E9", "6080E1E9", "Plugins", "ValidationIssue", "NoFilenameHasBeenProvided")]
        public static ValidationIssue NoFilenameHasBeenProvided(object? arg0)
        {
            // arg0 is typed object?, so any value is accepted. A value type such as an int is
            // boxed, and its text form is what lands in the message.
            var text = string.Format(Globalization.ValidationIssue.NoFilenameHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-6080E1E9",
                ResourceKey = "NoFilenameHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // arg0 is formatted a second time here, so its text conversion runs twice per call
                // when the culture is not invariant. A value whose text differs between
                // conversions could show differently in Message and InvariantMessage.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoFilenameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-3F3198A2`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3F3198A2", "3F3198A2", "Plugins", "ValidationIssue", "NoFrequencyDayHasBeenProvided")]
        public static ValidationIssue NoFrequencyDayHasBeenProvided(object? arg0)
        {
            // With arg0 = 3 and a template holding {0}, Message gets "3" at that spot. With arg0 =
            // null the spot is left empty and no exception is thrown.
            var text = string.Format(Globalization.ValidationIssue.NoFrequencyDayHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-3F3198A2",
                ResourceKey = "NoFrequencyDayHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // If the neutral resources lack this key, GetString returns null and string.Format
                // throws ArgumentNullException. The formatted methods therefore fail where the
                // unformatted ones would store null.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoFrequencyDayHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-F96E0FDB`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F96E0FDB", "F96E0FDB", "Plugins", "ValidationIssue", "NoFrequencyImpressionHasBeenProvided")]
        public static ValidationIssue NoFrequencyImpressionHasBeenProvided(object? arg0)
        {
            // The text is computed before the object so that the formatted string, not the raw
            // template, goes into Message. The template itself is not kept on the issue, only the
            // key that finds it.
            var text = string.Format(Globalization.ValidationIssue.NoFrequencyImpressionHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-F96E0FDB",
                ResourceKey = "NoFrequencyImpressionHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            // The branch tests the culture rather than comparing the two texts. Even when a
            // translation matches the neutral text word for word, both properties are filled.
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoFrequencyImpressionHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-155B96BF`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-155B96BF", "155B96BF", "Plugins", "ValidationIssue", "NoHostIDProvided")]
        public static ValidationIssue NoHostIDProvided()
        {
            // NoHostIDProvided takes no argument, so its message is the same for every call under
            // a given culture.
            var text = Globalization.ValidationIssue.NoHostIDProvided;
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-155B96BF",
                ResourceKey = "NoHostIDProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Under an invariant culture this line is skipped and the resource is read once;
                // otherwise it is read twice, once per culture.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoHostIDProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-E97F0EE8`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-E97F0EE8", "E97F0EE8", "Plugins", "ValidationIssue", "NoIdentitiesOrTagsHasBeenProvided")]
        public static ValidationIssue NoIdentitiesOrTagsHasBeenProvided(object? arg0)
        {
            // Adding arguments to this method would mean passing them to both string.Format calls,
            // so that both messages see the same values in the same positions.
            var text = string.Format(Globalization.ValidationIssue.NoIdentitiesOrTagsHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-E97F0EE8",
                ResourceKey = "NoIdentitiesOrTagsHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The key literal here is the only link to the neutral text, so it must be spelled
                // exactly like the property read for Message.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoIdentitiesOrTagsHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-5C3C2C83`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5C3C2C83", "5C3C2C83", "Plugins", "ValidationIssue", "NoImageAssetHasBeenProvided")]
        public static ValidationIssue NoImageAssetHasBeenProvided(object? arg0)
        {
            // ValidationCode ends with the attribute's second argument, so the short code 5C3C2C83
            // is the part after the last hyphen of "Plugins-ValidationIssue-5C3C2C83".
            var text = string.Format(Globalization.ValidationIssue.NoImageAssetHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-5C3C2C83",
                ResourceKey = "NoImageAssetHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted, not left as a template, so a consumer of
                // InvariantMessage gets the same substituted value as in Message.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoImageAssetHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-44229176`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-44229176", "44229176", "Plugins", "ValidationIssue", "NoImageHasBeenAdded")]
        public static ValidationIssue NoImageHasBeenAdded(object? arg0)
        {
            // NoImageHasBeenAdded differs from the methods around it only in key and code. Because
            // the structure is copied into every method, a change to how issues are built has to
            // be made in each method separately.
            var text = string.Format(Globalization.ValidationIssue.NoImageHasBeenAdded, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-44229176",
                ResourceKey = "NoImageHasBeenAdded",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoImageHasBeenAdded", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The returned issue holds no reference to arg0, only the strings produced from it.
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-CEB43190`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CEB43190", "CEB43190", "Plugins", "ValidationIssue", "NoImageLinkForTheRSSItemHasBeenProvided")]
        public static ValidationIssue NoImageLinkForTheRSSItemHasBeenProvided(object? arg0)
        {
            // NoImageLinkForTheRSSItemHasBeenProvided and NoImageLinkHasBeenProvided below are
            // separate entries with separate codes, CEB43190 and 54A3A2FF. Choosing between them
            // changes both the text and the code reported.
            var text = string.Format(Globalization.ValidationIssue.NoImageLinkForTheRSSItemHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-CEB43190",
                ResourceKey = "NoImageLinkForTheRSSItemHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The resource name passed to GetString is the same literal as ResourceKey, so the
                // neutral text matches the key stored on the issue.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoImageLinkForTheRSSItemHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-54A3A2FF`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-54A3A2FF", "54A3A2FF", "Plugins", "ValidationIssue", "NoImageLinkHasBeenProvided")]
        public static ValidationIssue NoImageLinkHasBeenProvided(object? arg0)
        {
            // Like its RSS counterpart above, this method formats one argument. An empty string
            // and a null arg0 both leave the {0} spot empty.
            var text = string.Format(Globalization.ValidationIssue.NoImageLinkHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-54A3A2FF",
                ResourceKey = "NoImageLinkHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The neutral lookup uses the same literal as ResourceKey above, so the stored key
                // and the fetched entry agree.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoImageLinkHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-AF3A013D`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AF3A013D", "AF3A013D", "Plugins", "ValidationIssue", "NoImageTitleForTheRSSItemSHasBeenProvided")]
        public static ValidationIssue NoImageTitleForTheRSSItemSHasBeenProvided(object? arg0)
        {
            // The key NoImageTitleForTheRSSItemSHasBeenProvided contains "ItemS" with a capital S.
            // The property, ResourceKey, GetString key and attribute all use that exact spelling,
            // and they must stay matched.
            var text = string.Format(Globalization.ValidationIssue.NoImageTitleForTheRSSItemSHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-AF3A013D",
                ResourceKey = "NoImageTitleForTheRSSItemSHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Resource lookups are case sensitive by default in ResourceManager, so the
                // capital S in this literal has to match the entry name.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoImageTitleForTheRSSItemSHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-CBAFE767`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-CBAFE767", "CBAFE767", "Plugins", "ValidationIssue", "NoImageTitleHasBeenProvided")]
        public static ValidationIssue NoImageTitleHasBeenProvided(object? arg0)
        {
            // NoImageTitleHasBeenProvided is the general counterpart of the RSS-item title issue
            // above, with its own code, CBAFE767.
            var text = string.Format(Globalization.ValidationIssue.NoImageTitleHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-CBAFE767",
                ResourceKey = "NoImageTitleHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The formatted invariant text is computed only inside this branch, so under an
                // invariant culture arg0 is formatted just once.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoImageTitleHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-B45E25E1`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-B45E25E1", "B45E25E1", "Plugins", "ValidationIssue", "NoImageURLForTheRSSItemHasBeenProvided")]
        public static ValidationIssue NoImageURLForTheRSSItemHasBeenProvided(object? arg0)
        {
            // NoImageURLForTheRSSItemHasBeenProvided reports code B45E25E1. Its text is built from
            // arg0 exactly as in the other formatted methods.
            var text = string.Format(Globalization.ValidationIssue.NoImageURLForTheRSSItemHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-B45E25E1",
                ResourceKey = "NoImageURLForTheRSSItemHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant entry is looked up and formatted in one expression, so a missing
                // entry fails here before InvariantMessage is assigned.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoImageURLForTheRSSItemHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-5159F8D3`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-5159F8D3", "5159F8D3", "Plugins", "ValidationIssue", "NoImageURLHasBeenConfigured")]
        public static ValidationIssue NoImageURLHasBeenConfigured()
        {
            // NoImageURLHasBeenConfigured takes no argument, while NoImageURLHasBeenProvided below
            // takes arg0. They are separate entries with separate codes, and only the second fills
            // a placeholder.
            var text = Globalization.ValidationIssue.NoImageURLHasBeenConfigured;
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-5159F8D3",
                ResourceKey = "NoImageURLHasBeenConfigured",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The string is stored as returned, so an entry missing from the neutral resources
                // leaves InvariantMessage null.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoImageURLHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-9FBBDDBC`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9FBBDDBC", "9FBBDDBC", "Plugins", "ValidationIssue", "NoImageURLHasBeenProvided")]
        public static ValidationIssue NoImageURLHasBeenProvided(object? arg0)
        {
            // Code 9FBBDDBC is the formatted image URL issue. Passing the same arg0 gives the same
            // Message on repeated calls under one culture.
            var text = string.Format(Globalization.ValidationIssue.NoImageURLHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-9FBBDDBC",
                ResourceKey = "NoImageURLHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Both culture checks and lookups go through the same static resource class used
                // for Message, so the two texts cannot come from different resource sets.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoImageURLHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-3CAF4D6A`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-3CAF4D6A", "3CAF4D6A", "Plugins", "ValidationIssue", "NoImportAttributesHasBeenProvided")]
        public static ValidationIssue NoImportAttributesHasBeenProvided(object? arg0)
        {
            // NoImportAttributesHasBeenProvided formats arg0 into its template. A template without
            // {0} still works and simply ignores the argument.
            var text = string.Format(Globalization.ValidationIssue.NoImportAttributesHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-3CAF4D6A",
                ResourceKey = "NoImportAttributesHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The formatting here mirrors the Message line above, so both texts carry the same
                // value in the {0} position.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoImportAttributesHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-9AA249D4`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-9AA249D4", "9AA249D4", "Plugins", "ValidationIssue", "NoInstagramUsernameHasBeenProvided")]
        public static ValidationIssue NoInstagramUsernameHasBeenProvided(object? arg0)
        {
            // NoInstagramUsernameHasBeenProvided reports code 9AA249D4. Its group and file name
            // are the same constants shared by every method here.
            var text = string.Format(Globalization.ValidationIssue.NoInstagramUsernameHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-9AA249D4",
                ResourceKey = "NoInstagramUsernameHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The argument is inserted into the neutral text unchanged; no escaping or
                // trimming is applied to it.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoInstagramUsernameHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-AFEB7CFC`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-AFEB7CFC", "AFEB7CFC", "Plugins", "ValidationIssue", "NoInterestHasBeenProvided")]
        public static ValidationIssue NoInterestHasBeenProvided(object? arg0)
        {
            // NoInterestHasBeenProvided follows the one-argument pattern. An arg0 whose ToString
            // returns null also leaves the {0} spot empty.
            var text = string.Format(Globalization.ValidationIssue.NoInterestHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-AFEB7CFC",
                ResourceKey = "NoInterestHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The neutral text is formatted with the same arg0 as Message.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoInterestHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-BBCE089D`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BBCE089D", "BBCE089D", "Plugins", "ValidationIssue", "NoKeywordHasBeenProvided")]
        public static ValidationIssue NoKeywordHasBeenProvided()
        {
            // NoKeywordHasBeenProvided takes no argument, so the resource text is used verbatim,
            // with no placeholder substitution.
            var text = Globalization.ValidationIssue.NoKeywordHasBeenProvided;
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-BBCE089D",
                ResourceKey = "NoKeywordHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // A single read under InvariantCulture supplies the neutral text when the active
                // culture differs.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoKeywordHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-6C346AE3`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-6C346AE3", "6C346AE3", "Plugins", "ValidationIssue", "NoLeadSourceBeenProvided")]
        public static ValidationIssue NoLeadSourceBeenProvided()
        {
            // NoLeadSourceBeenProvided (6C346AE3) and NoLeadSourceHasBeenProvided (F68FB795) are
            // distinct: this one has no argument and its own resource key, so swapping the calls
            // changes both the code and whether a value appears in the text.
            var text = Globalization.ValidationIssue.NoLeadSourceBeenProvided;
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-6C346AE3",
                ResourceKey = "NoLeadSourceBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The literal here lacks "Has", matching this method's key rather than the
                // formatted lead source issue below.
                result.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("NoLeadSourceBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-F68FB795`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-F68FB795", "F68FB795", "Plugins", "ValidationIssue", "NoLeadSourceHasBeenProvided")]
        public static ValidationIssue NoLeadSourceHasBeenProvided(object? arg0)
        {
            // Code F68FB795 is the formatted lead source issue. arg0 fills {0} in both messages.
            var text = string.Format(Globalization.ValidationIssue.NoLeadSourceHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-F68FB795",
                ResourceKey = "NoLeadSourceHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The key literal includes "Has", which separates it from the unformatted lead
                // source entry above.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoLeadSourceHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-158C6836`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-158C6836", "158C6836", "Plugins", "ValidationIssue", "NoLeadStatusHasBeenProvided")]
        public static ValidationIssue NoLeadStatusHasBeenProvided(object? arg0)
        {
            // NoLeadStatusHasBeenProvided reports code 158C6836 and formats its single argument
            // like the other one-argument methods.
            var text = string.Format(Globalization.ValidationIssue.NoLeadStatusHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-158C6836",
                ResourceKey = "NoLeadStatusHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Under an invariant culture this formatting is skipped, and only Message is
                // produced.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoLeadStatusHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result;
        }

        /// <summary>
        /// Standard validation issue for short code `Plugins-ValidationIssue-BA9D184C`.
        /// </summary>
        [ValidationIssueDisplay("Plugins-ValidationIssue-BA9D184C", "BA9D184C", "Plugins", "ValidationIssue", "NoLinkAddressHasBeenProvided")]
        public static ValidationIssue NoLinkAddressHasBeenProvided(object? arg0)
        {
            // NoLinkAddressHasBeenProvided reports code BA9D184C. As in the other formatted
            // methods, the argument goes into both the localized and the neutral message.
            var text = string.Format(Globalization.ValidationIssue.NoLinkAddressHasBeenProvided, arg0);
            var result = new ValidationIssue()
            {
                Message = text,
                ValidationCode = "Plugins-ValidationIssue-BA9D184C",
                ResourceKey = "NoLinkAddressHasBeenProvided",
                ResourceFileName = "ValidationIssue",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The neutral entry is read under InvariantCulture but formatted under the current
                // culture, matching how every formatted method here builds InvariantMessage.
                result.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("NoLinkAddressHasBeenProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The caller receives a fully built issue; whether InvariantMessage was set depends
            // only on the culture test above.
            return result;
        }
    }
}
