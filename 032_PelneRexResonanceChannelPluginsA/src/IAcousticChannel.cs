using System;
using PelneRex.Resonance.ChannelPlugins.Acoustic.Transport;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic
{
    /// <summary>
    /// Every member is settable. All but MaxRecipientsPerMessage and SaveXMLFiles are nullable, so
    /// implementations must handle settings that were never filled in.
    /// </summary>
    public interface IAcousticChannel
    {
        /// <summary>
        /// Goes unused based on Acoustic's API
        /// </summary>
        string? LoginName { get; set; }

        /// <summary>
        /// Goes unused based on Acoustic's API, stores the API token
        /// </summary>
        PasswordEncryptor? LoginPassword { get; set; }

        /// <summary>
        /// Goes unused based on Acoustic's API
        /// </summary>
        string? SessionEncoding { get; set; }

        /// <summary>
        /// Goes unused based on Acoustic's API
        /// </summary>
        string? WebServiceAddress { get; set; }

        /// <summary>
        /// Used to store the host url that was returned by the login token
        /// </summary>
        string? HostServerURL { get; set; }

        /// <summary>
        /// Used to store login the ftp location for the sftp login
        /// </summary>
        Resonance.Shared.FTPLocation? ExportFtpLocation { get; set; }

        /// <summary>
        /// Used to store login the ftp location id for the sftp login
        /// </summary>
        Guid? ExportFtpLocationId { get; set; }

        /// <summary>
        /// The maximum recipients that can be added when added to recipients lists, normally 5000
        /// </summary>
        int MaxRecipientsPerMessage { get; set; }

        /// <summary>
        /// Save the XML for export operations
        /// </summary>
        bool SaveXMLFiles { get; set; }

        /// <summary>
        /// Location that the export for data will be stored externally
        /// </summary>
        PelneRex.Shared.ContentManagement.ContentManagementFolderSerializor? XmlFileExternalFolder { get; set; }

        /// <summary>
        /// Held as a string, unlike ExportFtpLocationId, which is a Guid. Code that pairs it with
        /// XmlFileExternalFolder must parse or compare it as text.
        /// </summary>
        string? XmlFileExternalFolderId { get; set; }
    }
}
