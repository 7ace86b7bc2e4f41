/*
 * Builds client exceptions tagged with a resource file, group, key and code for the
 * EngagementGroupDesigner resource set. Constructors stamp the generic DynamicMessage key and a
 * code ending in 0000000. Each static factory wraps a caught exception, replaces those values
 * through an initializer, reads its localized message and, when localized, an invariant copy, then
 * returns the result of AddMetadata.
 */
#pragma warning disable CS1591

using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Every instance reports ResourceGroupName Client and ResourceFileName
    /// EngagementGroupDesigner; the factories change only the key, the code and the messages.
    /// </summary>
    public class EngagementGroupDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// Takes no message; only the four resource values are set.
        /// </summary>
        public EngagementGroupDesignerPelneRexException()
        {
            this.ResourceFileName = @"EngagementGroupDesigner";
            this.ResourceGroupName = @"Client";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Client-EngagementGroupDesigner-0000000";
        }

        /// <summary>
        /// Used by the one-argument WithMessage; caller text becomes the message while the key
        /// stays DynamicMessage.
        /// </summary>
        public EngagementGroupDesignerPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = @"EngagementGroupDesigner";
            this.ResourceGroupName = @"Client";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Client-EngagementGroupDesigner-0000000";
        }
        /// <summary>
        /// Used by the two-argument WithMessage and by all four factories, whose initializers
        /// overwrite the defaults set here after this body runs.
        /// </summary>
        public EngagementGroupDesignerPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = @"EngagementGroupDesigner";
            this.ResourceGroupName = @"Client";
            this.ResourceKey = @"DynamicMessage";
            this.ExceptionCode = @"Client-EngagementGroupDesigner-0000000";
        }

        /// <summary>
        /// The code and suffix 0000000 match the constructor defaults, since WithMessage applies no
        /// initializer.
        /// </summary>
        [ExceptionDisplay("Client-EngagementGroupDesigner-0000000", "0000000", "Client", "EngagementGroupDesigner", "WithMessage", "EngagementGroupDesignerPelneRexException")]
        public static EngagementGroupDesignerPelneRexException WithMessage(string message)
        {
            return new EngagementGroupDesignerPelneRexException(message).AddMetadata<EngagementGroupDesignerPelneRexException>();
        }

        /// <summary>
        /// Carries no ExceptionDisplay attribute. The instance it returns has the same key and code
        /// as the one-argument overload, and no invariant copy is made.
        /// </summary>
        public static EngagementGroupDesignerPelneRexException WithMessage(string message, Exception exception)
        {
            return new EngagementGroupDesignerPelneRexException(message, exception).AddMetadata<EngagementGroupDesignerPelneRexException>();
        }

        /// <summary>
        /// Each factory in this class takes a caught exception. ExceptionCode and ResourceKey must
        /// equal the attribute's first and fifth arguments.
        /// </summary>
        [ExceptionDisplay("Client-EngagementGroupDesigner-F83415FD", "F83415FD", "Client", "EngagementGroupDesigner", "FailedToAddNewContactRuleBasedOnItemProvided", "EngagementGroupDesignerPelneRexException")]
        public static EngagementGroupDesignerPelneRexException FailedToAddNewContactRuleBasedOnItemProvided(Exception exception)
        {
            var ex = new EngagementGroupDesignerPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.FailedToAddNewContactRuleBasedOnItemProvided, exception) { ExceptionCode = @"Client-EngagementGroupDesigner-F83415FD", ResourceKey = @"FailedToAddNewContactRuleBasedOnItemProvided", ResourceFileName = @"EngagementGroupDesigner", ResourceGroupName = @"Client" };
            // CultureInfo is written fully qualified because System.Globalization is not imported.
            // The key string must equal the resource entry name, or GetString returns null.
            if (!Client.Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.ResourceManager.GetString(@"FailedToAddNewContactRuleBasedOnItemProvided", System.Globalization.CultureInfo.InvariantCulture); }
            return ex.AddMetadata<EngagementGroupDesignerPelneRexException>();
        }

        /// <summary>
        /// Same wrapping pattern, with code 4988883D in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-EngagementGroupDesigner-4988883D", "4988883D", "Client", "EngagementGroupDesigner", "FailedToInitialiseContactRuleTypeTasks", "EngagementGroupDesignerPelneRexException")]
        public static EngagementGroupDesignerPelneRexException FailedToInitialiseContactRuleTypeTasks(Exception exception)
        {
            var ex = new EngagementGroupDesignerPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.FailedToInitialiseContactRuleTypeTasks, exception) { ExceptionCode = @"Client-EngagementGroupDesigner-4988883D", ResourceKey = @"FailedToInitialiseContactRuleTypeTasks", ResourceFileName = @"EngagementGroupDesigner", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.ResourceManager.GetString(@"FailedToInitialiseContactRuleTypeTasks", System.Globalization.CultureInfo.InvariantCulture); }
            return ex.AddMetadata<EngagementGroupDesignerPelneRexException>();
        }

        /// <summary>
        /// Same wrapping pattern, with code E85C3496 in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-EngagementGroupDesigner-E85C3496", "E85C3496", "Client", "EngagementGroupDesigner", "FailedToSetupSelectedChannelsConverter", "EngagementGroupDesignerPelneRexException")]
        public static EngagementGroupDesignerPelneRexException FailedToSetupSelectedChannelsConverter(Exception exception)
        {
            var ex = new EngagementGroupDesignerPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.FailedToSetupSelectedChannelsConverter, exception) { ExceptionCode = @"Client-EngagementGroupDesigner-E85C3496", ResourceKey = @"FailedToSetupSelectedChannelsConverter", ResourceFileName = @"EngagementGroupDesigner", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.ResourceManager.GetString(@"FailedToSetupSelectedChannelsConverter", System.Globalization.CultureInfo.InvariantCulture); }
            return ex.AddMetadata<EngagementGroupDesignerPelneRexException>();
        }

        /// <summary>
        /// Same wrapping pattern, with code 4EA497D4 in both the attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-EngagementGroupDesigner-4EA497D4", "4EA497D4", "Client", "EngagementGroupDesigner", "FailedToShowAddNewContactRulePanel", "EngagementGroupDesignerPelneRexException")]
        public static EngagementGroupDesignerPelneRexException FailedToShowAddNewContactRulePanel(Exception exception)
        {
            var ex = new EngagementGroupDesignerPelneRexException(Client.Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.FailedToShowAddNewContactRulePanel, exception) { ExceptionCode = @"Client-EngagementGroupDesigner-4EA497D4", ResourceKey = @"FailedToShowAddNewContactRulePanel", ResourceFileName = @"EngagementGroupDesigner", ResourceGroupName = @"Client" };
            if (!Client.Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.Culture.IsInvariantUICulture()) { ex.InvariantMessage = Client.Exceptions.Globalization.PelneRexExceptions.EngagementGroupDesigner.ResourceManager.GetString(@"FailedToShowAddNewContactRulePanel", System.Globalization.CultureInfo.InvariantCulture); }
            // AddMetadata runs after the invariant lookup, so any values it reads are already
            // final.
            return ex.AddMetadata<EngagementGroupDesignerPelneRexException>();
        }
    }
}
