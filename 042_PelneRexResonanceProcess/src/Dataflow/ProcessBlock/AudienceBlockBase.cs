using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
	/// <summary>
	/// Base class for business logic blocks.
	/// </summary>
	public abstract class AudienceBlockBase 
        : BlockBase, IAudienceBlock
	{
        protected BlockOutputList _BlockOutputs;
        private IBlockOutput _blockInput;

        /// <summary>
        /// Whether or not the block can create more than one output.
        /// </summary>
        public abstract bool SupportsMultipleOutputCreation();

        /// <summary>
        /// Adds the summaries of the block's outputs to the given list.
        /// </summary>
        /// <param name="outputSummaries">Output summaries.</param>
        public abstract void BuildOutputSummary(List<DataflowOutputSummary> outputSummaries);
        
        /// <summary>
        /// Whether or not the block will always apply the output filter.  If this is true, then even when there are no
        /// block-level exclusions there will still be output splits applied.
        /// </summary>
        public virtual bool AlwaysApplyOutputFilter
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        protected AudienceBlockBase()
			: base()
		{
			// The output lists must exist before the abstract SupportsMultipleOutputCreation check
			// below, because a derived override may read them and the Name setter touches
			// _BlockOutputs.
			_BlockOutputs = new BlockOutputList(this);
            ExclusionList = new BlockOutputList(this);
            ExcludeAllPreviousOutputs = true;

            // Single-output blocks get their one output here, named after the block; multi-output
            // blocks start empty and add outputs themselves. SupportsMultipleOutputCreation is a
            // virtual call from a constructor, so a derived override runs before the derived
            // constructor body has set any fields.
            if (!this.SupportsMultipleOutputCreation())
            {
                _BlockOutputs.Add(new BlockOutput(this.Name, this));
            }
            // The handler is attached after the initial output is added, so creating the default
            // output raises no validation or process-output notifications.
            BlockOutputs.CollectionChanged += BlockOutputs_CollectionChanged;
        }

		/// <summary>
		/// Constructor
		/// </summary>
        /// <param name="blockName">Block name.</param>
		protected AudienceBlockBase(string blockName)
			: base()
		{
			_BlockOutputs = new BlockOutputList(this);
            ExclusionList = new BlockOutputList(this);
            ExcludeAllPreviousOutputs = true;
			// Name is set after the default-output check here, so a single output created in this
			// constructor starts with the base name and is then renamed by the Name setter to
			// blockName.
			this.Name = blockName;
            
            if (!this.SupportsMultipleOutputCreation())
            {
                _BlockOutputs.Add(new BlockOutput(this.Name, this));
            }
            BlockOutputs.CollectionChanged += BlockOutputs_CollectionChanged;
		}

        /// <summary>
        /// Gets or sets a string that will be used to name the generated SQL.
        /// </summary>
        public override string Name
        {
            set
            {
                var sanitizedValue = value;
                if (sanitizedValue != null)
                {
                    // Control characters are dropped one by one, so "A\tB" becomes "AB"; a null
                    // name stays null.
                    sanitizedValue = String.Concat(sanitizedValue.Select(c => Char.IsControl(c) ? String.Empty : c.ToString()));
                }

                // If a block can only support a single output creation, rename the input sample to match the block 
                // name since the samples will be designated generically as "Input" and "Output" until after a save.
                if (this.BlockOutputs != null && this.BlockOutputs.Count > 0 && !this.SupportsMultipleOutputCreation())
                {
                    _BlockOutputs.First().SampleName = sanitizedValue;
                }

                base.Name = sanitizedValue;
            }
            get
            {
                return base.Name;
            }
        }

        public IAudience Audience
        {
            get 
            {
                return this.Process as IAudience;
            }
        }
        
        protected override void OnProcessChanged()
        {
            base.OnProcessChanged();

            OnDataflowDefinitionChange();
        }

        /// <summary>
        /// Recurses through the whole subtree so every descendant reacts to a change in the
        /// dataflow definition; children are assumed to implement IAudienceBlock, and any that do
        /// not cause an InvalidCastException.
        /// </summary>
        public virtual void OnDataflowDefinitionChange()
        {
            if (Children != null)
            {
                foreach (var child in Children)
                {
                    ((IAudienceBlock)child).OnDataflowDefinitionChange();
                }
            }
        }

        void BlockOutputs_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove or reset of outputs can change validity and the audience's list of
            // process outputs, so both are refreshed before the children are rewired.
            this.ValidationStateChanged();

            if (Audience != null)
            {
                Audience.ProcessOutputsChanged();
            }
            
            // A child whose input was a removed output is pointed at this block's first remaining
            // output, or null when none remain.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (IBlockOutput io in e.OldItems)
                {
                    foreach (IAudienceBlock o in Children)
                    {
                        if (o.BlockInput == io)
                        {
                            o.BlockInput = BlockOutputs.FirstOrDefault();
                        }
                    }
                }
            } 

            // Children are told their input changed even when no child was rewired, because
            // renamed or reordered outputs can make their validation messages stale.
            RaiseChildrenInputChangeEvent();
        }

        /// <summary>
        /// Designed to notify child blocks to update the validation UI
        /// to ensure stale validation error messages are removed if your block
        /// names have changed.
        /// </summary>
        public void InputChangeEvent()
        {
            RaisePropertyChanged("BlockInput");
        }

        protected void RaiseChildrenInputChangeEvent()
        {
            if (Children != null)
            {
                foreach (var child in Children)
                {
                    ((IAudienceBlock)child).InputChangeEvent();
                }
            }
        }

        /// <summary>
        /// Gets or sets the input for this block.
        /// </summary>
        public IBlockOutput BlockInput
        {
            get
            {
                // Input resolution depends on how many outputs the parent has: none gives null,
                // one gives that output regardless of any stored choice, and several give the
                // stored choice or else the first. A block without a parent always has a null
                // input.
                if (Parent != null)
                {
                    if (((IAudienceBlock)Parent).BlockOutputs.Count == 0)
                    {
                        return null;
                    }

                    if (((IAudienceBlock)Parent).BlockOutputs.Count == 1)
                    {
                        return ((IAudienceBlock)Parent).BlockOutputs.First();
                    }

                    if (_blockInput != null)
                    {
                        return _blockInput;
                    }
                    else
                    {
                        return ((IAudienceBlock)Parent).BlockOutputs.First();
                    }
                }
                return null;
            }
            set
            {
                // The stored value is kept even when the parent has only one output, in which case
                // the getter ignores it; it is also what GetBaseXML saves.
                _blockInput = value;
                RaisePropertyChanged("BlockInput");
            }
        }

        /// <summary>
        /// Adds a child process.
        /// </summary>
        /// <param name="child"></param>
        public override void AddChild(IBlock child)
        {
            base.AddChild(child);

            try
            {
                // Only parents with multiple outputs preselect the first output for a new child; a
                // single-output parent needs no explicit input because BlockInput resolves to its
                // sole output.
                if (child is IAudienceBlock && this.SupportsMultipleOutputCreation() && BlockOutputs != null && BlockOutputs.Any())
                {
                    ((IAudienceBlock)child).BlockInput = this.BlockOutputs.First();
                }
            }
            catch (Exception ex)
            {
                // A failure while setting the input is logged but not rethrown, so the child stays
                // attached even if input assignment fails.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Determines whether or not outputs can be ordered and sampled.
        /// </summary>
        public virtual bool IsSamplingEnabled
        {
            get
            {
                return false;
            }
        }

        /// <summary>  
        /// Gets a value that indicates whether or not Max Volume Cap is supported on this block type.  Additionally,
        /// even when the Max Volume Cap field is supported, the Max Volume Cap is only relevant if the block contains
        /// multiple outputs.
        /// </summary>
        public virtual bool IsMaxVolumeCapSupported
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// A list of outputs that will be excluded from this block.
        /// </summary>
        public BlockOutputList ExclusionList {get;set;}

        /// <summary>
        /// Gets or sets the first sample.
        /// </summary>
        /// <value>The first campaign sample.</value>
        public IBlockOutput FirstCampaignSample 
        {
            get 
            {
                // Throws InvalidOperationException when the block has no outputs.
                return BlockOutputs.First();
            }
            set
            {
                // Replaces every output with the one given; Clear and Add each raise
                // CollectionChanged, so children are rewired and notified twice.
                BlockOutputs.Clear();
                BlockOutputs.Add(value);
                RaisePropertyChanged("FirstCampaignSample");
            }
        }

        /// <summary>
        /// Returns a list of all outputs of the block
        /// </summary>
        public virtual BlockOutputList BlockOutputs
        {
            get
            {
                return _BlockOutputs;
            }
            set
            {
                _BlockOutputs = value;
            }
        }

        protected bool _ExcludeAllPreviousOutputs;
        /// <summary>
        /// Gets whether or not all output samples should be excluded
        /// </summary>
        [SerializorProperty("ea")]
        public bool ExcludeAllPreviousOutputs
        {
            get
            {
                return _ExcludeAllPreviousOutputs;
            }
            set
            {
                if (_ExcludeAllPreviousOutputs != value)
                {
                    _ExcludeAllPreviousOutputs = value;
                    RaisePropertyChanged("ExcludeAllPreviousOutputs");
                }
            }
        }
        
        /// <summary>
        /// Creates a hierarchal relationship between output definiitions.  (Used for displaying the 
        /// dataflow diagram
        /// </summary>
        /// <param name="topNode">Top node.</param>
        /// <param name="parentNode">Parent node.</param>
        public void BuildOutputHierarchy(IBlockOutput topNode, IBlockOutput parentNode)
        {
            try
            {
                // Outputs are attached only under the parent output this block actually reads
                // from, so a block with one input appears once in the diagram rather than under
                // every parent output. A block with no input attaches under any parent node.
                // parentNode must not be null.
                if (BlockInput == null || (BlockInput.SampleName == parentNode.SampleName))
                {
                    foreach (var csd in BlockOutputs)
                    {
                        csd.Parent = parentNode;
                        parentNode.Children.Add(csd);

                        if (Children.Count > 0)
                        {
                            // Each output's child list is rebuilt from scratch so repeated builds
                            // do not accumulate duplicate nodes.
                            csd.Children.Clear();
                            foreach (var child in Children)
                            {
                                ((IAudienceBlock)child).BuildOutputHierarchy(topNode, csd);
                            }
                        }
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
		/// Gets the end outputs for a given block.
		/// </summary>
		/// <param name="endSamples">End output definitions.</param>
        public bool GetEndOutputs(ObservableCollection<IBlockOutput> endSamples, Guid? currentProcessID = null)
        {
            try
            {
                // Reaching the current block stops the walk and returns true, which makes every
                // caller up the chain stop too; outputs of this block and of blocks visited after
                // it are not collected.
                if (currentProcessID != null && this.ID == currentProcessID)
                {
                    // Only care about current block and all children
                    return true;
                }

                foreach (var cso in BlockOutputs)
                {
                    // by default, we create a new end output
                    var createNew = true;

                    // if this block has child blocks
                    if (Children.Count != 0)
                    {
                        // and only one output is defined
                        if (BlockOutputs.Count == 1)
                        {
                            // do not create a new output there because there will be one
                            // generate for the child block
                            createNew = false;
                        }
                        // if this block has can create more than one output
                        else if (BlockOutputs.Count > 1)
                        {
                            // and there are child blocks using the outputs
                            foreach (var childBlock in Children)
                            {
                                // if the child block uses this block
                                if (((IAudienceBlock)childBlock).BlockInput.SampleName == cso.SampleName)
                                {
                                    // no new end output is needed
                                    createNew = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (createNew)
                    {
                        this.GetEndOutputs_Add(endSamples, cso);
                    }
                }

                // Children are visited in order; the first child that reaches the current block
                // ends the walk.
                foreach (var childBlock in Children)
                {
                    if(((IAudienceBlock) childBlock).GetEndOutputs(endSamples, currentProcessID))
                        return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        
        /// <summary>
        /// This method is called when a new end output is to be added to the collection
        /// </summary>
        /// <param name="endSamples">End outputs.</param>
        /// <param name="csd">CSD.</param>
        protected virtual void GetEndOutputs_Add(ObservableCollection<IBlockOutput> endSamples, IBlockOutput csd)
        {
            // Derived blocks override this to substitute or expand what counts as an end output.
            endSamples.Add (csd);
        }

        /// <summary>
        /// This method is overriden in all derived classes to update local
        /// properties with these session objects.
        /// </summary>
        /// <param name="cloud">Cloud.</param>
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            try
            {
                base.UpdateFromSessionObjects(cloud);
                if (this._BlockOutputs != null)
                {
                    foreach (var output in _BlockOutputs)
                    {
                        if (output.MetadataOverides != null)
                        {
                            // Split-rule outputs also carry a filter that must see the same
                            // session objects as the metadata overrides.
                            output.MetadataOverides.UpdateFromSessionObjects(cloud);
                        }
                        var splitOutput = output as BlockOutputSplitRule;
                        if (splitOutput != null)
                        {
                            if (splitOutput.Filter != null)
                            {
                                splitOutput.Filter.UpdateFromSessionObjects(cloud);
                            }
                        }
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
        /// Sets the input sample for a given block.
        /// </summary>
        /// <param name="sampleName">Sample name.</param>
        /// <exception cref="DataflowUserException">If the named sample does not exist.</exception>
        public void SetInput(string sampleName)
        {
            try
            {
                // The cast throws when the parent exists but is not an IAudienceBlock; a missing
                // parent leaves the input unchanged.
                var parentAudienceBlock = (IAudienceBlock)this.Parent;
                if (parentAudienceBlock == null)
                {
                    return;
                }

                var csd = parentAudienceBlock.BlockOutputs.GetCampaignSampleDefinition(sampleName);

                if (csd == null)
                {
                    throw DataflowUserException.InputSampleNotFound();
                }

                this.BlockInput = csd;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void RemoveChild(IBlock child)
        {
            base.RemoveChild(child);

            // The detached child's stored input is cleared so it no longer refers to an output of
            // its former parent.
            if (child != null && child is IAudienceBlock)
            {
                (child as IAudienceBlock).BlockInput = null;
            }
        }

        protected override void CloneBlockOutputs()
        {
            if (_BlockOutputs != null)
            {
                for (int i = 0; i < _BlockOutputs.Count; i++)
                {
                    // A cloned block gets fresh output IDs so its outputs are not confused with
                    // the source block's outputs, which keep the old IDs.
                    _BlockOutputs[i].OutputID = Guid.NewGuid();
                }
            }
        }

        /// <summary>
        /// Determine whether or not the block and its descendent contain unique sample names against the passed in list of names.  
        /// This method works by checking the block's "output" name against the passed in list of names.  If the block passes the check, 
        /// the output name will added to "names" list to ensure that descendent blocks do not contain an identical output name to the ancestor 
        /// block's output name.
        /// </summary>
        /// <param name="names">Names declared thus far in the traversal.</param>
        /// <param name="duplicateName">Returns the block name, if the block contains a "sample name "that is used by a descendent.
        /// Otherwise returns an empty string if all block sample names are unique.</param>
        /// <returns>Whether or not the block and all descendents contain unique sample names.</returns>
        public bool HasUniqueOutputNames(ref List<string> names, out string duplicateName)
        {
            foreach(var output in this.BlockOutputs)
            {
                string sampleName = string.Empty;
                if(output.SampleName != null)
                {
                    // Names are compared trimmed and case-insensitively under the invariant
                    // culture, so " Out" and "out" clash; a null name is treated as empty, so two
                    // unnamed outputs also clash.
                    sampleName = output.SampleName.Trim();
                }

                if(names.Cast<string>().Where(n => n.Equals(sampleName, StringComparison.InvariantCultureIgnoreCase)).Any())
                {
                    //duplicate sample name found, return false as the name test fails
                    duplicateName = output.SampleName;
                    return false;
                }
                else
                {
                    //sample name is unique, add it to the "names" to ensure that a parent/sibling/etc block does not 
                    //also contain an identical sample name
                    names.Add(sampleName);
                    
                }
            }

            // names is shared across the recursion, so a descendant may not reuse any name seen
            // earlier in the traversal, including a sibling subtree's.
            foreach(var childBlock in this.Children)
            {
                if(!((IAudienceBlock)childBlock).HasUniqueOutputNames(ref names, out duplicateName))
                {
                    return false;
                }
            }

            duplicateName = "";
            return true;
        }
		
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> validationIssues = base.ValidationIssues;
                // Without an audience definition only the base issues are reported, since metadata
                // lookups below need Audience.
                if (Audience == null || Audience.AudienceDefinition == null) {
                    return validationIssues;
                }

                string blockName = Name;
                if (string.IsNullOrEmpty(Name))
                {
                    blockName = PelneRex.Shared.Globalization.Shared.UnnamedBlock;
                }

                if (BlockOutputs.Count == 0)
                {
                    validationIssues.Add(ValidationIssue.NoOutputsHaveBeenConfigured(blockName));
                }

                if (Parent != null)
                {
                    var parentBlock = (IAudienceBlock)Parent;
                    if (BlockInput != null)
                    {
                        if (parentBlock.BlockOutputs.GetCampaignSampleDefinition(BlockInput.SampleName) == null)
                        {
                            validationIssues.Add(ValidationIssue.InputSampleNotFoundInParentWithDetail(blockName));
                        }
                    }
                    else 
                    {
                        // A missing input is an issue only when the parent has several outputs;
                        // with one output, BlockInput cannot be null while a parent exists.
                        if (parentBlock.BlockOutputs.Count > 1)
                        {
                            validationIssues.Add (ValidationIssue.NoInputHasBeenConfigured(blockName));
                        }
                    }
				}

                // populate the collection with error messages if there are any metadata overrides still on the
                // output definition
                foreach (var cso in BlockOutputs)
                {
                    foreach (var metOverride in cso.MetadataOverides)
                    {
                        // Overrides for metadata items no longer in the audience are skipped
                        // rather than reported.
                        if (Audience.MetaData.Exists(metOverride.Name))
                        {
                            foreach (var issue in metOverride.ValidationIssues)
                            {
                                validationIssues.Add(("[" + blockName + "] " + issue));
                            }
                        }
                    }
                }

				return validationIssues;
			}
        }

        public override void PropogateSaveStatus()
        {
            base.PropogateSaveStatus();

            if (this._BlockOutputs != null)
            {
                foreach (var output in _BlockOutputs)
                {
                    output.PropogateSaveStatus();
                }
            }
        }
        
        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
            // Any BlockInput change, whether from the setter or from InputChangeEvent, also
            // refreshes validation.
            if ("BlockInput" == propertyName)
            {
                ValidationStateChanged();
            }
        }


        /// <summary>
        /// Generates the XML used to save the object state.
        /// </summary>
        /// <param name="param">Identifies all serializing object references.</param>
        /// <returns></returns>
        protected override XElement GetBaseXML(Dictionary<string, object> param, SharedSerializedObjectList SharedObjects, out bool canContinue)
        {
            canContinue = true;
            try
            {
                XElement rootElement = base.GetBaseXML(param, SharedObjects, out canContinue);
                if (!canContinue)
                {
                    return rootElement;
                }

                GetXMLCampaignSampleDefinitions(rootElement);

                // Only an explicitly chosen input is saved; both sample name and output ID are
                // written so loading can fall back from one to the other.
                if (_blockInput != null)
                {
                    var inputElem = new XElement("input") { Value = _blockInput.SampleName };
                    inputElem.SetAttributeValue("procID", _blockInput.ProcessBlock.ID.ToString());
                    inputElem.SetAttributeValue("oID", _blockInput.OutputID.ToString());
                    rootElement.Add(inputElem);
                }

                foreach (var output in this.ExclusionList)
                {
                    var exclElem = new XElement("excl") { Value = output.SampleName };
                    exclElem.SetAttributeValue("procID", output.ProcessBlock.ID.ToString());
                    exclElem.SetAttributeValue("oID", output.OutputID.ToString());
                    rootElement.Add(exclElem);
                }

                return rootElement;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected virtual void GetXMLCampaignSampleDefinitions(XElement elemRoot)
        {
            foreach (var csd in _BlockOutputs)
            {
                var elem = new XElement("csd") { Value = csd.SampleName };
                elem.SetAttributeValue("oID", csd.OutputID.ToString());
                foreach (IMetaItem mi in csd.MetadataOverides)
                {
                    XElement oElem = new XElement("mdi");
                    oElem.SetAttributeValue("name", mi.Name);
                    // The metadata item's data type picks the serializer, and
                    // LoadCampaignSampleDefintionXML reads the value back with the same type under
                    // attribute "v".
                    SerializationHelper.SerializeValue(oElem, mi.Value, DataflowTemplate.GetMetaPropertyType(mi.DataType), "v");                    

                    elem.Add(oElem);
                }

                elemRoot.Add(elem);
            }
        }

        
        public virtual void ResetOutputIds(Dictionary<Guid, Guid> ids)
        {
            try
            {
                if (_blockInput != null)
                {
                    if (ids.ContainsKey(_blockInput.OutputID))
                    {
                        // The input is remapped only when its producer has already been visited,
                        // so a parent must run before its children. ids maps each old output ID to
                        // its new one.
                        _blockInput.OutputID = ids[_blockInput.OutputID];
                    }
                }

                if (this._BlockOutputs != null)
                {
                    foreach (var output in _BlockOutputs)
                    {
                        var origId = output.OutputID;
                        output.OutputID = Guid.NewGuid();
                        // If an old ID is already mapped, the first mapping is kept and later ones
                        // are not recorded.
                        if (!ids.ContainsKey(origId))
                        {
                            ids.Add(origId, output.OutputID);
                        }
                    }
                }

                if (this.ExclusionList != null)
                {
                    foreach (var output in this.ExclusionList)
                    {
                        if (output != null)
                        {
                            if (ids.ContainsKey(output.OutputID))
                            {
                                output.OutputID = ids[output.OutputID];
                            }
                        }
                    }
                }

                if (this.Children != null)
                {
                    foreach (var child in this.Children)
                    {
                        ((IAudienceBlock) child).ResetOutputIds(ids);
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failure part-way leaves some IDs changed
                // and others not.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        protected override void LoadPriorToChildren(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            try
            {
                LoadCampaignSampleDefintionXML(elemRoot);

                if (elemRoot.Element("input") != null)
                {
                    var inputElem = elemRoot.Element("input");
                    // A missing procID attribute throws here. The input is resolved through param,
                    // which maps block IDs to blocks already loaded, so the producing block must
                    // load before this one.
                    var procGuid = new Guid(inputElem.Attribute("procID").Value).ToString();
                    Guid oGuid = Guid.Empty;
                    if (inputElem.Attribute("oID") != null)
                    {
                        oGuid = new Guid(inputElem.Attribute("oID").Value);
                    }

                    if (param.ContainsKey(procGuid))
                    {
                        var procBlock = (IAudienceBlock)param[procGuid];
                        // Lookup by sample name comes first; the output ID is the fallback for
                        // when the name has changed since saving.
                        _blockInput = procBlock.BlockOutputs.GetCampaignSampleDefinition(inputElem.Value);
                        if (_blockInput == null)
                        {
                            _blockInput = procBlock.BlockOutputs.GetCampaignSampleDefinition(oGuid);
                        }
                    }
                }
                // Exclusions referring to blocks not yet in param, or to outputs that match
                // neither name nor ID, are dropped silently.
                this.ExclusionList.Clear();
                foreach (var exclElem in elemRoot.Elements("excl"))
                {
                    var samp = Audience.GetProcesOutput(new Guid(exclElem.Attribute("procID").Value), exclElem.Value);
                    var procGuid = new Guid(exclElem.Attribute("procID").Value).ToString();
                    Guid oGuid = Guid.Empty;
                    if (exclElem.Attribute("oID") != null)
                    {
                        oGuid = new Guid(exclElem.Attribute("oID").Value);
                    }

                    if (param.ContainsKey(procGuid))
                    {
                        var procBlock = (IAudienceBlock)param[procGuid];
                        IBlockOutput csd = procBlock.BlockOutputs.GetCampaignSampleDefinition(exclElem.Value);
                        if (csd == null)
                        {
                            csd = procBlock.BlockOutputs.GetCampaignSampleDefinition(oGuid);
                        }

                        if (csd != null)
                        {
                            this.ExclusionList.Add(csd);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
		}

        protected virtual void LoadCampaignSampleDefintionXML(XElement elemRoot)
        {
            var met = Audience.MetaData;
            // Loaded outputs replace the existing ones, including the default single output made
            // in the constructor.
            this._BlockOutputs.Clear();

            foreach (var sample in elemRoot.Elements("csd"))
            {
                var sd = new BlockOutput(sample.Value, this);
                if (sample.Attribute("oID") != null)
                {
                    sd.OutputID = new Guid(sample.Attribute("oID").Value);
                }
                foreach (var target in sample.Elements("mdi"))
                {
                    // Overrides for metadata items that no longer exist are skipped; a missing "v"
                    // attribute loads the type's blank override value.
                    if (met.Item(target.Attribute("name").Value) != null)
                    {
                        IMetaItem mi = met.Item(target.Attribute("name").Value).Copy();
                        if (target.Attribute("v") == null)
                        {
                            mi.Value = DataflowTemplate.GetMetaOverrideBlankValue(mi);
                        }
                        else
                        {
                            mi.Value = SerializationHelper.DeserializeValue(target, DataflowTemplate.GetMetaPropertyType(mi.DataType), "v");
                        }
                        sd.MetadataOverides.Add(mi);
                    }
                }
                this._BlockOutputs.Add(sd);
            }
        }
	}
}
