/*
 * Builds ValidationIssue objects for validation failures about attributes, with one static factory
 * per message, and each call returns a new issue. Every factory reads its text from the resource
 * class, fills {0}, {1} and so on with the caller's arguments through string.Format where it has
 * any, and sets the code, key, file and group fields that tie the issue back to that resource
 * entry. When the resource class's Culture is not the invariant UI culture, the factory also looks
 * the same entry up for the invariant culture and stores that text as InvariantMessage. No state
 * is kept between calls, and the only shared input is the resource class, so the factories can be
 * called in any order.
 */
using PelneRex.Shared.Globalization;

namespace PelneRex.Shared.Validation
{
    public partial class ValidationIssue : IValidationIssue, IResource, IInvariantMessage
    {
        /// <summary>
        /// The code in the attribute, the ValidationCode, the ResourceKey and the resource property
        /// name are written out separately in each factory. All four must be changed together, or
        /// the display metadata will point at a different entry than the one the issue carries.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-434DC66E", "434DC66E", "Shared", "ValidationIssue", "AttributeConfiguredAsTheRealtimeMasterKeyCannotBeSourcedFromAnAuxiliaryDatabase")]
        public static ValidationIssue AttributeConfiguredAsTheRealtimeMasterKeyCannotBeSourcedFromAnAuxiliaryDatabase()
        {
            // This is an argument-free message, so the resource text is used as is. Passing it
            // through string.Format would break on any literal braces in a translation.
            var msg = Globalization.ValidationIssue.AttributeConfiguredAsTheRealtimeMasterKeyCannotBeSourcedFromAnAuxiliaryDatabase;
            // The value after the last hyphen in ValidationCode is the short code given second in
            // the attribute. The group and file names match the attribute's third and fourth
            // values.
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-434DC66E", ResourceKey = "AttributeConfiguredAsTheRealtimeMasterKeyCannotBeSourcedFromAnAuxiliaryDatabase", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // The check reads the Culture property of the resource class, not the thread's
            // culture. When it counts as the invariant UI culture, InvariantMessage is left unset,
            // because Message already holds that text.
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This looks the text up by key string instead of through the typed property used
                // for Message. If the key string is renamed without the property, or the reverse,
                // the two lookups drift apart.
                built.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AttributeConfiguredAsTheRealtimeMasterKeyCannotBeSourcedFromAnAuxiliaryDatabase", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Every call returns a new instance, so callers can change the returned issue without
            // affecting later calls.
            return built;
        }

        /// <summary>
        /// This is the second argument-free factory. It keeps the same order of steps as the first:
        /// read the text, fill the fields, then add the invariant text only for a non-invariant
        /// culture.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-9498A05A", "9498A05A", "Shared", "ValidationIssue", "AttributeConfiguredAsTheRealtimeMasterKeyIsNotSupportedInThisContext")]
        public static ValidationIssue AttributeConfiguredAsTheRealtimeMasterKeyIsNotSupportedInThisContext()
        {
            // No argument is inserted, so Message holds the entry exactly as the resource class
            // returns it. A {0} left in this entry would appear literally rather than raise an
            // error.
            var msg = Globalization.ValidationIssue.AttributeConfiguredAsTheRealtimeMasterKeyIsNotSupportedInThisContext;
            // Traced through the literals, the group Shared, the file ValidationIssue and the
            // short code 9498A05A, joined by hyphens, give Shared-ValidationIssue-9498A05A. That
            // is the same string as the attribute's first value.
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-9498A05A", ResourceKey = "AttributeConfiguredAsTheRealtimeMasterKeyIsNotSupportedInThisContext", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // The culture is read again on every call. Setting the resource class's Culture
            // between calls changes which later issues get an InvariantMessage, while issues
            // already built keep what they had.
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString returns null rather than throwing when the resources
                // it reads have no entry for this key. An argument-free issue can therefore end up
                // with a null InvariantMessage and no error at all.
                built.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AttributeConfiguredAsTheRealtimeMasterKeyIsNotSupportedInThisContext", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Under the invariant culture InvariantMessage is not assigned here. Anything that
            // reads it has to allow for that case and use Message instead.
            return built;
        }

