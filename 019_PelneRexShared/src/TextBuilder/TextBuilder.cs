using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.Specialized;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.TextBuilder
{
    /// <summary>
    /// Provides the ability for data-driven text to be generated, storing a collection of <see cref="ITextPart"/> classes
    /// that can be contain a string or compute a string.
    /// </summary>
	public class TextBuilder : SerializorBase
	{
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public TextBuilder()
        {
            this.TextParts = new OrderedCollection<ITextPart>();
        }
        #endregion

        #region Context
        private TextContext? _context;

        /// <summary>
        /// Set the context for the builder
        /// </summary>
        /// <param name="context">The text context</param>
        public void SetContext(TextContext context)
        {
            this._context = context;
        }

        /// <summary>
        /// Gets the context value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
		public string GetContextValue(string key)
        {
            // With no context set, every context value resolves to an empty string.
            if(this._context == null)
            {
                return "";
            }

            return this._context.GetParameter(key);
        }
        #endregion

        /// <summary>
        /// Gets or sets the undo redo parent.
        /// </summary>
        /// <value>The undo redo parent.</value>
        public ISerializor? UndoRedoParent { get; set; }

        /// <summary>
        /// Gets or sets the name of the undo redo property.
        /// </summary>
        /// <value>The name of the undo redo property.</value>
        public string? UndoRedoPropertyName { get; set; }

        /// <summary>
        /// Initializes for undo redo.
        /// </summary>
        /// <param name="undoredoParent">The undoredo parent.</param>
        /// <param name="undoredoPropertyName">Name of the undoredo property.</param>
        public void InitializeForUndoRedo(ISerializor undoredoParent, string undoredoPropertyName)
        {
            try
            {
                this.UndoRedoParent = undoredoParent;
                this.UndoRedoPropertyName = undoredoPropertyName;

                if(this._textParts != null)
                {
                    this._textParts.Initialize(this.UndoRedoParent, this.UndoRedoPropertyName);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        #region ISerializor Members

        #region IUndoRedo Members

        /// <summary>
        /// Gets the undo redo manager to use for this
        /// </summary>
        /// <value>The undo redo manager.</value>
        public override UndoRedoManager UndoRedoManager
        {
            get
            {
                if (this.UndoRedoParent == null)
                {
                    return base.UndoRedoManager;
                }
                else
                {
                    return this.UndoRedoParent.UndoRedoManager;
                }
            }
        }
        #endregion
        #endregion

        #region Collections

		private OrderedCollection<ITextPart>? _textParts;

        // Serialization property.
        [SerializorProperty("prt", PropogateSaveStatus = true)]
		public OrderedCollection<ITextPart>? TextParts
		{
			get { return this._textParts; }
			// Unhooks the old collection first so a replaced collection no longer drives this
			// builder's change events.
			set
			{
				if (this._textParts == value)
					return;

                if (this._textParts != null)
                {
                    this._textParts.CollectionChanged -= new NotifyCollectionChangedEventHandler(_TextParts_CollectionChanged);
                }

				this._textParts = value;                

                if (this._textParts != null)
                {
                    // IMPORTANT: We always need to remember to initialize the collection if it's in a context
                    // where it's really needed.
                    if (this.UndoRedoParent != null)
                    {
                        this._textParts.Initialize(this.UndoRedoParent, this.UndoRedoPropertyName);
                    }

                    this._textParts.CollectionChanged += new NotifyCollectionChangedEventHandler(_TextParts_CollectionChanged); 
                }

				this.RaisePropertyChanged("TextParts");
			}
		}
        #endregion

        /// <summary>
        /// Combines all the <see cref="ITextPart"/>s to produce a computed string result.
        /// </summary>
        /// <returns></returns>
        public string Text
        {
            // Parts are concatenated in collection order; a null collection throws and is logged
            // and rethrown.
            get
            {
                try
                {
                    var result = new StringBuilder(128);
                    foreach (ITextPart thisPart in this._textParts)
                    {
                        result.Append(thisPart.Text);
                    }
                    return result.ToString();
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Combines the peeked values of all the <see cref="ITextPart"/>s using the given context.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public string PeekText(TextContext context)
        {
            try
            {
                var result = new StringBuilder(128);
                foreach (ITextPart thisPart in this._textParts)
                {
                    result.Append(thisPart.PeekText(context));
                }
                return result.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Raises the text change.
        /// </summary>
        internal void RaiseTextChange()
        {
            this.RaisePropertyChanged("Text");
        }

        /// <summary>
        /// Setting Builder on added parts lets context parts resolve values and routes their undo
        /// actions; Remove clears it. Other actions, such as Reset, change no back-references.
        /// </summary>
        void _TextParts_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Handle cross references
            if ((e.Action == NotifyCollectionChangedAction.Add) && (e.NewItems != null))
            {
                foreach (ITextPart newItem in e.NewItems)
                {
                    newItem.Builder = this;
                    // Start monitoring editing status events
                    MonitorChildObjectEditStatusEvents(newItem);
                }
            }
            else if ((e.Action == NotifyCollectionChangedAction.Remove) && (e.OldItems != null))
            {
                foreach (ITextPart itemToRemove in e.OldItems)
                {
                    itemToRemove.Builder = null;
                    // Stop monitoring editing status events
                    UnmonitorChildObjectEditStatusEvents(itemToRemove);
                }
            }

            this.RaiseTextChange();

            // Runs after the links are updated so the edit status reflects the new membership.
            this.PropogateEditStatus();
        }
    }

    /// <summary>
    /// Implements a context for the TextBuilder: essentially a collection of parameters used to resolve
    /// context sensitive values in the text.
    /// </summary>
	public class TextContext
	{
        private readonly Dictionary<string, string> _parameters;

        /// <summary>
        /// Instantiate the context.
        /// </summary>
		public TextContext()
		{
            this._parameters = new Dictionary<string, string>();
		}

        /// <summary>
        /// Set a parameter into the context
        /// </summary>
        /// <param name="key">The key of the parameter</param>
        /// <param name="param">The value of the parameter</param>
        public void SetParameter(string key, string param)
        {
            // The indexer overwrites an existing key instead of throwing on duplicates.
            this._parameters[key] = param;
        }

        /// <summary>
        /// Gets a parameter from the context
        /// </summary>
        /// <param name="key">The key for the parameter we want to retrieve</param>
        /// <returns>An string or the parameter or an empty string if the parameter is not found</returns>
        public string GetParameter(string key)
        {
            // A missing key yields an empty string rather than an exception.
            if (!this._parameters.ContainsKey(key))
            {
                return "";
            }
            return this._parameters[key];
        }
	}
}
