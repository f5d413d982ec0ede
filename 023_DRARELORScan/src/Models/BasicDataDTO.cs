/*
 * Holds a code, name and value as three plain strings, each null until assigned and stored without
 * validation.
 */
using Newtonsoft.Json;
using NewLife.Reflection;
using NewLife.Log;

namespace DRARELOR.Scan.Models
{
	public class BasicDataDTO
    {
		private string _Code;
		private string _Name;
		private string _Value;

        public string Code
        {
            get { return this._Code; }
            set { this._Code = value; }
        }

        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }

        /// <summary>
        /// Kept as a string whatever the data, so callers convert it themselves.
        /// </summary>
        public string Value
        {
            get { return this._Value; }
            set { this._Value = value; }
        }

    }
}
