/*
 * Holds the cached Results of one value list, with its ID, name, creator, a nullable results date
 * and an error message.
 */
namespace PelneRex.Shared.DataModels.Client
{
    public class ValueListCache
    {

        public System.Guid ListID { get; set; }

        public string ListName { get; set; }

        public string ListCreator { get; set; }

        public System.Nullable<System.DateTime> ResultsDate { get; set; }

        public string Results { get; set; }

        public string ErrorMessage { get; set; }
    }
}
