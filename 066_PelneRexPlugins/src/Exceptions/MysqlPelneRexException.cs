/*
 * Defines the Mysql plugin's exception type and its static factories, following the same
 * construction sequence as the other plugin exception classes. Each named factory reads a message
 * from PelneRexExceptions.Mysql and adds an invariant-culture copy when needed. It then overwrites
 * the constructor's default code and key and returns the result of AddMetadata. WithMessage covers
 * free text and keeps the defaults.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Instances carry file name "Mysql" and group "Plugins". Codes take the form "Plugins-Mysql-"
    /// plus a suffix, with 0000000 for free text.
    /// </summary>
    public class MysqlPelneRexException : PelneRexException
    {
        public MysqlPelneRexException()
            : base()
        {
            ResourceFileName = "Mysql";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Mysql-0000000";
        }

        /// <summary>
        /// The given message is used unchanged, and the key stays DynamicMessage.
        /// </summary>
        public MysqlPelneRexException(string message) : base(message)
        {
                ResourceFileName = "Mysql";
                ResourceGroupName = "Plugins";
                ResourceKey = "DynamicMessage";
                ExceptionCode = "Plugins-Mysql-0000000";
        }

        public MysqlPelneRexException(string message, Exception inner) : base(message, inner)
        {
                ResourceFileName = "Mysql";
                ResourceGroupName = "Plugins";
                ResourceKey = "DynamicMessage";
                ExceptionCode = "Plugins-Mysql-0000000";
        }

        /// <summary>
        /// The attribute's code repeats the constructor default because no other code is assigned
        /// on this path.
        /// </summary>
        [ExceptionDisplay("Plugins-Mysql-0000000", "0000000", "Plugins", "Mysql", "WithMessage", "MysqlPelneRexException")]
        public static MysqlPelneRexException WithMessage(string message)
        {
            return new MysqlPelneRexException(message)
                .AddMetadata<MysqlPelneRexException>();
        }

        /// <summary>
        /// This overload keeps exception as the inner exception and carries no ExceptionDisplay
        /// attribute.
        /// </summary>
        public static MysqlPelneRexException WithMessage(string message, Exception exception)
        {
            return new MysqlPelneRexException(message, exception)
                .AddMetadata<MysqlPelneRexException>();
        }

        /// <summary>
        /// All three named factories here take no argument, so their resource text is used without
        /// string.Format.
        /// </summary>
        [ExceptionDisplay("Plugins-Mysql-8AA53A14", "8AA53A14", "Plugins", "Mysql", "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", "MysqlPelneRexException")]
        public static MysqlPelneRexException AggregateAttributeTableRequiresPrimaryKeyToBeConfigured()
        {
            var message = PelneRexExceptions.Mysql.AggregateAttributeTableRequiresPrimaryKeyToBeConfigured;
            var e = new MysqlPelneRexException(message);
            // The invariant copy is read only when the Mysql resource culture is not invariant.
            // Otherwise InvariantMessage is left unassigned.
            if(!PelneRexExceptions.Mysql.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Mysql.ResourceManager.GetString("AggregateAttributeTableRequiresPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The code and key must be set after construction to replace the constructor's 0000000
            // and DynamicMessage defaults.
            e.ExceptionCode = "Plugins-Mysql-8AA53A14";
            e.ResourceKey = "AggregateAttributeTableRequiresPrimaryKeyToBeConfigured";
            e.ResourceFileName = "Mysql";
            e.ResourceGroupName = "Plugins";
            // AddMetadata is applied last, once every property has its final value.
            return e.AddMetadata<MysqlPelneRexException>();
        }

        [ExceptionDisplay("Plugins-Mysql-22857481", "22857481", "Plugins", "Mysql", "NoAttributeKeyValueIsSpecified", "MysqlPelneRexException")]
        public static MysqlPelneRexException NoAttributeKeyValueIsSpecified()
        {
            // The resource key passed to GetString below must equal this property's name.
            var message = PelneRexExceptions.Mysql.NoAttributeKeyValueIsSpecified;
            var e = new MysqlPelneRexException(message);
            if(!PelneRexExceptions.Mysql.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Mysql.ResourceManager.GetString("NoAttributeKeyValueIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            e.ExceptionCode = "Plugins-Mysql-22857481";
            e.ResourceKey = "NoAttributeKeyValueIsSpecified";
            e.ResourceFileName = "Mysql";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<MysqlPelneRexException>();
        }

        /// <summary>
        /// This follows the same sequence as the two factories above; only the key and suffix
        /// differ.
        /// </summary>
        [ExceptionDisplay("Plugins-Mysql-13B37DBB", "13B37DBB", "Plugins", "Mysql", "NoMapColumnIsSpecified", "MysqlPelneRexException")]
        public static MysqlPelneRexException NoMapColumnIsSpecified()
        {
            var message = PelneRexExceptions.Mysql.NoMapColumnIsSpecified;
            var e = new MysqlPelneRexException(message);
            if(!PelneRexExceptions.Mysql.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Mysql.ResourceManager.GetString("NoMapColumnIsSpecified", System.Globalization.CultureInfo.InvariantCulture);
            }
            e.ExceptionCode = "Plugins-Mysql-13B37DBB";
            e.ResourceKey = "NoMapColumnIsSpecified";
            e.ResourceFileName = "Mysql";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<MysqlPelneRexException>();
        }

    }

}
