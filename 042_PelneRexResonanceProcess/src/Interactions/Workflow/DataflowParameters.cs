/*
 * Converts a workflow activity's dataflow input settings to and from a compact XML form with short
 * element and attribute names. SerializeParameters writes the input type, samples, metadata, wait
 * duration, ancestor link, sample settings, fulfillment inputs, input sources, extra sources and
 * visualization entries onto a caller-supplied element. DeserializeInputXML reads the same names
 * back, rebuilds every collection from scratch and finally sets IsDeserialized. Private helpers
 * for samples and fulfillment inputs serve both the main settings and each additional source, so
 * both use one element layout. IsDeserialized links the two directions, since it changes which IDs
 * a fulfillment input without a live activity writes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// Holds the inputs of a dataflow activity. Reading uses element and attribute names, not
    /// positions, so the order in which SerializeParameters appends children does not matter to
    /// DeserializeInputXML.
    /// </summary>
    public class DataflowParameters
    {

        /// <summary>
        /// Gives every collection and the input source a non-null empty value so callers can add
        /// items at once. InputType keeps its enum default, and DataflowSample and the nullable
        /// values stay null.
        /// </summary>
        public DataflowParameters()
        {
            InheritDataflowOutputFromAncestor = false;
            InputSamples = new ObservableCollection<DataflowInput>();
            InputMeta = new ObservableCollection<MetadataInput>();
            FulfillmentInputs = new ObservableCollection<FulfillmentInput>();
            IsDeserialized = false;
            VisualizationMeta = new List<VizMeta>();
            InputSource = new ActivityInputSource();
            AdditionalInputSources = new List<DataflowInputSourceParameters>();
        }

        /// <summary>
        /// The empty initializers only cover the time before DeserializeInputXML runs, because that
        /// method replaces every collection, the input source and the ancestor settings from the
        /// element.
        /// </summary>
        public DataflowParameters(XElement serializeData)
        {
            InputSamples = new ObservableCollection<DataflowInput>();
            InputMeta = new ObservableCollection<MetadataInput>();
            FulfillmentInputs = new ObservableCollection<FulfillmentInput>();
            IsDeserialized = false;
            VisualizationMeta = new List<VizMeta>();
            InputSource = new ActivityInputSource();
            AdditionalInputSources = new List<DataflowInputSourceParameters>();

            DeserializeInputXML(serializeData);
        }

        public DataflowInputType InputType { get; set; }
        public ObservableCollection<DataflowInput> InputSamples { get; set; }
        public ObservableCollection<MetadataInput> InputMeta { get; set; }
        public ObservableCollection<FulfillmentInput> FulfillmentInputs { get; set; }
        public TimeSpan? RecordLevelWaitDuration { get; set; }
        public DataflowSampleParameters DataflowSample { get; set; }
        public bool InheritDataflowOutputFromAncestor { get; set; }
        public Guid? DataflowOutputFromAncestorActivityID { get; set; }
        /// <summary>
        /// Set only at the end of DeserializeInputXML. WriteFulfillmentInput reads it to decide
        /// whether stored system fulfillment IDs are written when no live activity is attached.
        /// </summary>
        public bool IsDeserialized { get; set; }
        public List<VizMeta> VisualizationMeta { get; set; }
        public ActivityInputSource InputSource { get; set; }
        public List<DataflowInputSourceParameters> AdditionalInputSources { get; set; }

        /// <summary>
        /// Adds attributes and child elements to an element owned by the caller and never clears
        /// it, so calling twice on the same element duplicates the child entries.
        /// </summary>
        public void SerializeParameters(XElement parent)
        {
            try
            {
                // Stored as the enum's integer, so a value of 2 becomes "2". Renumbering the enum
                // would change the meaning of saved data.
                parent.SetAttributeValue("iT", ((int)InputType).ToString());

                WriteInputSamples(parent, InputSamples);

                if (InputMeta != null)
                {
                    foreach (MetadataInput batch in InputMeta)
                    {
                        XElement metaele = new XElement("im");
                        metaele.SetAttributeValue("n", batch.MetaName);

                        foreach (string val in batch.Values)
                        {
                            XElement valele = new XElement("val");
                            valele.SetAttributeValue("v", val);

                            metaele.Add(valele);
                        }

                        parent.Add(metaele);
                    }
                }

                // TimeSpan.ToString gives the constant format, so 90 seconds is written
                // "00:01:30", which TimeSpan.TryParse reads back on load.
                if (RecordLevelWaitDuration != null)
                {
                    parent.SetAttributeValue("rLW", RecordLevelWaitDuration.Value.ToString());
                }

                // The ancestor link is written only when the flag is on and an ID exists. On load
                // the flag is turned on only if "doAID" parses as a Guid, so the ID's presence
                // alone carries the flag.
                if (InheritDataflowOutputFromAncestor && DataflowOutputFromAncestorActivityID != null)
                {
                    parent.SetAttributeValue("doAID", DataflowOutputFromAncestorActivityID.Value.ToString());
                }

                if (DataflowSample != null)
                {
                    parent.Add(DataflowSample.Serialize());
                }

                if (FulfillmentInputs != null)
                {
                    foreach (FulfillmentInput fin in FulfillmentInputs)
                    {
                        WriteFulfillmentInput(parent, fin);
                    }
                }

                // A main source whose type is None is not written. On load a missing "inpSrc"
                // still yields a fresh ActivityInputSource, never null.
                if (InputSource != null && InputSource.ActivityInputSourceType != InputSourceType.None)
                {
                    parent.Add(InputSource.SerializeInputSource());
                }

                if (AdditionalInputSources != null)
                {
                    foreach (DataflowInputSourceParameters extraSource in AdditionalInputSources)
                    {
                        // Each extra source becomes its own "addSrc" element holding the same
                        // "iT", "rLW", "is" and "fI" layout as the top level. That is why the
                        // sample and fulfillment helpers take the target element as a parameter.
                        XElement addsrcEle = new XElement("addSrc");
                        addsrcEle.SetAttributeValue("iT", ((int)extraSource.InputType).ToString());
                        if (extraSource.RecordLevelWait != null)
                        {
                            addsrcEle.SetAttributeValue("rLW", extraSource.RecordLevelWait.Value.ToString());
                        }

                        WriteInputSamples(addsrcEle, extraSource.InputSamples);

                        if (extraSource.FulfillmentInputs != null)
                        {
                            foreach (FulfillmentInput fin in extraSource.FulfillmentInputs)
                            {
                                WriteFulfillmentInput(addsrcEle, fin);
                            }
                        }

                        // Here the source is written whenever it is non-null, with no check of its
                        // type.
                        if (extraSource.InputSource != null)
                        {
                            addsrcEle.Add(extraSource.InputSource.SerializeInputSource());
                        }

                        parent.Add(addsrcEle);
                    }
                }

                if (VisualizationMeta != null)
                {
                    foreach (VizMeta meta in VisualizationMeta)
                    {
                        XElement ele = new XElement("vm");
                        ele.SetAttributeValue("n", meta.Name);
                        // A Guid value takes precedence and the text value is then not written. On
                        // load, "gv" is tried first for the same reason.
                        if (meta.GuidValue != null)
                        {
                            ele.SetAttributeValue("gv", meta.GuidValue.Value.ToString());
                        }
                        else
                        {
                            ele.SetAttributeValue("v", meta.Value);
                        }
                        // bool.ToString writes "True" or "False". The reader compares with "true"
                        // ignoring case, so both forms round-trip.
                        ele.SetAttributeValue("h", meta.IsNonDisplayProperty.ToString());

                        parent.Add(ele);
                    }
                }
            }
            catch (Exception ex)
            {
                // Passes the exception to the shared HandleException extension with a category,
                // then rethrows with its original stack. The caller still sees the failure, and
                // the parent element may already hold part of the output.
                ex.HandleException("Business Error");
                throw; //rethrow the exception
            }
        }

        /// <summary>
        /// Assigns each property in turn, so an exception partway, such as a missing "n" on an "im"
        /// element or a malformed "id" Guid, leaves the earlier properties replaced and the later
        /// ones unchanged. IsDeserialized stays as it was in that case.
        /// </summary>
        public void DeserializeInputXML(XElement elemInputs)
        {
            // Dataflow is the fallback when "iT" is absent. A present but non-numeric "iT" makes
            // Convert.ToInt32 throw instead.
            InputType = DataflowInputType.Dataflow;
            if (elemInputs.Attribute("iT") != null)
            {
                InputType = (DataflowInputType)Convert.ToInt32(elemInputs.Attribute("iT").Value);
            }

            RecordLevelWaitDuration = null;
            // An unparseable wait duration is ignored silently and the property stays null rather
            // than failing the load.
            if (elemInputs.Attribute("rLW") != null && TimeSpan.TryParse(elemInputs.Attribute("rLW").Value, out TimeSpan rlwDuration))
            {
                RecordLevelWaitDuration = rlwDuration;
            }

            InheritDataflowOutputFromAncestor = false;
            DataflowOutputFromAncestorActivityID = null;
            if (elemInputs.Attribute("doAID") != null && Guid.TryParse(elemInputs.Attribute("doAID").Value, out Guid guidvalue))
            {
                InheritDataflowOutputFromAncestor = true;
                DataflowOutputFromAncestorActivityID = guidvalue;
            }

            InputSamples = new ObservableCollection<DataflowInput>();
            ReadInputSamples(elemInputs, InputSamples);

            InputMeta = new ObservableCollection<MetadataInput>();
            foreach (XElement meta in elemInputs.Elements("im"))
            {
                // The "n" attribute is required here; a missing one ends the whole load with an
                // exception.
                MetadataInput input = new MetadataInput(meta.Attribute("n").Value);
                foreach (XElement val in meta.Elements("val"))
                {
                    input.Values.Add(val.Attribute("v").Value);
                }

                InputMeta.Add(input);
            }

            // "dfSP" is the element name the reader expects from
            // DataflowSampleParameters.Serialize on the write side.
            DataflowSample = null;
            if (elemInputs.Element("dfSP") != null)
            {
                DataflowSample = new DataflowSampleParameters();
                DataflowSample.Deserialize(elemInputs.Element("dfSP"));
            }

            FulfillmentInputs = new ObservableCollection<FulfillmentInput>();
            ReadFulfillmentInputs(elemInputs, FulfillmentInputs);

            InputSource = new ActivityInputSource();
            if (elemInputs.Element("inpSrc") != null)
            {
                InputSource.DeserializeInputSource(elemInputs.Element("inpSrc"));
            }

            AdditionalInputSources = new List<DataflowInputSourceParameters>();
            // Each extra source repeats the top-level parsing on its own "addSrc" element. The
            // collections filled here come from the DataflowInputSourceParameters constructor.
            foreach (XElement addsrc in elemInputs.Elements("addSrc"))
            {
                DataflowInputSourceParameters insrc = new DataflowInputSourceParameters();
                if (addsrc.Attribute("iT") != null)
                {
                    insrc.InputType = (DataflowInputType)Convert.ToInt32(addsrc.Attribute("iT").Value);
                }
                if (addsrc.Attribute("rLW") != null && TimeSpan.TryParse(addsrc.Attribute("rLW").Value, out TimeSpan src_rlwDuration))
                {
                    insrc.RecordLevelWait = src_rlwDuration;
                }
                ReadInputSamples(addsrc, insrc.InputSamples);
                ReadFulfillmentInputs(addsrc, insrc.FulfillmentInputs);

                insrc.InputSource = new ActivityInputSource();
                if (addsrc.Element("inpSrc") != null)
                {
                    insrc.InputSource.DeserializeInputSource(addsrc.Element("inpSrc"));
                }

                AdditionalInputSources.Add(insrc);
            }

            VisualizationMeta = new List<VizMeta>();
            foreach (XElement meta in elemInputs.Elements("vm"))
            {
                // Unlike the rest of the load, a failure in one visualization entry is handed to
                // HandleException and skipped, so the remaining entries are still read.
                try
                {
                    // Reuses the guidvalue variable from the ancestor check. It is overwritten on
                    // each successful parse, so no earlier value leaks into the entry.
                    if (meta.Attribute("gv") != null && Guid.TryParse(meta.Attribute("gv").Value, out guidvalue))
                    {
                        VisualizationMeta.Add(new VizMeta()
                        {
                            Name = meta.Attribute("n")?.Value,
                            GuidValue = guidvalue,
                            IsNonDisplayProperty = meta.Attribute("h")?.Value.Equals("true", StringComparison.InvariantCultureIgnoreCase) ?? false
                        });
                    }
                    else
                    {
                        VisualizationMeta.Add(new VizMeta()
                        {
                            Name = meta.Attribute("n")?.Value,
                            Value = meta.Attribute("v")?.Value,
                            IsNonDisplayProperty = meta.Attribute("h")?.Value.Equals("true", StringComparison.InvariantCultureIgnoreCase) ?? false
                        });
                    }
                }
                catch (Exception ex)
                {
                    ex.HandleException("Business Error");
                }
            }

            // Set last, so it is true only after a load that ran to the end.
            IsDeserialized = true;
        }

        /// <summary>
        /// Each sample becomes an "is" element whose text is the name and whose "id" attribute is
        /// the Guid, for example &lt;is id="…"&gt;Customers&lt;/is&gt;. A null collection writes
        /// nothing.
        /// </summary>
        private void WriteInputSamples(XElement parent, IEnumerable<DataflowInput> samples)
        {
            if (samples == null)
            {
                return;
            }

            foreach (DataflowInput sample in samples)
            {
                XElement ele = new XElement("is")
                {
                    Value = sample.InputName
                };
                ele.SetAttributeValue("id", sample.InputID.ToString());
                parent.Add(ele);
            }
        }

        /// <summary>
        /// Reads from the direct children of the given container only, so top-level samples and
        /// those inside "addSrc" stay apart.
        /// </summary>
        private void ReadInputSamples(XElement container, ObservableCollection<DataflowInput> target)
        {
            foreach (XElement sample in container.Elements("is"))
            {
                DataflowInput newInput = new DataflowInput()
                {
                    InputName = sample.Value
                };
                if (sample.Attribute("id") != null)
                {
                    // The id is optional. When present it must be a valid Guid string, or the Guid
                    // constructor throws and the whole load fails.
                    newInput.InputID = new Guid(sample.Attribute("id").Value);
                }
                target.Add(newInput);
            }
        }

        /// <summary>
        /// Writes one "fI" element. A live fulfillment activity supplies the name and both IDs;
        /// otherwise the stored system values are used when the settings were loaded or either ID
        /// is set. If neither holds, the element is written without those attributes.
        /// </summary>
        private void WriteFulfillmentInput(XElement parent, FulfillmentInput fI)
        {
            XElement actEle = new XElement("fI");

            if (fI.InputFulfillmentActivity != null)
            {
                actEle.SetAttributeValue("fN", fI.InputFulfillmentActivity.Name);
                actEle.SetAttributeValue("aID", fI.InputFulfillmentActivity.WorkflowActivityID.ToString());
                actEle.SetAttributeValue("rID", fI.InputFulfillmentActivity.ActualActivityID.ToString());
            }
            else if (IsDeserialized || fI.SerializedActivityID != Guid.Empty || fI.SystemInputFulfillmentID != Guid.Empty)
            {
                // A missing UI ID is written as Guid.Empty so that "rID" is always a parseable
                // Guid for ReadFulfillmentInputs.
                actEle.SetAttributeValue("fN", fI.SystemInputFulfillmentName);
                actEle.SetAttributeValue("aID", fI.SystemInputFulfillmentID.ToString());
                actEle.SetAttributeValue("rID", (fI.SystemInputUIFulfillmentID ?? Guid.Empty).ToString());
            }

            foreach (FulfillmentStateItem state in fI.InputFulfillmentStates)
            {
                XElement stateEle = new XElement("fS");
                stateEle.SetAttributeValue("n", state.FulfillmentState.Name);
                stateEle.SetAttributeValue("f", state.FulfillmentState.DBFieldName);

                if (state.FulfillmentState is IChannelFulfillmentState)
                {
                    //Store if the channel is an exclude channel
                    IChannelFulfillmentState csState = state.FulfillmentState as IChannelFulfillmentState;
                    // bool.ToString gives "True" or "False", which bool.Parse accepts on load.
                    stateEle.SetAttributeValue("iE", csState.IsExcludeState.ToString());

                    XElement currentEle = stateEle;
                    // For exclude states the earlier states are nested as a chain of "pfs"
                    // elements, each inside the one before. Example: exclude state C whose
                    // previous is B, whose previous is "Targeted" A, writes fS(C) > pfs(B) and
                    // stops before A.
                    if (csState.IsExcludeState)
                    {
                        while (csState.PreviousState != null && csState != null && csState.PreviousState.Name != "Targeted")
                        {
                            csState = (IChannelFulfillmentState)csState.PreviousState;
                            XElement newEle = new XElement("pfs");
                            newEle.SetAttributeValue("n", csState.Name);
                            newEle.SetAttributeValue("f", csState.DBFieldName);
                            currentEle.Add(newEle);
                            currentEle = newEle;
                        }
                    }
                }

                // Walks back through previous sales states and writes one flat "s" element with
                // the filter ID for each state that has a filter. The walk ends at the first
                // previous state that is missing or is not a sales state.
                if (state.FulfillmentState is SalesFulfillmentState)
                {
                    SalesFulfillmentState cs = (state.FulfillmentState as SalesFulfillmentState);
                    while (cs != null)
                    {
                        if (cs.Filter != null)
                        {
                            XElement newEle = new XElement("s");
                            newEle.SetAttributeValue("id", cs.Filter.ID);
                            stateEle.Add(newEle);
                        }

                        if (cs.PreviousState != null && cs.PreviousState is SalesFulfillmentState)
                        {
                            cs = (cs.PreviousState as SalesFulfillmentState);
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                // Content-specific sub-states are written as text elements after any channel or
                // sales data and are read back in the same order.
                foreach (string contentState in state.ContentSpecificSubStates)
                {
                    XElement contentStateEle = new XElement("subS")
                    {
                        Value = contentState
                    };
                    stateEle.Add(contentStateEle);
                }

                actEle.Add(stateEle);
            }

            parent.Add(actEle);
        }

        /// <summary>
        /// Rebuilds fulfillment inputs from serialized IDs only. No live activity is attached, so
        /// the result carries SerializedActivityID and SerializedUIActivityID for later matching.
        /// </summary>
        private void ReadFulfillmentInputs(XElement container, ObservableCollection<FulfillmentInput> target)
        {
            foreach (XElement actEle in container.Elements("fI"))
            {
                FulfillmentInput newInput = new FulfillmentInput();
                if (actEle.Attribute("fN") != null)
                {
                    newInput.SystemInputFulfillmentName = actEle.Attribute("fN").Value;
                }
                if (actEle.Attribute("aID") != null)
                {
                    newInput.SerializedActivityID = new Guid(actEle.Attribute("aID").Value);
                }
                if (actEle.Attribute("rID") != null)
                {
                    newInput.SerializedUIActivityID = new Guid(actEle.Attribute("rID").Value);
                }

                foreach (XElement state in actEle.Elements("fS"))
                {
                    FulfillmentStateItem dfState = new FulfillmentStateItem();
                    IFulfillmentState fsState = null;
                    // The kind of state is inferred from the children: any "s" element means a
                    // sales state with those filter IDs; otherwise it is a channel state.
                    if (state.Elements("s").Any())
                    {
                        fsState = new SalesFulfillmentState();
                        foreach (XElement filterele in state.Elements("s"))
                        {
                            if (filterele.Attribute("id") != null)
                            {
                                dfState.FilterIDS.Add(new Guid(filterele.Attribute("id").Value));
                            }
                        }
                    }
                    else
                    {
                        fsState = new ChannelFulfillmentState();

                        if (state.Attribute("iE") != null)
                        {
                            ((ChannelFulfillmentState)fsState).IsExcludeState = bool.Parse(state.Attribute("iE").Value);
                        }

                        // Works on a deep copy of the state element while walking down the nested
                        // "pfs" chain.
                        XElement currentEle = new XElement(state);
                        IFulfillmentState csState = fsState;
                        while (currentEle.Element("pfs") != null)
                        {
                            currentEle = currentEle.Element("pfs");
                            ChannelFulfillmentState nextState = new ChannelFulfillmentState();
                            if (currentEle.Attribute("n") != null)
                            {
                                nextState.Name = currentEle.Attribute("n").Value;
                            }
                            if (currentEle.Attribute("f") != null)
                            {
                                nextState.DBFieldName = currentEle.Attribute("f").Value;
                            }
                            // Each earlier state gets the later one added to its FollowingStates,
                            // so the links run forward from the oldest state to the one in "fS".
                            // For the C > B example, B's FollowingStates holds C.
                            nextState.FollowingStates.Add(csState);

                            csState = nextState;
                        }
                    }

                    // The name and field are set after the branch because both kinds of state read
                    // them from the same "n" and "f" attributes.
                    if (state.Attribute("n") != null)
                    {
                        fsState.Name = state.Attribute("n").Value;
                    }

                    if (state.Attribute("f") != null)
                    {
                        fsState.DBFieldName = state.Attribute("f").Value;
                    }

                    dfState.FulfillmentState = fsState;

                    foreach (XElement sCS in state.Elements("subS"))
                    {
                        dfState.ContentSpecificSubStates.Add(sCS.Value);
                    }

                    newInput.InputFulfillmentStates.Add(dfState);
                }

                target.Add(newInput);
            }
        }
    }

    /// <summary>
    /// The settings of one additional input source: a subset of the DataflowParameters fields,
    /// written as an "addSrc" element.
    /// </summary>
    public class DataflowInputSourceParameters
    {
        /// <summary>
        /// The collections must be non-null because the reader adds to them directly without
        /// creating them.
        /// </summary>
        public DataflowInputSourceParameters()
        {
            InputSamples = new ObservableCollection<DataflowInput>();
            FulfillmentInputs = new ObservableCollection<FulfillmentInput>();
            InputSource = new ActivityInputSource();
        }

        public DataflowInputType InputType { get; set; }
        public ObservableCollection<DataflowInput> InputSamples { get; set; }
        public ObservableCollection<FulfillmentInput> FulfillmentInputs { get; set; }
        public ActivityInputSource InputSource { get; set; }
        public TimeSpan? RecordLevelWait { get; set; }
    }
}
