/*
 * Holds the counts from one picture upload for a bill code and type: the total, the successes and
 * four kinds of error. The properties are unchecked get/set wrappers, so nothing ties the counts
 * together. Setting SuccessCount to 3 on a new instance, for example, leaves AllCount at 0.
 */
namespace DRARELOR.WayBill.Model
{
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// All fields are strings or ints, so whole instances can be serialized.
    /// </summary>
    [Serializable]
    public class PictureStatus{
        /// <summary>
        /// The strings start empty and the counts start at 0, so a new instance reads as zero
        /// uploads with a blank ID, bill code and type.
        /// </summary>
        private string id = string.Empty;
        private string billCode = string.Empty;
        private string type = string.Empty;
        private int allCount;
        private int successCount;
        private int billCodeErrorCount;
        private int pictureSizeErrorCount;
        private int checkErrorCount;
        private int otherErrorCount;
        public string ID { [MethodImpl(MethodImplOptions.NoInlining)]
get {
                return id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
set {
                id = value;
            }
        }
        /// <summary>
        /// The property name differs from its field billCode, so data binding or reflection by name
        /// must use BILL_CODE.
        /// </summary>
        public string BILL_CODE { [MethodImpl(MethodImplOptions.NoInlining)]
get {
                return billCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
set {
                billCode = value;
            }
        }
        public string Type { [MethodImpl(MethodImplOptions.NoInlining)]
get {
                return type;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
set {
                type = value;
            }
        }
        /// <summary>
        /// The count properties accept any int, negatives included, because no setter checks its
        /// value.
        /// </summary>
        public int AllCount { [MethodImpl(MethodImplOptions.NoInlining)]
get {
                return allCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
set {
                allCount = value;
            }
        }
        public int SuccessCount { [MethodImpl(MethodImplOptions.NoInlining)]
get {
                return successCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
set {
                successCount = value;
            }
        }
        public int BillCodeErrorCount { [MethodImpl(MethodImplOptions.NoInlining)]
get {
                return billCodeErrorCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
set {
                billCodeErrorCount = value;
            }
        }
        public int PictureSizeErrorCount { [MethodImpl(MethodImplOptions.NoInlining)]
get {
                return pictureSizeErrorCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
set {
                pictureSizeErrorCount = value;
            }
        }
        public int CheckErrorCount { [MethodImpl(MethodImplOptions.NoInlining)]
get {
                return checkErrorCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
set {
                checkErrorCount = value;
            }
        }
        public int OtherErrorCount { [MethodImpl(MethodImplOptions.NoInlining)]
get {
                return otherErrorCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
set {
                otherErrorCount = value;
            }
        }
    }
}
