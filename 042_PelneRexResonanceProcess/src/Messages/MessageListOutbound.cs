/*
 * Describes outbound message lists. It turns off returning default content, realtime dynamic
 * behaviour and realtime smart assets, gives an empty realtime JavaScript snippet and has no
 * default display content, and leaves everything else to MessageListBase.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Resonance.Process.Messages
{
    public class MessageListOutbound : MessageListBase
    {
        #region Properties

        public override string SubTypeName
        {
            get { return "Outbound"; }
        }

        protected override bool SupportsReturnDefault
        {
            get { return false; }
        }

        public override bool IsRealtimeDynamicEnabled
        {
            get { return false; }
        }

        /// <summary>
        /// Returns an empty string rather than null for any arguments, because realtime is disabled
        /// for this list type.
        /// </summary>
        public override string GetRealtimeJavascriptSnippet(string webProcessorServerAddress, Guid clientID, WebPublishSiteMaps siteMaps)
        {
            return string.Empty;
        }

        public override bool IsRealtimeSmartAssetEnabled
        {
            get { return false; }
        }

        public override IDigitalContent DefaultDisplayContent
        {
            get
            { return null; }
        }

        #endregion
    }
}
