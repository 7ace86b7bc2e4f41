/*
 * Builds DataflowException instances that carry a localized message, a fixed exception code and
 * the resource coordinates (group "Shared", file "Dataflow", key) under which the message text is
 * stored. All factories except the two WithMessage overloads follow one pattern: they create the
 * exception with text read from PelneRexExceptions.Dataflow, overwrite the constructor's default
 * code and key through an object initializer, store an invariant-culture copy of the text in
 * InvariantMessage when needed, and return the result of AddMetadata. Factories with an object
 * parameter format it into both messages with string.Format, and those with an Exception parameter
 * pass it on as the inner exception. Each ExceptionDisplay attribute repeats the code, its suffix,
 * the group and the file that the method body assigns, so the two must be edited together.
 */
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Exceptions.Globalization;
using System;
using System.Text;

namespace PelneRex.Shared.Exceptions
{
	/// <summary>
	/// Exception type for dataflow errors, derived from PelneRexException. It declares no fields of
	/// its own: ResourceFileName, ResourceGroupName, ResourceKey, ExceptionCode and
	/// InvariantMessage are inherited, and every constructor and factory here assigns them.
	/// </summary>
	public class DataflowException : PelneRexException
	{
		/// <summary>
		/// No message is passed to the base. The instance gets the generic code ending in 0000000
		/// with key DynamicMessage, the same defaults the other two constructors set. Factories
		/// that need a specific code overwrite these afterwards.
		/// </summary>
		public DataflowException() 
		{
			// These four assignments appear identically in all three constructors, so a new
			// default must be written into each copy. The WithMessage factories keep these values
			// unchanged, because they set nothing after construction.
			ResourceFileName = "Dataflow";
			ResourceGroupName = "Shared";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Shared-Dataflow-0000000";
		}
		
		/// <summary>
		/// Hands already-built message text to the base. Every factory with a fixed or formatted
		/// resource string comes through here, then replaces the default code and key in its
		/// initializer.
		/// </summary>
		public DataflowException(string message) : base(message)
		{
			ResourceFileName = "Dataflow";
			ResourceGroupName = "Shared";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Shared-Dataflow-0000000";
		}
		
		/// <summary>
		/// Passes the caught exception to the base constructor as the inner exception. The
		/// factories taking an Exception parameter and the two-argument WithMessage use this
		/// constructor.
		/// </summary>
		public DataflowException(string message, Exception inner) : base(message, inner)
		{
			ResourceFileName = "Dataflow";
			ResourceGroupName = "Shared";
			ResourceKey = "DynamicMessage";
			ExceptionCode = "Shared-Dataflow-0000000";
		}

		/// <summary>
		/// The attribute's arguments are the full code, the code's suffix alone, the group, the
		/// file, a key name and the type name. Here the key name is WithMessage, while the
		/// instance's ResourceKey stays DynamicMessage as set by the constructor.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-0000000", "0000000", "Shared", "Dataflow", "WithMessage", "DataflowException")]
		public static DataflowException WithMessage(string message)
		{
			// This is the free-text path: there is no resource lookup and InvariantMessage is
			// never assigned here. The caller's string is the only message, and the code remains
			// Shared-Dataflow-0000000.
			return new DataflowException(message).AddMetadata<DataflowException>();
		}
		
		/// <summary>
		/// Behaves like the one-argument overload but keeps exception as the inner exception.
		/// Unlike that overload, it carries no ExceptionDisplay attribute.
		/// </summary>
		public static DataflowException WithMessage(string message, Exception exception)
		{
			// The message stays exactly as the caller wrote it, with no placeholder formatting
			// applied. The inner exception's own message is not copied into it.
			return new DataflowException(message, exception).AddMetadata<DataflowException>();
		}


