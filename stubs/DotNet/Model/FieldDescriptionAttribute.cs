// Stand-in for DotNet.Model.FieldDescriptionAttribute, written from this code's calls: describes an entity column.
using System;

namespace DotNet.Model
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = false)]
    public class FieldDescriptionAttribute : Attribute
    {
        public FieldDescriptionAttribute(string description) : this(description, true) { }

        public FieldDescriptionAttribute(string description, bool needLog)
        {
            this.Description = description;
            this.NeedLog = needLog;
        }

        public string Description { get; private set; }
        public bool NeedLog { get; private set; }
    }
}
