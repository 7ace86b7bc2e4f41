using PelneRex.Resonance.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

#nullable enable

namespace PelneRex.Shared.Serialization
{
	/// <summary>
	/// This class defines a type that can be aged and terminated.
	/// </summary>
	public abstract class SerializationCollectionItem : SerializorBase, ISerializationCollectionItem, IWikiPageAssociation, IOrderedObject
	{
		#region Construction
		/// <summary>
		/// Default protected constructor
		/// </summary>
		protected SerializationCollectionItem()
		{
		}
		#endregion

		#region Data
		/// <summary>
		/// Reference to the parent serialization layer
		/// </summary>
		public object? SerializationCollection { get; set; }

		public abstract Type GetParentCollectionType();

		public abstract bool HasDependentObject(ISerializationCollectionItem depObj);

		#endregion

		#region Functions
		/// <summary>
		/// Set the persistance state for this object and all sub-objects
		/// </summary>
		public override void PropogateEditStatus()
		{
			base.PropogateEditStatus();
			// The parent is reached through reflection because it is typed as object; a null
			// parent ends the propagation here.
			SerializationCollection?.GetType().InvokeMember(
				"PropogateEditStatus", 
				BindingFlags.InvokeMethod,
				null,
				SerializationCollection,
				null);
		}

		/// <summary>
		/// Gets if this object requires a name.
		/// </summary>
		public virtual bool IsNameRequired => true;

		protected override void RaisePropertyChanged(string propertyName)
		{
			base.RaisePropertyChanged(propertyName);

			// Marking an item Deleted also marks its parent edited, since the item stays in the
			// collection until save.
			if (propertyName == "PersistanceState" &&
				PersistanceState == ePersistanceState.Deleted)
			{
				PropogateEditStatus();
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// The wiki page associated with this message type.
		/// </summary>
		[SerializorProperty("wP")]
		public Guid? WikiPageID
		{
			get
			{
				return _wikiPageID;
			}
			set
			{
				if (_wikiPageID == value)
				{
					return;
				}
				_wikiPageID = value;
				RaisePropertyChanged("WikiPageID");
			}
		}
		private Guid? _wikiPageID;
		#endregion

		/// <summary>
		/// Raised after the object is updated from the session.
		/// </summary>
		public event AfterSessionUpdateEventHandler? AfterSessionUpdate;

		/// <summary>
		/// Fires the AfterSessionUpdate event.
		/// </summary>
		public void FireAfterSessionUpdateEvent(SessionObjects session)
		{
			AfterSessionUpdate?.Invoke(this, new AfterSessionUpdateEventArgs()
			{
				Session = session
			});
		}

		/// <summary>
		/// Called to get an attachment. If attachments are not supported, this should return null.
		/// </summary>
		public virtual CollectionAttachment? GetAttachment()
		{
			return null;
		}

		/// <summary>
		/// Called to apply an attachment
		/// </summary>
		public virtual void ApplyAttachment(CollectionAttachment attachment)
		{
		}

		/// <summary>
		/// The "Order" of this object within its parent collection.
		/// </summary>
		public int Order
		{
			get => _order;
			set
			{
				if (_order == value)
				{
					return;
				}
				_order = value;
				RaisePropertyChanged(this, nameof(Order));
			}
		}
		private int _order = 0;

		/// <summary>
		/// If true, this object doesn't count in ordering entries and the Order value
		/// is ignored.
		/// </summary>
		public bool IsFixedOrder
		{
			// Always false; assignments are discarded.
			get => false;
			set { }
		}

		/// <summary>
		/// Returns a list of types and items this object depends on.
		/// </summary>
		public virtual List<ConfigurationDependency> GetConfigCollectionDependencies()
		{
			try
			{
				List<ConfigurationDependency> result = [];
				// Only properties marked as updatable from session are scanned, and only values
				// that are themselves collection items with a parent collection type count as
				// dependencies.
				var properties = from p in SerializationHelper.GetSerializorPropertyInfos(this)
								 where p.SerializorInfo?.IsUpdatableFromSession ?? false
								 select p;

				foreach (var sp in properties)
				{
					var value = sp.PropInfo.GetValue(this);
					if (value is ISerializationCollectionItem sci)
					{
						var collectionType = sci.GetParentCollectionType();
						if (collectionType != null)
						{
							result.Add(new ConfigurationDependency()
							{
								CollectionType = collectionType,
								Item = sci
							});
						}
					}
				}

				return result;
			}
			catch (System.Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}
	}

	public class ConfigurationDependency
	{
		public Type? CollectionType
		{
			get; set;
		}

		public ISerializationCollectionItem? Item
		{
			get; set;
		}
	}

	public class AfterSessionUpdateEventArgs : EventArgs
	{
		public SessionObjects? Session
		{
			get; set;
		}
	}
}
