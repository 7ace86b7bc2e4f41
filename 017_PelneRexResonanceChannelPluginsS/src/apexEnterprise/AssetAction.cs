using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class AssetAction : sObject
    {
        
        private System.Nullable<System.DateTime> actionDateField;
        
        private bool actionDateFieldSpecified;
        
        private System.Nullable<double> actualTaxChangeField;
        
        private bool actualTaxChangeFieldSpecified;
        
        private System.Nullable<double> adjustmentAmountChangeField;
        
        private bool adjustmentAmountChangeFieldSpecified;
        
        private System.Nullable<double> amountField;
        
        private bool amountFieldSpecified;
        
        private Asset assetField;
        
        private string assetActionNumberField;
        
        private QueryResult assetActionSourcesField;
        
        private string assetIdField;
        
        private string categoryField;
        
        private string categoryEnumField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private System.Nullable<double> estimatedTaxChangeField;
        
        private bool estimatedTaxChangeFieldSpecified;
        
        private System.Nullable<bool> isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;
        
        private bool lastModifiedDateFieldSpecified;
        
        private System.Nullable<double> mrrChangeField;
        
        private bool mrrChangeFieldSpecified;
        
        private QueryResult processInstancesField;
        
        private QueryResult processStepsField;
        
        private System.Nullable<double> productAmountChangeField;
        
        private bool productAmountChangeFieldSpecified;
        
        private System.Nullable<double> quantityChangeField;
        
        private bool quantityChangeFieldSpecified;
        
        private System.Nullable<double> subtotalChangeField;
        
        private bool subtotalChangeFieldSpecified;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private System.Nullable<double> totalAmountField;
        
        private bool totalAmountFieldSpecified;
        
        private System.Nullable<double> totalCancellationsAmountField;
        
        private bool totalCancellationsAmountFieldSpecified;
        
        private System.Nullable<double> totalCrossSellsAmountField;
        
        private bool totalCrossSellsAmountFieldSpecified;
        
        private System.Nullable<double> totalDownsellsAmountField;
        
        private bool totalDownsellsAmountFieldSpecified;
        
        private System.Nullable<double> totalInitialSaleAmountField;
        
        private bool totalInitialSaleAmountFieldSpecified;
        
        private System.Nullable<double> totalMrrField;
        
        private bool totalMrrFieldSpecified;
        
        private System.Nullable<double> totalOtherAmountField;
        
        private bool totalOtherAmountFieldSpecified;
        
        private System.Nullable<double> totalQuantityField;
        
        private bool totalQuantityFieldSpecified;
        
        private System.Nullable<double> totalRenewalsAmountField;
        
        private bool totalRenewalsAmountFieldSpecified;
        
        private System.Nullable<double> totalTermsAndConditionsAmountField;
        
        private bool totalTermsAndConditionsAmountFieldSpecified;
        
        private System.Nullable<double> totalTransfersAmountField;
        
        private bool totalTransfersAmountFieldSpecified;
        
        private System.Nullable<double> totalUpsellsAmountField;
        
        private bool totalUpsellsAmountFieldSpecified;
        
        private string typeField;
        
        private UserRecordAccess userRecordAccessField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<System.DateTime> ActionDate {
            get {
                return this.actionDateField;
            }
            set {
                this.actionDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActionDateSpecified {
            get {
                return this.actionDateFieldSpecified;
            }
            set {
                this.actionDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<double> ActualTaxChange {
            get {
                return this.actualTaxChangeField;
            }
            set {
                this.actualTaxChangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualTaxChangeSpecified {
            get {
                return this.actualTaxChangeFieldSpecified;
            }
            set {
                this.actualTaxChangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<double> AdjustmentAmountChange {
            get {
                return this.adjustmentAmountChangeField;
            }
            set {
                this.adjustmentAmountChangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdjustmentAmountChangeSpecified {
            get {
                return this.adjustmentAmountChangeFieldSpecified;
            }
            set {
                this.adjustmentAmountChangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<double> Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmountSpecified {
            get {
                return this.amountFieldSpecified;
            }
            set {
                this.amountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public Asset Asset {
            get {
                return this.assetField;
            }
            set {
                this.assetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string AssetActionNumber {
            get {
                return this.assetActionNumberField;
            }
            set {
                this.assetActionNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public QueryResult AssetActionSources {
            get {
                return this.assetActionSourcesField;
            }
            set {
                this.assetActionSourcesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string AssetId {
            get {
                return this.assetIdField;
            }
            set {
                this.assetIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string CategoryEnum {
            get {
                return this.categoryEnumField;
            }
            set {
                this.categoryEnumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<double> EstimatedTaxChange {
            get {
                return this.estimatedTaxChangeField;
            }
            set {
                this.estimatedTaxChangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstimatedTaxChangeSpecified {
            get {
                return this.estimatedTaxChangeFieldSpecified;
            }
            set {
                this.estimatedTaxChangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<bool> IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeletedSpecified {
            get {
                return this.isDeletedFieldSpecified;
            }
            set {
                this.isDeletedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<System.DateTime> LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedDateSpecified {
            get {
                return this.lastModifiedDateFieldSpecified;
            }
            set {
                this.lastModifiedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<double> MrrChange {
            get {
                return this.mrrChangeField;
            }
            set {
                this.mrrChangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MrrChangeSpecified {
            get {
                return this.mrrChangeFieldSpecified;
            }
            set {
                this.mrrChangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public QueryResult ProcessInstances {
            get {
                return this.processInstancesField;
            }
            set {
                this.processInstancesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public QueryResult ProcessSteps {
            get {
                return this.processStepsField;
            }
            set {
                this.processStepsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<double> ProductAmountChange {
            get {
                return this.productAmountChangeField;
            }
            set {
                this.productAmountChangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProductAmountChangeSpecified {
            get {
                return this.productAmountChangeFieldSpecified;
            }
            set {
                this.productAmountChangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<double> QuantityChange {
            get {
                return this.quantityChangeField;
            }
            set {
                this.quantityChangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuantityChangeSpecified {
            get {
                return this.quantityChangeFieldSpecified;
            }
            set {
                this.quantityChangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<double> SubtotalChange {
            get {
                return this.subtotalChangeField;
            }
            set {
                this.subtotalChangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubtotalChangeSpecified {
            get {
                return this.subtotalChangeFieldSpecified;
            }
            set {
                this.subtotalChangeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<System.DateTime> SystemModstamp {
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemModstampSpecified {
            get {
                return this.systemModstampFieldSpecified;
            }
            set {
                this.systemModstampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<double> TotalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalAmountSpecified {
            get {
                return this.totalAmountFieldSpecified;
            }
            set {
                this.totalAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<double> TotalCancellationsAmount {
            get {
                return this.totalCancellationsAmountField;
            }
            set {
                this.totalCancellationsAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalCancellationsAmountSpecified {
            get {
                return this.totalCancellationsAmountFieldSpecified;
            }
            set {
                this.totalCancellationsAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<double> TotalCrossSellsAmount {
            get {
                return this.totalCrossSellsAmountField;
            }
            set {
                this.totalCrossSellsAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalCrossSellsAmountSpecified {
            get {
                return this.totalCrossSellsAmountFieldSpecified;
            }
            set {
                this.totalCrossSellsAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<double> TotalDownsellsAmount {
            get {
                return this.totalDownsellsAmountField;
            }
            set {
                this.totalDownsellsAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalDownsellsAmountSpecified {
            get {
                return this.totalDownsellsAmountFieldSpecified;
            }
            set {
                this.totalDownsellsAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<double> TotalInitialSaleAmount {
            get {
                return this.totalInitialSaleAmountField;
            }
            set {
                this.totalInitialSaleAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalInitialSaleAmountSpecified {
            get {
                return this.totalInitialSaleAmountFieldSpecified;
            }
            set {
                this.totalInitialSaleAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<double> TotalMrr {
            get {
                return this.totalMrrField;
            }
            set {
                this.totalMrrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalMrrSpecified {
            get {
                return this.totalMrrFieldSpecified;
            }
            set {
                this.totalMrrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<double> TotalOtherAmount {
            get {
                return this.totalOtherAmountField;
            }
            set {
                this.totalOtherAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalOtherAmountSpecified {
            get {
                return this.totalOtherAmountFieldSpecified;
            }
            set {
                this.totalOtherAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<double> TotalQuantity {
            get {
                return this.totalQuantityField;
            }
            set {
                this.totalQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalQuantitySpecified {
            get {
                return this.totalQuantityFieldSpecified;
            }
            set {
                this.totalQuantityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public System.Nullable<double> TotalRenewalsAmount {
            get {
                return this.totalRenewalsAmountField;
            }
            set {
                this.totalRenewalsAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalRenewalsAmountSpecified {
            get {
                return this.totalRenewalsAmountFieldSpecified;
            }
            set {
                this.totalRenewalsAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public System.Nullable<double> TotalTermsAndConditionsAmount {
            get {
                return this.totalTermsAndConditionsAmountField;
            }
            set {
                this.totalTermsAndConditionsAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalTermsAndConditionsAmountSpecified {
            get {
                return this.totalTermsAndConditionsAmountFieldSpecified;
            }
            set {
                this.totalTermsAndConditionsAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public System.Nullable<double> TotalTransfersAmount {
            get {
                return this.totalTransfersAmountField;
            }
            set {
                this.totalTransfersAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalTransfersAmountSpecified {
            get {
                return this.totalTransfersAmountFieldSpecified;
            }
            set {
                this.totalTransfersAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<double> TotalUpsellsAmount {
            get {
                return this.totalUpsellsAmountField;
            }
            set {
                this.totalUpsellsAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalUpsellsAmountSpecified {
            get {
                return this.totalUpsellsAmountFieldSpecified;
            }
            set {
                this.totalUpsellsAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public UserRecordAccess UserRecordAccess {
            get {
                return this.userRecordAccessField;
            }
            set {
                this.userRecordAccessField = value;
            }
        }
    }
}
