/*
 * Kinds of block in the dataflow designer. Values are implicit in declaration order, so inserting
 * a member shifts the numbers of every member after it.
 */
namespace PelneRex.Resonance.Client.DataflowDesigner;

public enum ProcessBlockType
{
    UninitialisedBlock,
    FilterBlock,
    AuxiliaryFilterBlock,
    SplitRuleBlock,
    SuppressionsBlock,
    TranspromoBlock,
    EmbeddedDataflowBlock,
    CellListBlock,
    DesignerNote,
    DataProcessingBlock,
    DocumentFilterBlock,
    DocumentSplitRuleBlock,
    DocumentSuppressionsBlock,
    ModelScoringBlock,
    DocumentModelScoringBlock,
    MultiFilterBlock
}
