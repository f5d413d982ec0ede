// Stand-in for DotNet.Model.FieldDescription (an attribute), written from this code's calls: describes an entity column.
using System;

namespace DotNet.Model
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = false)]
    public class FieldDescription : Attribute
    {
        public FieldDescription(string description) : this(description, true) { }

        public FieldDescription(string description, bool needLog)
        {
            this.Text = description;
            this.NeedLog = needLog;
        }

        public string Text { get; private set; }
        public string Description { get { return Text; } }
        public bool NeedLog { get; private set; }
    }
}
