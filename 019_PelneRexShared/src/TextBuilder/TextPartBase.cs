using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.TextBuilder
{    
    #region Public Abstract Base Class
    /// <summary>
    /// An abstract base class for implementing the <see cref="ITextPart"/> interface.
    /// </summary>
    public abstract class TextPartBase : SerializorBase, ITextPart
    {
        /// <summary>
        /// Each subclass must copy its own settings; the factory relies on this to hand out fresh
        /// parts from templates.
        /// </summary>
        public abstract ITextPart Clone();        

        #region ITextPart members
        /// <summary>
        /// The string value of this text part.
        /// </summary>
        public abstract string Text { get; }

        /// <summary>
        /// The builder this part belongs to.
        /// </summary>               
        public TextBuilder? Builder { get; set; }           
        
        /// <summary>
        /// Peek ahead to what the value will be when building this text.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public virtual string PeekText(TextContext context)
        {
            return this.Text;
        }
        #endregion


        #region Protected members

        /// <summary>
        /// Raises the current value change.
        /// </summary>
        protected void RaiseCurrentValueChange()
        {
            // The builder is notified as well so its combined Text is raised whenever one part
            // changes.
            this.RaisePropertyChanged("CurrentValue");
            this.Builder?.RaiseTextChange();
        }

        /// <summary>
        /// Gets the name of the undo redo property.
        /// </summary>
        /// <value>The name of the undo redo property.</value>
        protected string? UndoRedoPropertyName
        {
            get
            {
                return this.Builder?.UndoRedoPropertyName;
            }
        }
        #endregion
        
        #region ISerializor Members

        #region IUndoRedo Members

        /// <summary>
        /// Gets the undo redo manager to use for this
        /// </summary>
        /// <value>The undo redo manager.</value>
        public override UndoRedoManager UndoRedoManager
        {
            // A part attached to a builder with an undo/redo parent records its edits in that
            // parent's manager, so one undo history covers the whole owner.
            get
            {
                if (this.Builder?.UndoRedoParent == null)
                {
                    return base.UndoRedoManager;
                }
                else
                {
                    return this.Builder.UndoRedoParent.UndoRedoManager;
                }
            }
        }
        #endregion
        #endregion
        #region IOrderedObject implementation
        private int _order;

        public int Order
        {
            get { return _order; }
            set
            {
                if (this._order == value)
                    return;

                this._order = value;
                this.RaisePropertyChanged("Order");
            }
        }

        /// <summary>
        /// Always false and the setter ignores input, so text parts can always be reordered.
        /// </summary>
        public bool IsFixedOrder
        {
            get { return false; }
            set { }
        }
        #endregion
    }
    #endregion
}
