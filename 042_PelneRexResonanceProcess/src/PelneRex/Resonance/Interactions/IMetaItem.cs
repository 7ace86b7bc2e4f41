/*
 * A parameter that is also an ordered metadata list item, with settings for writing its value to a
 * database field. Its value is read and written against a block output within a process instance.
 */
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Interactions
{
    public interface IMetaItem : IParameter, IMetadataListItem, IOrderedObject
    {
        bool WriteToDatabase { get; set; }
        string DBFieldName { get; set; }
        IMetaItem Copy();
        /// <summary>
        /// Overload of Copy that can suppress events while copying.
        /// </summary>
        IMetaItem Copy(bool suppressEvents);
        object GetValue(IBlockOutput output, IProcessInstance procInstance);
        void SetValue(IBlockOutput output, IProcessInstance procInstance);
        Guid? OriginalParameterID { get; set; }
        bool IsFilterMetaSupported { get; }
    }
}
