/*
 * Exposes a sampler's attribute list and its settable, ordered collection of order-by attributes.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Order;
using System.Collections.Generic;

namespace PelneRex.Resonance.DataSampler
{
    public interface IDatabaseSampler
    {
        List<IAttribute> AttributeList { get; }

        OrderedCollection<OrderByAttribute> OrderByAttributes { get; set; }
    }
}
