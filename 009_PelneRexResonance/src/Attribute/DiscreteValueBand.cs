/*
 * A band defined by an explicit list of constants, kept in an observable collection that reports
 * any change both as an edit and as a validation-state change. Beyond copying, its main work is
 * turning those constants into one decision item whose kind follows the column data type: a
 * numeric in-list, a date in-list or a string equality. A band with no constants adds nothing to
 * the decision.
 */
using System;
using PelneRex.Resonance;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Newtonsoft.Json;

namespace PelneRex.Resonance.Attribute
{
    public class DiscreteValueBand : SerializorBase, IAttributeBand
    {
        /// <summary>
        /// Constants that belong to the band. The setter below moves the change handler whenever
        /// the collection is replaced.
        /// </summary>
        private ObservableCollection<AttributeConstant> _DiscreteValues;
        private bool _IsDefault;

        /// <summary>
        /// Position of the band in its parent's ordered list. It raises a change only when the
        /// value actually differs.
        /// </summary>
        private int _order;

        public DiscreteValueBand()
        {
            DiscreteValues = new ObservableCollection<AttributeConstant>();
            _IsDefault = false;
        }


        /// <summary>
        /// Renaming triggers validation again, because a missing name or one over 100 characters is
        /// an issue for the owning band set.
        /// </summary>
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Set by the owning AttributeBands when the band is added to or removed from its list.
        /// </summary>
        [ParentSerializorObject]
        public ISerializor Parent { get; set; }

        #region Custom
        [SerializorProperty("cVal", PropogateSaveStatus = true)]
        public ObservableCollection<AttributeConstant> DiscreteValues
        {
            get 
            {
                return _DiscreteValues;
            }
            set 
            {
                if (_DiscreteValues == value)
                {
                    return;
                }

                // The old collection is unhooked before the new one is adopted, so only the
                // current list drives edit and validation notifications.
                if (_DiscreteValues != null)
                {
                    _DiscreteValues.CollectionChanged -= _DiscreteValues_CollectionChanged;
                }

                _DiscreteValues = value;

                if (_DiscreteValues != null)
                {
                    _DiscreteValues.CollectionChanged += _DiscreteValues_CollectionChanged;
                }
                RaisePropertyChanged("DiscreteValues");
                // An empty constant list is itself a validation issue for the band set, so
                // replacing the list triggers validation again.
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Any add, remove or replace of constants counts as an edit and can change whether the
        /// band is valid.
        /// </summary>
        void _DiscreteValues_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
            ValidationStateChanged();
        }

        [SerializorProperty("isDf")]
        public bool IsDefault
        {
            get 
            {
                return _IsDefault;
            }
            set 
            {
                if (_IsDefault == value)
                {
                    return;
                }
                _IsDefault = value;
                RaisePropertyChanged("IsDefault");
            }
        }

        /// <summary>
        /// Copies the name, the default flag and each constant. Order and Parent are not copied;
        /// Parent is set when the copy joins a band list.
        /// </summary>
        public IAttributeBand Copy()
        {
            try
            {
                var band = new DiscreteValueBand()
                {
                    Name = Name,
                    IsDefault = _IsDefault
                };

                foreach (AttributeConstant constant in _DiscreteValues)
                {
                    band.DiscreteValues.Add((AttributeConstant)constant.Copy());
                }

                return band;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Appends at most one decision item named fieldName, with its kind chosen by dataType.
        /// </summary>
        public void AddDocDecisionItem(DocumentDatabaseDecision decision, string fieldName, Resonance.DatabaseObjects.ColumnDataType dataType)
        {
            try
            {
                // create decision items
                if (!_DiscreteValues.Any())
                {
                    return;
                }
                switch (dataType)
                {
                    case DatabaseObjects.ColumnDataType.Integer:
                    case DatabaseObjects.ColumnDataType.Decimal:
                    case DatabaseObjects.ColumnDataType.BigInteger:
                    case DatabaseObjects.ColumnDataType.Money:
                        // create number decision
                        var val = new DecisionAttributeNumeric()
                        {
                            Name = fieldName,
                            ValueList = new ObservableCollection<DecisionNumericValue>(),
                            Operator = DecisionAttributeNumericOperator.IsInList
                        };
                        foreach (AttributeConstant constant in _DiscreteValues)
                        {
                            if (constant.Value is double)
                            {
                                val.ValueList.Add(new DecisionNumericValue()
                                {
                                    Value = (double)constant.Value
                                });
                            }
                            else if (constant.Value is string)
                            {
                                var realOut = 0.0;
                                if (double.TryParse((constant.Value as string), out realOut))
                                {
                                    val.ValueList.Add(new DecisionNumericValue()
                                    {
                                        Value = realOut
                                    });
                                }
                            }
                            else if (constant.Value != null)
                            {
                                val.ValueList.Add(new DecisionNumericValue()
                                {
                                    Value = Convert.ToDouble(constant.Value)
                                });
                            }
                        }
                        decision.DecisionItems.Add(val);
                        break;

                    // Only DateTime constants and strings that parse as dates are kept; anything
                    // else is dropped. IsDateTime is true only for DateTime columns.
                    case Resonance.DatabaseObjects.ColumnDataType.Date:
                    case Resonance.DatabaseObjects.ColumnDataType.DateTime:
                        var val2 = new DecisionAttributeDate()
                        {
                            Name = fieldName,
                            ValueList = new ObservableCollection<DecisionDateValue>(),
                            Operator = DecisionAttributeDateOperator.IsInList,
                            IsDateTime = dataType == Resonance.DatabaseObjects.ColumnDataType.DateTime
                        };
                        foreach (AttributeConstant constant in _DiscreteValues)
                        {
                            if (constant.Value is DateTime)
                            {
                                val2.ValueList.Add(new DecisionDateValue()
                                {
                                    Value = (DateTime)constant.Value
                                });
                            }
                            else
                            {
                                var realOut = DateTime.Now;
                                if (constant.Value is string && DateTime.TryParse((constant.Value as string), out realOut))
                                {
                                    val2.ValueList.Add(new DecisionDateValue()
                                    {
                                        Value = realOut
                                    });
                                }
                            }
                        }
                        decision.DecisionItems.Add(val2);
                        break;

                    // Every other type compares as strings with IsEqualTo. Each constant adds a
                    // value, and a null becomes an empty string, so the value count always matches
                    // the constant count.
                    default:
                        var val3 = new DecisionAttributeString()
                        {
                            Name = fieldName,
                            Values = new ObservableCollection<DecisionStringValue>(),
                            Operator = DecisionAttributeStringOperator.IsEqualTo
                        };
                        foreach (AttributeConstant constant in _DiscreteValues)
                        {
                            if (constant.Value is string)
                            {
                                val3.Values.Add(new DecisionStringValue()
                                {
                                    Value = (constant.Value as string)
                                });
                            }
                            else if (constant.Value != null)
                            {
                                val3.Values.Add(new DecisionStringValue()
                                {
                                    Value = constant.Value.ToString()
                                });
                            }
                            else
                            {
                                val3.Values.Add(new DecisionStringValue()
                                {
                                    Value = string.Empty
                                });
                            }
                        }
                        decision.DecisionItems.Add(val3);
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        #region IAttributeBAnd Implementatie
        public int Order
        {
            get
            {
                return _order;
            }
            set
            {
                if (_order != value)
                {
                    _order = value;
                    RaisePropertyChanged(this, "Order", false);
                }
            }
        }

        /// <summary>
        /// Always reports a band that can be moved; any assignment is ignored.
        /// </summary>
        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {
                // Do Nothing as this can't be set
            }
        }
        #endregion
    }
}
