/*
 * Builds QueryComponentException objects that carry a message together with an exception code, a
 * resource key, a resource file name and a resource group. The static factories are the intended
 * entry points. Each named factory reads its text from PelneRexExceptions.QueryComponent and fills
 * in any placeholders with its arguments. It then stamps the four identifying values and, when
 * IsInvariantUICulture returns false for the resource class's Culture, also stores an
 * invariant-culture copy of the text in InvariantMessage. Every factory ends by passing the object
 * through AddMetadata<QueryComponentException>() and returns that result rather than throwing it.
 * The constructors set only the generic DynamicMessage key and the 0000000 code, which the named
 * factories overwrite.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;

namespace PelneRex.Shared.Exceptions
{
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// The type declares no fields of its own. The ResourceFileName, ResourceGroupName,
    /// ResourceKey, ExceptionCode and InvariantMessage members it assigns come from
    /// PelneRexException and must be settable there, because the factories set them through object
    /// initializers.
    /// </summary>
    public class QueryComponentException : PelneRexException
    {
        /// <summary>
        /// Parameterless form: the base supplies its own default message, and the body gives the
        /// instance the generic DynamicMessage identity.
        /// </summary>
        public QueryComponentException() : base() 
        {
            // These four assignments are repeated in each constructor because each one calls a
            // different base overload and none chains to another through this(...). A new
            // constructor must copy them, or it will not set these values.
            this.ResourceFileName = "QueryComponent";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            // Codes follow the pattern group, file and suffix joined by hyphens, here
            // Shared-QueryComponent- followed by a suffix. Each named factory below repeats that
            // suffix as the second ExceptionDisplay argument.
            this.ExceptionCode = "Shared-QueryComponent-0000000";
        }

        /// <summary>
        /// The base stores the message before this body runs, so the identity values assigned below
        /// never change the text. Every factory without an inner exception creates its instance
        /// through this overload.
        /// </summary>
        public QueryComponentException(string message) : base(message) 
        {
            // DynamicMessage marks text supplied by the caller rather than looked up by key. Named
            // factories replace it through object initializers, which run after this constructor
            // body has finished.
            this.ResourceFileName = "QueryComponent";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-QueryComponent-0000000";
        }

        /// <summary>
        /// Passes inner to the base, where it becomes InnerException. Only the two-argument
        /// WithMessage overload and the two FailedToBuildUp factories use this constructor.
        /// </summary>
        public QueryComponentException(string message, Exception inner) : base(message, inner) 
        {
            this.ResourceFileName = "QueryComponent";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            // The code assigned here is the one a caller sees when it uses a constructor directly
            // or goes through WithMessage; any named factory overwrites it.
            this.ExceptionCode = "Shared-QueryComponent-0000000";
        }

        /// <summary>
        /// ExceptionDisplay repeats the identity as literal data: full code, suffix, group,
        /// resource file, factory name and type name. Here the fifth value is the method name
        /// WithMessage, while ResourceKey is DynamicMessage, so that argument names the factory
        /// rather than the key.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-0000000", "0000000", "Shared", "QueryComponent", "WithMessage", "QueryComponentException")]
        public static QueryComponentException WithMessage(string message)
        {
            // The caller's text is used unchanged, so no resource lookup happens and
            // InvariantMessage is not assigned. The code, Shared-QueryComponent-0000000, comes
            // entirely from the constructor.
            return new QueryComponentException(message)
                .AddMetadata<QueryComponentException>();
        }

        /// <summary>
        /// Same as the overload above, but it keeps exception as the inner exception.
        /// System.Exception accepts a null inner exception, so passing null gives the same result
        /// as the one-argument form.
        /// </summary>
        public static QueryComponentException WithMessage(string message, Exception exception)
        {
            // AddMetadata is called with the concrete type argument, so the chain returns a
            // QueryComponentException and callers need no cast.
            return new QueryComponentException(message, exception)
                .AddMetadata<QueryComponentException>();
        }

        /// <summary>
        /// From here on, every factory follows one template. The first two attribute values equal
        /// the ExceptionCode and its suffix set in the initializer, and the fifth equals both the
        /// method name and the ResourceKey. Keep all three in step when renaming or recoding.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-A6599ACC", "A6599ACC", "Shared", "QueryComponent", "ActiveJoinAlreadyExists", "QueryComponentException")]
        public static QueryComponentException ActiveJoinAlreadyExists()
        {
            // The text comes from the resource class property and becomes Exception.Message
            // through the constructor. That property, not InvariantMessage, is what a plain
            // ToString() or log of Message shows.
            var message = PelneRexExceptions.QueryComponent.ActiveJoinAlreadyExists;
            // The object initializer runs after the constructor body, so these four values replace
            // DynamicMessage and the 0000000 code. Dropping one line would leave the constructor's
            // value in place; for example, omitting ExceptionCode keeps
            // Shared-QueryComponent-0000000.
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-A6599ACC",
                ResourceKey = "ActiveJoinAlreadyExists",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            // InvariantMessage is assigned only when this check returns false. When it returns
            // true, nothing here sets InvariantMessage, and it keeps whatever value the base gave
            // it.
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resource for the
                // key given as a string. That string must match the property read above, or the
                // two texts would describe different errors. If the key is absent, GetString
                // returns null and InvariantMessage becomes null.
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("ActiveJoinAlreadyExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The exception is built and returned, not thrown here; callers are expected to throw
            // the returned object.
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-C29B67FD", "C29B67FD", "Shared", "QueryComponent", "ActiveJoinNotFound", "QueryComponentException")]
        public static QueryComponentException ActiveJoinNotFound(object arg0)
        {
            // string.Format puts arg0 in place of {0} in the resource text, using the argument's
            // ToString(). A null arg0 becomes an empty string; passing the number 42 renders as
            // 42.
            var message = string.Format(PelneRexExceptions.QueryComponent.ActiveJoinNotFound, arg0);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-C29B67FD",
                ResourceKey = "ActiveJoinNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // The invariant copy uses the invariant template with the same arg0. No
                // IFormatProvider is passed, so arg0 is still formatted with the current culture.
                // A double 1.5 under a culture with a comma decimal separator appears as 1,5 in
                // both texts.
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("ActiveJoinNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-8AA53A14", "8AA53A14", "Shared", "QueryComponent", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "QueryComponentException")]
        public static QueryComponentException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
        {
            // Factories without arguments use the resource text verbatim, with no string.Format.
            // Any braces in that text stay as written and cannot cause a FormatException.
            var message = PelneRexExceptions.QueryComponent.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-8AA53A14",
                ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // This key has no arguments, so Message and InvariantMessage differ only by
                // culture. Under a non-invariant culture both are set; otherwise only Message is.
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-B083DE0C", "B083DE0C", "Shared", "QueryComponent", "AuxiliaryDatabaseNotFound", "QueryComponentException")]
        public static QueryComponentException AuxiliaryDatabaseNotFound(object arg0)
        {
            // Only arg0 is supplied. If the resource text for this key referenced {1} or higher,
            // string.Format would throw FormatException, and the factory would fail before any
            // exception object was returned.
            var message = string.Format(PelneRexExceptions.QueryComponent.AuxiliaryDatabaseNotFound, arg0);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-B083DE0C",
                ResourceKey = "AuxiliaryDatabaseNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // If GetString returns null for this key, string.Format throws
                // ArgumentNullException, so this branch can fail even when the current-culture
                // text formatted without error.
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("AuxiliaryDatabaseNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-2D4EFAB5", "2D4EFAB5", "Shared", "QueryComponent", "AuxiliaryDatabasePluginNotFound", "QueryComponentException")]
        public static QueryComponentException AuxiliaryDatabasePluginNotFound(object arg0)
        {
            // arg0 is typed object, so any value can be passed. The text shows only its ToString()
            // result, so a type without an override shows its type name instead.
            var message = string.Format(PelneRexExceptions.QueryComponent.AuxiliaryDatabasePluginNotFound, arg0);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-2D4EFAB5",
                ResourceKey = "AuxiliaryDatabasePluginNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Both texts format the same arg0, so its ToString() runs once for Message and
                // once more for InvariantMessage in this branch.
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("AuxiliaryDatabasePluginNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-671B45FE", "671B45FE", "Shared", "QueryComponent", "BothRangeOperatorsAreSetToNoLimit", "QueryComponentException")]
        public static QueryComponentException BothRangeOperatorsAreSetToNoLimit()
        {
            var message = PelneRexExceptions.QueryComponent.BothRangeOperatorsAreSetToNoLimit;
            // The one-argument constructor is used, so InnerException stays null; only the four
            // identity values below are added on top of the message.
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-671B45FE",
                ResourceKey = "BothRangeOperatorsAreSetToNoLimit",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            // Culture is read on every call, so changing it between calls changes whether later
            // exceptions from this factory carry an InvariantMessage.
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("BothRangeOperatorsAreSetToNoLimit", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-F43D860D", "F43D860D", "Shared", "QueryComponent", "ClientJobNotFound", "QueryComponentException")]
        public static QueryComponentException ClientJobNotFound()
        {
            // The text is read from the property at call time, so it reflects the resource class's
            // culture at that moment, not at type load.
            var message = PelneRexExceptions.QueryComponent.ClientJobNotFound;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-F43D860D",
                ResourceKey = "ClientJobNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // The key string here and the property name read above must stay identical; a
                // rename that updates only one of them makes the two texts come from different
                // resources.
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("ClientJobNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-9E3D4BA8", "9E3D4BA8", "Shared", "QueryComponent", "CommandObjectIsMissing", "QueryComponentException")]
        public static QueryComponentException CommandObjectIsMissing()
        {
            // Like the other argument-free factories, the text is read fresh on every call, so
            // each call creates a new exception object.
            var message = PelneRexExceptions.QueryComponent.CommandObjectIsMissing;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-9E3D4BA8",
                ResourceKey = "CommandObjectIsMissing",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Under an invariant culture this line is skipped, and the caller sees only
                // Message for this code.
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("CommandObjectIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        /// <summary>
        /// Suffix F97A2432 and key CriteriaIDDoesNotMatchToObjectOfAllowedType here match the code
        /// and key set in the initializer below.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-F97A2432", "F97A2432", "Shared", "QueryComponent", "CriteriaIDDoesNotMatchToObjectOfAllowedType", "QueryComponentException")]
        public static QueryComponentException CriteriaIDDoesNotMatchToObjectOfAllowedType()
        {
            // No identifier is passed in, so the text names no specific criteria; any identifying
            // detail has to travel with the caller's own handling.
            var message = PelneRexExceptions.QueryComponent.CriteriaIDDoesNotMatchToObjectOfAllowedType;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-F97A2432",
                ResourceKey = "CriteriaIDDoesNotMatchToObjectOfAllowedType",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("CriteriaIDDoesNotMatchToObjectOfAllowedType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-684925AD", "684925AD", "Shared", "QueryComponent", "CriteriaIDNotFound", "QueryComponentException")]
        public static QueryComponentException CriteriaIDNotFound()
        {
            var message = PelneRexExceptions.QueryComponent.CriteriaIDNotFound;
            // ResourceFileName QueryComponent and ResourceGroupName Shared are the same for every
            // factory in this type; only the code and the key vary.
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-684925AD",
                ResourceKey = "CriteriaIDNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("CriteriaIDNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-B49E249C", "B49E249C", "Shared", "QueryComponent", "CurrentDatawareHouseHasNoSupportForDistributionKey", "QueryComponentException")]
        public static QueryComponentException CurrentDatawareHouseHasNoSupportForDistributionKey()
        {
            // The key contains the spelling DatawareHouse, and it must be used exactly as written,
            // because the resource lookup matches the name literally.
            var message = PelneRexExceptions.QueryComponent.CurrentDatawareHouseHasNoSupportForDistributionKey;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-B49E249C",
                ResourceKey = "CurrentDatawareHouseHasNoSupportForDistributionKey",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("CurrentDatawareHouseHasNoSupportForDistributionKey", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-6C4C749A", "6C4C749A", "Shared", "QueryComponent", "DatabaseColumnWithName0CannotBeUsedAsDistributionKey", "QueryComponentException")]
        public static QueryComponentException DatabaseColumnWithName0CannotBeUsedAsDistributionKey(object arg0)
        {
            // The resource key contains a literal 0 in its name, but that is part of the name
            // only; the argument is inserted wherever the template places {0}.
            var message = string.Format(PelneRexExceptions.QueryComponent.DatabaseColumnWithName0CannotBeUsedAsDistributionKey, arg0);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-6C4C749A",
                ResourceKey = "DatabaseColumnWithName0CannotBeUsedAsDistributionKey",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // The column value in arg0 fills the invariant template too, so both texts name
                // the same column.
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("DatabaseColumnWithName0CannotBeUsedAsDistributionKey", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-1EF7AA70", "1EF7AA70", "Shared", "QueryComponent", "DatabaseDoesNotSupportSubQueries", "QueryComponentException")]
        public static QueryComponentException DatabaseDoesNotSupportSubQueries()
        {
            // This text is fixed, so Message is identical on every call under one culture.
            var message = PelneRexExceptions.QueryComponent.DatabaseDoesNotSupportSubQueries;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-1EF7AA70",
                ResourceKey = "DatabaseDoesNotSupportSubQueries",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("DatabaseDoesNotSupportSubQueries", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-291507B3", "291507B3", "Shared", "QueryComponent", "DataSamplersCannotBeCreatedForNoSQLDatabases", "QueryComponentException")]
        public static QueryComponentException DataSamplersCannotBeCreatedForNoSQLDatabases()
        {
            // The property read and the GetString key further down both use
            // DataSamplersCannotBeCreatedForNoSQLDatabases, so both texts come from the same
            // entry.
            var message = PelneRexExceptions.QueryComponent.DataSamplersCannotBeCreatedForNoSQLDatabases;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-291507B3",
                ResourceKey = "DataSamplersCannotBeCreatedForNoSQLDatabases",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("DataSamplersCannotBeCreatedForNoSQLDatabases", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-EC6836F4", "EC6836F4", "Shared", "QueryComponent", "ErrorFoundWithJoinBetween", "QueryComponentException")]
        public static QueryComponentException ErrorFoundWithJoinBetween(object arg0, object arg1)
        {
            // arg0 and arg1 fill {0} and {1} in that order. Calling with ("A", "B") renders A for
            // {0} and B for {1}, so swapping the arguments at a call site swaps them in the text.
            var message = string.Format(PelneRexExceptions.QueryComponent.ErrorFoundWithJoinBetween, arg0, arg1);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-EC6836F4",
                ResourceKey = "ErrorFoundWithJoinBetween",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // The invariant template receives the same two arguments in the same order, so
                // both texts match in substance.
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("ErrorFoundWithJoinBetween", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-9CE1E057", "9CE1E057", "Shared", "QueryComponent", "ExportTemplateHasNoResolutionSet", "QueryComponentException")]
        public static QueryComponentException ExportTemplateHasNoResolutionSet()
        {
            // The text is fixed and carries no argument, so the initializer and the optional
            // invariant lookup are the only other work done.
            var message = PelneRexExceptions.QueryComponent.ExportTemplateHasNoResolutionSet;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-9CE1E057",
                ResourceKey = "ExportTemplateHasNoResolutionSet",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("ExportTemplateHasNoResolutionSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-78BB5F6C", "78BB5F6C", "Shared", "QueryComponent", "FailedToBuildUpAssetSpecificDetailsForAttribute", "QueryComponentException")]
        public static QueryComponentException FailedToBuildUpAssetSpecificDetailsForAttribute(Exception exception)
        {
            // The text has no placeholders; details of the failure are available only through the
            // inner exception passed in.
            var message = PelneRexExceptions.QueryComponent.FailedToBuildUpAssetSpecificDetailsForAttribute;
            // This factory, unlike the other resource-based ones, uses the two-argument
            // constructor, so exception becomes InnerException. A null exception leaves
            // InnerException null.
            var result = new QueryComponentException(message, exception)
            {
                ExceptionCode = "Shared-QueryComponent-78BB5F6C",
                ResourceKey = "FailedToBuildUpAssetSpecificDetailsForAttribute",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("FailedToBuildUpAssetSpecificDetailsForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-D4E9CEA8", "D4E9CEA8", "Shared", "QueryComponent", "FailedToBuildUpAssetSpecificDetailsForSelectionRule", "QueryComponentException")]
        public static QueryComponentException FailedToBuildUpAssetSpecificDetailsForSelectionRule(Exception exception)
        {
            var message = PelneRexExceptions.QueryComponent.FailedToBuildUpAssetSpecificDetailsForSelectionRule;
            // Same shape as the attribute variant above, with its own key and code. The inner
            // exception carries the cause, and the message is fixed text.
            var result = new QueryComponentException(message, exception)
            {
                ExceptionCode = "Shared-QueryComponent-D4E9CEA8",
                ResourceKey = "FailedToBuildUpAssetSpecificDetailsForSelectionRule",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("FailedToBuildUpAssetSpecificDetailsForSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-EEA8D637", "EEA8D637", "Shared", "QueryComponent", "InvalidJobDefinitionForJob", "QueryComponentException")]
        public static QueryComponentException InvalidJobDefinitionForJob(object arg0)
        {
            // arg0 is inserted into the job-definition text. Passing null leaves an empty gap
            // where {0} sits, rather than the word null.
            var message = string.Format(PelneRexExceptions.QueryComponent.InvalidJobDefinitionForJob, arg0);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-EEA8D637",
                ResourceKey = "InvalidJobDefinitionForJob",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("InvalidJobDefinitionForJob", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-F9F45D46", "F9F45D46", "Shared", "QueryComponent", "ItemNotFound", "QueryComponentException")]
        public static QueryComponentException ItemNotFound(object arg0)
        {
            // Generic lookup failure: the caller chooses what arg0 describes, and string.Format
            // renders it as text.
            var message = string.Format(PelneRexExceptions.QueryComponent.ItemNotFound, arg0);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-F9F45D46",
                ResourceKey = "ItemNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("ItemNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-5459460A", "5459460A", "Shared", "QueryComponent", "JobNotFound", "QueryComponentException")]
        public static QueryComponentException JobNotFound(object arg0)
        {
            // The job identifier given in arg0 appears in Message and, under a non-invariant
            // culture, also in InvariantMessage.
            var message = string.Format(PelneRexExceptions.QueryComponent.JobNotFound, arg0);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-5459460A",
                ResourceKey = "JobNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("JobNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-442CA3C1", "442CA3C1", "Shared", "QueryComponent", "JoinCouldNotBeCreatedColumnNotFoundInTable", "QueryComponentException")]
        public static QueryComponentException JoinCouldNotBeCreatedColumnNotFoundInTable(object arg0, object arg1)
        {
            // This join factory also takes two arguments, mapped to {0} and {1} in call order; a
            // template using only {0} would silently leave arg1 out.
            var message = string.Format(PelneRexExceptions.QueryComponent.JoinCouldNotBeCreatedColumnNotFoundInTable, arg0, arg1);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-442CA3C1",
                ResourceKey = "JoinCouldNotBeCreatedColumnNotFoundInTable",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("JoinCouldNotBeCreatedColumnNotFoundInTable", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-1FB16644", "1FB16644", "Shared", "QueryComponent", "MetaItemAlreadyExists", "QueryComponentException")]
        public static QueryComponentException MetaItemAlreadyExists()
        {
            // This fixed text carries no indication of which item already existed.
            var message = PelneRexExceptions.QueryComponent.MetaItemAlreadyExists;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-1FB16644",
                ResourceKey = "MetaItemAlreadyExists",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("MetaItemAlreadyExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-22857481", "22857481", "Shared", "QueryComponent", "NoAttributeKeyValueIsSpecified", "QueryComponentException")]
        public static QueryComponentException NoAttributeKeyValueIsSpecified()
        {
            // This factory has no arguments, so both of its texts come straight from resources
            // with no formatting step.
            var message = PelneRexExceptions.QueryComponent.NoAttributeKeyValueIsSpecified;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-22857481",
                ResourceKey = "NoAttributeKeyValueIsSpecified",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-8B2D6442", "8B2D6442", "Shared", "QueryComponent", "NoCommandExecutorAvailable", "QueryComponentException")]
        public static QueryComponentException NoCommandExecutorAvailable()
        {
            // This text is read fresh from resources on each call.
            var message = PelneRexExceptions.QueryComponent.NoCommandExecutorAvailable;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-8B2D6442",
                ResourceKey = "NoCommandExecutorAvailable",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("NoCommandExecutorAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-13B37DBB", "13B37DBB", "Shared", "QueryComponent", "NoMapColumnIsSpecified", "QueryComponentException")]
        public static QueryComponentException NoMapColumnIsSpecified()
        {
            // Same fixed-text pattern; its code is Shared-QueryComponent-13B37DBB, set just below.
            var message = PelneRexExceptions.QueryComponent.NoMapColumnIsSpecified;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-13B37DBB",
                ResourceKey = "NoMapColumnIsSpecified",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-BB2A0BC0", "BB2A0BC0", "Shared", "QueryComponent", "NoPrimaryKeyIsDefinedForTable", "QueryComponentException")]
        public static QueryComponentException NoPrimaryKeyIsDefinedForTable(object arg0)
        {
            // The table given in arg0 is formatted into the text; an object argument renders
            // through its ToString().
            var message = string.Format(PelneRexExceptions.QueryComponent.NoPrimaryKeyIsDefinedForTable, arg0);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-BB2A0BC0",
                ResourceKey = "NoPrimaryKeyIsDefinedForTable",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-4F18229D", "4F18229D", "Shared", "QueryComponent", "NoPrimaryOrResolutionKeyFoundOnTheTable", "QueryComponentException")]
        public static QueryComponentException NoPrimaryOrResolutionKeyFoundOnTheTable(object arg0)
        {
            // Like the factory above, but for a missing primary or resolution key; arg0 again
            // fills {0}.
            var message = string.Format(PelneRexExceptions.QueryComponent.NoPrimaryOrResolutionKeyFoundOnTheTable, arg0);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-4F18229D",
                ResourceKey = "NoPrimaryOrResolutionKeyFoundOnTheTable",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("NoPrimaryOrResolutionKeyFoundOnTheTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-E3B30AFB", "E3B30AFB", "Shared", "QueryComponent", "QueueArgumentConnectionStringsAreNull", "QueryComponentException")]
        public static QueryComponentException QueueArgumentConnectionStringsAreNull()
        {
            // This fixed text takes no connection details, so nothing from the failing arguments
            // reaches the message.
            var message = PelneRexExceptions.QueryComponent.QueueArgumentConnectionStringsAreNull;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-E3B30AFB",
                ResourceKey = "QueueArgumentConnectionStringsAreNull",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("QueueArgumentConnectionStringsAreNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-6E6A558", "6E6A558", "Shared", "QueryComponent", "ResolutionKeyFieldForResolutionLevel", "QueryComponentException")]
        public static QueryComponentException ResolutionKeyFieldForResolutionLevel(object arg0)
        {
            // arg0 is inserted into the text for this key. The suffix in this factory's code is
            // the literal 6E6A558, matching the attribute.
            var message = string.Format(PelneRexExceptions.QueryComponent.ResolutionKeyFieldForResolutionLevel, arg0);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-6E6A558",
                ResourceKey = "ResolutionKeyFieldForResolutionLevel",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("ResolutionKeyFieldForResolutionLevel", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-9FCC20C4", "9FCC20C4", "Shared", "QueryComponent", "ScheduleNotFound", "QueryComponentException")]
        public static QueryComponentException ScheduleNotFound()
        {
            // A fixed-text factory; nothing passed by the caller enters Message.
            var message = PelneRexExceptions.QueryComponent.ScheduleNotFound;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-9FCC20C4",
                ResourceKey = "ScheduleNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("ScheduleNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-C995A2F2", "C995A2F2", "Shared", "QueryComponent", "TimeoutExceededReadingMessageQueue", "QueryComponentException")]
        public static QueryComponentException TimeoutExceededReadingMessageQueue()
        {
            // A fixed-text factory; no duration or queue detail is inserted into the text.
            var message = PelneRexExceptions.QueryComponent.TimeoutExceededReadingMessageQueue;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-C995A2F2",
                ResourceKey = "TimeoutExceededReadingMessageQueue",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("TimeoutExceededReadingMessageQueue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-F68A1489", "F68A1489", "Shared", "QueryComponent", "UnableToConvertPluginToADataAdapter", "QueryComponentException")]
        public static QueryComponentException UnableToConvertPluginToADataAdapter(object arg0)
        {
            // arg0 fills {0}; whatever object the caller passes is shown through ToString().
            var message = string.Format(PelneRexExceptions.QueryComponent.UnableToConvertPluginToADataAdapter, arg0);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-F68A1489",
                ResourceKey = "UnableToConvertPluginToADataAdapter",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("UnableToConvertPluginToADataAdapter", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-85EB0833", "85EB0833", "Shared", "QueryComponent", "UnableToFindCustomEncoding", "QueryComponentException")]
        public static QueryComponentException UnableToFindCustomEncoding(object arg0)
        {
            // arg0 fills {0} in both the current-culture and invariant templates.
            var message = string.Format(PelneRexExceptions.QueryComponent.UnableToFindCustomEncoding, arg0);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-85EB0833",
                ResourceKey = "UnableToFindCustomEncoding",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("UnableToFindCustomEncoding", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-BFBE8027", "BFBE8027", "Shared", "QueryComponent", "UnableToLoadCustomEncodingException", "QueryComponentException")]
        public static QueryComponentException UnableToLoadCustomEncodingException(object arg0, object arg1)
        {
            // Two arguments fill {0} and {1} in order. No inner exception is kept, because the
            // one-argument constructor is used even though the key mentions an exception.
            var message = string.Format(PelneRexExceptions.QueryComponent.UnableToLoadCustomEncodingException, arg0, arg1);
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-BFBE8027",
                ResourceKey = "UnableToLoadCustomEncodingException",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("UnableToLoadCustomEncodingException", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-830FAF4E", "830FAF4E", "Shared", "QueryComponent", "UnexpectedEntryId", "QueryComponentException")]
        public static QueryComponentException UnexpectedEntryId()
        {
            // A fixed-text factory; the code suffix and key are set in the initializer below.
            var message = PelneRexExceptions.QueryComponent.UnexpectedEntryId;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-830FAF4E",
                ResourceKey = "UnexpectedEntryId",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("UnexpectedEntryId", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-3ED0148", "3ED0148", "Shared", "QueryComponent", "UnexpectedNumberOfColumnsReturnedIneAnalyzeResultSet", "QueryComponentException")]
        public static QueryComponentException UnexpectedNumberOfColumnsReturnedIneAnalyzeResultSet()
        {
            // The key contains the spelling IneAnalyze, which is matched literally by both the
            // property and the GetString lookup.
            var message = PelneRexExceptions.QueryComponent.UnexpectedNumberOfColumnsReturnedIneAnalyzeResultSet;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-3ED0148",
                ResourceKey = "UnexpectedNumberOfColumnsReturnedIneAnalyzeResultSet",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("UnexpectedNumberOfColumnsReturnedIneAnalyzeResultSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-38E036B", "38E036B", "Shared", "QueryComponent", "UnexpectedRuleType", "QueryComponentException")]
        public static QueryComponentException UnexpectedRuleType()
        {
            // A fixed-text factory with suffix 38E036B, set as a literal in both the attribute and
            // the initializer.
            var message = PelneRexExceptions.QueryComponent.UnexpectedRuleType;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-38E036B",
                ResourceKey = "UnexpectedRuleType",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("UnexpectedRuleType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<QueryComponentException>();
        }

        [ExceptionDisplay("Shared-QueryComponent-3EE39D2D", "3EE39D2D", "Shared", "QueryComponent", "XMLAttributesAreNotCurrentlySupportedOnThisDatabaseType", "QueryComponentException")]
        public static QueryComponentException XMLAttributesAreNotCurrentlySupportedOnThisDatabaseType()
        {
            // The last factory follows the same template: fixed text, four identity values, an
            // optional invariant copy, then AddMetadata.
            var message = PelneRexExceptions.QueryComponent.XMLAttributesAreNotCurrentlySupportedOnThisDatabaseType;
            var result = new QueryComponentException(message)
            {
                ExceptionCode = "Shared-QueryComponent-3EE39D2D",
                ResourceKey = "XMLAttributesAreNotCurrentlySupportedOnThisDatabaseType",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("XMLAttributesAreNotCurrentlySupportedOnThisDatabaseType", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory, the AddMetadata result is what reaches the caller; the local
            // variable itself is not returned.
            return result.AddMetadata<QueryComponentException>();
        }
    }
}
