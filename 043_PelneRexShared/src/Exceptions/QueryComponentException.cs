/*
 * Builds QueryComponentException instances, each carrying a message, a string error code and the
 * resource file, group and key its text came from. Every named factory takes the same path: it
 * reads the current-culture template from PelneRexExceptions.QueryComponent and formats it with
 * its arguments, then overwrites the code and key the constructor set. When the resource culture
 * is not the invariant one, it also stores an invariant-culture copy of the text. Last, it passes
 * the instance through AddMetadata and returns it. Factories only return the exception, so callers
 * must throw it themselves; the ExceptionDisplay attribute above each factory repeats the literals
 * its body assigns.
 */
using PelneRex.Shared.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Declares no fields of its own; ResourceFileName, ResourceGroupName, ResourceKey,
    /// ExceptionCode and InvariantMessage are all inherited from PelneRexException and only
    /// assigned here.
    /// </summary>
    public class QueryComponentException : PelneRexException
    {
        /// <summary>
        /// Gives an instance the generic DynamicMessage key and the Shared-QueryComponent-0000000
        /// code, the same identity the WithMessage factories report; the named factories overwrite
        /// both afterwards.
        /// </summary>
        public QueryComponentException()
        {
            // All three constructors repeat these four assignments, so a change to the default
            // identity has to be made in each of them, and in the ExceptionDisplay attribute on
            // WithMessage, to stay consistent.
            ResourceFileName = "QueryComponent";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-QueryComponent-0000000";
        }

		/// <summary>
		/// The caller's text goes to the base unchanged; no resource lookup happens, so it is
		/// neither localized nor copied into InvariantMessage by this constructor.
		/// </summary>
		public QueryComponentException(String message) : base(message)
        {
            ResourceFileName = "QueryComponent";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-QueryComponent-0000000";
        }

		/// <summary>
		/// Same default identity as the other constructors, with inner handed to the base as the
		/// cause; the two-argument WithMessage and both FailedToBuildUp factories reach the base
		/// through this overload.
		/// </summary>
		public QueryComponentException(String message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "QueryComponent";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-QueryComponent-0000000";
        }

        /// <summary>
        /// Wraps caller-supplied text under the DynamicMessage key; because the text is not a
        /// resource entry, there is no invariant-culture lookup and InvariantMessage is not set
        /// here.
        /// </summary>
        [ExceptionDisplay("Shared-QueryComponent-0000000", "0000000", "Shared", "QueryComponent", "WithMessage", "QueryComponentException")]
        public static QueryComponentException WithMessage(String message)
        {
            // What AddMetadata returns, not the freshly built instance itself, is what the caller
            // receives.
            return new QueryComponentException(message).AddMetadata<QueryComponentException>();
        }
        /// <summary>
        /// Keeps exception as the inner cause while code and key stay at the constructor defaults,
        /// so two failures with different causes share one code.
        /// </summary>
        public static QueryComponentException WithMessage(String message, Exception exception)
        {
            return new QueryComponentException(message, exception).AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// No arguments, so the resource text becomes the message unformatted. The code is group,
		/// file and suffix joined by hyphens: "Shared", "QueryComponent" and "A6599ACC" give
		/// "Shared-QueryComponent-A6599ACC", the value also set in the initializer below.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-A6599ACC", "A6599ACC", "Shared", "QueryComponent", "ActiveJoinAlreadyExists", "QueryComponentException")]
		public static QueryComponentException ActiveJoinAlreadyExists()
        {
            // The object initializer runs after the constructor body, so these values replace the
            // DynamicMessage key and default code the constructor just assigned; file and group
            // names are written again with the same values.
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.ActiveJoinAlreadyExists)
            {
                ExceptionCode = "Shared-QueryComponent-A6599ACC",
                ResourceKey = "ActiveJoinAlreadyExists",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            // The check uses the culture of the resource accessor; when IsInvariantUICulture
            // reports true, the second lookup is skipped and InvariantMessage is left as the base
            // class has it.
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // The key string here has to match both ResourceKey above and the property read in
                // the constructor call, or the localized and invariant messages would describe
                // different errors.
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("ActiveJoinAlreadyExists", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata is called only after code, key and invariant text are in place on the
            // instance.
            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// One argument: arg0 fills placeholder {0} in both templates. A null arg0 is formatted by
		/// String.Format as empty text, so the message still builds.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-C29B67FD", "C29B67FD", "Shared", "QueryComponent", "ActiveJoinNotFound", "QueryComponentException")]
		public static QueryComponentException ActiveJoinNotFound(Object arg0)
        {
            // String.Format without a provider formats arg0 with the thread's current culture in
            // both calls, so a number or date appears the same in Message and InvariantMessage;
            // only the template differs.
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.ActiveJoinNotFound, arg0))
            {
                ExceptionCode = "Shared-QueryComponent-C29B67FD",
                ResourceKey = "ActiveJoinNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // The same arg0 goes into the invariant template, so both messages name the same
                // value.
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("ActiveJoinNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Takes no arguments, so nothing from the failing table is inserted into the text; the
		/// code ends in 8AA53A14, matching the initializer.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-8AA53A14", "8AA53A14", "Shared", "QueryComponent", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "QueryComponentException")]
		public static QueryComponentException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
        {
            // Message is the bare resource property value; a later edit that adds a placeholder to
            // this entry would need a parameter and a String.Format call here and in the invariant
            // lookup.
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured)
            {
                ExceptionCode = "Shared-QueryComponent-8AA53A14",
                ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// arg0 is inserted into placeholder {0}; the attribute and initializer both carry the
		/// B083DE0C code.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-B083DE0C", "B083DE0C", "Shared", "QueryComponent", "AuxiliaryDatabaseNotFound", "QueryComponentException")]
		public static QueryComponentException AuxiliaryDatabaseNotFound(Object arg0)
        {
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.AuxiliaryDatabaseNotFound, arg0))
            {
                ExceptionCode = "Shared-QueryComponent-B083DE0C",
                ResourceKey = "AuxiliaryDatabaseNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Formats the invariant template with the same arg0 as the localized message
                // above.
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("AuxiliaryDatabaseNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Same one-argument pattern as AuxiliaryDatabaseNotFound but with its own key and the
		/// 2D4EFAB5 code, so the two cases stay distinguishable by code even when their texts look
		/// alike.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-2D4EFAB5", "2D4EFAB5", "Shared", "QueryComponent", "AuxiliaryDatabasePluginNotFound", "QueryComponentException")]
		public static QueryComponentException AuxiliaryDatabasePluginNotFound(Object arg0)
        {
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.AuxiliaryDatabasePluginNotFound, arg0))
            {
                ExceptionCode = "Shared-QueryComponent-2D4EFAB5",
                ResourceKey = "AuxiliaryDatabasePluginNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("AuxiliaryDatabasePluginNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// No arguments; the text is fixed per culture, and the code Shared-QueryComponent-671B45FE
		/// identifies the case regardless of language.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-671B45FE", "671B45FE", "Shared", "QueryComponent", "BothRangeOperatorsAreSetToNoLimit", "QueryComponentException")]
		public static QueryComponentException BothRangeOperatorsAreSetToNoLimit()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.BothRangeOperatorsAreSetToNoLimit)
            {
                ExceptionCode = "Shared-QueryComponent-671B45FE",
                ResourceKey = "BothRangeOperatorsAreSetToNoLimit",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            // Skipped for the invariant culture; otherwise InvariantMessage receives the fixed
            // invariant text for BothRangeOperatorsAreSetToNoLimit.
            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("BothRangeOperatorsAreSetToNoLimit", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Unlike JobNotFound, which takes arg0, this factory inserts no identifier into its
		/// message, so the text alone cannot tell which job was looked up.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-F43D860D", "F43D860D", "Shared", "QueryComponent", "ClientJobNotFound", "QueryComponentException")]
		public static QueryComponentException ClientJobNotFound()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.ClientJobNotFound)
            {
                ExceptionCode = "Shared-QueryComponent-F43D860D",
                ResourceKey = "ClientJobNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("ClientJobNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Parameterless factory with code 9E3D4BA8; ResourceKey is set to CommandObjectIsMissing,
		/// the same name used for the resource property and the invariant lookup.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-9E3D4BA8", "9E3D4BA8", "Shared", "QueryComponent", "CommandObjectIsMissing", "QueryComponentException")]
		public static QueryComponentException CommandObjectIsMissing()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.CommandObjectIsMissing)
            {
                ExceptionCode = "Shared-QueryComponent-9E3D4BA8",
                ResourceKey = "CommandObjectIsMissing",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("CommandObjectIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// No arguments; the returned exception reports key
		/// CriteriaIDDoesNotMatchToObjectOfAllowedType and code F97A2432.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-F97A2432", "F97A2432", "Shared", "QueryComponent", "CriteriaIDDoesNotMatchToObjectOfAllowedType", "QueryComponentException")]
		public static QueryComponentException CriteriaIDDoesNotMatchToObjectOfAllowedType()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.CriteriaIDDoesNotMatchToObjectOfAllowedType)
            {
                ExceptionCode = "Shared-QueryComponent-F97A2432",
                ResourceKey = "CriteriaIDDoesNotMatchToObjectOfAllowedType",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("CriteriaIDDoesNotMatchToObjectOfAllowedType", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Parameterless; the message does not include the ID that was searched for, only the fixed
		/// resource text.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-684925AD", "684925AD", "Shared", "QueryComponent", "CriteriaIDNotFound", "QueryComponentException")]
		public static QueryComponentException CriteriaIDNotFound()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.CriteriaIDNotFound)
            {
                ExceptionCode = "Shared-QueryComponent-684925AD",
                ResourceKey = "CriteriaIDNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("CriteriaIDNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// No arguments; the identity triple written here is Shared, QueryComponent and
		/// CurrentDatawareHouseHasNoSupportForDistributionKey with code B49E249C.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-B49E249C", "B49E249C", "Shared", "QueryComponent", "CurrentDatawareHouseHasNoSupportForDistributionKey", "QueryComponentException")]
		public static QueryComponentException CurrentDatawareHouseHasNoSupportForDistributionKey()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.CurrentDatawareHouseHasNoSupportForDistributionKey)
            {
                ExceptionCode = "Shared-QueryComponent-B49E249C",
                ResourceKey = "CurrentDatawareHouseHasNoSupportForDistributionKey",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("CurrentDatawareHouseHasNoSupportForDistributionKey", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Takes one argument, arg0, which fills {0} in both the localized and the invariant
		/// template.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-6C4C749A", "6C4C749A", "Shared", "QueryComponent", "DatabaseColumnWithName0CannotBeUsedAsDistributionKey", "QueryComponentException")]
		public static QueryComponentException DatabaseColumnWithName0CannotBeUsedAsDistributionKey(Object arg0)
        {
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.DatabaseColumnWithName0CannotBeUsedAsDistributionKey, arg0))
            {
                ExceptionCode = "Shared-QueryComponent-6C4C749A",
                ResourceKey = "DatabaseColumnWithName0CannotBeUsedAsDistributionKey",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // The invariant copy receives arg0 too, so both texts carry the same inserted
                // value.
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("DatabaseColumnWithName0CannotBeUsedAsDistributionKey", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Fixed-text factory with code 1EF7AA70; no values are inserted into the message.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-1EF7AA70", "1EF7AA70", "Shared", "QueryComponent", "DatabaseDoesNotSupportSubQueries", "QueryComponentException")]
		public static QueryComponentException DatabaseDoesNotSupportSubQueries()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.DatabaseDoesNotSupportSubQueries)
            {
                ExceptionCode = "Shared-QueryComponent-1EF7AA70",
                ResourceKey = "DatabaseDoesNotSupportSubQueries",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("DatabaseDoesNotSupportSubQueries", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Fixed-text factory with code 291507B3 and key
		/// DataSamplersCannotBeCreatedForNoSQLDatabases.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-291507B3", "291507B3", "Shared", "QueryComponent", "DataSamplersCannotBeCreatedForNoSQLDatabases", "QueryComponentException")]
		public static QueryComponentException DataSamplersCannotBeCreatedForNoSQLDatabases()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.DataSamplersCannotBeCreatedForNoSQLDatabases)
            {
                ExceptionCode = "Shared-QueryComponent-291507B3",
                ResourceKey = "DataSamplersCannotBeCreatedForNoSQLDatabases",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("DataSamplersCannotBeCreatedForNoSQLDatabases", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Two arguments: arg0 fills {0} and arg1 fills {1}, so swapping them at the call site
		/// swaps them in both messages. String.Format ignores an argument the template does not
		/// use, and throws FormatException if the template refers to an index above {1}.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-EC6836F4", "EC6836F4", "Shared", "QueryComponent", "ErrorFoundWithJoinBetween", "QueryComponentException")]
		public static QueryComponentException ErrorFoundWithJoinBetween(Object arg0, Object arg1)
        {
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.ErrorFoundWithJoinBetween, arg0, arg1))
            {
                ExceptionCode = "Shared-QueryComponent-EC6836F4",
                ResourceKey = "ErrorFoundWithJoinBetween",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Both arguments are passed again in the same order so the invariant text lines up
                // with the localized one.
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("ErrorFoundWithJoinBetween", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// No arguments; code 9CE1E057 and key ExportTemplateHasNoResolutionSet identify the case.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-9CE1E057", "9CE1E057", "Shared", "QueryComponent", "ExportTemplateHasNoResolutionSet", "QueryComponentException")]
		public static QueryComponentException ExportTemplateHasNoResolutionSet()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.ExportTemplateHasNoResolutionSet)
            {
                ExceptionCode = "Shared-QueryComponent-9CE1E057",
                ResourceKey = "ExportTemplateHasNoResolutionSet",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("ExportTemplateHasNoResolutionSet", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// The cause is passed as the inner exception, not inserted into the text; its message
		/// appears only through InnerException. The parameter is named exception, so the local is
		/// named result instead.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-78BB5F6C", "78BB5F6C", "Shared", "QueryComponent", "FailedToBuildUpAssetSpecificDetailsForAttribute", "QueryComponentException")]
		public static QueryComponentException FailedToBuildUpAssetSpecificDetailsForAttribute(System.Exception exception)
        {
            // Uses the two-argument constructor, so the base receives both the resource text and
            // the cause.
            var result = new QueryComponentException(PelneRexExceptions.QueryComponent.FailedToBuildUpAssetSpecificDetailsForAttribute, exception)
            {
                ExceptionCode = "Shared-QueryComponent-78BB5F6C",
                ResourceKey = "FailedToBuildUpAssetSpecificDetailsForAttribute",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // The invariant copy is the bare invariant resource text; like the localized
                // message, it does not include the inner exception's message.
                result.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("FailedToBuildUpAssetSpecificDetailsForAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }

            return result.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Same shape as the attribute variant above, with the cause kept as InnerException and
		/// code D4E9CEA8 separating the two failures.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-D4E9CEA8", "D4E9CEA8", "Shared", "QueryComponent", "FailedToBuildUpAssetSpecificDetailsForSelectionRule", "QueryComponentException")]
		public static QueryComponentException FailedToBuildUpAssetSpecificDetailsForSelectionRule(System.Exception exception)
        {
            var result = new QueryComponentException(PelneRexExceptions.QueryComponent.FailedToBuildUpAssetSpecificDetailsForSelectionRule, exception)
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

		/// <summary>
		/// One argument, arg0, formatted into {0} of both templates; code EEA8D637.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-EEA8D637", "EEA8D637", "Shared", "QueryComponent", "InvalidJobDefinitionForJob", "QueryComponentException")]
		public static QueryComponentException InvalidJobDefinitionForJob(Object arg0)
        {
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.InvalidJobDefinitionForJob, arg0))
            {
                ExceptionCode = "Shared-QueryComponent-EEA8D637",
                ResourceKey = "InvalidJobDefinitionForJob",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("InvalidJobDefinitionForJob", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// One argument, arg0, inserted at {0}; the code F9F45D46 identifies the case whatever kind
		/// of item was looked up.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-F9F45D46", "F9F45D46", "Shared", "QueryComponent", "ItemNotFound", "QueryComponentException")]
		public static QueryComponentException ItemNotFound(Object arg0)
        {
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.ItemNotFound, arg0))
            {
                ExceptionCode = "Shared-QueryComponent-F9F45D46",
                ResourceKey = "ItemNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("ItemNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Takes arg0 and inserts it at {0}, so the message names the job, unlike
		/// ClientJobNotFound.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-5459460A", "5459460A", "Shared", "QueryComponent", "JobNotFound", "QueryComponentException")]
		public static QueryComponentException JobNotFound(Object arg0)
        {
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.JobNotFound, arg0))
            {
                ExceptionCode = "Shared-QueryComponent-5459460A",
                ResourceKey = "JobNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("JobNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Two arguments, filled into {0} and {1} in order; the same pair is formatted into the
		/// invariant template below.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-442CA3C1", "442CA3C1", "Shared", "QueryComponent", "JoinCouldNotBeCreatedColumnNotFoundInTable", "QueryComponentException")]
		public static QueryComponentException JoinCouldNotBeCreatedColumnNotFoundInTable(Object arg0, Object arg1)
        {
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.JoinCouldNotBeCreatedColumnNotFoundInTable, arg0, arg1))
            {
                ExceptionCode = "Shared-QueryComponent-442CA3C1",
                ResourceKey = "JoinCouldNotBeCreatedColumnNotFoundInTable",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // arg0 and arg1 are passed in the same order as in the constructor call above.
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("JoinCouldNotBeCreatedColumnNotFoundInTable", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Parameterless, so the message does not name the item that already exists; code 1FB16644.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-1FB16644", "1FB16644", "Shared", "QueryComponent", "MetaItemAlreadyExists", "QueryComponentException")]
		public static QueryComponentException MetaItemAlreadyExists()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.MetaItemAlreadyExists)
            {
                ExceptionCode = "Shared-QueryComponent-1FB16644",
                ResourceKey = "MetaItemAlreadyExists",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("MetaItemAlreadyExists", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Fixed text, code 22857481; no value is inserted.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-22857481", "22857481", "Shared", "QueryComponent", "NoAttributeKeyValueIsSpecified", "QueryComponentException")]
		public static QueryComponentException NoAttributeKeyValueIsSpecified()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.NoAttributeKeyValueIsSpecified)
            {
                ExceptionCode = "Shared-QueryComponent-22857481",
                ResourceKey = "NoAttributeKeyValueIsSpecified",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Fixed text, code 8B2D6442; ResourceKey NoCommandExecutorAvailable names the resource
		/// entry for both languages.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-8B2D6442", "8B2D6442", "Shared", "QueryComponent", "NoCommandExecutorAvailable", "QueryComponentException")]
		public static QueryComponentException NoCommandExecutorAvailable()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.NoCommandExecutorAvailable)
            {
                ExceptionCode = "Shared-QueryComponent-8B2D6442",
                ResourceKey = "NoCommandExecutorAvailable",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("NoCommandExecutorAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Fixed text, code 13B37DBB and key NoMapColumnIsSpecified.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-13B37DBB", "13B37DBB", "Shared", "QueryComponent", "NoMapColumnIsSpecified", "QueryComponentException")]
		public static QueryComponentException NoMapColumnIsSpecified()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.NoMapColumnIsSpecified)
            {
                ExceptionCode = "Shared-QueryComponent-13B37DBB",
                ResourceKey = "NoMapColumnIsSpecified",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// arg0 is inserted at {0} in both templates; code BB2A0BC0.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-BB2A0BC0", "BB2A0BC0", "Shared", "QueryComponent", "NoPrimaryKeyIsDefinedForTable", "QueryComponentException")]
		public static QueryComponentException NoPrimaryKeyIsDefinedForTable(Object arg0)
        {
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.NoPrimaryKeyIsDefinedForTable, arg0))
            {
                ExceptionCode = "Shared-QueryComponent-BB2A0BC0",
                ResourceKey = "NoPrimaryKeyIsDefinedForTable",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Same one-argument shape as NoPrimaryKeyIsDefinedForTable but a separate key and code
		/// 4F18229D.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-4F18229D", "4F18229D", "Shared", "QueryComponent", "NoPrimaryOrResolutionKeyFoundOnTheTable", "QueryComponentException")]
		public static QueryComponentException NoPrimaryOrResolutionKeyFoundOnTheTable(Object arg0)
        {
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.NoPrimaryOrResolutionKeyFoundOnTheTable, arg0))
            {
                ExceptionCode = "Shared-QueryComponent-4F18229D",
                ResourceKey = "NoPrimaryOrResolutionKeyFoundOnTheTable",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("NoPrimaryOrResolutionKeyFoundOnTheTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// No arguments, so the text does not list which connection strings were involved; code
		/// E3B30AFB.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-E3B30AFB", "E3B30AFB", "Shared", "QueryComponent", "QueueArgumentConnectionStringsAreNull", "QueryComponentException")]
		public static QueryComponentException QueueArgumentConnectionStringsAreNull()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.QueueArgumentConnectionStringsAreNull)
            {
                ExceptionCode = "Shared-QueryComponent-E3B30AFB",
                ResourceKey = "QueueArgumentConnectionStringsAreNull",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("QueueArgumentConnectionStringsAreNull", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// arg0 fills {0} in both templates. The attribute's first and second arguments and the
		/// ExceptionCode in the initializer all have to carry the same 6E6A558 suffix.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-6E6A558", "6E6A558", "Shared", "QueryComponent", "ResolutionKeyFieldForResolutionLevel", "QueryComponentException")]
		public static QueryComponentException ResolutionKeyFieldForResolutionLevel(Object arg0)
        {
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.ResolutionKeyFieldForResolutionLevel, arg0))
            {
                ExceptionCode = "Shared-QueryComponent-6E6A558",
                ResourceKey = "ResolutionKeyFieldForResolutionLevel",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("ResolutionKeyFieldForResolutionLevel", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Parameterless factory with code 9FCC20C4; no schedule identifier is included in the
		/// text.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-9FCC20C4", "9FCC20C4", "Shared", "QueryComponent", "ScheduleNotFound", "QueryComponentException")]
		public static QueryComponentException ScheduleNotFound()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.ScheduleNotFound)
            {
                ExceptionCode = "Shared-QueryComponent-9FCC20C4",
                ResourceKey = "ScheduleNotFound",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("ScheduleNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Fixed text with code C995A2F2; the timeout value itself is not inserted into the
		/// message.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-C995A2F2", "C995A2F2", "Shared", "QueryComponent", "TimeoutExceededReadingMessageQueue", "QueryComponentException")]
		public static QueryComponentException TimeoutExceededReadingMessageQueue()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.TimeoutExceededReadingMessageQueue)
            {
                ExceptionCode = "Shared-QueryComponent-C995A2F2",
                ResourceKey = "TimeoutExceededReadingMessageQueue",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("TimeoutExceededReadingMessageQueue", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// arg0 is inserted at {0}; code F68A1489 and key UnableToConvertPluginToADataAdapter.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-F68A1489", "F68A1489", "Shared", "QueryComponent", "UnableToConvertPluginToADataAdapter", "QueryComponentException")]
		public static QueryComponentException UnableToConvertPluginToADataAdapter(Object arg0)
        {
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.UnableToConvertPluginToADataAdapter, arg0))
            {
                ExceptionCode = "Shared-QueryComponent-F68A1489",
                ResourceKey = "UnableToConvertPluginToADataAdapter",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("UnableToConvertPluginToADataAdapter", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// One argument formatted into {0}; code 85EB0833.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-85EB0833", "85EB0833", "Shared", "QueryComponent", "UnableToFindCustomEncoding", "QueryComponentException")]
		public static QueryComponentException UnableToFindCustomEncoding(Object arg0)
        {
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.UnableToFindCustomEncoding, arg0))
            {
                ExceptionCode = "Shared-QueryComponent-85EB0833",
                ResourceKey = "UnableToFindCustomEncoding",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("UnableToFindCustomEncoding", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Two arguments filled into {0} and {1}; this differs from UnableToFindCustomEncoding,
		/// which takes only one, and has its own code BFBE8027.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-BFBE8027", "BFBE8027", "Shared", "QueryComponent", "UnableToLoadCustomEncodingException", "QueryComponentException")]
		public static QueryComponentException UnableToLoadCustomEncodingException(Object arg0, Object arg1)
        {
            var exception = new QueryComponentException(String.Format(PelneRexExceptions.QueryComponent.UnableToLoadCustomEncodingException, arg0, arg1))
            {
                ExceptionCode = "Shared-QueryComponent-BFBE8027",
                ResourceKey = "UnableToLoadCustomEncodingException",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // The same two arguments are passed in the same order to the invariant template.
                exception.InvariantMessage = String.Format(PelneRexExceptions.QueryComponent.ResourceManager.GetString("UnableToLoadCustomEncodingException", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Fixed text with code 830FAF4E; the unexpected ID is not part of the message.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-830FAF4E", "830FAF4E", "Shared", "QueryComponent", "UnexpectedEntryId", "QueryComponentException")]
		public static QueryComponentException UnexpectedEntryId()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.UnexpectedEntryId)
            {
                ExceptionCode = "Shared-QueryComponent-830FAF4E",
                ResourceKey = "UnexpectedEntryId",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("UnexpectedEntryId", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Fixed text; neither the expected nor the actual column count is inserted. The suffix
		/// 3ED0148 has to match in the attribute and the initializer.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-3ED0148", "3ED0148", "Shared", "QueryComponent", "UnexpectedNumberOfColumnsReturnedIneAnalyzeResultSet", "QueryComponentException")]
		public static QueryComponentException UnexpectedNumberOfColumnsReturnedIneAnalyzeResultSet()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.UnexpectedNumberOfColumnsReturnedIneAnalyzeResultSet)
            {
                ExceptionCode = "Shared-QueryComponent-3ED0148",
                ResourceKey = "UnexpectedNumberOfColumnsReturnedIneAnalyzeResultSet",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("UnexpectedNumberOfColumnsReturnedIneAnalyzeResultSet", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Fixed text with code suffix 38E036B, repeated in the attribute and the initializer; the
		/// rule type encountered is not included.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-38E036B", "38E036B", "Shared", "QueryComponent", "UnexpectedRuleType", "QueryComponentException")]
		public static QueryComponentException UnexpectedRuleType()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.UnexpectedRuleType)
            {
                ExceptionCode = "Shared-QueryComponent-38E036B",
                ResourceKey = "UnexpectedRuleType",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("UnexpectedRuleType", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

		/// <summary>
		/// Last factory, fixed text with code 3EE39D2D; like the others it returns the exception
		/// for the caller to throw.
		/// </summary>
		[ExceptionDisplay("Shared-QueryComponent-3EE39D2D", "3EE39D2D", "Shared", "QueryComponent", "XMLAttributesAreNotCurrentlySupportedOnThisDatabaseType", "QueryComponentException")]
		public static QueryComponentException XMLAttributesAreNotCurrentlySupportedOnThisDatabaseType()
        {
            var exception = new QueryComponentException(PelneRexExceptions.QueryComponent.XMLAttributesAreNotCurrentlySupportedOnThisDatabaseType)
            {
                ExceptionCode = "Shared-QueryComponent-3EE39D2D",
                ResourceKey = "XMLAttributesAreNotCurrentlySupportedOnThisDatabaseType",
                ResourceFileName = "QueryComponent",
                ResourceGroupName = "Shared"
            };

            if (!PelneRexExceptions.QueryComponent.Culture.IsInvariantUICulture())
            {
                // Runs only for a non-invariant resource culture, storing the invariant text under
                // the XMLAttributesAreNotCurrentlySupportedOnThisDatabaseType key.
                exception.InvariantMessage = PelneRexExceptions.QueryComponent.ResourceManager.GetString("XMLAttributesAreNotCurrentlySupportedOnThisDatabaseType", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<QueryComponentException>();
        }

    }
}
