/*
 * Holds the sampling settings (an enabled flag, a mode, a percentage and an integer value) and
 * converts them to and from a single XML element. Serialize writes each property as a string
 * attribute, and Deserialize reads each one back. Before parsing each attribute, Deserialize
 * resets the property to its constructor default, so a missing or unparsable attribute leaves the
 * default rather than the value held before the call.
 */
using PelneRex.Resonance.DataSampler;
using PelneRex.Shared.Serialization;
using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Dataflow
{
    public class DataflowSampleParameters : SerializorBase
    {
        [SerializorProperty("iE")]
        public Boolean IsEnabled{get;set;}
        [SerializorProperty("sM")]
        public ePercentVolume SampleMode{get;set;}
        [SerializorProperty("pV")]
        public Decimal Percent{get;set;}
        [SerializorProperty("tV")]
        public Int32 Value{get;set;}

        /// <summary>
        /// Value is not set here and so starts at 0, the same default Deserialize uses.
        /// </summary>
        public DataflowSampleParameters()
        {
            IsEnabled = false;
            SampleMode = ePercentVolume.Percent;
            Percent = 10m;
        }

        /// <summary>
        /// Copies all four properties into a new object, so later changes to the copy do not affect
        /// this instance.
        /// </summary>
        public DataflowSampleParameters Clone()
        {
            return new DataflowSampleParameters()
            {
                IsEnabled = IsEnabled,
                SampleMode = SampleMode,
                Percent = Percent,
                Value = Value
            };
        }

        /// <summary>
        /// For a default object this produces en="False", md="Percent", pv="10" and tv="0".
        /// </summary>
        public XElement Serialize()
        {
            var e = new XElement(XName.Get("dfSP"));
            e.SetAttributeValue(XName.Get("en"), 
                IsEnabled.ToString());
            e.SetAttributeValue(XName.Get("md"), 
                SampleMode.ToString());
            e.SetAttributeValue(XName.Get("pv"), 
                Percent.ToString());
            e.SetAttributeValue(XName.Get("tv"), 
                Value.ToString());
            return e;
        }
        public void Deserialize(XElement elem)
        {
            IsEnabled = false;
            if (elem.Attribute(XName.Get("en")) != null && 
                Boolean.TryParse(elem.Attribute(XName.Get("en")).Value, out var e))
            {
                IsEnabled = e;
            }
            SampleMode = ePercentVolume.Percent;
            // The mode is written by name through ToString, which Enum.TryParse accepts when
            // reading it back.
            if (elem.Attribute(XName.Get("md")) != null && 
                Enum.TryParse<ePercentVolume>(elem.Attribute(XName.Get("md")).Value, out var f))
            {
                SampleMode = f;
            }
            Percent = 10m;
            // For example, pv="abc" fails to parse, so Percent stays at 10.
            if (elem.Attribute(XName.Get("pv")) != null && 
                Decimal.TryParse(elem.Attribute(XName.Get("pv")).Value, out var g))
            {
                Percent = g;
            }
            Value = 0;
            if (elem.Attribute(XName.Get("tv")) != null && 
                Int32.TryParse(elem.Attribute(XName.Get("tv")).Value, out var h))
            {
                Value = h;
            }
        }
    }
}
