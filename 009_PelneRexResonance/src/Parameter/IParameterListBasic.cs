using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Parameter
{
    /// <summary>
    /// Describes a collection of parameters, such as a custom profile.
    /// </summary>
    public interface IParameterListBasic : ISerializor
    {
        #region Public Methods

        /// <summary>
        /// Change the value of the current object by name.
        /// </summary>
        /// <param name="sName">Serialization ID</param>
        /// <param name="newValue">New Value</param>
        void ModifyCurrentValue(string sName, object newValue);

        /// <summary>
        /// Mark the selected IParameter for deletion on next save
        /// </summary>
        /// <param name="name">Serialization ID</param>
        void MarkAsDelete(string name);

        /// <summary>
        /// Raise the OnValueChange event and notify the listener that a property on an IParameter has changed.
        /// </summary>
        /// <param name="param">The IParameter that the property change happened on</param>
        void RaiseOnValueChange(IParameter param);
        /// <summary>
        /// get the IParameter based on id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        IParameter GetItem(Guid id);
        /// <summary>
        /// get the IParameter based on name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        IParameter GetItem(string name);
        /// <summary>
        /// add the undoredo item at the paramter froup list collection level
        /// </summary>
        void AddUndoRedoParameterValueUpdate(Guid paramID, string name, object oldValue, object newValue);

        #endregion
    }
}