        /// <summary>
        /// The attribute records no argument count. The count of two lives only in this signature
        /// and in the placeholders of the resource text, so both must change together.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-4562DB06", "4562DB06", "Shared", "ValidationIssue", "AttributeDoesNotBelongToTheSameDocumentDefinitionAsTheOfferHistoryDefinitionWithFormat")]
        public static ValidationIssue AttributeDoesNotBelongToTheSameDocumentDefinitionAsTheOfferHistoryDefinitionWithFormat(object arg0, object arg1)
        {
            // The resource text must use placeholders {0} and {1} only. A {2} in any translation
            // makes string.Format throw FormatException at the moment the issue is built, not when
            // it is shown.
            var msg = string.Format(Globalization.ValidationIssue.AttributeDoesNotBelongToTheSameDocumentDefinitionAsTheOfferHistoryDefinitionWithFormat, arg0, arg1);
            // ValidationCode and ResourceKey are fixed literals, while Message varies with the
            // arguments. Two issues built here with different arguments still share one code and
            // one key.
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-4562DB06", ResourceKey = "AttributeDoesNotBelongToTheSameDocumentDefinitionAsTheOfferHistoryDefinitionWithFormat", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // string.Format throws ArgumentNullException if GetString finds no entry for this
                // key. The lookup must therefore stay in step with the ResourceKey assigned above.
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeDoesNotBelongToTheSameDocumentDefinitionAsTheOfferHistoryDefinitionWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            // When the culture is not invariant, each argument is formatted twice, once per
            // template. An argument's ToString can therefore run twice for a single issue, which
            // matters if it is slow or has side effects.
            return built;
        }

        /// <summary>
        /// This single-value factory fills {0} from arg0, in the localized text and in the
        /// invariant text alike.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-93BECAAA", "93BECAAA", "Shared", "ValidationIssue", "AttributeDoesNotBelongToTheSpecifiedNoSQLDatabaseCollectionDefinition")]
        public static ValidationIssue AttributeDoesNotBelongToTheSpecifiedNoSQLDatabaseCollectionDefinition(object arg0)
        {
            // string.Format ignores arguments that the template does not use. A translation that
            // leaves out {0} still builds without error but drops the value, and only a
            // placeholder numbered {1} or higher would throw.
            var msg = string.Format(Globalization.ValidationIssue.AttributeDoesNotBelongToTheSpecifiedNoSQLDatabaseCollectionDefinition, arg0);
            // ResourceFileName and ResourceGroupName are the same two literals in every factory
            // here. Only ValidationCode and ResourceKey change from one factory to the next.
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-93BECAAA", ResourceKey = "AttributeDoesNotBelongToTheSpecifiedNoSQLDatabaseCollectionDefinition", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // A placeholder may carry a format string such as {0:N2}. Each template supplies
                // its own format string, so if the two templates differ, the same value can be
                // written differently in Message and in InvariantMessage.
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeDoesNotBelongToTheSpecifiedNoSQLDatabaseCollectionDefinition", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return built;
        }

        /// <summary>
        /// This key spells NoSQLDB where the previous factory's key spells NoSQLDatabase. The two
        /// are separate entries with separate codes, and neither can be used for the other.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-C906662C", "C906662C", "Shared", "ValidationIssue", "AttributeDoesNotBelongToTheSpecifiedNoSQLDBCollectionDefinitionOrAnOfferHistoryDefinition")]
        public static ValidationIssue AttributeDoesNotBelongToTheSpecifiedNoSQLDBCollectionDefinitionOrAnOfferHistoryDefinition(object arg0)
        {
            // If the template read here is null, string.Format throws ArgumentNullException before
            // any issue object is created, so the caller gets an exception instead of an issue.
            var msg = string.Format(Globalization.ValidationIssue.AttributeDoesNotBelongToTheSpecifiedNoSQLDBCollectionDefinitionOrAnOfferHistoryDefinition, arg0);
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-C906662C", ResourceKey = "AttributeDoesNotBelongToTheSpecifiedNoSQLDBCollectionDefinitionOrAnOfferHistoryDefinition", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeDoesNotBelongToTheSpecifiedNoSQLDBCollectionDefinitionOrAnOfferHistoryDefinition", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Nothing is cached. Every call creates a new issue and new message strings, even when
            // the arguments are the same.
            return built;
        }

