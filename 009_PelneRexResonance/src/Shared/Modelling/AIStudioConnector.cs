using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Shared.Modelling
{
    /// <summary>
    /// Stand-in for the client of the maker's remote AI training service ("AI Studio"), which builds
    /// a clustering model with a decision tree from an exported training set. The service is not part
    /// of this program and the tree names no address, route or payload for it, so no address is ever
    /// set: every call refuses with the "AI Studio API address has not been set" error.
    /// </summary>
    public class AIStudioConnector
    {
        public ModelProject CreateClusterWithDecisionTree(ConnectionStrings connectionStrings, FileOutputWriter outputWriter, string trainingFilePath, ExportTemplate exportDefinition, string modelProjectName, int minimumNumberOfClusters, int maxNumberOfClusters, string userName, StringBuilder logs)
        {
            throw QueryComponentUserException.ConfigurationSettingAIStudioAPIAddressHasNotBeenSet();
        }
    }
}
