using System.Linq;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.TextBuilder
{
    /// <summary>
    /// Describes a value from the parent <see cref="TextBuilder"/> context
    /// </summary>
    public class TextPartContextValue : TextPartBase
    {
        #region ContextKey
        private string _contextKey = null!;

        /// <summary>
        /// Gets or sets the context key.
        /// </summary>
        /// <value>The context key.</value>
        [SerializorProperty("cK")]
        public string ContextKey
        {
            get
            {
                return this._contextKey;
            }
            // Changing the key records no undo action and raises no current-value change, so the
            // builder's Text notification does not fire.
            set
            {
                if (this._contextKey == value)
                    return;

                this._contextKey = value;
                this.RaisePropertyChanged("ContextKey");
            }
        }
        #endregion


        /// <summary>
        /// Computions the context parameter from the parent text builder.
        /// </summary>
        public override string Text
        {
            get
            {
                // A part not yet in a builder renders as an empty string.
                if (this.Builder == null)
                {
                    return "";
                }
                return this.Builder.GetContextValue(this._contextKey);
            }
        }

        /// <summary>
        /// Reads the given context directly, so a peek works without a builder or a context set on
        /// it.
        /// </summary>
        public override string PeekText(TextContext context)
        {
            return context.GetParameter(this._contextKey);
        }

        /// <summary>
        /// Clone a new <see cref="TextPartContextValue"/> instance.
        /// </summary>
        /// <returns></returns>
        public override ITextPart Clone()
        {
            return new TextPartContextValue
            {
                Name = this.Name,
                ContextKey = this._contextKey
            };
        }
    }
}
