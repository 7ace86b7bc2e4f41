/*
 * Holds an offer's templates and derives most of the offer's answers from them: attributes, object
 * attachments, dependent IDs, validation issues and supported delivery methods. The template list
 * is watched through its CollectionChanged event, so any add, remove or clear marks the offer
 * edited, triggers revalidation and links new templates back to this offer. Staging state comes
 * only from the storage item's XML file metadata: any "url" descendant, and a "review" element
 * carrying a stagedID attribute and item/url children. UpdateObject merges newly loaded content by
 * rebuilding the list, reusing the existing template instances that match by ID.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.DatabaseObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.Globalization;
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class Offer : CommonObjectBase, IFileMetaAssociation, ICachedAttributeContainer
    {
        /// <summary>
        /// Backing field kept so the setter can detach its handler from the previous collection
        /// before the new one is attached.
        /// </summary>
        private ObservableCollection<IOfferTemplate> _offerTemplateList = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public Offer()
        {
            // Assigned through the property rather than the field so the change handler is
            // attached; members that read _offerTemplateList directly assume it is non-null after
            // construction.
            OfferTemplateList = new ObservableCollection<IOfferTemplate>();
        }

        /// <summary>
        /// The list of templates used for the offer.
        /// </summary>
        [SerializorProperty("ot", PropogateSaveStatus = true)]
        public ObservableCollection<IOfferTemplate> OfferTemplateList
        {
            get
            {
                return _offerTemplateList;
            }
            set
            {
                // Reassigning the same instance is ignored, which avoids subscribing the handler
                // twice and raising a needless change notification.
                if (_offerTemplateList == value) return;
                if (_offerTemplateList != null)
                {
                    // Detaching here stops edits to a collection this offer no longer owns from
                    // marking the offer edited.
                    _offerTemplateList.CollectionChanged -= _List_CollectionChanged;
                }
                _offerTemplateList = value;
                if (_offerTemplateList != null)
                {
                    _offerTemplateList.CollectionChanged += _List_CollectionChanged;
                }

                RaisePropertyChanged("OfferTemplateList");
            }
        }

        public bool HasTemplate(string deliveryMethod)
        {
            // Matches every template with this delivery method whether active or not, unlike
            // GetFirstTemplate, which skips inactive ones.
            return _offerTemplateList.Where(t => t.DeliveryMethod == deliveryMethod).Any();
        }

        public OrderedCollection<DatabaseDecisionAttribute> GetAttributes()
        {
            OrderedCollection<DatabaseDecisionAttribute> ret = new OrderedCollection<DatabaseDecisionAttribute>();
            foreach (IOfferTemplate template in _offerTemplateList)
            {
                // Only templates that cache attributes contribute; others are skipped silently.
                if (template is ICachedAttributeContainer)
                {
                    foreach (DatabaseDecisionAttribute item in (template as ICachedAttributeContainer).GetAttributes())
                    {
                        // The first template to supply an attribute wins. For example, templates A
                        // {x, y} and B {y, z} give x, y, z, with y taken from A.
                        if (!ret.Where(exItem => exItem.Attribute == item.Attribute).Any())
                        {
                            ret.Add(item);
                        }
                    }
                }
            }

            return ret;
        }

        public bool HasContentBeenStaged
        {
            get
            {
                // With no storage item or no metadata, the offer counts as not staged.
                if (StorageItem == null || StorageItem.FileMeta == null)
                {
                    return false;
                }
                // Descendants searches at any depth, so a "url" element anywhere in the metadata
                // counts, not only those under review/item.
                var stagedItems = this.StorageItem.FileMeta.Descendants("url");
                return stagedItems.Count() > 0;
            }
        }

        public Guid? StagedFiledID
        {
            get
            {
                Guid? ret = null;
                if (StorageItem == null || StorageItem.FileMeta == null)
                {
                    return ret;
                }
                var reviewElem = this.StorageItem.FileMeta.Element("review");
                // A missing review element, a missing attribute or text that is not a GUID all
                // give null; nothing throws.
                if (reviewElem != null &&
                    reviewElem.Attribute("stagedID") != null &&
                    Guid.TryParse(reviewElem.Attribute("stagedID").Value, out Guid retValue))
                {
                    ret = retValue;
                }

                return ret;
            }
        }

        public List<StagedLink> StagedLinks
        {
            get
            {
                var ret = new List<StagedLink>();
                if (StorageItem == null || StorageItem.FileMeta == null)
                {
                    return ret;
                }
                var reviewElem = this.StorageItem.FileMeta.Element("review");
                if (reviewElem != null)
                {
                    foreach (var item in reviewElem.Elements("item"))
                    {
                        foreach (var url in item.Elements("url"))
                        {
                            // A url element needs both "n" and "u" attributes; for example <url
                            // n="a" u=" "/> passes here but is then skipped because its URL is
                            // blank.
                            if (url.Attribute("n") != null && url.Attribute("u") != null)
                            {
                                var name = url.Attribute("n").Value;
                                var value = url.Attribute("u").Value;
                                if(string.IsNullOrWhiteSpace(value))
                                {
                                    continue;
                                }
                                ret.Add(new StagedLink 
                                {
                                    Name = name,
                                    URL = value
                                });
                            }
                        }
                    }
                }

                return ret;
            }
        }

        public override bool CanRequestFileApproval(FileTypeApprover approver, FileStorageItem file, out string message)
        {
            // The staging check applies only when at least one template is an EmailTemplate,
            // active or not, and the approver has both enforcement flags set.
            if (_offerTemplateList.Where(template => template is EmailTemplate).Any())
            {
                if (approver != null && approver.IsEnforceEmailContentStagingCheckboxEnabled && approver.IsEnforceEmailContentStagingEnabled)
                {
                    // Same test as HasContentBeenStaged, but run on the file passed in rather than
                    // on StorageItem.
                    if (file.FileMeta == null ||
                        !file.FileMeta.Descendants("url").Any())
                    {
                        message = "Please stage the email content before requesting approval";
                        return false;
                    }
                }
            }

            // In every other case the base class decides and sets the message.
            return base.CanRequestFileApproval(approver, file, out message);
        }

        /// <summary>
        /// Returns the offer template assigned to the specified deliver method, or null if no offer template has been assigned to the specified delivery method.
        /// </summary>
        /// <param name="deliveryMethod"></param>
        /// <returns></returns>
        public IOfferTemplate GetFirstTemplate(string deliveryMethod)
        {
            foreach (IOfferTemplate offerTemplate in OfferTemplateList)
            {
                // Templates are checked in list order, so the earliest active match is returned
                // even when later ones share the delivery method.
                if (offerTemplate.DeliveryMethod == deliveryMethod && offerTemplate.IsActive)
                {
                    return offerTemplate;
                }
            }

            return null;
        }

        /// <summary>
        /// Add an offer template to the offer.
        /// </summary>
        /// <param name="offerTemplate"></param>
        public void AddOfferTemplate(IOfferTemplate offerTemplate)
        {
            try
            {
                // Template names must be unique within the offer (case-sensitive ==); a duplicate
                // raises a user exception, which is logged and rethrown like any other failure
                // here.
                if (GetOfferTemplate(offerTemplate.Name) != null)
                {
                    throw InteractionsUserException.TemplateNamedAlreadyExists(offerTemplate.Name);
                }

                // The link is set before Add; the change handler sets it again for every added
                // item, so templates added straight to the collection are linked too.
                offerTemplate.AssociatedOffer = this;
                _offerTemplateList.Add(offerTemplate);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public override List<ISerializor> ObjectAttachments
		{
			get
			{
				List<ISerializor> ret = new List<ISerializor>();
				// Flattens the attachments of all templates, skipping null lists; duplicates
				// across templates are kept.
				foreach (IOfferTemplate offerTemplate in _offerTemplateList)
				{
					if (offerTemplate.ObjectAttachments != null)
					{
						ret.AddRange(offerTemplate.ObjectAttachments);
					}
				}

				return ret;
			}
        }

        /// <summary>
        /// Get an offer template using its name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IOfferTemplate GetOfferTemplate(string name)
        {
            try
            {
                // Exact string match; when several templates share a name, the first in list order
                // is returned, and null when none match.
                IEnumerable<IOfferTemplate> instanceList = from ot in _offerTemplateList where (ot).Name == name select ot;
                if (!instanceList.Any())
                {
                    return null;
                }
                return instanceList.First();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Remove an Offer Template from this Offer
        /// </summary>
        /// <param name="template"></param>
        public void RemoveOfferTemplate(IOfferTemplate template)
        {
            try
            {
                // Removing a template that is not in the list leaves it unchanged and raises no
                // error.
                _offerTemplateList.Remove(template);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Remove an offer template from the offer
        /// </summary>
        /// <param name="name"></param>
        public void RemoveOfferTemplate(string name)
        {
            try
            {
                IOfferTemplate template = GetOfferTemplate(name);
                if (template != null)
                {
                    _offerTemplateList.Remove(template);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        private void _List_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Runs for every add, remove, replace and clear, so the offer is marked edited and
            // revalidated before new items are linked.
            PropogateEditStatus();
            ValidationStateChanged();

            // NewItems is null for removals and for the Reset raised by Clear, so only added or
            // replacing items are linked.
            if (e.NewItems != null)
            {
                foreach (object newItem in e.NewItems)
                {
                    if (newItem is IOfferTemplate)
                    {
                        (newItem as IOfferTemplate).AssociatedOffer = this;
                    }
                }
            }
        }

        public override string TypeName
        {
            get
            {
                return "Offer";
            }
        }

        public List<string> GetSupportedDeliveryMethods()
        {
            // Distinct keeps first-seen order; inactive templates contribute their delivery method
            // too.
            return _offerTemplateList.Select(tmpl => tmpl.DeliveryMethod).Distinct().ToList();
        }

        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // Name and Description are checked in ValidationIssues, so changing either must
            // refresh the validation state.
            if (propertyName == "Name" || propertyName == "Description")
            {
                ValidationStateChanged();
            }
        }

        public override void UpdateObject(ISerializor updateObject, PelneRex.Shared.SessionStorage.SessionObjects cloud)
        {
            // Create a duplicate list before loading interaction
            List<IOfferTemplate> duplicatedOfferTemplateList = new List<IOfferTemplate>();
            // Copied before base.UpdateObject so the template instances held before the load can
            // still be found by ID afterwards.
            duplicatedOfferTemplateList.AddRange(this.OfferTemplateList.ToList());

            base.UpdateObject(updateObject, cloud);

            // This is the list of templates after we have loaded new content.
            List<IOfferTemplate> postMergeOfferTemplateList = this.OfferTemplateList.ToList();

            // Captured before Clear and the re-adds below, because those raise change events that
            // call PropogateEditStatus.
            ePersistanceState storedOperationMode = PersistanceState;

            // The list is rebuilt through AddOfferTemplate, which checks name uniqueness again, so
            // loaded content with two same-named templates throws here.
            OfferTemplateList.Clear();
            foreach (IOfferTemplate newTemplate in postMergeOfferTemplateList)
            {
                // A loaded template whose ID matches an existing one updates that instance in
                // place, and the instance is kept. Unmatched loaded templates are added as they
                // are. Old templates with no loaded counterpart are dropped.
                IOfferTemplate curTemplate = duplicatedOfferTemplateList.Where(dupTemplate => dupTemplate.ID == newTemplate.ID).FirstOrDefault();
                if (curTemplate == null)
                {
                    this.AddOfferTemplate(newTemplate);
                }
                else
                {
                    curTemplate.UpdateObject(newTemplate, cloud);
                    AddOfferTemplate(curTemplate);
                }
            }

            // We reset back to normal persistance mode when we are done, so if the item was not edited after load, allow it to save again.
            if (storedOperationMode == ePersistanceState.Unloaded)
            {
                // The save status is reset only when the offer was Unloaded before the merge, so
                // the edits from rebuilding the list don't block a later save.
                PropogateSaveStatus();
            }
        }

        public override List<Guid> GetDependentAttachmentIDs()
        {
            List<Guid> ret = base.GetDependentAttachmentIDs();
            if (_offerTemplateList != null)
            {
                foreach (IOfferTemplate offerTemplate in _offerTemplateList)
                {
                    // Each template's dependent IDs are appended to the base list without removing
                    // duplicates.
                    ret.AddRange(offerTemplate.GetDependentAttachmentIDs());
                }
            }

            return ret;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> ret = base.ValidationIssues;

                // An empty name reports only the missing-name issue, so the length check runs only
                // on non-empty names; the limits are 100 characters for the name and 1000 for the
                // description, and an empty description is allowed.
                if (string.IsNullOrEmpty(this.Name))
                {
                    ret.Add(ValidationIssue.NoOfferNameHasBeenConfigured());
                }
                else if (this.Name.Length > 100)
                {
                    ret.Add(ValidationIssue.TheOfferNameMustBeAMaximumOf100Characters());
                }

                if (!string.IsNullOrEmpty(Description) && Description.Length > 1000)
                {
                    ret.Add(ValidationIssue.TheOfferDescriptionMustBeAMaximumOf1000Characters());
                }

                // Inactive templates count toward this check but add none of their own issues.
                if (_offerTemplateList.Count == 0)
                {
                    ret.Add(ValidationIssue.NoDeliveryMethodsHaveBeenAddedToTheOffer());
                }

                foreach (IOfferTemplate offerTemplate in _offerTemplateList)
                {
                    if (offerTemplate.IsActive == true)
                    {
                        ret.AddRange(offerTemplate.ValidationIssues);
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Returns true if this offer has an active broadcast template configured.
        /// </summary>
        public bool HasBroadcastTemplate
        {
            get
            {
                if (this.OfferTemplateList == null)
                {
                    return false;
                }
                return this.OfferTemplateList.Where(ot => ot.DeliveryType == DeliveryTypes.Broadcast).Any();
            }
        }

        public bool HasDirectTemplate
        {
            get
            {
                if (this.OfferTemplateList == null)
                {
                    return false;
                }
                // Both Direct and DirectNonFulfillment templates count as direct.
                return this.OfferTemplateList.Where(ot => ot.DeliveryType == DeliveryTypes.Direct || ot.DeliveryType is DeliveryTypes.DirectNonFulfillment).Any();
            }
        }

        public override void PropogateEditStatus()
        {

            base.PropogateEditStatus();
        }
    }
}
