/*
 * Specializes the generic SerializorClientPage for ExportTemplate, adding no members or behavior
 * of its own.
 */
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.Shared;

namespace PelneRex.Resonance.Client
{
    public class ExportTemplateClientPage : SerializorClientPage<ExportTemplate>
    {
        public ExportTemplateClientPage()
        {
        }
    }
}
