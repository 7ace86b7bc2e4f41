/*
 * Collects, for each attribute name, the distinct constant values seen with a dynamic content
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
  public class SmartAssetSelection
  {
    public DynamicContentInstance DynamicInstance { get; set; } = new DynamicContentInstance();

    public Dictionary<string, List<AttributeConstant>> AttributeValues { get; set; } = new Dictionary<string, List<AttributeConstant>>();

    public void AddAttributeValue(string attributeName, AttributeConstant value)
    {
      if (!this.AttributeValues.ContainsKey(attributeName))
      {
        this.AttributeValues[attributeName] = new List<AttributeConstant>();
      }

      // Values count as duplicates when their Value strings match, so an int 5 and a string "5"
      // collide, as do two null Values; value itself must not be null.
      if (this.AttributeValues[attributeName].Where(a => a.Value?.ToString() == value.Value?.ToString()).Count() == 0)
      {
        this.AttributeValues[attributeName].Add(value);
      }
    }
  }
}
