using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// A folder of a web site that content is published to; its folders sit below it on the site.
    /// </summary>
    public class WebPublishFolder : SerializorBase
    {
        private List<WebPublishFolder> _folders = new List<WebPublishFolder>();

        [SerializorProperty("flds", PropogateSaveStatus = true)]
        public List<WebPublishFolder> Folders
        {
            get { return _folders; }
            set
            {
                _folders = value ?? new List<WebPublishFolder>();
                RaisePropertyChanged("Folders");
            }
        }
    }
}
