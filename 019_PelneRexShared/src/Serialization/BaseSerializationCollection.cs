using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System;
using System.Reflection;
using PelneRex.Shared.Order;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System.Collections;

#nullable enable

namespace PelneRex.Shared.Serialization
{
	/// <summary>
	/// Summary description for SerializationCollection.
	/// </summary>
	public abstract class BaseSerializationCollection<T> : SerializorBase, ISerializationCollection, ISerializor, IEnumerable<T>
		where T : ISerializationCollectionItem
	{
		#region Construction
		/// <summary>
		/// Protected constructor creates an orderby name collection
		/// </summary>
		protected BaseSerializationCollection()
		{
			_PersistanceState = ePersistanceState.Unchanged;
			// Assigning through the property attaches the change handler from the start.
			Objects = new OrderedCollection<ISerializationCollectionItem>();
		}
		#endregion

		#region SerializationCollection Implementation
		/// <summary>
		/// Initializes this object to default values.
		/// </summary>
		public virtual void Intialize()
		{
		}
		#endregion

		#region Data
		/// <summary>
		/// Contains all the objects in this collection.
		/// </summary>
		protected OrderedCollection<ISerializationCollectionItem> _Objects;

		/// <summary>
		/// Contains all the objects in this collection.
		/// </summary>
		[SerializorProperty("o", PropogateSaveStatus = true)]
		public OrderedCollection<ISerializationCollectionItem> Objects
		{
			get => _Objects; set
			{
				// Assigning the same instance returns early, so the handler is not detached and
				// attached again.
				if (_Objects == value)
				{
					return;
				}

				// The old collection is unhooked before the swap so its changes no longer mark
				// this collection as edited.
				if (_Objects != null)
				{
					_Objects.CollectionChanged -= OnCollectionChanged;
				}
				_Objects = value;
				if (_Objects != null)
				{
					_Objects.CollectionChanged += OnCollectionChanged;
				}
			}
		}

		#endregion Data

		#region Properties
		/// <summary>
		/// The name of this type
		/// </summary>
		public sealed override string TypeName => GetType().Name;

		protected virtual string FolderName => string.Empty;
		#endregion Properties

		/// <summary>
		/// Handles events when this collection is changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
		{
			// Edit status is propagated before listeners are notified, so handlers already see
			// this collection as edited.
			PropogateEditStatus();
			CollectionChanged?.Invoke(this, e);

			if (e.Action == NotifyCollectionChangedAction.Add)
			{
				// Every added item is pointed back at this collection so its edit status can
				// propagate upward; NewItems is always set for an Add action.
				foreach (ISerializationCollectionItem item in e.NewItems!)
				{
					item.SerializationCollection = this;
				}
			}
		}

		public event NotifyCollectionChangedEventHandler? CollectionChanged;

		public void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
		{
			OnCollectionChanged(this, e);
		}

		/// <summary>
		/// Gets all the types contained within this object.
		/// Does not add the default type.
		/// </summary>
		/// <param name="objects"></param>
		/// <param name="param"></param>
		/// <param name="isTopObject"></param>
		public override void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<string, object?> param, bool isTopObject)
		{
			objects.AddType(this.GetType().ToString());

			objects.AddAssembly(Assembly.GetAssembly(this.GetType())!.GetName().Name!);

			// Each item contributes its nested shared objects before the item itself is added.
			foreach (ISerializationCollectionItem item in _Objects)
			{
				item.GetSharedObjects(objects, this.SerializationParameters, false);
				objects.AddObject(item, this.SerializationParameters, false);
			}
		}

		/// <summary>
		/// Fixes up the save status of the object and all sub-objects
		/// </summary>
		public override void PropogateSaveStatus()
		{
			// Collect all the delete who have been aged. these will never even be saved to the database
			List<ISerializationCollectionItem> deleted = new List<ISerializationCollectionItem>();
			// Deleted items are collected first and removed after the loop, because removing while
			// enumerating _Objects would invalidate the enumerator.
			foreach (ISerializationCollectionItem o in _Objects)
			{
				if (o.PersistanceState == ePersistanceState.Deleted)
				{
					deleted.Add(o);
				}
				else
				{
					o.PropogateSaveStatus();
				}
			}

			// Remove deleted ages from the object collection
			foreach (ISerializationCollectionItem o in deleted)
			{
				_Objects.Remove(o);
			}

			// A Deleted collection keeps its state; only Added and Edited go back to Unchanged
			// once saved.
			if (PersistanceState == ePersistanceState.Added || PersistanceState == ePersistanceState.Edited)
			{
				PersistanceState = ePersistanceState.Unchanged;
			}
		}

