using PelneRex.Shared;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// An entry of a search filter drop-down: the text shown and the criteria it stands for (null
    /// for the "all" entry, which filters nothing).
    /// </summary>
    public class SearchCriteriaViewModel
    {
        public SearchCriteriaViewModel(string name, SearchCriteria criteria)
        {
            Name = name;
            Criteria = criteria;
        }

        public string Name { get; }

        public SearchCriteria Criteria { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
