namespace PelneRex.Resonance.Process.Base
{
    using System.Collections.Generic;
    using PelneRex.Shared.Order;
    using System.Linq;
    using PelneRex.Resonance.Designer;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.Specialized;
    using System.Xml.Linq;
    using PelneRex.Shared.Storage;
    using PelneRex.Shared.SessionStorage;
    using PelneRex.Resonance.Parameter;
    using PelneRex.Shared.DatabaseTrust;
    using PelneRex.Shared;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Validation;

    /// <summary>
    /// Base class of a process
    /// </summary>
    public abstract class ProcessBase : CommonObjectBase, IProcess
    {
        /// <summary>
        /// The actions.
        /// </summary>
        protected OrderedCollection<IAction> _Actions;

        /// <summary>
        /// Gets the instance based on the type
        /// </summary>
        /// <returns>The instance</returns>
        public abstract PelneRex.Resonance.Process.Base.ProcessInstance.IProcessInstance GetInstance();

        /// <summary>
        /// The user editable process parameters.
        /// </summary>
        protected ParameterList<IParameter> _UserParameters = new ParameterList<IParameter>();

        /// <summary>
        /// The initial constructor.
        /// </summary>
        protected ProcessBase()
        {
            // The casts to ObservableCollection assume OrderedCollection derives from it; the
            // handlers keep edit status, outputs and validation in step with every add, remove or
            // clear.
            this.IntialProcessBlocks = new OrderedCollection<IBlock>();
            this.IntialProcessBlocks
                .CollectionChanged += new NotifyCollectionChangedEventHandler(this._IntialProcessBlocks_CollectionChanged);
            // Only the collection created here is hooked; a collection assigned later through the
            // Actions setter raises no change events, so ActionCollectionChanged stops firing for
            // it.
            this._Actions = new OrderedCollection<IAction>();
            this._Actions
                .CollectionChanged += new NotifyCollectionChangedEventHandler(this._Actions_CollectionChanged);
        }

        /// <summary>
        /// Update validation errors on colleciton change
        /// </summary>
        /// <param name="sender">The sender of the change.</param>
        /// <param name="e">The collection change arguments.</param>
        private void _Actions_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Routed through a virtual method so derived processes can react to action changes
            // without subscribing again.
            this.ActionCollectionChanged();
        }

