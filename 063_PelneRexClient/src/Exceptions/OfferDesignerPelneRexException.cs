/*
 * Builds the client-side OfferDesigner exceptions. Each static factory creates an
 * OfferDesignerPelneRexException whose message comes from the same-named property on
 * PelneRexExceptions.OfferDesigner. It stamps that instance with a fixed exception code plus the
 * resource key, file and group behind the message. When IsInvariantUICulture reports false for
 * that resource class's Culture, it also stores the invariant-culture text of the same key in
 * InvariantMessage. Every factory returns the result of AddMetadata on the finished instance, and
 * the constructors set the generic defaults that WithMessage keeps and that the named factories
 * overwrite.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Text;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Each instance carries four identifiers: ExceptionCode, ResourceKey, ResourceFileName and
    /// ResourceGroupName. In this class every assignment sets the file to "OfferDesigner" and the
    /// group to "Client", so only the key and the code vary from one factory to the next.
    /// </summary>
    public class OfferDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// The parameterless, message and message-plus-inner constructors all assign the same four
        /// defaults. An instance made directly with new therefore reports the DynamicMessage key
        /// and the 0000000 code, whatever message it carries.
        /// </summary>
        public OfferDesignerPelneRexException() : base()
        {
            // These assignments run in the constructor body, after the base constructor has
            // returned, so they win over anything the base may have set for the same properties.
            this.ResourceFileName = "OfferDesigner";
            this.ResourceGroupName = "Client";
            // WithMessage keeps this key, pairing it with caller-supplied text; every named
            // factory replaces it with its own resource key.
            this.ResourceKey = "DynamicMessage";
            // The code is the group, the file and a suffix joined by hyphens: "Client" + "-" +
            // "OfferDesigner" + "-" + "0000000". The same three parts appear as separate arguments
            // in each ExceptionDisplay attribute below.
            this.ExceptionCode = "Client-OfferDesigner-0000000";
        }

        /// <summary>
        /// Hands the text to the base constructor unchanged; the Failed.../No.../OfferTemplate...
        /// factories that take no exception argument come through here.
        /// </summary>
        public OfferDesignerPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "OfferDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-OfferDesigner-0000000";
        }

        /// <summary>
        /// Also hands the inner exception to the base constructor; every factory that takes an
        /// Exception parameter uses this overload.
        /// </summary>
        public OfferDesignerPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "OfferDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-OfferDesigner-0000000";
        }

        /// <summary>
        /// The attribute repeats six literals: the code, its suffix, the group, the file, the
        /// method name and the type name. If the code this method produces changes, the attribute
        /// has to be edited to match, because nothing ties the two together.
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-0000000", "0000000", "Client", "OfferDesigner", "WithMessage", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException WithMessage(string message)
        {
            // The caller's text is used as-is, with no resource lookup, so InvariantMessage is not
            // assigned here. The instance keeps the constructor's DynamicMessage key and 0000000
            // code.
            return new OfferDesignerPelneRexException(message)
                .AddMetadata();
        }

        /// <summary>
        /// Same generic key and code as the one-argument overload, but the supplied exception
        /// travels along as the inner exception.
        /// </summary>
        public static OfferDesignerPelneRexException WithMessage(string message, Exception exception)
        {
            return new OfferDesignerPelneRexException(message, exception)
                .AddMetadata();
        }

        /// <summary>
        /// FailedApplyContentLayoutFromUserSettings
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-D5D87D36", "D5D87D36", "Client", "OfferDesigner", "FailedApplyContentLayoutFromUserSettings", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException FailedApplyContentLayoutFromUserSettings(Exception exception)
        {
            // The text comes from the property named like this method. The same name is used as
            // ResourceKey and as the GetString key below, so all three must stay identical.
            var result = PelneRexExceptions.OfferDesigner.FailedApplyContentLayoutFromUserSettings;
            // An object initializer runs after the constructor. Its values therefore replace the
            // DynamicMessage key and 0000000 code the constructor assigned. The file and group are
            // reassigned to the values they already had.
            var exceptionInst = new OfferDesignerPelneRexException(result, exception)
            {
                ExceptionCode = "Client-OfferDesigner-D5D87D36",
                ResourceKey = "FailedApplyContentLayoutFromUserSettings",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            // Worked case: if IsInvariantUICulture returns false for OfferDesigner.Culture,
            // Message holds the property's text and InvariantMessage receives the
            // invariant-culture text of the same key. If it returns true, InvariantMessage is left
            // untouched by this method.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                // ResourceManager.GetString returns null when the key is absent from the
                // resources. A key that drifted from the resource name would leave
                // InvariantMessage null rather than throw.
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedApplyContentLayoutFromUserSettings", CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, once every property including InvariantMessage has its
            // final value. Its result is returned, so for this line to compile that result must
            // convert to OfferDesignerPelneRexException.
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-55CE97E5", "55CE97E5", "Client", "OfferDesigner", "FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters(Exception exception)
        {
            // The resource text, not the inner exception's message, becomes this exception's
            // message; the caller's exception is only attached as the inner one.
            var result = PelneRexExceptions.OfferDesigner.FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters;
            // The suffix 55CE97E5 in the code here matches the second argument of the
            // ExceptionDisplay attribute above, and the full code matches its first argument.
            var exceptionInst = new OfferDesignerPelneRexException(result, exception)
            {
                ExceptionCode = "Client-OfferDesigner-55CE97E5",
                ResourceKey = "FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            // The test uses OfferDesigner.Culture, the resource class's own culture setting,
            // rather than any culture passed in by the caller.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters", CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// FailedToHandleBroadcastedParameters
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-C9D560F6", "C9D560F6", "Client", "OfferDesigner", "FailedToHandleBroadcastedParameters", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException FailedToHandleBroadcastedParameters(Exception exception)
        {
            // ResourceKey and the GetString key are plain string literals, so a mismatch between
            // them or with the property name compiles silently. Only the property access itself is
            // checked by the compiler.
            var result = PelneRexExceptions.OfferDesigner.FailedToHandleBroadcastedParameters;
            var exceptionInst = new OfferDesignerPelneRexException(result, exception)
            {
                ExceptionCode = "Client-OfferDesigner-C9D560F6",
                ResourceKey = "FailedToHandleBroadcastedParameters",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToHandleBroadcastedParameters", CultureInfo.InvariantCulture);
            }
            // Returns rather than throws; callers are expected to write throw with the result, so
            // the stack trace starts where they throw it.
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// FailedToRefreshPreviewParameters
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-1DA8A165", "1DA8A165", "Client", "OfferDesigner", "FailedToRefreshPreviewParameters", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException FailedToRefreshPreviewParameters(Exception exception)
        {
            var result = PelneRexExceptions.OfferDesigner.FailedToRefreshPreviewParameters;
            // The caller's exception is passed to the two-argument base constructor unchanged.
            // This factory does not inspect it or copy anything from it into the message.
            var exceptionInst = new OfferDesignerPelneRexException(result, exception)
            {
                ExceptionCode = "Client-OfferDesigner-1DA8A165",
                ResourceKey = "FailedToRefreshPreviewParameters",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToRefreshPreviewParameters", CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// FailedToRemoveSelectedAttributesFromDirectMailTemplate
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-8EDDC7D2", "8EDDC7D2", "Client", "OfferDesigner", "FailedToRemoveSelectedAttributesFromDirectMailTemplate", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException FailedToRemoveSelectedAttributesFromDirectMailTemplate(Exception exception)
        {
            var result = PelneRexExceptions.OfferDesigner.FailedToRemoveSelectedAttributesFromDirectMailTemplate;
            // This factory and the next one differ only in property name, key and code. They use
            // separate codes so the two failures can be told apart by ExceptionCode alone.
            var exceptionInst = new OfferDesignerPelneRexException(result, exception)
            {
                ExceptionCode = "Client-OfferDesigner-8EDDC7D2",
                ResourceKey = "FailedToRemoveSelectedAttributesFromDirectMailTemplate",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToRemoveSelectedAttributesFromDirectMailTemplate", CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// FailedToRemoveSelectedAttributesFromRealtimeCacheOfferTemplate
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-7017F981", "7017F981", "Client", "OfferDesigner", "FailedToRemoveSelectedAttributesFromRealtimeCacheOfferTemplate", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException FailedToRemoveSelectedAttributesFromRealtimeCacheOfferTemplate(Exception exception)
        {
            var result = PelneRexExceptions.OfferDesigner.FailedToRemoveSelectedAttributesFromRealtimeCacheOfferTemplate;
            // Same construction as the previous factory; only the key and the code, ending in
            // 7017F981, differ.
            var exceptionInst = new OfferDesignerPelneRexException(result, exception)
            {
                ExceptionCode = "Client-OfferDesigner-7017F981",
                ResourceKey = "FailedToRemoveSelectedAttributesFromRealtimeCacheOfferTemplate",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToRemoveSelectedAttributesFromRealtimeCacheOfferTemplate", CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// FailedToRetrieveCurrentlyViewedTextContent
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-6CD31E98", "6CD31E98", "Client", "OfferDesigner", "FailedToRetrieveCurrentlyViewedTextContent", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException FailedToRetrieveCurrentlyViewedTextContent(Exception exception)
        {
            var result = PelneRexExceptions.OfferDesigner.FailedToRetrieveCurrentlyViewedTextContent;
            // ExceptionCode here is "Client-OfferDesigner-6CD31E98": group Client, file
            // OfferDesigner and the attribute's suffix joined by hyphens.
            var exceptionInst = new OfferDesignerPelneRexException(result, exception)
            {
                ExceptionCode = "Client-OfferDesigner-6CD31E98",
                ResourceKey = "FailedToRetrieveCurrentlyViewedTextContent",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToRetrieveCurrentlyViewedTextContent", CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// FailedToSetPreviewParameterValuesOnPreviewParametersEditor
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-8C486999", "8C486999", "Client", "OfferDesigner", "FailedToSetPreviewParameterValuesOnPreviewParametersEditor", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException FailedToSetPreviewParameterValuesOnPreviewParametersEditor(Exception exception)
        {
            var result = PelneRexExceptions.OfferDesigner.FailedToSetPreviewParameterValuesOnPreviewParametersEditor;
            // The long key is used verbatim in three places in this method, and every copy must
            // match the resource entry name exactly for the GetString lookup to find it.
            var exceptionInst = new OfferDesignerPelneRexException(result, exception)
            {
                ExceptionCode = "Client-OfferDesigner-8C486999",
                ResourceKey = "FailedToSetPreviewParameterValuesOnPreviewParametersEditor",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToSetPreviewParameterValuesOnPreviewParametersEditor", CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// FailedToStartDelayedPreview
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-CBE281CC", "CBE281CC", "Client", "OfferDesigner", "FailedToStartDelayedPreview", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException FailedToStartDelayedPreview(Exception exception)
        {
            var result = PelneRexExceptions.OfferDesigner.FailedToStartDelayedPreview;
            // The initializer sets all four identifiers, so the result does not depend on the
            // constructor defaults.
            var exceptionInst = new OfferDesignerPelneRexException(result, exception)
            {
                ExceptionCode = "Client-OfferDesigner-CBE281CC",
                ResourceKey = "FailedToStartDelayedPreview",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToStartDelayedPreview", CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// FailedToUpdateEmailOfferOptionsBasedOnWhetherThisFileIsTemplate
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-B5A3D8CE", "B5A3D8CE", "Client", "OfferDesigner", "FailedToUpdateEmailOfferOptionsBasedOnWhetherThisFileIsTemplate", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException FailedToUpdateEmailOfferOptionsBasedOnWhetherThisFileIsTemplate(Exception exception)
        {
            var result = PelneRexExceptions.OfferDesigner.FailedToUpdateEmailOfferOptionsBasedOnWhetherThisFileIsTemplate;
            // The property, key and GetString argument all use the identical long name; renaming
            // one requires renaming the resource entry and both string literals together.
            var exceptionInst = new OfferDesignerPelneRexException(result, exception)
            {
                ExceptionCode = "Client-OfferDesigner-B5A3D8CE",
                ResourceKey = "FailedToUpdateEmailOfferOptionsBasedOnWhetherThisFileIsTemplate",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToUpdateEmailOfferOptionsBasedOnWhetherThisFileIsTemplate", CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// FailedToUpdateEmailPreview
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-A1310B2F", "A1310B2F", "Client", "OfferDesigner", "FailedToUpdateEmailPreview", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException FailedToUpdateEmailPreview(Exception exception)
        {
            var result = PelneRexExceptions.OfferDesigner.FailedToUpdateEmailPreview;
            // The email-preview and SMS-preview factories, this one and the next, share everything
            // except key and code, so they yield distinct ExceptionCodes for otherwise identical
            // handling.
            var exceptionInst = new OfferDesignerPelneRexException(result, exception)
            {
                ExceptionCode = "Client-OfferDesigner-A1310B2F",
                ResourceKey = "FailedToUpdateEmailPreview",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToUpdateEmailPreview", CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// FailedToUpdateSmsPreview
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-B308F7F4", "B308F7F4", "Client", "OfferDesigner", "FailedToUpdateSmsPreview", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException FailedToUpdateSmsPreview(Exception exception)
        {
            var result = PelneRexExceptions.OfferDesigner.FailedToUpdateSmsPreview;
            // Same shape as the email-preview factory, with its own code ending in B308F7F4.
            var exceptionInst = new OfferDesignerPelneRexException(result, exception)
            {
                ExceptionCode = "Client-OfferDesigner-B308F7F4",
                ResourceKey = "FailedToUpdateSmsPreview",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("FailedToUpdateSmsPreview", CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// NoContentInsertInformationCouldBeFoundToInsertSocialButton
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-E9B36848", "E9B36848", "Client", "OfferDesigner", "NoContentInsertInformationCouldBeFoundToInsertSocialButton", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException NoContentInsertInformationCouldBeFoundToInsertSocialButton()
        {
            // Takes no argument, so there is no inner exception; the one-argument constructor is
            // used and the message is the resource text alone.
            var result = PelneRexExceptions.OfferDesigner.NoContentInsertInformationCouldBeFoundToInsertSocialButton;
            var exceptionInst = new OfferDesignerPelneRexException(result)
            {
                ExceptionCode = "Client-OfferDesigner-E9B36848",
                ResourceKey = "NoContentInsertInformationCouldBeFoundToInsertSocialButton",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("NoContentInsertInformationCouldBeFoundToInsertSocialButton", CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-76994B92", "76994B92", "Client", "OfferDesigner", "NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent()
        {
            var result = PelneRexExceptions.OfferDesigner.NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent;
            // Like the previous factory this takes no exception, so only the resource text and
            // identifiers describe the failure.
            var exceptionInst = new OfferDesignerPelneRexException(result)
            {
                ExceptionCode = "Client-OfferDesigner-76994B92",
                ResourceKey = "NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("NoContentInsertInformationWasProvidedToBeEmbeddedIntoCurrentItextcontentOrCurrentItemIsNotItextcontent", CultureInfo.InvariantCulture);
            }
            return exceptionInst.AddMetadata();
        }
        
        /// <summary>
        /// OfferTemplateNeedsToBeWebtemplateToAddWebContentSlots
        /// </summary>
        [ExceptionDisplay("Client-OfferDesigner-53F22BDD", "53F22BDD", "Client", "OfferDesigner", "OfferTemplateNeedsToBeWebtemplateToAddWebContentSlots", "OfferDesignerPelneRexException")]
        public static OfferDesignerPelneRexException OfferTemplateNeedsToBeWebtemplateToAddWebContentSlots()
        {
            // The last factory also takes no argument and follows the same lookup, initializer,
            // invariant-text and AddMetadata sequence as the others.
            var result = PelneRexExceptions.OfferDesigner.OfferTemplateNeedsToBeWebtemplateToAddWebContentSlots;
            var exceptionInst = new OfferDesignerPelneRexException(result)
            {
                ExceptionCode = "Client-OfferDesigner-53F22BDD",
                ResourceKey = "OfferTemplateNeedsToBeWebtemplateToAddWebContentSlots",
                ResourceFileName = "OfferDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.OfferDesigner.Culture))
            {
                exceptionInst.InvariantMessage = PelneRexExceptions.OfferDesigner.ResourceManager.GetString("OfferTemplateNeedsToBeWebtemplateToAddWebContentSlots", CultureInfo.InvariantCulture);
            }
            // Returned without being thrown, like every factory here; the caller decides where to
            // throw it.
            return exceptionInst.AddMetadata();
        }
    }
}
