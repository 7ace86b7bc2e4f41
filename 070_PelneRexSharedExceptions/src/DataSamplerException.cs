/*
 * Builds DataSamplerException instances with messages drawn from the DataSampler resource class
 * and codes under Shared-DataSampler. The constructors stamp DynamicMessage defaults. The named
 * factories replace the key and code through object initializers, which run after the constructor
 * body. They also add an invariant-culture copy of the text when the resource culture is not
 * invariant, and finish with AddMetadata.
 */
using System;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// The resource and code fields are not declared here; every constructor and factory assigns
    /// four of them.
    /// </summary>
    public class DataSamplerException : PelneRexException
    {
        public DataSamplerException()
        {
            ResourceFileName = "DataSampler";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-DataSampler-0000000";
        }

        /// <summary>
        /// The named factories use this overload, then overwrite the DynamicMessage key and generic
        /// code set below.
        /// </summary>
        public DataSamplerException(string message)
            : base(message)
        {
            ResourceFileName = "DataSampler";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-DataSampler-0000000";
        }

        /// <summary>
        /// The two-argument WithMessage is the only member in this class that uses this overload to
        /// hand a cause to the base.
        /// </summary>
        public DataSamplerException(string message, Exception inner) 
            : base(message, inner)
        {
            ResourceFileName = "DataSampler";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-DataSampler-0000000";
        }

        /// <summary>
        /// The attribute records the generic code and the WithMessage name for the one-argument
        /// overload only.
        /// </summary>
        [ExceptionDisplay("Shared-DataSampler-0000000", "0000000", "Shared", "DataSampler", "WithMessage", "DataSamplerException")]
        public static DataSamplerException WithMessage(string message)
        {
            // Uses the caller's text directly, with no resource lookup and no InvariantMessage.
            return new DataSamplerException(message).AddMetadata<DataSamplerException>();
        }

        public static DataSamplerException WithMessage(string message, Exception exception)
        {
            return new DataSamplerException(message, exception).AddMetadata<DataSamplerException>();
        }

        ///<summary>
        ///Error code: Shared-DataSampler-27B23959
        ///</summary>
        [ExceptionDisplay("Shared-DataSampler-27B23959", "27B23959", "Shared", "DataSampler", "ErrorImportingData", "DataSamplerException")]
        public static DataSamplerException ErrorImportingData()
        {
            // The localized text is read first. The initializer below then replaces the
            // constructor's key and code with this entry's values.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataSampler.ErrorImportingData;
            var ex = new DataSamplerException(message)
            {
                ExceptionCode = "Shared-DataSampler-27B23959",
                ResourceKey = "ErrorImportingData",
                ResourceFileName = "DataSampler",
                ResourceGroupName = "Shared",
            };
            // InvariantMessage is fetched only when this check is false. Otherwise this method
            // leaves it unset.
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataSampler.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataSampler.ResourceManager.GetString("ErrorImportingData", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after the key, code and messages are set, and its result is
            // what the caller receives.
            return ex.AddMetadata<DataSamplerException>();
        }

        ///<summary>
        ///Error code: Shared-DataSampler-5DF80691
        ///</summary>
        [ExceptionDisplay("Shared-DataSampler-5DF80691", "5DF80691", "Shared", "DataSampler", "ErrorImportingDataBatch", "DataSamplerException")]
        public static DataSamplerException ErrorImportingDataBatch()
        {
            // Same steps as ErrorImportingData, with its own key and the 5DF80691 code.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataSampler.ErrorImportingDataBatch;
            var ex = new DataSamplerException(message)
            {
                ExceptionCode = "Shared-DataSampler-5DF80691",
                ResourceKey = "ErrorImportingDataBatch",
                ResourceFileName = "DataSampler",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataSampler.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataSampler.ResourceManager.GetString("ErrorImportingDataBatch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<DataSamplerException>();
        }

        ///<summary>
        ///Error code: Shared-DataSampler-63A328B3
        ///</summary>
        [ExceptionDisplay("Shared-DataSampler-63A328B3", "63A328B3", "Shared", "DataSampler", "FailedToImportKeysForAuxiliaryFilters", "DataSamplerException")]
        public static DataSamplerException FailedToImportKeysForAuxiliaryFilters()
        {
            // Parameterless, so the message is fixed resource text with no detail about which keys
            // failed.
            var message = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataSampler.FailedToImportKeysForAuxiliaryFilters;
            var ex = new DataSamplerException(message)
            {
                ExceptionCode = "Shared-DataSampler-63A328B3",
                ResourceKey = "FailedToImportKeysForAuxiliaryFilters",
                ResourceFileName = "DataSampler",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataSampler.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataSampler.ResourceManager.GetString("FailedToImportKeysForAuxiliaryFilters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<DataSamplerException>();
        }

        ///<summary>
        ///Error code: Shared-DataSampler-A5ABF03C
        ///</summary>
        [ExceptionDisplay("Shared-DataSampler-A5ABF03C", "A5ABF03C", "Shared", "DataSampler", "UnexpectedJoinKey", "DataSamplerException")]
        public static DataSamplerException UnexpectedJoinKey(object arg0)
        {
            // string.Format fills {0} with arg0 under the current culture. With arg0 = "k1" and a
            // text "key {0}", the message is "key k1"; a null arg0 inserts an empty string.
            var message = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataSampler.UnexpectedJoinKey, arg0);
            var ex = new DataSamplerException(message)
            {
                ExceptionCode = "Shared-DataSampler-A5ABF03C",
                ResourceKey = "UnexpectedJoinKey",
                ResourceFileName = "DataSampler",
                ResourceGroupName = "Shared",
            };
            if (!global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataSampler.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0. If GetString returns null,
                // string.Format throws ArgumentNullException.
                ex.InvariantMessage = string.Format(global::PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.DataSampler.ResourceManager.GetString("UnexpectedJoinKey", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<DataSamplerException>();
        }
    }
}
