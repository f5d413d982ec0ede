using System;
using System.Collections.Generic;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// The few metadata tokens the forms' generated code passes to Type.GetTypeFromHandle:
    /// 0x01000003 the Int32 of a row-number column, 0x01000004 the Boolean of a check column,
    /// 0x020000AE the part's wait form.
    /// </summary>
    internal static class TypeResolver
    {
        private static readonly Dictionary<int, Type> Known = new Dictionary<int, Type>
        {
            { 16777219, typeof(int) },
            { 16777220, typeof(bool) },
            { 33554606, typeof(WaitForm1) },
        };

        internal static class TypeHandleResolver
        {
            public static RuntimeTypeHandle ResolveTypeHandle(int token)
            {
                Type type;
                if (!Known.TryGetValue(token, out type))
                {
                    throw new ArgumentException("Unknown type token " + token);
                }
                return type.TypeHandle;
            }
        }
    }

    public partial class FrmImageUpload
    {
        internal static RuntimeTypeHandle ResolveTypeHandle(int token) { return TypeResolver.TypeHandleResolver.ResolveTypeHandle(token); }
        internal static Type ToSystemType(RuntimeTypeHandle handle) { return Type.GetTypeFromHandle(handle); }
    }
    public partial class FrmEnterUpdateImageBill { internal static RuntimeTypeHandle GetTypeHandleFromToken(int token) { return TypeResolver.TypeHandleResolver.ResolveTypeHandle(token); } }
}
