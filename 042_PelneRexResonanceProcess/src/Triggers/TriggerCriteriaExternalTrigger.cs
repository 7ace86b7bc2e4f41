/*
 * Tracks whether an outside caller has supplied the key matching this criteria's ID. VerifyKey
 * sets a flag on a match, HasCriteriaBeenMet reports the flag, and Reset clears it so the next
 * firing needs the key again.
 */
namespace PelneRex.Resonance.Process.Triggers
{
    using System;
    using PelneRex.Shared.Serialization;

    public class TriggerCriteriaExternalTrigger : TriggerCriteriaBase
    {
        public TriggerCriteriaExternalTrigger()
        {
            HasKeyBeenVerified = false;
        }

        public string TriggerKey
        {
            // The key handed out to callers is simply the ID in string form.
            get { return ID.ToString(); }
        }

        #region HasKeyBeenVerified

        private bool _hasKeyBeenVerified;

        [SerializorProperty("hKV")]
        public bool HasKeyBeenVerified
        {
            get
            {
                return _hasKeyBeenVerified;
            }

            set
            {
                if (_hasKeyBeenVerified == value)
                {
                    return;
                }

                _hasKeyBeenVerified = value;
                RaisePropertyChanged("HasKeyBeenVerified");
            }
        }
        #endregion

        public bool VerifyKey(Guid key)
        {
            // A wrong key returns false but leaves an earlier successful verification in place.
            if (key == ID)
            {
                HasKeyBeenVerified = true;
                return true;
            }
            return false;
        }

        public override void Reset()
        {
            // Clears the field directly, so no HasKeyBeenVerified change notification is raised.
            _hasKeyBeenVerified = false;
        }

        public override bool HasCriteriaBeenMet()
        {
            return HasKeyBeenVerified;
        }
    }
}
