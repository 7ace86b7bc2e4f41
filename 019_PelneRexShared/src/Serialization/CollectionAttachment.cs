using System;
using System.IO;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Serialization
{
	/// <summary>
	/// An attachment to be sent up with the collection.
	/// </summary>
	[DataContract]
	public class CollectionAttachment
	{
		/// <summary>
		/// The collection ID of the object this attachment is for.
		/// </summary>
		[DataMember]
		public Guid CollectionID { get; set; }

		/// <summary>
		/// A thumbnail image encoded as PNG.
		/// </summary>
		[DataMember]
		public byte[]? Thumbnail { get; set; }

		/// <summary>
		/// Gets a MemoryStream containing the thumbnail, suitable for decoding.
		/// </summary>
		public MemoryStream? GetThumbnailStream()
		{
			if (Thumbnail == null)
			{
				return null;
			}
			// The stream wraps the Thumbnail array itself, so later changes to Thumbnail show
			// through. Position is set to 0 so decoding starts at the first byte.
			var s = new MemoryStream(Thumbnail);
			s.Position = 0;
			return s;
		}
	}
}
