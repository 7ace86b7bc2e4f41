#pragma warning disable 1591

namespace PelneRex.Shared.Exceptions
{
    using System;
    using System.Text;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Exceptions.Globalization;
    using PelneRexExceptions = PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions;

    /// <summary>
    /// Every instance carries four identifiers declared in the base hierarchy: ResourceFileName,
    /// ResourceGroupName, ResourceKey and ExceptionCode. On every path in this class,
    /// ResourceFileName ends as ClientJobs and ResourceGroupName as Shared. Only ResourceKey and
    /// ExceptionCode differ between factories.
    /// </summary>
    public class ClientJobsException : PelneRexException
    {
        /// <summary>
        /// Calls the base constructor with no text and then assigns only the fallback identifiers.
        /// Nothing in this class calls this constructor.
        /// </summary>
        public ClientJobsException()
        {
            // These assignments run after the base constructor finishes, so they replace whatever
            // identifiers the base may have set. The block is written out in each constructor
            // because none of them chains to another through this(...).
            this.ResourceFileName = @"ClientJobs";
            this.ResourceGroupName = @"Shared";
            // DynamicMessage is the key that remains when no named factory replaces it, as on both
            // WithMessage paths.
            this.ResourceKey = @"DynamicMessage";
            // The 0000000 suffix is the fallback code shared by all three constructors and both
            // WithMessage overloads.
            this.ExceptionCode = @"Shared-ClientJobs-0000000";
        }
        
        /// <summary>
        /// Passes the caller's text to the base unchanged and makes no resource lookup. The text is
        /// in whatever language the caller produced, and InvariantMessage is not assigned on this
        /// path.
        /// </summary>
        public ClientJobsException(string message)
            : base(message)
        {
            this.ResourceFileName = @"ClientJobs";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-ClientJobs-0000000";
        }
        
        /// <summary>
        /// Forwards both the text and inner to the base constructor, then applies the same fallback
        /// identifiers as the other two constructors.
        /// </summary>
        public ClientJobsException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = @"ClientJobs";
            this.ResourceGroupName = @"Shared";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Shared-ClientJobs-0000000";
        }
       
        /// <summary>
        /// The first attribute argument is always the third, fourth and second arguments joined
        /// with hyphens, here Shared-ClientJobs-0000000. This matches the code the constructor
        /// assigns. The fifth argument names the factory method, not the resource key, which stays
        /// DynamicMessage.
        /// </summary>
        [ExceptionDisplay(@"Shared-ClientJobs-0000000", @"0000000", @"Shared", "ClientJobs", "WithMessage", "ClientJobsException")]
        public static ClientJobsException WithMessage(string message)
        {
            // AddMetadata is the last step and its result is what the caller receives. The
            // identifiers are already fixed by the constructor when it runs.
            return new ClientJobsException(message).AddMetadata<ClientJobsException>();
        }
        
        /// <summary>
        /// Unlike the single-argument overload, this overload has no ExceptionDisplay attribute.
        /// The instance it returns still carries the same fallback code and DynamicMessage key.
        /// </summary>
        public static ClientJobsException WithMessage(string message, Exception exception)
        {
            // Construction fixes every identifier before AddMetadata runs, and no field is changed
            // after that call.
            return new ClientJobsException(message, exception).AddMetadata<ClientJobsException>();
        }
        
