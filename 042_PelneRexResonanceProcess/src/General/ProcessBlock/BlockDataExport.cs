/*
 * Defines a general-process block that exports data through an export template to a file under a
 * relative path. It also holds optional selection-rule filters and sampling settings: sampling
 * rule, priority attribute, percent volume, percent and total sample sizes. The sampling settings
 * and RelativeFilePath raise change notifications, while the template, paths, filters and copy
 * flag are plain properties. GetInstance hands the block to a BlockInstanceDataExport running
 * inside a general process instance.
 */
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.General.ProcessInstance;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Process.Base.ProcessInstance;

namespace PelneRex.Resonance.Process.General.ProcessBlock
{
    public class BlockDataExport : BlockBase
    {
        /// <summary>
        /// This constructor starts Filters as an empty list and enables copying. The parameterless
        /// constructor sets neither, so Filters stays null there.
        /// </summary>
        public BlockDataExport(ExportTemplate template, string relativeExportPath, string sFileName)
        {
            this.ExportTemplate = template;
            this.FileName = sFileName;
            this.RelativeExportPath = relativeExportPath;
            this.DisableCopy = false;
            Filters = new List<PelneRex.Resonance.SelectionRules.IDatabaseRule>();
        }

        [SerializorProperty("et", IsUpdatableFromSession = true)]
        public ExportTemplate ExportTemplate { get; set; }
        [SerializorProperty("rep")]
        public string RelativeExportPath { get; set; }
        /// <summary>
        /// The setter is private, so outside this class FileName can be set only through this
        /// constructor.
        /// </summary>
        [SerializorProperty("fn")]
        public string FileName { get; private set; }

        [SerializorProperty("fs")]
        public List<IDatabaseRule> Filters { get; set; }
        [SerializorProperty("dCy")]
        public bool DisableCopy { get; set; }

        private DataSampler.eSamplingRule _sampleMode;
        [SerializorProperty("sM")]
        public DataSampler.eSamplingRule SampleMode
        {
            get => _sampleMode;
            set
            {
                // An equal value is ignored, so no change notification is raised.
                if (_sampleMode == value) return;
                _sampleMode = value;
                RaisePropertyChanged("SampleMode");
            }
        }
        private IAttribute _samplingPriorityAttribute;
        [SerializorProperty("spa")]
        public IAttribute SamplingPriorityAttribute
        {
            get => _samplingPriorityAttribute;
            set
            {
                if (_samplingPriorityAttribute == value) return;
                _samplingPriorityAttribute = value;
                RaisePropertyChanged("SamplingPriorityAttribute");
            }
        }
        private DataSampler.ePercentVolume _samplePercentVolume;
        [SerializorProperty("pv")]
        public DataSampler.ePercentVolume SamplePercentVolume
        {
            get => _samplePercentVolume;
            set
            {
                // Unlike the other sampling setters, this one raises a notification even when the
                // value is unchanged.
                _samplePercentVolume = value;
                RaisePropertyChanged("SamplePercentVolume");
            }
        }

        private decimal _percentSample;
        [SerializorProperty("pS")]
        public decimal PercentSample
        {
            get => _percentSample;
            set
            {
                if (_percentSample == value) return;
                _percentSample = value;
                RaisePropertyChanged("PercentSample");
            }
        }

        private Int32 _totalSample;
        [SerializorProperty("tS")]
        public Int32 TotalSample
        {
            get => _totalSample;
            set
            {
                if (_totalSample == value) return;
                _totalSample = value;
                RaisePropertyChanged("TotalSample");
            }
        }

        /// <summary>
        /// Sets nothing: Filters stays null and DisableCopy stays false until assigned.
        /// </summary>
        public BlockDataExport()
        {
        }

        private string _relativeFilePath;
        [SerializorProperty("rfp")]
        public string RelativeFilePath
        {
            get => _relativeFilePath;
            set
            {
                if (_relativeFilePath == value) return;
                _relativeFilePath = value;
                RaisePropertyChanged("RelativeFilePath");
            }
        }

        public override IBlockInstance GetInstance(IProcessInstance processInstance)
        {
            // The cast requires a ProcessGeneralInstance; any other process instance type causes
            // an InvalidCastException.
            return new BlockInstanceDataExport(this, (ProcessGeneralInstance)processInstance);
        }
    }
}
