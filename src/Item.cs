/*
 * Holds one entry's Url, Cat and Name and serializes them itself as three attributes on one XML
 * element, so WriteXml and ReadXml must use the same names "Cat", "Url" and "Name".
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace FavWonder
{
    [Serializable]
    public class Item : IXmlSerializable
    {        
        private string url;
        private string cat;
        private string name;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create an instance before calling
        /// ReadXml.
        /// </summary>
        public Item() { }
        public Item(string Url, string Cat, string Name)
        {
            this.url = Url;
            this.cat = Cat;
            this.name = Name;
        }

        /// <summary>
        /// Because the class implements IXmlSerializable, XmlSerializer calls WriteXml and ReadXml
        /// instead of honoring this attribute.
        /// </summary>
        [XmlAttribute]
        public string Cat
        {
            get { return cat; }
            set { cat = value; }
        }

        [XmlAttribute]
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        [XmlAttribute]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        #region IXmlSerializable 成员

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader r)
        {
            // GetAttribute returns null for a missing attribute, so that field becomes null.
            cat = r.GetAttribute("Cat");
            url = r.GetAttribute("Url");
            name = r.GetAttribute("Name");

            // Moves the reader off this element's start tag so the caller's reading continues at
            // the next node.
            r.Read();
        }

        public void WriteXml(XmlWriter w)
        {            
            w.WriteAttributeString("Cat", cat);
            w.WriteAttributeString("Url", url);
            w.WriteAttributeString("Name", name);
        }
        #endregion
    }
}
