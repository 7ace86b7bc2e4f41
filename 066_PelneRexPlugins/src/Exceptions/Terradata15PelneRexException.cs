/*
 * Builds exceptions under the name "Terradata15", which is used throughout: in the class, the
 * resource file name, the codes, and PelneRexExceptions.Terradata15, whose strings it reads.
 * Free-text errors come from the constructors and WithMessage, which keep "DynamicMessage" and
 * "-0000000". The two specific factories take no arguments and store fixed resource text. They set
 * their own key and code through an object initializer and return the result of AddMetadata.
 */
using System;
using PelneRex.Shared;
using System.Text;
using PelneRex.Shared.Exceptions;

using PelneRex.Plugins.Exceptions.Globalization;

namespace PelneRex.Plugins.Exceptions
{
    public class Terradata15PelneRexException : PelneRexException
    {
        public Terradata15PelneRexException()
        {
            this.ResourceFileName = "Terradata15";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Terradata15-0000000";
        }

        public Terradata15PelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "Terradata15";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Terradata15-0000000";
        }

        public Terradata15PelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Terradata15";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Terradata15-0000000";
        }

        [ExceptionDisplay("Plugins-Terradata15-0000000", "0000000", "Plugins", "Terradata15", "WithMessage", "Terradata15PelneRexException")]
        public static Terradata15PelneRexException WithMessage(string message)
        {
            return new Terradata15PelneRexException(message)
                .AddMetadata();
        }
        public static Terradata15PelneRexException WithMessage(string message, Exception exception)
        {
            return new Terradata15PelneRexException(message, exception)
                .AddMetadata();
        }

        /// <summary>
        /// No arguments are formatted, so the localized text is stored verbatim. The same key
        /// string is passed to GetString for the invariant copy, so renaming the resource entry
        /// means changing both the property and this literal.
        /// </summary>
        [ExceptionDisplay("Plugins-Terradata15-22857481", "22857481", "Plugins", "Terradata15", "NoAttributeKeyValueIsSpecified", "Terradata15PelneRexException")]
        public static Terradata15PelneRexException NoAttributeKeyValueIsSpecified()
        {
            var message = PelneRexExceptions.Terradata15.NoAttributeKeyValueIsSpecified;
            var ex = new Terradata15PelneRexException(message)
            {
                ExceptionCode = "Plugins-Terradata15-22857481",
                ResourceKey = "NoAttributeKeyValueIsSpecified",
                ResourceFileName = "Terradata15",
                ResourceGroupName = "Plugins"
            };
            // Outside the invariant UI culture, the invariant text is fetched separately and kept
            // beside the localized message. In the invariant culture that second lookup is
            // skipped.
            if (!PelneRexExceptions.Terradata15.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Terradata15.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }

        /// <summary>
        /// Same steps as NoAttributeKeyValueIsSpecified, differing only in key and code. The code
        /// in the attribute and in the initializer is identical and has to stay so.
        /// </summary>
        [ExceptionDisplay("Plugins-Terradata15-13B37DBB", "13B37DBB", "Plugins", "Terradata15", "NoMapColumnIsSpecified", "Terradata15PelneRexException")]
        public static Terradata15PelneRexException NoMapColumnIsSpecified()
        {
            var message = PelneRexExceptions.Terradata15.NoMapColumnIsSpecified;
            var ex = new Terradata15PelneRexException(message)
            {
                ExceptionCode = "Plugins-Terradata15-13B37DBB",
                ResourceKey = "NoMapColumnIsSpecified",
                ResourceFileName = "Terradata15",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.Terradata15.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRexExceptions.Terradata15.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata();
        }
    }
}
