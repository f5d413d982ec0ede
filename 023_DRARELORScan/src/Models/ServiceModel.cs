/*
 * Holds a service list response: a rule, an IP, a province, a city, a service time kept as an
 * unparsed string, and an array of ServiceItem entries. No member carries an XML attribute, so
 * under XmlSerializer each one is a child element.
 */
using System.Xml.Serialization;

namespace DRARELOR.Scan.Models
{
    public class ServiceModel
	{
        private string _Rule;
        private string _IP;
        private string _Province;
        private string _City;
        private string _ServiceTime;
        private ServiceItem[] _Items;

        public string Rule
        {
            get
            {
                return this._Rule;
            }
            set
            {
                this._Rule = value;
            }
        }

        public string IP
        {
            get
            {
                return this._IP;
            }
            set
            {
                this._IP = value;
            }
        }

        public string Province
        {
            get
            {
                return this._Province;
            }
            set
            {
                this._Province = value;
            }
        }

        public string City
        {
            get
            {
                return this._City;
            }
            set
            {
                this._City = value;
            }
        }

        public string ServiceTime
        {
            get
            {
                return this._ServiceTime;
            }
            set
            {
                this._ServiceTime = value;
            }
        }

        /// <summary>
        /// Exposed as Services but backed by _Items; the array is null until assigned, so callers
        /// must check it before iterating.
        /// </summary>
        public ServiceItem[] Services
        {
            get
            {
                return this._Items;
            }
            set
            {
                this._Items = value;
            }
        }

    }
}
