using PelneRex.Resonance.Attribute;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TextBuilder;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Resonance.Process.Dataflow
{
    /// <summary>
    /// Builds cell codes from a text template. Dimension names, CellNo and DflowId are the context
    /// keys the template parts can refer to.
    /// </summary>
    public class TextMaskCellCodeGenerator : SerializorBase, ICellCodeGenerator
    {
        #region Constructor

        public TextMaskCellCodeGenerator()
        {
            PartFactory = new TextPartFactory();
            Builder = new TextBuilder();
        }

        #endregion

        #region Public Properties

        private CellListTemplate _CellListTemplate;
        /// <summary>
        /// Cell list template whose dimensions are offered as text parts.
        /// Setting it rebuilds the available text part templates.
        /// </summary>
        public CellListTemplate CellListTemplate
        {
            get
            {
                return _CellListTemplate;
            }
            set
            {
                if (_CellListTemplate == value)
                {
                    return; // Prevent wasted reloads
                }
                _CellListTemplate = value;
                RaisePropertyChanged("CellListTemplate");
                // Setting the template rebuilds the part templates and resets the builder context.
                // _Builder must be non-null here, which the constructor ensures for the default
                // instance.
                InitializeFactory();
            }
        }

        /// <summary>
        /// A TextContext which automatically reflects the CellListTemplate.
        /// </summary>
        public TextContext ExampleTextContext
        {
            get
            {
                // A new context is built on every read, so it always shows the current dimensions.
                // Placeholders such as "[Region]" are shown in place of real values.
                TextContext tC = new();

                if (_CellListTemplate is null)
                {
                    return tC;
                }

                foreach (var dimension in _CellListTemplate.Dimensions)
                {
                    tC.SetParameter(dimension.Name, $"[{dimension.Name}]");
                }

                tC.SetParameter("CellNo", "[CellNo]");
                tC.SetParameter("DflowId", "[AudienceID]");

                return tC;
            }
        }

        private TextBuilder _Builder;
        [SerializorProperty("b")]
        /// <summary>
        /// TextBuilder used to build the cell code. ExampleTextContext is set as the context
        /// for this object, and is updated as the cell list template changes.
        /// </summary>
        public TextBuilder Builder
        {
            get
            {
                return _Builder;
            }
            set
            {
                if (_Builder == value)
                {
                    return; // Prevent wasted reloads
                }
                if (_Builder != null)
                {
                    // Handlers are detached from the old builder before the swap, so a replaced
                    // builder no longer triggers cell refreshes.
                    UnmonitorChildObjectEditStatusEvents(_Builder);
                    _Builder.PropertyChanged -= new PropertyChangedEventHandler(Builder_PropertyChanged);
                }
                _Builder = value;
                if (_Builder != null)
                {
                    MonitorChildObjectEditStatusEvents(_Builder);
                    _Builder.PropertyChanged += new PropertyChangedEventHandler(Builder_PropertyChanged);
                }
                RaisePropertyChanged("Builder");
            }
        }

        private void Builder_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to the built text affects cell codes; other builder property changes
            // are ignored.
            if (e.PropertyName != "Text")
            {
                return;
            }
            // if the cell code gets changed in the UI, we need to recalculate the cell code for all the rows,
            // as well as trigger the hasError to be re-evaluated
            if (_CellListTemplate != null)
            {
                foreach (var row in _CellListTemplate.Cells)
                {
                    row.RaiseCellValueChangeEvent();
                }
                _CellListTemplate.ValidationStateChanged();
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Expose the TextPartFactory.
        /// </summary>
        public TextPartFactory PartFactory { get; }

        #endregion

        #region Private members

        /// <summary>
        /// Called to initialize text part templates based on the selected cell list template.
        /// </summary>
        private void InitializeFactory()
        {
            List<ITextPart> templates = new()
            {
                new TextPartString()
                {
                    // The fixed part templates come first, then one part per dimension, keyed by
                    // dimension name.
                    Name = $"String",
                    StringValue = "",
                },
                new TextPartDatePart()
                {
                    Name = $"Date part",
                    DatePart = DatePartType.Year4Digits
                },
                new TextPartContextValue()
                {
                    Name = $"Cell number",
                    ContextKey = "CellNo"
                },
                new TextPartContextValue()
                {
                    Name = $"Audience instance ID",
                    ContextKey = "DflowId"
                },
            };

            if (CellListTemplate != null)
            {
                foreach (var dimension in CellListTemplate.Dimensions)
                {
                    templates.Add(new TextPartContextValue()
                    {
                        Name = dimension.Name,
                        ContextKey = dimension.Name
                    });
                }
            }

            PartFactory.SetTextPartTemplates(templates);

            // update the context
            _Builder.SetContext(ExampleTextContext);
        }

        public void OnDimensionChange(NotifyCollectionChangedAction action, ICellCodeDimension dimension)
        {

            switch (action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        PartFactory.AddTextPartTemplate(new TextPartContextValue()
                        {
                            Name = dimension.Name,
                            ContextKey = dimension.Name
                        });
                        break;
                    }
                case NotifyCollectionChangedAction.Remove:
                    {
                        PartFactory.RemoveTextPartTemplate(dimension.Name);
                        // Parts are copied with ToList before removal, so the collection is not
                        // changed while it is being enumerated.
                        foreach (TextPartContextValue tP in _Builder.TextParts.Where(tP => tP is TextPartContextValue && tP.Name == dimension.Name).ToList())
                        {
                            _Builder.TextParts.Remove(tP);
                        }
                        break;
                    }
            }

            // reset the TextContext to reflect the new set of parameters - ExampleTextContext
            RaisePropertyChanged(this, nameof(ExampleTextContext), false);
        }

        /// <summary>
        /// Evaluate the cell code in design mode
        /// </summary>
        /// <param name="dimensionValues">Input dimension values</param>
        /// <returns></returns>
        public string GetCellCodeInDesign(DataflowTemplate dataflowTemplate, List<CellCodeDimensionValue> dimensionValues, int cellNumber)
        {
            return GetValue(dimensionValues, cellNumber, null);
        }

        /// <summary>
        /// Evaluate the cell code in execution mode
        /// </summary>
        /// <param name="dataflowInstance">Actual data flow instance for resolving dataflow parameters</param>
        /// <param name="dimensionValues">Input dimension values</param>
        /// <returns></returns>
        public string GetCellCodeInExecution(ProcessInstance.DataflowInstance dataflowInstance, List<CellCodeDimensionValue> dimensionValues, int cellNumber)
        {
            return GetValue(dimensionValues, cellNumber, dataflowInstance);
        }

        private string GetValue(List<CellCodeDimensionValue> dimensionValues, int cellNumber, ProcessInstance.DataflowInstance? dataflowInstance)
        {
            try
            {
                if (_Builder is null)
                {
                    return "";
                }

                TextContext tC = new();

                // ok. now evaluate the values passed through and put them into the context
                foreach (var dimValue in dimensionValues)
                {
                    // Dimension values that are missing, or have no dimension, set no parameter. A
                    // value present but holding null is written as the literal "NULL".
                    if (dimValue.Dimension != null && dimValue.Value != null)
                    {
                        if (dimValue.Value.Value != null)
                        {
                            tC.SetParameter(dimValue.Dimension.Name, dimValue.Value.Value.ToString());
                        }
                        else
                        {
                            tC.SetParameter(dimValue.Dimension.Name, "NULL");
                        }
                    }
                }

                // set the cell number
                tC.SetParameter("CellNo", cellNumber.ToString());
                if (dataflowInstance != null)
                {
                    tC.SetParameter("DflowId", dataflowInstance.InstanceID.ToString());
                }
                else
                {
                    tC.SetParameter("DflowId", "[AudienceID]");
                }

                // The builder is shared, so the context is set, read and then restored. Only
                // design mode switches back to the example context; after an execution call the
                // builder keeps the execution context.
                _Builder.SetContext(tC);

                string cellCode = _Builder.Text;
                if (dataflowInstance == null)
                {
                    _Builder.SetContext(ExampleTextContext);
                }

                return cellCode;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public int GetMinimumLength(int numberOfCells, OrderedCollection<ICellCodeDimension> dimensions)
        {
            try
            {
                if (_Builder is null)
                {
                    return 0;
                }

                // Create a new TextContext with the shortest of the dimension values
                // for every dimension, with the cell number based on the cell list
                // and the audience instance ID set to 'X' since it is not known yet
                TextContext tC = new();

                foreach (var dimension in dimensions)
                {
                    // Picks the shortest non-null selected value for each dimension. A dimension
                    // with none is set to "NULL", which is four characters long.
                    string value = dimension.SelectedValues
                       .Where(attr => attr.Value != null)
                       .OrderBy(attr => attr.Value.ToString().Length)
                       .Select(attr => attr.Value.ToString()!)
                       .FirstOrDefault();
                    if (value is null)
                    {
                        tC.SetParameter(dimension.Name, "NULL");
                    }
                    else
                    {
                        tC.SetParameter(dimension.Name, value);
                    }
                }

                // The total cell count stands in for the cell number, as the largest cell number.
                // DflowId is set to one character because the instance ID is not yet known.
                tC.SetParameter("CellNo", numberOfCells.ToString());
                tC.SetParameter("DflowId", "X");

                _Builder.SetContext(tC);
                string cellCode = _Builder.Text;
                // The example context is restored only on success. On an exception the method
                // returns 0 and the builder keeps the temporary context.
                _Builder.SetContext(ExampleTextContext);
                return cellCode.Length;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        #endregion
    }
}
