/*
 * Serializes XElements to text while removing characters that XML 1.0 does not allow.
 * ToStringIgnoreInvalidChars drives a nested XmlTextWriter subclass whose WriteString override
 * passes each text through ToValidXmlCharactersString. That method finds the first bad character
 * with IndexOfFirstInvalidXMLChar and rebuilds the string from that point, testing one char at a
 * time with IsLegalXmlChar. Surrogate pairs are treated as one unit and kept, while lone
 * surrogates are dropped.
 */
using System.Linq;
using System.Xml;

namespace System.Xml.Linq
{
    public static class XElementExtention
    {
        

        /// <summary>
        /// Returns null for a null element; indentChar is applied only when given, otherwise the
        /// writer's default stays.
        /// </summary>
        public static string ToStringIgnoreInvalidChars(this XElement xml, bool deleteInvalidChars = true, bool indent = true, char? indentChar = null)
        {
            if (xml == null)
            {
                return null;
            }
            var stringwriter = new System.IO.StringWriter();
            using (var xmlwriter = new XmlTextWriterIgnoreInvalidChars(stringwriter, deleteInvalidChars))
            {
                xmlwriter.Formatting = indent ? Formatting.Indented : Formatting.None;
                if (indentChar != null)
                {
                    xmlwriter.IndentChar = indentChar.Value;
                }

                xml.WriteTo(xmlwriter);
            }
            // The string is read only after the using block has disposed the XML writer, so all
            // buffered output has been flushed into the StringWriter.
            return stringwriter.ToString();
        }

        public static string ToValidXmlCharactersString(string s, int startIndex = 0)
        {
            var firstInvalidChar = IndexOfFirstInvalidXMLChar(s, startIndex);

            // Early out
            // if there is no invalid XML character then don't attempt to do anything to the string
            if (firstInvalidChar < 0)
            {
                return s;
            }
            startIndex = firstInvalidChar;



            int sLength = s.Length;
            var returnMe = new System.Text.StringBuilder(sLength);



            if (startIndex > 0)
            {
                returnMe.Append(s, 0, startIndex);
            }
            for (var i = startIndex; i < sLength; i++)
            {
                // A valid high-low pair is copied as two chars and the index skips the low half;
                // an unpaired surrogate falls through to IsLegalXmlChar and is dropped.
                if (char.IsSurrogatePair(s, i))
                {
                    returnMe.Append(s, i, 2);
                    i++;
                }
                else if (IsLegalXmlChar(s[i]))
                {
                    returnMe.Append(s[i]);
                }
            }
            return returnMe.ToString();
        }

        /// <summary>
        /// http://stackoverflow.com/questions/885114/find-invalid-xml-character/1134150#1134150
        /// </summary>
        /// <param name="s"></param>
        /// <returns>-1 if no invalid XML are found</returns>
        public static int IndexOfFirstInvalidXMLChar(string s, int startIndex = 0)
        {
            // Empty input or a start at or past the end returns -1; a negative start is treated as
            // 0.
            if (!string.IsNullOrEmpty(s) && startIndex < s.Length)
            {
                if (startIndex < 0) startIndex = 0;
                var ln = s.Length;
                for (var i = startIndex; i < ln; i++)
                {
                    // IsSurrogatePair returns false at the last index, so a trailing high
                    // surrogate is reported as invalid.
                    if (char.IsSurrogatePair(s, i))
                    {
                        i++;
                        continue;
                    }
                    if (!IsLegalXmlChar(s[i]))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// http://stackoverflow.com/questions/885114/find-invalid-xml-character/1134150#1134150
        /// </summary>
        public static bool IsLegalXmlChar(char c)
        {
            if(c > 31 && c <= 55295)
            {
                return true;
            }
            // Below 32 only tab, line feed and carriage return are legal, so 11 (vertical tab) is
            // rejected.
            if(c < 32)
            {
                return c == 9 || c == 10 || c == 13;
            }
            // Surrogates (55296–57343), 65534 and 65535 are rejected. A char can never exceed
            // 65535, so the last test is always false. Well-formed surrogate pairs are kept by the
            // string-level callers, which check pairs before calling this method.
            return (c >= 57344 && c <= 65533) || c > 65535;
        }
        public class XmlTextWriterIgnoreInvalidChars : XmlTextWriter
        {
            public bool DeleteInvalidChars { get; set; }
            public XmlTextWriterIgnoreInvalidChars(System.IO.TextWriter w, bool deleteInvalidChars = true) : base(w)
            {
                DeleteInvalidChars = deleteInvalidChars;
            }
            /// <summary>
            /// Null text, or any text when DeleteInvalidChars is false, goes to the base writer
            /// unchanged.
            /// </summary>
            public override void WriteString(string text)
            {
                if (text != null && DeleteInvalidChars)
                {
                    text = XElementExtention.ToValidXmlCharactersString(text);
                }
                base.WriteString(text);
            }
        }
    }
}
