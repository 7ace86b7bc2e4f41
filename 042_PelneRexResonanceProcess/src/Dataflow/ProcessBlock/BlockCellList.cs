/*
 * A dataflow block that embeds a cell list template and exposes one block output per template
 * cell, plus an optional default cell. Assigning CellTemplate rejects templates that would embed
 * the owning process in itself, moves the save subscription to the new template, and rebuilds
 * outputs through SetOutputs. SetOutputs matches existing outputs to cells by ID, reuses them and
 * drops the rest; _isEditStatusBlocked mutes edit-status propagation while it runs. The remaining
 * overrides fold the template into what the block reports: embedded dataflow IDs, nested blocks,
 * parameters, required attributes and validation issues, including missing table joins at runtime.
 */
namespace PelneRex.Resonance.Process.Dataflow.ProcessBlock
{
	using PelneRex.Resonance.Attribute;
	using PelneRex.Resonance.DatabaseObjects;
		using PelneRex.Resonance.DatabaseObjects.TableJoin;
		using PelneRex.Resonance.Interactions;
		using PelneRex.Resonance.Parameter;
		using PelneRex.Resonance.Process;
		using PelneRex.Resonance.Process.Base;
		using PelneRex.Resonance.Process.Base.ProcessInstance;
		using PelneRex.Resonance.Process.Dataflow;
		using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
		using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
	using PelneRex.Shared;
		using PelneRex.Shared.Configuration;
		using PelneRex.Shared.DatabaseAccess;
		using PelneRex.Shared.Exceptions;
		using PelneRex.Shared.Serialization;
		using PelneRex.Shared.SessionStorage;
		using PelneRex.Shared.Storage;
		using PelneRex.Shared.Validation;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;
	using System.Xml.XPath;

	/// <summary>
	/// Instances are created per process run through GetInstance; outputs are derived from the
	/// template's cells rather than edited directly.
	/// </summary>
	public class BlockCellList : BlockDataflowBase
    {
        /// <summary>
        /// Set to true for the whole of SetOutputs and cleared in its finally block. While it is
        /// true, PropogateEditStatus returns early, so rebuilding outputs does not mark the block
        /// as edited.
        /// </summary>
        private bool _isEditStatusBlocked = false;
        private CellListTemplate _cellTemplate = null;
        /// <summary>
        /// The setter compares by reference only, so reassigning the same instance raises no
        /// PropertyChanged.
        /// </summary>
        private MetaItems _blockLevelOverrides = null;

        public override IBlockInstance GetInstance(IProcessInstance processInstance)
        {
            // The process instance must be a DataflowInstance; any other implementation makes this
            // cast throw InvalidCastException.
            return new BlockInstanceCellList(this, (DataflowInstance)processInstance);
        }

        public override string SubTypeName
        {
            get
            {
                return "Cell list block";
            }
        }

        [SerializorProperty("cT",
            IsDynamic = true)]
        public CellListTemplate CellTemplate
        {
            get
            {
                return _cellTemplate;
            }
            set
            {
                // Returning on the same reference avoids unsubscribing and resubscribing OnSave
                // and rebuilding outputs when nothing changed.
                if (_cellTemplate == value)
                {
                    return;
                }
                // Null skips the circular check and clears the template, which later empties the
                // outputs in SetOutputs.
                if (value != null && !CanAddCellTemplate(value))
                {
                    throw DataflowUserException.EmbeddingThisCellListWillCauseCircularReference();
                }
                // The old template is unsubscribed first, so its later saves no longer rebuild
                // this block's outputs.
                if (_cellTemplate != null)
                {
                    _cellTemplate.OnSave -= new EventHandler(_CellTemplate_OnSave);
                }
                _cellTemplate = value;
                // Outputs are rebuilt before the change events are raised, so listeners and child
                // blocks already see the new outputs.
                SetOutputs();
                if (_cellTemplate != null)
                {
                    _cellTemplate.OnSave += new EventHandler(_CellTemplate_OnSave);
                }
                RaisePropertyChanged("CellTemplate");
                RaiseChildrenInputChangeEvent();
            }
        }

