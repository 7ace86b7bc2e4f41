/*
 * Defines an exception for denied permissions, with one static factory per message. Each factory
 * builds the exception, stamps it with a fixed code and resource coordinates, and passes it
 * through AddMetadata before returning it. The text is formatted from the PermissionDenied
 * resource class in its current culture. When that culture is not invariant, an invariant-culture
 * copy is also stored in InvariantMessage. The constructors set the generic DynamicMessage key and
 * the -0000000 code, and the factories' object initializers then overwrite them, so initializer
 * values win. RequiredPermission travels through Details as a perm attribute, and Details itself
 * is excluded from Json.NET serialization.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Exceptions.Globalization.UserExceptions;
using System;
using System.Xml.Linq;

namespace PelneRex.Shared.Exceptions;

public class PermissionDeniedUserException : UserException
{
    /// <summary>
    /// Name of the missing permission, written into Details as the perm attribute and read back
    /// from it. None of the factories in this class set it, so it stays null unless a caller or the
    /// Details setter assigns it.
    /// </summary>
    public string? RequiredPermission { get; set; }

    /// <summary>
    /// JsonIgnore keeps Json.NET from serializing this computed XML; RequiredPermission itself
    /// carries no such attribute.
    /// </summary>
    [JsonIgnore]
    public override XElement Details
    {
        get
        {
            // Starts from the XML the base class returns and adds the permission onto that same
            // element before handing it back.
            var d = base.Details;
            // SetAttributeValue with a null value removes the attribute, so an unset
            // RequiredPermission gives no perm attribute rather than an empty one. For example,
            // RequiredPermission = "Files.Approve" yields perm="Files.Approve".
            d.SetAttributeValue("perm", RequiredPermission);
            return d;
        }
        set
        {
            var d = value;
            // RequiredPermission is overwritten only when the incoming element has a perm
            // attribute; an element without it leaves the current value in place. Only the perm
            // attribute is read from the element here.
            if (d.Attribute("perm") != null)
            {
                RequiredPermission = d.Attribute("perm")?.Value;
            }
        }
    }

    /// <summary>
    /// Points the exception at the DynamicMessage entry of the Shared PermissionDenied resources
    /// with the catch-all -0000000 code; all three constructors set identical values.
    /// </summary>
    public PermissionDeniedUserException()
        : base()
    {
        // nameof yields the string PermissionDenied, the same value the factories assign
        // literally, so both paths name the same resource file.
        ResourceFileName = nameof(PermissionDenied);
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-PermissionDenied-0000000";
    }

    /// <summary>
    /// The message goes to the base constructor unchanged, while the resource key stays
    /// DynamicMessage.
    /// </summary>
    public PermissionDeniedUserException(string message)
        : base(message)
    {
        ResourceFileName = nameof(PermissionDenied);
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-PermissionDenied-0000000";
    }

    /// <summary>
    /// Same defaults as the other constructors; inner is handed to the base constructor together
    /// with the message.
    /// </summary>
    public PermissionDeniedUserException(string message, Exception inner)
        : base(message, inner)
    {
        ResourceFileName = nameof(PermissionDenied);
        ResourceGroupName = "Shared";
        ResourceKey = "DynamicMessage";
        ExceptionCode = "Shared-PermissionDenied-0000000";
    }

    /// <summary>
    /// The ExceptionDisplay arguments repeat values used by the factory: the full code, its suffix
    /// after Shared-PermissionDenied-, the group, the resource file, the factory name and the class
    /// name.
    /// </summary>
    [ExceptionDisplay("Shared-PermissionDenied-0000000", "0000000", "Shared", "PermissionDenied", "WithMessage", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException WithMessage(string message)
    {
        // The object AddMetadata returns is what the caller receives, so callers throw the
        // returned value, not a separately built instance.
        return new PermissionDeniedUserException(message).AddMetadata();
    }

    /// <summary>
    /// Overload that also carries an inner exception. Unlike the single-argument WithMessage, it
    /// has no ExceptionDisplay attribute.
    /// </summary>
    public static PermissionDeniedUserException WithMessage(string message, System.Exception exception)
    {
        return new PermissionDeniedUserException(message, exception).AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-D79157A6", "D79157A6", "Shared", "PermissionDenied", "ChangePasswordForUserDenied", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException ChangePasswordForUserDenied(object arg0)
    {
        // Formats the current-culture template with arg0. A null arg0 formats as an empty string,
        // and a template with a placeholder beyond {0} throws FormatException. The initializer
        // then replaces the constructor's DynamicMessage key and -0000000 code with this entry's
        // own values.
        var ex = new PermissionDeniedUserException(string.Format(PermissionDenied.ChangePasswordForUserDenied, arg0))
        {
            ExceptionCode = "Shared-PermissionDenied-D79157A6",
            ResourceKey = "ChangePasswordForUserDenied",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        // A second, invariant-culture text is built only when the resource culture is not
        // invariant. Under the invariant culture, Message was already formatted from the invariant
        // resources, and InvariantMessage is left as the base class set it.
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            // GetString returns null when the key is missing from the invariant resources, and
            // string.Format then throws ArgumentNullException. The key literal must therefore
            // match the resource name exactly.
            ex.InvariantMessage = string.Format(PermissionDenied.ResourceManager.GetString("ChangePasswordForUserDenied", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-D68CEB34", "D68CEB34", "Shared", "PermissionDenied", "PermissionDeniedToUser", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException PermissionDeniedToUser(object arg0)
    {
        // Same pattern as ChangePasswordForUserDenied: arg0 goes into the localized template, and
        // the code suffix D68CEB34 matches the ExceptionDisplay attribute above.
        var ex = new PermissionDeniedUserException(string.Format(PermissionDenied.PermissionDeniedToUser, arg0))
        {
            ExceptionCode = "Shared-PermissionDenied-D68CEB34",
            ResourceKey = "PermissionDeniedToUser",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            // The same arg0 is formatted into the invariant template, so both texts name the same
            // subject.
            ex.InvariantMessage = string.Format(PermissionDenied.ResourceManager.GetString("PermissionDeniedToUser", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-C1F44A2C", "C1F44A2C", "Shared", "PermissionDenied", "PermissionDeniedToUserWithPermissionName", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException PermissionDeniedToUserWithPermissionName(object arg0, object arg1)
    {
        // Two-argument template: arg0 fills {0} and arg1 fills {1}. Both go only into the text;
        // RequiredPermission is not set, so Details has no perm attribute for this exception
        // unless a caller sets the property.
        var ex = new PermissionDeniedUserException(string.Format(PermissionDenied.PermissionDeniedToUserWithPermissionName, arg0, arg1))
        {
            ExceptionCode = "Shared-PermissionDenied-C1F44A2C",
            ResourceKey = "PermissionDeniedToUserWithPermissionName",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            // Passes arg0 and arg1 in the same order as the localized call. Swapping them here
            // would put the values into the wrong placeholders of the invariant text only.
            ex.InvariantMessage = string.Format(PermissionDenied.ResourceManager.GetString("PermissionDeniedToUserWithPermissionName", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-1FA8BAC", "1FA8BAC", "Shared", "PermissionDenied", "UserDoNotHaveAnyPermissionAssigned", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException UserDoNotHaveAnyPermissionAssigned(object arg0)
    {
        // One-argument entry. The code and ResourceKey here must stay in step with the
        // ExceptionDisplay attribute above, since nothing in this class checks them against each
        // other.
        var ex = new PermissionDeniedUserException(string.Format(PermissionDenied.UserDoNotHaveAnyPermissionAssigned, arg0))
        {
            ExceptionCode = "Shared-PermissionDenied-1FA8BAC",
            ResourceKey = "UserDoNotHaveAnyPermissionAssigned",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = string.Format(PermissionDenied.ResourceManager.GetString("UserDoNotHaveAnyPermissionAssigned", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-C7B1D5B4", "C7B1D5B4", "Shared", "PermissionDenied", "UserDonotHavePermissionAssigned", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException UserDonotHavePermissionAssigned(object arg0)
    {
        // Differs from UserDoNotHaveAnyPermissionAssigned only in resource key and code; both take
        // one argument.
        var ex = new PermissionDeniedUserException(string.Format(PermissionDenied.UserDonotHavePermissionAssigned, arg0))
        {
            ExceptionCode = "Shared-PermissionDenied-C7B1D5B4",
            ResourceKey = "UserDonotHavePermissionAssigned",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = string.Format(PermissionDenied.ResourceManager.GetString("UserDonotHavePermissionAssigned", System.Globalization.CultureInfo.InvariantCulture), arg0);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-9CA03D77", "9CA03D77", "Shared", "PermissionDenied", "UserIsNotClusterAdmin", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException UserIsNotClusterAdmin()
    {
        // Argument-free entries use the resource property directly without string.Format, so any
        // braces in the resource text are kept literally.
        var ex = new PermissionDeniedUserException(PermissionDenied.UserIsNotClusterAdmin)
        {
            ExceptionCode = "Shared-PermissionDenied-9CA03D77",
            ResourceKey = "UserIsNotClusterAdmin",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            // Without string.Format, a missing invariant key leaves InvariantMessage null instead
            // of throwing.
            ex.InvariantMessage = PermissionDenied.ResourceManager.GetString("UserIsNotClusterAdmin", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-5874229", "5874229", "Shared", "PermissionDenied", "UserPermissions", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException UserPermissions()
    {
        // The resource text for UserPermissions becomes the message as it stands, with no
        // arguments substituted.
        var ex = new PermissionDeniedUserException(PermissionDenied.UserPermissions)
        {
            ExceptionCode = "Shared-PermissionDenied-5874229",
            ResourceKey = "UserPermissions",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PermissionDenied.ResourceManager.GetString("UserPermissions", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-4C84A369", "4C84A369", "Shared", "PermissionDenied", "YouDoNotHavePermissionToApproveFiles", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException YouDoNotHavePermissionToApproveFiles()
    {
        // As with the other argument-free factories, Message is read straight from the resource
        // property in PermissionDenied.Culture.
        var ex = new PermissionDeniedUserException(PermissionDenied.YouDoNotHavePermissionToApproveFiles)
        {
            ExceptionCode = "Shared-PermissionDenied-4C84A369",
            ResourceKey = "YouDoNotHavePermissionToApproveFiles",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToApproveFiles", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-EA8BFEDB", "EA8BFEDB", "Shared", "PermissionDenied", "YouDoNotHavePermissionToEditCustomSQLExpressions", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException YouDoNotHavePermissionToEditCustomSQLExpressions()
    {
        // The key literal appears several times in this block: the attribute, ResourceKey, the
        // resource property and the GetString call. Renaming the resource entry means changing
        // every one of them.
        var ex = new PermissionDeniedUserException(PermissionDenied.YouDoNotHavePermissionToEditCustomSQLExpressions)
        {
            ExceptionCode = "Shared-PermissionDenied-EA8BFEDB",
            ResourceKey = "YouDoNotHavePermissionToEditCustomSQLExpressions",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToEditCustomSQLExpressions", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-9E675108", "9E675108", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithDynamicAssets", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithDynamicAssets()
    {
        // From here on, each factory covers one asset kind and differs only in resource key and
        // code. Adding a kind means copying one block and changing each place the key or code
        // appears.
        var ex = new PermissionDeniedUserException(PermissionDenied.YouDoNotHavePermissionToWorkWithDynamicAssets)
        {
            ExceptionCode = "Shared-PermissionDenied-9E675108",
            ResourceKey = "YouDoNotHavePermissionToWorkWithDynamicAssets",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithDynamicAssets", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-71F36E69", "71F36E69", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithFileAssets", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithFileAssets()
    {
        // The code Shared-PermissionDenied-71F36E69 is written twice, once in the attribute and
        // once in the initializer, and both copies must match.
        var ex = new PermissionDeniedUserException(PermissionDenied.YouDoNotHavePermissionToWorkWithFileAssets)
        {
            ExceptionCode = "Shared-PermissionDenied-71F36E69",
            ResourceKey = "YouDoNotHavePermissionToWorkWithFileAssets",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithFileAssets", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-A66CAD8C", "A66CAD8C", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithGoalDrivenAssets", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithGoalDrivenAssets()
    {
        // The invariant lookup below uses the same key literal as ResourceKey; a mismatch would
        // give InvariantMessage the text of a different entry, or null.
        var ex = new PermissionDeniedUserException(PermissionDenied.YouDoNotHavePermissionToWorkWithGoalDrivenAssets)
        {
            ExceptionCode = "Shared-PermissionDenied-A66CAD8C",
            ResourceKey = "YouDoNotHavePermissionToWorkWithGoalDrivenAssets",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithGoalDrivenAssets", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-9CBD39B8", "9CBD39B8", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithHTMLAssets", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithHTMLAssets()
    {
        // The initializer sets ResourceFileName to the same value the constructor already
        // assigned, and ResourceGroupName to Shared as before; only ExceptionCode and ResourceKey
        // actually change.
        var ex = new PermissionDeniedUserException(PermissionDenied.YouDoNotHavePermissionToWorkWithHTMLAssets)
        {
            ExceptionCode = "Shared-PermissionDenied-9CBD39B8",
            ResourceKey = "YouDoNotHavePermissionToWorkWithHTMLAssets",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithHTMLAssets", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-C03C764C", "C03C764C", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithImageAssets", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithImageAssets()
    {
        // Message comes from the current-culture property, while InvariantMessage comes from the
        // invariant lookup; under the invariant culture only the first is set here.
        var ex = new PermissionDeniedUserException(PermissionDenied.YouDoNotHavePermissionToWorkWithImageAssets)
        {
            ExceptionCode = "Shared-PermissionDenied-C03C764C",
            ResourceKey = "YouDoNotHavePermissionToWorkWithImageAssets",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithImageAssets", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-693AD325", "693AD325", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithTableAssets", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithTableAssets()
    {
        // Built with the single-argument constructor, so no inner exception is attached.
        var ex = new PermissionDeniedUserException(PermissionDenied.YouDoNotHavePermissionToWorkWithTableAssets)
        {
            ExceptionCode = "Shared-PermissionDenied-693AD325",
            ResourceKey = "YouDoNotHavePermissionToWorkWithTableAssets",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithTableAssets", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-CEB0C5B2", "CEB0C5B2", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithTextAssets", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithTextAssets()
    {
        // Like its neighbours, this factory returns the AddMetadata result rather than throwing,
        // so the caller decides where to throw it.
        var ex = new PermissionDeniedUserException(PermissionDenied.YouDoNotHavePermissionToWorkWithTextAssets)
        {
            ExceptionCode = "Shared-PermissionDenied-CEB0C5B2",
            ResourceKey = "YouDoNotHavePermissionToWorkWithTextAssets",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithTextAssets", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }

    [ExceptionDisplay("Shared-PermissionDenied-17311075", "17311075", "Shared", "PermissionDenied", "YouDoNotHavePermissionToWorkWithWebFormAssets", "PermissionDeniedUserException")]
    public static PermissionDeniedUserException YouDoNotHavePermissionToWorkWithWebFormAssets()
    {
        // Last asset-kind factory. As in the others, the ExceptionDisplay code and the
        // initializer's ExceptionCode are the same literal written twice.
        var ex = new PermissionDeniedUserException(PermissionDenied.YouDoNotHavePermissionToWorkWithWebFormAssets)
        {
            ExceptionCode = "Shared-PermissionDenied-17311075",
            ResourceKey = "YouDoNotHavePermissionToWorkWithWebFormAssets",
            ResourceFileName = "PermissionDenied",
            ResourceGroupName = "Shared",
        };
        if (!PermissionDenied.Culture.IsInvariantUICulture())
        {
            ex.InvariantMessage = PermissionDenied.ResourceManager.GetString("YouDoNotHavePermissionToWorkWithWebFormAssets", System.Globalization.CultureInfo.InvariantCulture);
        }
        return ex.AddMetadata();
    }
}
