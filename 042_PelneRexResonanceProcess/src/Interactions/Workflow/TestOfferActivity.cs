/*
 * Represents one entry in a decision activity's test offer list, holding a default flag, the
 * persisted ID of an offer activity and the resolved OfferActivity reference. Setting the
 * reference keeps the ID in sync and moves a PropertyChanged subscription to the new offer, so
 * that offer's validation changes reach the owning DecisionActivity. The owner sets
 * ParentActivity, which limits the single-default rule and edit-status propagation to that owner's
 * collection.
 */
using System;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class TestOfferActivity : PelneRex.Shared.Serialization.PersistanceObjectBase
    {
        private bool _isDefault;
        private Guid? _offerActivityID;
        private OfferActivity _offerActivity;

        /// <summary>
        /// Optional caller assigned value used in various scenarios like for this particular code base that is used for a parent activity reference.
        /// </summary>
        public DecisionActivity ParentActivity { get; set; }

        [PelneRex.Shared.Serialization.SerializorProperty("isD")]
        public bool IsDefault
        {
            get
            {
                return this._isDefault;
            }
            set
            {
                // Returning early on an unchanged value also ends the recursion when siblings are
                // set to false below.
                if (this._isDefault == value)
                {
                    return;
                }

                this._isDefault = value;

                // Setting true clears IsDefault on every other entry of the parent's collection;
                // the ToList snapshot lets each sibling's setter run while the query is no longer
                // being enumerated.
                if (this.ParentActivity != null && this._isDefault == true)
                {
                    //Only allow one Default Test Offer in a decision activity
                    foreach (TestOfferActivity offActs in this.ParentActivity.TestOfferActivities.Where(act => act != this && act.IsDefault == true).ToList())
                    {
                        // The sibling setter sees false, so it clears nothing further and only
                        // notifies and propagates edit status.
                        offActs.IsDefault = false;
                    }
                }

                this.RaisePropertyChanged("IsDefault");

                // Entries with no parent still raise their own notification, but no edit status is
                // propagated.
                if (this.ParentActivity != null)
                {
                    this.ParentActivity.PropogateEditStatus();
                }
            }
        }

        [PelneRex.Shared.Serialization.SerializorProperty("oAID")]
        public Guid? SystemOfferActivityID
        {
            get
            {
                return this._offerActivityID;
            }
            set
            {
                if (this._offerActivityID == value)
                {
                    return;
                }

                // Only the field changes: no notification is raised and the OfferActivity
                // reference is left as it was, so the two can differ until the owner resolves the
                // ID again.
                this._offerActivityID = value;
            }
        }

        public OfferActivity OfferActivity
        {
            get
            {
                return this._offerActivity;
            }
            set
            {
                if (this._offerActivity == value)
                {
                    return;
                }

                // The handler is detached from the previous offer so it no longer forwards that
                // offer's validation changes.
                if (this._offerActivity != null)
                {
                    this._offerActivity.PropertyChanged -= this._OfferActivity_PropertyChanged;
                }

                this._offerActivity = value;

                if (this._offerActivity == null)
                {
                    // The backing field is written directly, so clearing the reference also clears
                    // the persisted ID without going through its setter.
                    this._offerActivityID = null;
                }
                else
                {
                    this._offerActivityID = this._offerActivity.ID;
                    this._offerActivity.PropertyChanged += this._OfferActivity_PropertyChanged;
                }

                this.RaisePropertyChanged("OfferActivity");
            }
        }

        /// <summary>
        /// Only a "ValidationIssues" change on the offer is forwarded, and only while this entry
        /// has a parent.
        /// </summary>
        private void _OfferActivity_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //Forward the Validation changes of the Offer Activity to this Object, which will then forward it onto the Parent as well
            if (e.PropertyName == "ValidationIssues" && this.ParentActivity != null)
            {
                this.ParentActivity.ValidationStateChanged();
            }
        }
    }
}
