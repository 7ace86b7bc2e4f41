using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.AdaptorDesigner
{
    /// <summary>
    /// Base of the web adaptor admin pages: the adaptor being edited is the DataContext (set by the
    /// web analytics admin page), and OnLoadComplete runs once the first page host is handed in.
    /// </summary>
    public class WebAdaptorDesignerBase : UserControl, IWebAdaptorDesigner
    {
        private bool _loaded;
        private IClientPageHost _pageHost;

        public WebAdaptorDesignerBase()
        {
            // Every DataContext change calls OnCurrentAdaptorChanged, a change to null included.
            DataContextChanged += (sender, e) => OnCurrentAdaptorChanged();
        }

        /// <summary>
        /// The adaptor being edited, or null when the DataContext is not a web adaptor.
        /// </summary>
        protected IWebAdaptor CurrentAdaptor => DataContext as IWebAdaptor;

        protected virtual void OnCurrentAdaptorChanged()
        {
        }

        protected virtual void OnLoadComplete()
        {
        }

        public bool IsClosing { get; set; }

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
                    if (value != _pageHost)
                    {
                        _pageHost = value;
                        // OnLoadComplete runs for the first non-null host only.
                        if (_pageHost != null && !_loaded)
                        {
                            OnLoadComplete();
                            _loaded = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
                }
            }
        }

        public virtual string DisplayName => throw PelneRexException.NotSupportedException("DisplayName");

        public virtual string Icon => throw PelneRexException.NotSupportedException("Icon");

        public virtual ISerializor CreateNewObjectInstance()
        {
            throw PelneRexException.NotSupportedException("CreateNewObjectInstance");
        }

        public virtual Type ObjectType => throw PelneRexException.NotSupportedException("ObjectType");

        public virtual bool CleanAuthWebBrowserCache => false;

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
    }
}
