/*
 * Contract for uploading a list of embedded image URLs to a content-management folder through a
 * connector, on behalf of one channel execution.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using System.Collections.Generic;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Content.Mms;

internal interface ITwilioMmsUploader
{
    void Upload(
        IContentManagementConnector connector,
        ContentManagementFolderItem folder,
        IReadOnlyList<EmbeddedImageURL> images,
        int channelExecutionId);
}
