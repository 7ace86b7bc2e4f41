/*
 * Carries a folder identifier and the list of file names to check for within that folder.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage
{
	public class FileExistsModel
	{
		[DataMember]
		public Guid FolderPathID { get; set; }

		[DataMember]
		public List<string> FilesNameToCheck { get; set; }
	}
}
