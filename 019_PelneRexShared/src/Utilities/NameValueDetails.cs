/*
 * A name paired with a value. The value is typed object but starts as a string, which is empty
 * when only a name is given.
 */
namespace PelneRex.Shared.Utilities
{
    public class NameValueDetails
    {
        public NameValueDetails(string name)
            : this(name, "")
        {
        }
        public NameValueDetails(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }

    }
}