        /// <summary>
        /// This factory takes three values, more than any other factory here.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-59FCD293", "59FCD293", "Shared", "ValidationIssue", "AttributeExistsIsMissingAJoinBetween")]
        public static ValidationIssue AttributeExistsIsMissingAJoinBetween(object arg0, object arg1, object arg2)
        {
            // The three arguments fill {0} to {2} in order. Swapping them changes which value
            // appears where in every translation.
            var msg = string.Format(Globalization.ValidationIssue.AttributeExistsIsMissingAJoinBetween, arg0, arg1, arg2);
            // With arguments A, B and C and a template of the form 'X {0} Y {1} Z {2}', Message
            // becomes 'X A Y B Z C'. The code Shared-ValidationIssue-59FCD293 and the key stay the
            // same whatever values are passed.
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-59FCD293", ResourceKey = "AttributeExistsIsMissingAJoinBetween", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            // When this check is false, the three arguments are formatted only once, into Message,
            // and the invariant lookup is skipped entirely.
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The same arguments, in the same order, go into the invariant text, so both
                // messages name the same values.
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeExistsIsMissingAJoinBetween", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return built;
        }

        /// <summary>
        /// This factory takes one value, while
        /// AttributeIsSourcedFromADatabaseThatDoesNotPermitExportsWithFormat further down takes
        /// two. Each has its own key, template and code.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-FE20716B", "FE20716B", "Shared", "ValidationIssue", "AttributeFormatIsSourcedFromADatabaseThatDoesNotPermitExports")]
        public static ValidationIssue AttributeFormatIsSourcedFromADatabaseThatDoesNotPermitExports(object arg0)
        {
            // The result depends on the resource class's text for this key at the time of the
            // call. A translation change takes effect on the next issue built, not on issues
            // already returned.
            var msg = string.Format(Globalization.ValidationIssue.AttributeFormatIsSourcedFromADatabaseThatDoesNotPermitExports, arg0);
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-FE20716B", ResourceKey = "AttributeFormatIsSourcedFromADatabaseThatDoesNotPermitExports", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeFormatIsSourcedFromADatabaseThatDoesNotPermitExports", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Nothing here checks arg0, so the message is built whatever value is passed. Any
            // check on the value has to happen in the caller.
            return built;
        }

        /// <summary>
        /// The 0 in this key is part of the resource name as it stands. Renaming it means renaming
        /// the resource entry, the typed property and the attribute value together.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-77B4AF8C", "77B4AF8C", "Shared", "ValidationIssue", "AttributeGroupName0IsUsedMoreThanOnce")]
        public static ValidationIssue AttributeGroupName0IsUsedMoreThanOnce(object arg0)
        {
            // arg0 is a plain object. A null argument formats as an empty string rather than
            // throwing.
            var msg = string.Format(Globalization.ValidationIssue.AttributeGroupName0IsUsedMoreThanOnce, arg0);
            // The 0 in ResourceKey is an ordinary character of the key and not a placeholder.
            // string.Format reads braces only in the template text, never in the key.
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-77B4AF8C", ResourceKey = "AttributeGroupName0IsUsedMoreThanOnce", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // An argument whose ToString returns text containing braces is inserted as it
                // stands. Braces are parsed only in the template, not in the values placed into
                // it.
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeGroupName0IsUsedMoreThanOnce", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return built;
        }

        /// <summary>
        /// No string.Format call is made for this argument-free factory. Both of its messages are
        /// plain resource strings used exactly as they are found.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-D60F8824", "D60F8824", "Shared", "ValidationIssue", "AttributeHasConstantValueAndIsNotSupportedByAnalyze")]
        public static ValidationIssue AttributeHasConstantValueAndIsNotSupportedByAnalyze()
        {
            // Any braces in this entry appear in Message as written, because no formatting pass
            // reads them.
            var msg = Globalization.ValidationIssue.AttributeHasConstantValueAndIsNotSupportedByAnalyze;
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-D60F8824", ResourceKey = "AttributeHasConstantValueAndIsNotSupportedByAnalyze", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // Both texts here come straight from the resources, so InvariantMessage differs
                // from Message only in language, never in inserted values.
                built.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AttributeHasConstantValueAndIsNotSupportedByAnalyze", System.Globalization.CultureInfo.InvariantCulture);
            }
            return built;
        }

