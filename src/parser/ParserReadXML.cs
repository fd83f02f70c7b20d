using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;

namespace parser
{
    public partial class Parser
    {
        /// <summary>
        /// Reads the component file node by node into content: an element start, then each of its
        /// attributes as an Attribute item (its name) followed by a Text item (its value), then its
        /// texts and child elements, then its end (an empty element gets one too). With validation
        /// on, the file is checked against the project's local schemas or, when the project reads
        /// them from the Internet, against those its xsi:schemaLocation names. A failure is
        /// reported as status text and sets validation_error.
        /// </summary>
        internal void ReadXML(XmlContentList content, BackgroundWorker worker)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            try
            {
                if (m_validateXMLFile != 0)
                {
                    settings.ValidationType = ValidationType.Schema;
                    settings.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);
                    if (access_xsd_schema_from_internet == 0)
                    {
                        foreach (string location in schemaLocations)
                        {
                            settings.Schemas.Add(null, location.Trim());
                        }
                    }
                    else
                    {
                        settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessSchemaLocation;
                        settings.XmlResolver = new XmlUrlResolver();
                    }
                }
                using (XmlReader reader = XmlReader.Create(filename, settings))
                {
                    IXmlLineInfo info = (IXmlLineInfo)reader;
                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                bool empty = reader.IsEmptyElement;
                                string name = reader.Name;
                                content.ElementAdd(new XMLElement(XmlNodeType.Element, name, info.LineNumber, info.LinePosition));
                                while (reader.MoveToNextAttribute())
                                {
                                    content.ElementAdd(new XMLElement(XmlNodeType.Attribute, reader.Name, info.LineNumber, info.LinePosition));
                                    content.ElementAdd(new XMLElement(XmlNodeType.Text, reader.Value, info.LineNumber, info.LinePosition));
                                }
                                if (empty)
                                {
                                    content.ElementAdd(new XMLElement(XmlNodeType.EndElement, name, info.LineNumber, info.LinePosition));
                                }
                                break;
                            case XmlNodeType.Text:
                            case XmlNodeType.CDATA:
                                content.ElementAdd(new XMLElement(XmlNodeType.Text, reader.Value, info.LineNumber, info.LinePosition));
                                break;
                            case XmlNodeType.EndElement:
                                content.ElementAdd(new XMLElement(XmlNodeType.EndElement, reader.Name, info.LineNumber, info.LinePosition));
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                validation_error = 1;
                worker.ReportProgress(3, ex.Message);
            }
        }
    }
}
