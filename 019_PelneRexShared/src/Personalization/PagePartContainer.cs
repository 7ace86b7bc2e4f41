/*
 * A serializable page part: title, title visibility, personalization and context-awareness flags,
 * a plugin type, an override flag and a PagePartConfiguration of named items, each stored under a
 * short serializer key and raising PropertyChanged only when its value changes. Enabling
 * AllowPersonalization also clears IsContextAware. IsServerSideWidgetContainerOnly reads the
 * configuration to decide whether the part holds nothing but a list of server-compatible widgets.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Linq;

namespace PelneRex.Shared.Personalization
{
    public class PagePartContainer : SerializorBase
    {

        public override string TypeName => "Dashboard";

        /// <summary>
        /// Construct a default PagePartContainer object. 
        /// </summary>
        public PagePartContainer()
        {
            // A fresh, empty configuration means a new container never holds a null Configuration,
            // though the setter still accepts null.
            this.Configuration = new PagePartConfiguration();
            this.IsOverridden = false;
            // Each constructed container gets its own random VersionControlID.
            this.VersionControlID = Guid.NewGuid();            
        }


        #region Member Variables
        private String _title;
        #endregion Member Variables
        #region Title
        /// <summary>
        /// The title of the pagepart
        /// </summary>  
        [SerializorProperty("t")]
        public String Title
        {
            get
            {
                return _title;
            }
            set
            {
                // Each setter in this class returns early on an unchanged value, so no
                // PropertyChanged is raised for it; strings compare by content.
                if (_title == value)
                {
                    return;
                }
                _title = value;
                RaisePropertyChanged("Title");
            }
        }
        #endregion Title
        #region Member Variables
        private Boolean _isTitleVisible;
        #endregion Member Variables
        #region IsTitleVisible
        /// <summary>
        /// Turns on and off the drawing of the PagePart title.
        /// </summary>  
        [SerializorProperty("iTV")]
        public Boolean IsTitleVisible
        {
            get
            {
                return _isTitleVisible;
            }
            set
            {
                if (_isTitleVisible == value)
                {
                    return;
                }
                _isTitleVisible = value;
                RaisePropertyChanged("IsTitleVisible");
            }
        }
        #endregion IsTitleVisible
        #region Member Variables
        private Boolean _allowPersonalization;
        #endregion Member Variables
        #region AllowPersonalization
        /// <summary>
        /// Allow personalization of this pagepart
        /// </summary>  
        [SerializorProperty("aP")]
        public Boolean AllowPersonalization
        {
            get
            {
                return _allowPersonalization;
            }
            set
            {
                if (_allowPersonalization == value)
                {
                    return;
                }
                _allowPersonalization = value;
                // Turning personalization on forces IsContextAware off, so that change event is
                // raised before this one; turning it off leaves IsContextAware as it is, and
                // IsContextAware can still be set true later.
                if (_allowPersonalization)
                {
                    IsContextAware = false;
                }
                RaisePropertyChanged("AllowPersonalization");
            }
        }
        #endregion AllowPersonalization
        #region Member Variables
        private Boolean _isContextAware;
        #endregion Member Variables
        #region IsContextAware
        /// <summary>
        /// If this control should refresh every time the active file changes on the left
        /// </summary>  
        [SerializorProperty("iCA")]
        public Boolean IsContextAware
        {
            get
            {
                return _isContextAware;
            }
            set
            {
                if (_isContextAware == value)
                {
                    return;
                }
                _isContextAware = value;
                RaisePropertyChanged("IsContextAware");
            }
        }
        #endregion IsContextAware
        #region PluginType
        private string _pluginType;

        [SerializorProperty("pT")]
        public string PluginType
        {
            get { return _pluginType; }
            set
            {
                if (_pluginType == value)
                {
                    return;
                }
                _pluginType = value;
                RaisePropertyChanged("PluginType");
            }
        }
        #endregion 
        #region Member Variables
        private PagePartConfiguration _configuration;
        #endregion Member Variables
        #region Configuration
        [SerializorProperty("cfg")]
        public PagePartConfiguration Configuration
        {
            get
            {
                return _configuration;
            }
            set
            {
                if (_configuration == value)
                {
                    return;
                }
                // Replacing Configuration swaps the whole item list at once; editing items inside
                // it raises no PropertyChanged here.
                _configuration = value;
                RaisePropertyChanged("Configuration");
            }
        }
        #endregion Configuration
        #region Member Variables
        private Boolean _isOverridden;
        #endregion Member Variables
        #region IsOverridden
        /// <summary>
        /// isOverridden
        /// </summary>  
        [SerializorProperty("iO")]
        public Boolean IsOverridden
        {
            get
            {
                return _isOverridden;
            }
            set
            {
                if (_isOverridden == value)
                {
                    return;
                }
                _isOverridden = value;
                RaisePropertyChanged("IsOverridden");
            }
        }

        #endregion IsOverridden

        #region Computeted Props

        [FileMetaProperty("Is Server Side Enabled", "isServerEnabled")]
        public bool IsServerSideWidgetContainerOnly
        {
            get
            {
                // Without a configuration there is nothing to inspect, so the answer is false.
                if (Configuration == null) { return false; }

                // Exactly one configuration item is required; e.g. a "Widgets" item plus any
                // second item gives Count 2 and false.
                if (Configuration.Items.Count != 1) { return false; }

                PagePartConfigItemSerializorCollection widgets;
                if (Configuration.ItemExists("Widgets"))
                {
                    // A "Widgets" item of any other type fails the as cast and yields false.
                    widgets = Configuration.GetItem("Widgets") as PagePartConfigItemSerializorCollection;
                    if (widgets == null) { return false; }
                }
                else
                {
                    return false;
                }

                // Values that aren't IWidget, including nulls, are dropped before the
                // compatibility check.
                var widgetList = widgets.Values.Where(p => p is IWidget).Select(p => p as IWidget).ToList();
                // One incompatible widget is enough to fail; e.g. a HeaderWidget, which reports
                // true, next to a widget reporting false gives false.
                if (widgetList.Where(w => !w.IsServerCompatible).Any())
                {
                    return false;
                }

                // An empty list, or one with no IWidget values, gives false, so the container must
                // hold at least one widget; a lone HeaderWidget gives true.
                return widgetList.Count > 0;


            }
        }
        #endregion

    }
}
