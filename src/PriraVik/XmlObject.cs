/*
 * Holds one object entry read from a source file and rebuilds it as an Object element with a
 * DefaultOutput child, keeping the id it was written with so queries can find it by name.
 */
using System;
using System.Xml;

namespace PriraVik
{
    public class XmlObject
    {
        public string Type { get; protected set; }
        private string DefaultOutput { get; set; }
        private string Name { get; set; }
        public int ID { get; set; }

        public string GetName() { return Name; }

        public XmlObject(string _Type, string _DefaultOutput, string _Name)
        {
            Type = _Type;
            DefaultOutput = _DefaultOutput;
            Name = _Name;
        }
        
        /// <summary>
        /// Builds the element inside the target document; storing _id in ID is a side effect the
        /// query pass depends on, so this must run before any id lookup.
        /// </summary>
        public XmlElement GetNode(ref XmlDocument _OwnerDocument, int _id)
        {
            XmlElement objNode = _OwnerDocument.CreateElement("Object");
            objNode.SetAttribute("type", Type);
            objNode.SetAttribute("id", _id.ToString());
            objNode.SetAttribute("name", Name);
            objNode.SetAttribute("xmlns", "qv");

            ID = _id;

            XmlElement defaultOutput = _OwnerDocument.CreateElement("DefaultOutput");
            defaultOutput.SetAttribute("type", DefaultOutput);
            objNode.AppendChild(defaultOutput);

            return objNode;
        }
    }
}
