/*
 * Collects the image contents referenced by a set of embedded objects into upload descriptors. It
 * checks each object's own linked item and also the items inside dynamic content lists. Images are
 * first gathered into a dictionary keyed by content ID. They are then copied out, leaving out
 * external files whose sub type is Audio or Video.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.ContentManagement;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Content.Mms;

internal static class EmbeddedObjectExtensions
{
    public static List<EmbeddedImageURL> ToMmsImageUploads(this IEnumerable<EmbeddedObject> linkedObjects)
    {
        // Keying by content ID means an image linked more than once yields one entry, and a later
        // occurrence replaces the earlier one, including its format.
        var images = new Dictionary<Guid, EmbeddedImageURL>();

        foreach (var embeddedObject in linkedObjects)
        {
            ImageContentFormat? imageFormat = null;
            if (embeddedObject.ContentFormat != null && embeddedObject.ContentFormat is ImageContentFormat)
            {
                imageFormat = embeddedObject.ContentFormat as ImageContentFormat;
            }

            if (embeddedObject.LinkedObject is IImageContent)
            {
                images[embeddedObject.LinkedObject.ID] = new EmbeddedImageURL
                {
                    ImageFile = embeddedObject.LinkedObject,
                    ImageName = embeddedObject.LinkedObject.Name,
                    ImageFormat = imageFormat
                };
            }

            if (embeddedObject.LinkedObject is DynamicContent dynamicContent)
            {
                // imageFormat is not reset per item, so an item whose content has no image format
                // options keeps the format from the embedded object or from an earlier item.
                foreach (var item in dynamicContent.ContentList)
                {
                    if (item.Content.GetContentFormatOptions() is ImageContentFormat)
                    {
                        imageFormat = item.Content.GetContentFormatOptions() as ImageContentFormat;
                    }

                    if (item.Content is IImageContent imageContent)
                    {
                        images[imageContent.ID] = new EmbeddedImageURL
                        {
                            ImageFile = imageContent,
                            ImageName = imageContent.Name,
                            ImageFormat = imageFormat
                        };
                    }
                }
            }
        }

        var orderedImages = new List<EmbeddedImageURL>();
        foreach (var kvp in images)
        {
            // Entries with a null file or a non-external file are kept.
            if (kvp.Value.ImageFile == null ||
                kvp.Value.ImageFile is not ExternalFileObject ||
                (kvp.Value.ImageFile.SubTypeName != "Audio" && kvp.Value.ImageFile.SubTypeName != "Video"))
            {
                orderedImages.Add(kvp.Value);
            }
        }

        return orderedImages;
    }
}