        /// <summary>
        /// The key ends in WithFormat and the factory takes two values, as the next factory and the
        /// earlier 4562DB06 factory do.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-7A728219", "7A728219", "Shared", "ValidationIssue", "AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedInADataExtractOfferWithFormat")]
        public static ValidationIssue AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedInADataExtractOfferWithFormat(object arg0, object arg1)
        {
            // Both arguments are boxed as object and formatted with the current culture. Numbers
            // and dates in Message follow that culture's conventions.
            var msg = string.Format(Globalization.ValidationIssue.AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedInADataExtractOfferWithFormat, arg0, arg1);
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-7A728219", ResourceKey = "AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedInADataExtractOfferWithFormat", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant copy is formatted with the same current culture, so only the
                // template differs between Message and InvariantMessage, not how the argument
                // values are written.
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedInADataExtractOfferWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return built;
        }

        /// <summary>
        /// This factory has the same shape as the one above but its own key and code. The two
        /// resource entries are independent, so editing one translation leaves the other unchanged.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-886305AB", "886305AB", "Shared", "ValidationIssue", "AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedInARealtimeCacheOfferWithFormat")]
        public static ValidationIssue AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedInARealtimeCacheOfferWithFormat(object arg0, object arg1)
        {
            var msg = string.Format(Globalization.ValidationIssue.AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedInARealtimeCacheOfferWithFormat, arg0, arg1);
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-886305AB", ResourceKey = "AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedInARealtimeCacheOfferWithFormat", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedInARealtimeCacheOfferWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            // Under a non-invariant culture, the returned issue holds two texts built from the
            // same two arguments, and the code identifies which entry both came from.
            return built;
        }

        /// <summary>
        /// Only one value is inserted here, although the key, like its two neighbours above, ends
        /// in WithFormat. The suffix does not tell the argument count.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-6D982B97", "6D982B97", "Shared", "ValidationIssue", "AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedWithCellListsWithFormat")]
        public static ValidationIssue AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedWithCellListsWithFormat(object arg0)
        {
            // Passing a second value would not compile against this signature, so a translation
            // that adds {1} would throw FormatException on every call.
            var msg = string.Format(Globalization.ValidationIssue.AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedWithCellListsWithFormat, arg0);
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-6D982B97", ResourceKey = "AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedWithCellListsWithFormat", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedWithCellListsWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return built;
        }

        /// <summary>
        /// This is another single-value factory. Its key and its code 6D42B9F9 are separate from
        /// the two-value 4562DB06 factory that also mentions the offer history definition.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-6D42B9F9", "6D42B9F9", "Shared", "ValidationIssue", "AttributeIsFromANestedDocumentAndIsNotValidInTheOfferHistoryDefinitionWithFormat")]
        public static ValidationIssue AttributeIsFromANestedDocumentAndIsNotValidInTheOfferHistoryDefinitionWithFormat(object arg0)
        {
            var msg = string.Format(Globalization.ValidationIssue.AttributeIsFromANestedDocumentAndIsNotValidInTheOfferHistoryDefinitionWithFormat, arg0);
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-6D42B9F9", ResourceKey = "AttributeIsFromANestedDocumentAndIsNotValidInTheOfferHistoryDefinitionWithFormat", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsFromANestedDocumentAndIsNotValidInTheOfferHistoryDefinitionWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return built;
        }

        /// <summary>
        /// The two values fill {0} and {1} by position. A translation that needs them the other way
        /// round can write {1} before {0} in its text, without any change to this call.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-D15E1D1D", "D15E1D1D", "Shared", "ValidationIssue", "AttributeIsNotOfAPermittedTypeForCustomerViewsWithFormat")]
        public static ValidationIssue AttributeIsNotOfAPermittedTypeForCustomerViewsWithFormat(object arg0, object arg1)
        {
            var msg = string.Format(Globalization.ValidationIssue.AttributeIsNotOfAPermittedTypeForCustomerViewsWithFormat, arg0, arg1);
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-D15E1D1D", ResourceKey = "AttributeIsNotOfAPermittedTypeForCustomerViewsWithFormat", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // The invariant template receives arg0 and arg1 in the same order as above. Each
                // template decides for itself where the two values appear.
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsNotOfAPermittedTypeForCustomerViewsWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return built;
        }

        /// <summary>
        /// This factory takes one value, and its key has no WithFormat suffix even though the text
        /// is formatted.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-26D24561", "26D24561", "Shared", "ValidationIssue", "AttributeIsNotOfAValidType")]
        public static ValidationIssue AttributeIsNotOfAValidType(object arg0)
        {
            // With a template of the form 'A {0} B' and arg0 = 1234.5, Message reads 'A 1234.5 B'
            // under a culture that uses a point as decimal separator, and 'A 1234,5 B' under one
            // that uses a comma.
            var msg = string.Format(Globalization.ValidationIssue.AttributeIsNotOfAValidType, arg0);
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-26D24561", ResourceKey = "AttributeIsNotOfAValidType", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsNotOfAValidType", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return built;
        }

