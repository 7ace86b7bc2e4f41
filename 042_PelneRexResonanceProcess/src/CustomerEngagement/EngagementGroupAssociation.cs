/*
 * Links a journey to one engagement group and stores view settings for that link: the last
 * displayed tab, and the name and direction used for ordering. Each setter does nothing when the
 * value is unchanged; otherwise it stores the value and raises a property-changed notification
 * with the property's name. The JourneyGroup setter also moves event wiring from the old group to
 * the new one, so that saving the linked group re-runs this object's validation state. The Journey
 * back-reference is set by the owning journey's collection handler, not here.
 */
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.Process.CustomerEngagement
{
    public class EngagementGroupAssociation : SerializorBase
    {
        private EngagementGroup _JourneyGroup;
        private string _LastDisplayedTab;
        private string _OrderByName;
        private OrderByDirection _OrderDirection;


        [ParentSerializorObject]
        public Journey Journey { get; set; }
        
        [SerializorProperty("jG", IsDynamic = true, IsSeperateLoadDependancy = true)]
        public EngagementGroup JourneyGroup
        {
            get
            {
                return _JourneyGroup;
            }

            set
            {
                if (_JourneyGroup == value)
                    return;

                // Detaching from the old group first stops a replaced group's saves and validation
                // events from still reaching this association.
                if (_JourneyGroup != null)
                {
                    _JourneyGroup.OnSave -= _JourneyGroup_OnSave;
                    UnmonitorChildObjectValidationStatusEvents(_JourneyGroup);
                }

                _JourneyGroup = value;

                if (_JourneyGroup != null)
                {
                    _JourneyGroup.OnSave += _JourneyGroup_OnSave;
                    MonitorChildObjectValidationStatusEvents(_JourneyGroup);
                }

                RaisePropertyChanged("JourneyGroup");
            }
        }

        /// <summary>
        /// A save of the linked group may change its validation result, so this association reports
        /// that its own validation state has changed.
        /// </summary>
        private void _JourneyGroup_OnSave(object sender, System.EventArgs e)
        {
            this.ValidationStateChanged();
        }

        [SerializorProperty("lDT")]
        public string LastDisplayedTab
        {
            get
            {
                return _LastDisplayedTab;
            }

            set
            {
                if (_LastDisplayedTab == value)
                    return;
                _LastDisplayedTab = value;
                RaisePropertyChanged("LastDisplayedTab");
            }
        }

        [SerializorProperty("oBN")]
        public string OrderByName
        {
            get
            {
                return _OrderByName;
            }

            set
            {
                if (_OrderByName == value)
                    return;
                _OrderByName = value;
                RaisePropertyChanged("OrderByName");
            }
        }
        [SerializorProperty("oDir")]
        public OrderByDirection OrderByDirection
        {
            get
            {
                return _OrderDirection;
            }

            set
            {
                if (_OrderDirection == value)
                    return;
                _OrderDirection = value;
                RaisePropertyChanged("OrderByDirection");
            }
        }
    }
}
