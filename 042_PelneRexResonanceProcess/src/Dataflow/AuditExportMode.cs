/*
 * Whether audit files are exported, and where: never, test only, production only, or both.
 */
namespace PelneRex.Resonance.Process.Dataflow;

public enum AuditExportMode
{
    NoAuditFiles,
    InTestOnly,
    InProdOnly,
    InTestAndProd
}
