using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Windows.Media;

namespace PelneRex.Resonance.SelectionRules.Execution
{
    /// <summary>
    /// A horizontal line (named by Name) drawn across the count results chart at Value, in its own colour (kept as
    /// a string, LineColorString, since the Color itself is not stored; see ChartWidgetExtensions).
    /// Uses WPF's Color, so it builds in PelneRex.Client.
    /// </summary>
    [Serializable]
    public class ChartIndicatorLine : SerializorBase, IOrderedObject
    {
        private double _value;
        private string _lineColorString;

        [SerializorProperty("v")]
        public double Value
        {
            get { return _value; }
            set
            {
                _value = value;
                RaisePropertyChanged("Value");
            }
        }

        [SerializorProperty("lc")]
        public string LineColorString
        {
            get { return _lineColorString; }
            set
            {
                _lineColorString = value;
                RaisePropertyChanged("LineColorString");
            }
        }

        public Color LineColor { get; set; }

        [SerializorProperty("o")]
        public int Order { get; set; }

        public bool IsFixedOrder { get; set; }
    }
}
