/*
 * Holds the per-context override data used when an interactive view is rendered inside a workflow:
 * a top-level set of metadata overrides, plus a list of overrides for individual outputs. Each
 * output entry is identified by an output ID and a name, and carries its own metadata overrides
 * and seed groups. Every setter returns early when the incoming value equals the current one, and
 * raises a change notification only on a real change. The SerializorProperty attributes map each
 * property to a short serialization key.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// Used when rendering an interactive view within a workflow. It overrides certain
    /// metadata values and seed caches, depending on the context.
    /// </summary>
    public class ActivityMetaOverrides : SerializorBase
    {
        /// <summary>
        /// Both collections are created here, so a freshly constructed instance exposes empty
        /// rather than null overrides until a setter replaces them.
        /// </summary>
        public ActivityMetaOverrides() 
            : base()
        {
            this.MetadataOverides = new Resonance.Interactions.MetaItems();
            this.OutputOverrides = new List<ActivityOutputOverrides>();
        }

        private Resonance.Interactions.MetaItems _MetadataOverides;
        [SerializorProperty("mO")]
        public Resonance.Interactions.MetaItems MetadataOverides
        {
            get
            {
                return _MetadataOverides;
            }
            set
            {
                // Assigning the value already held returns at once and raises no change
                // notification.
                if (value == _MetadataOverides)
                    return;
                if (_MetadataOverides != value)
                {
                    _MetadataOverides = value;
                    // The notification names the property with a string literal, so renaming the
                    // property means updating this text too.
                    RaisePropertyChanged("MetadataOverides");
                }
            }
        }

        private List<ActivityOutputOverrides> _OutputOverrides;
        [SerializorProperty("oO")]
        public List<ActivityOutputOverrides> OutputOverrides
        {
            get
            {
                return _OutputOverrides;
            }
            set
            {
                if (_OutputOverrides == value)
                    return;

                _OutputOverrides = value;
                RaisePropertyChanged("OutputOverrides");
            }
        }
    }

    /// <summary>
    /// Overrides for a single workflow output, matched by OutputID and OutputName.
    /// </summary>
    public class ActivityOutputOverrides : PersistanceObjectBase
    {
        public ActivityOutputOverrides()
        {
            // Only SeedGroups is created up front, so Overrides stays null until it is assigned.
            this.SeedGroups = new ObservableCollection<SeedGroup>();
        }

        private Guid _OutputID;
        [SerializorProperty("oID")]
        public Guid OutputID
        {
            get
            {
                return _OutputID;
            }
            set
            {
                // Guids compare by value, so setting the same ID again raises nothing.
                if (_OutputID == value)
                    return;
                _OutputID = value;
                RaisePropertyChanged("OutputID");
            }
        }

        private string _OutputName;
        [SerializorProperty("oN")]
        public string OutputName
        {
            get
            {
                return _OutputName;
            }
            set
            {
                // String equality compares contents, so assigning equal text raises no
                // notification.
                if (_OutputName == value)
                    return;
                _OutputName = value;
                RaisePropertyChanged("OutputName");
            }
        }

        private Resonance.Interactions.MetaItems _Overrides;
        [SerializorProperty("or")]
        public Resonance.Interactions.MetaItems Overrides
        {
            get
            {
                return _Overrides;
            }
            set
            {
                if (_Overrides == value)
                    return;
                _Overrides = value;
                RaisePropertyChanged("Overrides");
            }
        }

        private ObservableCollection<SeedGroup> _SeedGroups;
        [SerializorProperty("sG")]
        public ObservableCollection<SeedGroup> SeedGroups
        {
            get
            {
                return _SeedGroups;
            }
            set
            {
                if (_SeedGroups == value)
                    return;

                _SeedGroups = value;
                RaisePropertyChanged("SeedGroups");
            }
        }
    }
}