        /// <summary>
        /// This is a single-value factory with its own code, 41D80664. Nothing ties it to
        /// AttributeIsNotOfAValidType except the similar key.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-41D80664", "41D80664", "Shared", "ValidationIssue", "AttributeIsNotValidTypeToBeUsedAsDecisionAttribute")]
        public static ValidationIssue AttributeIsNotValidTypeToBeUsedAsDecisionAttribute(object arg0)
        {
            var msg = string.Format(Globalization.ValidationIssue.AttributeIsNotValidTypeToBeUsedAsDecisionAttribute, arg0);
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-41D80664", ResourceKey = "AttributeIsNotValidTypeToBeUsedAsDecisionAttribute", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsNotValidTypeToBeUsedAsDecisionAttribute", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return built;
        }

        /// <summary>
        /// Apart from ToTheDataWarehouse in the middle, this key matches the key of the next
        /// factory, yet it takes one value where the next takes two.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-311DE720", "311DE720", "Shared", "ValidationIssue", "AttributeIsSourcedFromADatabaseThatDoesNotPermitExportsToTheDataWarehouseWithFormat")]
        public static ValidationIssue AttributeIsSourcedFromADatabaseThatDoesNotPermitExportsToTheDataWarehouseWithFormat(object arg0)
        {
            var msg = string.Format(Globalization.ValidationIssue.AttributeIsSourcedFromADatabaseThatDoesNotPermitExportsToTheDataWarehouseWithFormat, arg0);
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-311DE720", ResourceKey = "AttributeIsSourcedFromADatabaseThatDoesNotPermitExportsToTheDataWarehouseWithFormat", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsSourcedFromADatabaseThatDoesNotPermitExportsToTheDataWarehouseWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return built;
        }

        /// <summary>
        /// The two values fill {0} and {1}. The resource entry for this key has to be written with
        /// two placeholders, not the single one used by the FE20716B and 311DE720 entries.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-4943BABD", "4943BABD", "Shared", "ValidationIssue", "AttributeIsSourcedFromADatabaseThatDoesNotPermitExportsWithFormat")]
        public static ValidationIssue AttributeIsSourcedFromADatabaseThatDoesNotPermitExportsWithFormat(object arg0, object arg1)
        {
            var msg = string.Format(Globalization.ValidationIssue.AttributeIsSourcedFromADatabaseThatDoesNotPermitExportsWithFormat, arg0, arg1);
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-4943BABD", ResourceKey = "AttributeIsSourcedFromADatabaseThatDoesNotPermitExportsWithFormat", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeIsSourcedFromADatabaseThatDoesNotPermitExportsWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return built;
        }

        /// <summary>
        /// This factory inserts one value, and its ResourceKey is also the name of the resource
        /// property read on the next line.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-5AA65E11", "5AA65E11", "Shared", "ValidationIssue", "AttributeMustBelongToSameDatabaseAsSpecifiedDocumentDatabaseDefinition")]
        public static ValidationIssue AttributeMustBelongToSameDatabaseAsSpecifiedDocumentDatabaseDefinition(object arg0)
        {
            var msg = string.Format(Globalization.ValidationIssue.AttributeMustBelongToSameDatabaseAsSpecifiedDocumentDatabaseDefinition, arg0);
            // The code 5AA65E11 is what separates this issue from the argument-free F9FCA161
            // factory further down when issues are compared by code.
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-5AA65E11", ResourceKey = "AttributeMustBelongToSameDatabaseAsSpecifiedDocumentDatabaseDefinition", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributeMustBelongToSameDatabaseAsSpecifiedDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return built;
        }

        /// <summary>
        /// This and the next factory differ only by "The" in the key and carry different codes.
        /// They are separate resource entries, and neither can stand in for the other.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-4141EC00", "4141EC00", "Shared", "ValidationIssue", "AttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel")]
        public static ValidationIssue AttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel()
        {
            var msg = Globalization.ValidationIssue.AttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel;
            // The code 4141EC00 differs from the next factory's code 158DD05B. Anything that
            // groups or filters issues by ValidationCode treats them as different issues even if
            // their translations read the same.
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-4141EC00", ResourceKey = "AttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AttributeMustBelongToSameDatabaseAsSpecifiedResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return built;
        }

