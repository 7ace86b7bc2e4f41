using System;
using System.Windows.Markup;

namespace PelneRex.Resonance.ClientFramework.AdminDesign.AdminDesignHelpers
{
    /// <summary>
    /// The design-time DataContext of an admin screen (<c>{AdminDesignHelpers:DesignInstance Type=..., IsDesignTimeCreatable=True}</c>).
    /// It gives no value when the program runs, so the screen's host sets the DataContext (the channel) as before.
    /// </summary>
    public class DesignInstanceExtension : MarkupExtension
    {
        public Type Type { get; set; }

        public bool IsDesignTimeCreatable { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return null;
        }
    }
}
