namespace PelneRex.Resonance.SelectionRules.Execution
{
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Validation;

    /// <summary>
    /// Saved metaitem overrides used only when a rule is being tested.
    /// </summary>
    public interface ITestRuleMetaitems : ISerializor, IValidation
    {
        void ApplyOverrides(IDatabaseRule ruleoverride);//applys saved metaitem overrides for the rule while testing
    }
}
