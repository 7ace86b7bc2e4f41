/*
 * Describes one asset that a process instance produces: its name, location type, folder and file,
 * FTP connection settings and an optional content-management file item. It can be stored both by
 * DataContract serialization and by the Serializor, which uses short keys. The FTP password is
 * kept in a PasswordEncryptor, and a legacy clear-text key is turned into one on load.
 * ECPFileObject converts to and from the stored ECPFileItem, and ClientAction and
 * ClientActionTooltip supply the UI label and a tooltip chosen by location type.
 */
using System;
using PelneRex.Shared.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using PelneRex.Shared.Commands;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    [DataContract]
    [Localizable( true )]
    public class InstanceAsset
    {
        /// <summary>
        /// The backing field for FTPPassword and the legacy setter. It is the member DataContract
        /// serialization stores, under the name "_FTPPassword".
        /// </summary>
        [DataMember( Name = "_FTPPassword" )]
        private PasswordEncryptor _ftpPassword;

        [DataMember]
        [SerializorProperty( "n" )]
        public string Name { get; set; }

        [DataMember]
        [SerializorProperty( "d" )]
        public string Description { get; set; }

        [DataMember]
        [SerializorProperty( "f" )]
        public string FolderPath { get; set; }

        [DataMember]
        [SerializorProperty( "fn" )]
        public string FileName { get; set; }

        [DataMember]
        [SerializorProperty( "lT" )]
        public AssetLocation LocationType { get; set; }

        [DataMember]
        [SerializorProperty( "fH" )]
        public string FTPHost { get; set; }

        [DataMember]
        [SerializorProperty( "fU" )]
        public string FTPUserName { get; set; }

        /// <summary>
        /// The getter always returns null, so this key is only read, never written with a value. A
        /// non-empty value replaces any current FTPPassword with a new encryptor that holds the
        /// clear text, with IsEncryptionRequired set to false. Null or empty values are ignored.
        /// </summary>
        [SerializorProperty( "fP", IsEncryptionRequired = true, Order = 2 )]
        public string FTPPassword_LegacyUpgrade
        {
            get
            {
                return null;
            }
            set
            {
                if ( string.IsNullOrEmpty( value ) )
                {
                    return;
                }

                _ftpPassword = new PasswordEncryptor();
                FTPPassword.ClearTextPassword = value;
                FTPPassword.IsEncryptionRequired = false;
            }
        }

        /// <summary>
        /// This has no DataMember, so DataContract serialization goes through _ftpPassword instead.
        /// The Serializor uses the "fPwd" key.
        /// </summary>
        [SerializorProperty( "fPwd", Order = 1 )]
        public PasswordEncryptor FTPPassword
        {
            get
            {
                return _ftpPassword;
            }
            set
            {
                _ftpPassword = value;
            }
        }

        [DataMember]
        [SerializorProperty( "uBF" )]
        public bool UseBasicFTP { get; set; }

        [DataMember]
        [SerializorProperty( "fPl" )]
        public FtpProtocolType FTPProtocol { get; set; }

        [DataMember]
        [SerializorProperty( "enT" )]
        public FtpEncryption EncryptionType { get; set; }

        [DataMember]
        [SerializorProperty( "ftpPN" )]
        public int? FTPPortNumber { get; set; }

        [DataMember]
        [SerializorProperty( "fCN" )]
        public string FolderConfigName { get; set; }

        [DataMember]
        [SerializorProperty( "fID" )]
        public Guid? FolderID { get; set; }

        /// <summary>
        /// This is stored directly only by DataContract. The Serializor carries it through
        /// ECPFileObject under "ecpFO".
        /// </summary>
        [DataMember]
        public ContentManagementFileItem ECPFileItem { get; set; }

        [SerializorProperty( "ecpFO" )]
        public ExternalFileObject ECPFileObject
        {
            get
            {
                // With no item stored, the getter returns null. Setting null clears the item, and
                // any other value is converted with GetFileItem.
                if ( ECPFileItem == null )
                {
                    return null;
                }
                return ECPFileItem.GetExternalFileObject();
            }
            set
            {
                if ( value == null )
                {
                    ECPFileItem = null;
                }
                else
                {
                    ECPFileItem = value.GetFileItem();
                }
            }
        }

        public string ClientAction
        {
            get
            {
                // Always "Download", whatever the location type.
                return "Download";
            }
        }

        public string ClientActionTooltip
        {
            get
            {
                // Server and external-content locations get the "start download" text and both FTP
                // location types get the "download from FTP" text. Any other location type gets an
                // empty tooltip.
                switch ( LocationType )
                {
                    case AssetLocation.ResonanceServer:
                    case AssetLocation.ExternalContentLocation:
                        return PelneRex.Shared.Globalization.Shared.StartDownloadOfFile;
                    case AssetLocation.NuvemSecureFTP:
                    case AssetLocation.OtherSecureFTP:
                        return PelneRex.Shared.Globalization.Shared.DownloadTheFileFromTheFTPLocation;
                    default:
                        return "";
                }
            }
        }
    }
}
