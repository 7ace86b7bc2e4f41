/*
 * Forms the tree of blocks inside a process: each block owns an ordered Children collection, knows
 * its Parent and shares one Process with the blocks beneath it. Validation, save status, session
 * updates, shared-object and dependency gathering, trust summaries and database checks run on the
 * block and then recurse through Children in order. Edit status travels the other way, up to the
 * process. Attaching a child removes it from the process's initial block list, and detaching one
 * hands it back to that list. Saving nests each child's XML in a child element, and LoadXML reads
 * those back through InternalAddChild.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DatabaseTrust;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Base;

public abstract class BlockBase : CommonObjectBase, IBlock
    {
        private IProcess _process;
        private int _order;
        private bool _pauseBeforePlay;

        protected BlockBase()
        {
            // Every new block starts with a fresh random ID, which GetChildBlock and RemoveChild
            // use for matching.
            base.ID = System.Guid.NewGuid();
            Children = new PelneRex.Shared.Order.OrderedCollection<IBlock>();
            // Any add, remove or clear on Children re-runs validation through onChildrenChanged.
            Children.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(onChildrenChanged);
        }

        public abstract IBlockInstance GetInstance(IProcessInstance processInstance);

        public IBlock Parent { get; set; }

        public PelneRex.Shared.Order.OrderedCollection<IBlock> Children { get; }

        [ParentSerializorObject]
        public IProcess Process
        {
            get => _process;
            set
            {
                if (_process == value) {
                    return;
                }

                _process = value;
                // The hook runs before the change notification, so subclasses can react to the new
                // process before listeners see it.
                OnProcessChanged();
                RaisePropertyChanged(nameof(Process));
            }
        }

        protected virtual void OnProcessChanged() { }

        public int Order
        {
            get
            {
                return _order;
            }
            set
            {
                if (_order != value)
                {
                    _order = value;
                    RaisePropertyChanged(nameof(Order));
                }
            }
        }

        /// <summary>
        /// The getter always returns false and assignments are ignored.
        /// </summary>
        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        public virtual void AddChild(IBlock child)
        {
            // Refuses a child that is this block or already holds this block in its subtree, since
            // adding it would make the tree a cycle. Example: with A containing B, B.AddChild(A)
            // finds B under A and throws.
            if (child.GetChildBlock(ID) != null)
            {
                throw MiscellaneousUserException.ChildBlockExistsAlreadyInTheHierarchy(
                    child.Name
                    );
            }

            string message;
            // Gives the child a chance to veto joining this block's process; its message becomes
            // the exception text.
            if (!child.CanAddToProcess(Process, out message))
            {
                throw MiscellaneousUserException.WithMessage(
                    message
                    );
            }

            InternalAddChild(child);
        }

        /// <summary>
        /// Links the child without the cycle and process checks of AddChild, which LoadXML relies
        /// on when rebuilding a saved tree.
        /// </summary>
        private void InternalAddChild(IBlock child)
        {
            try
            {
                child.Process = Process;
                child.Parent = this;

                // A nested block must not also be listed as a top-level block of the process, so
                // it leaves the initial list once it has a parent; with no process the step is
                // skipped.
                if (Process != null && Process.IntialProcessBlocks.Contains(child))
                {
                    Process.IntialProcessBlocks.Remove(child);
                }

                // Adding raises CollectionChanged, so validation refreshes before edit status is
                // pushed up to the process.
                Children.Add(child);

                this.PropogateEditStatus();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public virtual bool CanAddToProcess(IProcess process, out string message)
        {
            // By default every block may join any process, including a null one, with an empty
            // message.
            message = "";
            return true;
        }

        public virtual void RemoveChild(IBlock child)
        {
            // Matches by ID rather than reference and removes only the first match; the removed
            // block goes back to the process as an initial block. Edit status is propagated even
            // when nothing matched.
            var children = Children.Where(blk => blk.ID == child.ID);
            if (children.Any())
            {
                IBlock c = children.First();
                Children.Remove(c);
                Process.AddInitialProcesBlock(c);
            }
            this.PropogateEditStatus();
        }

        public IBlock GetChildBlock(Guid id)
        {
            // Depth-first search that checks this block before its children, returning the first
            // block with the ID, or null when the subtree has none.
            if (ID == id) {
                return this;
            }

            foreach (var child in Children)
            {
                var block = child.GetChildBlock(id);
                if (block != null) {
                    return block;
                }
            }
            return null;
        }

        public List<T> GetBlocks<T>() where T : IBlock
        {
            return GetBlocks<T>(false);
        }

        /// <summary>
        /// Collects descendants only, never this block itself, in pre-order. Example: A with child
        /// B holding C, where B and C are T, returns [B, C].
        /// </summary>
        public virtual List<T> GetBlocks<T>(bool includeNestedBlocks) where T : IBlock
        {
            var blocks = new List<T>();

            foreach (var child in Children)
            {
                if (child is T)
                {
                    blocks.Add((T)child);
                }

                // All descendants are included; includeNestedBlocks is passed down so nested
                // blocks are reached at every depth.
                blocks.AddRange(child.GetBlocks<T>(includeNestedBlocks));
            }

            return blocks;
        }

        public virtual void onChildrenChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.ValidationStateChanged();
        }

        [SerializorProperty("pbp")]
        public bool PauseBeforePlay
        {
            get
            {
                return _pauseBeforePlay;
            }
            set
            {
                if (_pauseBeforePlay == value)
                {
                    return;
                }

                _pauseBeforePlay = value;
                RaisePropertyChanged(nameof(PauseBeforePlay));
            }
        }

        public bool HasUniqueNames(ref List<String> names, out string duplicateName)
        {
            // Comparison ignores case through ToUpper, and names accumulates every name visited in
            // pre-order across the whole tree. Example: names already holding Start and a block
            // named start gives false with duplicateName set to start.
            if (names.Cast<String>().Where(n => n.ToUpper() == Name.ToUpper()).Any())
            {
                duplicateName = Name;
                return false;
            }

            names.Add(Name);

            foreach (var child in Children)
            {
                if (!child.HasUniqueNames(ref names, out duplicateName))
                {
                    return false;
                }
            }

            duplicateName = "";

            return true;
        }

        /// <summary>
        /// Save status flows down to every descendant, unlike PropogateEditStatus, which flows up
        /// to the process.
        /// </summary>
        public override void PropogateSaveStatus()
        {
            base.PropogateSaveStatus();
            foreach (var blk in Children)
            {
                blk.PropogateSaveStatus();
            }
        }

        /// <summary>
        /// Same limits as for actions: an empty name gives only the no-name issue under the
        /// localized unnamed-block label, and 100 and 1000 characters are the largest lengths
        /// accepted.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = new List<String>();

                string name = Name;
                if (string.IsNullOrEmpty(Name))
                {
                    name = PelneRex.Shared.Globalization.Shared.UnnamedBlock;
                    issues.Add(ValidationIssue.NoNameProvidedForBlock(name));
                }
                else if (Name.Length > 100)
                {
                    issues.Add(ValidationIssue.NameMustBeAMaximumOf100Characters(name));
                }

                if (!string.IsNullOrEmpty(Description) &&
                    Description.Length > 1000)
                {
                    issues.Add(ValidationIssue.DescriptionMustBeAMaximumOf1000Characters(name));
                }

                return issues;
            }
        }

        protected override void RaisePropertyChanged(String propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            if (propertyName == "Name" ||
                 propertyName == "Description")
            {
                ValidationStateChanged();
            }
        }

        public override void PropogateEditStatus()
        {
            base.PropogateEditStatus();
            // Editing any block marks the whole process as edited; a block with no process stops
            // at its own status.
            if (Process != null) {
            Process.PropogateEditStatus();
            }
        }

        /// <summary>
        /// Appends this block's issues and then each descendant's, in pre-order, to the caller's
        /// list.
        /// </summary>
        public void CumulativeValidationIssues(ref List<String> issues)
        {
            issues.AddRange(ValidationIssues);
            foreach (var child in Children)
            {
                child.CumulativeValidationIssues(ref issues);
            }
        }

        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            base.UpdateFromSessionObjects(cloud);
            foreach (var block in Children)
            {
                block.UpdateFromSessionObjects(cloud);
            }
        }

        public override void GetDynamicDependantObjects(List<DynamicDependendObject> savedObjects, bool isTopObject, bool forceIsDynamic)
        {
            base.GetDynamicDependantObjects(savedObjects, isTopObject, forceIsDynamic);

            foreach (var block in Children)
            {
                // Children are never treated as the top object, whatever isTopObject was for this
                // block.
                block.GetDynamicDependantObjects(savedObjects, false, forceIsDynamic);
            }
        }

        public override void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<String, object> param, bool isTopObject)
        {
            base.GetSharedObjects(objects, param, isTopObject);

            foreach (var block in Children)
            {
                // Each child gets a fresh empty param dictionary, so entries in this block's param
                // do not reach it.
                block.GetSharedObjects(objects, new Dictionary<string, object>(), false);
            }
        }

        public override void UpdateDatabaseTrustSummary(DatabaseTrustIndexSummary summary, List<ISerializor> scannedObjects)
        {
            try
            {
                base.UpdateDatabaseTrustSummary(summary, scannedObjects);

                foreach (var block in Children)
                {
                    block.UpdateDatabaseTrustSummary(summary, scannedObjects);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        protected override XElement GetBaseXML(Dictionary<String, object> param, SharedSerializedObjectList SharedObjects, out bool canContinue)
        {
            canContinue = true;
            try
            {
                var xml = base.GetBaseXML(param, SharedObjects, out canContinue);

                // When the base serialization says to stop, the XML is returned without children.
                if (!canContinue)
                {
                    return xml;
                }

                foreach (var c in Children)
                {
                    // Each child is wrapped in its own child element with a fresh param dictionary
                    // and the _SharedObjects field; LoadXML reads the first element inside each
                    // wrapper.
                    xml.Add(new XElement("child", c.GetXML(new Dictionary<string, object>(), _SharedObjects), LoadOptions.None));
                }

                return xml;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public virtual ParameterList<IParameter> Parameters
        {
            get
            {
                // Gathers only the parameters reported by direct children, whose own Parameters
                // include their children in turn; a block without children yields an empty list
                // unless a subclass overrides this.
                var list = ParameterList<IParameter>.CreateDetached();

                foreach (var block in Children)
                {
                    list.AddRange(block.Parameters, true);
                }

                return list;
            }
        }

        public IBlock Clone(IProcess targetProcess)
        {
            try
            {
                // The clone is made by serializing this block with targetProcess as
                // parameter.
                var clone = (IBlock)CopySerializorObject(true, true, new Dictionary<string, object>(), new Dictionary<string, object>()
            {
                { "process", targetProcess },
            }, false);

                // The clone keeps no place in any tree: it has no parent and its serialized
                // children are dropped, so only the block itself is copied.
                clone.Parent = null;
                clone.Children.Clear();

                // The hook runs on this source block, not on the clone.
                CloneBlockOutputs();

                return clone;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        protected virtual void CloneBlockOutputs()
        {

        }

        /// <summary>
        /// Hook that runs once the process and ID registration are done but before any child is
        /// deserialized.
        /// </summary>
        protected virtual void LoadPriorToChildren(XElement xml, Dictionary<String, object> param, SharedSerializedObjectList sharedObjects)
        {

        }

        public override void LoadXML(XElement elemRoot, Dictionary<String, object> param, SharedSerializedObjectList sharedObjects)
        {
            try
            {
                base.LoadXML(elemRoot, param, sharedObjects);

                if (param.ContainsKey("process"))
                {
                    Process = (IProcess)param["process"];


                    // Add the block to the processes list of initial blocks.  
                    // This will be removed later when the processes loads the order specification and locates
                    // this block.
                    if (Process.IntialProcessBlock == null)
                    {
                        Process.AddInitialProcesBlock(this);
                    }
                }
                param[ID.ToString()] = this;

                LoadPriorToChildren(elemRoot, param, sharedObjects);

                // Clearing first makes a repeated load rebuild the children instead of appending
                // to them.
                Children.Clear();

                foreach (var child in elemRoot.Elements("child"))
                {
                    // Children are deserialized with the same param dictionary, and a child whose
                    // ID is already among Children is skipped.
                    IBlock blk = (IBlock)Deserialize(child.Elements().First(), param, _SharedObjects);
                    if (!Children.Any(c => c.ID == blk.ID))
                    {
                        InternalAddChild(blk);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the base issues followed by every descendant's, in pre-order.
        /// </summary>
        public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            var issues = base.RuntimeSessionIssues_Internal(sessionObjects);

            foreach (var c in Children)
            {
                issues.AddRange(c.RuntimeSessionIssues_Internal(sessionObjects));
            }

            return issues;
        }

        public override void ValidateDatabaseObjects(DatabaseTableCollection currentTables, List<MissingDatabaseObject> missingObjects, ISerializor parentSource)
        {
            base.ValidateDatabaseObjects(currentTables, missingObjects, parentSource);

            foreach (var child in Children)
            {
                // Each child is checked through the helper with this block as its parent source.
                ValidateDatabaseObjectsHelper.PropogateDatabaseObjectValidation(currentTables, missingObjects, this, parentSource, child);
            }
        }
    }
