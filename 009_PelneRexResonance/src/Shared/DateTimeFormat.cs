namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// A named date and time format: the name it is offered under (for example "Short date") and
    /// the .NET format string it stands for (for example "d"). LocalizedName is the text shown to
    /// the user; it is the name until a translation is set.
    /// </summary>
    public class DateTimeFormat
    {
        private string _localizedName;

        public string Name { get; set; }

        public string SystemFormat { get; set; }

        public string LocalizedName
        {
            get { return string.IsNullOrEmpty(_localizedName) ? Name : _localizedName; }
            set { _localizedName = value; }
        }

        public override string ToString()
        {
            return LocalizedName ?? string.Empty;
        }
    }
}
