/*
 * Defines one exception type and a set of static factories, each of which builds an instance with
 * a fixed exception code and a resource key. Each instance also gets a resource file name and
 * group name, plus a message read from the PelneRexExceptions.PluginShared resource class. A
 * factory first formats the localized text with its arguments, if it has any. When that resource
 * class's culture is not the invariant UI culture, it also stores the invariant-culture text in
 * InvariantMessage. Every factory returns whatever AddMetadata gives back for the new instance, so
 * callers throw a factory's return value. The three constructors only apply the generic
 * DynamicMessage defaults that WithMessage relies on.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// Adds a resource location (file, group, key) and an ExceptionCode to PelneRexException. Named
/// factories replace all four values, while plain construction leaves the DynamicMessage key and
/// the 0000000 code in place.
/// </summary>
public class PluginSharedPelneRexException : PelneRex.Shared.Exceptions.PelneRexException
{
    /// <summary>
    /// The fields are assigned after the base constructor has run, so these values win over
    /// anything the base may set for the same properties.
    /// </summary>
    public PluginSharedPelneRexException() : base()
    {
        // The same four assignments are repeated in all three constructors. A change to the
        // defaults has to be made in each one and kept in step with the attribute on WithMessage,
        // which names the same code.
        base.ResourceFileName = "PluginShared";
        base.ResourceGroupName = "Plugins";
        base.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Plugins-PluginShared-0000000";
    }

    /// <summary>
    /// The message passes to the base unchanged; no resource lookup or formatting happens here,
    /// even though ResourceKey ends up as DynamicMessage.
    /// </summary>
    public PluginSharedPelneRexException(string message) : base(message)
    {
        base.ResourceFileName = "PluginShared";
        base.ResourceGroupName = "Plugins";
        base.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Plugins-PluginShared-0000000";
    }

    /// <summary>
    /// The base constructor receives inner, so the wrapped exception stays reachable from the new
    /// one.
    /// </summary>
    public PluginSharedPelneRexException(string message, Exception inner) : base(message, inner)
    {
        base.ResourceFileName = "PluginShared";
        base.ResourceGroupName = "Plugins";
        base.ResourceKey = "DynamicMessage";
        this.ExceptionCode = "Plugins-PluginShared-0000000";
    }

    /// <summary>
    /// The first attribute string equals the code the method assigns, and the second is the
    /// trailing part of that code. The third and fourth are the group and file, and the fifth is
    /// the method name. Nothing checks that these match the body, so they must be edited together.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-0000000", "0000000", "Plugins", "PluginShared", "WithMessage", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException WithMessage(string message)
    {
        // Unlike the named factories, this one sets no InvariantMessage. The caller's text is used
        // as given and is never passed to string.Format, so braces in it are kept literally.
        return new PluginSharedPelneRexException(message).AddMetadata();
    }

    /// <summary>
    /// This overload has no ExceptionDisplay attribute, unlike the single-argument one above.
    /// </summary>
    [SuppressMessage("Code Quality", "IDE0060:Remove unused parameter", Justification = "This is from the generated code.")]
    public static PluginSharedPelneRexException WithMessage(string message, Exception exception)
    {
        // Same as the one-argument WithMessage, except that the exception passed in becomes the
        // inner exception of the new one.
        return new PluginSharedPelneRexException(message, exception).AddMetadata();
    }

    /// <summary>
    /// Each named factory from here on follows one template: build, optionally add the invariant
    /// text, then return through AddMetadata.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-C55D1914", "C55D1914", "Plugins", "PluginShared", "BufferSizeTooSmall", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException BufferSizeTooSmall()
    {
        // The object initializer runs after the constructor body, so these four values overwrite
        // the DynamicMessage defaults the constructor just set. Only the resource key and code
        // differ from the defaults in practice.
        var result = new PluginSharedPelneRexException(PelneRexExceptions.PluginShared.BufferSizeTooSmall)
        {
            ExceptionCode = "Plugins-PluginShared-C55D1914",
            ResourceKey = "BufferSizeTooSmall",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        // If the culture is invariant, the message above already holds invariant text, so
        // InvariantMessage is left unassigned rather than filled with a second copy.
        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            // This looks the key up again with CultureInfo.InvariantCulture, so the text comes
            // from the neutral resources whatever culture the resource class is set to.
            result.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("BufferSizeTooSmall", System.Globalization.CultureInfo.InvariantCulture);
        }

        // Callers receive the value AddMetadata returns, not the local result, so that return
        // value is what should be thrown.
        return result.AddMetadata();
    }

    /// <summary>
    /// This factory takes no arguments, so the resource text is used exactly as stored, with no
    /// placeholder substitution.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-FF3BE3D7", "FF3BE3D7", "Plugins", "PluginShared", "CampaignListNameUsedToSendListrakEmailCampaign", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException CampaignListNameUsedToSendListrakEmailCampaign()
    {
        // The resource property is read under the resource class's current culture, which becomes
        // Message.
        var result = new PluginSharedPelneRexException(PelneRexExceptions.PluginShared.CampaignListNameUsedToSendListrakEmailCampaign)
        {
            ExceptionCode = "Plugins-PluginShared-FF3BE3D7",
            ResourceKey = "CampaignListNameUsedToSendListrakEmailCampaign",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        // This condition reads the Culture of the resource class, not the thread's culture, so
        // both can differ and still produce two messages.
        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("CampaignListNameUsedToSendListrakEmailCampaign", System.Globalization.CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// The first of the factories that take arguments: the values are substituted into numbered
    /// placeholders of the resource template.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-56901F1B", "56901F1B", "Plugins", "PluginShared", "CannotAccessDisposedObject", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException CannotAccessDisposedObject(object arg0)
    {
        // The resource template is used as a format string with one argument, and arg0 replaces
        // every {0}. A null arg0 formats as an empty string, and a template that refers to {1} or
        // higher throws FormatException here.
        var result = new PluginSharedPelneRexException(string.Format(PelneRexExceptions.PluginShared.CannotAccessDisposedObject, arg0))
        {
            ExceptionCode = "Plugins-PluginShared-56901F1B",
            ResourceKey = "CannotAccessDisposedObject",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            // The invariant message reuses the same arg0 with the invariant template.
            // string.Format without a provider still formats arg0 under the thread's current
            // culture, so a number in arg0 may look the same in both messages. If GetString
            // returns null for the key, string.Format throws ArgumentNullException.
            result.InvariantMessage = string.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("CannotAccessDisposedObject", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// Takes one value to insert into the template.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-9553ADC9", "9553ADC9", "Plugins", "PluginShared", "CannotReadRecordAtIndex", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException CannotReadRecordAtIndex(object arg0)
    {
        var result = new PluginSharedPelneRexException(string.Format(PelneRexExceptions.PluginShared.CannotReadRecordAtIndex, arg0))
        {
            ExceptionCode = "Plugins-PluginShared-9553ADC9",
            ResourceKey = "CannotReadRecordAtIndex",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            // Same pattern as in CannotAccessDisposedObject: the same argument is formatted into
            // the invariant template.
            result.InvariantMessage = string.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("CannotReadRecordAtIndex", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// No-argument factory; its only inputs are its fixed key and code.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-17B940AC", "17B940AC", "Plugins", "PluginShared", "EnumerationVersionCheckFailed", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException EnumerationVersionCheckFailed()
    {
        var result = new PluginSharedPelneRexException(PelneRexExceptions.PluginShared.EnumerationVersionCheckFailed)
        {
            ExceptionCode = "Plugins-PluginShared-17B940AC",
            ResourceKey = "EnumerationVersionCheckFailed",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("EnumerationVersionCheckFailed", System.Globalization.CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// The three arguments fill {0}, {1} and {2} in that order. Callers must pass them in the order
    /// the template expects, because the parameter names carry no meaning.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-EC5AFE07", "EC5AFE07", "Plugins", "PluginShared", "FailedToSetEncodingOriginalEncodingStringOriginalExceptionMessage", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException FailedToSetEncodingOriginalEncodingStringOriginalExceptionMessage(object arg0, object arg1, object arg2)
    {
        // With three arguments, a template index of 3 or more throws FormatException. Fewer
        // placeholders simply leave the extra arguments unused.
        var result = new PluginSharedPelneRexException(string.Format(PelneRexExceptions.PluginShared.FailedToSetEncodingOriginalEncodingStringOriginalExceptionMessage, arg0, arg1, arg2))
        {
            ExceptionCode = "Plugins-PluginShared-EC5AFE07",
            ResourceKey = "FailedToSetEncodingOriginalEncodingStringOriginalExceptionMessage",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            // The same three values go into the invariant template in the same order, so both
            // messages describe the same failure.
            result.InvariantMessage = string.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("FailedToSetEncodingOriginalEncodingStringOriginalExceptionMessage", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// No-argument factory.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-9438C09E", "9438C09E", "Plugins", "PluginShared", "FastHashIsFullAndCanTAddMoreKeys", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException FastHashIsFullAndCanTAddMoreKeys()
    {
        var result = new PluginSharedPelneRexException(PelneRexExceptions.PluginShared.FastHashIsFullAndCanTAddMoreKeys)
        {
            ExceptionCode = "Plugins-PluginShared-9438C09E",
            ResourceKey = "FastHashIsFullAndCanTAddMoreKeys",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("FastHashIsFullAndCanTAddMoreKeys", System.Globalization.CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// One-argument factory.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-63A4595C", "63A4595C", "Plugins", "PluginShared", "FieldHeaderNotFound", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException FieldHeaderNotFound(object arg0)
    {
        var result = new PluginSharedPelneRexException(string.Format(PelneRexExceptions.PluginShared.FieldHeaderNotFound, arg0))
        {
            ExceptionCode = "Plugins-PluginShared-63A4595C",
            ResourceKey = "FieldHeaderNotFound",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = string.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("FieldHeaderNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// One-argument factory.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-A66E9840", "A66E9840", "Plugins", "PluginShared", "FieldIndexOutOfRange", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException FieldIndexOutOfRange(object arg0)
    {
        var result = new PluginSharedPelneRexException(string.Format(PelneRexExceptions.PluginShared.FieldIndexOutOfRange, arg0))
        {
            ExceptionCode = "Plugins-PluginShared-A66E9840",
            ResourceKey = "FieldIndexOutOfRange",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            // The invariant text is built from the same arg0 as the localized message.
            result.InvariantMessage = string.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("FieldIndexOutOfRange", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// This is the widest factory: four values fill {0} through {3} in parameter order.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-75F7BE7E", "75F7BE7E", "Plugins", "PluginShared", "MalformedCsvException", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException MalformedCsvException(object arg0, object arg1, object arg2, object arg3)
    {
        // For example, if the template were "{0} {1} {2} {3}" and the arguments were 1, 2, 3 and
        // 4, Message would be "1 2 3 4". A template index of 4 or more throws FormatException.
        var result = new PluginSharedPelneRexException(string.Format(PelneRexExceptions.PluginShared.MalformedCsvException, arg0, arg1, arg2, arg3))
        {
            ExceptionCode = "Plugins-PluginShared-75F7BE7E",
            ResourceKey = "MalformedCsvException",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            // The same four arguments are passed again in the same order for the invariant
            // template.
            result.InvariantMessage = string.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("MalformedCsvException", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2, arg3);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// One-argument factory.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-8CED3887", "8CED3887", "Plugins", "PluginShared", "MissingFieldActionNotSupported", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException MissingFieldActionNotSupported(object arg0)
    {
        var result = new PluginSharedPelneRexException(string.Format(PelneRexExceptions.PluginShared.MissingFieldActionNotSupported, arg0))
        {
            ExceptionCode = "Plugins-PluginShared-8CED3887",
            ResourceKey = "MissingFieldActionNotSupported",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = string.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("MissingFieldActionNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// No-argument factory.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-DE89B585", "DE89B585", "Plugins", "PluginShared", "NoCurrentRecord", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException NoCurrentRecord()
    {
        var result = new PluginSharedPelneRexException(PelneRexExceptions.PluginShared.NoCurrentRecord)
        {
            ExceptionCode = "Plugins-PluginShared-DE89B585",
            ResourceKey = "NoCurrentRecord",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("NoCurrentRecord", System.Globalization.CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// No-argument factory.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-135DF7B1", "135DF7B1", "Plugins", "PluginShared", "NoHeaders", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException NoHeaders()
    {
        var result = new PluginSharedPelneRexException(PelneRexExceptions.PluginShared.NoHeaders)
        {
            ExceptionCode = "Plugins-PluginShared-135DF7B1",
            ResourceKey = "NoHeaders",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("NoHeaders", System.Globalization.CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// No-argument factory.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-999F1A1D", "999F1A1D", "Plugins", "PluginShared", "NotEnoughSpaceInArray", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException NotEnoughSpaceInArray()
    {
        var result = new PluginSharedPelneRexException(PelneRexExceptions.PluginShared.NotEnoughSpaceInArray)
        {
            ExceptionCode = "Plugins-PluginShared-999F1A1D",
            ResourceKey = "NotEnoughSpaceInArray",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("NotEnoughSpaceInArray", System.Globalization.CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// No-argument factory.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-AF1D4632", "AF1D4632", "Plugins", "PluginShared", "NumberOfBytesReadIsLessThanExpectedNumberOfBytesInAFile", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException NumberOfBytesReadIsLessThanExpectedNumberOfBytesInAFile()
    {
        var result = new PluginSharedPelneRexException(PelneRexExceptions.PluginShared.NumberOfBytesReadIsLessThanExpectedNumberOfBytesInAFile)
        {
            ExceptionCode = "Plugins-PluginShared-AF1D4632",
            ResourceKey = "NumberOfBytesReadIsLessThanExpectedNumberOfBytesInAFile",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("NumberOfBytesReadIsLessThanExpectedNumberOfBytesInAFile", System.Globalization.CultureInfo.InvariantCulture);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// The exception comes before arg0 here, the reverse of WithMessage(message, exception).
    /// Swapping them at a call site would still compile, because arg0 is typed object.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-4AA83A3F", "4AA83A3F", "Plugins", "PluginShared", "ParseErrorActionInvalidInsideParseErrorEvent", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException ParseErrorActionInvalidInsideParseErrorEvent(System.Exception exception, object arg0)
    {
        // The caught exception becomes the inner exception through the two-argument constructor.
        // Only arg0 is formatted into the text; the exception's own message is not copied into it.
        var result = new PluginSharedPelneRexException(string.Format(PelneRexExceptions.PluginShared.ParseErrorActionInvalidInsideParseErrorEvent, arg0), exception)
        {
            ExceptionCode = "Plugins-PluginShared-4AA83A3F",
            ResourceKey = "ParseErrorActionInvalidInsideParseErrorEvent",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            // The inner exception is not repeated in the invariant text; only arg0 is substituted.
            result.InvariantMessage = string.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("ParseErrorActionInvalidInsideParseErrorEvent", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// Same shape as the factory above: the inner exception first, then one format argument.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-1AF888C6", "1AF888C6", "Plugins", "PluginShared", "ParseErrorActionNotSupported", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException ParseErrorActionNotSupported(System.Exception exception, object arg0)
    {
        // As in the factory above, the exception is wrapped as inner and arg0 fills {0}.
        var result = new PluginSharedPelneRexException(string.Format(PelneRexExceptions.PluginShared.ParseErrorActionNotSupported, arg0), exception)
        {
            ExceptionCode = "Plugins-PluginShared-1AF888C6",
            ResourceKey = "ParseErrorActionNotSupported",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = string.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("ParseErrorActionNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return result.AddMetadata();
    }

    /// <summary>
    /// The last factory takes no arguments.
    /// </summary>
    [PelneRex.Shared.ExceptionDisplay("Plugins-PluginShared-D458AEFB", "D458AEFB", "Plugins", "PluginShared", "ReaderClosed", "PluginSharedPelneRexException")]
    public static PluginSharedPelneRexException ReaderClosed()
    {
        // The initializer overwrites the constructor defaults in the same way as every factory
        // above.
        var result = new PluginSharedPelneRexException(PelneRexExceptions.PluginShared.ReaderClosed)
        {
            ExceptionCode = "Plugins-PluginShared-D458AEFB",
            ResourceKey = "ReaderClosed",
            ResourceFileName = "PluginShared",
            ResourceGroupName = "Plugins"
        };

        if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
        {
            result.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("ReaderClosed", System.Globalization.CultureInfo.InvariantCulture);
        }

        // As in every factory, the AddMetadata result is returned, and it is that value that
        // callers throw.
        return result.AddMetadata();
    }
}
