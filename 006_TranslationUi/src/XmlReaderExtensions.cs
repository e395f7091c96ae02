using System.Xml;

namespace TranslationUi
{
    internal static class XmlReaderExtensions
    {
        /// <summary>
        /// The reader must be on, or able to move to, a start element. Otherwise an XmlException is
        /// thrown. Returns the concatenated text, or an empty string for an empty element.
        /// </summary>
        public static string ReadElementText(this XmlReader reader)
        {
            // An empty element has no content; the reader stays on it, as it stays before the
            // end tag of one with content.
            if (reader.IsEmptyElement)
                return string.Empty;
            ReaderCalls.ReadStart(reader);
            // Stops at the end tag or at a child element and leaves the end tag unread.
            return ReaderCalls.ReadContentText(reader);
        }

        internal class ReaderCalls
        {
            public ReaderCalls()
            {
            }

            internal static void ReadStart(object d)
            {
                ((XmlReader)d).ReadStartElement();
            }

            internal static string ReadContentText(object d)
            {
                return ((XmlReader)d).ReadContentAsString();
            }
        }
    }
}