		/// <summary>
		/// Specifies when this object was last pulled down from the database.
		/// </summary>
		[SerializorProperty("lu")]
		public DateTime? LastUpdated { get; set; }

		/// <summary>
		/// Adds an object to the collection of this object
		/// </summary>
		/// <param name="Object"></param>
		public virtual void Add(T Object)
		{
			// Add always marks the item Added, replacing any state it had before.
			Object.PersistanceState = ePersistanceState.Added;
			lock (_Objects)
			{
				_Objects.Add(Object);
			}
		}

		public void AddSerializationCollectionItem(ISerializationCollectionItem @object)
		{
			// The cast throws InvalidCastException if the item is not a T.
			Add((T)@object);
		}

		/// <summary>
		/// Deletes an object from the collection of this object
		/// </summary>
		/// <param name="Name"></param>
		public void Delete(string Name)
		{
			T o = Item(Name);
			// The item stays in the collection marked Deleted until PropogateSaveStatus removes
			// it. A name with no match leaves o as null and throws here.
			o.PersistanceState = ePersistanceState.Deleted;
			PropogateEditStatus();
		}

		/// <summary>
		/// Removes an object from the collection of this object
		/// </summary>
		/// <param name="obj"></param>
		public void Remove(T obj)
		{
			lock (_Objects)
			{
				_Objects.Remove(obj);
			}
		}

		/// <summary>
		/// Obtains list of dependencies
		/// </summary>
		public virtual List<System.Type> Dependencies => new List<System.Type>();

		/// <summary>
		/// Set by a SessionUpdateRequest to indicate the last change message.
		/// </summary>
		public string LastUpdateMessage { get; set; }

		/// <summary>
		/// Stores parameters used during serialization.
		/// </summary>
		public virtual Dictionary<string, object?> SerializationParameters
			=> new Dictionary<string, object?>();

		public virtual ISerializationCollectionItem GetSerializationCollectionItem(Guid id)
		{
			// The cast result is null when no item has this ID, despite the non-nullable return
			// type.
			return GetObject(id)!;
		}

		public ISerializationCollectionItem? GetSerializationCollectionItem(string name, Type type)
		{
			return GetSerializationCollectionItem(Guid.Empty, name, type);
		}

		public virtual ISerializationCollectionItem? GetSerializationCollectionItem(Guid databaseID, string name, Type type)
		{
			// The database ID and type are ignored here; only the name is matched.
			return Item(name);
		}

