/*
 * Holds the assets of a process instance as one list that the Serializor stores under "assets",
 * and raises a change notification when the list is replaced.
 */
using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    public class InstanceAssetCollection : SerializorBase
    {
        private List<InstanceAsset> _assets = new List<InstanceAsset>();

        [SerializorProperty( "assets" )]
        public List<InstanceAsset> Assets
        {
            get
            {
                return _assets;
            }
            set
            {
                // The check is by reference: assigning the same list again, or changing the list's
                // contents, raises no notification.
                if ( _assets == value )
                {
                    return;
                }
                _assets = value;
                RaisePropertyChanged( "Assets" );
            }
        }
    }
}
