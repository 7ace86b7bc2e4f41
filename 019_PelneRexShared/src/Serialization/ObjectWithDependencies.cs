/*
 * Serializable container pairing one loaded ISerializor with its dependency list. Both setters
 * ignore assignments of the same reference and otherwise raise change notifications, while
 * AddDependency keeps dependency IDs unique.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Shared.Serialization
{
    public class ObjectWithDependencies : SerializorBase
    {
        private ISerializor _loadedObject;
        private List<ISerializor> _dependencies;

        public ObjectWithDependencies()
        {
            // Starts empty so AddDependency works without the setter being called.
            _dependencies = new List<ISerializor>();
        }

        [SerializorProperty("lObj")]
        public ISerializor LoadedObject
        {
            get
            {
                return _loadedObject;
            }
            set
            {
                if (_loadedObject == value)
                { return; }
                _loadedObject = value;

                RaisePropertyChanged(nameof(LoadedObject));
            }
        }

        [SerializorProperty("dep")]
        public List<ISerializor> Dependencies
        {
            get
            {
                return _dependencies;
            }
            set
            {
                if (_dependencies == value)
                { return; }
                _dependencies = value;

                RaisePropertyChanged(nameof(Dependencies));
            }
        }

        /// <summary>
        /// Compares by ID, not by reference: an object whose ID is already present is ignored even
        /// when it is a different instance. With an empty list the lambda never runs, so the first
        /// object is always added.
        /// </summary>
        public void AddDependency(ISerializor obj)
        {
            if (!_dependencies.Where(dep => obj.ID == dep.ID).Any())
            {
                _dependencies.Add(obj);
            }
        }
    }
}
