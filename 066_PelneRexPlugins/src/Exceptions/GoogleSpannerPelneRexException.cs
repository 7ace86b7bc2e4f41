/*
 * Produces exceptions for the GoogleSpanner plugin area, each labelled with a resource group,
 * resource file, resource key and exception code. The constructors apply the generic
 * DynamicMessage key and 0000000 code. The named factories replace these with a per-message key
 * and code, add the invariant-culture wording when the resource culture is not invariant, and hand
 * the instance to AddMetadata. One factory takes a value, which it substitutes into both the
 * localized and the invariant template.
 */
using System;
using System.Globalization;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class GoogleSpannerPelneRexException : PelneRexException
    {
        public GoogleSpannerPelneRexException()
        {
            ResourceFileName = "GoogleSpanner";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleSpanner-0000000";
        }

        public GoogleSpannerPelneRexException(string message) : base(message)
        {
            ResourceFileName = "GoogleSpanner";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleSpanner-0000000";
        }

        public GoogleSpannerPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "GoogleSpanner";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GoogleSpanner-0000000";
        }
        
        [ExceptionDisplay("Plugins-GoogleSpanner-0000000", "0000000", "Plugins", "GoogleSpanner", "WithMessage", "GoogleSpannerPelneRexException")]
        public static GoogleSpannerPelneRexException WithMessage(string message)
        {
            return new GoogleSpannerPelneRexException(message).AddMetadata<GoogleSpannerPelneRexException>();
        }

        public static GoogleSpannerPelneRexException WithMessage(string message, Exception exception)
        {
            return new GoogleSpannerPelneRexException(message, exception).AddMetadata<GoogleSpannerPelneRexException>();
        
        }

        [ExceptionDisplay("Plugins-GoogleSpanner-64988C53", "64988C53", "Plugins", "GoogleSpanner", "AggregateAttributeTableRequiresAPrimaryKey", "GoogleSpannerPelneRexException")]
        public static GoogleSpannerPelneRexException AggregateAttributeTableRequiresAPrimaryKey()
        {
            var result = new GoogleSpannerPelneRexException(PelneRexExceptions.GoogleSpanner.AggregateAttributeTableRequiresAPrimaryKey)
                        {
                        ExceptionCode = "Plugins-GoogleSpanner-64988C53",
                        ResourceKey = "AggregateAttributeTableRequiresAPrimaryKey",
                        ResourceFileName = "GoogleSpanner",
                        ResourceGroupName = "Plugins",
                        };
            // InvariantMessage is assigned only when the accessor's Culture is not invariant. When
            // it is invariant, this lookup is skipped and InvariantMessage is left untouched here.
            if (!PelneRexExceptions.GoogleSpanner.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.GoogleSpanner.ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKey", CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<GoogleSpannerPelneRexException>();    
        }

        [ExceptionDisplay("Plugins-GoogleSpanner-BB2A0BC0", "BB2A0BC0", "Plugins", "GoogleSpanner", "NoPrimaryKeyIsDefinedForTable", "GoogleSpannerPelneRexException")]
        public static GoogleSpannerPelneRexException NoPrimaryKeyIsDefinedForTable(object arg0)
        {
            // Example: NoPrimaryKeyIsDefinedForTable("Orders") formats the template from the
            // accessor's culture with Orders substituted for the template's first placeholder, so
            // Message names the table. A null arg0 is formatted as an empty string.
            var result = new GoogleSpannerPelneRexException(string.Format(PelneRexExceptions.GoogleSpanner.NoPrimaryKeyIsDefinedForTable, arg0))
                        {
                        ExceptionCode = "Plugins-GoogleSpanner-BB2A0BC0",
                        ResourceKey = "NoPrimaryKeyIsDefinedForTable",
                        ResourceFileName = "GoogleSpanner",
                        ResourceGroupName = "Plugins",
                        };
            if (!PelneRexExceptions.GoogleSpanner.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template, so both texts name the
                // same table. The key must exist in the invariant resources, because GetString
                // returns null for a missing key and string.Format rejects a null format.
                result.InvariantMessage = string.Format(PelneRexExceptions.GoogleSpanner.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<GoogleSpannerPelneRexException>();    
        }
    }
}
