/*
 * A list item with a serialized localised-asset flag whose equality and hash code depend only on
 * Name, so two items of the same runtime type with equal names count as duplicates in sets and
 * dictionaries.
 */
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class RegionCodeListItem : ListItem
    {
        private bool _isLocalisedAsset = false;

        [SerializorProperty("iLA")]
        public bool IsLocalisedAsset
        {
            get
            {
                return _isLocalisedAsset;
            }
            set
            {
                if(_isLocalisedAsset == value) return;
                _isLocalisedAsset = value;
                RaisePropertyChanged("IsLocalisedAsset");
            }
        }

        public override bool Equals(object obj)
        {
            // An exact type check, so a subclass instance never equals a base instance.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            RegionCodeListItem areaCodeItem = (RegionCodeListItem)obj;
            return Name == areaCodeItem.Name;
        }

        public override int GetHashCode()
        {
            // A null name hashes to 0, which agrees with Equals treating two null names as equal.
            return Name?.GetHashCode() ?? 0;
        }
    }
}
