/*
 * Declares the contract for a decision attribute: a decision item that can also be serialized,
 * validated, persisted, ordered, tied to file metadata and watched for property changes, and that
 * links to a database attribute and table, an optional subfilter decision and an optional
 * placeholder parameter.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.ComponentModel;
using System.Xml.Linq;

namespace PelneRex.Resonance.Decisions
{
    public interface IDecisionAttribute : IDecisionItem, ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation, IOrderedObject
    {
        Guid ParameterID { get; set; }
        FactoryItemType ItemType { get; }
        bool IsUserDefined { get; set; }
        double DaysLifetime { get; set; }
        string ParameterNameOverride { get; set; }

        bool IsNestedDecisionAttribute { get; set; }

        void SetAttributeCacheXML(XElement cacheXML);

        string CriterionDescription { get; }
        string FullCriterionDescription { get; }

        Attribute.IAttribute DatabaseAttribute { get; set; }
        DatabaseTable DatabaseTable { get; }

        /// <summary>
        /// Both criterion descriptions are read-only here, so callers use this to ask for their
        /// change notification.
        /// </summary>
        void RaiseCriterionDescriptionChange();

        /// <summary>
        /// Returns true if this attribute can have a subfilter.
        /// </summary>
        bool IsSubfilterSupported { get; }
        DocumentDatabaseDecision Subfilter { get; set; }

        /// <summary>
        /// The interface does not tie this flag to whether PlaceholderParameter is set.
        /// </summary>
        bool IsUsingPlaceholderParameter { get; set; }
        Parameter.IParameter PlaceholderParameter { get; set; }
    }
}
