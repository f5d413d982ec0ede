/*
 * Describes one service entry by name, kind, address, version and compile time. Each property is
 * marked XmlAttribute, so XmlSerializer reads and writes it as an attribute of the item's element
 * rather than as a child element, and Compile uses the XML dateTime format there.
 */
using System;
using System.Xml.Serialization;

namespace DRARELOR.Scan.Models
{
    public class ServiceItem
	{
        private string _Name;
        private string _Kind;
        private string _Address;
        private string _Version;
        private DateTime _Compile;
        [XmlAttribute]
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }
        [XmlAttribute]
        public string Kind
        {
            get { return this._Kind; }
            set { this._Kind = value; }
        }
        [XmlAttribute]
        public string Address
        {
            get { return this._Address; }
            set { this._Address = value; }
        }
        [XmlAttribute]
        public string Version
        {
            get { return this._Version; }
            set { this._Version = value; }
        }
        [XmlAttribute]
        public DateTime Compile
        {
            get { return this._Compile; }
            set { this._Compile = value; }
        }
    }
}
