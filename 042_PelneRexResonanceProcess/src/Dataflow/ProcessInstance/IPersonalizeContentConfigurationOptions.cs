namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

using System.Collections.Generic;

/// <summary>
/// Options handed to a channel's personalized content generation: test mode and the templates to
/// render.
/// </summary>
public interface IPersonalizeContentConfigurationOptions
{
    /// <summary>
    /// Is in test mode
    /// </summary>
    bool IsTest { get; set; }

    /// <summary>
    /// Templates to render; PersonalizeContentConfiguration replaces them with its own.
    /// </summary>
    IEnumerable<PersonalizeContentTemplate>? Templates { get; set; }
}
