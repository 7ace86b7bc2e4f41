/*
 * Builds the client helper exceptions, each tied to a code and to an entry in the Helper resource
 * file of the Client group. Apart from the two WithMessage overloads, every factory reads its text
 * from the Helper resource class and formats any arguments into it. It then constructs the
 * exception, passing a caught exception as the inner one where the factory takes it, and
 * overwrites the generic identity that the constructors preset. When the resource class's culture
 * is not the invariant UI culture, the same entry is read again with the invariant culture and
 * stored in InvariantMessage. Each factory returns the result of AddMetadata, which is called
 * after all of these properties are set.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;
    using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using System;

    /// <summary>
    /// Derives from PelneRexException and ties every instance to file "Helper" in group "Client".
    /// The static factories below give each instance its own resource key and code. Built through a
    /// constructor alone, an instance keeps the generic "DynamicMessage" key and the code
    /// "Client-Helper-0000000".
    /// </summary>
    public class HelperPelneRexException : PelneRexException
    {
        /// <summary>
        /// The parameterless form passes no message to the base. Its body still presets the same
        /// identity as the other two constructors, so no instance is left without a file, group,
        /// key or code.
        /// </summary>
        public HelperPelneRexException()
        {
            // These four assignments appear in all three constructors, and every factory
            // initializer below sets the file and group again. Renaming the file or group
            // therefore means changing every one of those places.
            this.ResourceFileName = "Helper";
            this.ResourceGroupName = "Client";
            // DynamicMessage stays in place only for instances built through a constructor or
            // through WithMessage, whose text comes from the caller instead of from a resource
            // lookup.
            this.ResourceKey = "DynamicMessage";
            // This generic code is the same string that the WithMessage attribute lists, so the
            // two must change together.
            this.ExceptionCode = "Client-Helper-0000000";
        }

        /// <summary>
        /// Passes the caller's text to the base as the message and then presets the generic
        /// identity. Every factory without an inner exception calls this overload and replaces that
        /// identity in its object initializer.
        /// </summary>
        public HelperPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Helper";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Helper-0000000";
        }

        /// <summary>
        /// Called by each factory that wraps a caught exception: the message and the inner
        /// exception both go to the base. The generic identity set here is replaced by the
        /// factory's object initializer, which runs after this constructor body.
        /// </summary>
        public HelperPelneRexException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Helper";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Helper-0000000";
        }

        /// <summary>
        /// The attribute names "WithMessage" as its key, while the instance keeps ResourceKey
        /// "DynamicMessage" from the constructor; only the code "Client-Helper-0000000" is the same
        /// in both places.
        /// </summary>
        [ExceptionDisplay("Client-Helper-0000000", "0000000", "Client", "Helper", "WithMessage", "HelperPelneRexException")]
        public static HelperPelneRexException WithMessage(string message)
        {
            // No resource lookup and no InvariantMessage here. The caller's text becomes the
            // message unchanged whatever the current culture, and AddMetadata is applied straight
            // to the new instance.
            return new HelperPelneRexException(message).AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Works like the one-argument overload but keeps the supplied exception as the inner
        /// exception. It carries no ExceptionDisplay attribute, unlike every other factory in this
        /// class.
        /// </summary>
        public static HelperPelneRexException WithMessage(string message, System.Exception exception)
        {
            return new HelperPelneRexException(message, exception).AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// The attribute repeats, in order, the instance's code, that code's suffix after
        /// "Client-Helper-", the group, the file, the resource key and the type name. When the
        /// initializer below changes, the attribute has to change with it. This factory takes one
        /// format argument and no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Helper-1A296A71", "1A296A71", "Client", "Helper", "AssemblyForThePluginCouldNotBeLoaded", "HelperPelneRexException")]
        public static HelperPelneRexException AssemblyForThePluginCouldNotBeLoaded(object arg0)
        {
            // The localized template is filled with arg0. For a template such as "Cannot load {0}"
            // and arg0 "Reports", the message becomes "Cannot load Reports". A null arg0 formats
            // as an empty string, and a template that references {1} or higher throws
            // FormatException before any exception object exists.
            string resourceMessage = string.Format(PelneRexExceptions.Helper.AssemblyForThePluginCouldNotBeLoaded, arg0);
            // An object initializer runs after the constructor body, so the generic key and code
            // preset in the constructor are replaced by this method's own values before anything
            // reads them.
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage)
            {
                ExceptionCode = "Client-Helper-1A296A71",
                ResourceKey = "AssemblyForThePluginCouldNotBeLoaded",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            // The second lookup happens only when the resource class's culture is not the
            // invariant UI culture. Otherwise InvariantMessage is not assigned here at all.
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                // The same argument is formatted into the second lookup, so both messages describe
                // the same value. A translation whose placeholders differ from the neutral text
                // cannot make this line fail.
                ex.InvariantMessage = string.Format(PelneRexExceptions.Helper.ResourceManager.GetString("AssemblyForThePluginCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata runs last so that it sees the final code, key, file, group and, where
            // set, InvariantMessage. Its return value is what the caller receives.
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Parameterless and without an inner exception, so the message comes straight from the
        /// resource property and the instance is built with the message-only constructor.
        /// </summary>
        [ExceptionDisplay("Client-Helper-7B7D3D48", "7B7D3D48", "Client", "Helper", "ExcelFileNotFound", "HelperPelneRexException")]
        public static HelperPelneRexException ExcelFileNotFound()
        {
            // No string.Format is applied, so any braces in this resource text reach the message
            // literally and no FormatException can arise on this line.
            string resourceMessage = PelneRexExceptions.Helper.ExcelFileNotFound;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage)
            {
                ExceptionCode = "Client-Helper-7B7D3D48",
                ResourceKey = "ExcelFileNotFound",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            // With the resource culture set to, say, French, Message ends up holding the French
            // text and InvariantMessage the neutral text. With the invariant culture, only Message
            // is set by this method.
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with InvariantCulture reads the neutral resources for
                // the same key, which gives a culture-independent copy of the text. If the neutral
                // entry is absent, GetString returns null and that null is stored.
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("ExcelFileNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Another factory with no arguments, so both messages are taken from the resources
        /// unchanged. The key string passed to GetString must stay identical to the property name
        /// read first, or the two messages would come from different entries.
        /// </summary>
        [ExceptionDisplay("Client-Helper-F0CC6911", "F0CC6911", "Client", "Helper", "ExpressionDidNotProvidePropertyName", "HelperPelneRexException")]
        public static HelperPelneRexException ExpressionDidNotProvidePropertyName()
        {
            string resourceMessage = PelneRexExceptions.Helper.ExpressionDidNotProvidePropertyName;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage)
            {
                ExceptionCode = "Client-Helper-F0CC6911",
                ResourceKey = "ExpressionDidNotProvidePropertyName",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("ExpressionDidNotProvidePropertyName", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// The first of the factories that wrap a caught exception. The argument becomes the inner
        /// exception through the two-argument constructor, and the message text itself takes no
        /// arguments.
        /// </summary>
        [ExceptionDisplay("Client-Helper-5438CCAF", "5438CCAF", "Client", "Helper", "FailedToApplySortingToTheSourceObjectProvided", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToApplySortingToTheSourceObjectProvided(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToApplySortingToTheSourceObjectProvided;
            // The caught exception is handed to the base constructor as the inner exception, so
            // the original failure travels with this one while the message stays generic.
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-5438CCAF",
                ResourceKey = "FailedToApplySortingToTheSourceObjectProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToApplySortingToTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to bind a data table to the results grid. The method name, the resource
        /// property, both key strings and the attribute's key argument all use the same identifier,
        /// and a rename has to touch all five.
        /// </summary>
        [ExceptionDisplay("Client-Helper-8705605B", "8705605B", "Client", "Helper", "FailedToBindTheDatatableToTheResultsGridview", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToBindTheDatatableToTheResultsGridview(System.Exception exception)
        {
            // The localized text is read once, through the resource class's property, and it is
            // not formatted.
            string resourceMessage = PelneRexExceptions.Helper.FailedToBindTheDatatableToTheResultsGridview;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-8705605B",
                ResourceKey = "FailedToBindTheDatatableToTheResultsGridview",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToBindTheDatatableToTheResultsGridview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Same shape as the data-table binding factory but with its own key and code, so the two
        /// binding failures can be told apart by code even where the messages are alike.
        /// </summary>
        [ExceptionDisplay("Client-Helper-4FBD9C3A", "4FBD9C3A", "Client", "Helper", "FailedToBindTheSearchResultsToResultsGridview", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToBindTheSearchResultsToResultsGridview(System.Exception exception)
        {
            // Unformatted read: the resource text is used exactly as stored for the current
            // resource culture.
            string resourceMessage = PelneRexExceptions.Helper.FailedToBindTheSearchResultsToResultsGridview;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-4FBD9C3A",
                ResourceKey = "FailedToBindTheSearchResultsToResultsGridview",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToBindTheSearchResultsToResultsGridview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure while building the process block collection. Callers pass the caught
        /// exception; the message names no detail of it.
        /// </summary>
        [ExceptionDisplay("Client-Helper-646BE8D3", "646BE8D3", "Client", "Helper", "FailedToBuildTheProcessBlockCollection", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToBuildTheProcessBlockCollection(System.Exception exception)
        {
            // Because this value is used without formatting, the resource entry needs no
            // placeholder escaping.
            string resourceMessage = PelneRexExceptions.Helper.FailedToBuildTheProcessBlockCollection;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-646BE8D3",
                ResourceKey = "FailedToBuildTheProcessBlockCollection",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToBuildTheProcessBlockCollection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to build the search string from its parameters. The parameters
        /// themselves are not carried into the message; only the inner exception holds the cause.
        /// </summary>
        [ExceptionDisplay("Client-Helper-B403768D", "B403768D", "Client", "Helper", "FailedToBuildTheSearchStringUsingTheParameters", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToBuildTheSearchStringUsingTheParameters(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToBuildTheSearchStringUsingTheParameters;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-B403768D",
                ResourceKey = "FailedToBuildTheSearchStringUsingTheParameters",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToBuildTheSearchStringUsingTheParameters", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to check for plug-in updates. Like the download factory further down, it
        /// takes only the caught exception.
        /// </summary>
        [ExceptionDisplay("Client-Helper-3AA0C727", "3AA0C727", "Client", "Helper", "FailedToCheckForAvailablePlugInUpdates", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToCheckForAvailablePlugInUpdates(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToCheckForAvailablePlugInUpdates;
            // The code in this initializer must stay equal to the first attribute argument, and
            // its suffix to the second attribute argument.
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-3AA0C727",
                ResourceKey = "FailedToCheckForAvailablePlugInUpdates",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToCheckForAvailablePlugInUpdates", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to clear the tree selection. The pattern is the same as the other
        /// single-exception factories: resource text, inner exception, fixed identity, then an
        /// optional invariant copy.
        /// </summary>
        [ExceptionDisplay("Client-Helper-B300C391", "B300C391", "Client", "Helper", "FailedToClearTheSelectionFromTheTree", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToClearTheSelectionFromTheTree(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToClearTheSelectionFromTheTree;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-B300C391",
                ResourceKey = "FailedToClearTheSelectionFromTheTree",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToClearTheSelectionFromTheTree", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to clear the session workspace settings, identified by code suffix
        /// 7BBB01F6 in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-Helper-7BBB01F6", "7BBB01F6", "Client", "Helper", "FailedToClearTheSessionWorkspaceSettings", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToClearTheSessionWorkspaceSettings(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToClearTheSessionWorkspaceSettings;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-7BBB01F6",
                ResourceKey = "FailedToClearTheSessionWorkspaceSettings",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            // When the check reports the invariant UI culture, the localized text already read for
            // Message is the only text this method sets.
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToClearTheSessionWorkspaceSettings", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to turn a bitmap source into an image. The caught exception goes inside;
        /// no image data is kept on this exception.
        /// </summary>
        [ExceptionDisplay("Client-Helper-E21683F8", "E21683F8", "Client", "Helper", "FailedToConvertTheBitmapSourceProvidedToAnImage", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToConvertTheBitmapSourceProvidedToAnImage(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToConvertTheBitmapSourceProvidedToAnImage;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-E21683F8",
                ResourceKey = "FailedToConvertTheBitmapSourceProvidedToAnImage",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToConvertTheBitmapSourceProvidedToAnImage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// The suffix here is seven characters long, and the attribute repeats exactly that string.
        /// Anything matching codes textually has to use it as written.
        /// </summary>
        [ExceptionDisplay("Client-Helper-449707F", "449707F", "Client", "Helper", "FailedToCopyTheProvidedUIElementToTheClipboard", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToCopyTheProvidedUIElementToTheClipboard(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToCopyTheProvidedUIElementToTheClipboard;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-449707F",
                ResourceKey = "FailedToCopyTheProvidedUIElementToTheClipboard",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToCopyTheProvidedUIElementToTheClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to create the file that lists files to remove during a client upgrade.
        /// It has the longest key in this class, and that key is repeated verbatim in four places
        /// plus the method name.
        /// </summary>
        [ExceptionDisplay("Client-Helper-526F66EB", "526F66EB", "Client", "Helper", "FailedToCreateFileToStoreListOfFilesToRemoveDuringClientUpgrade", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToCreateFileToStoreListOfFilesToRemoveDuringClientUpgrade(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToCreateFileToStoreListOfFilesToRemoveDuringClientUpgrade;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-526F66EB",
                ResourceKey = "FailedToCreateFileToStoreListOfFilesToRemoveDuringClientUpgrade",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                // The invariant read uses the literal key string rather than the property, so a
                // typo here would go unnoticed until this branch runs.
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToCreateFileToStoreListOfFilesToRemoveDuringClientUpgrade", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to create a thumbnail from an image. Its shape matches the neighbouring
        /// image factories; only the key and code differ.
        /// </summary>
        [ExceptionDisplay("Client-Helper-958D86BC", "958D86BC", "Client", "Helper", "FailedToCreateTheThumbnailFromTheImageProvided", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToCreateTheThumbnailFromTheImageProvided(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToCreateTheThumbnailFromTheImageProvided;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-958D86BC",
                ResourceKey = "FailedToCreateTheThumbnailFromTheImageProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToCreateTheThumbnailFromTheImageProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to download plug-in updates. It is separate from the update-check
        /// factory above, so the two stages carry different codes.
        /// </summary>
        [ExceptionDisplay("Client-Helper-41588EF7", "41588EF7", "Client", "Helper", "FailedToDownloadPlugInUpdates", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToDownloadPlugInUpdates(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToDownloadPlugInUpdates;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-41588EF7",
                ResourceKey = "FailedToDownloadPlugInUpdates",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToDownloadPlugInUpdates", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// The first of several export factories (audit log, dataflow status summary, health
        /// monitor, house keeping log, log items, SQL trace, workflow info). Each takes only the
        /// caught exception and has its own key and code.
        /// </summary>
        [ExceptionDisplay("Client-Helper-E9820EF0", "E9820EF0", "Client", "Helper", "FailedToExportTheAuditLogItems", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToExportTheAuditLogItems(System.Exception exception)
        {
            // The export target is not passed in, so the message text alone has to say which
            // export failed.
            string resourceMessage = PelneRexExceptions.Helper.FailedToExportTheAuditLogItems;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-E9820EF0",
                ResourceKey = "FailedToExportTheAuditLogItems",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToExportTheAuditLogItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Export failure for dataflow status summary items, under code suffix 9C1A6DBD.
        /// </summary>
        [ExceptionDisplay("Client-Helper-9C1A6DBD", "9C1A6DBD", "Client", "Helper", "FailedToExportTheDataflowStatusSummaryItems", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToExportTheDataflowStatusSummaryItems(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToExportTheDataflowStatusSummaryItems;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-9C1A6DBD",
                ResourceKey = "FailedToExportTheDataflowStatusSummaryItems",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToExportTheDataflowStatusSummaryItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Export failure for health monitor details. A separate factory further down covers the
        /// recursive export of the same details with its own code.
        /// </summary>
        [ExceptionDisplay("Client-Helper-8AB86E27", "8AB86E27", "Client", "Helper", "FailedToExportTheHealthMonitorDetails", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToExportTheHealthMonitorDetails(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToExportTheHealthMonitorDetails;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-8AB86E27",
                ResourceKey = "FailedToExportTheHealthMonitorDetails",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToExportTheHealthMonitorDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Export failure for house keeping log items. The key is spelled as shown, and the
        /// resource entry must carry the same spelling.
        /// </summary>
        [ExceptionDisplay("Client-Helper-EFCDD04D", "EFCDD04D", "Client", "Helper", "FailedToExportTheHouseKeepingLogItemItems", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToExportTheHouseKeepingLogItemItems(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToExportTheHouseKeepingLogItemItems;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-EFCDD04D",
                ResourceKey = "FailedToExportTheHouseKeepingLogItemItems",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToExportTheHouseKeepingLogItemItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Export failure for log items in general, distinct from the house keeping, SQL trace and
        /// audit variants by key and code.
        /// </summary>
        [ExceptionDisplay("Client-Helper-B8317180", "B8317180", "Client", "Helper", "FailedToExportTheLogItemItems", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToExportTheLogItemItems(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToExportTheLogItemItems;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-B8317180",
                ResourceKey = "FailedToExportTheLogItemItems",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToExportTheLogItemItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Export failure for SQL trace log items, code suffix 1E25DCE0.
        /// </summary>
        [ExceptionDisplay("Client-Helper-1E25DCE0", "1E25DCE0", "Client", "Helper", "FailedToExportTheSQLTraceLogItems", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToExportTheSQLTraceLogItems(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToExportTheSQLTraceLogItems;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-1E25DCE0",
                ResourceKey = "FailedToExportTheSQLTraceLogItems",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToExportTheSQLTraceLogItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Export failure for workflow info items, the last of the export group.
        /// </summary>
        [ExceptionDisplay("Client-Helper-6626B38E", "6626B38E", "Client", "Helper", "FailedToExportTheWorkflowInfoItems", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToExportTheWorkflowInfoItems(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToExportTheWorkflowInfoItems;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-6626B38E",
                ResourceKey = "FailedToExportTheWorkflowInfoItems",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            // As in every factory here, the invariant read is skipped when the check reports the
            // invariant UI culture, so under that culture InvariantMessage is not assigned here.
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToExportTheWorkflowInfoItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to find the list box item from a framework element source. Only the
        /// caught exception is carried; the element is not.
        /// </summary>
        [ExceptionDisplay("Client-Helper-CF1CC14D", "CF1CC14D", "Client", "Helper", "FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-CF1CC14D",
                ResourceKey = "FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to get asset details for a storage item, under code suffix D9BC6DEE.
        /// </summary>
        [ExceptionDisplay("Client-Helper-D9BC6DEE", "D9BC6DEE", "Client", "Helper", "FailedToGetTheAssetDetailsForTheStorageItemProvided", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToGetTheAssetDetailsForTheStorageItemProvided(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToGetTheAssetDetailsForTheStorageItemProvided;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-D9BC6DEE",
                ResourceKey = "FailedToGetTheAssetDetailsForTheStorageItemProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToGetTheAssetDetailsForTheStorageItemProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to get details for a folder view model. It has the same shape as the
        /// asset-details factory above.
        /// </summary>
        [ExceptionDisplay("Client-Helper-FE5B9FE0", "FE5B9FE0", "Client", "Helper", "FailedToGetTheDetailsForTheFolderViewModelProvided", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToGetTheDetailsForTheFolderViewModelProvided(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToGetTheDetailsForTheFolderViewModelProvided;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-FE5B9FE0",
                ResourceKey = "FailedToGetTheDetailsForTheFolderViewModelProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToGetTheDetailsForTheFolderViewModelProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// The identifier is spelled "Serailizor" in the method name, both key strings and the
        /// attribute, and the resource property must match that spelling exactly.
        /// </summary>
        [ExceptionDisplay("Client-Helper-9FDF985B", "9FDF985B", "Client", "Helper", "FailedToGetTheDetailsForTheSerailizorObjectProvided", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToGetTheDetailsForTheSerailizorObjectProvided(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToGetTheDetailsForTheSerailizorObjectProvided;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-9FDF985B",
                ResourceKey = "FailedToGetTheDetailsForTheSerailizorObjectProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToGetTheDetailsForTheSerailizorObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Takes the caught exception first and a format argument second. Because arg0 is typed
        /// object, passing two exceptions in swapped order still compiles and puts the wrong one
        /// into the message text.
        /// </summary>
        [ExceptionDisplay("Client-Helper-53BB5A23", "53BB5A23", "Client", "Helper", "FailedToGetTheFieldFromTheListOfFieldsProvided", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToGetTheFieldFromTheListOfFieldsProvided(System.Exception exception, object arg0)
        {
            // arg0 fills {0} in the localized template, for example a field name "Amount" giving
            // "…Amount…". Because the argument is formatted into the text, the message can name
            // which field was sought.
            string resourceMessage = string.Format(PelneRexExceptions.Helper.FailedToGetTheFieldFromTheListOfFieldsProvided, arg0);
            // The formatted text and the caught exception go to the base together, so the message
            // describes the lookup and the inner exception holds its cause.
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-53BB5A23",
                ResourceKey = "FailedToGetTheFieldFromTheListOfFieldsProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.Helper.ResourceManager.GetString("FailedToGetTheFieldFromTheListOfFieldsProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to get an image from a memory stream. The opposite direction, a stream
        /// from an image, has its own factory further down.
        /// </summary>
        [ExceptionDisplay("Client-Helper-CDF428C1", "CDF428C1", "Client", "Helper", "FailedToGetTheImageFromTheMemoryStreamProvided", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToGetTheImageFromTheMemoryStreamProvided(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToGetTheImageFromTheMemoryStreamProvided;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-CDF428C1",
                ResourceKey = "FailedToGetTheImageFromTheMemoryStreamProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToGetTheImageFromTheMemoryStreamProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to get a list of string values as lines, with no format argument.
        /// </summary>
        [ExceptionDisplay("Client-Helper-AB87FFF6", "AB87FFF6", "Client", "Helper", "FailedToGetTheListOfStringValuesAsLines", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToGetTheListOfStringValuesAsLines(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToGetTheListOfStringValuesAsLines;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-AB87FFF6",
                ResourceKey = "FailedToGetTheListOfStringValuesAsLines",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToGetTheListOfStringValuesAsLines", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Exception first, then arg0, the same order as the field lookup factory. arg0 is
        /// formatted into the message, so the property name can appear in the text.
        /// </summary>
        [ExceptionDisplay("Client-Helper-E0161F76", "E0161F76", "Client", "Helper", "FailedToGetValueFromTheTargetUsingThePropertyName", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToGetValueFromTheTargetUsingThePropertyName(System.Exception exception, object arg0)
        {
            // A template such as "Cannot read {0}" with arg0 "Title" yields "Cannot read Title". A
            // null arg0 yields "Cannot read ".
            string resourceMessage = string.Format(PelneRexExceptions.Helper.FailedToGetValueFromTheTargetUsingThePropertyName, arg0);
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-E0161F76",
                ResourceKey = "FailedToGetValueFromTheTargetUsingThePropertyName",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.Helper.ResourceManager.GetString("FailedToGetValueFromTheTargetUsingThePropertyName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to load and attach an image to the image content file. The key is
        /// spelled "AnAttachAnd", as shown, and it differs from the next factory's "AndAttachA".
        /// </summary>
        [ExceptionDisplay("Client-Helper-C720F5F2", "C720F5F2", "Client", "Helper", "FailedToLoadAnAttachAndImageToTheImageContentFile", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToLoadAnAttachAndImageToTheImageContentFile(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToLoadAnAttachAndImageToTheImageContentFile;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-C720F5F2",
                ResourceKey = "FailedToLoadAnAttachAndImageToTheImageContentFile",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToLoadAnAttachAndImageToTheImageContentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to load and attach a file to the digital content file. It is kept apart
        /// from the image variant above by key and code.
        /// </summary>
        [ExceptionDisplay("Client-Helper-9B822386", "9B822386", "Client", "Helper", "FailedToLoadAndAttachAFileToTheDigitalContentFile", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToLoadAndAttachAFileToTheDigitalContentFile(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToLoadAndAttachAFileToTheDigitalContentFile;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-9B822386",
                ResourceKey = "FailedToLoadAndAttachAFileToTheDigitalContentFile",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToLoadAndAttachAFileToTheDigitalContentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to fill a combo box from a search field's constrained value list. The
        /// "FieldS" in the identifier is part of the key and must match the resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Helper-D384696F", "D384696F", "Client", "Helper", "FailedToLoadTheComboboxUsingTheSearchFieldSConstrainedValueList", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToLoadTheComboboxUsingTheSearchFieldSConstrainedValueList(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToLoadTheComboboxUsingTheSearchFieldSConstrainedValueList;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-D384696F",
                ResourceKey = "FailedToLoadTheComboboxUsingTheSearchFieldSConstrainedValueList",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToLoadTheComboboxUsingTheSearchFieldSConstrainedValueList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Takes the caught exception and one format argument. The argument becomes part of both
        /// the localized and the invariant text, so the failing plug-in type can be named.
        /// </summary>
        [ExceptionDisplay("Client-Helper-6BB4BC94", "6BB4BC94", "Client", "Helper", "FailedToLoadThePagePartFromPluginType", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToLoadThePagePartFromPluginType(System.Exception exception, object arg0)
        {
            // Formatting happens before construction, so a template error surfaces as a
            // FormatException from this line and not as the exception this method is meant to
            // return.
            string resourceMessage = string.Format(PelneRexExceptions.Helper.FailedToLoadThePagePartFromPluginType, arg0);
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-6BB4BC94",
                ResourceKey = "FailedToLoadThePagePartFromPluginType",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.Helper.ResourceManager.GetString("FailedToLoadThePagePartFromPluginType", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// The same argument order as the page-part factory: inner exception first, then the value
        /// formatted into {0}.
        /// </summary>
        [ExceptionDisplay("Client-Helper-2AB4C3EE", "2AB4C3EE", "Client", "Helper", "FailedToLoadTheSpecifiedPlugin", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToLoadTheSpecifiedPlugin(System.Exception exception, object arg0)
        {
            // For a template such as "Plugin {0} failed to load" and arg0 "Reports", the message
            // reads "Plugin Reports failed to load".
            string resourceMessage = string.Format(PelneRexExceptions.Helper.FailedToLoadTheSpecifiedPlugin, arg0);
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-2AB4C3EE",
                ResourceKey = "FailedToLoadTheSpecifiedPlugin",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.Helper.ResourceManager.GetString("FailedToLoadTheSpecifiedPlugin", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Covers the recursive health monitor export, apart from the plain export factory above,
        /// so a log can show which path failed.
        /// </summary>
        [ExceptionDisplay("Client-Helper-7F32B37C", "7F32B37C", "Client", "Helper", "FailedToRecursivelyExportTheHealthMonitorDetails", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToRecursivelyExportTheHealthMonitorDetails(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToRecursivelyExportTheHealthMonitorDetails;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-7F32B37C",
                ResourceKey = "FailedToRecursivelyExportTheHealthMonitorDetails",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToRecursivelyExportTheHealthMonitorDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to reposition designer elements on the canvas, under code suffix
        /// 56733CBB.
        /// </summary>
        [ExceptionDisplay("Client-Helper-56733CBB", "56733CBB", "Client", "Helper", "FailedToRepositionTheDesignerElementsOnTheCanvas", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToRepositionTheDesignerElementsOnTheCanvas(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToRepositionTheDesignerElementsOnTheCanvas;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-56733CBB",
                ResourceKey = "FailedToRepositionTheDesignerElementsOnTheCanvas",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToRepositionTheDesignerElementsOnTheCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to retrieve the activity input metadata for a given activity. The
        /// activity itself is not formatted into the message.
        /// </summary>
        [ExceptionDisplay("Client-Helper-57462DFD", "57462DFD", "Client", "Helper", "FailedToRetrieveTheActivityInputMetaForTheActivityProvided", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToRetrieveTheActivityInputMetaForTheActivityProvided(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToRetrieveTheActivityInputMetaForTheActivityProvided;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-57462DFD",
                ResourceKey = "FailedToRetrieveTheActivityInputMetaForTheActivityProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToRetrieveTheActivityInputMetaForTheActivityProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to retrieve an association's activities as a flat list. The
        /// "AssociationS" spelling belongs to the key.
        /// </summary>
        [ExceptionDisplay("Client-Helper-81835FE8", "81835FE8", "Client", "Helper", "FailedToRetrieveTheAssociationSActivitiesAsAFlatList", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToRetrieveTheAssociationSActivitiesAsAFlatList(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToRetrieveTheAssociationSActivitiesAsAFlatList;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-81835FE8",
                ResourceKey = "FailedToRetrieveTheAssociationSActivitiesAsAFlatList",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToRetrieveTheAssociationSActivitiesAsAFlatList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to retrieve the collection of objects from an interaction, with the
        /// caught exception inside.
        /// </summary>
        [ExceptionDisplay("Client-Helper-79EF9DBF", "79EF9DBF", "Client", "Helper", "FailedToRetrieveTheCollectionOfObjectsFromTheInteraction", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToRetrieveTheCollectionOfObjectsFromTheInteraction(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToRetrieveTheCollectionOfObjectsFromTheInteraction;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-79EF9DBF",
                ResourceKey = "FailedToRetrieveTheCollectionOfObjectsFromTheInteraction",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToRetrieveTheCollectionOfObjectsFromTheInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to get a memory stream from an image, the reverse of the
        /// image-from-stream factory earlier.
        /// </summary>
        [ExceptionDisplay("Client-Helper-239A8DCD", "239A8DCD", "Client", "Helper", "FailedToRetrieveTheMemoryStreamFromTheImageProvided", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToRetrieveTheMemoryStreamFromTheImageProvided(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToRetrieveTheMemoryStreamFromTheImageProvided;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-239A8DCD",
                ResourceKey = "FailedToRetrieveTheMemoryStreamFromTheImageProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToRetrieveTheMemoryStreamFromTheImageProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to retrieve the object from an element. It takes one argument, used only
        /// as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Helper-7D0ED967", "7D0ED967", "Client", "Helper", "FailedToRetrieveTheObjectFromTheElement", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToRetrieveTheObjectFromTheElement(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToRetrieveTheObjectFromTheElement;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-7D0ED967",
                ResourceKey = "FailedToRetrieveTheObjectFromTheElement",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToRetrieveTheObjectFromTheElement", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to reverse a string's contents. The string is not included in the
        /// message.
        /// </summary>
        [ExceptionDisplay("Client-Helper-B448F976", "B448F976", "Client", "Helper", "FailedToReverseTheContentsOfTheString", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToReverseTheContentsOfTheString(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToReverseTheContentsOfTheString;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-B448F976",
                ResourceKey = "FailedToReverseTheContentsOfTheString",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToReverseTheContentsOfTheString", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// The first of five selection factories (first item, first visible tab, item, last item,
        /// row). All five take only the caught exception and differ solely in key and code.
        /// </summary>
        [ExceptionDisplay("Client-Helper-1A591789", "1A591789", "Client", "Helper", "FailedToSelectTheFirstItemWithinTheSourceObjectProvided", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToSelectTheFirstItemWithinTheSourceObjectProvided(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToSelectTheFirstItemWithinTheSourceObjectProvided;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-1A591789",
                ResourceKey = "FailedToSelectTheFirstItemWithinTheSourceObjectProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToSelectTheFirstItemWithinTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Selection failure for the first visible tab of a tab control, code suffix AEB73FDB.
        /// </summary>
        [ExceptionDisplay("Client-Helper-AEB73FDB", "AEB73FDB", "Client", "Helper", "FailedToSelectTheFirstVisibleTabInTheTabControlProvided", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToSelectTheFirstVisibleTabInTheTabControlProvided(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToSelectTheFirstVisibleTabInTheTabControlProvided;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-AEB73FDB",
                ResourceKey = "FailedToSelectTheFirstVisibleTabInTheTabControlProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToSelectTheFirstVisibleTabInTheTabControlProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Selection failure for an arbitrary item within the source object, distinct from the
        /// first-item and last-item variants.
        /// </summary>
        [ExceptionDisplay("Client-Helper-887661FB", "887661FB", "Client", "Helper", "FailedToSelectTheItemWithinTheSourceObjectProvided", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToSelectTheItemWithinTheSourceObjectProvided(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToSelectTheItemWithinTheSourceObjectProvided;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-887661FB",
                ResourceKey = "FailedToSelectTheItemWithinTheSourceObjectProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToSelectTheItemWithinTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Selection failure for the last item within the source object, code suffix D4982A05.
        /// </summary>
        [ExceptionDisplay("Client-Helper-D4982A05", "D4982A05", "Client", "Helper", "FailedToSelectTheLastItemWithinTheSourceObjectProvided", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToSelectTheLastItemWithinTheSourceObjectProvided(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToSelectTheLastItemWithinTheSourceObjectProvided;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-D4982A05",
                ResourceKey = "FailedToSelectTheLastItemWithinTheSourceObjectProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToSelectTheLastItemWithinTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Selection failure for the row whose item is the source, the last of the selection group.
        /// </summary>
        [ExceptionDisplay("Client-Helper-BFA7E2A1", "BFA7E2A1", "Client", "Helper", "FailedToSelectTheRowWhereTheSourceProvidedIsAnItem", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToSelectTheRowWhereTheSourceProvidedIsAnItem(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToSelectTheRowWhereTheSourceProvidedIsAnItem;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-BFA7E2A1",
                ResourceKey = "FailedToSelectTheRowWhereTheSourceProvidedIsAnItem",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToSelectTheRowWhereTheSourceProvidedIsAnItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to update details for a loaded attribute. Together with the next two
        /// factories, it forms a small group of update failures.
        /// </summary>
        [ExceptionDisplay("Client-Helper-EC551043", "EC551043", "Client", "Helper", "FailedToUpdateTheDetailsForTheLoadedAttribute", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToUpdateTheDetailsForTheLoadedAttribute(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToUpdateTheDetailsForTheLoadedAttribute;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-EC551043",
                ResourceKey = "FailedToUpdateTheDetailsForTheLoadedAttribute",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToUpdateTheDetailsForTheLoadedAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to update the tooltip details of a search result item, code suffix
        /// 8EA1A243.
        /// </summary>
        [ExceptionDisplay("Client-Helper-8EA1A243", "8EA1A243", "Client", "Helper", "FailedToUpdateTheDetailsForTheSearchResultItemTooltip", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToUpdateTheDetailsForTheSearchResultItemTooltip(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToUpdateTheDetailsForTheSearchResultItemTooltip;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-8EA1A243",
                ResourceKey = "FailedToUpdateTheDetailsForTheSearchResultItemTooltip",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToUpdateTheDetailsForTheSearchResultItemTooltip", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Wraps a failure to update search options from search text. It is the last factory here
        /// that takes only an inner exception before the parameterless group.
        /// </summary>
        [ExceptionDisplay("Client-Helper-874BD900", "874BD900", "Client", "Helper", "FailedToUpdateTheSearchOptionsFromTheSearchText", "HelperPelneRexException")]
        public static HelperPelneRexException FailedToUpdateTheSearchOptionsFromTheSearchText(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.FailedToUpdateTheSearchOptionsFromTheSearchText;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-874BD900",
                ResourceKey = "FailedToUpdateTheSearchOptionsFromTheSearchText",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("FailedToUpdateTheSearchOptionsFromTheSearchText", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Parameterless and with no inner exception. It reports a condition detected by the caller
        /// rather than wrapping a caught failure, so it uses the message-only constructor.
        /// </summary>
        [ExceptionDisplay("Client-Helper-8575A56E", "8575A56E", "Client", "Helper", "InstallerDownloadWasNotSuccessful", "HelperPelneRexException")]
        public static HelperPelneRexException InstallerDownloadWasNotSuccessful()
        {
            // The unformatted resource text is taken as is; there is nothing to format and no
            // inner exception to attach.
            string resourceMessage = PelneRexExceptions.Helper.InstallerDownloadWasNotSuccessful;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage)
            {
                ExceptionCode = "Client-Helper-8575A56E",
                ResourceKey = "InstallerDownloadWasNotSuccessful",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("InstallerDownloadWasNotSuccessful", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Parameterless: reports that an installer was not found in the installed list. No name or
        /// path is carried in the message.
        /// </summary>
        [ExceptionDisplay("Client-Helper-CF823E4C", "CF823E4C", "Client", "Helper", "InstallerNotFoundInInstalledList", "HelperPelneRexException")]
        public static HelperPelneRexException InstallerNotFoundInInstalledList()
        {
            string resourceMessage = PelneRexExceptions.Helper.InstallerNotFoundInInstalledList;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage)
            {
                ExceptionCode = "Client-Helper-CF823E4C",
                ResourceKey = "InstallerNotFoundInInstalledList",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("InstallerNotFoundInInstalledList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Parameterless: reports that no assemblies were found to update, code suffix 39D3F898.
        /// </summary>
        [ExceptionDisplay("Client-Helper-39D3F898", "39D3F898", "Client", "Helper", "NoAssembliesWereFoundToUpdate", "HelperPelneRexException")]
        public static HelperPelneRexException NoAssembliesWereFoundToUpdate()
        {
            string resourceMessage = PelneRexExceptions.Helper.NoAssembliesWereFoundToUpdate;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage)
            {
                ExceptionCode = "Client-Helper-39D3F898",
                ResourceKey = "NoAssembliesWereFoundToUpdate",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("NoAssembliesWereFoundToUpdate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Parameterless: reports a mismatch between the requested plug-in and the type provided.
        /// Neither type is formatted into the text.
        /// </summary>
        [ExceptionDisplay("Client-Helper-7BC8CB30", "7BC8CB30", "Client", "Helper", "PluginRequestedDoesNotMatchTheTypeProvided", "HelperPelneRexException")]
        public static HelperPelneRexException PluginRequestedDoesNotMatchTheTypeProvided()
        {
            string resourceMessage = PelneRexExceptions.Helper.PluginRequestedDoesNotMatchTheTypeProvided;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage)
            {
                ExceptionCode = "Client-Helper-7BC8CB30",
                ResourceKey = "PluginRequestedDoesNotMatchTheTypeProvided",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("PluginRequestedDoesNotMatchTheTypeProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Takes two format arguments and no inner exception. Their order fixes which value lands
        /// in {0} and which in {1}, for the localized and the invariant template alike.
        /// </summary>
        [ExceptionDisplay("Client-Helper-B7EEBF57", "B7EEBF57", "Client", "Helper", "TaskSpecifiedCouldNotBeFoundAndMayNoLongerExist", "HelperPelneRexException")]
        public static HelperPelneRexException TaskSpecifiedCouldNotBeFoundAndMayNoLongerExist(object arg0, object arg1)
        {
            // For a template such as "Task {0} in {1} was not found" with "Nightly" and "Queue A",
            // the message reads "Task Nightly in Queue A was not found". A template that uses {2}
            // throws FormatException on this line.
            string resourceMessage = string.Format(PelneRexExceptions.Helper.TaskSpecifiedCouldNotBeFoundAndMayNoLongerExist, arg0, arg1);
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage)
            {
                ExceptionCode = "Client-Helper-B7EEBF57",
                ResourceKey = "TaskSpecifiedCouldNotBeFoundAndMayNoLongerExist",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                // The invariant copy receives arg0 and arg1 in the same order as the localized one
                // above.
                ex.InvariantMessage = string.Format(PelneRexExceptions.Helper.ResourceManager.GetString("TaskSpecifiedCouldNotBeFoundAndMayNoLongerExist", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Parameterless: reports that the client page host could not be found, code suffix
        /// 9EC69BCC.
        /// </summary>
        [ExceptionDisplay("Client-Helper-9EC69BCC", "9EC69BCC", "Client", "Helper", "TheClientPageHostCouldNotBeFound", "HelperPelneRexException")]
        public static HelperPelneRexException TheClientPageHostCouldNotBeFound()
        {
            string resourceMessage = PelneRexExceptions.Helper.TheClientPageHostCouldNotBeFound;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage)
            {
                ExceptionCode = "Client-Helper-9EC69BCC",
                ResourceKey = "TheClientPageHostCouldNotBeFound",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("TheClientPageHostCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Parameterless: reports that the current application does not support IClientPageHost. It
        /// is a sibling of the factory above, with a separate code.
        /// </summary>
        [ExceptionDisplay("Client-Helper-4B00E346", "4B00E346", "Client", "Helper", "TheCurrentApplicationDoesNotSupportIClientPageHost", "HelperPelneRexException")]
        public static HelperPelneRexException TheCurrentApplicationDoesNotSupportIClientPageHost()
        {
            string resourceMessage = PelneRexExceptions.Helper.TheCurrentApplicationDoesNotSupportIClientPageHost;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage)
            {
                ExceptionCode = "Client-Helper-4B00E346",
                ResourceKey = "TheCurrentApplicationDoesNotSupportIClientPageHost",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("TheCurrentApplicationDoesNotSupportIClientPageHost", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Inner exception first, then the value formatted into the text. The key
        /// "UnableToTranslateMessage" differs from the next factory's key only by its suffix, and
        /// both must match their resource entries exactly.
        /// </summary>
        [ExceptionDisplay("Client-Helper-A43664EB", "A43664EB", "Client", "Helper", "UnableToTranslateMessage", "HelperPelneRexException")]
        public static HelperPelneRexException UnableToTranslateMessage(System.Exception exception, object arg0)
        {
            // arg0 is formatted into the localized template, so the message can say what could not
            // be translated. A null arg0 formats as an empty string.
            string resourceMessage = string.Format(PelneRexExceptions.Helper.UnableToTranslateMessage, arg0);
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-A43664EB",
                ResourceKey = "UnableToTranslateMessage",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRexExceptions.Helper.ResourceManager.GetString("UnableToTranslateMessage", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// Takes only the caught exception; no argument is formatted, so the message text alone
        /// carries the null-or-empty condition.
        /// </summary>
        [ExceptionDisplay("Client-Helper-191E21FE", "191E21FE", "Client", "Helper", "UnableToTranslateMessageCodeWasNullOrEmpty", "HelperPelneRexException")]
        public static HelperPelneRexException UnableToTranslateMessageCodeWasNullOrEmpty(System.Exception exception)
        {
            string resourceMessage = PelneRexExceptions.Helper.UnableToTranslateMessageCodeWasNullOrEmpty;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage, exception)
            {
                ExceptionCode = "Client-Helper-191E21FE",
                ResourceKey = "UnableToTranslateMessageCodeWasNullOrEmpty",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("UnableToTranslateMessageCodeWasNullOrEmpty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<HelperPelneRexException>();
        }

        /// <summary>
        /// The last factory: parameterless with no inner exception. It reports that a window must
        /// be shown before its glass is extended.
        /// </summary>
        [ExceptionDisplay("Client-Helper-C3C1669C", "C3C1669C", "Client", "Helper", "WindowMustBeShownBeforeExtendingGlass", "HelperPelneRexException")]
        public static HelperPelneRexException WindowMustBeShownBeforeExtendingGlass()
        {
            // Read unformatted from the Helper resource class for the current resource culture.
            string resourceMessage = PelneRexExceptions.Helper.WindowMustBeShownBeforeExtendingGlass;
            HelperPelneRexException ex = new HelperPelneRexException(resourceMessage)
            {
                ExceptionCode = "Client-Helper-C3C1669C",
                ResourceKey = "WindowMustBeShownBeforeExtendingGlass",
                ResourceFileName = "Helper",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Helper.Culture.IsInvariantUICulture())
            {
                // As elsewhere, this neutral copy is assigned only when the resource culture is
                // not the invariant UI culture.
                ex.InvariantMessage = PelneRexExceptions.Helper.ResourceManager.GetString("WindowMustBeShownBeforeExtendingGlass", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the AddMetadata result, as every factory in this class does, after the
            // identity and the messages are final.
            return ex.AddMetadata<HelperPelneRexException>();
        }
    }
}
