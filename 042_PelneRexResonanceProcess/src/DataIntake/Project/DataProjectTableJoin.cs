/*
 * Holds one simple table join and its join keys for a data project, each exposed through a setter
 * that raises a change notification only when the reference changes. DataProject's validation
 * reads CurrentJoin's tables and JoinKeys.
 */
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.Process.DataIntake.Project
{
    using PelneRex.Resonance.DatabaseObjects.TableJoin;
    using PelneRex.Shared.Serialization;

    public sealed class DataProjectTableJoin : SerializorBase
    {
        #region Fields

        private TableJoinSimple _currentJoin;

        /// <summary>
        /// Has no initializer, so JoinKeys starts null, which DataProject validation treats like an
        /// empty list. Adding or removing keys changes the collection without going through this
        /// setter.
        /// </summary>
        private ObservableCollection<DataProjectTableJoinKey> _joinKeys;

        #endregion

        #region Properties

        [SerializorProperty("cJ1")]
        public TableJoinSimple CurrentJoin
        {
            get
            {
                return this._currentJoin;
            }

            set
            {
                if (this._currentJoin != value)
                {
                    this._currentJoin = value;

                    this.RaisePropertyChanged("CurrentJoin");
                }
            }
        }

        [SerializorProperty("jKS")]
        public ObservableCollection<DataProjectTableJoinKey> JoinKeys
        {
            get
            {
                return this._joinKeys;
            }

            set
            {
                if (this._joinKeys != value)
                {
                    this._joinKeys = value;

                    this.RaisePropertyChanged("JoinKeys");
                }
            }
        }

        #endregion
    }
}
