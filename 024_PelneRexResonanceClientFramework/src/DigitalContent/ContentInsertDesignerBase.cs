using PelneRex.Client.Globalization;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.DigitalContent
{
    /// <summary>
    /// Base for content insert designers: it edits nothing, and derived designers override the
    /// title, permissions, icon and object creation they support.
    /// </summary>
    public class ContentInsertDesignerBase : ContentControl, IContentInsertDesigner, IUserInterfacePlugin, INotifyPropertyChanged
    {
        public static readonly DependencyProperty ContentInsertProperty = DependencyProperty.Register("ContentInsert", typeof(IContentInsert), typeof(ContentInsertDesignerBase), new PropertyMetadata(null));

        static ContentInsertDesignerBase()
        {
            // Points the default style key at this type so a theme style keyed on
            // ContentInsertDesignerBase applies unless a derived type overrides it again.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ContentInsertDesignerBase), new FrameworkPropertyMetadata(typeof(ContentInsertDesignerBase)));
        }

        /// <summary>
        /// The ContentInsert being edited by this designer.
        /// </summary>
        public IContentInsert ContentInsert
        {
            get { return (IContentInsert)GetValue(ContentInsertProperty); }
            set { SetValue(ContentInsertProperty, value); }
        }

        public virtual String Title
        {
            get
            {
                return PelneRex.Client.Globalization.Shared.UndefinedContentInsert;
            }
        }

        /// <summary>
        /// All three permission flags default to false, so a designer has to opt in to editing,
        /// file info and the chooser.
        /// </summary>
        public virtual Boolean IsEditAllowed
        {
            get { return false; }
        }

        /// <summary>
        /// Get whether or not the designer view file info is allowed
        /// </summary>
        public virtual Boolean IsViewFileInfoAllowed
        {
            get { return false; }
        }

        public virtual Boolean IsChooserAllowed
        {
            get { return false; }
        }

        public virtual ISerializor CreateNewObjectInstance()
        {
            // Derived designers that can create objects must override this, since the base always
            // throws.
            throw PelneRexException.NotSupportedException("CreateNewObjectInstance");
        }

        public virtual String DisplayName
        {
            get { return PelneRex.Client.Globalization.Shared.UndefinedContentInsert; }
        }

        public virtual String Icon
        {
            get { return "PelneRex.Resonance.ClientFramework;component/images/template_64.png"; }
        }

        public virtual Type ObjectType
        {
            // Throws rather than returning null, so callers learn at once that a derived designer
            // failed to override it.
            get { throw PelneRexException.NotSupportedException("ObjectType"); }
        }

        private ITextContent _TopLevelTextContent;
        /// <summary>
        /// The text content that contains this content object, if one exists.
        /// </summary>
        public ITextContent TopLevelTextContent
        {
            get
            {
                return _TopLevelTextContent;
            }
            private set
            {
                // Setting the same instance again raises no PropertyChanged, so bindings are not
                // refreshed for nothing.
                if (ReferenceEquals(_TopLevelTextContent, value))
                {
                    return;
                }
                _TopLevelTextContent = value;
                RaisePropertyChanged("TopLevelTextContent");
            }
        }

        private ITextContent _CurrentTextContent;
        /// <summary>
        /// The text content that is currently owned by this content insert, which may be the same as <see cref="P:TopLevelTextContent" /> or may be a different object.
        /// </summary>
        public ITextContent CurrentTextContent
        {
            get
            {
                return _CurrentTextContent;
            }
            private set
            {
                if (ReferenceEquals(_CurrentTextContent, value))
                {
                    return;
                }
                _CurrentTextContent = value;
                RaisePropertyChanged("CurrentTextContent");
            }
        }

        /// <summary>
        /// The top-level content is set before the current content, so a listener to
        /// CurrentTextContent already sees the matching top-level value.
        /// </summary>
        public void SetTextContent(ITextContent topLevelTextContent, ITextContent currentTextContent)
        {
            TopLevelTextContent = topLevelTextContent;
            CurrentTextContent = currentTextContent;
        }

        /// <summary>
        /// Returns the named shared regions of the top-level content, sorted by name, or an empty
        /// list when there is no top-level content.
        /// </summary>
        protected List<ContentCell> GetSharedContentCells()
        {
            var htmlContent = TopLevelTextContent as HTMLContent;
            if (htmlContent != null)
            {
                // Only HTMLContent has a layout, so any other type gives an empty list.
                // Cells whose shared region name is blank are left out.
                return (from cell in htmlContent.ContentLayout.Cells
                        where cell.IsSharedRegion && !string.IsNullOrWhiteSpace(cell.SharedRegionName)
                        orderby cell.SharedRegionName
                        select cell).ToList();
            }
            return new List<ContentCell>();
        }

        /// <summary>
        /// Notifies property changed to listeners.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raise property change event.
        /// </summary>
        protected void RaisePropertyChanged(String propertyName)
        {
            // The handler is copied first so a listener that unsubscribes between the check and
            // the call cannot cause a null call.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
