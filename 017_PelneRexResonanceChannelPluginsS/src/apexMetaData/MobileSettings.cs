namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class MobileSettings : Metadata {

        private DashboardMobileSettings dashboardMobileField;

        private bool enableImportContactFromDeviceField;

        private bool enableImportContactFromDeviceFieldSpecified;

        private bool enableNewSalesforceMobileAppForTabletField;

        private bool enableNewSalesforceMobileAppForTabletFieldSpecified;

        private bool enableNewSalesforceMobileAppForTabletWideScreenField;

        private bool enableNewSalesforceMobileAppForTabletWideScreenFieldSpecified;

        private bool enableOfflineDraftsEnabledField;

        private bool enableOfflineDraftsEnabledFieldSpecified;

        private bool enablePopulateNameManuallyInTodayField;

        private bool enablePopulateNameManuallyInTodayFieldSpecified;

        private bool enableS1EncryptedStoragePref2Field;

        private bool enableS1EncryptedStoragePref2FieldSpecified;

        private bool enableS1OfflinePrefField;

        private bool enableS1OfflinePrefFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public DashboardMobileSettings dashboardMobile {
            get {
                return this.dashboardMobileField;
            }
            set {
                this.dashboardMobileField = value;
                this.RaisePropertyChanged("dashboardMobile");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public bool enableImportContactFromDevice {
            get {
                return this.enableImportContactFromDeviceField;
            }
            set {
                this.enableImportContactFromDeviceField = value;
                this.RaisePropertyChanged("enableImportContactFromDevice");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableImportContactFromDeviceSpecified {
            get {
                return this.enableImportContactFromDeviceFieldSpecified;
            }
            set {
                this.enableImportContactFromDeviceFieldSpecified = value;
                this.RaisePropertyChanged("enableImportContactFromDeviceSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool enableNewSalesforceMobileAppForTablet {
            get {
                return this.enableNewSalesforceMobileAppForTabletField;
            }
            set {
                this.enableNewSalesforceMobileAppForTabletField = value;
                this.RaisePropertyChanged("enableNewSalesforceMobileAppForTablet");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNewSalesforceMobileAppForTabletSpecified {
            get {
                return this.enableNewSalesforceMobileAppForTabletFieldSpecified;
            }
            set {
                this.enableNewSalesforceMobileAppForTabletFieldSpecified = value;
                this.RaisePropertyChanged("enableNewSalesforceMobileAppForTabletSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public bool enableNewSalesforceMobileAppForTabletWideScreen {
            get {
                return this.enableNewSalesforceMobileAppForTabletWideScreenField;
            }
            set {
                this.enableNewSalesforceMobileAppForTabletWideScreenField = value;
                this.RaisePropertyChanged("enableNewSalesforceMobileAppForTabletWideScreen");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNewSalesforceMobileAppForTabletWideScreenSpecified {
            get {
                return this.enableNewSalesforceMobileAppForTabletWideScreenFieldSpecified;
            }
            set {
                this.enableNewSalesforceMobileAppForTabletWideScreenFieldSpecified = value;
                this.RaisePropertyChanged("enableNewSalesforceMobileAppForTabletWideScreenSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public bool enableOfflineDraftsEnabled {
            get {
                return this.enableOfflineDraftsEnabledField;
            }
            set {
                this.enableOfflineDraftsEnabledField = value;
                this.RaisePropertyChanged("enableOfflineDraftsEnabled");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOfflineDraftsEnabledSpecified {
            get {
                return this.enableOfflineDraftsEnabledFieldSpecified;
            }
            set {
                this.enableOfflineDraftsEnabledFieldSpecified = value;
                this.RaisePropertyChanged("enableOfflineDraftsEnabledSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public bool enablePopulateNameManuallyInToday {
            get {
                return this.enablePopulateNameManuallyInTodayField;
            }
            set {
                this.enablePopulateNameManuallyInTodayField = value;
                this.RaisePropertyChanged("enablePopulateNameManuallyInToday");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePopulateNameManuallyInTodaySpecified {
            get {
                return this.enablePopulateNameManuallyInTodayFieldSpecified;
            }
            set {
                this.enablePopulateNameManuallyInTodayFieldSpecified = value;
                this.RaisePropertyChanged("enablePopulateNameManuallyInTodaySpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public bool enableS1EncryptedStoragePref2 {
            get {
                return this.enableS1EncryptedStoragePref2Field;
            }
            set {
                this.enableS1EncryptedStoragePref2Field = value;
                this.RaisePropertyChanged("enableS1EncryptedStoragePref2");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableS1EncryptedStoragePref2Specified {
            get {
                return this.enableS1EncryptedStoragePref2FieldSpecified;
            }
            set {
                this.enableS1EncryptedStoragePref2FieldSpecified = value;
                this.RaisePropertyChanged("enableS1EncryptedStoragePref2Specified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public bool enableS1OfflinePref {
            get {
                return this.enableS1OfflinePrefField;
            }
            set {
                this.enableS1OfflinePrefField = value;
                this.RaisePropertyChanged("enableS1OfflinePref");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableS1OfflinePrefSpecified {
            get {
                return this.enableS1OfflinePrefFieldSpecified;
            }
            set {
                this.enableS1OfflinePrefFieldSpecified = value;
                this.RaisePropertyChanged("enableS1OfflinePrefSpecified");
            }
        }
    }
}
