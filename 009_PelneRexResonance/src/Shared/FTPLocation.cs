using PelneRex.Shared.Commands;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// A stored (S)FTP server that exports and published content are sent to: host, port, log-on,
    /// protocol and encryption, and the root folder every relative path is placed under.
    /// </summary>
    public class FTPLocation : SerializationCollectionItem
    {
        private string _host;
        private int? _portNumber;
        private string _userName;
        private PasswordEncryptor _password = new PasswordEncryptor();
        private bool _useBasicFTP;
        private FtpProtocolType _ftpProtocol = FtpProtocolType.SFTP;
        private FtpEncryption _encryptionType = FtpEncryption.None;
        private string _rootFolder = string.Empty;
        private bool _isDefault;

        public override Type GetParentCollectionType()
        {
            return typeof(FTPLocations);
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        [SerializorProperty("host")]
        public string Host
        {
            get { return _host; }
            set { if (_host != value) { _host = value; RaisePropertyChanged("Host"); ValidationStateChanged(); } }
        }

        /// <summary>
        /// The server's port; null for the protocol's own port.
        /// </summary>
        [SerializorProperty("port")]
        public int? PortNumber
        {
            get { return _portNumber; }
            set { if (_portNumber != value) { _portNumber = value; RaisePropertyChanged("PortNumber"); } }
        }

        [SerializorProperty("user")]
        public string UserName
        {
            get { return _userName; }
            set { if (_userName != value) { _userName = value; RaisePropertyChanged("UserName"); ValidationStateChanged(); } }
        }

        [SerializorProperty("pwd", Order = 1)]
        public PasswordEncryptor Password
        {
            get { return _password; }
            set { if (!ReferenceEquals(_password, value)) { _password = value; RaisePropertyChanged("Password"); } }
        }

        /// <summary>
        /// Whether plain FTP is used instead of SFTP.
        /// </summary>
        [SerializorProperty("basic")]
        public bool UseBasicFTP
        {
            get { return _useBasicFTP; }
            set { if (_useBasicFTP != value) { _useBasicFTP = value; RaisePropertyChanged("UseBasicFTP"); } }
        }

        [SerializorProperty("prot")]
        public FtpProtocolType FTPProtocol
        {
            get { return _ftpProtocol; }
            set { if (_ftpProtocol != value) { _ftpProtocol = value; RaisePropertyChanged("FTPProtocol"); } }
        }

        [SerializorProperty("enc")]
        public FtpEncryption EncryptionType
        {
            get { return _encryptionType; }
            set { if (_encryptionType != value) { _encryptionType = value; RaisePropertyChanged("EncryptionType"); } }
        }

        /// <summary>
        /// The server folder relative paths are placed under, for example "/exports".
        /// </summary>
        [SerializorProperty("root")]
        public string RootFolder
        {
            get { return _rootFolder; }
            set { if (_rootFolder != value) { _rootFolder = value ?? string.Empty; RaisePropertyChanged("RootFolder"); } }
        }

        /// <summary>
        /// Whether this location is the one exports use when none is chosen.
        /// </summary>
        [SerializorProperty("dflt")]
        public bool IsDefault
        {
            get { return _isDefault; }
            set { if (_isDefault != value) { _isDefault = value; RaisePropertyChanged("IsDefault"); } }
        }

        /// <summary>
        /// The server path of a path relative to the root folder: the two joined with one '/',
        /// for example root "/exports" and "run1/file.txt" give "/exports/run1/file.txt". With no
        /// root folder the path is given back as it is.
        /// </summary>
        public string AddRootFolder(string relativePath)
        {
            var root = (_rootFolder ?? string.Empty).Replace('\\', '/').TrimEnd('/');
            var path = (relativePath ?? string.Empty).Replace('\\', '/');
            if (root.Length == 0)
            {
                return path;
            }
            return root + "/" + path.TrimStart('/');
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                if (string.IsNullOrWhiteSpace(_host))
                {
                    issues.Add(ValidationIssue.NoFTPDetailsHaveBeenSelected());
                }
                return issues;
            }
        }
    }
}
