/*
 * Groups four request strings: site, user, version and channel, each null by default and stored
 * without validation. Unlike ServiceItem it has no XmlAttribute markers, so under XmlSerializer
 * each property becomes a child element.
 */
using System;
using System.Xml.Serialization;

namespace DRARELOR.Scan.Models
{
	public class ServiceRequest
	{
        private string _Site;
        private string _User;
        private string _Version;
        private string _Channel;


        public string Site
        {
            get
            {
                return this._Site;
            }
            set
            {
                this._Site = value;
            }
        }

        public string User
        {
            get
            {
                return this._User;
            }
            set
            {
                this._User = value;
            }
        }

        public string Version
        {
            get
            {
                return this._Version;
            }
            set
            {
                this._Version = value;
            }
        }

        public string Channel
        {
            get
            {
                return this._Channel;
            }
            set
            {
                this._Channel = value;
            }
        }

    }
}
