using System.Linq;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.TextBuilder
{
    /// <summary>
    /// Represents a "string" part that will always return the same string no matter what happens.
    /// </summary>
    public class TextPartString : TextPartBase
    {
        #region Private Fields

        private string _stringValue = null!;
        #endregion

        #region Public TP Base-backed Properties

        /// <summary>
        /// Get or set the value of the string
        /// </summary>
        [SerializorProperty("sV")]
        public string StringValue
        {
            get
            {
                return _stringValue;
            }
            set
            {
                // Control characters such as tabs and newlines are removed, so "a\tb" is stored as
                // "ab"; the comparison below uses the cleaned value.
                string? newStringValue = value;
                if (value != null)
                {
                    newStringValue = string.Concat(value.Select(c => char.IsControl(c) ? string.Empty : c.ToString()));
                }

                if (_stringValue == newStringValue)
                    return;

                // The undo entry is recorded before the field changes, keeping the old value for
                // undo; the action calls this setter, so undo and redo strip and notify the same
                // way.
                this.AddUndoRedoAction(this.UndoRedoPropertyName + " string value", x => this.StringValue = x, _stringValue, newStringValue);
                _stringValue = newStringValue;
                this.RaisePropertyChanged("StringValue");
                this.RaiseCurrentValueChange();
            }
        }        
        #endregion

        /// <summary>
        /// Get the static string value of this part
        /// </summary>
        public override string Text
        {
            get
            {
                return _stringValue;
            }
        }

        /// <summary>
        /// Clone a new <see cref="TextPartString"/> instance and return it
        /// </summary>
        /// <returns></returns>
        public override ITextPart Clone()
        {
            // The clone goes through the setter, but it has no builder yet, so the undo property
            // name is null.
            return new TextPartString
            {
                Name = this.Name,
                StringValue = this._stringValue
            };
        }
    }
}
