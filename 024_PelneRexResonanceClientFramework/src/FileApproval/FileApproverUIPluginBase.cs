using System;
using System.ComponentModel;

using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework.FileApproval
{
    /// <summary>
    /// This is the shared base for file-approval plugin controls. It handles one-time load
    /// notification and raising property changes.
    /// </summary>
    public abstract class FileApproverUIPluginBase : System.Windows.Controls.UserControl, IUserInterfacePlugin, INotifyPropertyChanged
    {
        private bool _pluginLoaded;
        private IClientPageHost _pageHost;

        /// <summary>
        /// Gets the string that identifies the plugin.
        /// </summary>
        public abstract string DisplayName { get; }

        /// <summary>
        /// Called once when the page host is first assigned.
        /// </summary>
        protected virtual void OnLoadComplete()
        {
        }

        /// <summary>
        /// Gets or sets the page host that can provide access to the overall UI surface.  
        /// When loading a plugin this is usually set initially.
        /// </summary>
        public IClientPageHost PageHost
        {
            get
            {
                return _pageHost;
            }

            set
            {
                try
                {
                    // Assigning the same host again does nothing.
                    if (value != _pageHost)
                    {
                        _pageHost = value;

                        // OnLoadComplete runs only once per instance, on the first non-null host.
                        // Later host changes, including setting it to null and back, do not repeat
                        // it.
                        if (_pageHost != null && !_pluginLoaded)
                        {
                            // If OnLoadComplete throws, _pluginLoaded stays false, so the next
                            // different non-null host runs it again. The exception goes to the UI
                            // handler and is not rethrown.
                            OnLoadComplete();
                            _pluginLoaded = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                }
            }
        }

        public virtual string Icon { get { return "/PelneRex.Client;component/images/confirmation_64.png"; } }

        /// <summary>
        /// Subclasses that support creating objects must override this member and ObjectType; the
        /// base versions always throw.
        /// </summary>
        public virtual ISerializor CreateNewObjectInstance()
        {
            throw PelneRexException.NotSupportedException("CreateNewObjectInstance");
        }

        public virtual Type ObjectType
        {
            get
            {
                throw PelneRexException.NotSupportedException("ObjectType");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
