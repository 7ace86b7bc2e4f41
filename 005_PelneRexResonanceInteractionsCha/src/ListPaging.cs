/*
 * Holds a paged list's Next value, which is null until set.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class ListPaging
    {
        #region Properties
        public string? Next
        {
            get;
            set;
        }
        #endregion
    }
}
