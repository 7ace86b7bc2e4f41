/*
 * Builds user-facing exceptions for the Eloqua plugin with the same scheme as the other plugin
 * exception classes. The constructors set the Plugins group, the Eloqua resource file, the
 * DynamicMessage key and code Plugins-Eloqua-0000000, and WithMessage wraps caller text under
 * those defaults. EloquaChannelIsNotValid replaces the code and key, reads its text from the
 * aliased resource class, and stores an invariant copy only outside the invariant UI culture.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using ResourceKeys = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Eloqua;

namespace PelneRex.Plugins.Exceptions;

public class EloquaUserException : UserException
{
    public EloquaUserException()
    {
        ResourceFileName = "Eloqua";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Eloqua-0000000";
    }

    public EloquaUserException(string message) : base(message)
    {
        ResourceFileName = "Eloqua";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Eloqua-0000000";
    }

    public EloquaUserException(string message, System.Exception inner) : base(message, inner)
    {
        ResourceFileName = "Eloqua";
        ResourceGroupName = "Plugins";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Plugins-Eloqua-0000000";
    }

    [ExceptionDisplay("Plugins-Eloqua-0000000", "0000000", "Plugins", "Eloqua", "WithMessage", "EloquaUserException")]
    public static EloquaUserException WithMessage(string message)
    {

        return new EloquaUserException(message).AddMetadata<EloquaUserException>();
    }

    public static EloquaUserException WithMessage(string message, System.Exception exception)
    {

        return new EloquaUserException(message, exception).AddMetadata<EloquaUserException>();
    }

    [ExceptionDisplay("Plugins-Eloqua-CD4F0D3D", "CD4F0D3D", "Plugins", "Eloqua", "EloquaChannelIsNotValid", "EloquaUserException")]
    public static EloquaUserException EloquaChannelIsNotValid()
    {
        // This factory takes no argument, so the resource string becomes the message unformatted.
        // The initializer's code Plugins-Eloqua-CD4F0D3D overrides the constructor default.
        var e = new EloquaUserException(ResourceKeys.EloquaChannelIsNotValid) { ExceptionCode = "Plugins-Eloqua-CD4F0D3D", ResourceKey = "EloquaChannelIsNotValid", ResourceFileName = "Eloqua", ResourceGroupName = "Plugins" };
        if (!ResourceKeys.Culture.IsInvariantUICulture())
        {
            e.InvariantMessage = ResourceKeys.ResourceManager.GetString("EloquaChannelIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
        }

        return e.AddMetadata<EloquaUserException>();
    }
}
