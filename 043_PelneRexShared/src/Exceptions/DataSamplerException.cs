/*
 * Builds the data-sampler errors as DataSamplerException instances, with the same construction as
 * the data-intake errors. The constructors set file "DataSampler", group "Shared", key
 * "DynamicMessage" and the zero code. Each named factory reads its text from
 * PelneRexExceptions.DataSampler and overwrites the code and key in an object initializer. It adds
 * an invariant-culture copy unless the resource culture is invariant, then returns the result of
 * AddMetadata.
 */
using PelneRex.Shared.Exceptions.Globalization;
using System;

namespace PelneRex.Shared.Exceptions;

public class DataSamplerException : PelneRexException
{
    /// <summary>
    /// Assigns the catch-all identity without message text. The same code and key are reported by
    /// WithMessage.
    /// </summary>
    public DataSamplerException()
    {
        this.ResourceFileName = "DataSampler";
        this.ResourceGroupName = "Shared";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Shared-DataSampler-0000000";
    }

    public DataSamplerException(string message) : base(message)
    {
        this.ResourceFileName = "DataSampler";
        this.ResourceGroupName = "Shared";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Shared-DataSampler-0000000";
    }

    /// <summary>
    /// inner goes to the base constructor, because the cause cannot be attached after construction.
    /// </summary>
    public DataSamplerException(string message, Exception inner) : base(message, inner)
    {
        this.ResourceFileName = "DataSampler";
        this.ResourceGroupName = "Shared";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Shared-DataSampler-0000000";
    }

    /// <summary>
    /// Free text with no resource entry keeps the "DynamicMessage" key and zero code.
    /// InvariantMessage stays unset.
    /// </summary>
    [ExceptionDisplay("Shared-DataSampler-0000000", "0000000", "Shared", "DataSampler", "WithMessage", "DataSamplerException")]
    public static DataSamplerException WithMessage(string message)
    {
        return new DataSamplerException(message)
            .AddMetadata();
    }

    /// <summary>
    /// Same as the one-argument overload, with exception kept as the cause.
    /// </summary>
    public static DataSamplerException WithMessage(string message, Exception exception)
    {
        return new DataSamplerException(message, exception)
            .AddMetadata();
    }

    [ExceptionDisplay("Shared-DataSampler-27B23959", "27B23959", "Shared", "DataSampler", "ErrorImportingData", "DataSamplerException")]
    public static DataSamplerException ErrorImportingData()
    {
        // The initializer runs after the constructor and replaces its default code and key.
        // InvariantMessage is null when the resource Culture is invariant; otherwise it is the
        // entry read with CultureInfo.InvariantCulture.
        return new DataSamplerException(PelneRexExceptions.DataSampler.ErrorImportingData)
        {
            ExceptionCode = "Shared-DataSampler-27B23959",
            ResourceKey = "ErrorImportingData",
            ResourceFileName = "DataSampler",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataSampler.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataSampler.ResourceManager.GetString("ErrorImportingData", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    [ExceptionDisplay("Shared-DataSampler-5DF80691", "5DF80691", "Shared", "DataSampler", "ErrorImportingDataBatch", "DataSamplerException")]
    public static DataSamplerException ErrorImportingDataBatch()
    {
        // Same steps as ErrorImportingData, using the "ErrorImportingDataBatch" entry and code
        // suffix 5DF80691. No batch details are included.
        return new DataSamplerException(PelneRexExceptions.DataSampler.ErrorImportingDataBatch)
        {
            ExceptionCode = "Shared-DataSampler-5DF80691",
            ResourceKey = "ErrorImportingDataBatch",
            ResourceFileName = "DataSampler",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataSampler.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataSampler.ResourceManager.GetString("ErrorImportingDataBatch", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    [ExceptionDisplay("Shared-DataSampler-63A328B3", "63A328B3", "Shared", "DataSampler", "FailedToImportKeysForAuxiliaryFilters", "DataSamplerException")]
    public static DataSamplerException FailedToImportKeysForAuxiliaryFilters()
    {
        // Fixed text under code suffix 63A328B3. The keys that failed are not passed in.
        return new DataSamplerException(PelneRexExceptions.DataSampler.FailedToImportKeysForAuxiliaryFilters)
        {
            ExceptionCode = "Shared-DataSampler-63A328B3",
            ResourceKey = "FailedToImportKeysForAuxiliaryFilters",
            ResourceFileName = "DataSampler",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataSampler.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataSampler.ResourceManager.GetString("FailedToImportKeysForAuxiliaryFilters", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    /// <summary>
    /// arg0 is formatted, not checked. A null arg0 becomes an empty string in both messages.
    /// </summary>
    [ExceptionDisplay("Shared-DataSampler-A5ABF03C", "A5ABF03C", "Shared", "DataSampler", "UnexpectedJoinKey", "DataSamplerException")]
    public static DataSamplerException UnexpectedJoinKey(global::System.Object arg0)
    {
        // For arg0 = "Id", the {0} placeholder of each template becomes "Id". If the invariant
        // lookup returned null, this string.Format call would throw ArgumentNullException.
        return new DataSamplerException(string.Format(PelneRexExceptions.DataSampler.UnexpectedJoinKey, arg0))
        {
            ExceptionCode = "Shared-DataSampler-A5ABF03C",
            ResourceKey = "UnexpectedJoinKey",
            ResourceFileName = "DataSampler",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataSampler.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.DataSampler.ResourceManager.GetString("UnexpectedJoinKey", System.Globalization.CultureInfo.InvariantCulture)!, arg0)
        }.AddMetadata();
    }
}
