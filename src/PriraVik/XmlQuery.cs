/*
 * Carries one Query element from a source document, its name, and the object id later written into
 * its id attribute when it is copied to a merged file.
 */
using System.Xml;

namespace PriraVik
{
    public class XmlQuery
    {
        public int ID { get; set; }
        public string QueryName { get; set; }
        public XmlElement QueryNode { get; set; }

        public void SetNode(XmlElement NodeToSet, ref XmlDocument _OwnerDocument)
        {
            QueryNode = NodeToSet;
        }

        public XmlElement GetNode()
        {
            return QueryNode;
        }
    }
}
