// Stand-in for DotNet.Utilities.FieldExtensions, written from this code's calls: the FieldDescription text of a
// static member of an entity type (typeof(XEntity).ToDescription("TableName") names the table in a modify record).
using System;
using System.Reflection;
using DotNet.Model;

namespace DotNet.Utilities
{
    public static class FieldExtensions
    {
        public static string ToDescription(this Type type, string memberName)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            MemberInfo member = (MemberInfo)type.GetField(memberName, flags) ?? type.GetProperty(memberName, flags);
            if (member == null) return string.Empty;
            var description = (FieldDescription)Attribute.GetCustomAttribute(member, typeof(FieldDescription));
            return description == null ? string.Empty : description.Text;
        }
    }
}
