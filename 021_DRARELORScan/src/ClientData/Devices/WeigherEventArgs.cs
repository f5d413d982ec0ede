/*
 * Event data that pairs a numeric Weight with an OriginProtocol string; both are plain read-write
 * properties with no checks.
 */
using System;

namespace DRARELOR.Scan.ClientData.Devices
{
    public class WeigherEventArgs : EventArgs
    {
        private double _weight;

        private string _originProtocol;

        public double Weight
        {
            get { return this._weight; }
            set { this._weight = value; }
        }

        public string OriginProtocol
        {
            get { return this._originProtocol; }
            set { this._originProtocol = value; }
        }
    }
}
