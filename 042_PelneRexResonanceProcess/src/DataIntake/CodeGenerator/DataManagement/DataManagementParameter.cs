/*
 * A string key-value pair that serializes its key under "key" and its value under "val" and raises
 * change notifications when either property changes. Macros such as the address parser keep these
 * pairs in their parameter lists.
 */
namespace PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement
{
    using PelneRex.Resonance.Process.DataIntake.FileDefinition;
    using PelneRex.Shared.Serialization;

    public class DataManagementParameter : SerializorBase
    {
        #region Fields

        private string _Key;
        private string _Value;

        #endregion

        #region Constructors

        public DataManagementParameter()
        {
        }

        /// <summary>
        /// Assigns through the properties, so a notification is raised for each argument that
        /// differs from the null initial field value.
        /// </summary>
        public DataManagementParameter(string key, string value)
        {
            this.Key = key;
            this.Value = value;
        }

        #endregion

        #region Public Properties

        [SerializorProperty("key")]
        public string Key
        {
            get
            {
                return this._Key;
            }

            // Compares with string ==, so reassigning an equal string raises no notification.
            set
            {
                if (this._Key == value)
                {
                    return;
                }

                this._Key = value;
                this.RaisePropertyChanged("Key");
            }
        }

        [SerializorProperty("val")]
        public string Value
        {
            get
            {
                return this._Value;
            }

            set
            {
                if (this._Value == value)
                {
                    return;
                }

                this._Value = value;
                this.RaisePropertyChanged("Value");
            }
        }

        #endregion
    }
}
