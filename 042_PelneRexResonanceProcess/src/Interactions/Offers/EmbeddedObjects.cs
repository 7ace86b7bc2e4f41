using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.Interactions.Web;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// The objects embedded in one text content, by key. While events are monitored, a content
    /// change of an embedded object raises OnEmbeddedObjectModifed and an edit of one raises
    /// OnPersistanceStateChange, so the parent content can refresh itself.
    /// </summary>
    public class EmbeddedObjects
    {
        private readonly List<ISerializor> _monitoredObjects = new List<ISerializor>();

        public EmbeddedObjects()
        {
            this.LinkedObjects = new List<EmbeddedObject>();
        }

        /// <summary>
        /// The content whose text holds the tags of these objects.
        /// </summary>
        public ITextContent ParentContent { get; set; }

        /// <summary>
        /// When true, objects added are monitored for changes at once.
        /// </summary>
        public bool MonitorForEvents { get; set; }

        public List<EmbeddedObject> LinkedObjects { get; private set; }

        public event EventHandler OnPersistanceStateChange;

        public event EventHandler<AssetContentChangeArgs> OnEmbeddedObjectModifed;

        public void Add(int key, ISerializor obj)
        {
            this.Add(key, obj, null);
        }

        /// <summary>
        /// Adds obj under key; an entry already under that key is replaced.
        /// </summary>
        public void Add(int key, ISerializor obj, IContentFormat format)
        {
            var existing = this.GetEmbeddedObject(key);
            if (existing != null)
            {
                this.LinkedObjects.Remove(existing);
                this.Release(existing.LinkedObject);
            }
            this.LinkedObjects.Add(new EmbeddedObject(key, obj, format));
            if (this.MonitorForEvents)
            {
                this.Monitor(obj);
            }
        }

        public bool ContainsKey(int key)
        {
            return this.LinkedObjects.Any(item => item.Key == key);
        }

        public EmbeddedObject GetEmbeddedObject(int key)
        {
            return this.LinkedObjects.FirstOrDefault(item => item.Key == key);
        }

        /// <summary>
        /// The entry whose linked object has the given ID, or null.
        /// </summary>
        public EmbeddedObject GetEmbeddedObject(Guid linkedId)
        {
            return this.LinkedObjects.FirstOrDefault(item => item.LinkedObject != null && item.LinkedObject.ID == linkedId);
        }

        public ISerializor GetLinkedObject(int key)
        {
            return this.GetEmbeddedObject(key)?.LinkedObject;
        }

        /// <summary>
        /// The name part of the tag of the entry under key, or "" when there is none.
        /// </summary>
        public string GetLinkedObjectTagName(int key)
        {
            var item = this.GetEmbeddedObject(key);
            return item == null ? string.Empty : item.TagName;
        }

        /// <summary>
        /// The linked objects of type T, in key order.
        /// </summary>
        public List<T> GetEmbeddedObjects<T>() where T : ISerializor
        {
            return this.LinkedObjects.OrderBy(item => item.Key).Select(item => item.LinkedObject).OfType<T>().ToList();
        }

        public void Clear()
        {
            foreach (var item in this.LinkedObjects)
            {
                this.Release(item.LinkedObject);
            }
            this.LinkedObjects.Clear();
        }

        /// <summary>
        /// Starts monitoring every linked object, and those added later.
        /// </summary>
        public void MonitorAllEvents()
        {
            this.MonitorForEvents = true;
            foreach (var item in this.LinkedObjects)
            {
                this.Monitor(item.LinkedObject);
            }
        }

        /// <summary>
        /// Stops monitoring every linked object.
        /// </summary>
        public void ReleaseAllEvents()
        {
            this.MonitorForEvents = false;
            foreach (var obj in _monitoredObjects.ToList())
            {
                this.Release(obj);
            }
        }

        private void Monitor(ISerializor obj)
        {
            if (obj == null || _monitoredObjects.Contains(obj))
            {
                return;
            }
            _monitoredObjects.Add(obj);
            if (obj is IChangeableContent changeable)
            {
                changeable.OnContentChange += this.LinkedObject_OnContentChange;
            }
            if (obj is IPersistanceObject persistance)
            {
                persistance.OnEdit += this.LinkedObject_OnEdit;
            }
        }

        private void Release(ISerializor obj)
        {
            if (obj == null || !_monitoredObjects.Remove(obj))
            {
                return;
            }
            if (obj is IChangeableContent changeable)
            {
                changeable.OnContentChange -= this.LinkedObject_OnContentChange;
            }
            if (obj is IPersistanceObject persistance)
            {
                persistance.OnEdit -= this.LinkedObject_OnEdit;
            }
        }

        private void LinkedObject_OnContentChange(object sender, AssetContentChangeArgs e)
        {
            var args = e ?? new AssetContentChangeArgs();
            if (sender is ISerializor changed)
            {
                args.AddAssetID(changed.ID);
            }
            this.OnEmbeddedObjectModifed?.Invoke(this, args);
        }

        private void LinkedObject_OnEdit(object sender, EventArgs e)
        {
            this.OnPersistanceStateChange?.Invoke(this, e);
        }
    }
}
