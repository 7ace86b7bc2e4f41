/*
 * Builds user-facing exceptions for Drupal plugin failures. Each exception carries a message, a
 * resource location (group, file, key) and an exception code. The constructors set the defaults
 * used for free-text messages. Each named static factory then replaces the code and key, takes its
 * text from the aliased resource class, and also stores an invariant-culture copy in
 * InvariantMessage when that class's culture is not the invariant UI culture. Every factory
 * returns through AddMetadata<DrupalUserException>().
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using ResourceKeys = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Drupal;

namespace PelneRex.Plugins.Exceptions;

/// <summary>
/// All three constructors assign the same four values. WithMessage keeps them unchanged, while the
/// named factories overwrite the code and key afterwards.
/// </summary>
public class DrupalUserException : UserException
{
    /// <summary>
    /// Only the resource fields are set here; the message comes from whatever the parameterless
    /// UserException constructor provides.
    /// </summary>
    public DrupalUserException()
    {
        ResourceFileName = "Drupal";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Drupal-0000000";
    }

    public DrupalUserException(string message) : base(message)
    {
        ResourceFileName = "Drupal";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Drupal-0000000";
    }

    /// <summary>
    /// The caller's exception reaches InnerException through the base constructor, alongside the
    /// same defaults.
    /// </summary>
    public DrupalUserException(string message, System.Exception inner) : base(message, inner)
    {
        ResourceFileName = "Drupal";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Drupal-0000000";
    }

    /// <summary>
    /// The attribute's first argument equals the default ExceptionCode and its second is that
    /// code's trailing segment; each attributed factory below pairs its code and segment the same
    /// way.
    /// </summary>
    [ExceptionDisplay("Plugins-Drupal-0000000", "0000000", "Plugins", "Drupal", "WithMessage", "DrupalUserException")]
    public static DrupalUserException WithMessage(string message)
    {

        return new DrupalUserException(message).AddMetadata<DrupalUserException>();
    }

    /// <summary>
    /// Unlike the single-argument overload, this one carries no ExceptionDisplay attribute, and
    /// neither overload sets InvariantMessage, so the caller's wording is the only text.
    /// </summary>
    public static DrupalUserException WithMessage(string message, System.Exception exception)
    {

        return new DrupalUserException(message, exception).AddMetadata<DrupalUserException>();
    }

    [ExceptionDisplay("Plugins-Drupal-D3D972ED", "D3D972ED", "Plugins", "Drupal", "AFileWithTheNameAlreadyExists", "DrupalUserException")]
    public static DrupalUserException AFileWithTheNameAlreadyExists(object arg0)
    {
        // The object initializer runs after the constructor body, so its values replace the
        // defaults: for example, the code changes from Plugins-Drupal-0000000 to
        // Plugins-Drupal-D3D972ED and the key from DynamicMessage to
        // AFileWithTheNameAlreadyExists. string.Format puts arg0 into any {0} placeholder, and a
        // null arg0 is rendered as an empty string.
        var e = new DrupalUserException(string.Format(ResourceKeys.AFileWithTheNameAlreadyExists, arg0)) { ExceptionCode = "Plugins-Drupal-D3D972ED", ResourceKey = "AFileWithTheNameAlreadyExists", ResourceFileName = "Drupal", ResourceGroupName = "Plugins" };
        // A second, invariant-culture rendering with the same argument is built only when this
        // check fails; otherwise InvariantMessage is left unset.
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            // The resource is looked up by the literal name, so it must match the key exactly;
            // string.Format throws if the lookup returns null.
            e.InvariantMessage = string.Format(ResourceKeys.ResourceManager.GetString("AFileWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return e.AddMetadata<DrupalUserException>();
    }

    [ExceptionDisplay("Plugins-Drupal-31182BB9", "31182BB9", "Plugins", "Drupal", "CannotFindFolderNameFromTheListOfAvailableDirectory", "DrupalUserException")]
    public static DrupalUserException CannotFindFolderNameFromTheListOfAvailableDirectory(object arg0)
    {
        // Same construction as the factory above, with code Plugins-Drupal-31182BB9 and its own
        // key, both matching the attribute.
        var e = new DrupalUserException(string.Format(ResourceKeys.CannotFindFolderNameFromTheListOfAvailableDirectory, arg0)) { ExceptionCode = "Plugins-Drupal-31182BB9", ResourceKey = "CannotFindFolderNameFromTheListOfAvailableDirectory", ResourceFileName = "Drupal", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = string.Format(ResourceKeys.ResourceManager.GetString("CannotFindFolderNameFromTheListOfAvailableDirectory", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return e.AddMetadata<DrupalUserException>();
    }

    [ExceptionDisplay("Plugins-Drupal-2DA53836", "2DA53836", "Plugins", "Drupal", "FailedToGetArticleTitleInfo", "DrupalUserException")]
    public static DrupalUserException FailedToGetArticleTitleInfo(object arg0)
    {
        var e = new DrupalUserException(string.Format(ResourceKeys.FailedToGetArticleTitleInfo, arg0)) { ExceptionCode = "Plugins-Drupal-2DA53836", ResourceKey = "FailedToGetArticleTitleInfo", ResourceFileName = "Drupal", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = string.Format(ResourceKeys.ResourceManager.GetString("FailedToGetArticleTitleInfo", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return e.AddMetadata<DrupalUserException>();
    }

    [ExceptionDisplay("Plugins-Drupal-639D32B3", "639D32B3", "Plugins", "Drupal", "FolderCannotBeDeletedAsItContainsOneOrMoreContents", "DrupalUserException")]
    public static DrupalUserException FolderCannotBeDeletedAsItContainsOneOrMoreContents()
    {
        // With no argument, the resource text becomes the message directly without string.Format,
        // so any braces in it stay literal.
        var e = new DrupalUserException(ResourceKeys.FolderCannotBeDeletedAsItContainsOneOrMoreContents) { ExceptionCode = "Plugins-Drupal-639D32B3", ResourceKey = "FolderCannotBeDeletedAsItContainsOneOrMoreContents", ResourceFileName = "Drupal", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            // The invariant copy is likewise the raw resource string.
            e.InvariantMessage = ResourceKeys.ResourceManager.GetString("FolderCannotBeDeletedAsItContainsOneOrMoreContents", System.Globalization.CultureInfo.InvariantCulture);
        }

        return e.AddMetadata<DrupalUserException>();
    }

    [ExceptionDisplay("Plugins-Drupal-575B5F15", "575B5F15", "Plugins", "Drupal", "FolderWithNameAlreadyExists", "DrupalUserException")]
    public static DrupalUserException FolderWithNameAlreadyExists(object arg0)
    {
        var e = new DrupalUserException(string.Format(ResourceKeys.FolderWithNameAlreadyExists, arg0)) { ExceptionCode = "Plugins-Drupal-575B5F15", ResourceKey = "FolderWithNameAlreadyExists", ResourceFileName = "Drupal", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = string.Format(ResourceKeys.ResourceManager.GetString("FolderWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return e.AddMetadata<DrupalUserException>();
    }

    [ExceptionDisplay("Plugins-Drupal-3466B2C3", "3466B2C3", "Plugins", "Drupal", "FolderWithNameDoesNotExists", "DrupalUserException")]
    public static DrupalUserException FolderWithNameDoesNotExists(object arg0)
    {
        var e = new DrupalUserException(string.Format(ResourceKeys.FolderWithNameDoesNotExists, arg0)) { ExceptionCode = "Plugins-Drupal-3466B2C3", ResourceKey = "FolderWithNameDoesNotExists", ResourceFileName = "Drupal", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = string.Format(ResourceKeys.ResourceManager.GetString("FolderWithNameDoesNotExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }

        return e.AddMetadata<DrupalUserException>();
    }

    [ExceptionDisplay("Plugins-Drupal-5DEF3947", "5DEF3947", "Plugins", "Drupal", "RootFolderNotFound", "DrupalUserException")]
    public static DrupalUserException RootFolderNotFound()
    {
        // Unformatted resource text, as in the folder-deletion factory, under code
        // Plugins-Drupal-5DEF3947.
        var e = new DrupalUserException(ResourceKeys.RootFolderNotFound) { ExceptionCode = "Plugins-Drupal-5DEF3947", ResourceKey = "RootFolderNotFound", ResourceFileName = "Drupal", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = ResourceKeys.ResourceManager.GetString("RootFolderNotFound", System.Globalization.CultureInfo.InvariantCulture);
        }

        // The generic argument gives the result the DrupalUserException type, so the caller can
        // throw it directly.
        return e.AddMetadata<DrupalUserException>();
    }
}
