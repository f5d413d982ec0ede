/*
 * Byte codes 1 to 4 for the action a user is taking on a record, with lookups in both directions
 * between each code and its Chinese label.
 */
namespace DRARELOR.ReceiptEntry.Utilities
{
    public class EnumUserAction
    {
        public const byte Add = 1;

        public const byte Edit = 2;

        public const byte Cancel = 3;

        public const byte Default = 4;

        /// <summary>
        /// Null, 0 and anything above 4 give "未知".
        /// </summary>
        public static string UserActionShow(byte? type)
        {
            if (type != null)
            {
                switch (type)
                {
                    case EnumUserAction.Add:
                        return "新增";
                    case EnumUserAction.Edit:
                        return "修改";
                    case EnumUserAction.Cancel:
                        return "取消";
                    case EnumUserAction.Default:
                        return "默认";
                    default:
                        break;
                }
            }
            return "未知";
        }

        /// <summary>
        /// Labels are matched exactly; for example, "修改" gives Edit, which is 2.
        /// </summary>
        public static byte? UserActionByShow(string content)
        {
            // Text that matches no label returns this 0, which is not a defined action, so the
            // method never returns null.
            byte? type = 0;
            switch (content)
            {
                case "新增":
                    type = EnumUserAction.Add;
                    break;
                case "修改":
                    type = EnumUserAction.Edit;
                    break;
                case "取消":
                    type = EnumUserAction.Cancel;
                    break;
                case "默认":
                    type = EnumUserAction.Default;
                    break;
                default:
                    break;
            }
            return type;
        }
    }
}
