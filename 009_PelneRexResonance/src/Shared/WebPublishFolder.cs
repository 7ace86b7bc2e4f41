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

        /// <summary>
        /// The site the folder belongs to; the site links its folders to itself when its
        /// RootFolder is read. Not saved.
        /// </summary>
        public WebPublishSiteMap ParentSite { get; set; }

        /// <summary>
        /// Whether this is a site's root folder (WebPublishSiteMap.RootFolder): the site itself,
        /// holding the site's top folders. Not saved.
        /// </summary>
        public bool IsRootFolder { get; set; }
    }
}
