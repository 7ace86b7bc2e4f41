using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Shared;
using System.Net.Http;
using PelneRex.Resonance.Process.Interactions.Web;
using HtmlAgilityPack;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Serializable record of an attribute used by dynamic content. It defaults to include and to
    /// not being a web page.
    /// </summary>
    public class DynamicContentInstanceAttribute : SerializationCollectionItem
    {
        public List<AttributeBandDetails> BandDetails { get; set; } = new List<AttributeBandDetails>();

        public DynamicContentInstanceAttribute()
            : base()
        {
            this.AvailableValues = new List<AttributeConstant>();
            this.IsInclude = true;
            this.IsWebPage = false;
        }

        public DynamicContentInstanceAttribute(Resonance.Attribute.IAttribute attribute, string switchType)
            : this()
        {
            this.Attribute = attribute;
            this.AvailableValues = new List<AttributeConstant>();
            this.IsInclude = true;
            this.SwitchType = switchType;
        }

        public override Type GetParentCollectionType()
        {
            return null;
        }

        [SerializorProperty("attr")]
        public Resonance.Attribute.IAttribute Attribute { get; set; }
        [SerializorProperty("iIncl")]
        public bool IsInclude { get; set; }
        [SerializorProperty("aVs")]
        public List<AttributeConstant> AvailableValues { get; set; }
        [SerializorProperty("sT")]
        public string SwitchType { get; set; }

        /// <summary>
        /// The copy builds new lists for the values and the band details, but it shares the
        /// Attribute reference. IsWebPage is not copied and falls back to false.
        /// </summary>
        public DynamicContentInstanceAttribute Copy()
        {
            return new()
            {
                Attribute = this.Attribute,
                AvailableValues = AvailableValues.ToList(),
                IsInclude = IsInclude,
                SwitchType = SwitchType,
                BandDetails = new List<AttributeBandDetails>(BandDetails)
            };
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        [SerializorProperty("iWP")]
        public bool IsWebPage { get; set; }
    }

    public class AttributeBandDetails
    {
        public Guid AttributeMapID { get; set; }
        public int BandIndex { get; set; }
        public string DatabaseColumnName { get; set; }
    }

    public class DynamicContentInstanceAttributes : BaseSerializationCollection<DynamicContentInstanceAttribute>
    {

    }

    public class EmbeddedImageURL : PersistanceObjectBase
    {
        public string ImageName { get; set; }
        public string ExternalURL { get; set; }
        public ISerializor ImageFile { get; set; }
        public ImageContentFormat ImageFormat { get; set; }
    }


    class PreviewParameterBuilder
    {
        public PreviewParameterBuilder()
        {
            ParameterLookup = new Dictionary<Guid, PreviewParameter>();
        }

        internal Dictionary<Guid, PreviewParameter> ParameterLookup { get; set; }

        /// <summary>
        /// When an ID repeats, the later parameter replaces the earlier one but keeps the longer
        /// ContentFormat. An empty format on the new parameter inherits the old one. Example: with
        /// "dd/MM/yyyy" stored and "d" incoming, "dd/MM/yyyy" is kept.
        /// </summary>
        internal void AddParameter(Guid id, PreviewParameter pp)
        {
            if (ParameterLookup.ContainsKey(id))
            {
                PreviewParameter originalParameter = ParameterLookup[id];
                // If the content format is not provided for the new Preview parameter and exist in the lookup, add it
                if (string.IsNullOrWhiteSpace(pp.ContentFormat))
                {
                    pp.ContentFormat = originalParameter.ContentFormat;
                }
                else
                {
                    // If the content format is provided, and the existing value is longer than the new one, keep the existing one
                    if (!string.IsNullOrWhiteSpace(originalParameter.ContentFormat) && originalParameter.ContentFormat.Length > pp.ContentFormat.Length)
                    {
                        pp.ContentFormat = originalParameter.ContentFormat;
                    }
                }
            }
            ParameterLookup[id] = pp;
        }

        internal void AddParameter(PreviewParameter pp)
        {
            // Parameters that have no attribute are ignored, since the attribute ID is the key.
            if (pp.Attribute == null)
            {
                return;
            }
            AddParameter(pp.Attribute.ID, pp);
        }

        internal List<PreviewParameter> GetParameters()
        {
            return ParameterLookup.Select(p => p.Value).ToList();
        }
    }

    public class EmbeddedTagOverride
    {
        public ISerializor EmbeddedObject { get; set; }

        public string TagOverride { get; set; }
    }
}
