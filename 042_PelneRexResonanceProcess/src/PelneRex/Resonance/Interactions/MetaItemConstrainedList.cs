using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace PelneRex.Resonance.Interactions
{
    /// <summary>
    /// A serialized list used in a parameter.
    /// </summary>
    public class MetaItemConstrainedList : MetaItemBase
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of a MetaItemConstrainedList
        /// </summary>
        /// <param name="sName">The name of the new MetaItemConstrainedList.</param>
        /// <param name="sDefault">The default value of the new MetaItemConstrainedList.</param>
        /// <param name="itemDataType">The data type to use for the new MetaItemConstrainedList.</param>
        public MetaItemConstrainedList(string sName, object sDefault, ColumnDataType itemDataType)
            : base(sName, sDefault, itemDataType)
        {
            // The list starts empty so it is never null before items are added or it is
            // deserialized.
            this.ConstrainedList = [];
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies the contents of this MetaItemConstrainedList as a new instance.
        /// </summary>
        /// <param name="suppressEvents">Flag for suppressing events</param>
        /// <returns>The new MetaItemConstrainedList</returns>
        public override IMetaItem Copy(bool suppressEvents)
        {
            var result = new MetaItemConstrainedList(
                this.Name,
                this.DefaultValue,
                this.DataType)
            {
                ConstrainedList = new ObservableCollection<object>(this.ConstrainedList)
            };

            return CopyBaseMeta(result);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the constrained list
        /// </summary>
        [SerializorProperty("c")]
        public ObservableCollection<object> ConstrainedList { get; set; }

        #endregion Properties
    }
}
