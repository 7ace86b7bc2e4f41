/*
 * Wraps one named detail of an asset as a bindable row with an ordering number, a label, a raw
 * value and a hyperlink flag, and each raises PropertyChanged only when it actually changes.
 * FormattedValueString has no field of its own: it turns the raw value into display text on every
 * read, and the Value setter announces it along with Value. Both constructors assign through the
 * setters, so the equality checks apply from the start, although no handler can be attached yet.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Process.Dataflow;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    public class AssetSpecificDetails : System.ComponentModel.INotifyPropertyChanged
    {
        #region Properties

        private int _order;
        public int Order
        {
            get => this._order;
            set
            {
                if (this._order == value)
                {
                    return;
                }

                this._order = value;
                this.RaisePropertyChanged("Order");
            }
        }

        private string _name;
        public string Name
        {
            get => this._name;
            set
            {
                if (this._name == value)
                {
                    return;
                }

                this._name = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// Stored as object, and the setter compares with ==, which for object is reference
        /// equality. So assigning an equal number boxed again still counts as a change and raises
        /// both notifications.
        /// </summary>
        private object _value;
        public object Value
        {
            get => this._value;
            set
            {
                if (this._value == value)
                {
                    return;
                }

                this._value = value;
                this.RaisePropertyChanged("Value");
                // FormattedValueString is computed from Value, so it must be announced here, or
                // bound display text would stay stale after Value changes.
                this.RaisePropertyChanged("FormattedValueString");
            }
        }

        /// <summary>
        /// Chooses text by the runtime type of Value. A string comes back unchanged, true and false
        /// become Yes and No, a List&lt;string&gt; is passed to UIHelper.GetAsLines with 0, and
        /// enums are mapped below. Null and any other type, for example an int 5, yield an empty
        /// string.
        /// </summary>
        public string FormattedValueString
        {
            get
            {
                string formattedValue = string.Empty;
                if (this.Value is string strValue)
                {
                    return strValue;
                }
                if (this.Value is bool boolValue)
                {
                    return boolValue ? "Yes" : "No";
                }
                if (this.Value is List<string> list)
                {
                    return UIHelper.GetAsLines(list, 0);
                }
                if (this.Value is Enum e)
                {
                    // Only eDeduplicationRule and AuditExportMode have friendly labels. A member
                    // of either that isn't listed hits break and falls through to ToString, and so
                    // does every other enum, which therefore shows its member name.
                    switch (this.Value)
                    {
                        case eDeduplicationRule rule:
                            switch (rule)
                            {
                                case eDeduplicationRule.AscendingPriorityField:
                                    return "Ascending";
                                case eDeduplicationRule.DescendingPriorityField:
                                    return "Descending";
                                case eDeduplicationRule.NoDeduplication:
                                    return "None";
                                case eDeduplicationRule.Random:
                                    return "Random";
                            }
                            break;
                        case AuditExportMode auditExportModes:
                            switch (auditExportModes)
                            {
                                case PelneRex.Resonance.Process.Dataflow.AuditExportMode.InProdOnly:
                                    return "In production only";
                                case PelneRex.Resonance.Process.Dataflow.AuditExportMode.InTestAndProd:
                                    return "In test and production";
                                case PelneRex.Resonance.Process.Dataflow.AuditExportMode.InTestOnly:
                                    return "In test only";
                                case PelneRex.Resonance.Process.Dataflow.AuditExportMode.NoAuditFiles:
                                    return "Never";
                            }
                            break;
                    }
                    return e.ToString();
                }
                return formattedValue;
            }
        }

        private bool _isHyperlink;
        public bool IsHyperlink
        {
            get => this._isHyperlink;
            set
            {
                if (this._isHyperlink == value)
                {
                    return;
                }

                this._isHyperlink = value;
                this.RaisePropertyChanged("IsHyperlink");
            }
        }
        #endregion Properties

        public AssetSpecificDetails(int order, string name, object value)
        {
            this.Order = order;
            this.Name = name;
            this.Value = value;
        }

        /// <summary>
        /// Same as the three-argument form with Order fixed at 0.
        /// </summary>
        public AssetSpecificDetails(string name, object value)
        {
            this.Order = 0;
            this.Name = name;
            this.Value = value;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
