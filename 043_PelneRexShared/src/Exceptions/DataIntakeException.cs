/*
 * Builds the data-intake errors as DataIntakeException instances. Each instance carries an error
 * code, the resource group, file and key that locate its text, and a message. The three
 * constructors assign a catch-all identity: key "DynamicMessage" and the zero code. Each named
 * factory then builds an instance from text in PelneRexExceptions.DataIntake, replaces that
 * identity in an object initializer, and adds an invariant-culture copy of the text when the
 * resource culture is not invariant. It returns whatever AddMetadata gives back. Each case repeats
 * its code, hex suffix and key in its attribute and its initializer, so those strings must be
 * edited together.
 */
using PelneRex.Shared.Exceptions.Globalization;
using System;

namespace PelneRex.Shared.Exceptions;

/// <summary>
/// ResourceFileName "DataIntake" and ResourceGroupName "Shared" are the same for every instance.
/// Only ExceptionCode, ResourceKey and, in the factories, InvariantMessage differ from case to
/// case.
/// </summary>
public class DataIntakeException : PelneRexException
{
    /// <summary>
    /// Sets the catch-all identity with no message text. An exception built here has the same code
    /// and key as one built by WithMessage, so the code alone cannot tell them apart.
    /// </summary>
    public DataIntakeException()
    {
        this.ResourceFileName = "DataIntake";
        this.ResourceGroupName = "Shared";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Shared-DataIntake-0000000";
    }

    /// <summary>
    /// Keeps the caller's text as it is. No resource is looked up, so this text is not localized by
    /// this class.
    /// </summary>
    public DataIntakeException(string message) : base(message)
    {
        this.ResourceFileName = "DataIntake";
        this.ResourceGroupName = "Shared";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Shared-DataIntake-0000000";
    }

    /// <summary>
    /// Same identity as the other constructors. inner is handed to the base constructor so the
    /// cause stays attached. FailedToSetTheFileOptionsToNewOptionsProvided depends on this
    /// overload.
    /// </summary>
    public DataIntakeException(string message, Exception inner) : base(message, inner)
    {
        this.ResourceFileName = "DataIntake";
        this.ResourceGroupName = "Shared";
        this.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Shared-DataIntake-0000000";
    }

    /// <summary>
    /// For text that has no resource entry. The instance keeps the "DynamicMessage" key and zero
    /// code from the constructor. InvariantMessage is never assigned, because the text is not
    /// looked up in any culture.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-0000000", "0000000", "Shared", "DataIntake", "WithMessage", "DataIntakeException")]
    public static DataIntakeException WithMessage(string message)
    {
        return new DataIntakeException(message)
            .AddMetadata();
    }

    /// <summary>
    /// Same as the one-argument overload, but keeps exception as the cause of the new instance.
    /// </summary>
    public static DataIntakeException WithMessage(string message, Exception exception)
    {
        return new DataIntakeException(message, exception)
            .AddMetadata();
    }

