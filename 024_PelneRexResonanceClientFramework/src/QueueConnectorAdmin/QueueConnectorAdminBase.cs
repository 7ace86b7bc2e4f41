using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Resources;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework.QueueConnectorAdmin
{
    /// <summary>
    /// Base control for queue-connector admin plugins. The DataContext holds the connector, and
    /// subclasses override the virtual hooks and properties.
    /// </summary>
    public class QueueConnectorAdminBase : UserControl, IQueueConnectorAdminDesigner, INotifyPropertyChanged
    {
        private bool _Loaded;
        private IClientPageHost _PageHost;
        private bool _IsOnDarkBackground;

        public QueueConnectorAdminBase()
        {
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(QueueAdminBase_DataContextChanged);
        }

        /// <summary>
        /// Every DataContext change, including a change to null, is reported to subclasses as a
        /// connector change.
        /// </summary>
        private void QueueAdminBase_DataContextChanged(Object sender, DependencyPropertyChangedEventArgs e)
        {
            this.OnCurrentQueueConnectorChanged();
        }

        protected virtual void OnCurrentQueueConnectorChanged()
        {

        }

        /// <summary>
        /// Null when the DataContext is not an IQueueConnector.
        /// </summary>
        protected IQueueConnector CurrentQueueConnector
        {
            get
            {
                IQueueConnector value = this.DataContext as IQueueConnector;
                if (value != null)
                {
                    return value;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Runs once per instance, the first time a non-null PageHost is assigned.
        /// </summary>
        protected virtual void OnLoadComplete()
        {

        }

        #region IQueueConnectorAdminDesigner Members

        public bool IsClosing
        {
            get;
            set;
        }

        public IClientPageHost PageHost
        {
            get
            {
                return _PageHost;
            }
            // Setting the same host again, or null, does nothing beyond the assignment. Exceptions
            // from OnLoadComplete are handled here and do not propagate, and _Loaded then stays
            // false, so OnLoadComplete runs again on the next new non-null host.
            set
            {
                try
                {
                    if (value != _PageHost)
                    {
                        _PageHost = value;

                        if (_PageHost != null)
                        {
                            if (!_Loaded)
                            {
                                OnLoadComplete();
                                _Loaded = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                }
            }
        }

        public virtual String DisplayName
        {
            get { return PelneRex.Client.Globalization.Shared.UndefinedQueueConnector; }
        }
        public virtual String Icon
        {
            get { return "PelneRex.Resonance.ClientFramework;component/images/messages_64.png"; }
        }

        /// <summary>
        /// Subclasses must override this and ObjectType; the base versions throw.
        /// </summary>
        public virtual ISerializor CreateNewObjectInstance()
        {
            throw PelneRexException.NotSupportedException("CreateNewObjectInstance");
        }
        public virtual Type ObjectType 
        {
            get { throw PelneRexException.NotSupportedException("ObjectType"); }
        }

        /// <summary>
        /// Leaves the auth browser open by default.
        /// </summary>
        public virtual void OnAuthWebBrowserNavigating(Uri uri, out bool closeBrowser)
        {
            closeBrowser = false;
        }
            
        public virtual void OnAuthWebBrowserNavigated(Uri uri, out bool closeBrowser)
        {
            closeBrowser = false;
        }

        public virtual void OnAuthWebBrowserClosed()
        { 
        }

        /// <summary>
        /// Allows the Queue to specify browser cache should be cleaned out before an auth operation.  WebBrowser 2 does not support turning off caching, 
        /// renably cleaning out the cache so allowing another user to login is hard without clearing related resourcess.
        /// An example of when you may want to clean out cache is If you are loggign in (writing) to a queue on behalf of another user without requiring
        /// a SSO login from the other user.
        /// </summary>
        /// <returns>true to clean out the Queues' related cache upon a auth operation </returns>
        public bool CleanAuthWebBrowserCache
        {
            get { return false; }
        }

        /// <summary>
        /// Notifies the queue admin plugin that it has been loaded into a page that
        /// contains a dark background (i.e. the design surface). This lets the
        /// plugin adjust things that don't look good against a dark background.
        /// </summary>
        public bool IsOnDarkBackground
        {
            get
            {
                return _IsOnDarkBackground;
            }
            set
            {
                // Raises PropertyChanged only when the value actually changes.
                if (_IsOnDarkBackground == value)
                    return;
                _IsOnDarkBackground = value;
                this.RaisePropertyChanged("IsOnDarkBackground");
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