        /// <summary>
        /// Action collection changed.
        /// </summary>
        protected virtual void ActionCollectionChanged()
        {
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Update validation errors on colleciton change
        /// </summary>
        /// <param name="sender">The sender of the change.</param>
        /// <param name="e">The collection change arguments.</param>
        private void _IntialProcessBlocks_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            // Outputs are refreshed before validation so validation sees the new outputs.
            this.ProcessOutputsChanged();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Called when process outputs changed.
        /// </summary>
        public virtual void ProcessOutputsChanged()
        {
        }

        /// <summary>
        /// A name for the type of this object.
        /// </summary>
        public override string TypeName => "Audience";

        /// <summary>
        /// The initial process blocks
        /// </summary>
        public OrderedCollection<IBlock> IntialProcessBlocks { get; }

        /// <summary>
        /// Gets or sets the entry point of the process.
        /// </summary>
        public IBlock IntialProcessBlock
        {
            get
            {
                // An empty collection yields null rather than throwing; callers such as
                // GetChildBlock do not guard against this.
                if (this.IntialProcessBlocks.Count == 0)
                {
                    return null;
                }
                else
                {
                    // The first entry is the entry point; any further entries are orphans that
                    // ValidationIssues reports.
                    return this.IntialProcessBlocks.First();
                }
            }
        }

        /// <summary>
        /// Adds a block as an entry point, or moves it to the end if a block with the same ID is
        /// already present.
        /// </summary>
        public void AddInitialProcesBlock(IBlock block)
        {
            // The block decides whether it may join this process; a refusal becomes a user-facing
            // exception and nothing is changed.
            if (!block.CanAddToProcess(this, out var error))
            {
                throw MiscellaneousUserException.WithMessage(error);
            }
            // Removing any block with the same ID first keeps IDs unique in the collection, so
            // re-adding never duplicates.
            this.RemoveInitialProcesBlock(block);
            // The owner is set before Add so change handlers and validation see the block already
            // attached.
            block.Process = this;
            this.IntialProcessBlocks.Add(block);
            // Runs after the change handler's validation call too, so validation is raised twice
            // on each add.
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Removes an initial process block
        /// </summary>
        /// <param name="block">The process block.</param>
        public void RemoveInitialProcesBlock(IBlock block)
        {
            // The query is lazy; it reads the collection being modified, which is why the matches
            // are copied below first.
            IEnumerable<IBlock> blocks = this.IntialProcessBlocks.Cast<IBlock>().Where(blk => blk.ID == block.ID);

            if (blocks.Any())
            {
                // Removing while enumerating the live query would change the collection
                // mid-enumeration and throw, so the matches are buffered.
                List<IBlock> blocksToRemove = new List<IBlock>();
                foreach (IBlock processBlock in blocks)
                {
                    blocksToRemove.Add(processBlock);
                }
                foreach (IBlock processBlock in blocksToRemove)
                {
                    this.IntialProcessBlocks.Remove(processBlock);
                }
            }

            // Raised even when nothing matched, so callers always get a validation refresh.
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Gets a list of the blocks inside this instance, filtered to a specific type.
        /// </summary>
        public List<T> GetBlocks<T>() where T : IBlock
        {
            // Without nested blocks, the search follows only what each block's own GetBlocks
            // returns.
            return this.GetBlocks<T>(false);
        }

        /// <summary>
        /// Gets a list of the blocks inside this instance, filtered to a specific type.
        /// </summary>
        public List<T> GetBlocks<T>(bool includeNestedBlocks) where T : IBlock
        {
            // Despite the name, duplicates are not filtered out; a block reached twice is added
            // twice.
            List<T> uniqueBlocks = new List<T>();
            foreach (IBlock block in this.IntialProcessBlocks)
            {
                // Each entry block is tested itself, then its descendants are appended, so results
                // are in parent-before-child order.
                if (block is T)
                {
                    uniqueBlocks.Add((T)block);
                }
                uniqueBlocks.AddRange(block.GetBlocks<T>(includeNestedBlocks));
            }
            return uniqueBlocks;
        }

        /// <summary>
        /// Gets or sets the list of actions in this process
        /// </summary>
        public virtual OrderedCollection<IAction> Actions
        {
            get
            {
                return this._Actions;
            }
            set
            {
                // Reference comparison only; assigning an equal but different collection still
                // raises the change.
                if (this._Actions != value)
                {
                    this._Actions = value;
                    this.RaisePropertyChanged("Actions");
                }
            }
        }

        /// <summary>
        /// Gets or sets the diagram information
        /// </summary>
        [SerializorProperty("dg")]
        public DesignerDiagram Diagram { get; set; }

        /// <summary>
        /// Validates if the Diagram is in Synch with the blocks 
        /// </summary>
        /// <returns>True -- Diagram is in synch with the list of blocks.
        /// False -- Diagram is not in synch with the list of blocks</returns>
        public bool IsDiagramInSynch
        {
            get
            {
                // With no diagram there is nothing to compare, so the process counts as in synch.
                if (this.Diagram != null && this.IntialProcessBlocks != null)
                {
                    foreach (IBlock block in this.IntialProcessBlocks)
                    {
                        // An entry block must never be the sink of a connection; an incoming link
                        // means it is drawn as someone's child.
                        if (this.Diagram.Connections.Any(c => c.SinkID == block.ID))
                        {
                            return false;
                        }
                        if (!this.IsBlockDiagramInSynch(block))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// This recursive function will check if blocks and child blocks are in synch with the diagram
        /// </summary>
        /// <param name="block">Block</param>
        /// <returns>True -- All Child Blocks are in Synch with the diagram
        /// False -- Any of the child block is not in Synch with the diagram</returns>
        private bool IsBlockDiagramInSynch(IBlock block)
        {
            try
            {
                // Every block needs a matching diagram element; a block with no element is out of
                // synch.
                if (!this.Diagram.Elements.Where(elem => elem.ObjectID == block.ID).Any())
                {
                    return false;
                }
                // Materialised once so the two checks below reuse the same outgoing links.
                var blocklinks =
                    this.Diagram.Connections.Where(elem => elem.SourceID == block.ID).ToList();
                if (block.Children != null)
                {
                    // Each child must be reached by an outgoing link of its parent, and must
                    // itself be in synch.
                    foreach (IBlock childBlock in block.Children)
                    {
                        if (!blocklinks.Any(l => l.SinkID == childBlock.ID))
                        {
                            return false;
                        }
                        if (!this.IsBlockDiagramInSynch(childBlock))
                        {
                            return false;
                        }
                    }
                    // The reverse check: every outgoing link must lead to an actual child, so
                    // stray links also break synch.
                    foreach (var link in blocklinks)
                    {
                        if (!block.Children.Where(b => b.ID == link.SinkID).Any())
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Logged for diagnostics, then rethrown unchanged so callers still see the
                // failure.
                throw;
            }
        }

        /// <summary>
        /// Resynchs the diagram when some blocks or connection points has been removed.
        /// </summary>
        public void ReSynchWithDiagram()
        {
            try
            {
                if (this.Diagram != null && this.IntialProcessBlocks != null)
                {
                    // Only direct entry blocks and what their GetBlocks(false) returns are
                    // examined.
                    List<IBlock> allBlocks = this.GetBlocks<IBlock>();
                    // Reversed so descendants come before their ancestors and are detached before
                    // a parent is processed.
                    allBlocks.Reverse();
                    foreach (IBlock block in allBlocks)
                    {
                        // A block with no diagram element has been deleted in the designer and is
                        // removed from the model.
                        if (!this.Diagram.Elements.Where(elem => elem.ObjectID == block.ID).Any())
                        {
                            // ToList copies the children so RemoveChild does not change the list
                            // being enumerated.
                            foreach (IBlock childBlock in block.Children.ToList())
                            {
                                block.RemoveChild(childBlock);
                            }
                            if (block.Parent != null)
                            {
                                block.Parent.RemoveChild(block);
                            }
                            // Also dropped from the entry list in case it was an entry block;
                            // removal of an unknown ID is harmless.
                            this.RemoveInitialProcesBlock(block);
                        }
                    }
                    // Connections are pruned only after all block removals, so links to removed
                    // blocks are gone too.
                    foreach (IBlock block in this.IntialProcessBlocks)
                    {
                        this.ResyncDiagramConnections(block);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Removes diagram connections from this block that no longer lead to one of its children,
        /// then recurses.
        /// </summary>
        private void ResyncDiagramConnections(IBlock block)
        {
            try
            {
                // ToList lets connections be removed from the diagram during the loop.
                foreach (var connection in this.Diagram.Connections.Where(connection => connection.SourceID == block.ID).ToList())
                {
                    // Children is used here before the null check below, so a block without
                    // children must still expose an empty collection.
                    if (!block.Children.Where(childBlock => childBlock.ID == connection.SinkID).Any())
                    {
                        this.Diagram.Connections.Remove(connection);
                    }
                }
                if (block.Children != null)
                {
                    foreach (IBlock childBlock in block.Children)
                    {
                        this.ResyncDiagramConnections(childBlock);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds an action to the action collection specifying a specific order to the collection
        /// </summary>
        /// <param name="action">IAction</param>
        public void AddAction(IAction action)
        {
            action.Process = this;
            this._Actions.Add(action);
        }

        /// <summary>
        /// Inserts an action to the specified position of the actions collection of a profile.
        /// </summary>
        /// <param name="action">IAction</param>
        /// <param name="order">Order Number</param>
        public void InsertAction(IAction action, int order)
        {
            action.Process = this;
            // The order is 1-based; for example order 1 inserts at index 0. Order 0 or beyond
            // Count+1 throws.
            this._Actions.Insert(order - 1, action);
        }

        /// <summary>
        /// Gets a particular action instance searched using the Guid
        /// </summary>
        /// <param name="iD">The ID of the action to fetch.</param>
        /// <returns></returns>
        public IAction GetAction(Guid iD)
        {
            // The first match wins if IDs repeat; no match returns null.
            IEnumerable<IAction> actions = this.Actions.Cast<IAction>().Where(a => a.ID == iD);
            if (!actions.Any())
            {
                return null;
            }
            else
            {
                return actions.First();
            }
        }

        /// <summary>
        /// Gets the child block.
        /// </summary>
        /// <param name="id">Id.</param>
        /// <returns>I block.</returns>
        public IBlock GetChildBlock(Guid id)
        {
            // Throws if there is no entry block, since IntialProcessBlock is then null.
            return this.IntialProcessBlock.GetChildBlock(id);
        }

        /// <summary>
        /// Gets the child block.
        /// </summary>
        /// <param name="id">Id.</param>
        /// <returns>I block.</returns>
        public IBlock GetChildBlockIncludingOrphans(Guid id)
        {
            try
            {
                if (this.IntialProcessBlocks != null)
                {
                    // Unlike GetChildBlock, this searches every entry block, including orphans,
                    // and returns the first hit.
                    foreach (IBlock block in this.IntialProcessBlocks)
                    {
                        IBlock result = block.GetChildBlock(id);
                        if (result != null)
                        {
                            return result;
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the validation issues in this persistant object.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // it's important to the caller application that the errors go into this diagnostic, because they're using them to provide a list of potential issues for the user to resolve.
                var result = new List<string>();

                // identify the name
                var name = this.Name;
                // An unnamed process still gets a display name so later messages can refer to it.
                if (string.IsNullOrEmpty(this.Name))
                {
                    result.Add(ValidationIssue.NameHasNotBeenConfigured(this.ProcessTemplateType));
                    name = PelneRex.Shared.Globalization.Shared.Unnamed + ' ' + this.ProcessType;
                }
                else if (this.Name.Length > 100)
                {
                    // The limit is 100 characters; a 101-character name gives this issue.
                    result.Add(ValidationIssue.NameMustBeMaximumOf100Characters(name, this.ProcessTemplateType));
                }
                if (!string.IsNullOrEmpty(this.Description))
                {
                    // The limit is 1000 characters; empty or null descriptions are never checked.
                    if (this.Description.Length > 1000)
                    {
                        result.Add(ValidationIssue.DescriptionMustBeMaximumOf1000Characters(name, this.ProcessTemplateType));
                    }
                }

                // sanity check
                if (this.IntialProcessBlocks.Count > 1)
                    result.Add(ValidationIssue.OrphanedBlocksStillExist(name));
                // Derived processes may allow no blocks by overriding AllowedNoBlocks.
                if (!this.AllowedNoBlocks && this.IntialProcessBlock == null)
                    result.Add(ValidationIssue.NoStartingBlockHasBeenConfiguredFor(name, this.ProcessTemplateType));
                if (this.IntialProcessBlock != null)
                {
                    List<string> processedNames = new List<string>();
                    // Name uniqueness is checked only from the entry point, not across orphan
                    // blocks.
                    if (!this.IntialProcessBlock.HasUniqueNames(ref processedNames, out var duplicateNames))
                        result.Add(ValidationIssue.DuplicateBlockNamesFoundInThe(name, this.ProcessTemplateType, duplicateNames));
                }

                // validate blocks
                foreach (IBlock block in this.IntialProcessBlocks)
                {
                    // Blocks append to the shared list themselves rather than return their own.
                    block.CumulativeValidationIssues(ref result);
                }

                // validate actions
                foreach (IAction action in this.Actions)
                {
                    result.AddRange(action.ValidationIssues);
                }

                // validate all user parameters
                result.AddRange(this._UserParameters.ValidationIssues);

                // return the result.
                return result;
            }
        }

        /// <summary>
        /// User editable parameter list
        /// </summary>
        public virtual ParameterList<IParameter> UserParameters
        {
            get
            {
                return this._UserParameters;
            }
        }

        /// <summary>
        /// A flag to determine whether this process allowsno blocks to be used.
        /// </summary>
        protected virtual bool AllowedNoBlocks
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The list of system defined parameters visible to this process.
        /// </summary>
        public PelneRex.Resonance.Interactions.MetaItems SystemParameters
        {
            get { return PelneRex.Resonance.Interactions.InteractionHelper.SystemParameters; }
        }

        /// <summary>
        /// Gets a list of all parameters that were added by the rules embedded inside the blocks in this process.
        /// </summary>
        public ParameterList<IParameter> EmbeddedRuleParameters
        {
            get
            {
                if (this.IntialProcessBlock != null)
                {
                    return this.IntialProcessBlock.Parameters;
                }
                return ParameterList<IParameter>.CreateDetached();
            }
        }

        /// <summary>
        /// Gets all parameters visible and editable from the base of this process, including parameters from sub-processes.
        /// </summary>
        public ParameterList<IParameter> BlockParameters
        {
            get
            {
                if (this.IntialProcessBlock == null)
                    return ParameterList<IParameter>.CreateDetached();
                else
                    return this.IntialProcessBlock.Parameters;
            }
        }

        /// <summary>
        /// Gets a parameter by its name.
        /// </summary>
        /// <param name="name">The parameter name.</param>
        /// <returns>The parameter if it exists, otherwise null.</returns>
        public IParameter GetParameter(string name)
        {
            // Lookup order sets precedence: user parameters shadow system ones, which shadow
            // embedded rule parameters.
            if (this.UserParameters.Exists(name))
                return this.UserParameters.Item(name);
            if (this.SystemParameters.Exists(name))
                return this.SystemParameters.Item(name);
            if (this.EmbeddedRuleParameters.Exists(name))
                return this.EmbeddedRuleParameters.Item(name);
            return null;
        }

        /// <summary>
        /// Determine whether a given fully qualified parameter name is valid/exists.
        /// </summary>
        /// <param name="name">The fully qualified name of the parameter.</param>
        /// <returns>True if it exists, false otherwise.</returns>
        public bool ParameterExists(string name)
        {
            // Retrieve the parameter. 
            IParameter parameter = this.GetParameter(name);

            // If it doesn't exist return false. 
            if (parameter == null)
            {
                return false;
            }

            // Return true. 
            return true;
        }

        /// <summary>
        /// Adds a new parameter to this process.
        /// </summary>
        /// <param name="parameter">The parameter definition to add.</param>
        public void AddParameter(PelneRex.Resonance.Interactions.IMetaItem parameter)
        {
            // The name is checked against all three sources, so a user parameter may not shadow a
            // system or rule parameter.
            if (this.ParameterExists(parameter.Name))
            {
                throw MiscellaneousUserException.ParameterCalledAlreadyExists(parameter.Name);
            }

            // The cast throws if the item does not implement IParameter.
            this._UserParameters.Add(parameter);
        }

        /// <summary>
        /// Remove a parameter.
        /// </summary>
        /// <param name="parameter">The parameter definition to remove.</param>
        public void RemoveParameter(PelneRex.Resonance.Interactions.IMetaItem parameter)
        {
            this._UserParameters.Remove(parameter);
        }

        /// <summary>
        /// Update the save status of all amendables.
        /// </summary>
        public override void PropogateSaveStatus()
        {
            // The base status is updated first, then blocks and actions follow it.
            base.PropogateSaveStatus();
            foreach (IBlock block in this.IntialProcessBlocks)
                block.PropogateSaveStatus();
            foreach (IAction action in this.Actions)
                action.PropogateSaveStatus();
        }

        /// <summary>
        /// Validation may or may not be impacted by changing one of these properties.
        /// </summary>
        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // Only these names affect validation; other property changes skip the refresh.
            if (propertyName == "IntialProcessBlock"
                || propertyName == "Description"
                || propertyName == "Name")
            {
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the file type approvers for this process.
        /// </summary>
        public FileTypeApprovers Approvers { get; set; }

        /// <summary>
        /// Updates this instance from session objects.
        /// </summary>
        /// <param name="cloud">Cloud.</param>
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            // Approvers are replaced only when the session holds a collection; otherwise the
            // current value stays.
            base.UpdateFromSessionObjects(cloud);

            // copy the approvers from the session objects
            if (cloud.ContainsSerializationCollection(typeof(FileTypeApprovers)))
                this.Approvers = (FileTypeApprovers)cloud.GetSerializationCollection(typeof(FileTypeApprovers));

            foreach (IBlock block in this.IntialProcessBlocks)
                block.UpdateFromSessionObjects(cloud);

            foreach (IAction action in this.Actions)
                action.UpdateFromSessionObjects(cloud);
        }

        /// <summary>
        /// List of all objects this object is dependant on.
        /// </summary>
        public override void GetDynamicDependantObjects(List<DynamicDependendObject> savedObjects, bool isTopObject, bool forceIsDynamic)
        {
            base.GetDynamicDependantObjects(savedObjects, isTopObject, forceIsDynamic);

            // The diagram is added as a non-top object, with the caller's forceIsDynamic passed
            // on.
            SerializationHelper.AddDynamicObject(savedObjects, this.Diagram, false, false, false, forceIsDynamic);

            foreach (IBlock block in this.IntialProcessBlocks)
                block.GetDynamicDependantObjects(savedObjects, false, forceIsDynamic);

            foreach (IAction action in this.Actions)
                action.GetDynamicDependantObjects(savedObjects, false, forceIsDynamic);
        }

        /// <summary>
        /// Gets the shared objects for this instance.
        /// </summary>
        /// <param name="objects">Object listing.</param>
        /// <param name="param">Parameter dictionary.</param>
        /// <param name="isTopObject">Whether this is a top level object.</param>
        public override void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<string, object> param, bool isTopObject)
        {
            base.GetSharedObjects(objects, param, isTopObject);
            if (this.Diagram != null)
            {
                // Each child gets a fresh dictionary so the caller's parameters do not leak into
                // it.
                this.Diagram.GetSharedObjects(objects, new Dictionary<string, object>(), false);
            }
            foreach (IBlock block in this.IntialProcessBlocks)
            {
                block.GetSharedObjects(objects, new Dictionary<string, object>(), false);
            }
            foreach (IAction action in this.Actions)
            {
                action.GetSharedObjects(objects, new Dictionary<string, object>(), false);
            }
            if (this._UserParameters.Any())
            {
                this._UserParameters.GetSharedObjects(objects, new Dictionary<string, object>(), false);
            }
        }

        /// <summary>
        /// Gets an index summary for the first page of database trust checking.
        /// </summary>
        public override void UpdateDatabaseTrustSummary(DatabaseTrustIndexSummary summary, List<ISerializor> scannedObjects)
        {
            try
            {
                base.UpdateDatabaseTrustSummary(summary, scannedObjects);
                foreach (IBlock block in this.IntialProcessBlocks)
                {
                    block.UpdateDatabaseTrustSummary(summary, scannedObjects);
                }
                foreach (IAction action in this._Actions)
                {
                    action.UpdateDatabaseTrustSummary(summary, scannedObjects);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the XML for this instance
        /// </summary>
        /// <param name="param">The parameters.</param>
        /// <param name="sharedObjects">The shared objects.</param>
        /// <returns>The XML.</returns>
        protected override XElement GetBaseXML(Dictionary<string, object> param, SharedSerializedObjectList sharedObjects, out bool canContinue)
        {
            // Set early so the out value is assigned even on the paths below.
            canContinue = true;

            try
            {
                // get the XML for the base class
                XElement elem = base.GetBaseXML(param, sharedObjects, out canContinue);
                // If the base stops serialisation, its partial element is returned as is.
                if (!canContinue)
                {
                    return elem;
                }

                // add version control ID
                if (param.ContainsKey("SerializeVCID"))
                {
                    if (this.VersionControlID.HasValue)
                    {
                        elem.SetAttributeValue("vcid", this.VersionControlID.ToString());
                    }
                }

                // add initial blocks
                foreach (IBlock block in this.IntialProcessBlocks)
                {
                    // Each block is wrapped in its own iniBlock element; LoadXML reads back only
                    // the first child element of each.
                    elem.Add(new XElement("iniBlock", block.GetXML(new Dictionary<string, object>(), this._SharedObjects), LoadOptions.None));
                }

                // add actions
                foreach (IAction action in this._Actions)
                {
                    elem.Add(new XElement("actn", action.GetXML(new Dictionary<string, object>(), this._SharedObjects), LoadOptions.None));
                }

                // add user parameters
                if (this._UserParameters.Any())
                {
                    // The uPs element is left out when there are no user parameters, and LoadXML
                    // then keeps the current list.
                    elem.Add(new XElement("uPs", this._UserParameters.GetXML(new Dictionary<string, object>(), this._SharedObjects), LoadOptions.None));
                }

                return elem;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Loads the XML for this instance
        /// </summary>
        /// <param name="elemRoot">The XML element.</param>
        /// <param name="param">The parameters.</param>
        /// <param name="sharedObjects">The shared objects.</param>
        public override void LoadXML(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList sharedObjects)
        {
            try
            {
                base.LoadXML(elemRoot, param, sharedObjects);

                // Children get a fresh dictionary holding only this process, not the caller's
                // parameters.
                param = new Dictionary<string, object>();
                param["process"] = this;

                // load version control id
                if (elemRoot.Attribute("vcid") != null)
                {
                    // The Guid constructor throws on a malformed value, which is logged and
                    // rethrown below.
                    this.VersionControlID = new Guid(elemRoot.Attribute("vcid").Value);
                }

                // load initial blocks
                this.IntialProcessBlocks.Clear();
                foreach (XElement elem in elemRoot.Elements("iniBlock"))
                {
                    // Going through AddInitialProcesBlock applies CanAddToProcess and sets
                    // ownership; a refused block aborts the load.
                    this.AddInitialProcesBlock((IBlock)this.Deserialize(elem.Elements().First(), param, this._SharedObjects));
                }

                // load actions
                this._Actions.Clear();
                foreach (XElement elem in elemRoot.Elements("actn"))
                {
                    this.AddAction((IAction)this.Deserialize(elem.Elements().First(), param, this._SharedObjects));
                }

                // load user parameters
                if (elemRoot.Element("uPs") != null)
                {
                    // The loaded list replaces the field wholesale rather than merging into it.
                    this._UserParameters = (ParameterList<IParameter>)this.Deserialize(elemRoot.Element("uPs").Elements().First(), new Dictionary<string, object>(), this._SharedObjects);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Obtains a list of the objects that this database object depends on for operating correctly at runtime.
        /// </summary>
        public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            var result = base.RuntimeSessionIssues_Internal(sessionObjects);

            // check blocks
            foreach (IBlock block in this.IntialProcessBlocks)
            {
                // The cast assumes every block implements IValidateDatabaseObjects; one that does
                // not throws.
                result.AddRange(block.RuntimeSessionIssues_Internal(sessionObjects));
            }

            // check actions
            foreach (IAction action in this.Actions)
            {
                result.AddRange(action.RuntimeSessionIssues_Internal(sessionObjects));
            }

            // return results
            return result;
        }

        /// <summary>
        /// Validates what database objects are required by this application object.
        /// </summary>
        /// <param name="currentTables">The current registered database table collection.</param>
        /// <param name="missingObjects">The list of missing objects to be included in.</param>
        /// <param name="parentSource">The serializable object source object higher up in the heirachy which will be displayed.</param>
        public override void ValidateDatabaseObjects(DatabaseTableCollection currentTables, List<MissingDatabaseObject> missingObjects, ISerializor parentSource)
        {
            base.ValidateDatabaseObjects(currentTables, missingObjects, parentSource);

            // check blocks
            foreach (IBlock block in this.IntialProcessBlocks)
            {
                // The process is passed as the source so missing objects are reported against it.
                ValidateDatabaseObjectsHelper.PropogateDatabaseObjectValidation(currentTables, missingObjects, this, null, block);
            }

            // check actions
            foreach (IAction action in this.Actions)
            {
                ValidateDatabaseObjectsHelper.PropogateDatabaseObjectValidation(currentTables, missingObjects, this, null, action);
            }
        }

        /// <summary>
        /// The process type this is.
        /// </summary>
        public abstract string ProcessType { get; }

        /// <summary>
        /// The process template type this is.
        /// </summary>
        protected abstract string ProcessTemplateType { get; }
    }
}
