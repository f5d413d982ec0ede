/*
 * Plain data holders with get/set properties and no validation: a weight with LWH text, a code
 * with weight and LWH, an id with a code, and two records built from name, version, key and time.
 * Only InfoModel adds behavior, a multi-line ToString.
 */
using System;

namespace DRARELOR.Scan.ClientData.Devices.Models
{
    public  class WeightModel
    {
        double weight;
        string lwh;
        public double Weight
        {
            get { return weight; }
            set { weight = value; }
        }
        public string LWH
        {
            get { return lwh; }
            set { lwh = value; }
        }

    }
    public class BillModel2
    {
        string code;
        double weight;
        string lwh;
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public double Weight
        {
            get { return weight; }
            set { weight = value; }
        }
        public string LWH
        {
            get { return lwh; }
            set { lwh = value; }
        } 
    }
    public class BillResult2
    {
        int id;
        string code;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
    }
    public class InfoModel
    {
        string name;
        string version;
        string vendor;
        string model;
        string key;
        /// <summary>
        /// Time is stored as a long, and nothing here sets its unit.
        /// </summary>
        long time;
        string scope;
        string imagePath;
        public string Name { get => name; set => name = value; }
        public string Version { get => version; set => version = value; }
        public string Vendor { get => vendor; set => vendor = value; }
        public string Model { get => model; set => model = value; }
        public string Key { get => key; set => key = value; }
        public long Time { get => time; set => time = value; }
        public string Scope { get => scope; set => scope = value; }
        public string ImagePath { get => imagePath; set => imagePath = value; }

        public override string ToString()
        {
            // Joins five fields with CRLF in the order Name, Vendor, Version, Model, Key, which is
            // not their declaration order. Time, Scope and ImagePath are left out, and a null
            // field becomes an empty line.
            return Name + "\r\n" + Vendor + "\r\n" + Version + "\r\n" + Model + "\r\n" + Key;
        }
    }
    public class InfoResponse
    {
        string name;
        string version;
        string key;
        long time;
        string regex;
        public string Name { get => name; set => name = value; }
        public string Version { get => version; set => version = value; }
        public string Key { get => key; set => key = value; }
        public long Time { get => time; set => time = value; }
        /// <summary>
        /// Regex holds plain text, and nothing here compiles or checks it.
        /// </summary>
        public string Regex { get => regex; set => regex = value; }
    }
}