        /// <summary>
        /// This is the template followed by every parameterless named factory below. The text comes
        /// from the accessor property of the same name, and the code and key overwrite the
        /// constructor defaults. File and group are reassigned to the values they already held. The
        /// invariant copy is fetched only when the accessor culture is not invariant.
        /// </summary>
        [ExceptionDisplay(@"Shared-ClientJobs-3409E7E1", @"3409E7E1", @"Shared", "ClientJobs", "AttributeHasNotBeenSet", "ClientJobsException")]
        public static ClientJobsException AttributeHasNotBeenSet()
        {
            // The property is read once here, so the text stored in the base is fixed at this
            // point. It does not follow later culture changes.
            string message = (PelneRexExceptions.ClientJobs.AttributeHasNotBeenSet);
            var exception = new ClientJobsException(message);
            // This overwrites the constructor's 0000000 fallback. Traced through,
            // AttributeHasNotBeenSet() ends with ExceptionCode Shared-ClientJobs-3409E7E1 and
            // ResourceKey AttributeHasNotBeenSet.
            exception.ExceptionCode = @"Shared-ClientJobs-3409E7E1";
            exception.ResourceKey = "AttributeHasNotBeenSet";
            // The constructor already set file and group to ClientJobs and Shared, so these two
            // assignments leave the values as they were.
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            // The check reads the accessor's own Culture property, not the current thread's
            // culture. When IsInvariantUICulture reports true, no second lookup is made and
            // InvariantMessage is not assigned here.
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                // The key passed to GetString must be spelled exactly like the accessor property
                // and ResourceKey. ResourceManager.GetString returns null for a key it cannot
                // find, so a misspelling leaves InvariantMessage null without raising an error
                // here.
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("AttributeHasNotBeenSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Every exit from a named factory passes through AddMetadata after the code, key,
            // file, group and any InvariantMessage are in place.
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-94AC14B2", @"94AC14B2", @"Shared", "ClientJobs", "AudienceDefinitionNotFound", "ClientJobsException")]
        public static ClientJobsException AudienceDefinitionNotFound()
        {
            string message = (PelneRexExceptions.ClientJobs.AudienceDefinitionNotFound);
            var exception = new ClientJobsException(message);
            // Renaming the method changes neither this code nor the ResourceKey below. The
            // attribute, the key literal, the GetString argument and the accessor property are
            // four separate spellings, and they must be kept identical by hand.
            exception.ExceptionCode = @"Shared-ClientJobs-94AC14B2";
            exception.ResourceKey = "AudienceDefinitionNotFound";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("AudienceDefinitionNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-8AA22095", @"8AA22095", @"Shared", "ClientJobs", "CachedAttributeListNotFound", "ClientJobsException")]
        public static ClientJobsException CachedAttributeListNotFound()
        {
            // The message takes no arguments and is not passed through string.Format. Any braces
            // in the resource text therefore appear literally and cannot cause a FormatException.
            string message = (PelneRexExceptions.ClientJobs.CachedAttributeListNotFound);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-8AA22095";
            exception.ResourceKey = "CachedAttributeListNotFound";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("CachedAttributeListNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        /// <summary>
        /// The second attribute argument is the tail of the first. A change to either one must be
        /// mirrored in the other and in the ExceptionCode assignment in the body.
        /// </summary>
        [ExceptionDisplay(@"Shared-ClientJobs-F4083FEE", @"F4083FEE", @"Shared", "ClientJobs", "ChannelContactKeyDoesNotReferenceNoSQLDatabaseDefinition", "ClientJobsException")]
        public static ClientJobsException ChannelContactKeyDoesNotReferenceNoSQLDatabaseDefinition()
        {
            string message = (PelneRexExceptions.ClientJobs.ChannelContactKeyDoesNotReferenceNoSQLDatabaseDefinition);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-F4083FEE";
            exception.ResourceKey = "ChannelContactKeyDoesNotReferenceNoSQLDatabaseDefinition";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("ChannelContactKeyDoesNotReferenceNoSQLDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-11AB9A19", @"11AB9A19", @"Shared", "ClientJobs", "ChannelContactKeyIsNotParameterAttributeUnableToDetermineCollectionToUpdate", "ClientJobsException")]
        public static ClientJobsException ChannelContactKeyIsNotParameterAttributeUnableToDetermineCollectionToUpdate()
        {
            string message = (PelneRexExceptions.ClientJobs.ChannelContactKeyIsNotParameterAttributeUnableToDetermineCollectionToUpdate);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-11AB9A19";
            exception.ResourceKey = "ChannelContactKeyIsNotParameterAttributeUnableToDetermineCollectionToUpdate";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                // The invariant lookup names the key as a literal instead of reading back
                // ResourceKey. If the resource entry is renamed, both strings must be edited
                // together.
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("ChannelContactKeyIsNotParameterAttributeUnableToDetermineCollectionToUpdate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-86C7D53F", @"86C7D53F", @"Shared", "ClientJobs", "ChannelContactKeyReferencesMissingNoSQLDatabaseDefinition", "ClientJobsException")]
        public static ClientJobsException ChannelContactKeyReferencesMissingNoSQLDatabaseDefinition()
        {
            string message = (PelneRexExceptions.ClientJobs.ChannelContactKeyReferencesMissingNoSQLDatabaseDefinition);
            // A new instance is created on every call, and the class keeps no static fields.
            // Nothing built by one call is shared with another.
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-86C7D53F";
            exception.ResourceKey = "ChannelContactKeyReferencesMissingNoSQLDatabaseDefinition";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("ChannelContactKeyReferencesMissingNoSQLDatabaseDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-C96474C0", @"C96474C0", @"Shared", "ClientJobs", "ChannelDoesNotReSubscribe", "ClientJobsException")]
        public static ClientJobsException ChannelDoesNotReSubscribe()
        {
            // Calling ChannelDoesNotReSubscribe() takes the text from the accessor and sets code
            // Shared-ClientJobs-C96474C0 and key ChannelDoesNotReSubscribe. For a non-invariant
            // accessor culture, it looks up the same key again under CultureInfo.InvariantCulture.
            string message = (PelneRexExceptions.ClientJobs.ChannelDoesNotReSubscribe);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-C96474C0";
            exception.ResourceKey = "ChannelDoesNotReSubscribe";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("ChannelDoesNotReSubscribe", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-6A8633AE", @"6A8633AE", @"Shared", "ClientJobs", "ChannelNotFound", "ClientJobsException")]
        public static ClientJobsException ChannelNotFound()
        {
            string message = (PelneRexExceptions.ClientJobs.ChannelNotFound);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-6A8633AE";
            exception.ResourceKey = "ChannelNotFound";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                // Because GetString is given CultureInfo.InvariantCulture explicitly,
                // InvariantMessage does not depend on the UI culture of the thread that builds the
                // exception.
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("ChannelNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-BFC792AD", @"BFC792AD", @"Shared", "ClientJobs", "CollectionTypeNotValid", "ClientJobsException")]
        public static ClientJobsException CollectionTypeNotValid()
        {
            string message = (PelneRexExceptions.ClientJobs.CollectionTypeNotValid);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-BFC792AD";
            exception.ResourceKey = "CollectionTypeNotValid";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            // InvariantMessage is the only value set conditionally. The code, key, file and group
            // are assigned on every call regardless of culture.
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("CollectionTypeNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        /// <summary>
        /// The attribute sits on the factory method rather than on the class. Each code can
        /// therefore be read through reflection on the method that produces it.
        /// </summary>
        [ExceptionDisplay(@"Shared-ClientJobs-F767E980", @"F767E980", @"Shared", "ClientJobs", "CompletedResultsNotFoundForWaterfallInstance", "ClientJobsException")]
        public static ClientJobsException CompletedResultsNotFoundForWaterfallInstance()
        {
            string message = (PelneRexExceptions.ClientJobs.CompletedResultsNotFoundForWaterfallInstance);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-F767E980";
            exception.ResourceKey = "CompletedResultsNotFoundForWaterfallInstance";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("CompletedResultsNotFoundForWaterfallInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-565F2440", @"565F2440", @"Shared", "ClientJobs", "ContentManagementConnectorNotFound", "ClientJobsException")]
        public static ClientJobsException ContentManagementConnectorNotFound()
        {
            string message = (PelneRexExceptions.ClientJobs.ContentManagementConnectorNotFound);
            // The text goes to the single-string constructor, so no inner exception is attached.
            // The only factory here that accepts an inner exception is WithMessage(string,
            // Exception), which does not use resource text.
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-565F2440";
            exception.ResourceKey = "ContentManagementConnectorNotFound";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("ContentManagementConnectorNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        /// <summary>
        /// This is one of two factories here that take an argument. arg0 is typed object and is
        /// inserted into both the localized and the invariant text, so the same value appears in
        /// Message and InvariantMessage.
        /// </summary>
        [ExceptionDisplay(@"Shared-ClientJobs-FEC27BA9", @"FEC27BA9", @"Shared", "ClientJobs", "DatabaseReferencedByAttributeCannotBeFound", "ClientJobsException")]
        public static ClientJobsException DatabaseReferencedByAttributeCannotBeFound(object arg0)
        {
            // string.Format without a provider formats arg0 under the current culture. For
            // example, a template containing {0} with arg0 equal to Orders yields text with Orders
            // in that place. A null arg0 inserts an empty string. A placeholder index above 0 in
            // the template throws FormatException before any exception object exists.
            string message = string.Format(PelneRexExceptions.ClientJobs.DatabaseReferencedByAttributeCannotBeFound, arg0);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-FEC27BA9";
            exception.ResourceKey = "DatabaseReferencedByAttributeCannotBeFound";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                // arg0 is formatted with the current culture even though the template here is the
                // invariant one. If GetString finds no invariant entry and returns null,
                // string.Format throws ArgumentNullException from inside this factory.
                exception.InvariantMessage = string.Format(PelneRexExceptions.ClientJobs.ResourceManager.GetString("DatabaseReferencedByAttributeCannotBeFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-D53096E6", @"D53096E6", @"Shared", "ClientJobs", "ExternalFolderHasNotBeenConfigured", "ClientJobsException")]
        public static ClientJobsException ExternalFolderHasNotBeenConfigured()
        {
            string message = (PelneRexExceptions.ClientJobs.ExternalFolderHasNotBeenConfigured);
            var exception = new ClientJobsException(message);
            // After this line and the next, the instance differs from one built by the constructor
            // only in ExceptionCode and ResourceKey. The message was already fixed when the
            // constructor ran.
            exception.ExceptionCode = @"Shared-ClientJobs-D53096E6";
            exception.ResourceKey = "ExternalFolderHasNotBeenConfigured";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("ExternalFolderHasNotBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-71A5DA6E", @"71A5DA6E", @"Shared", "ClientJobs", "FailedToAlterTable", "ClientJobsException")]
        public static ClientJobsException FailedToAlterTable()
        {
            // The factory takes no parameters and attaches no inner exception, so the resulting
            // exception carries only the fixed resource text and identifiers.
            string message = (PelneRexExceptions.ClientJobs.FailedToAlterTable);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-71A5DA6E";
            exception.ResourceKey = "FailedToAlterTable";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("FailedToAlterTable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        /// <summary>
        /// The third, fourth and sixth attribute arguments are Shared, ClientJobs and
        /// ClientJobsException on every attribute in this class. Only the codes and the fifth
        /// argument change.
        /// </summary>
        [ExceptionDisplay(@"Shared-ClientJobs-21BB46EF", @"21BB46EF", @"Shared", "ClientJobs", "FileIDDoesNotMatchAnOffer", "ClientJobsException")]
        public static ClientJobsException FileIDDoesNotMatchAnOffer()
        {
            string message = (PelneRexExceptions.ClientJobs.FileIDDoesNotMatchAnOffer);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-21BB46EF";
            exception.ResourceKey = "FileIDDoesNotMatchAnOffer";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("FileIDDoesNotMatchAnOffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-8659F338", @"8659F338", @"Shared", "ClientJobs", "FileOutputDirectoryConfigurationPropertyCouldNotBeFound", "ClientJobsException")]
        public static ClientJobsException FileOutputDirectoryConfigurationPropertyCouldNotBeFound()
        {
            string message = (PelneRexExceptions.ClientJobs.FileOutputDirectoryConfigurationPropertyCouldNotBeFound);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-8659F338";
            exception.ResourceKey = "FileOutputDirectoryConfigurationPropertyCouldNotBeFound";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            // This condition has the same shape in every named factory. Only the key literal
            // inside the branch differs.
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("FileOutputDirectoryConfigurationPropertyCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-ECC35A61", @"ECC35A61", @"Shared", "ClientJobs", "FileOutputDirectoryConfigurationPropertyCouldNotBeFoundToExecuteStorageItemExportJob", "ClientJobsException")]
        public static ClientJobsException FileOutputDirectoryConfigurationPropertyCouldNotBeFoundToExecuteStorageItemExportJob()
        {
            string message = (PelneRexExceptions.ClientJobs.FileOutputDirectoryConfigurationPropertyCouldNotBeFoundToExecuteStorageItemExportJob);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-ECC35A61";
            // This key and the one in the factory above start with the same text but are distinct
            // resource entries. Each factory looks up only its own key.
            exception.ResourceKey = "FileOutputDirectoryConfigurationPropertyCouldNotBeFoundToExecuteStorageItemExportJob";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("FileOutputDirectoryConfigurationPropertyCouldNotBeFoundToExecuteStorageItemExportJob", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-480AEEE3", @"480AEEE3", @"Shared", "ClientJobs", "ItemToTestNotFound", "ClientJobsException")]
        public static ClientJobsException ItemToTestNotFound()
        {
            // The exception is returned, not thrown. The caller decides whether to throw it, and
            // the stack trace is recorded at the caller's throw statement.
            string message = (PelneRexExceptions.ClientJobs.ItemToTestNotFound);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-480AEEE3";
            exception.ResourceKey = "ItemToTestNotFound";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("ItemToTestNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Because the caller performs the throw, a caller can also inspect or log the returned
            // exception without throwing it.
            return exception.AddMetadata<ClientJobsException>();
        }
        
        /// <summary>
        /// Traced through, ListNotFound() ends with ExceptionCode Shared-ClientJobs-EF7A8B21 and
        /// ResourceKey ListNotFound. ResourceFileName ClientJobs and ResourceGroupName Shared are
        /// unchanged from the constructor.
        /// </summary>
        [ExceptionDisplay(@"Shared-ClientJobs-EF7A8B21", @"EF7A8B21", @"Shared", "ClientJobs", "ListNotFound", "ClientJobsException")]
        public static ClientJobsException ListNotFound()
        {
            string message = (PelneRexExceptions.ClientJobs.ListNotFound);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-EF7A8B21";
            exception.ResourceKey = "ListNotFound";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("ListNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-4FFF51DF", @"4FFF51DF", @"Shared", "ClientJobs", "LookupKeyDoesNotContainReferenceToNoSQLDefinition", "ClientJobsException")]
        public static ClientJobsException LookupKeyDoesNotContainReferenceToNoSQLDefinition()
        {
            string message = (PelneRexExceptions.ClientJobs.LookupKeyDoesNotContainReferenceToNoSQLDefinition);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-4FFF51DF";
            exception.ResourceKey = "LookupKeyDoesNotContainReferenceToNoSQLDefinition";
            // Between construction and this line the instance briefly holds the DynamicMessage
            // key. Nothing observes that value, because the instance has not yet left this method.
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("LookupKeyDoesNotContainReferenceToNoSQLDefinition", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-B075B7DE", @"B075B7DE", @"Shared", "ClientJobs", "NoEmailAddressAttributeHasBeenConfiguredForThisChannelOrOffer", "ClientJobsException")]
        public static ClientJobsException NoEmailAddressAttributeHasBeenConfiguredForThisChannelOrOffer()
        {
            string message = (PelneRexExceptions.ClientJobs.NoEmailAddressAttributeHasBeenConfiguredForThisChannelOrOffer);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-B075B7DE";
            exception.ResourceKey = "NoEmailAddressAttributeHasBeenConfiguredForThisChannelOrOffer";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            // When the accessor culture is invariant, this branch is skipped and the exception
            // carries its text only in Message.
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("NoEmailAddressAttributeHasBeenConfiguredForThisChannelOrOffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        /// <summary>
        /// The method name, the fifth attribute argument and the resource key are all
        /// NoOfferContentFound. The code suffix 9D3D0396 is independent of that name and must be
        /// copied as it is.
        /// </summary>
        [ExceptionDisplay(@"Shared-ClientJobs-9D3D0396", @"9D3D0396", @"Shared", "ClientJobs", "NoOfferContentFound", "ClientJobsException")]
        public static ClientJobsException NoOfferContentFound()
        {
            string message = (PelneRexExceptions.ClientJobs.NoOfferContentFound);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-9D3D0396";
            exception.ResourceKey = "NoOfferContentFound";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("NoOfferContentFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-945C78AA", @"945C78AA", @"Shared", "ClientJobs", "NoRecipientNumberAttributeHasBeenConfiguredForThisChannelOrOffer", "ClientJobsException")]
        public static ClientJobsException NoRecipientNumberAttributeHasBeenConfiguredForThisChannelOrOffer()
        {
            // The method adds no handling around this read. Any exception thrown by the resource
            // lookup reaches the caller instead of a ClientJobsException.
            string message = (PelneRexExceptions.ClientJobs.NoRecipientNumberAttributeHasBeenConfiguredForThisChannelOrOffer);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-945C78AA";
            exception.ResourceKey = "NoRecipientNumberAttributeHasBeenConfiguredForThisChannelOrOffer";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("NoRecipientNumberAttributeHasBeenConfiguredForThisChannelOrOffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-5104DB40", @"5104DB40", @"Shared", "ClientJobs", "NoResultsAvailable", "ClientJobsException")]
        public static ClientJobsException NoResultsAvailable()
        {
            string message = (PelneRexExceptions.ClientJobs.NoResultsAvailable);
            var exception = new ClientJobsException(message);
            // ExceptionCode is assigned through the instance, so it belongs to this object alone.
            // Setting it affects no other exception built by this class.
            exception.ExceptionCode = @"Shared-ClientJobs-5104DB40";
            exception.ResourceKey = "NoResultsAvailable";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("NoResultsAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-86774FBB", @"86774FBB", @"Shared", "ClientJobs", "NoSQLDatabasesDoNotSupportRefreshingOfAttributeValueCounts", "ClientJobsException")]
        public static ClientJobsException NoSQLDatabasesDoNotSupportRefreshingOfAttributeValueCounts()
        {
            string message = (PelneRexExceptions.ClientJobs.NoSQLDatabasesDoNotSupportRefreshingOfAttributeValueCounts);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-86774FBB";
            exception.ResourceKey = "NoSQLDatabasesDoNotSupportRefreshingOfAttributeValueCounts";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                // With a non-invariant culture this is a second resource read for the same key.
                // With an invariant culture only the accessor read happens.
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("NoSQLDatabasesDoNotSupportRefreshingOfAttributeValueCounts", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        /// <summary>
        /// The code 7902EE4F appears in three places that must agree: the full code in the
        /// attribute, the short code in the attribute and the ExceptionCode assignment in the body.
        /// </summary>
        [ExceptionDisplay(@"Shared-ClientJobs-7902EE4F", @"7902EE4F", @"Shared", "ClientJobs", "NoSQLOfferHistoryDefinitionNotFound", "ClientJobsException")]
        public static ClientJobsException NoSQLOfferHistoryDefinitionNotFound()
        {
            string message = (PelneRexExceptions.ClientJobs.NoSQLOfferHistoryDefinitionNotFound);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-7902EE4F";
            exception.ResourceKey = "NoSQLOfferHistoryDefinitionNotFound";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("NoSQLOfferHistoryDefinitionNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-8BB10777", @"8BB10777", @"Shared", "ClientJobs", "NoWorkflowCommandHandlerHasBeenRegistered", "ClientJobsException")]
        public static ClientJobsException NoWorkflowCommandHandlerHasBeenRegistered()
        {
            string message = (PelneRexExceptions.ClientJobs.NoWorkflowCommandHandlerHasBeenRegistered);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-8BB10777";
            exception.ResourceKey = "NoWorkflowCommandHandlerHasBeenRegistered";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("NoWorkflowCommandHandlerHasBeenRegistered", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The type argument given to AddMetadata is this class. The returned value therefore
            // matches the factory's declared return type without a cast.
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-18EA76B7", @"18EA76B7", @"Shared", "ClientJobs", "OfferNotFound", "ClientJobsException")]
        public static ClientJobsException OfferNotFound()
        {
            string message = (PelneRexExceptions.ClientJobs.OfferNotFound);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-18EA76B7";
            exception.ResourceKey = "OfferNotFound";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                // If the invariant resources lack OfferNotFound, InvariantMessage is simply null.
                // Unlike the two factories that call string.Format, nothing here throws on a
                // missing entry.
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("OfferNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        [ExceptionDisplay(@"Shared-ClientJobs-19E50EC3", @"19E50EC3", @"Shared", "ClientJobs", "OfferTemplateNotFound", "ClientJobsException")]
        public static ClientJobsException OfferTemplateNotFound()
        {
            string message = (PelneRexExceptions.ClientJobs.OfferTemplateNotFound);
            // The constructor sets DynamicMessage and the fallback code first. The assignments on
            // the following lines must come after construction, or the constructor's values would
            // replace them.
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-19E50EC3";
            exception.ResourceKey = "OfferTemplateNotFound";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("OfferTemplateNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        /// <summary>
        /// This factory takes no argument and performs no null check despite its key's wording. It
        /// only builds the exception for a caller that has already detected the condition.
        /// </summary>
        [ExceptionDisplay(@"Shared-ClientJobs-4ADFDF0A", @"4ADFDF0A", @"Shared", "ClientJobs", "ResolutionKeyIsNull", "ClientJobsException")]
        public static ClientJobsException ResolutionKeyIsNull()
        {
            string message = (PelneRexExceptions.ClientJobs.ResolutionKeyIsNull);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-4ADFDF0A";
            exception.ResourceKey = "ResolutionKeyIsNull";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("ResolutionKeyIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        /// <summary>
        /// This is the second factory with an argument. It behaves like
        /// DatabaseReferencedByAttributeCannotBeFound, with arg0 placed into both the localized and
        /// the invariant text.
        /// </summary>
        [ExceptionDisplay(@"Shared-ClientJobs-BD116AA8", @"BD116AA8", @"Shared", "ClientJobs", "ResultsInstanceNotFoundForInstance", "ClientJobsException")]
        public static ClientJobsException ResultsInstanceNotFoundForInstance(object arg0)
        {
            // The argument is formatted under the current culture. A null arg0 inserts an empty
            // string, and a template index above 0 throws FormatException here.
            string message = string.Format(PelneRexExceptions.ClientJobs.ResultsInstanceNotFoundForInstance, arg0);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-BD116AA8";
            exception.ResourceKey = "ResultsInstanceNotFoundForInstance";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                // The invariant template comes from GetString, and a null result makes
                // string.Format throw ArgumentNullException. The exception being built is then
                // never returned.
                exception.InvariantMessage = string.Format(PelneRexExceptions.ClientJobs.ResourceManager.GetString("ResultsInstanceNotFoundForInstance", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        /// <summary>
        /// The suffix B98D49D has seven characters, so the codes in this class do not all have the
        /// same length. Code that compares or pads them cannot assume a fixed width.
        /// </summary>
        [ExceptionDisplay(@"Shared-ClientJobs-B98D49D", @"B98D49D", @"Shared", "ClientJobs", "UnableToLocatedNoSQLDefinitionUnqiqueKeyAttribute", "ClientJobsException")]
        public static ClientJobsException UnableToLocatedNoSQLDefinitionUnqiqueKeyAttribute()
        {
            string message = (PelneRexExceptions.ClientJobs.UnableToLocatedNoSQLDefinitionUnqiqueKeyAttribute);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-B98D49D";
            exception.ResourceKey = "UnableToLocatedNoSQLDefinitionUnqiqueKeyAttribute";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("UnableToLocatedNoSQLDefinitionUnqiqueKeyAttribute", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<ClientJobsException>();
        }
        
        /// <summary>
        /// Adding a factory means copying a block like this one and changing every related string
        /// together: the method name, both code strings in the attribute, the ExceptionCode, the
        /// ResourceKey, the accessor property and the GetString key.
        /// </summary>
        [ExceptionDisplay(@"Shared-ClientJobs-C9497D0F", @"C9497D0F", @"Shared", "ClientJobs", "WaterfallFailedUnexpectedlyNoErrorReported", "ClientJobsException")]
        public static ClientJobsException WaterfallFailedUnexpectedlyNoErrorReported()
        {
            string message = (PelneRexExceptions.ClientJobs.WaterfallFailedUnexpectedlyNoErrorReported);
            var exception = new ClientJobsException(message);
            exception.ExceptionCode = @"Shared-ClientJobs-C9497D0F";
            exception.ResourceKey = "WaterfallFailedUnexpectedlyNoErrorReported";
            exception.ResourceFileName = @"ClientJobs";
            exception.ResourceGroupName = @"Shared";
            if (!PelneRexExceptions.ClientJobs.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.ClientJobs.ResourceManager.GetString("WaterfallFailedUnexpectedlyNoErrorReported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every named factory, AddMetadata is called only after InvariantMessage has
            // been decided, so the invariant text is present whenever the branch above ran.
            return exception.AddMetadata<ClientJobsException>();
        }
    }
}
#pragma warning restore 1591
