/*
 * Builds user-facing exceptions for file and folder permission denials and for file-system items
 * that cannot be found, each tagged with a code and the resource coordinates of its message. The
 * named static factories read a localized template from a resource class and format it with the
 * caller's argument. Their object initializer then overwrites the constructor's fallback code and
 * key. When the resource culture is not the invariant UI culture, they also store an
 * invariant-culture rendering in InvariantMessage. Every factory runs the finished object through
 * AddMetadata as its last step and returns what that call yields.
 */
namespace PelneRex.Shared.Exceptions {
  using System;

  /// <summary>
  /// Holds permission-denied messages. Every constructor and factory uses group "Shared" and
  /// resource file "FilePermission", so every code this class carries starts with
  /// "Shared-FilePermission-".
  /// </summary>
  public class FilePermissionUserException
    : UserException {
    /// <summary>
    /// Implicitly calls the base parameterless constructor, so the message is whatever the base
    /// class supplies, while the code falls back to the "0000000" suffix.
    /// </summary>
    public FilePermissionUserException() {
      // The same four assignments appear in all three constructors; a change to one must be copied
      // to the others, or instances will differ depending on which overload built them.
      ResourceFileName = "FilePermission";
      ResourceGroupName = "Shared";
      // DynamicMessage is the key kept whenever the text came from the caller rather than from a
      // named resource entry; the named factories replace it with their own key.
      ResourceKey = "DynamicMessage";
      // The fallback code joins group, file and the "0000000" suffix, which is the same string
      // listed first in the ExceptionDisplay attribute of the one-argument WithMessage.
      ExceptionCode = "Shared-FilePermission-0000000";
    }

    /// <summary>
    /// The caller's text goes to the base constructor unchanged; no resource lookup or formatting
    /// happens here, so braces in it are not substituted by this class.
    /// </summary>
    public FilePermissionUserException(String message)
      : base(message) {
      ResourceFileName = "FilePermission";
      ResourceGroupName = "Shared";
      ResourceKey = "DynamicMessage";
      // Set after the base constructor has run, so these values win over anything the base class
      // assigns to the same properties.
      ExceptionCode = "Shared-FilePermission-0000000";
    }

    /// <summary>
    /// Keeps inner as the cause of this exception while applying the same fallback tagging as the
    /// other two constructors.
    /// </summary>
    public FilePermissionUserException(String message, Exception inner)
      : base(message, inner) {
      ResourceFileName = "FilePermission";
      ResourceGroupName = "Shared";
      ResourceKey = "DynamicMessage";
      // All three constructors end with this same code, so an exception built directly, without a
      // named factory, can only carry the "0000000" suffix.
      ExceptionCode = "Shared-FilePermission-0000000";
    }

    /// <summary>
    /// {0}
    /// </summary>
    /// <param name="message"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-0000000", "0000000", "Shared", "FilePermission", "WithMessage", "FilePermissionUserException")]
    public static FilePermissionUserException WithMessage(String message) {
      // Wraps caller-supplied text under the fallback code and key. InvariantMessage is not
      // assigned on this path, unlike the named factories, which set it when the resource culture
      // is not invariant.
      return new FilePermissionUserException(message).AddMetadata();
    }

    /// <summary>
    /// {0}
    /// </summary>
    /// <param name="message"></param>
    /// <param name="exception"></param>
    /// <returns></returns>
    public static FilePermissionUserException WithMessage(String message, Exception exception) {
      // Unlike the one-argument overload, this one carries no ExceptionDisplay attribute, though
      // it produces the same fallback code and key and also keeps the inner exception.
      return new FilePermissionUserException(message, exception).AddMetadata();
    }

    /// <summary>
    ///   There is already a folder called {0} that you do not have permission to read.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-1998036B", "1998036B", "Shared", "FilePermission", "ThereIsAlreadyFolderCalledThatYouDoNotHavePermissionToRead", "FilePermissionUserException")]
    public static FilePermissionUserException ThereIsAlreadyFolderCalledThatYouDoNotHavePermissionToRead(Object arg0) {
      // The resource property yields the template for the resource class's culture, then
      // string.Format substitutes arg0 for {0}; a null arg0 renders as an empty string. The
      // initializer runs after the constructor, so its code and key replace "0000000" and
      // "DynamicMessage", while file and group receive the values they already had.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ThereIsAlreadyFolderCalledThatYouDoNotHavePermissionToRead, arg0)) {
        ExceptionCode = "Shared-FilePermission-1998036B",
        ResourceKey = "ThereIsAlreadyFolderCalledThatYouDoNotHavePermissionToRead",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      // The invariant copy is built only when the resource culture is not the invariant UI
      // culture; when it is, Message already comes from the invariant template and
      // InvariantMessage is not assigned here.
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        // The key reaches GetString as a string literal, so it must match the resource name behind
        // the property used above. If GetString finds no entry, it returns null, and string.Format
        // then throws ArgumentNullException instead of the factory returning an exception object.
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("ThereIsAlreadyFolderCalledThatYouDoNotHavePermissionToRead", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      // AddMetadata runs only after the code, key and InvariantMessage are final, and its result
      // is what the caller receives.
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You cannot delete a folder because it is not empty.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-F7C81016", "F7C81016", "Shared", "FilePermission", "YouCannotDeleteFolderAsItIsNotEmpty", "FilePermissionUserException")]
    public static FilePermissionUserException YouCannotDeleteFolderAsItIsNotEmpty(Object arg0) {
      // Worked example: with arg0 = "Archive" and a resource holding the summary text, Message
      // becomes "Archive: You cannot delete a folder because it is not empty." The code ends in
      // F7C81016, the same string given first in the ExceptionDisplay attribute, so the two
      // literals must be edited together.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouCannotDeleteFolderAsItIsNotEmpty, arg0)) {
        ExceptionCode = "Shared-FilePermission-F7C81016",
        ResourceKey = "YouCannotDeleteFolderAsItIsNotEmpty",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        // GetString with InvariantCulture selects only the invariant template. The substituted
        // arg0 is still formatted with the current culture, because this string.Format call passes
        // no format provider.
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouCannotDeleteFolderAsItIsNotEmpty", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to access this folder.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-506010DB", "506010DB", "Shared", "FilePermission", "YouDoNotHavePermissionToAccessThisFolder", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToAccessThisFolder(Object arg0) {
      // arg0 is typed Object, so any value is accepted. For example, "Shared Drive" yields "Shared
      // Drive: You do not have permission to access this folder." when the resource matches the
      // summary, and the argument always lands where {0} sits in the template.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToAccessThisFolder, arg0)) {
        ExceptionCode = "Shared-FilePermission-506010DB",
        ResourceKey = "YouDoNotHavePermissionToAccessThisFolder",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        // A number passed as arg0, such as 1234.5, appears the same way in Message and
        // InvariantMessage, since both calls format it with the current culture; only the
        // surrounding text differs between them.
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToAccessThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to copy items to this folder.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-216E38A7", "216E38A7", "Shared", "FilePermission", "YouDoNotHavePermissionToCopyItemsToThisFolder", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToCopyItemsToThisFolder(Object arg0) {
      // The initializer's ResourceKey, the GetString literal below and the fifth ExceptionDisplay
      // argument all repeat the method name, so renaming the resource entry means updating all
      // three.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToCopyItemsToThisFolder, arg0)) {
        ExceptionCode = "Shared-FilePermission-216E38A7",
        ResourceKey = "YouDoNotHavePermissionToCopyItemsToThisFolder",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToCopyItemsToThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to copy to this folder.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-EF1EE559", "EF1EE559", "Shared", "FilePermission", "YouDoNotHavePermissionToCopyToThisFolder", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToCopyToThisFolder(Object arg0) {
      // Differs from the copy-items factory above only in resource key and in the code ending
      // EF1EE559, so the two copy denials can be told apart by code alone.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToCopyToThisFolder, arg0)) {
        ExceptionCode = "Shared-FilePermission-EF1EE559",
        ResourceKey = "YouDoNotHavePermissionToCopyToThisFolder",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToCopyToThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to delete this file.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-998CCC94", "998CCC94", "Shared", "FilePermission", "YouDoNotHavePermissionToDeleteThisFile", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToDeleteThisFile(Object arg0) {
      // Example: arg0 = "report.txt" gives "report.txt: You do not have permission to delete this
      // file." when the resource matches the summary, and the code ending 998CCC94 is applied
      // afterwards by the initializer.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToDeleteThisFile, arg0)) {
        ExceptionCode = "Shared-FilePermission-998CCC94",
        ResourceKey = "YouDoNotHavePermissionToDeleteThisFile",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToDeleteThisFile", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to delete this folder.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-6A72F94E", "6A72F94E", "Shared", "FilePermission", "YouDoNotHavePermissionToDeleteThisFolder", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToDeleteThisFolder(Object arg0) {
      // Folder counterpart of the delete-file factory above; the two are distinguished only by
      // resource key and by the code ending 6A72F94E.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToDeleteThisFolder, arg0)) {
        ExceptionCode = "Shared-FilePermission-6A72F94E",
        ResourceKey = "YouDoNotHavePermissionToDeleteThisFolder",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToDeleteThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to modify this file.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-1DB81A3", "1DB81A3", "Shared", "FilePermission", "YouDoNotHavePermissionToModifyThisFile", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToModifyThisFile(Object arg0) {
      // The code suffix 1DB81A3 is seven characters long, where most suffixes in this document
      // have eight; the class copies it as plain text, so no length is checked.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToModifyThisFile, arg0)) {
        ExceptionCode = "Shared-FilePermission-1DB81A3",
        ResourceKey = "YouDoNotHavePermissionToModifyThisFile",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      // The culture check reads the Culture property of the FilePermission resource class, so
      // changing that property affects whether this invariant branch runs for every factory of
      // this class.
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToModifyThisFile", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to modify this folder.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-52ADBB1F", "52ADBB1F", "Shared", "FilePermission", "YouDoNotHavePermissionToModifyThisFolder", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToModifyThisFolder(Object arg0) {
      // Folder counterpart of the modify-file factory, with the code ending 52ADBB1F; arg0 fills
      // the {0} prefix of the template in the same way.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToModifyThisFolder, arg0)) {
        ExceptionCode = "Shared-FilePermission-52ADBB1F",
        ResourceKey = "YouDoNotHavePermissionToModifyThisFolder",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToModifyThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to move items to this folder.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-4B357EAB", "4B357EAB", "Shared", "FilePermission", "YouDoNotHavePermissionToMoveItemsToThisFolder", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToMoveItemsToThisFolder(Object arg0) {
      // Moving items into a folder has its own entry, separate from the two copy factories, with
      // the code ending 4B357EAB.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToMoveItemsToThisFolder, arg0)) {
        ExceptionCode = "Shared-FilePermission-4B357EAB",
        ResourceKey = "YouDoNotHavePermissionToMoveItemsToThisFolder",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        // Uses the same key literal as the initializer above; the two strings must stay identical,
        // or InvariantMessage and ResourceKey point at different entries.
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToMoveItemsToThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to restore into this folder.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-D0941367", "D0941367", "Shared", "FilePermission", "YouDoNotHavePermissionToRestoreIntoThisFolder", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToRestoreIntoThisFolder(Object arg0) {
      // string.Format receives only arg0, so a template for this key that contained {1} or a
      // higher placeholder would make the call throw FormatException.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToRestoreIntoThisFolder, arg0)) {
        ExceptionCode = "Shared-FilePermission-D0941367",
        ResourceKey = "YouDoNotHavePermissionToRestoreIntoThisFolder",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToRestoreIntoThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to restore this file.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-70A7C13B", "70A7C13B", "Shared", "FilePermission", "YouDoNotHavePermissionToRestoreThisFile", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToRestoreThisFile(Object arg0) {
      // Example: arg0 = 42 gives "42: You do not have permission to restore this file." with a
      // matching resource; the Object parameter accepts boxed values as well as strings.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToRestoreThisFile, arg0)) {
        ExceptionCode = "Shared-FilePermission-70A7C13B",
        ResourceKey = "YouDoNotHavePermissionToRestoreThisFile",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToRestoreThisFile", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to save to this folder.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-B7F98429", "B7F98429", "Shared", "FilePermission", "YouDoNotHavePermissionToSaveToThisFolder", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToSaveToThisFolder(Object arg0) {
      // Save-to-folder denial with the code ending B7F98429, otherwise built with the same steps
      // as the factories before it.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToSaveToThisFolder, arg0)) {
        ExceptionCode = "Shared-FilePermission-B7F98429",
        ResourceKey = "YouDoNotHavePermissionToSaveToThisFolder",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToSaveToThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to update this file.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-92E9B0C6", "92E9B0C6", "Shared", "FilePermission", "YouDoNotHavePermissionToUpdateThisFile", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToUpdateThisFile(Object arg0) {
      // Update-file denial; update, modify and write each have their own key and code for files,
      // so callers choose the factory that names the refused operation.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToUpdateThisFile, arg0)) {
        ExceptionCode = "Shared-FilePermission-92E9B0C6",
        ResourceKey = "YouDoNotHavePermissionToUpdateThisFile",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToUpdateThisFile", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to update this folder.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-F52EE76C", "F52EE76C", "Shared", "FilePermission", "YouDoNotHavePermissionToUpdateThisFolder", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToUpdateThisFolder(Object arg0) {
      // Folder form of the update denial, carrying the code ending F52EE76C.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToUpdateThisFolder, arg0)) {
        ExceptionCode = "Shared-FilePermission-F52EE76C",
        ResourceKey = "YouDoNotHavePermissionToUpdateThisFolder",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToUpdateThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to view this file.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-CD315AE2", "CD315AE2", "Shared", "FilePermission", "YouDoNotHavePermissionToViewThisFile", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToViewThisFile(Object arg0) {
      // View-file denial with the code ending CD315AE2; its folder form follows directly.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToViewThisFile, arg0)) {
        ExceptionCode = "Shared-FilePermission-CD315AE2",
        ResourceKey = "YouDoNotHavePermissionToViewThisFile",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToViewThisFile", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to view this folder.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-436FD2D0", "436FD2D0", "Shared", "FilePermission", "YouDoNotHavePermissionToViewThisFolder", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToViewThisFolder(Object arg0) {
      // View-folder denial with the code ending 436FD2D0.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToViewThisFolder, arg0)) {
        ExceptionCode = "Shared-FilePermission-436FD2D0",
        ResourceKey = "YouDoNotHavePermissionToViewThisFolder",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToViewThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to write to this file.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-DAED5DD5", "DAED5DD5", "Shared", "FilePermission", "YouDoNotHavePermissionToWriteToThisFile", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToWriteToThisFile(Object arg0) {
      // Write-to-file denial with the code ending DAED5DD5.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToWriteToThisFile, arg0)) {
        ExceptionCode = "Shared-FilePermission-DAED5DD5",
        ResourceKey = "YouDoNotHavePermissionToWriteToThisFile",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToWriteToThisFile", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   {0}: You do not have permission to write to this folder.
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FilePermission-CBA0FA91", "CBA0FA91", "Shared", "FilePermission", "YouDoNotHavePermissionToWriteToThisFolder", "FilePermissionUserException")]
    public static FilePermissionUserException YouDoNotHavePermissionToWriteToThisFolder(Object arg0) {
      // Write-to-folder denial with the code ending CBA0FA91.
      var e = new FilePermissionUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.YouDoNotHavePermissionToWriteToThisFolder, arg0)) {
        ExceptionCode = "Shared-FilePermission-CBA0FA91",
        ResourceKey = "YouDoNotHavePermissionToWriteToThisFolder",
        ResourceFileName = "FilePermission",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FilePermission.ResourceManager.GetString("YouDoNotHavePermissionToWriteToThisFolder", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      // Last factory of this class; like every other one, it returns the value produced by
      // AddMetadata.
      return e.AddMetadata();
    }
  }

  /// <summary>
  /// Holds not-found messages for file-system items. It repeats the constructor and factory layout
  /// of the permission class with resource file "FSINotFound", so its codes start with
  /// "Shared-FSINotFound-".
  /// </summary>
  public class FSINotFoundUserException
    : UserException {
    /// <summary>
    /// As in the permission class, only the fallback tagging is set here; the message is left to
    /// the base class.
    /// </summary>
    public FSINotFoundUserException() {
      ResourceFileName = "FSINotFound";
      ResourceGroupName = "Shared";
      ResourceKey = "DynamicMessage";
      // Fallback code for instances built directly or through WithMessage, matching the first
      // string in the WithMessage ExceptionDisplay attribute.
      ExceptionCode = "Shared-FSINotFound-0000000";
    }

    /// <summary>
    /// Passes the caller's text to the base constructor unchanged, then applies the fallback
    /// tagging.
    /// </summary>
    public FSINotFoundUserException(String message)
      : base(message) {
      ResourceFileName = "FSINotFound";
      ResourceGroupName = "Shared";
      ResourceKey = "DynamicMessage";
      ExceptionCode = "Shared-FSINotFound-0000000";
    }

    /// <summary>
    /// Keeps inner as the cause while applying the same fallback tagging as the other constructors.
    /// </summary>
    public FSINotFoundUserException(String message, Exception inner)
      : base(message, inner) {
      ResourceFileName = "FSINotFound";
      ResourceGroupName = "Shared";
      ResourceKey = "DynamicMessage";
      ExceptionCode = "Shared-FSINotFound-0000000";
    }

    /// <summary>
    /// {0}
    /// </summary>
    /// <param name="message"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FSINotFound-0000000", "0000000", "Shared", "FSINotFound", "WithMessage", "FSINotFoundUserException")]
    public static FSINotFoundUserException WithMessage(String message) {
      // No resource lookup and no InvariantMessage on this path; the caller's text is the only
      // message.
      return new FSINotFoundUserException(message).AddMetadata();
    }

    /// <summary>
    /// {0}
    /// </summary>
    /// <param name="message"></param>
    /// <param name="exception"></param>
    /// <returns></returns>
    public static FSINotFoundUserException WithMessage(String message, Exception exception) {
      // Carries no ExceptionDisplay attribute, though it produces the same fallback code as the
      // one-argument overload.
      return new FSINotFoundUserException(message, exception).AddMetadata();
    }

    /// <summary>
    ///   Details are no longer available because the Historical File might have been deleted.
    /// </summary>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FSINotFound-6442E1AB", "6442E1AB", "Shared", "FSINotFound", "DetailsNoLongerAvailableFileMayHaveBeenDeleted", "FSINotFoundUserException")]
    public static FSINotFoundUserException DetailsNoLongerAvailableFileMayHaveBeenDeleted() {
      // Takes no argument, so the resource text is used as it stands, without string.Format;
      // braces in it are not substituted.
      var e = new FSINotFoundUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.DetailsNoLongerAvailableFileMayHaveBeenDeleted) {
        ExceptionCode = "Shared-FSINotFound-6442E1AB",
        ResourceKey = "DetailsNoLongerAvailableFileMayHaveBeenDeleted",
        ResourceFileName = "FSINotFound",
        ResourceGroupName = "Shared",
      };
      // Same test as in the permission class, but it reads the Culture of the FSINotFound resource
      // class, so each class follows its own resource culture.
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.Culture.IsInvariantUICulture()) {
        // A missing invariant entry here only leaves InvariantMessage null, because the GetString
        // result is assigned directly rather than passed to string.Format.
        e.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.ResourceManager.GetString("DetailsNoLongerAvailableFileMayHaveBeenDeleted", System.Globalization.CultureInfo.InvariantCulture);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   File no longer exists.
    /// </summary>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FSINotFound-F45FBF52", "F45FBF52", "Shared", "FSINotFound", "FileNoLongerExists", "FSINotFoundUserException")]
    public static FSINotFoundUserException FileNoLongerExists() {
      // Shorter not-found message with the code ending F45FBF52, built the same way as the one
      // above, without formatting.
      var e = new FSINotFoundUserException(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.FileNoLongerExists) {
        ExceptionCode = "Shared-FSINotFound-F45FBF52",
        ResourceKey = "FileNoLongerExists",
        ResourceFileName = "FSINotFound",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.Culture.IsInvariantUICulture()) {
        e.InvariantMessage = PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.ResourceManager.GetString("FileNoLongerExists", System.Globalization.CultureInfo.InvariantCulture);
      }
      return e.AddMetadata();
    }

    /// <summary>
    ///   File not found: {0}
    /// </summary>
    /// <param name="arg0"></param>
    /// <returns></returns>
    [ExceptionDisplay("Shared-FSINotFound-54544DD", "54544DD", "Shared", "FSINotFound", "FileNotFoundUID", "FSINotFoundUserException")]
    public static FSINotFoundUserException FileNotFoundUID(Object arg0) {
      // Example: arg0 = "abc123" gives "File not found: abc123" if the resource matches the
      // summary; here the argument follows the text instead of prefixing it.
      var e = new FSINotFoundUserException(string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.FileNotFoundUID, arg0)) {
        ExceptionCode = "Shared-FSINotFound-54544DD",
        ResourceKey = "FileNotFoundUID",
        ResourceFileName = "FSINotFound",
        ResourceGroupName = "Shared",
      };
      if (!PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.Culture.IsInvariantUICulture()) {
        // This factory formats again, so a missing invariant entry makes string.Format throw
        // ArgumentNullException, as in the permission factories.
        e.InvariantMessage = string.Format(PelneRex.Shared.Exceptions.Globalization.UserExceptions.FSINotFound.ResourceManager.GetString("FileNotFoundUID", System.Globalization.CultureInfo.InvariantCulture), arg0);
      }
      // The code suffix 54544DD is seven characters long and, like every other code, is stored
      // only as text.
      return e.AddMetadata();
    }
  }
}
