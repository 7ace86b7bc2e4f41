namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class UserInterfaceSettings : Metadata {
        
        private bool alternateAlohaListViewField;
        
        private bool alternateAlohaListViewFieldSpecified;
        
        private bool dynamicMruActionsOffField;
        
        private bool dynamicMruActionsOffFieldSpecified;
        
        private bool enableAsyncRelatedListsField;
        
        private bool enableAsyncRelatedListsFieldSpecified;
        
        private bool enableClickjackUserPageHeaderlessField;
        
        private bool enableClickjackUserPageHeaderlessFieldSpecified;
        
        private bool enableCollapsibleSectionsField;
        
        private bool enableCollapsibleSectionsFieldSpecified;
        
        private bool enableCollapsibleSideBarField;
        
        private bool enableCollapsibleSideBarFieldSpecified;
        
        private bool enableCustomObjectTruncateField;
        
        private bool enableCustomObjectTruncateFieldSpecified;
        
        private bool enableCustomeSideBarOnAllPagesField;
        
        private bool enableCustomeSideBarOnAllPagesFieldSpecified;
        
        private bool enableDeleteFieldHistoryField;
        
        private bool enableDeleteFieldHistoryFieldSpecified;
        
        private bool enableExternalObjectAsyncRelatedListsField;
        
        private bool enableExternalObjectAsyncRelatedListsFieldSpecified;
        
        private bool enableHoverDetailsField;
        
        private bool enableHoverDetailsFieldSpecified;
        
        private bool enableInlineEditField;
        
        private bool enableInlineEditFieldSpecified;
        
        private bool enableNewPageLayoutEditorField;
        
        private bool enableNewPageLayoutEditorFieldSpecified;
        
        private bool enablePersonalCanvasField;
        
        private bool enablePersonalCanvasFieldSpecified;
        
        private bool enablePrintableListViewsField;
        
        private bool enablePrintableListViewsFieldSpecified;
        
        private bool enableProfileCustomTabsetsField;
        
        private bool enableProfileCustomTabsetsFieldSpecified;
        
        private bool enableQuickCreateField;
        
        private bool enableQuickCreateFieldSpecified;
        
        private bool enableRelatedListHoversField;
        
        private bool enableRelatedListHoversFieldSpecified;
        
        private bool enableTabOrganizerField;
        
        private bool enableTabOrganizerFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool alternateAlohaListView {
            get {
                return this.alternateAlohaListViewField;
            }
            set {
                this.alternateAlohaListViewField = value;
                RaisePropertyChanged("alternateAlohaListView");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alternateAlohaListViewSpecified {
            get {
                return this.alternateAlohaListViewFieldSpecified;
            }
            set {
                this.alternateAlohaListViewFieldSpecified = value;
                RaisePropertyChanged("alternateAlohaListViewSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool dynamicMruActionsOff {
            get {
                return this.dynamicMruActionsOffField;
            }
            set {
                this.dynamicMruActionsOffField = value;
                RaisePropertyChanged("dynamicMruActionsOff");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dynamicMruActionsOffSpecified {
            get {
                return this.dynamicMruActionsOffFieldSpecified;
            }
            set {
                this.dynamicMruActionsOffFieldSpecified = value;
                RaisePropertyChanged("dynamicMruActionsOffSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableAsyncRelatedLists {
            get {
                return this.enableAsyncRelatedListsField;
            }
            set {
                this.enableAsyncRelatedListsField = value;
                RaisePropertyChanged("enableAsyncRelatedLists");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAsyncRelatedListsSpecified {
            get {
                return this.enableAsyncRelatedListsFieldSpecified;
            }
            set {
                this.enableAsyncRelatedListsFieldSpecified = value;
                RaisePropertyChanged("enableAsyncRelatedListsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool enableClickjackUserPageHeaderless {
            get {
                return this.enableClickjackUserPageHeaderlessField;
            }
            set {
                this.enableClickjackUserPageHeaderlessField = value;
                RaisePropertyChanged("enableClickjackUserPageHeaderless");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableClickjackUserPageHeaderlessSpecified {
            get {
                return this.enableClickjackUserPageHeaderlessFieldSpecified;
            }
            set {
                this.enableClickjackUserPageHeaderlessFieldSpecified = value;
                RaisePropertyChanged("enableClickjackUserPageHeaderlessSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool enableCollapsibleSections {
            get {
                return this.enableCollapsibleSectionsField;
            }
            set {
                this.enableCollapsibleSectionsField = value;
                RaisePropertyChanged("enableCollapsibleSections");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCollapsibleSectionsSpecified {
            get {
                return this.enableCollapsibleSectionsFieldSpecified;
            }
            set {
                this.enableCollapsibleSectionsFieldSpecified = value;
                RaisePropertyChanged("enableCollapsibleSectionsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool enableCollapsibleSideBar {
            get {
                return this.enableCollapsibleSideBarField;
            }
            set {
                this.enableCollapsibleSideBarField = value;
                RaisePropertyChanged("enableCollapsibleSideBar");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCollapsibleSideBarSpecified {
            get {
                return this.enableCollapsibleSideBarFieldSpecified;
            }
            set {
                this.enableCollapsibleSideBarFieldSpecified = value;
                RaisePropertyChanged("enableCollapsibleSideBarSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool enableCustomObjectTruncate {
            get {
                return this.enableCustomObjectTruncateField;
            }
            set {
                this.enableCustomObjectTruncateField = value;
                RaisePropertyChanged("enableCustomObjectTruncate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCustomObjectTruncateSpecified {
            get {
                return this.enableCustomObjectTruncateFieldSpecified;
            }
            set {
                this.enableCustomObjectTruncateFieldSpecified = value;
                RaisePropertyChanged("enableCustomObjectTruncateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool enableCustomeSideBarOnAllPages {
            get {
                return this.enableCustomeSideBarOnAllPagesField;
            }
            set {
                this.enableCustomeSideBarOnAllPagesField = value;
                RaisePropertyChanged("enableCustomeSideBarOnAllPages");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCustomeSideBarOnAllPagesSpecified {
            get {
                return this.enableCustomeSideBarOnAllPagesFieldSpecified;
            }
            set {
                this.enableCustomeSideBarOnAllPagesFieldSpecified = value;
                RaisePropertyChanged("enableCustomeSideBarOnAllPagesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool enableDeleteFieldHistory {
            get {
                return this.enableDeleteFieldHistoryField;
            }
            set {
                this.enableDeleteFieldHistoryField = value;
                RaisePropertyChanged("enableDeleteFieldHistory");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDeleteFieldHistorySpecified {
            get {
                return this.enableDeleteFieldHistoryFieldSpecified;
            }
            set {
                this.enableDeleteFieldHistoryFieldSpecified = value;
                RaisePropertyChanged("enableDeleteFieldHistorySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool enableExternalObjectAsyncRelatedLists {
            get {
                return this.enableExternalObjectAsyncRelatedListsField;
            }
            set {
                this.enableExternalObjectAsyncRelatedListsField = value;
                RaisePropertyChanged("enableExternalObjectAsyncRelatedLists");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableExternalObjectAsyncRelatedListsSpecified {
            get {
                return this.enableExternalObjectAsyncRelatedListsFieldSpecified;
            }
            set {
                this.enableExternalObjectAsyncRelatedListsFieldSpecified = value;
                RaisePropertyChanged("enableExternalObjectAsyncRelatedListsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool enableHoverDetails {
            get {
                return this.enableHoverDetailsField;
            }
            set {
                this.enableHoverDetailsField = value;
                RaisePropertyChanged("enableHoverDetails");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableHoverDetailsSpecified {
            get {
                return this.enableHoverDetailsFieldSpecified;
            }
            set {
                this.enableHoverDetailsFieldSpecified = value;
                RaisePropertyChanged("enableHoverDetailsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool enableInlineEdit {
            get {
                return this.enableInlineEditField;
            }
            set {
                this.enableInlineEditField = value;
                RaisePropertyChanged("enableInlineEdit");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableInlineEditSpecified {
            get {
                return this.enableInlineEditFieldSpecified;
            }
            set {
                this.enableInlineEditFieldSpecified = value;
                RaisePropertyChanged("enableInlineEditSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool enableNewPageLayoutEditor {
            get {
                return this.enableNewPageLayoutEditorField;
            }
            set {
                this.enableNewPageLayoutEditorField = value;
                RaisePropertyChanged("enableNewPageLayoutEditor");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNewPageLayoutEditorSpecified {
            get {
                return this.enableNewPageLayoutEditorFieldSpecified;
            }
            set {
                this.enableNewPageLayoutEditorFieldSpecified = value;
                RaisePropertyChanged("enableNewPageLayoutEditorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool enablePersonalCanvas {
            get {
                return this.enablePersonalCanvasField;
            }
            set {
                this.enablePersonalCanvasField = value;
                RaisePropertyChanged("enablePersonalCanvas");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePersonalCanvasSpecified {
            get {
                return this.enablePersonalCanvasFieldSpecified;
            }
            set {
                this.enablePersonalCanvasFieldSpecified = value;
                RaisePropertyChanged("enablePersonalCanvasSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool enablePrintableListViews {
            get {
                return this.enablePrintableListViewsField;
            }
            set {
                this.enablePrintableListViewsField = value;
                RaisePropertyChanged("enablePrintableListViews");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePrintableListViewsSpecified {
            get {
                return this.enablePrintableListViewsFieldSpecified;
            }
            set {
                this.enablePrintableListViewsFieldSpecified = value;
                RaisePropertyChanged("enablePrintableListViewsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool enableProfileCustomTabsets {
            get {
                return this.enableProfileCustomTabsetsField;
            }
            set {
                this.enableProfileCustomTabsetsField = value;
                RaisePropertyChanged("enableProfileCustomTabsets");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableProfileCustomTabsetsSpecified {
            get {
                return this.enableProfileCustomTabsetsFieldSpecified;
            }
            set {
                this.enableProfileCustomTabsetsFieldSpecified = value;
                RaisePropertyChanged("enableProfileCustomTabsetsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool enableQuickCreate {
            get {
                return this.enableQuickCreateField;
            }
            set {
                this.enableQuickCreateField = value;
                RaisePropertyChanged("enableQuickCreate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableQuickCreateSpecified {
            get {
                return this.enableQuickCreateFieldSpecified;
            }
            set {
                this.enableQuickCreateFieldSpecified = value;
                RaisePropertyChanged("enableQuickCreateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool enableRelatedListHovers {
            get {
                return this.enableRelatedListHoversField;
            }
            set {
                this.enableRelatedListHoversField = value;
                RaisePropertyChanged("enableRelatedListHovers");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableRelatedListHoversSpecified {
            get {
                return this.enableRelatedListHoversFieldSpecified;
            }
            set {
                this.enableRelatedListHoversFieldSpecified = value;
                RaisePropertyChanged("enableRelatedListHoversSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool enableTabOrganizer {
            get {
                return this.enableTabOrganizerField;
            }
            set {
                this.enableTabOrganizerField = value;
                RaisePropertyChanged("enableTabOrganizer");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableTabOrganizerSpecified {
            get {
                return this.enableTabOrganizerFieldSpecified;
            }
            set {
                this.enableTabOrganizerFieldSpecified = value;
                RaisePropertyChanged("enableTabOrganizerSpecified");
            }
        }
    }
}
