/*
 * Builds localized user-facing exceptions for two error families: file permission failures and
 * FSINotFound cases. Each instance is tagged with an exception code and resource coordinates. Each
 * named static factory reads a message template from a resource class and fills in its argument
 * with string.Format where it has one. It then creates an instance whose object initializer
 * replaces the constructor defaults with that message's own code and resource key. When the
 * resource class's Culture is not the invariant UI culture, a second, invariant-culture copy of
 * the text is stored as InvariantMessage. AddMetadata<T>() is applied last and its result
 * returned.
 */
using PelneRex.Shared.Exceptions.Globalization;
using System;
using System.Text;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Permission-failure exception whose instances carry four tags: ResourceFileName,
    /// ResourceGroupName, ResourceKey and ExceptionCode. The constructors set generic
    /// DynamicMessage tags, and each named factory below overwrites the key and code with its own
    /// values.
    /// </summary>
    public class FilePermissionUserException : UserException
    {
        /// <summary>
        /// The defaults are assigned in the body, after the base constructor has run, so they hold
        /// even when no message is given. The code suffix 0000000 is also the one the WithMessage
        /// attribute lists.
        /// </summary>
        public FilePermissionUserException() : base()
        {
            this.ResourceFileName = "FilePermission";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-FilePermission-0000000";
        }
        /// <summary>
        /// Same defaults as the parameterless constructor. The text is passed to the base class
        /// exactly as given, with no resource lookup, so nothing here translates it.
        /// </summary>
        public FilePermissionUserException(string message) : base(message)
        {
            this.ResourceFileName = "FilePermission";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-FilePermission-0000000";
        }
        /// <summary>
        /// Passes inner to the base constructor alongside the text. The four tags are repeated in
        /// every constructor body because none of them chains to another through this(...), so a
        /// tag change has to be made in all three places.
        /// </summary>
        public FilePermissionUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "FilePermission";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-FilePermission-0000000";
        }

        /// <summary>
        /// Attribute arguments follow the pattern used on every factory: full code, code suffix,
        /// group, resource file, method name, class name. The full code is group, file and suffix
        /// joined by hyphens. For resource-backed factories the method name is also the
        /// ResourceKey; here the instance keeps the key DynamicMessage.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-0000000", "0000000", "Shared", "FilePermission", "WithMessage", "FilePermissionUserException")]
        public static FilePermissionUserException WithMessage(string message)
        {
            // Caller text goes in unchanged with the default tags. No InvariantMessage is set,
            // since there is no resource key to read again in another culture.
            return new FilePermissionUserException(message).AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Overload for wrapping a caught exception. It hands the exception to the constructor with
        /// the inner argument and applies the same AddMetadata step as the one-argument form.
        /// </summary>
        public static FilePermissionUserException WithMessage(string message, Exception exception)
        {
            return new FilePermissionUserException(message, exception).AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// First of the one-argument resource factories. All of them run the same five steps in the
        /// same order: read the template, format it with arg0, build the instance with its own
        /// tags, optionally add the invariant copy, then call AddMetadata.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-1998036B", "1998036B", "Shared", "FilePermission", "ThereIsAlreadyFolderCalledThatYouDoNotHavePermissionToRead", "FilePermissionUserException")]
        public static FilePermissionUserException ThereIsAlreadyFolderCalledThatYouDoNotHavePermissionToRead(object arg0)
        {
            // The resource property supplies the template, and string.Format renders arg0 with the
            // current culture's formatting. A null arg0 becomes an empty string. A template with
            // an index above {0} makes string.Format throw FormatException before any instance
            // exists.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ThereIsAlreadyFolderCalledThatYouDoNotHavePermissionToRead, arg0);
            // The object initializer runs after the constructor body, so these four values replace
            // the DynamicMessage defaults. The ResourceKey is the same resource name whose
            // property was read on the line above.
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-1998036B", ResourceKey = "ThereIsAlreadyFolderCalledThatYouDoNotHavePermissionToRead", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            // The invariant copy is made only when IsInvariantUICulture reports that the resource
            // class's Culture is not the invariant UI culture. Otherwise Message was already read
            // in that culture and InvariantMessage stays unset.
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                // Reads the same key directly from ResourceManager with
                // CultureInfo.InvariantCulture, which resolves to the neutral resources, and
                // formats it with the same arg0. The result is text that does not change with the
                // user's language.
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("ThereIsAlreadyFolderCalledThatYouDoNotHavePermissionToRead", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            // AddMetadata runs after every property is assigned, so whatever it records sees the
            // final code, key and both messages.
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Built exactly like the factory above; only the key YouCannotDeleteFolderAsItIsNotEmpty
        /// and its code differ. The two methods share no state, so each call yields an independent
        /// instance.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-F7C81016", "F7C81016", "Shared", "FilePermission", "YouCannotDeleteFolderAsItIsNotEmpty", "FilePermissionUserException")]
        public static FilePermissionUserException YouCannotDeleteFolderAsItIsNotEmpty(object arg0)
        {
            // Worked example: with arg0 = "Reports" and a template containing {0}, message becomes
            // that template with "Reports" in place of {0}. A template with no {0} simply ignores
            // arg0 without error.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouCannotDeleteFolderAsItIsNotEmpty, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-F7C81016", ResourceKey = "YouCannotDeleteFolderAsItIsNotEmpty", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            // The check reads the resource class's own Culture property rather than the thread's
            // UI culture, so setting that property decides whether the second copy is produced.
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouCannotDeleteFolderAsItIsNotEmpty", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Folder-access variant. It differs from its neighbours only in the resource key and the
        /// code, both of which appear in the attribute, the initializer and the two lookups.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-506010DB", "506010DB", "Shared", "FilePermission", "YouDoNotHavePermissionToAccessThisFolder", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToAccessThisFolder(object arg0)
        {
            // If the resource property yields null, string.Format throws ArgumentNullException
            // here and no exception object is produced.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToAccessThisFolder, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-506010DB", ResourceKey = "YouDoNotHavePermissionToAccessThisFolder", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            // The invariant copy depends on the same Culture test used by every factory in this
            // class, so the localized and invariant texts are never read from two different
            // resource files.
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                // ResourceManager.GetString returns null when the key is missing from the neutral
                // resources, and string.Format would then throw. The key string here must
                // therefore match the resource name exactly.
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToAccessThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Copy-items variant. Its resource key, used both for the property read and for the
        /// GetString call, must stay identical to the method name listed in the attribute.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-216E38A7", "216E38A7", "Shared", "FilePermission", "YouDoNotHavePermissionToCopyItemsToThisFolder", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToCopyItemsToThisFolder(object arg0)
        {
            // arg0 is typed object, so a number or date passed here is formatted with the current
            // culture before it is inserted into the template.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToCopyItemsToThisFolder, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-216E38A7", ResourceKey = "YouDoNotHavePermissionToCopyItemsToThisFolder", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToCopyItemsToThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Copy-to-folder variant. It is structurally identical to the copy-items factory above;
        /// callers pick between the two only by which resource text they want.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-EF1EE559", "EF1EE559", "Shared", "FilePermission", "YouDoNotHavePermissionToCopyToThisFolder", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToCopyToThisFolder(object arg0)
        {
            // Only one placeholder value is supplied, so the template may use {0} any number of
            // times but no higher index.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToCopyToThisFolder, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-EF1EE559", ResourceKey = "YouDoNotHavePermissionToCopyToThisFolder", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToCopyToThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// File-deletion variant, separate from the folder-deletion factory below. Each has its own
        /// key and code, so the two cases can be told apart by ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-998CCC94", "998CCC94", "Shared", "FilePermission", "YouDoNotHavePermissionToDeleteThisFile", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToDeleteThisFile(object arg0)
        {
            // Message is fixed at creation time in the culture the resource class resolves to at
            // that moment. Later culture changes do not alter it.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToDeleteThisFile, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-998CCC94", ResourceKey = "YouDoNotHavePermissionToDeleteThisFile", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToDeleteThisFile", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Folder-deletion variant. Its code and key differ from those of the not-empty factory,
        /// even though both concern deleting a folder.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-6A72F94E", "6A72F94E", "Shared", "FilePermission", "YouDoNotHavePermissionToDeleteThisFolder", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToDeleteThisFolder(object arg0)
        {
            // Same formatting rules as the other one-argument factories: a null arg0 prints empty
            // and extra placeholders throw.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToDeleteThisFolder, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-6A72F94E", ResourceKey = "YouDoNotHavePermissionToDeleteThisFolder", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToDeleteThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// File-modification variant. The code suffix in the attribute and in the initializer are
        /// the same literal, and both must change together if either does.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-1DB81A3", "1DB81A3", "Shared", "FilePermission", "YouDoNotHavePermissionToModifyThisFile", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToModifyThisFile(object arg0)
        {
            // The localized template is read through the resource property, while the invariant
            // text below is read through ResourceManager by name. Both reads must point at the
            // same key.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToModifyThisFile, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-1DB81A3", ResourceKey = "YouDoNotHavePermissionToModifyThisFile", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToModifyThisFile", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Folder-modification variant, built with the same five steps in the same order.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-52ADBB1F", "52ADBB1F", "Shared", "FilePermission", "YouDoNotHavePermissionToModifyThisFolder", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToModifyThisFolder(object arg0)
        {
            // Example: if the template holds "{0}" and arg0 is 42, the number is rendered with the
            // current culture's formatting and placed in the text.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToModifyThisFolder, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-52ADBB1F", ResourceKey = "YouDoNotHavePermissionToModifyThisFolder", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToModifyThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Move-items variant. Its tags are set only through the object initializer, after the
        /// constructor's defaults.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-4B357EAB", "4B357EAB", "Shared", "FilePermission", "YouDoNotHavePermissionToMoveItemsToThisFolder", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToMoveItemsToThisFolder(object arg0)
        {
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToMoveItemsToThisFolder, arg0);
            // Without this initializer the instance would keep the constructor's DynamicMessage
            // key and 0000000 code, and would be indistinguishable from a WithMessage result.
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-4B357EAB", ResourceKey = "YouDoNotHavePermissionToMoveItemsToThisFolder", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToMoveItemsToThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Restore-into-folder variant, the folder-target counterpart of the restore-file factory
        /// below.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-D0941367", "D0941367", "Shared", "FilePermission", "YouDoNotHavePermissionToRestoreIntoThisFolder", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToRestoreIntoThisFolder(object arg0)
        {
            // Formatting happens before construction, so a formatting failure surfaces as a
            // FormatException or ArgumentNullException from this method, not as this exception
            // type.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToRestoreIntoThisFolder, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-D0941367", ResourceKey = "YouDoNotHavePermissionToRestoreIntoThisFolder", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToRestoreIntoThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Restore-file variant. Apart from the key and code, its body is identical to the other
        /// file-targeted factories.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-70A7C13B", "70A7C13B", "Shared", "FilePermission", "YouDoNotHavePermissionToRestoreThisFile", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToRestoreThisFile(object arg0)
        {
            // The same arg0 is reused for the invariant text, so both messages describe the same
            // item.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToRestoreThisFile, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-70A7C13B", ResourceKey = "YouDoNotHavePermissionToRestoreThisFile", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToRestoreThisFile", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Save-to-folder variant, using the same Culture test and invariant lookup as the rest of
        /// the class.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-B7F98429", "B7F98429", "Shared", "FilePermission", "YouDoNotHavePermissionToSaveToThisFolder", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToSaveToThisFolder(object arg0)
        {
            // Template read and formatting follow the shared pattern: current culture for
            // rendering, and arg0 as the only argument.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToSaveToThisFolder, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-B7F98429", ResourceKey = "YouDoNotHavePermissionToSaveToThisFolder", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToSaveToThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Update-file variant. Its code and key are independent of the update-folder factory that
        /// follows.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-92E9B0C6", "92E9B0C6", "Shared", "FilePermission", "YouDoNotHavePermissionToUpdateThisFile", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToUpdateThisFile(object arg0)
        {
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToUpdateThisFile, arg0);
            // Key, file name and group in this initializer must match the resource property read
            // above, or the recorded coordinates would point at different text.
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-92E9B0C6", ResourceKey = "YouDoNotHavePermissionToUpdateThisFile", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToUpdateThisFile", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Update-folder variant, built with the same construction order as the other factories.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-F52EE76C", "F52EE76C", "Shared", "FilePermission", "YouDoNotHavePermissionToUpdateThisFolder", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToUpdateThisFolder(object arg0)
        {
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToUpdateThisFolder, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-F52EE76C", ResourceKey = "YouDoNotHavePermissionToUpdateThisFolder", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToUpdateThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// View-file variant. Like every factory here, it only builds and returns the exception and
        /// never throws it.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-CD315AE2", "CD315AE2", "Shared", "FilePermission", "YouDoNotHavePermissionToViewThisFile", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToViewThisFile(object arg0)
        {
            // Resolves the localized template at call time through the resource class, then
            // formats it with arg0.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToViewThisFile, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-CD315AE2", ResourceKey = "YouDoNotHavePermissionToViewThisFile", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToViewThisFile", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// View-folder variant, the folder counterpart of the view-file factory above.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-436FD2D0", "436FD2D0", "Shared", "FilePermission", "YouDoNotHavePermissionToViewThisFolder", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToViewThisFolder(object arg0)
        {
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToViewThisFolder, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-436FD2D0", ResourceKey = "YouDoNotHavePermissionToViewThisFolder", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToViewThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Write-to-file variant, following the same construction steps as the rest of the class.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-DAED5DD5", "DAED5DD5", "Shared", "FilePermission", "YouDoNotHavePermissionToWriteToThisFile", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToWriteToThisFile(object arg0)
        {
            // arg0 fills {0} in the template using the current culture, the same as in every other
            // one-argument factory.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToWriteToThisFile, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-DAED5DD5", ResourceKey = "YouDoNotHavePermissionToWriteToThisFile", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToWriteToThisFile", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            return instance.AddMetadata<FilePermissionUserException>();
        }

        /// <summary>
        /// Write-to-folder variant, the last permission factory, built the same way as the others.
        /// </summary>
        [ExceptionDisplay("Shared-FilePermission-CBA0FA91", "CBA0FA91", "Shared", "FilePermission", "YouDoNotHavePermissionToWriteToThisFolder", "FilePermissionUserException")]
        public static FilePermissionUserException YouDoNotHavePermissionToWriteToThisFolder(object arg0)
        {
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToWriteToThisFolder, arg0);
            var instance = new FilePermissionUserException(message) { ExceptionCode = "Shared-FilePermission-CBA0FA91", ResourceKey = "YouDoNotHavePermissionToWriteToThisFolder", ResourceFileName = "FilePermission", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToWriteToThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            // The type argument matches this class, so the call yields a
            // FilePermissionUserException as the return type requires.
            return instance.AddMetadata<FilePermissionUserException>();
        }
    }
    /// <summary>
    /// Not-found exception for the FSINotFound resource file, built the same way as the permission
    /// class. Its factories mix zero-argument messages, used as stored, with one formatted message.
    /// </summary>
    public class FSINotFoundUserException : UserException
    {
        /// <summary>
        /// Defaults mirror the permission class: group Shared, key DynamicMessage, and the 0000000
        /// suffix under this class's own resource file name.
        /// </summary>
        public FSINotFoundUserException() : base()
        {
            this.ResourceFileName = "FSINotFound";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-FSINotFound-0000000";
        }
        public FSINotFoundUserException(string message) : base(message)
        {
            this.ResourceFileName = "FSINotFound";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-FSINotFound-0000000";
        }
        /// <summary>
        /// Keeps the caught exception by passing inner to the base constructor. The tag assignments
        /// repeat those of the other two constructors.
        /// </summary>
        public FSINotFoundUserException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "FSINotFound";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-FSINotFound-0000000";
        }

        /// <summary>
        /// Free-text factory. The instance keeps the DynamicMessage defaults, and the attribute
        /// lists the 0000000 suffix.
        /// </summary>
        [ExceptionDisplay("Shared-FSINotFound-0000000", "0000000", "Shared", "FSINotFound", "WithMessage", "FSINotFoundUserException")]
        public static FSINotFoundUserException WithMessage(string message)
        {
            return new FSINotFoundUserException(message).AddMetadata<FSINotFoundUserException>();
        }

        /// <summary>
        /// Wrapping overload, using the same pattern as the permission class's two-argument
        /// WithMessage.
        /// </summary>
        public static FSINotFoundUserException WithMessage(string message, Exception exception)
        {
            return new FSINotFoundUserException(message, exception).AddMetadata<FSINotFoundUserException>();
        }

        /// <summary>
        /// Zero-argument factory. The template is used without string.Format, so braces in the
        /// resource text appear literally and no FormatException can occur.
        /// </summary>
        [ExceptionDisplay("Shared-FSINotFound-6442E1AB", "6442E1AB", "Shared", "FSINotFound", "DetailsNoLongerAvailableFileMayHaveBeenDeleted", "FSINotFoundUserException")]
        public static FSINotFoundUserException DetailsNoLongerAvailableFileMayHaveBeenDeleted()
        {
            // Message comes straight from the resource property; the surrounding parentheses have
            // no effect.
            var message = (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.DetailsNoLongerAvailableFileMayHaveBeenDeleted);
            var instance = new FSINotFoundUserException(message) { ExceptionCode = "Shared-FSINotFound-6442E1AB", ResourceKey = "DetailsNoLongerAvailableFileMayHaveBeenDeleted", ResourceFileName = "FSINotFound", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.Culture.IsInvariantUICulture() == false)
            {
                // The invariant copy is also unformatted. A null from GetString here would simply
                // leave InvariantMessage null, whereas the formatted factories would throw in
                // string.Format.
                instance.InvariantMessage = (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.ResourceManager.GetString("DetailsNoLongerAvailableFileMayHaveBeenDeleted", System.Globalization.CultureInfo.InvariantCulture));    
            }
            return instance.AddMetadata<FSINotFoundUserException>();
        }

        /// <summary>
        /// Same zero-argument shape as the factory above, with its own key and code.
        /// </summary>
        [ExceptionDisplay("Shared-FSINotFound-F45FBF52", "F45FBF52", "Shared", "FSINotFound", "FileNoLongerExists", "FSINotFoundUserException")]
        public static FSINotFoundUserException FileNoLongerExists()
        {
            var message = (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.FileNoLongerExists);
            var instance = new FSINotFoundUserException(message) { ExceptionCode = "Shared-FSINotFound-F45FBF52", ResourceKey = "FileNoLongerExists", ResourceFileName = "FSINotFound", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.Culture.IsInvariantUICulture() == false)
            {
                instance.InvariantMessage = (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.ResourceManager.GetString("FileNoLongerExists", System.Globalization.CultureInfo.InvariantCulture));    
            }
            return instance.AddMetadata<FSINotFoundUserException>();
        }

        /// <summary>
        /// The only FSINotFound factory that takes an argument, so it returns to string.Format for
        /// both the localized and the invariant text.
        /// </summary>
        [ExceptionDisplay("Shared-FSINotFound-54544DD", "54544DD", "Shared", "FSINotFound", "FileNotFoundUID", "FSINotFoundUserException")]
        public static FSINotFoundUserException FileNotFoundUID(object arg0)
        {
            // Example: with arg0 = "a1b2" and a template containing {0}, Message holds that
            // template with "a1b2" substituted. A null arg0 leaves an empty gap instead.
            var message = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.FileNotFoundUID, arg0);
            var instance = new FSINotFoundUserException(message) { ExceptionCode = "Shared-FSINotFound-54544DD", ResourceKey = "FileNotFoundUID", ResourceFileName = "FSINotFound", ResourceGroupName = "Shared" };
            if (PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.Culture.IsInvariantUICulture() == false)
            {
                // Same invariant lookup as the permission factories. A key missing from the
                // neutral resources yields null, and string.Format then throws.
                instance.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.ResourceManager.GetString("FileNotFoundUID", System.Globalization.CultureInfo.InvariantCulture), arg0);    
            }
            // The type argument matches this class, so the call yields an FSINotFoundUserException
            // as the return type requires.
            return instance.AddMetadata<FSINotFoundUserException>();
        }
    }
}
