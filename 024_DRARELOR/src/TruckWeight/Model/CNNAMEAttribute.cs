using System;

namespace DRARELOR.TruckWeight.Model
{
    /// <summary>
    /// 字段的中文名称
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CNNAMEAttribute : Attribute
    {
        public CNNAMEAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