		/// <summary>
		/// This is the template for the parameterless factories below. The message is the generated
		/// resource property read for the resource class's current culture, and the attribute's
		/// suffix 9E57FED1 matches the code assigned in the initializer.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-9E57FED1", "9E57FED1", "Shared", "Dataflow", "BlockFilterResolutionKeyIsNull", "DataflowException")]
		public static DataflowException BlockFilterResolutionKeyIsNull()
		{
			// An object initializer runs after the constructor body, so these values replace the
			// 0000000 code and DynamicMessage key the constructor has just set. The final code is
			// Shared-Dataflow-9E57FED1 and the key is BlockFilterResolutionKeyIsNull.
			var exception = new DataflowException(PelneRexExceptions.Dataflow.BlockFilterResolutionKeyIsNull)
			{
				ExceptionCode = "Shared-Dataflow-9E57FED1",
				ResourceKey = "BlockFilterResolutionKeyIsNull",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			// When the resource culture is not invariant, Message holds translated text, so a
			// second lookup under CultureInfo.InvariantCulture stores the untranslated text in
			// InvariantMessage. When it is invariant, the lookup is skipped and InvariantMessage
			// is not assigned here.
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				// The literal key passed to GetString must equal the name of the resource property
				// read above. ResourceManager.GetString returns null for a key it does not hold,
				// which would leave InvariantMessage null.
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"BlockFilterResolutionKeyIsNull", System.Globalization.CultureInfo.InvariantCulture);
			}
			// AddMetadata runs last so that it sees the code, key and invariant message already in
			// place. Its return value, typed by the generic argument as DataflowException, is what
			// the caller receives.
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Same parameterless pattern with code Shared-Dataflow-8FA4CD3C. The resource key, method
		/// name and attribute key name are all CannotAddSampleWithSameNameToSampleList, and that
		/// key must stay in step with the GetString literal below.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-8FA4CD3C", "8FA4CD3C", "Shared", "Dataflow", "CannotAddSampleWithSameNameToSampleList", "DataflowException")]
		public static DataflowException CannotAddSampleWithSameNameToSampleList()
		{
			// The text takes no arguments, so nothing identifying the duplicate name reaches the
			// message. Only the code and key distinguish this case.
			var exception = new DataflowException(PelneRexExceptions.Dataflow.CannotAddSampleWithSameNameToSampleList)
			{
				ExceptionCode = "Shared-Dataflow-8FA4CD3C",
				ResourceKey = "CannotAddSampleWithSameNameToSampleList",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"CannotAddSampleWithSameNameToSampleList", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// This is the first factory that formats a caller value into the text. The attribute
		/// records only the code and key, not the argument.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-8BC41DE4", "8BC41DE4", "Shared", "Dataflow", "CannotBuildSourceCodeDimensionBased", "DataflowException")]
		public static DataflowException CannotBuildSourceCodeDimensionBased(object arg0)
		{
			// string.Format without a provider formats arg0 using the current culture and places
			// it wherever the localized template has {0}. A null arg0 is inserted as an empty
			// string rather than throwing.
			var exception = new DataflowException(string.Format(PelneRexExceptions.Dataflow.CannotBuildSourceCodeDimensionBased, arg0))
			{
				ExceptionCode = "Shared-Dataflow-8BC41DE4",
				ResourceKey = "CannotBuildSourceCodeDimensionBased",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			// The same culture test as in the parameterless factories decides whether the
			// invariant template is fetched and formatted.
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				// The invariant template is formatted with the same arg0, but still under the
				// current culture because no IFormatProvider is passed. For example, arg0 = 1.5
				// under a culture with a comma decimal separator yields 1,5 in both Message and
				// InvariantMessage. If GetString returned null here, string.Format would throw
				// ArgumentNullException while the exception is being built.
				exception.InvariantMessage = string.Format(
					PelneRexExceptions.Dataflow.ResourceManager.GetString("CannotBuildSourceCodeDimensionBased", System.Globalization.CultureInfo.InvariantCulture),
					arg0);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Formatted factory with code Shared-Dataflow-CC6F72DF. Because arg0 is typed object, any
		/// value can be passed, and its formatted string form is what appears in the text.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-CC6F72DF", "CC6F72DF", "Shared", "Dataflow", "ChannelContactKeyShouldBeAnAttributeColumn", "DataflowException")]
		public static DataflowException ChannelContactKeyShouldBeAnAttributeColumn(object arg0)
		{
			// arg0 is formatted once for Message here, and again separately for InvariantMessage
			// below. Both take the same value, so for arg0 "Region" each message has Region at the
			// template's {0}.
			var exception = new DataflowException(string.Format(PelneRexExceptions.Dataflow.ChannelContactKeyShouldBeAnAttributeColumn, arg0))
			{
				ExceptionCode = "Shared-Dataflow-CC6F72DF",
				ResourceKey = "ChannelContactKeyShouldBeAnAttributeColumn",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = string.Format(
					PelneRexExceptions.Dataflow.ResourceManager.GetString("ChannelContactKeyShouldBeAnAttributeColumn", System.Globalization.CultureInfo.InvariantCulture),
					arg0);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Formatted factory with code Shared-Dataflow-BACB12E4. The caller's arg0 is the only
		/// detail carried, and it appears only as text inside the messages.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-BACB12E4", "BACB12E4", "Shared", "Dataflow", "ChannelExecutionFieldNotFoundInOfferHistoryTableObject", "DataflowException")]
		public static DataflowException ChannelExecutionFieldNotFoundInOfferHistoryTableObject(object arg0)
		{
			var exception = new DataflowException(string.Format(PelneRexExceptions.Dataflow.ChannelExecutionFieldNotFoundInOfferHistoryTableObject, arg0))
			{
				ExceptionCode = "Shared-Dataflow-BACB12E4",
				ResourceKey = "ChannelExecutionFieldNotFoundInOfferHistoryTableObject",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			// Skipped under an invariant resource culture, where Message is already the invariant
			// text.
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = string.Format(
					PelneRexExceptions.Dataflow.ResourceManager.GetString("ChannelExecutionFieldNotFoundInOfferHistoryTableObject", System.Globalization.CultureInfo.InvariantCulture),
					arg0);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-F767E980. No instance identifier is
		/// passed, so the message is the same text for every occurrence.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-F767E980", "F767E980", "Shared", "Dataflow", "CompletedResultsNotFoundForWaterfallInstance", "DataflowException")]
		public static DataflowException CompletedResultsNotFoundForWaterfallInstance()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.CompletedResultsNotFoundForWaterfallInstance)
			{
				ExceptionCode = "Shared-Dataflow-F767E980",
				ResourceKey = "CompletedResultsNotFoundForWaterfallInstance",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"CompletedResultsNotFoundForWaterfallInstance", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-750C74C7. The key
		/// DocumentAudienceMustSetToEmbeddedOnly appears three times in the body and once in the
		/// attribute, and all four must match.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-750C74C7", "750C74C7", "Shared", "Dataflow", "DocumentAudienceMustSetToEmbeddedOnly", "DataflowException")]
		public static DataflowException DocumentAudienceMustSetToEmbeddedOnly()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.DocumentAudienceMustSetToEmbeddedOnly)
			{
				ExceptionCode = "Shared-Dataflow-750C74C7",
				ResourceKey = "DocumentAudienceMustSetToEmbeddedOnly",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"DocumentAudienceMustSetToEmbeddedOnly", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-35A9F934. It follows the same four-step
		/// order: construct, initialize, optional invariant lookup, AddMetadata.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-35A9F934", "35A9F934", "Shared", "Dataflow", "DocumentDefinitionIsMissingAudienceOutputParameter", "DataflowException")]
		public static DataflowException DocumentDefinitionIsMissingAudienceOutputParameter()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.DocumentDefinitionIsMissingAudienceOutputParameter)
			{
				ExceptionCode = "Shared-Dataflow-35A9F934",
				ResourceKey = "DocumentDefinitionIsMissingAudienceOutputParameter",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"DocumentDefinitionIsMissingAudienceOutputParameter", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Takes arg0 as an object rather than an Exception. Any failure detail therefore reaches
		/// only the message text, and InnerException is not set by this factory.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-6DD37767", "6DD37767", "Shared", "Dataflow", "EmbeddedAudienceHasFailed", "DataflowException")]
		public static DataflowException EmbeddedAudienceHasFailed(object arg0)
		{
			// The initializer sets code Shared-Dataflow-6DD37767. arg0 is formatted into the
			// localized template before the code is assigned, and the order does not matter
			// because formatting reads no instance state.
			var exception = new DataflowException(string.Format(PelneRexExceptions.Dataflow.EmbeddedAudienceHasFailed, arg0))
			{
				ExceptionCode = "Shared-Dataflow-6DD37767",
				ResourceKey = "EmbeddedAudienceHasFailed",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = string.Format(
					PelneRexExceptions.Dataflow.ResourceManager.GetString("EmbeddedAudienceHasFailed", System.Globalization.CultureInfo.InvariantCulture),
					arg0);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-DF43D878. Its invariant copy is fetched
		/// under the same culture test as the others.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-DF43D878", "DF43D878", "Shared", "Dataflow", "ExcelWorksheetNotFoundForWaterfallInstance", "DataflowException")]
		public static DataflowException ExcelWorksheetNotFoundForWaterfallInstance()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.ExcelWorksheetNotFoundForWaterfallInstance)
			{
				ExceptionCode = "Shared-Dataflow-DF43D878",
				ResourceKey = "ExcelWorksheetNotFoundForWaterfallInstance",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"ExcelWorksheetNotFoundForWaterfallInstance", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Formatted factory with code Shared-Dataflow-E2E794F3. An arg0 such as 7 appears as 7 in
		/// both messages, with current-culture formatting applied to it.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-E2E794F3", "E2E794F3", "Shared", "Dataflow", "ExternalContentConnectorWithIdNotFound", "DataflowException")]
		public static DataflowException ExternalContentConnectorWithIdNotFound(object arg0)
		{
			var exception = new DataflowException(string.Format(PelneRexExceptions.Dataflow.ExternalContentConnectorWithIdNotFound, arg0))
			{
				ExceptionCode = "Shared-Dataflow-E2E794F3",
				ResourceKey = "ExternalContentConnectorWithIdNotFound",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			// Under a non-invariant resource culture, Message and InvariantMessage differ only in
			// template language. The substituted arg0 text is identical in both.
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = string.Format(
					PelneRexExceptions.Dataflow.ResourceManager.GetString("ExternalContentConnectorWithIdNotFound", System.Globalization.CultureInfo.InvariantCulture),
					arg0);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// The parameter is named exception, so the local is called exception2, because C# does not
		/// let a local reuse the name of a parameter in the same scope.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-7DCF7A6F", "7DCF7A6F", "Shared", "Dataflow", "FailedToBuildUpAssetSpecificDetailsForProcessBatchCampaign", "DataflowException")]
		public static DataflowException FailedToBuildUpAssetSpecificDetailsForProcessBatchCampaign(Exception exception)
		{
			// The caught exception becomes the inner exception, and the message is the fixed
			// resource text. The inner exception's message is not merged into it.
			var exception2 = new DataflowException(PelneRexExceptions.Dataflow.FailedToBuildUpAssetSpecificDetailsForProcessBatchCampaign, exception)
			{
				ExceptionCode = "Shared-Dataflow-7DCF7A6F",
				ResourceKey = "FailedToBuildUpAssetSpecificDetailsForProcessBatchCampaign",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			// InvariantMessage is set on exception2, the new wrapper; the parameter exception is
			// left unchanged.
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"FailedToBuildUpAssetSpecificDetailsForProcessBatchCampaign", System.Globalization.CultureInfo.InvariantCulture);
			}
			// The wrapper, not the original exception, is passed through AddMetadata and returned.
			return exception2.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-63A328B3. Although the name speaks of a
		/// failure, no inner exception parameter exists here.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-63A328B3", "63A328B3", "Shared", "Dataflow", "FailedToImportKeysForAuxiliaryFilters", "DataflowException")]
		public static DataflowException FailedToImportKeysForAuxiliaryFilters()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.FailedToImportKeysForAuxiliaryFilters)
			{
				ExceptionCode = "Shared-Dataflow-63A328B3",
				ResourceKey = "FailedToImportKeysForAuxiliaryFilters",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"FailedToImportKeysForAuxiliaryFilters", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-FCF1F82D. The offending type is not
		/// passed in, so it is not part of the message.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-FCF1F82D", "FCF1F82D", "Shared", "Dataflow", "InvalidDataSamplerType", "DataflowException")]
		public static DataflowException InvalidDataSamplerType()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.InvalidDataSamplerType)
			{
				ExceptionCode = "Shared-Dataflow-FCF1F82D",
				ResourceKey = "InvalidDataSamplerType",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"InvalidDataSamplerType", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-7994B11F. The key MessageListIsMissing
		/// names the resource entry for both the localized and the invariant text.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-7994B11F", "7994B11F", "Shared", "Dataflow", "MessageListIsMissing", "DataflowException")]
		public static DataflowException MessageListIsMissing()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.MessageListIsMissing)
			{
				ExceptionCode = "Shared-Dataflow-7994B11F",
				ResourceKey = "MessageListIsMissing",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"MessageListIsMissing", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-374B7B83. Callers can match on this
		/// ExceptionCode regardless of the UI language the message was produced in.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-374B7B83", "374B7B83", "Shared", "Dataflow", "NoAudienceIsConfigured", "DataflowException")]
		public static DataflowException NoAudienceIsConfigured()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.NoAudienceIsConfigured)
			{
				ExceptionCode = "Shared-Dataflow-374B7B83",
				ResourceKey = "NoAudienceIsConfigured",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"NoAudienceIsConfigured", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-D2A54518. It follows the same
		/// initializer-then-invariant-lookup order as the template factory.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-D2A54518", "D2A54518", "Shared", "Dataflow", "NoCommandInvokerFound", "DataflowException")]
		public static DataflowException NoCommandInvokerFound()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.NoCommandInvokerFound)
			{
				ExceptionCode = "Shared-Dataflow-D2A54518",
				ResourceKey = "NoCommandInvokerFound",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"NoCommandInvokerFound", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-2B84424B. Compare
		/// ExternalContentConnectorWithIdNotFound, which takes an identifier through arg0.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-2B84424B", "2B84424B", "Shared", "Dataflow", "NoExternalContentConnectorsHaveBeenConfigured", "DataflowException")]
		public static DataflowException NoExternalContentConnectorsHaveBeenConfigured()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.NoExternalContentConnectorsHaveBeenConfigured)
			{
				ExceptionCode = "Shared-Dataflow-2B84424B",
				ResourceKey = "NoExternalContentConnectorsHaveBeenConfigured",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"NoExternalContentConnectorsHaveBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Formatted factory with code Shared-Dataflow-B6123545. arg0 fills the {0} slot of both
		/// the localized and the invariant template.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-B6123545", "B6123545", "Shared", "Dataflow", "OfferHistoryKeyFieldIsMissing", "DataflowException")]
		public static DataflowException OfferHistoryKeyFieldIsMissing(object arg0)
		{
			var exception = new DataflowException(string.Format(PelneRexExceptions.Dataflow.OfferHistoryKeyFieldIsMissing, arg0))
			{
				ExceptionCode = "Shared-Dataflow-B6123545",
				ResourceKey = "OfferHistoryKeyFieldIsMissing",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			// The invariant branch repeats the string.Format call with the invariant template. A
			// change to the argument list must be made in both places to keep the two messages
			// consistent.
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = string.Format(
					PelneRexExceptions.Dataflow.ResourceManager.GetString("OfferHistoryKeyFieldIsMissing", System.Globalization.CultureInfo.InvariantCulture),
					arg0);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-7F008471. No field name is passed, so
		/// the message does not say which field was absent.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-7F008471", "7F008471", "Shared", "Dataflow", "OutputDimensionFieldNotFoundInAudienceInputTable", "DataflowException")]
		public static DataflowException OutputDimensionFieldNotFoundInAudienceInputTable()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.OutputDimensionFieldNotFoundInAudienceInputTable)
			{
				ExceptionCode = "Shared-Dataflow-7F008471",
				ResourceKey = "OutputDimensionFieldNotFoundInAudienceInputTable",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"OutputDimensionFieldNotFoundInAudienceInputTable", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-4056C52C. The values set here are final
		/// once AddMetadata returns, unless the caller changes them.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-4056C52C", "4056C52C", "Shared", "Dataflow", "ParentAudienceIsMissing", "DataflowException")]
		public static DataflowException ParentAudienceIsMissing()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.ParentAudienceIsMissing)
			{
				ExceptionCode = "Shared-Dataflow-4056C52C",
				ResourceKey = "ParentAudienceIsMissing",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"ParentAudienceIsMissing", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Formatted factory with code Shared-Dataflow-72034A3F. A null arg0 still produces a
		/// message, with an empty string where {0} stood.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-72034A3F", "72034A3F", "Shared", "Dataflow", "ResolutionKeyNotFoundInPreDedupeOfferHistoryTable", "DataflowException")]
		public static DataflowException ResolutionKeyNotFoundInPreDedupeOfferHistoryTable(object arg0)
		{
			var exception = new DataflowException(string.Format(PelneRexExceptions.Dataflow.ResolutionKeyNotFoundInPreDedupeOfferHistoryTable, arg0))
			{
				ExceptionCode = "Shared-Dataflow-72034A3F",
				ResourceKey = "ResolutionKeyNotFoundInPreDedupeOfferHistoryTable",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = string.Format(
					PelneRexExceptions.Dataflow.ResourceManager.GetString("ResolutionKeyNotFoundInPreDedupeOfferHistoryTable", System.Globalization.CultureInfo.InvariantCulture),
					arg0);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Formatted factory with code Shared-Dataflow-BD116AA8. arg0 is the only caller data, and
		/// it is rendered into both message variants.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-BD116AA8", "BD116AA8", "Shared", "Dataflow", "ResultsInstanceNotFoundForInstance", "DataflowException")]
		public static DataflowException ResultsInstanceNotFoundForInstance(object arg0)
		{
			var exception = new DataflowException(string.Format(PelneRexExceptions.Dataflow.ResultsInstanceNotFoundForInstance, arg0))
			{
				ExceptionCode = "Shared-Dataflow-BD116AA8",
				ResourceKey = "ResultsInstanceNotFoundForInstance",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = string.Format(
					PelneRexExceptions.Dataflow.ResourceManager.GetString("ResultsInstanceNotFoundForInstance", System.Globalization.CultureInfo.InvariantCulture),
					arg0);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-A6128AE9. It takes no Exception, so any
		/// error raised during the rollback is not attached as InnerException.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-A6128AE9", "A6128AE9", "Shared", "Dataflow", "RollbackFailed", "DataflowException")]
		public static DataflowException RollbackFailed()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.RollbackFailed)
			{
				ExceptionCode = "Shared-Dataflow-A6128AE9",
				ResourceKey = "RollbackFailed",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"RollbackFailed", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-FF75AB93. The rule's actual type is not
		/// recorded in the message or the metadata set here.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-FF75AB93", "FF75AB93", "Shared", "Dataflow", "SuppressionRuleIsAnUnexpectedType", "DataflowException")]
		public static DataflowException SuppressionRuleIsAnUnexpectedType()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.SuppressionRuleIsAnUnexpectedType)
			{
				ExceptionCode = "Shared-Dataflow-FF75AB93",
				ResourceKey = "SuppressionRuleIsAnUnexpectedType",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"SuppressionRuleIsAnUnexpectedType", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-551EB56E. It is built the same way as
		/// every other resource-backed factory in this class.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-551EB56E", "551EB56E", "Shared", "Dataflow", "TestingExceptionHandling", "DataflowException")]
		public static DataflowException TestingExceptionHandling()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.TestingExceptionHandling)
			{
				ExceptionCode = "Shared-Dataflow-551EB56E",
				ResourceKey = "TestingExceptionHandling",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"TestingExceptionHandling", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-5A0C1E11. No timeout value or batch
		/// count is passed, so neither appears in the text.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-5A0C1E11", "5A0C1E11", "Shared", "Dataflow", "TimedOutWaitingForRealtimeCacheImportBatchesToComplete", "DataflowException")]
		public static DataflowException TimedOutWaitingForRealtimeCacheImportBatchesToComplete()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.TimedOutWaitingForRealtimeCacheImportBatchesToComplete)
			{
				ExceptionCode = "Shared-Dataflow-5A0C1E11",
				ResourceKey = "TimedOutWaitingForRealtimeCacheImportBatchesToComplete",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"TimedOutWaitingForRealtimeCacheImportBatchesToComplete", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-81577376. ResourceKey
		/// TransactionKeyColumnIsNull is set in the initializer and reused as the GetString key.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-81577376", "81577376", "Shared", "Dataflow", "TransactionKeyColumnIsNull", "DataflowException")]
		public static DataflowException TransactionKeyColumnIsNull()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.TransactionKeyColumnIsNull)
			{
				ExceptionCode = "Shared-Dataflow-81577376",
				ResourceKey = "TransactionKeyColumnIsNull",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"TransactionKeyColumnIsNull", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// The second factory wrapping a caller's Exception, with code Shared-Dataflow-A3F6781D. As
		/// before, the local is exception2 because the parameter already uses the name exception.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-A3F6781D", "A3F6781D", "Shared", "Dataflow", "UnableToCreateActionExportDirectory", "DataflowException")]
		public static DataflowException UnableToCreateActionExportDirectory(Exception exception)
		{
			// The inner exception is kept for diagnosis, while the message stays the fixed
			// localized text.
			var exception2 = new DataflowException(PelneRexExceptions.Dataflow.UnableToCreateActionExportDirectory, exception)
			{
				ExceptionCode = "Shared-Dataflow-A3F6781D",
				ResourceKey = "UnableToCreateActionExportDirectory",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception2.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"UnableToCreateActionExportDirectory", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception2.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-BE9940EE. Unlike
		/// UnableToCreateActionExportDirectory, it receives no Exception, so nothing from the
		/// underlying failure is carried.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-BE9940EE", "BE9940EE", "Shared", "Dataflow", "UnableToCreateExternalRootExportPath", "DataflowException")]
		public static DataflowException UnableToCreateExternalRootExportPath()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.UnableToCreateExternalRootExportPath)
			{
				ExceptionCode = "Shared-Dataflow-BE9940EE",
				ResourceKey = "UnableToCreateExternalRootExportPath",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"UnableToCreateExternalRootExportPath", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Formatted factory with code Shared-Dataflow-9C38BFA3. The trailing 0 in the name and key
		/// is part of both and must match the resource entry exactly.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-9C38BFA3", "9C38BFA3", "Shared", "Dataflow", "UnableToLocatedCopiedBlock0", "DataflowException")]
		public static DataflowException UnableToLocatedCopiedBlock0(object arg0)
		{
			var exception = new DataflowException(string.Format(PelneRexExceptions.Dataflow.UnableToLocatedCopiedBlock0, arg0))
			{
				ExceptionCode = "Shared-Dataflow-9C38BFA3",
				ResourceKey = "UnableToLocatedCopiedBlock0",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = string.Format(
					PelneRexExceptions.Dataflow.ResourceManager.GetString("UnableToLocatedCopiedBlock0", System.Globalization.CultureInfo.InvariantCulture),
					arg0);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Formatted factory with code Shared-Dataflow-1937A681. It is distinct from the previous
		/// factory in key and code, though both format a single arg0.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-1937A681", "1937A681", "Shared", "Dataflow", "UnableToLocatedCopiedBlockOnName0", "DataflowException")]
		public static DataflowException UnableToLocatedCopiedBlockOnName0(object arg0)
		{
			var exception = new DataflowException(string.Format(PelneRexExceptions.Dataflow.UnableToLocatedCopiedBlockOnName0, arg0))
			{
				ExceptionCode = "Shared-Dataflow-1937A681",
				ResourceKey = "UnableToLocatedCopiedBlockOnName0",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = string.Format(
					PelneRexExceptions.Dataflow.ResourceManager.GetString("UnableToLocatedCopiedBlockOnName0", System.Globalization.CultureInfo.InvariantCulture),
					arg0);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// This factory and the next have names one letter apart but separate resource keys and
		/// codes (43E83D5E and 673D5241). A caller gets only the code of the one it calls.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-43E83D5E", "43E83D5E", "Shared", "Dataflow", "UnexpectedAudienceDefinitionType", "DataflowException")]
		public static DataflowException UnexpectedAudienceDefinitionType()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.UnexpectedAudienceDefinitionType)
			{
				ExceptionCode = "Shared-Dataflow-43E83D5E",
				ResourceKey = "UnexpectedAudienceDefinitionType",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"UnexpectedAudienceDefinitionType", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// The second of the pair, with code Shared-Dataflow-673D5241. Its key
		/// UnexpectedAudienceDefintionType is looked up exactly as spelled, in both the property
		/// and GetString.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-673D5241", "673D5241", "Shared", "Dataflow", "UnexpectedAudienceDefintionType", "DataflowException")]
		public static DataflowException UnexpectedAudienceDefintionType()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.UnexpectedAudienceDefintionType)
			{
				ExceptionCode = "Shared-Dataflow-673D5241",
				ResourceKey = "UnexpectedAudienceDefintionType",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"UnexpectedAudienceDefintionType", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-F42CEC68. The instance type seen at run
		/// time is not passed in or recorded.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-F42CEC68", "F42CEC68", "Shared", "Dataflow", "UnexpectedAudienceInstanceType", "DataflowException")]
		public static DataflowException UnexpectedAudienceInstanceType()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.UnexpectedAudienceInstanceType)
			{
				ExceptionCode = "Shared-Dataflow-F42CEC68",
				ResourceKey = "UnexpectedAudienceInstanceType",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"UnexpectedAudienceInstanceType", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-7A9C3405. It is kept apart from the
		/// definition and instance variants above by its own key and code.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-7A9C3405", "7A9C3405", "Shared", "Dataflow", "UnexpectedAudienceType", "DataflowException")]
		public static DataflowException UnexpectedAudienceType()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.UnexpectedAudienceType)
			{
				ExceptionCode = "Shared-Dataflow-7A9C3405",
				ResourceKey = "UnexpectedAudienceType",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"UnexpectedAudienceType", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-2F314FF5. The steps run in the same
		/// order as every other resource-backed factory.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-2F314FF5", "2F314FF5", "Shared", "Dataflow", "UnexpectedInputFilterRuleType", "DataflowException")]
		public static DataflowException UnexpectedInputFilterRuleType()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.UnexpectedInputFilterRuleType)
			{
				ExceptionCode = "Shared-Dataflow-2F314FF5",
				ResourceKey = "UnexpectedInputFilterRuleType",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"UnexpectedInputFilterRuleType", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}


		/// <summary>
		/// Parameterless factory with code Shared-Dataflow-C9497D0F. With no inner exception and no
		/// arguments, the code and fixed text are the only information it carries.
		/// </summary>
		[ExceptionDisplay("Shared-Dataflow-C9497D0F", "C9497D0F", "Shared", "Dataflow", "WaterfallFailedUnexpectedlyNoErrorReported", "DataflowException")]
		public static DataflowException WaterfallFailedUnexpectedlyNoErrorReported()
		{
			var exception = new DataflowException(PelneRexExceptions.Dataflow.WaterfallFailedUnexpectedlyNoErrorReported)
			{
				ExceptionCode = "Shared-Dataflow-C9497D0F",
				ResourceKey = "WaterfallFailedUnexpectedlyNoErrorReported",
				ResourceFileName = "Dataflow",
				ResourceGroupName = "Shared"
			};
			if (!PelneRexExceptions.Dataflow.Culture.IsInvariantUICulture())
			{
				exception.InvariantMessage = PelneRexExceptions.Dataflow.ResourceManager.GetString(
					"WaterfallFailedUnexpectedlyNoErrorReported", System.Globalization.CultureInfo.InvariantCulture);
			}
			return exception.AddMetadata<DataflowException>();
		}
	}
}