        /// <summary>
        /// Saving the template can add, remove or rename cells, so outputs are rebuilt and
        /// validation state is refreshed.
        /// </summary>
        private void _CellTemplate_OnSave(object? sender, EventArgs e)
        {
            SetOutputs();
            ValidationStateChanged();
        }

        /// <summary>
        /// Returns false only when the owning process's ID appears among the dataflow IDs embedded
        /// in the template's input dataflow. With no process, no template or no input dataflow
        /// there is nothing to compare, so it returns true. Example: process ID X, embedded list
        /// contains X.ToString(), result false.
        /// </summary>
        private bool CanAddCellTemplate(CellListTemplate template)
        {
            if (Process == null)
            {
                return true;
            }
            if (template == null)
            {
                return true;
            }
            if (template.InputDataflow == null)
            {
                return true;
            }

            List<string> list = new List<string>();
            template.InputDataflow.GetEmbeddedDataflowIDs(list);
            if (list.Contains(Process.ID.ToString()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the same circular check against the target process, but only when that process is a
        /// DataflowTemplate. On a match it sets the message and returns false; otherwise base
        /// decides and sets the message.
        /// </summary>
        public override bool CanAddToProcess(IProcess? process, out string message)
        {
            if (process != null && process is DataflowTemplate)
            {
                if (CellTemplate != null && CellTemplate.InputDataflow != null)
                {
                    List<string> list = new List<string>();
                    CellTemplate.InputDataflow.GetEmbeddedDataflowIDs(list);
                    if (list.Contains(process.ID.ToString()))
                    {
                        message = "Embedding this cell list will cause a circular reference";
                        return false;
                    }
                }
            }

            return base.CanAddToProcess(process, out message);
        }

        /// <summary>
        /// Adds the template input dataflow's embedded IDs before the base IDs into the same list;
        /// duplicates are not removed.
        /// </summary>
        public override void GetEmbeddedDataflowIDs(List<string> embeddedDataflowIDs)
        {
            if (_cellTemplate != null && _cellTemplate.InputDataflow != null)
            {
                _cellTemplate.InputDataflow.GetEmbeddedDataflowIDs(embeddedDataflowIDs);
            }
            base.GetEmbeddedDataflowIDs(embeddedDataflowIDs);
        }

        /// <summary>
        /// With nesting requested, the blocks of the template's input dataflow come first and the
        /// base blocks are appended to that same returned list.
        /// </summary>
        public override List<T> GetBlocks<T>(bool includeNestedBlocks)
        {
            if (includeNestedBlocks && _cellTemplate != null && _cellTemplate.InputDataflow != null)
            {
                var sum = _cellTemplate.InputDataflow.GetBlocks<T>(true);
                sum.AddRange(base.GetBlocks<T>(includeNestedBlocks));
                return sum;
            }
            else
            {
                return base.GetBlocks<T>(includeNestedBlocks);
            }
        }

        [SerializorProperty("blO")]
        public MetaItems BlockLevelOverrides
        {
            get
            {
                return _blockLevelOverrides;
            }
            set
            {
                if (_blockLevelOverrides == value)
                {
                    return;
                }
                _blockLevelOverrides = value;
                RaisePropertyChanged("BlockLevelOverrides");
            }
        }

        /// <summary>
        /// Builds a fresh output list from the template. Example: current outputs A and B, template
        /// cells B and C: B is reused with refreshed name and overrides, C is created, and A is
        /// dropped when _BlockOutputs is replaced. Each output in the result is marked Unchanged.
        /// </summary>
        private void SetOutputs()
        {
            try
            {
                _isEditStatusBlocked = true;
                // The finally block still runs on this early return, so validation is refreshed
                // and the edit flag is cleared.
                if (_cellTemplate == null || _cellTemplate.Cells == null)
                {
                    _BlockOutputs.Clear();
                    return;
                }

                // Change events stay off while the list is filled and are switched back on just
                // before it replaces _BlockOutputs.
                BlockOutputList list = new BlockOutputList(this)
                {
                    SuppressChangeEvents = true
                };

                // ToList iterates over a snapshot of the cells taken at this point.
                foreach (var row in _cellTemplate.Cells.ToList())
                {
                    // Outputs are matched by OutputID against the cell ID. If the match is not a
                    // BlockOutputCellList, the as cast gives null and a new output is created
                    // instead.
                    var thisOutput = _BlockOutputs.Where(bO => bO.OutputID == row.ID).Select(bO => bO as BlockOutputCellList).FirstOrDefault();
                    if (thisOutput == null)
                    {
                        thisOutput = new BlockOutputCellList(row.CellCodeValue, this)
                        {
                            OutputID = row.ID,
                            CellListTemplateOverrides = row.MetadataOverrides.Copy(),
                            PersistanceState = ePersistanceState.Unchanged
                        };
                        list.Add(thisOutput);
                    }
                    else
                    {
                        // The reused output is taken out of the old collection before it goes into
                        // the new list.
                        _BlockOutputs.RemoveOutput(thisOutput);
                        thisOutput.SampleName = row.CellCodeValue;
                        thisOutput.CellListTemplateOverrides = row.MetadataOverrides.Copy();
                        thisOutput.PersistanceState = ePersistanceState.Unchanged;
                        list.Add(thisOutput);
                    }
                }

                // The default cell is added only when generation is enabled and its code is not
                // null or empty. It always comes after all regular cells.
                if (_cellTemplate.IsDefaultCellCodeGenerated && !string.IsNullOrEmpty(_cellTemplate.DefaultCellCode))
                {
                    var thisOutput = _BlockOutputs.Where(bO => bO.OutputID == _cellTemplate.DefaultCellID).Select(bO => bO as BlockOutputCellList).FirstOrDefault();
                    if (thisOutput == null)
                    {
                        thisOutput = new BlockOutputCellList(_cellTemplate.DefaultCellCode, this) { OutputID = _cellTemplate.DefaultCellID };
                        // Without default overrides, a new output keeps whatever the constructor
                        // gives it, while a reused one keeps its previous overrides.
                        if (_cellTemplate.DefaultCellMetadataOverrides != null)
                        {
                            thisOutput.CellListTemplateOverrides = _cellTemplate.DefaultCellMetadataOverrides.Copy();
                        }
                        thisOutput.PersistanceState = ePersistanceState.Unchanged;
                        list.Add(thisOutput);
                    }
                    else
                    {
                        _BlockOutputs.RemoveOutput(thisOutput);
                        thisOutput.SampleName = _cellTemplate.DefaultCellCode;
                        if (_cellTemplate.DefaultCellMetadataOverrides != null)
                        {
                            thisOutput.CellListTemplateOverrides = _cellTemplate.DefaultCellMetadataOverrides.Copy();
                        }
                        thisOutput.PersistanceState = ePersistanceState.Unchanged;
                        list.Add(thisOutput);
                    }
                }

                list.SuppressChangeEvents = false;
                _BlockOutputs = list;
            }
            catch (Exception exception)
            {
                // The exception is logged and rethrown; the finally block still refreshes
                // validation and clears the flag.
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
            finally
            {
                ValidationStateChanged();
                _isEditStatusBlocked = false;
            }
        }

        /// <summary>
        /// Empty override: the base output cloning does nothing for this block.
        /// </summary>
        protected override void CloneBlockOutputs()
        {
        }

        /// <summary>
        /// Skips propagation while SetOutputs is rebuilding outputs.
        /// </summary>
        public override void PropogateEditStatus(string? propertyNameChanged)
        {
            if (_isEditStatusBlocked)
            {
                return;
            }
            base.PropogateEditStatus(propertyNameChanged);
        }

        /// <summary>
        /// Each "csd" element becomes an output named by its text, with an optional "oID" Guid. Its
        /// "mdi" children add copies of process metadata items as overrides, and names with no
        /// matching item are skipped. SetOutputs then reconciles this list with the template, so
        /// loaded samples whose ID matches no cell are dropped.
        /// </summary>
        protected override void LoadCampaignSampleDefintionXML(XElement elemRoot)
        {
            // Process must be a non-null DataflowTemplate; otherwise this line throws.
            var metas = ((DataflowTemplate?)Process)!.MetaData;

            _BlockOutputs.Clear();
            foreach (var xelementSample in elemRoot.Elements("csd"))
            {
                var newSample = new BlockOutputCellList(xelementSample.Value, this);
                if (xelementSample.Attribute("oID") != null)
                {
                    // An "oID" value that is not a valid Guid string throws FormatException.
                    newSample.OutputID = new Guid(xelementSample.Attribute("oID")!.Value);
                }
                foreach (var xelementProp in xelementSample.Elements("mdi"))
                {
                    if (metas.Item(xelementProp.Attribute("name")!.Value) != null)
                    {
                        var copy = metas.Item(xelementProp.Attribute("name")!.Value)!.Copy();
                        // A missing "v" attribute sets the override to the template's blank value
                        // for that item rather than leaving the copied value.
                        if (xelementProp.Attribute("v") == null)
                        {
                            copy.Value = DataflowTemplate.GetMetaOverrideBlankValue(copy);
                        }
                        else
                        {
                            copy.Value = SerializationHelper.DeserializeValue(xelementProp, DataflowTemplate.GetMetaPropertyType(copy.DataType), "v", false);
                        }
                        newSample.MetadataOverides.Add(copy);
                    }
                }
                _BlockOutputs.Add(newSample);
            }

            SetOutputs();
        }

        /// <summary>
        /// Returning false tells callers not to deduplicate records before this block processes
        /// them.
        /// </summary>
        public override bool DedupeBeforeProcess()
        {
            return false;
        }

        /// <summary>
        /// Returning true tells callers that this block can create multiple outputs.
        /// </summary>
        public override bool SupportsMultipleOutputCreation()
        {
            return true;
        }

        /// <summary>
        /// Merges the template's parameters into the base parameter list when a template is set.
        /// </summary>
        public override ParameterList<IParameter> Parameters
        {
            get
            {
                var list = base.Parameters;
                if (_cellTemplate != null)
                {
                    list.AddRange(_cellTemplate.Parameters, true);
                }
                return list;
            }
        }

        /// <summary>
        /// Collects the attributes the template needs from the input. Order attributes are included
        /// only under CapOnAttributeOrder. Dimensions are included unless they are metadata,
        /// dataflow-output or filter dimensions. With localOnly, only attributes that pass
        /// IsLocalAttribute are kept. Duplicates are not removed.
        /// </summary>
        public override List<IAttribute> GetRequiredInputAttributes(TableJoinList joins, bool localOnly)
        {
            List<IAttribute> list = new List<IAttribute>();
            if (CellTemplate != null)
            {
                // CellTemplate returns _cellTemplate, so the null check above also covers this
                // field.
                if (_cellTemplate.SamplingPrioritizationRule == CellCappingPrioritizationRule.CapOnAttributeOrder && _cellTemplate.OrderAttributes != null)
                {
                    foreach (var order in _cellTemplate.OrderAttributes)
                    {
                        if (order.Attribute != null)
                        {
                            if (!localOnly || IsLocalAttribute(order.Attribute))
                            {
                                list.Add(order.Attribute);
                            }
                        }
                    }
                }
                foreach (var dim in CellTemplate.Dimensions)
                {
                    if (!(dim is CellCodeDimensionMetadata)
                        && !(dim is CellCodeDimensionDataflowOutput)
                        && !(dim is CellCodeDimensionFilter))
                    {
                        var attr = dim.GetAttribute();
                        if (!localOnly || IsLocalAttribute(attr))
                        {
                            list.Add(attr);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Remaps the input, exclusion and child output IDs through the map, leaving IDs not in the
        /// map unchanged. Unlike SetOutputs, exceptions here are logged and not rethrown, so a
        /// failure can leave the remapping partly done.
        /// </summary>
        public override void ResetOutputIds(Dictionary<Guid, Guid> ids)
        {
            try
            {
                if (BlockInput != null && ids.ContainsKey(BlockInput.OutputID))
                {
                    BlockInput.OutputID = ids[BlockInput.OutputID];
                }

                if (ExclusionList != null)
                {
                    foreach (var excl in ExclusionList)
                    {
                        if (excl != null && ids.ContainsKey(excl.OutputID))
                        {
                            excl.OutputID = ids[excl.OutputID];
                        }
                    }
                }

                if (Children != null)
                {
                    foreach (var child in Children)
                    {
                        ((IAudienceBlock)child).ResetOutputIds(ids);
                    }
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Issues are appended to the list returned by base, under the block name or the
                // unnamed-block label.
                List<string> list = base.ValidationIssues;
                string name = Name;
                if (string.IsNullOrEmpty(Name))
                {
                    name = PelneRex.Shared.Globalization.Shared.UnnamedBlock;
                }
                if (_cellTemplate == null)
                {
                    list.Add(ValidationIssue.NoCellListHasBeenChosen(name));
                }
                else
                {
                    if (!_cellTemplate.IsValid)
                    {
                        list.Add(ValidationIssue.TheChosenCellListIsInvalid(name));
                    }
                    // Compares the template's output definition name with the process's name after
                    // removing " Sandbox Version". Example: "Retail Sandbox Version" becomes
                    // "Retail". Replace removes every occurrence, not only the suffix. The process
                    // must be a DataflowTemplate with an OutputDefinition.
                    if (_cellTemplate.OutputDataflowDefinition != null)
                    {
                        var definitionName = ((DataflowTemplate)Process!).OutputDefinition!.Name;
                        if (definitionName.EndsWith(" Sandbox Version"))
                        {
                            definitionName = definitionName.Replace(" Sandbox Version", "");
                        }
                        if (_cellTemplate.OutputDataflowDefinition.Name != definitionName)
                        {
                            list.Add(ValidationIssue.TheCellListSAudienceDefinitionDoesNotMatchThatOfThisAudience(name));
                        }
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Adds missing-join issues when session join data is present. For each attribute or filter
        /// dimension on the block's database whose table differs from the block's default table, it
        /// checks for a join. It also checks the template input dataflow's default table when that
        /// table is on the same database.
        /// </summary>
        public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            var issues = base.RuntimeSessionIssues_Internal(sessionObjects);
            if (CellTemplate != null && sessionObjects.ContainsSerializationCollection(typeof(TableJoinList)))
            {
                var blockResolutionLevel = GetBlockResolutionLevel();
                TableJoinList joinList = (TableJoinList)sessionObjects.GetSerializationCollection(typeof(TableJoinList));

                foreach (var dim in CellTemplate.Dimensions)
                {
                    if (dim is CellCodeDimensionAttribute || dim is CellCodeDimensionFilter)
                    {
                        IAttribute attrib = dim.GetAttribute();
                        // Attributes with no DatabaseID, or on another database, are skipped; each
                        // branch simply moves on to the next dimension.
                        if (attrib.DatabaseID.HasValue)
                        {
                            if (attrib.DatabaseID.Value == BlockDatabaseCollectionID)
                            {
                                var table = attrib.DatabaseTable;
                                if (table != null)
                                {
                                    // No join is needed when the attribute already lives in the
                                    // block's default table.
                                    if (blockResolutionLevel.DefaultTable.TableName != table.TableName)
                                    {
                                        if (!joinList.JoinExists(blockResolutionLevel.DefaultTable.DatabaseID, blockResolutionLevel.DefaultTable.TableName, table.TableName))
                                        {
                                            issues.Add(ValidationIssue.CellListBlockIsMissingAJoinBetweenAndWithFormat(Name, blockResolutionLevel.DefaultTable.TableName, table.TableName));
                                            continue;
                                        }
                                    }
                                    continue;
                                }
                            }
                            continue;
                        }
                    }
                }
                // This check runs once per block, after all dimensions, and only when the input
                // dataflow is on the same database but resolves to a different default table.
                if (CellTemplate.InputDataflow != null && blockResolutionLevel.DefaultTable.DatabaseID == CellTemplate.InputDataflow.DefaultResolutionLevel.DefaultTable.DatabaseID && blockResolutionLevel.DefaultTable.TableName != CellTemplate.InputDataflow.DefaultResolutionLevel.DefaultTable.TableName)
                {
                    if (!joinList.JoinExists(blockResolutionLevel.DefaultTable.DatabaseID, blockResolutionLevel.DefaultTable.TableName, CellTemplate.InputDataflow.DefaultResolutionLevel.DefaultTable.TableName))
                    {
                        issues.Add(ValidationIssue.CellListBlockIsMissingAJoinBetweenAndWithFormat(Name, blockResolutionLevel.DefaultTable.TableName, CellTemplate.InputDataflow.DefaultResolutionLevel.DefaultTable.TableName));
                    }
                }
            }
            return issues;
        }
    }
}
