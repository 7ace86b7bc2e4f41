/*
 * Supplies the admin view for the MSMQ queue connector: a localized display name, an icon resolved
 * from the client assembly, and a factory for new connector objects. CreateNewObjectInstance and
 * ObjectType must name the same class, QueueConnectorMSMQ, so the object created and the type
 * reported match. A failure while constructing the connector is rethrown wrapped in the client's
 * MSMQ-specific creation exception, with the original kept as its cause.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientFramework.QueueConnectorAdmin;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Serialization;
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Utilities;

namespace PelneRex.Resonance.Client.QueueConnectorAdmin
{
    /// <summary>
    /// Management for the MSMQ queue connector
    /// </summary>
    public partial class MSMQQueueConnectorAdmin : QueueConnectorAdminBase
    {
        #region [==== Markup =================================================================================]

        #region [-------- inject markup ---------------------------]

        /// <summary>
        /// Name to show in the new connector selection list
        /// </summary>
        public override string DisplayName
        {
            get
            {
                // Read from the client globalization resources, so the label follows the current
                // UI culture.
                return PelneRex.Client.Globalization.Shared.MicrosoftMessageQueueing;
            }
        }

        /// <summary>
        /// Image to show in queue connector list
        /// </summary>
        public override string Icon
        {
            get
            {
                // Pack URI into the PelneRex.Client assembly's resources; it is not checked at
                // compile time, so moving or renaming the image needs this string changed too.
                return "pack://application:,,,/PelneRex.Client;component/images/messages_64.png";
            }
        }

        #endregion
        #endregion

        #region [============ member vars ===========================================================]

        #endregion

        #region [============= Local methods =========================================================]

        #endregion

        #region [==================== Events ===========================================================]
        /// <summary>
        /// Construct a new MSMQ admin object
        /// </summary>
        public MSMQQueueConnectorAdmin()
        {
            // Loads this partial class's XAML markup; it must run before any named element of the
            // view is used.
            this.InitializeComponent();
        }

        #region [****************** plugin Overrides ***********************]
 
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                // Returns a fresh, unconfigured connector for the user to fill in through this
                // view.
                return new QueueConnectorMSMQ();
            }
            catch (Exception exception)
            {
                throw ClientPelneRexException.FailedToCreateNewMsmqConnectorObject(exception);
            }
        }

        public override Type ObjectType
        {
            get
            {
                // Must stay in step with the class built in CreateNewObjectInstance above.
                return typeof(QueueConnectorMSMQ);
            }
        }
        #endregion

        #region ************ UI events *************

        #endregion
        #endregion
    }
}