		/// <summary>
		/// Returns an entry in the collection. If the object doesn't exist in the collection, it is created
		/// and then returned.
		/// </summary>
		/// <param name="Name"></param>
		public virtual T? Item(string Name)
		{
			try
			{
				// Names match case-insensitively via ToLower, and a null name matches only an item
				// whose name is also null. The first match is returned, so with duplicate names
				// the earliest in order wins.
				var objs = from ISerializationCollectionItem obj in _Objects
						   where (Name != null && obj.Name != null && obj.Name.ToLower() == Name.ToLower())
							   || (Name == null && obj.Name == null)
						   select obj;

				if (!objs.Any())
					return default(T);

				return (T)objs.First();
			}
			catch (System.Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}

		public virtual T? GetObject(Guid ID)
		{
			try
			{
				var objs = from ISerializationCollectionItem obj in _Objects
						   where (obj.ID == ID)
						   select obj;

				if (!objs.Any())
					return default(T);

				return (T)objs.First();
			}
			catch (System.Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// If true, only the object name is used to match objects, otherwise the object name and ID are used.
		/// Default is "true".
		/// </summary>
		public virtual bool UpdateMatchOnNameOnly => true;

		/// <summary>
		/// Gets an object from the collection that matches the object details provided.
		/// </summary>
		/// <param name="currObject"></param>
		public virtual T? GetObject(T currObject)
		{
			try
			{
				if (this.UpdateMatchOnNameOnly)
				{
					return (from ISerializationCollectionItem obj in _Objects
							where (currObject.Name != null && obj.Name != null && obj.Name.Equals(currObject.Name, StringComparison.InvariantCultureIgnoreCase))
							   || (currObject.Name == null && obj.Name == null)
							select (T)obj).FirstOrDefault<T>();
				}
				else
				{
					//Need to match on both name and ID - there can be an old version of the object on the client
					var name = (from ISerializationCollectionItem obj in _Objects
								where (currObject.Name != null && obj.Name != null && obj.Name.Equals(currObject.Name, StringComparison.InvariantCultureIgnoreCase))
								   || (currObject.Name == null && obj.Name == null)
								select (T)obj).FirstOrDefault<T>();

					// A name match wins; the ID is tried only when no name matches. A renamed item
					// is still found by ID, and a stale local copy with the same name is preferred
					// over one with the same ID.
					var id = name ?? (from ISerializationCollectionItem obj in _Objects
									  where obj.ID == currObject.ID
									  select (T)obj).FirstOrDefault<T>();

					return id;
				}
			}
			catch (System.Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// When set to true, this object can be cached on the client-side.
		/// </summary>
		public virtual bool CanCacheClientSide => false;

		/// <summary>
		/// Gets a list of object names that are dependant on the given object
		/// </summary>
		/// <param name="depObj"></param>
		public List<string> GetListDependantObjects(ISerializationCollectionItem depObj)
		{
			List<string> objectList = new List<string>();

			// Loop through and find the object names
			foreach (ISerializationCollectionItem o in _Objects)
			{
				if (o.HasDependentObject(depObj))
				{
					objectList.Add($"{depObj.Name} is used by [{TypeName}] {o.Name}");
				}
			}

			return objectList;
		}

		/// <summary>
		/// Updates the collection from the given update
		/// </summary>
		/// <param name="collectionUpdate"></param>
		/// <param name="cloud"></param>
		public void UpdateCollection(ISerializationCollection collectionUpdate, SessionObjects cloud)
		{
			this.LastUpdated = collectionUpdate.LastUpdated;

			// Update this collection with the items and any new items in the update collection
			foreach (ISerializationCollectionItem o in collectionUpdate.Objects)
			{
				if (o is T c)
				{
					// Find the object to update
					T? existingItem = GetObject(c);
					// Existing items are updated in place so references held elsewhere stay valid;
					// only items with no match are added.
					if (existingItem != null)
					{
						existingItem.UpdateObject(o, cloud);
						existingItem.FireAfterSessionUpdateEvent(cloud);
					}
					// We didn't find the object so add it
					else
					{
						// Items added from an update are put in as they arrive, without the Added
						// state that Add sets.
						_Objects.Add(o);
					}
				}
			}

			// Remove any missing items
			List<ISerializationCollectionItem> missingItems = new List<ISerializationCollectionItem>();

			// A name-only collection drops any local item whose name is absent from the update;
			// otherwise an item survives if either its name or its ID is still present, so an item
			// renamed on the server but keeping its ID is kept.
			foreach (ISerializationCollectionItem updatedItems in _Objects)
			{
				 if (this.UpdateMatchOnNameOnly &&
					collectionUpdate.GetSerializationCollectionItem(updatedItems.Name, updatedItems.GetType()) == null)
				{
					missingItems.Add(updatedItems);
				}
				//If not only matching on name, also match on the ID, else if the names are matching the object is replaced because it has
				//a new ID due to a remap.
				else if (!this.UpdateMatchOnNameOnly &&
							collectionUpdate.GetSerializationCollectionItem(updatedItems.Name, updatedItems.GetType()) == null &&
							collectionUpdate.GetSerializationCollectionItem(updatedItems.ID) == null)
				{
					missingItems.Add(updatedItems);
				}
			}
			foreach (ISerializationCollectionItem item in missingItems)
			{
				_Objects.Remove(item);
			}

			// The collection takes its state from the update, so a merge does not leave it marked
			// as edited.
			PersistanceState = collectionUpdate.PersistanceState;
		}

		/// <summary>
		/// Returns all the validation issues with this object.
		/// </summary>
		public override List<string> ValidationIssues
		{
			get
			{
				List<string> retVal = new List<string>();
				List<string> names = new List<string>();

				foreach (ISerializationCollectionItem currObject in _Objects)
				{
					if (currObject.PersistanceState == ePersistanceState.Deleted)
						continue;

					string currObjectName = currObject.Name!;
					if (String.IsNullOrEmpty(currObject.Name))
					{
						// Unnamed items are labelled with a placeholder in messages, and their own
						// issues still get listed.
						currObjectName = Globalization.Shared.Unnamed;
						if (currObject.IsNameRequired)
						{
							retVal.Add(Validation.ValidationIssue.NameIsNotProvided(currObjectName));
						}
					}
					else if (currObject.IsNameRequired)
					{
						// Names longer than 100 characters are reported and, like duplicates, kept
						// out of the uniqueness list, so each repeat of a long name is reported
						// again as too long rather than as a duplicate.
						if (currObjectName.Length > 100)
						{
							retVal.Add(Validation.ValidationIssue.NameMayBeMaximumOf100Characters(currObjectName));
						}
						else if (names.Contains(currObjectName.ToUpper()))
						{
							retVal.Add(Validation.ValidationIssue.NameMustBeUnique(currObjectName));
						}
						else
						{
							names.Add(currObjectName.ToUpper());
						}
					}

					if (currObject.PersistanceState != ePersistanceState.Deleted)
					{
						foreach (string issue in currObject.ValidationIssues)
						{
							retVal.Add(string.Format("[{0}] {1}", currObjectName, issue));
						}
					}
				}

				return retVal;
			}
		}

		/// <summary>
		/// Session checks go here.
		/// </summary>
		/// <param name="sessionObjects"></param>
		public override List<string> RuntimeSessionIssues(SessionObjects sessionObjects)
		{
			List<string> issues = new List<string>();

			// Check each child
			foreach (ISerializationCollectionItem currObject in _Objects)
			{
				issues.AddRange(currObject.RuntimeSessionIssues(sessionObjects));
			}

			return issues;
		}

		/// <summary>
		/// Automatically trigger post-session calls on these types if the configuration
		/// is saved.
		/// </summary>
		public virtual List<Type> PostSessionUpdateTypes => [];

		/// <summary>
		/// If true, attachments are supported and GetCollectionAttachments will work.
		/// </summary>
		public virtual bool AreAttachmentsSupported => false;

		/// <summary>
		/// Returns all attachments for all objects.
		/// </summary>
		public List<CollectionAttachment> GetCollectionAttachments()
		{
			try
			{
				List<CollectionAttachment> attachments = new List<CollectionAttachment>();
				if (!this.AreAttachmentsSupported)
				{
					return attachments;
				}

				foreach (ISerializationCollectionItem item in _Objects)
				{
					// handle deleted objects
					if (item.PersistanceState == ePersistanceState.Deleted)
					{
						attachments.Add(new CollectionAttachment()
						{
							CollectionID = item.ID,
							Thumbnail = null,
						});
					}
					// handle objects with attachment
					else
					{
						var a = item.GetAttachment();
						if (a != null)
						{
							attachments.Add(a);
						}
					}
				}

				return attachments;
			}
			catch (System.Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Applies all attachments from an update to the current collection.
		/// </summary>
		public void ApplyCollectionAttachments(List<CollectionAttachment> attachments)
		{
			try
			{
				if (!this.AreAttachmentsSupported)
				{
					return;
				}

				foreach (CollectionAttachment attachment in attachments)
				{
					// Attachments whose ID matches no item are skipped.
					var item = this.GetObject(attachment.CollectionID);
					item?.ApplyAttachment(attachment);
				}
			}
			catch (System.Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Gets additional dependencies not covered by the above system of introspection.
		/// </summary>
		public virtual List<FileStorageItem> GetDependencyFileItems()
		{
			return [];
		}

		/// <summary>
		/// Sets additional dependencies not covered by the above system of introspection.
		/// </summary>
		public virtual void SetDependencyFileItems(List<FileStorageItem> deps)
		{
		}

		/// <summary>
		/// Each item is cast to T while enumerating, so an item of another type in Objects throws
		/// here.
		/// </summary>
		public IEnumerator<T> GetEnumerator()
		{
			foreach (var p in _Objects)
			{
				yield return (T)p;
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			foreach (var p in _Objects)
			{
				yield return (T)p;
			}
		}
	}
}
