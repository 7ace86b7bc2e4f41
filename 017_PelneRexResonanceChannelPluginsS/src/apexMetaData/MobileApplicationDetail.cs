namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class MobileApplicationDetail : Metadata {

        private byte[] applicationBinaryFileField;

        private string applicationBinaryFileNameField;

        private string applicationBundleIdentifierField;

        private int applicationFileLengthField;

        private bool applicationFileLengthFieldSpecified;

        private string applicationIconFileField;

        private string applicationIconFileNameField;

        private string applicationInstallUrlField;

        private DevicePlatformType devicePlatformField;

        private string deviceTypeField;

        private string minimumOsVersionField;

        private bool privateAppField;

        private bool privateAppFieldSpecified;

        private string versionField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary", Order = 0)]
        public byte[] applicationBinaryFile {
            get {
                return this.applicationBinaryFileField;
            }
            set {
                this.applicationBinaryFileField = value;
                this.RaisePropertyChanged("applicationBinaryFile");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string applicationBinaryFileName {
            get {
                return this.applicationBinaryFileNameField;
            }
            set {
                this.applicationBinaryFileNameField = value;
                this.RaisePropertyChanged("applicationBinaryFileName");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string applicationBundleIdentifier {
            get {
                return this.applicationBundleIdentifierField;
            }
            set {
                this.applicationBundleIdentifierField = value;
                this.RaisePropertyChanged("applicationBundleIdentifier");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public int applicationFileLength {
            get {
                return this.applicationFileLengthField;
            }
            set {
                this.applicationFileLengthField = value;
                this.RaisePropertyChanged("applicationFileLength");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applicationFileLengthSpecified {
            get {
                return this.applicationFileLengthFieldSpecified;
            }
            set {
                this.applicationFileLengthFieldSpecified = value;
                this.RaisePropertyChanged("applicationFileLengthSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string applicationIconFile {
            get {
                return this.applicationIconFileField;
            }
            set {
                this.applicationIconFileField = value;
                this.RaisePropertyChanged("applicationIconFile");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string applicationIconFileName {
            get {
                return this.applicationIconFileNameField;
            }
            set {
                this.applicationIconFileNameField = value;
                this.RaisePropertyChanged("applicationIconFileName");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string applicationInstallUrl {
            get {
                return this.applicationInstallUrlField;
            }
            set {
                this.applicationInstallUrlField = value;
                this.RaisePropertyChanged("applicationInstallUrl");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public DevicePlatformType devicePlatform {
            get {
                return this.devicePlatformField;
            }
            set {
                this.devicePlatformField = value;
                this.RaisePropertyChanged("devicePlatform");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
                this.RaisePropertyChanged("deviceType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public string minimumOsVersion {
            get {
                return this.minimumOsVersionField;
            }
            set {
                this.minimumOsVersionField = value;
                this.RaisePropertyChanged("minimumOsVersion");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public bool privateApp {
            get {
                return this.privateAppField;
            }
            set {
                this.privateAppField = value;
                this.RaisePropertyChanged("privateApp");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateAppSpecified {
            get {
                return this.privateAppFieldSpecified;
            }
            set {
                this.privateAppFieldSpecified = value;
                this.RaisePropertyChanged("privateAppSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
                this.RaisePropertyChanged("version");
            }
        }
    }
}
