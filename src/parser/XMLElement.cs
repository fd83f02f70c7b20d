/*
 * Records one XML node's type and text together with its line and position in the input. Dispose
 * has nothing to release.
 */
using System;
using System.Xml;

namespace parser
{
    public class XMLElement : IDisposable
    {
        public String value;
        public XmlNodeType type;
        public int line;
        public int position;

        public XMLElement(XmlNodeType para_type, String para_value, int para_line, int para_position)
        {
            value = para_value;
            type = para_type;
            line = para_line;
            position = para_position;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
