using System;

namespace DRARELOR.Scan.ClientData.Utilities
{
    /// <summary>
    /// AllowMultiple lets one property carry several pattern and type pairs, so one field can
    /// accept more than one barcode format.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
    public class BarCodeAttribute : Attribute
    {
        private string _work;
        private Type _entry;

        /// <summary>
        /// Barcode type matching
        /// </summary>
        public string Name
        {
            get { return _work; }
            set { _work = value; }
        }

        /// <summary>
        /// Type: Barcode type
        /// </summary>
        public Type Type
        {
            get { return _entry; }
            set { _entry = value; }
        }

        /// <summary>
        /// Constructor: Incoming barcode type matching and barcode type
        /// </summary>
        /// <param name="name">Barcode type matching</param>
        /// <param name="type">Barcode type</param>
        public BarCodeAttribute(string name, Type type)
        {
            // Neither argument is checked; null values are stored as given.
            Name = name;
            Type = type;
        }
    }
}
