/*
 * Supplies exceptions for the Greenplum plugin area that record a resource group, resource file,
 * resource key and exception code next to the message. Each constructor applies the DynamicMessage
 * key and the 0000000 code, which the free-text WithMessage factories keep. The two named
 * factories replace these in an object initializer and fill InvariantMessage from the invariant
 * resources when the accessor culture is not invariant. They return the instance after
 * AddMetadata, and the table factory formats its argument into both texts.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class GreenplumPelneRexException : PelneRexException
    {
        public GreenplumPelneRexException()
        {
            ResourceFileName = "Greenplum";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Greenplum-0000000";
        }

        public GreenplumPelneRexException(string message) : base(message)
        {
            ResourceFileName = "Greenplum";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Greenplum-0000000";
        }

        public GreenplumPelneRexException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Greenplum";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Greenplum-0000000";
        }
        
        /// <summary>
        /// The attribute arguments mirror the values the body produces: full code, code suffix,
        /// group, resource file, method name and class name. Keep them in step with the body when
        /// renaming.
        /// </summary>
        [ExceptionDisplay("Plugins-Greenplum-0000000", "0000000", "Plugins", "Greenplum", "WithMessage", "GreenplumPelneRexException")]
        public static GreenplumPelneRexException WithMessage(string message)
        {
            return new GreenplumPelneRexException(message).AddMetadata<GreenplumPelneRexException>();
        }

        public static GreenplumPelneRexException WithMessage(string message, Exception exception)
        {
            return new GreenplumPelneRexException(message, exception).AddMetadata<GreenplumPelneRexException>();
        
        }

        [ExceptionDisplay("Plugins-Greenplum-8AA53A14", "8AA53A14", "Plugins", "Greenplum", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "GreenplumPelneRexException")]
        public static GreenplumPelneRexException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
        {
            // ResourceKey here equals both the accessor property name and the GetString key below,
            // which ties the stored key to the text actually used.
            var result = new GreenplumPelneRexException(PelneRexExceptions.Greenplum.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured)
                        {
                        ExceptionCode = "Plugins-Greenplum-8AA53A14",
                        ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured",
                        ResourceFileName = "Greenplum",
                        ResourceGroupName = "Plugins",
                        };
            if (!PelneRexExceptions.Greenplum.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Greenplum.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<GreenplumPelneRexException>();    
        }

        [ExceptionDisplay("Plugins-Greenplum-BB2A0BC0", "BB2A0BC0", "Plugins", "Greenplum", "NoPrimaryKeyIsDefinedForTable", "GreenplumPelneRexException")]
        public static GreenplumPelneRexException NoPrimaryKeyIsDefinedForTable(object arg0)
        {
            // Example: passing a table name such as Customers yields a Message in the accessor's
            // culture with Customers substituted for the first placeholder. The exception code
            // becomes Plugins-Greenplum-BB2A0BC0 instead of the constructor's default.
            var result = new GreenplumPelneRexException(string.Format(PelneRexExceptions.Greenplum.NoPrimaryKeyIsDefinedForTable, arg0))
                        {
                        ExceptionCode = "Plugins-Greenplum-BB2A0BC0",
                        ResourceKey = "NoPrimaryKeyIsDefinedForTable",
                        ResourceFileName = "Greenplum",
                        ResourceGroupName = "Plugins",
                        };
            if (!PelneRexExceptions.Greenplum.Culture.IsInvariantUICulture())
            {
                // Formatting the invariant template with the same arg0 keeps InvariantMessage in
                // line with Message apart from language.
                result.InvariantMessage = string.Format(PelneRexExceptions.Greenplum.ResourceManager.GetString("NoPrimaryKeyIsDefinedForTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<GreenplumPelneRexException>();    
        }
    }
}
