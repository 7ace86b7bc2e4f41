/*
 * Serves as the UserControl base for channel admin plug-ins, with defaults that subclasses
 * override. The channel being edited is taken from DataContext: each DataContext change calls the
 * OnCurrentChannelChanged hook, and CurrentChannel returns the DataContext typed as IChannel.
 * One-time initialisation happens when a non-null PageHost is first assigned. That assignment
 * calls OnLoadComplete, which records whether the current session has a key vault provider and
 * notifies bindings through PropertyChanged. The designer members return fixed names and an icon.
 * The browser hooks never cancel navigation or close the browser, and the object factory members
 * throw not-supported.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.ChannelAdmin
{
    public class ChannelAdminBase : UserControl, IChannelAdminDesigner, IUserInterfacePlugin, INotifyPropertyChanged
    {
        /// <summary>
        /// This flag makes OnLoadComplete run at most once per instance with success, even if
        /// PageHost is later replaced.
        /// </summary>
        private bool _mLoaded;
        private IClientPageHost _pageHost;
        private bool _hasKeyVaultProvider;

        public ChannelAdminBase()
            : base()
        {
            DataContextChanged += ChannelAdminBase_DataContextChanged;
        }

        private void ChannelAdminBase_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            OnCurrentChannelChanged();
        }

        /// <summary>
        /// The hook also runs when DataContext changes to something that is not an IChannel; in
        /// that case CurrentChannel is null.
        /// </summary>
        protected virtual void OnCurrentChannelChanged()
        {

        }

        protected IChannel? CurrentChannel
        {
            get
            {
                if (DataContext is IChannel m)
                {
                    return m;
                }
                return null;
            }
        }

        protected virtual void OnLoadComplete()
        {
            // A missing session yields false.
            this.HasKeyVaultProvider = ClientSessionHelper.CurrentSession?.HasKeyVaultProvider ?? false;
        }

        #region Properties

        public bool IsClosing { get; set; }

        public virtual string ContactKeyName { get { return "Contact Key"; } }
        public virtual string ContactKeyPluralName { get { return "Contact Keys"; } }

        public virtual bool CleanAuthWebBrowserCache
        {
            get
            {
                return false;
            }
        }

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
                        // The flag is set only after OnLoadComplete returns. If OnLoadComplete
                        // throws, the host stays assigned but the flag stays false. Assigning the
                        // same host again is skipped by the inequality check, while assigning a
                        // different host retries the load.
                        if (_pageHost != null && !this._mLoaded)
                        {
                            OnLoadComplete();
                            this._mLoaded = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Exceptions from the setter or from OnLoadComplete are reported here instead
                    // of reaching the code that set PageHost.
                    AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
                }
            }
        }

        public bool HasKeyVaultProvider
        {
            get
            {
                return _hasKeyVaultProvider;
            }
            set
            {
                // Assigning the current value again raises no notification.
                if (_hasKeyVaultProvider == value)
                {
                    return;
                }

                _hasKeyVaultProvider = value;
                RaisePropertyChanged("HasKeyVaultProvider");
            }
        }

        public virtual bool ShowDeliveryMethod { get { return true; } }

        #endregion

        #region IChannelAdminDesigner

        public virtual string Category => PelneRex.Client.Globalization.Shared.General;

        public virtual string DisplayName => PelneRex.Client.Globalization.Shared.UndefinedChannel;

        public virtual string Icon => "PelneRex.Resonance.ClientFramework;component/images/speech_balloon_64.png";

        /// <summary>
        /// Subclasses that create channel objects must override this member, because the base
        /// version always throws.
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
        /// <summary>
        /// The default returns false, which never cancels navigation.
        /// </summary>
        public virtual bool CancelAuthWebBrowserNavigating(Uri uri)
        {
            return false;
        }

        /// <summary>
        /// The out parameter must be assigned; the default leaves the browser open.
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

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(String propertyName)
        {
            // Without subscribers, raising the event does nothing.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
