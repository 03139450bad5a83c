/*
 * Helpers that search only the direct children of an XML element for elements with an exact,
 * case-sensitive name, skipping text, comment and other non-element nodes.
 */
using System.Xml;
using System.Collections.Generic;

namespace RENVAREN.Util
{
    public enum TextFormat
    {
        Unknown, XML, CSV, TSV, HTML
    }

    public class XmlFunc
    {
        private XmlFunc() { }

        /// <summary>
        /// Returns the first match in document order, or null when none exists.
        /// </summary>
        public static System.Xml.XmlElement GetChildElement( System.Xml.XmlElement parent, string name )
        {
            foreach( System.Xml.XmlNode node in parent.ChildNodes)
                if( node.NodeType == System.Xml.XmlNodeType.Element 
                    && node.Name == name )
                    return (System.Xml.XmlElement)node;
            return null;
        }

        /// <summary>
        /// Returns every match in document order; the list is empty rather than null when nothing
        /// matches.
        /// </summary>
        public static List<System.Xml.XmlElement> GetChildElements(System.Xml.XmlElement parent, string name)
        {
            List<XmlElement> list = new List<XmlElement>();
            foreach( System.Xml.XmlNode node in parent.ChildNodes)
                if( node.NodeType == System.Xml.XmlNodeType.Element 
                    && node.Name == name )
                    list.Add( node as XmlElement );
            return list;
        }
    }    
}