    /// <summary>
    /// The attribute arguments are, in order: the full code, its suffix, the group, the file, the
    /// method name and the type name. They must match the code and key assigned in the initializer
    /// below.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-449E5F72", "449E5F72", "Shared", "DataIntake", "DecompressionHasTimedOut", "DataIntakeException")]
    public static DataIntakeException DecompressionHasTimedOut()
    {
        // The initializer runs after the constructor, so it overwrites the "DynamicMessage" key
        // and zero code set there. Message comes from the resource property. InvariantMessage is
        // null when the resource Culture is invariant; otherwise it is the same entry read with
        // CultureInfo.InvariantCulture. The trailing ! only silences the nullable warning, so a
        // missing entry still yields null at run time.
        return new DataIntakeException(PelneRexExceptions.DataIntake.DecompressionHasTimedOut)
        {
            ExceptionCode = "Shared-DataIntake-449E5F72",
            ResourceKey = "DecompressionHasTimedOut",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataIntake.ResourceManager.GetString("DecompressionHasTimedOut", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    /// <summary>
    /// Takes no arguments, so Message and InvariantMessage are both the fixed
    /// "EmptyExcelFileDetected" text with nothing substituted.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-D67802BA", "D67802BA", "Shared", "DataIntake", "EmptyExcelFileDetected", "DataIntakeException")]
    public static DataIntakeException EmptyExcelFileDetected()
    {
        // Same steps as DecompressionHasTimedOut. AddMetadata is called on the finished instance,
        // after code D67802BA and its key are already in place.
        return new DataIntakeException(PelneRexExceptions.DataIntake.EmptyExcelFileDetected)
        {
            ExceptionCode = "Shared-DataIntake-D67802BA",
            ResourceKey = "EmptyExcelFileDetected",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataIntake.ResourceManager.GetString("EmptyExcelFileDetected", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    /// <summary>
    /// Same steps as EmptyExcelFileDetected, using the "EmptyXmlFileDetected" entry and code suffix
    /// D1D9137C.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-D1D9137C", "D1D9137C", "Shared", "DataIntake", "EmptyXmlFileDetected", "DataIntakeException")]
    public static DataIntakeException EmptyXmlFileDetected()
    {
        return new DataIntakeException(PelneRexExceptions.DataIntake.EmptyXmlFileDetected)
        {
            ExceptionCode = "Shared-DataIntake-D1D9137C",
            ResourceKey = "EmptyXmlFileDetected",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataIntake.ResourceManager.GetString("EmptyXmlFileDetected", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    /// <summary>
    /// arg0 is typed as object and is formatted, not checked. A null arg0 is rendered by
    /// string.Format as an empty string.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-31325CB6", "31325CB6", "Shared", "DataIntake", "FailedToRetrieveLatestDataProjectFileInstanceResultsForProjectID", "DataIntakeException")]
    public static DataIntakeException FailedToRetrieveLatestDataProjectFileInstanceResultsForProjectID(global::System.Object arg0)
    {
        // The same arg0 fills the {0} placeholder of two templates: the resource property's for
        // Message and the invariant entry's for InvariantMessage. For arg0 = 42, both texts
        // contain "42". No format provider is passed, so both calls format arg0 with the current
        // culture; only the template differs. If the invariant lookup returned null, string.Format
        // would throw ArgumentNullException here rather than leave InvariantMessage null.
        return new DataIntakeException(string.Format(PelneRexExceptions.DataIntake.FailedToRetrieveLatestDataProjectFileInstanceResultsForProjectID, arg0))
        {
            ExceptionCode = "Shared-DataIntake-31325CB6",
            ResourceKey = "FailedToRetrieveLatestDataProjectFileInstanceResultsForProjectID",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.DataIntake.ResourceManager.GetString("FailedToRetrieveLatestDataProjectFileInstanceResultsForProjectID", System.Globalization.CultureInfo.InvariantCulture)!, arg0)
        }.AddMetadata();
    }

    /// <summary>
    /// Same one-argument steps as the file-instance factory above. arg0 fills the placeholder of
    /// the "FailedToRetrieveLatestDataProjectLoadResultsForProjectID" entry, with code suffix
    /// 77C8664B.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-77C8664B", "77C8664B", "Shared", "DataIntake", "FailedToRetrieveLatestDataProjectLoadResultsForProjectID", "DataIntakeException")]
    public static DataIntakeException FailedToRetrieveLatestDataProjectLoadResultsForProjectID(global::System.Object arg0)
    {
        return new DataIntakeException(string.Format(PelneRexExceptions.DataIntake.FailedToRetrieveLatestDataProjectLoadResultsForProjectID, arg0))
        {
            ExceptionCode = "Shared-DataIntake-77C8664B",
            ResourceKey = "FailedToRetrieveLatestDataProjectLoadResultsForProjectID",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.DataIntake.ResourceManager.GetString("FailedToRetrieveLatestDataProjectLoadResultsForProjectID", System.Globalization.CultureInfo.InvariantCulture)!, arg0)
        }.AddMetadata();
    }

    /// <summary>
    /// The only named factory that takes a cause. exception is not formatted into the text; Message
    /// stays the fixed resource entry.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-7088F089", "7088F089", "Shared", "DataIntake", "FailedToSetTheFileOptionsToNewOptionsProvided", "DataIntakeException")]
    public static DataIntakeException FailedToSetTheFileOptionsToNewOptionsProvided(global::System.Exception exception)
    {
        // The cause has to be given to the constructor, not the initializer, because
        // InnerException on System.Exception has no setter.
        return new DataIntakeException(PelneRexExceptions.DataIntake.FailedToSetTheFileOptionsToNewOptionsProvided, exception)
        {
            ExceptionCode = "Shared-DataIntake-7088F089",
            ResourceKey = "FailedToSetTheFileOptionsToNewOptionsProvided",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataIntake.ResourceManager.GetString("FailedToSetTheFileOptionsToNewOptionsProvided", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    /// <summary>
    /// Takes no arguments. The resource text is the same every time it is raised, whatever caused
    /// the decompression to fail.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-84EC85AC", "84EC85AC", "Shared", "DataIntake", "FatalErrorOccurredDuringDecompressionIfPasswordProtectedCheckPasswordIsCorrect", "DataIntakeException")]
    public static DataIntakeException FatalErrorOccurredDuringDecompressionIfPasswordProtectedCheckPasswordIsCorrect()
    {
        return new DataIntakeException(PelneRexExceptions.DataIntake.FatalErrorOccurredDuringDecompressionIfPasswordProtectedCheckPasswordIsCorrect)
        {
            ExceptionCode = "Shared-DataIntake-84EC85AC",
            ResourceKey = "FatalErrorOccurredDuringDecompressionIfPasswordProtectedCheckPasswordIsCorrect",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataIntake.ResourceManager.GetString("FatalErrorOccurredDuringDecompressionIfPasswordProtectedCheckPasswordIsCorrect", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    /// <summary>
    /// arg0 is placed into the "FileNotFound" template, which gives Message and, unless the culture
    /// is invariant, InvariantMessage.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-A6C4A329", "A6C4A329", "Shared", "DataIntake", "FileNotFound", "DataIntakeException")]
    public static DataIntakeException FileNotFound(global::System.Object arg0)
    {
        // Both string.Format calls receive the same arg0. Only the template they format differs.
        return new DataIntakeException(string.Format(PelneRexExceptions.DataIntake.FileNotFound, arg0))
        {
            ExceptionCode = "Shared-DataIntake-A6C4A329",
            ResourceKey = "FileNotFound",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.DataIntake.ResourceManager.GetString("FileNotFound", System.Globalization.CultureInfo.InvariantCulture)!, arg0)
        }.AddMetadata();
    }

    /// <summary>
    /// Fixed text under code suffix B93107FA. Callers pass no schema details.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-B93107FA", "B93107FA", "Shared", "DataIntake", "InputSchemaIsNotAssigned", "DataIntakeException")]
    public static DataIntakeException InputSchemaIsNotAssigned()
    {
        return new DataIntakeException(PelneRexExceptions.DataIntake.InputSchemaIsNotAssigned)
        {
            ExceptionCode = "Shared-DataIntake-B93107FA",
            ResourceKey = "InputSchemaIsNotAssigned",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataIntake.ResourceManager.GetString("InputSchemaIsNotAssigned", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    /// <summary>
    /// Formats arg0 into the "LatestProjectFileInstanceIsNullForProjectID" template, with the same
    /// null and culture handling as FileNotFound.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-ADF09AC7", "ADF09AC7", "Shared", "DataIntake", "LatestProjectFileInstanceIsNullForProjectID", "DataIntakeException")]
    public static DataIntakeException LatestProjectFileInstanceIsNullForProjectID(global::System.Object arg0)
    {
        return new DataIntakeException(string.Format(PelneRexExceptions.DataIntake.LatestProjectFileInstanceIsNullForProjectID, arg0))
        {
            ExceptionCode = "Shared-DataIntake-ADF09AC7",
            ResourceKey = "LatestProjectFileInstanceIsNullForProjectID",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.DataIntake.ResourceManager.GetString("LatestProjectFileInstanceIsNullForProjectID", System.Globalization.CultureInfo.InvariantCulture)!, arg0)
        }.AddMetadata();
    }

    /// <summary>
    /// This factory and the three after it differ only in key and code. Each names its missing
    /// parameter in the method name, not through an argument.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-CE80C704", "CE80C704", "Shared", "DataIntake", "MissingDataSourceParameterInConnectionString", "DataIntakeException")]
    public static DataIntakeException MissingDataSourceParameterInConnectionString()
    {
        return new DataIntakeException(PelneRexExceptions.DataIntake.MissingDataSourceParameterInConnectionString)
        {
            ExceptionCode = "Shared-DataIntake-CE80C704",
            ResourceKey = "MissingDataSourceParameterInConnectionString",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataIntake.ResourceManager.GetString("MissingDataSourceParameterInConnectionString", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    /// <summary>
    /// Same steps, keyed to "MissingInitialCatalogParameterInConnectionString" with code suffix
    /// 350BB7D6.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-350BB7D6", "350BB7D6", "Shared", "DataIntake", "MissingInitialCatalogParameterInConnectionString", "DataIntakeException")]
    public static DataIntakeException MissingInitialCatalogParameterInConnectionString()
    {
        return new DataIntakeException(PelneRexExceptions.DataIntake.MissingInitialCatalogParameterInConnectionString)
        {
            ExceptionCode = "Shared-DataIntake-350BB7D6",
            ResourceKey = "MissingInitialCatalogParameterInConnectionString",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataIntake.ResourceManager.GetString("MissingInitialCatalogParameterInConnectionString", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    /// <summary>
    /// Same steps, keyed to "MissingPasswordParameterInConnectionString" with code suffix 8400CC04.
    /// No connection-string content is carried in the message.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-8400CC04", "8400CC04", "Shared", "DataIntake", "MissingPasswordParameterInConnectionString", "DataIntakeException")]
    public static DataIntakeException MissingPasswordParameterInConnectionString()
    {
        return new DataIntakeException(PelneRexExceptions.DataIntake.MissingPasswordParameterInConnectionString)
        {
            ExceptionCode = "Shared-DataIntake-8400CC04",
            ResourceKey = "MissingPasswordParameterInConnectionString",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataIntake.ResourceManager.GetString("MissingPasswordParameterInConnectionString", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    /// <summary>
    /// Same steps, keyed to "MissingUserIDParameterInConnectionString" with code suffix 4B308ED5.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-4B308ED5", "4B308ED5", "Shared", "DataIntake", "MissingUserIDParameterInConnectionString", "DataIntakeException")]
    public static DataIntakeException MissingUserIDParameterInConnectionString()
    {
        return new DataIntakeException(PelneRexExceptions.DataIntake.MissingUserIDParameterInConnectionString)
        {
            ExceptionCode = "Shared-DataIntake-4B308ED5",
            ResourceKey = "MissingUserIDParameterInConnectionString",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataIntake.ResourceManager.GetString("MissingUserIDParameterInConnectionString", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    /// <summary>
    /// Takes no arguments, so the rejected extension does not appear in the message.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-97661008", "97661008", "Shared", "DataIntake", "NotSupportedExtension", "DataIntakeException")]
    public static DataIntakeException NotSupportedExtension()
    {
        return new DataIntakeException(PelneRexExceptions.DataIntake.NotSupportedExtension)
        {
            ExceptionCode = "Shared-DataIntake-97661008",
            ResourceKey = "NotSupportedExtension",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataIntake.ResourceManager.GetString("NotSupportedExtension", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    /// <summary>
    /// Fixed text under code suffix 284CF5E9. The table name itself is not passed in.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-284CF5E9", "284CF5E9", "Shared", "DataIntake", "TableNameValidationFailed", "DataIntakeException")]
    public static DataIntakeException TableNameValidationFailed()
    {
        return new DataIntakeException(PelneRexExceptions.DataIntake.TableNameValidationFailed)
        {
            ExceptionCode = "Shared-DataIntake-284CF5E9",
            ResourceKey = "TableNameValidationFailed",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataIntake.ResourceManager.GetString("TableNameValidationFailed", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }

    /// <summary>
    /// arg0 fills the placeholder of the "ThisLoadStrategyIsNotCurrentlySupported" template. arg0
    /// is formatted through its ToString, so an enum value appears as its member name.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-457EF724", "457EF724", "Shared", "DataIntake", "ThisLoadStrategyIsNotCurrentlySupported", "DataIntakeException")]
    public static DataIntakeException ThisLoadStrategyIsNotCurrentlySupported(global::System.Object arg0)
    {
        return new DataIntakeException(string.Format(PelneRexExceptions.DataIntake.ThisLoadStrategyIsNotCurrentlySupported, arg0))
        {
            ExceptionCode = "Shared-DataIntake-457EF724",
            ResourceKey = "ThisLoadStrategyIsNotCurrentlySupported",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : string.Format(PelneRexExceptions.DataIntake.ResourceManager.GetString("ThisLoadStrategyIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture)!, arg0)
        }.AddMetadata();
    }

    /// <summary>
    /// Same parameterless steps as the other decompression cases, under code suffix 8D8322B6.
    /// </summary>
    [ExceptionDisplay("Shared-DataIntake-8D8322B6", "8D8322B6", "Shared", "DataIntake", "UnexpectedErrorHitDuringDecompression", "DataIntakeException")]
    public static DataIntakeException UnexpectedErrorHitDuringDecompression()
    {
        return new DataIntakeException(PelneRexExceptions.DataIntake.UnexpectedErrorHitDuringDecompression)
        {
            ExceptionCode = "Shared-DataIntake-8D8322B6",
            ResourceKey = "UnexpectedErrorHitDuringDecompression",
            ResourceFileName = "DataIntake",
            ResourceGroupName = "Shared",
            InvariantMessage = PelneRexExceptions.DataIntake.Culture.IsInvariantUICulture() ? null : PelneRexExceptions.DataIntake.ResourceManager.GetString("UnexpectedErrorHitDuringDecompression", System.Globalization.CultureInfo.InvariantCulture)!
        }.AddMetadata();
    }
}
