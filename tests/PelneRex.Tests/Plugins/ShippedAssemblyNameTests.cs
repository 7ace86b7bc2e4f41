using PelneRex.Resonance.Decisions;
using PelneRex.Shared.Serialization;
using Xunit;

namespace PelneRex.Tests.Plugins;

public class ShippedAssemblyNameTests
{
    [Fact]
    public void A_rule_stored_under_its_shipped_assembly_is_made_from_that_name()
    {
        var xml = new JSONDecisionRule { Name = "Basket" }.GetXML();
        // The shipped program stored the rule under the decision rules' assembly, as the panel's plugin names it.
        foreach (var asm in xml.Elements("asm").Where(a => a.Value == "PelneRex"))
        {
            asm.Value = "PelneRex.Resonance.Common";
        }
        Assert.Contains(xml.Elements("asm"), a => a.Value == "PelneRex.Resonance.Common");

        Assert.Equal("Basket", Deserializor.Deserialize<JSONDecisionRule>(xml).Name);
        Assert.Equal(typeof(JSONDecisionRule), Type.GetType("PelneRex.Resonance.Decisions.JSONDecisionRule, PelneRex.Resonance.Common"));
    }
}
