/*
 * Builds the exceptions raised for outbound delivery failures. Each one carries a localized
 * message, an exception code and the resource coordinates that name where the message text comes
 * from. Three constructors set a generic DynamicMessage code. Each named static factory then
 * replaces those four values with its own through an object initializer, reads its message from
 * the PelneRexExceptions.OutboundDelivery resource class, and may also store a copy read with the
 * invariant culture. It passes the finished instance through AddMetadata and returns the result.
 * Calling a constructor directly gives only the generic code; a specific code comes from calling
 * the matching factory.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// The four resource properties describe one message. ResourceGroupName and ResourceFileName
    /// are joined with a suffix to form ExceptionCode, and ResourceKey names the entry. For
    /// example, group Plugins, file OutboundDelivery and suffix B8018527 give the code
    /// Plugins-OutboundDelivery-B8018527.
    /// </summary>
    public class OutboundDeliveryPelneRexException : PelneRexException
    {
        /// <summary>
        /// The base gets no message here. The four properties point at the DynamicMessage key with
        /// the generic code ending in 0000000, the same values the other two constructors assign.
        /// </summary>
        public OutboundDeliveryPelneRexException()
        {
            // These four assignments are repeated word for word in all three constructors.
            // Changing the default in only one of them would make the generic code depend on which
            // constructor built the instance.
            this.ResourceFileName = "OutboundDelivery";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OutboundDelivery-0000000";
        }

        /// <summary>
        /// WithMessage uses this constructor, and so does every factory that has no inner
        /// exception. In C# an object initializer runs after the constructor body, so a factory's
        /// own code and key overwrite the defaults set here before the instance leaves the factory.
        /// </summary>
        public OutboundDeliveryPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "OutboundDelivery";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OutboundDelivery-0000000";
        }

        /// <summary>
        /// inner becomes InnerException, so the caught failure and its stack trace stay reachable
        /// from the wrapper. System.Exception accepts a null inner and then leaves InnerException
        /// null. Every factory with an Exception parameter comes through here.
        /// </summary>
        public OutboundDeliveryPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "OutboundDelivery";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-OutboundDelivery-0000000";
        }

        /// <summary>
        /// This is the free-text path. The caller's message is used as given: there is no resource
        /// lookup, no InvariantMessage is set, and the instance keeps the generic code from the
        /// constructor. The attribute's first argument repeats that code.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-0000000", "0000000", "Plugins", "OutboundDelivery", "WithMessage", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException WithMessage(string message)
        {
            // AddMetadata is the last call, and its result is what the caller receives. The
            // method's return type means that result must convert to
            // OutboundDeliveryPelneRexException.
            return new OutboundDeliveryPelneRexException(message)
                .AddMetadata();
        }

        /// <summary>
        /// Same as the one-argument overload, except the given exception is kept as InnerException.
        /// It has no ExceptionDisplay attribute of its own and ends with the same generic code.
        /// </summary>
        public static OutboundDeliveryPelneRexException WithMessage(string message, Exception exception)
        {
            return new OutboundDeliveryPelneRexException(message, exception)
                .AddMetadata();
        }

        /// <summary>
        /// The attribute arguments repeat, in order, the full code, its suffix, the group, the
        /// file, the key and the class name. The fifth argument, the ResourceKey literal, the
        /// GetString literal and the method name are the same text. Renaming the entry means
        /// editing all of them together.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-B8018527", "B8018527", "Plugins", "OutboundDelivery", "ClientIdNotFound", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException ClientIdNotFound()
        {
            // Of the four values assigned here, only ExceptionCode and ResourceKey differ from
            // what the constructor set. ResourceFileName and ResourceGroupName are assigned the
            // same text again.
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.ClientIdNotFound)
            {
                ExceptionCode = "Plugins-OutboundDelivery-B8018527",
                ResourceKey = "ClientIdNotFound",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            // The display message above was resolved with Culture, which is null until someone
            // sets it, and a null culture makes ResourceManager fall back to the thread's
            // CurrentUICulture. The InvariantMessage lookup below passes the invariant culture, so
            // it reads the neutral text whatever Culture is. The extra lookup and the
            // InvariantMessage assignment only run when the IsInvariantUICulture test on Culture
            // is false.
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("ClientIdNotFound", System.Globalization.CultureInfo.InvariantCulture);
            // By this point the instance holds its final code, its key and any InvariantMessage.
            // If AddMetadata were called before the initializer or the invariant lookup, it would
            // see the constructor's DynamicMessage values instead.
            return __exception.AddMetadata();
        }

        /// <summary>
        /// This factory has one placeholder. arg0 is typed object, so any value can be passed in
        /// and string.Format turns it into text. A null arg0 is formatted as an empty string, not
        /// rejected.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-E2E794F3", "E2E794F3", "Plugins", "OutboundDelivery", "ExternalContentConnectorWithIdNotFound", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException ExternalContentConnectorWithIdNotFound(object arg0)
        {
            // The text is formatted before construction, so Message already holds the finished
            // sentence. For example, if the resource text contains {0} and arg0 is 42, then 42
            // appears in that spot.
            var __exception = new OutboundDeliveryPelneRexException(string.Format(PelneRexExceptions.OutboundDelivery.ExternalContentConnectorWithIdNotFound, arg0))
            {
                ExceptionCode = "Plugins-OutboundDelivery-E2E794F3",
                ResourceKey = "ExternalContentConnectorWithIdNotFound",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is formatted with the same arg0 as the display text, so both
            // messages name the same value. Neither call to string.Format is given a format
            // provider, so arg0 itself is rendered with the thread's current culture in both. If
            // GetString finds no invariant entry for the key it returns null, and string.Format
            // then throws ArgumentNullException inside this factory.
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = string.Format(PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("ExternalContentConnectorWithIdNotFound", System.Globalization.CultureInfo.InvariantCulture),arg0);
            // The return is reached only if both formatting steps succeeded. A format error in
            // either one propagates out of the factory instead of producing an exception object.
            return __exception.AddMetadata();
        }

        /// <summary>
        /// This factory wraps a caught failure. The resource text has no placeholders, so Message
        /// is the same fixed sentence whatever went wrong, and details of the cause can only be
        /// read from InnerException.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-B6B7F0E2", "B6B7F0E2", "Plugins", "OutboundDelivery", "FailedToBuildPrimaryContentForTemplate", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToBuildPrimaryContentForTemplate(Exception exception)
        {
            // The wrapped exception has no effect on ExceptionCode. Every failure passed in here
            // reports the code ending in B6B7F0E2, whatever type the cause is.
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToBuildPrimaryContentForTemplate, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-B6B7F0E2",
                ResourceKey = "FailedToBuildPrimaryContentForTemplate",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            // The invariant lookup uses only the key. The inner exception is attached once,
            // through the constructor, and is not part of either message text.
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToBuildPrimaryContentForTemplate", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Like the other wrapping factories, this one puts a fixed resource sentence in Message
        /// and the cause in InnerException. Two calls with different causes give instances with
        /// identical Message and ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-8EA8F8BB", "8EA8F8BB", "Plugins", "OutboundDelivery", "FailedToCalculateMailMergeContentHashcode", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToCalculateMailMergeContentHashcode(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToCalculateMailMergeContentHashcode, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-8EA8F8BB",
                ResourceKey = "FailedToCalculateMailMergeContentHashcode",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            // Culture is read again on every call. Changing it between two calls therefore changes
            // whether the next instance gets an InvariantMessage, while earlier instances keep
            // what they were given.
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToCalculateMailMergeContentHashcode", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// A wrapping factory with a fixed message. Callers pass the caught exception directly; the
        /// factory neither inspects nor changes it.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-13A5A516", "13A5A516", "Plugins", "OutboundDelivery", "FailedToCombineRowAndAssetData", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToCombineRowAndAssetData(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToCombineRowAndAssetData, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-13A5A516",
                ResourceKey = "FailedToCombineRowAndAssetData",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            // This class sets InvariantMessage only inside these guarded branches. When the test
            // is false, the property keeps whatever value the base type gives it.
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToCombineRowAndAssetData", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// The message text comes from the resource property of the same name. That property is
        /// read with the resource class's Culture, not with the invariant culture used for the
        /// lookup below.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-5D1D5606", "5D1D5606", "Plugins", "OutboundDelivery", "FailedToConvertRowToAMailMergeSRowFormat", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToConvertRowToAMailMergeSRowFormat(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToConvertRowToAMailMergeSRowFormat, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-5D1D5606",
                ResourceKey = "FailedToConvertRowToAMailMergeSRowFormat",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            // The GetString literal has to equal the ResourceKey set above. For a key it does not
            // know, GetString returns null, and here the null would be stored as InvariantMessage
            // without any error, because no string.Format call follows.
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToConvertRowToAMailMergeSRowFormat", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Same wrapping pattern as the other factories that take an Exception. Only the code, the
        /// key and the resource property differ, so copying this block for a new entry means
        /// changing all of them together.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-7AD3E590", "7AD3E590", "Plugins", "OutboundDelivery", "FailedToCreateANewChannelOutboundDeliveryChannelObject", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToCreateANewChannelOutboundDeliveryChannelObject(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToCreateANewChannelOutboundDeliveryChannelObject, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-7AD3E590",
                ResourceKey = "FailedToCreateANewChannelOutboundDeliveryChannelObject",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToCreateANewChannelOutboundDeliveryChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            // The instance is returned, not thrown, here. The stack trace is recorded at the
            // caller's throw statement, so this factory does not appear at its top.
            return __exception.AddMetadata();
        }

        /// <summary>
        /// If exception is null, the instance is still built and simply has no InnerException.
        /// Message and code are unaffected.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-516202C9", "516202C9", "Plugins", "OutboundDelivery", "FailedToCreateTemplateContent", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToCreateTemplateContent(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToCreateTemplateContent, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-516202C9",
                ResourceKey = "FailedToCreateTemplateContent",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            // This guard and lookup are identical in every factory apart from the key literal.
            // Only that literal ties this branch to this entry.
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToCreateTemplateContent", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        [ExceptionDisplay("Plugins-OutboundDelivery-CD07861B", "CD07861B", "Plugins", "OutboundDelivery", "FailedToGetTheRowContentAssets", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToGetTheRowContentAssets(Exception exception)
        {
            // Message is fixed for this factory. When this code turns up in a log, InnerException
            // is the only part that tells one occurrence from another.
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToGetTheRowContentAssets, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-CD07861B",
                ResourceKey = "FailedToGetTheRowContentAssets",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToGetTheRowContentAssets", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// A long key name appears verbatim in four places: the attribute, the resource property,
        /// ResourceKey and the GetString literal. A mismatch in the GetString literal shows up only
        /// as a null InvariantMessage, and only when the culture test is false.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-A3F484D5", "A3F484D5", "Plugins", "OutboundDelivery", "FailedToInitializeTheFTPLocationsWhenLoadingTheOutboundDeliveryChannelAdminPage", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToInitializeTheFTPLocationsWhenLoadingTheOutboundDeliveryChannelAdminPage(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToInitializeTheFTPLocationsWhenLoadingTheOutboundDeliveryChannelAdminPage, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-A3F484D5",
                ResourceKey = "FailedToInitializeTheFTPLocationsWhenLoadingTheOutboundDeliveryChannelAdminPage",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToInitializeTheFTPLocationsWhenLoadingTheOutboundDeliveryChannelAdminPage", System.Globalization.CultureInfo.InvariantCulture);
            // As elsewhere, AddMetadata receives the instance only after the optional invariant
            // message has been set.
            return __exception.AddMetadata();
        }

        /// <summary>
        /// This is the variant with no arguments. It has no inner exception and uses a different
        /// code and key from FailedToLoadRootFoldersException below, so a caller without a caught
        /// exception gets the code ending in FA8F9989 rather than F34A3E78.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-FA8F9989", "FA8F9989", "Plugins", "OutboundDelivery", "FailedToLoadRootFolders", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToLoadRootFolders()
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToLoadRootFolders)
            {
                ExceptionCode = "Plugins-OutboundDelivery-FA8F9989",
                ResourceKey = "FailedToLoadRootFolders",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToLoadRootFolders", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// This one takes the caught exception and reports the code ending in F34A3E78. Its key is
        /// separate from FailedToLoadRootFolders, so the two resource texts are looked up
        /// independently.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-F34A3E78", "F34A3E78", "Plugins", "OutboundDelivery", "FailedToLoadRootFoldersException", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToLoadRootFoldersException(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToLoadRootFoldersException, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-F34A3E78",
                ResourceKey = "FailedToLoadRootFoldersException",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToLoadRootFoldersException", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// A wrapping factory with a fixed resource sentence and the cause kept as InnerException.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-7959E901", "7959E901", "Plugins", "OutboundDelivery", "FailedToParseAssetContentOnAGivenRow", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToParseAssetContentOnAGivenRow(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToParseAssetContentOnAGivenRow, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-7959E901",
                ResourceKey = "FailedToParseAssetContentOnAGivenRow",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            // The invariant lookup reads the same key under the invariant culture. If the resource
            // set has no culture-specific text for Culture, both lookups can return the same
            // sentence.
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToParseAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Same wrapping pattern as FailedToParseAssetContentOnAGivenRow above, but with its own
        /// code and key. The two stay separate when the returned exceptions are matched by
        /// ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-F202EF20", "F202EF20", "Plugins", "OutboundDelivery", "FailedToReConstructAssetContentOnAGivenRow", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToReConstructAssetContentOnAGivenRow(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToReConstructAssetContentOnAGivenRow, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-F202EF20",
                ResourceKey = "FailedToReConstructAssetContentOnAGivenRow",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToReConstructAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// A wrapping factory. The exception argument goes only to the constructor; nothing else in
        /// the method reads it.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-9D4ED402", "9D4ED402", "Plugins", "OutboundDelivery", "FailedToRemoveSelectedAttributes", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToRemoveSelectedAttributes(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToRemoveSelectedAttributes, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-9D4ED402",
                ResourceKey = "FailedToRemoveSelectedAttributes",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToRemoveSelectedAttributes", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught failure under the code ending in 38EB8251. The message has no
        /// placeholders, so nothing from the cause is copied into the text.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-38EB8251", "38EB8251", "Plugins", "OutboundDelivery", "FailedToReTagAllCustomFormattingFunctions", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToReTagAllCustomFormattingFunctions(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToReTagAllCustomFormattingFunctions, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-38EB8251",
                ResourceKey = "FailedToReTagAllCustomFormattingFunctions",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToReTagAllCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Same pattern, with the code ending in AC4E0F57 and a resource entry of its own.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-AC4E0F57", "AC4E0F57", "Plugins", "OutboundDelivery", "FailedToSearchCustomFormattingFunctions", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToSearchCustomFormattingFunctions(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToSearchCustomFormattingFunctions, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-AC4E0F57",
                ResourceKey = "FailedToSearchCustomFormattingFunctions",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToSearchCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Same wrapping pattern. Swapping the ResourceKey literal here with another entry's would
        /// leave Message and ResourceKey describing different entries.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-38BFA3A4", "38BFA3A4", "Plugins", "OutboundDelivery", "FailedToSetAttributesFormat", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToSetAttributesFormat(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToSetAttributesFormat, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-38BFA3A4",
                ResourceKey = "FailedToSetAttributesFormat",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToSetAttributesFormat", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught failure. The attribute's suffix and the initializer's code must name the
        /// same entry, here the one ending in 94712671.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-94712671", "94712671", "Plugins", "OutboundDelivery", "FailedToSetTheFormattingFunctions", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToSetTheFormattingFunctions(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToSetTheFormattingFunctions, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-94712671",
                ResourceKey = "FailedToSetTheFormattingFunctions",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToSetTheFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Wraps a caught failure under the code ending in 88723B12, with a fixed message.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-88723B12", "88723B12", "Plugins", "OutboundDelivery", "FailedToUpdateThePreview", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException FailedToUpdateThePreview(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.FailedToUpdateThePreview, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-88723B12",
                ResourceKey = "FailedToUpdateThePreview",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("FailedToUpdateThePreview", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// arg0 fills {0} in the resource text. If the text has no placeholder, string.Format
        /// ignores arg0. If it refers to {1} or higher, string.Format throws FormatException,
        /// because only one argument is passed.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-20E7B4F3", "20E7B4F3", "Plugins", "OutboundDelivery", "MailMergeOutputForContentIsEmpty", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException MailMergeOutputForContentIsEmpty(object arg0)
        {
            var __exception = new OutboundDeliveryPelneRexException(string.Format(PelneRexExceptions.OutboundDelivery.MailMergeOutputForContentIsEmpty, arg0))
            {
                ExceptionCode = "Plugins-OutboundDelivery-20E7B4F3",
                ResourceKey = "MailMergeOutputForContentIsEmpty",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            // The invariant copy is built from the same arg0, so the localized and invariant
            // messages always describe the same value.
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = string.Format(PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("MailMergeOutputForContentIsEmpty", System.Globalization.CultureInfo.InvariantCulture),arg0);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// A factory with no arguments and a fixed message. Both the message and the code are
        /// identical on every call.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-2B84424B", "2B84424B", "Plugins", "OutboundDelivery", "NoExternalContentConnectorsHaveBeenConfigured", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException NoExternalContentConnectorsHaveBeenConfigured()
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.NoExternalContentConnectorsHaveBeenConfigured)
            {
                ExceptionCode = "Plugins-OutboundDelivery-2B84424B",
                ResourceKey = "NoExternalContentConnectorsHaveBeenConfigured",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("NoExternalContentConnectorsHaveBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Same no-argument pattern as the factory above, with its own code and key.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-FE636FE8", "FE636FE8", "Plugins", "OutboundDelivery", "NoTemplateHasBeenGeneratedForMailMerge", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException NoTemplateHasBeenGeneratedForMailMerge()
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.NoTemplateHasBeenGeneratedForMailMerge)
            {
                ExceptionCode = "Plugins-OutboundDelivery-FE636FE8",
                ResourceKey = "NoTemplateHasBeenGeneratedForMailMerge",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("NoTemplateHasBeenGeneratedForMailMerge", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// Its key, ResourceKey literal and method name are all SaveFile, the same as the
        /// attribute's fifth argument.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-FEF87D8B", "FEF87D8B", "Plugins", "OutboundDelivery", "SaveFile", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException SaveFile()
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.SaveFile)
            {
                ExceptionCode = "Plugins-OutboundDelivery-FEF87D8B",
                ResourceKey = "SaveFile",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("SaveFile", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// The two factories here, this one and the next, have keys that differ only by one word.
        /// Each still has its own code and resource entry, so the code a caller gets depends on
        /// which method it calls.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-927FE1B4", "927FE1B4", "Plugins", "OutboundDelivery", "TemplateContentDoesnTMatchThePreviousValue", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException TemplateContentDoesnTMatchThePreviousValue()
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.TemplateContentDoesnTMatchThePreviousValue)
            {
                ExceptionCode = "Plugins-OutboundDelivery-927FE1B4",
                ResourceKey = "TemplateContentDoesnTMatchThePreviousValue",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("TemplateContentDoesnTMatchThePreviousValue", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// This is the second of that pair. Its code, the one ending in 3B0D936C, is separate from
        /// the one ending in 927FE1B4 above.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-3B0D936C", "3B0D936C", "Plugins", "OutboundDelivery", "TemplateContentDoesnTMatchWithThePreviousValue", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException TemplateContentDoesnTMatchWithThePreviousValue()
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.TemplateContentDoesnTMatchWithThePreviousValue)
            {
                ExceptionCode = "Plugins-OutboundDelivery-3B0D936C",
                ResourceKey = "TemplateContentDoesnTMatchWithThePreviousValue",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("TemplateContentDoesnTMatchWithThePreviousValue", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// This factory wraps the failure passed in. Message is the fixed resource sentence, and
        /// the original error is in InnerException.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-F42C7C07", "F42C7C07", "Plugins", "OutboundDelivery", "TheDynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException TheDynamicViewCompilationToGenerateMailMergeTemplatesHasFailed(Exception exception)
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.TheDynamicViewCompilationToGenerateMailMergeTemplatesHasFailed, exception)
            {
                ExceptionCode = "Plugins-OutboundDelivery-F42C7C07",
                ResourceKey = "TheDynamicViewCompilationToGenerateMailMergeTemplatesHasFailed",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("TheDynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// A no-argument factory with a fixed message and the code ending in 663529A4.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-663529A4", "663529A4", "Plugins", "OutboundDelivery", "TheTemplateForMailMergeCouldNotBeFound", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException TheTemplateForMailMergeCouldNotBeFound()
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.TheTemplateForMailMergeCouldNotBeFound)
            {
                ExceptionCode = "Plugins-OutboundDelivery-663529A4",
                ResourceKey = "TheTemplateForMailMergeCouldNotBeFound",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("TheTemplateForMailMergeCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// arg0 is placed into the resource text's {0}, and a null arg0 becomes an empty string.
        /// The same value is passed to the invariant format, so both messages agree.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-85EB0833", "85EB0833", "Plugins", "OutboundDelivery", "UnableToFindCustomEncoding", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException UnableToFindCustomEncoding(object arg0)
        {
            var __exception = new OutboundDeliveryPelneRexException(string.Format(PelneRexExceptions.OutboundDelivery.UnableToFindCustomEncoding, arg0))
            {
                ExceptionCode = "Plugins-OutboundDelivery-85EB0833",
                ResourceKey = "UnableToFindCustomEncoding",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = string.Format(PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("UnableToFindCustomEncoding", System.Globalization.CultureInfo.InvariantCulture),arg0);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// This factory has two placeholders. arg0 fills {0} and arg1 fills {1}, in that order, in
        /// both messages. For example, arg0 = "x" and arg1 = 7 put x where {0} stands and 7 where
        /// {1} stands.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-F5B0708E", "F5B0708E", "Plugins", "OutboundDelivery", "UnableToLoadCustomEncoding", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException UnableToLoadCustomEncoding(object arg0, object arg1)
        {
            var __exception = new OutboundDeliveryPelneRexException(string.Format(PelneRexExceptions.OutboundDelivery.UnableToLoadCustomEncoding, arg0, arg1))
            {
                ExceptionCode = "Plugins-OutboundDelivery-F5B0708E",
                ResourceKey = "UnableToLoadCustomEncoding",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            // The invariant format passes arg0 and arg1 in the same order as the display format.
            // Swapping them here would make the two messages disagree.
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = string.Format(PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("UnableToLoadCustomEncoding", System.Globalization.CultureInfo.InvariantCulture),arg0,arg1);
            return __exception.AddMetadata();
        }

        /// <summary>
        /// A no-argument factory with a fixed message. The method name and the resource key are
        /// identical, spelled as they stand.
        /// </summary>
        [ExceptionDisplay("Plugins-OutboundDelivery-673D5241", "673D5241", "Plugins", "OutboundDelivery", "UnexpectedAudienceDefintionType", "OutboundDeliveryPelneRexException")]
        public static OutboundDeliveryPelneRexException UnexpectedAudienceDefintionType()
        {
            var __exception = new OutboundDeliveryPelneRexException(PelneRexExceptions.OutboundDelivery.UnexpectedAudienceDefintionType)
            {
                ExceptionCode = "Plugins-OutboundDelivery-673D5241",
                ResourceKey = "UnexpectedAudienceDefintionType",
                ResourceFileName = "OutboundDelivery",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.OutboundDelivery.Culture.IsInvariantUICulture())
                __exception.InvariantMessage = PelneRexExceptions.OutboundDelivery.ResourceManager
                    .GetString("UnexpectedAudienceDefintionType", System.Globalization.CultureInfo.InvariantCulture);
            return __exception.AddMetadata();
        }
    }
}
