/*
 * Change-tracking contract: objects raise property-change and edit events, can force a change
 * notice, pass edit or save status on and expose their persistence state.
 */
using System;
using System.ComponentModel;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.Serialization;

public interface IPersistanceObject : INotifyPropertyChanged
{
    event EventHandler OnEdit;

    void ForcePropertyChange(string propertyName);
    /// <summary>
    /// The flag chooses whether the forced notice also changes the persistence state.
    /// </summary>
    void ForcePropertyChange(string propertyName, bool causePersistenceStateChange);


    void PropogateEditStatus();
    void PropogateEditStatus(string propertyNameChanged);

    void PropogateSaveStatus();

    ePersistanceState PersistanceState { get; set; }
}
