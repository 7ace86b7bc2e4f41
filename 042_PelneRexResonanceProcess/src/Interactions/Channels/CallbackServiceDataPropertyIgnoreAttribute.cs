using System;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// This attribute is used to decorate IFulfillmentRecord properties that are to be ignored when
    /// processing incoming callback data.
    /// </summary>
    /// <example>
    /// public class ExampleRecord : IFulfillmentRecord
    /// {
    ///     [CallbackServiceDataPropertyIgnoreAttribute]
    ///     public string TestProp {get; set;}
    /// }
    /// </example>
    [AttributeUsage(AttributeTargets.Property)]
    public class CallbackServiceDataPropertyIgnoreAttribute : System.Attribute
    {

    }
}