        [ValidationIssueDisplay("Shared-ValidationIssue-158DD05B", "158DD05B", "Shared", "ValidationIssue", "AttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel")]
        public static ValidationIssue AttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel()
        {
            // This is an argument-free factory, so any braces in this entry reach Message
            // unchanged.
            var msg = Globalization.ValidationIssue.AttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel;
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-158DD05B", ResourceKey = "AttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AttributeMustBelongToSameDatabaseAsTheSpecifiedResolutionLevel", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The code and the key returned here are the ones given in this method's attribute,
            // not those of the similarly named factory above.
            return built;
        }

        /// <summary>
        /// This argument-free form sits beside the arg0 form above, which has a similar name. Each
        /// keeps its own code, so callers choose by whether they have a value to insert.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-F9FCA161", "F9FCA161", "Shared", "ValidationIssue", "AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition")]
        public static ValidationIssue AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition()
        {
            var msg = Globalization.ValidationIssue.AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition;
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-F9FCA161", ResourceKey = "AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return built;
        }

        /// <summary>
        /// This argument-free factory has its own code 2953A674. Its key ends in DocumentDefinition
        /// rather than DocumentDatabaseDefinition.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-2953A674", "2953A674", "Shared", "ValidationIssue", "AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDefinition")]
        public static ValidationIssue AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDefinition()
        {
            // The text is taken as it stands. This factory has no way to name the attribute or
            // definition involved, because it receives no value.
            var msg = Globalization.ValidationIssue.AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDefinition;
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-2953A674", ResourceKey = "AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDefinition", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AttributeMustBelongToTheSameDatabaseAsTheSpecifiedDocumentDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return built;
        }

        /// <summary>
        /// This method takes an argument, while the one below, whose key ends in Issue, takes none.
        /// The two keys refer to different resource entries.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-5D8F0E64", "5D8F0E64", "Shared", "ValidationIssue", "AttributesCannotBeSourcedFromAnAuxiliaryDatabase")]
        public static ValidationIssue AttributesCannotBeSourcedFromAnAuxiliaryDatabase(object arg0)
        {
            // This factory formats one argument. The Issue-suffixed factory below reads its own
            // entry without formatting, so a {0} left in that entry would be shown literally.
            var msg = string.Format(Globalization.ValidationIssue.AttributesCannotBeSourcedFromAnAuxiliaryDatabase, arg0);
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-5D8F0E64", ResourceKey = "AttributesCannotBeSourcedFromAnAuxiliaryDatabase", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                built.InvariantMessage = string.Format(Globalization.ValidationIssue.ResourceManager.GetString("AttributesCannotBeSourcedFromAnAuxiliaryDatabase", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // As in every factory here, the ResourceKey on the returned issue is the key whose
            // text was formatted, so the issue can be traced to its entry.
            return built;
        }

        /// <summary>
        /// The Issue suffix keeps this key apart from the formatted one above. Dropping it would
        /// make two factories read the same resource with different argument counts.
        /// </summary>
        [ValidationIssueDisplay("Shared-ValidationIssue-EC565B43", "EC565B43", "Shared", "ValidationIssue", "AttributesCannotBeSourcedFromAnAuxiliaryDatabaseIssue")]
        public static ValidationIssue AttributesCannotBeSourcedFromAnAuxiliaryDatabaseIssue()
        {
            // This factory is read without string.Format, so braces in this entry appear in
            // Message exactly as written.
            var msg = Globalization.ValidationIssue.AttributesCannotBeSourcedFromAnAuxiliaryDatabaseIssue;
            var built = new ValidationIssue() { Message = msg, ValidationCode = "Shared-ValidationIssue-EC565B43", ResourceKey = "AttributesCannotBeSourcedFromAnAuxiliaryDatabaseIssue", ResourceFileName = "ValidationIssue", ResourceGroupName = "Shared" };
            if (!global::PelneRex.Shared.Validation.Globalization.ValidationIssue.Culture.IsInvariantUICulture())
            {
                // This is the last factory here. Like all the others, it fetches the invariant
                // text by the same key literal that was assigned to ResourceKey.
                built.InvariantMessage = Globalization.ValidationIssue.ResourceManager.GetString("AttributesCannotBeSourcedFromAnAuxiliaryDatabaseIssue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return built;
        }

    }
}
