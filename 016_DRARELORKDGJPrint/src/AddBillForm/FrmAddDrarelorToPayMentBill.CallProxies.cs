/*
 * Wraps individual framework, DevExpress, grproLib and application calls in static methods of the
 * bill form: reading and writing control text and check states, wiring editor events, copying
 * string fields into and out of DrarelorPrintBillEntity objects, string parsing and formatting,
 * COM object creation, and grid-report recordset calls. Almost every method takes its arguments as
 * object and casts them to the exact type it needs, so a wrong argument type fails with
 * InvalidCastException at the cast, not at compile time. None of the methods keep state. Any
 * required call order comes from the wrapped APIs, such as calling MoveNext before reading Current
 * on an enumerator. Every method is marked NoInlining, so each one stays a separate call frame
 * that the JIT cannot merge into its caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.BaseForms;
using DRARELOR.KDGJUtil;
using System.Data;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class FrmAddDrarelorToPayMentBill : BaseForm
    {
        /// <summary>
        /// Runs the static routine pFWfbv7Aa0xk0XgNdI.oSWyFjJY6gtdMbWKfT.xXCfGdZzDGeGU with no
        /// arguments and no result, so any effect of calling it lies entirely in that routine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunModuleInitializer()
        {
            pFWfbv7Aa0xk0XgNdI.oSWyFjJY6gtdMbWKfT.xXCfGdZzDGeGU();
        }
        /// <summary>
        /// Resolves a COM class from its CLSID. Type.GetTypeFromCLSID in this overload returns a
        /// Type even for a CLSID that is not registered, so that failure only surfaces when
        /// CreateInstance is called on the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromClsid(Guid c)
        {
            return Type.GetTypeFromCLSID(c);
        }
        /// <summary>
        /// Activator.CreateInstance runs the public parameterless constructor. For a Type from
        /// GetTypeFromClsid this creates the COM object, and an unregistered class throws
        /// COMException here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateInstance(Type c)
        {
            return Activator.CreateInstance(c);
        }
        /// <summary>
        /// Gives a constant true through a real call; ReturnFalse below is its false counterpart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }
        /// <summary>
        /// Returns Control.Text boxed as object. A caller needing a string casts it back, as
        /// IsNullOrEmpty, TrimString and GetStringLength each do internally.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)
        {
            return ((Control)c).Text;
        }
        /// <summary>
        /// The string cast accepts null, so null text and "" both count as empty. A non-string
        /// argument throws InvalidCastException instead of returning false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object c)
        {
            return string.IsNullOrEmpty((string)c);
        }
        /// <summary>
        /// Shows a modal DevExpress message box with text c and caption d. It blocks until the user
        /// closes the box and returns the button pressed, for example DialogResult.No from a YesNo
        /// box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object c, object d, MessageBoxButtons e, MessageBoxIcon f)
        {
            return XtraMessageBox.Show((string)c, (string)d, e, f);
        }
        /// <summary>
        /// On a form shown with ShowDialog, setting any value other than None closes the form and
        /// makes ShowDialog return that value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object c, DialogResult d)
        {
            ((Form)c).DialogResult = d;
        }
        /// <summary>
        /// In a closing or validating handler, Cancel set to true stops the close or keeps the
        /// focus on the control, and false lets it proceed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCancel(object c, bool d)
        {
            ((System.ComponentModel.CancelEventArgs)c).Cancel = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }
        /// <summary>
        /// Works only on a WinForms CheckBox. A DevExpress CheckEdit is not a CheckBox, so it must
        /// go through IsCheckEditChecked, or this cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object c)
        {
            return ((CheckBox)c).Checked;
        }
        /// <summary>
        /// Controls holds only the direct children, not the controls nested inside them. Its
        /// ControlCollection derives from ArrangedElementCollection, which lets
        /// GetControlsEnumerator accept it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            return ((Control)c).Controls;
        }
        /// <summary>
        /// To walk the children, take the enumerator from here, call EnumeratorMoveNext until it
        /// returns false, and read GetEnumeratorCurrent after each true result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlsEnumerator(object c)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)c).GetEnumerator();
        }
        /// <summary>
        /// Current is only meaningful after MoveNext has returned true. Reading it before the first
        /// MoveNext, or after MoveNext has returned false, is invalid and throws for many
        /// collections.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object c)
        {
            return ((System.Collections.IEnumerator)c).Current;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EnumeratorMoveNext(object c)
        {
            // Returns false once the items run out. For an empty Controls collection that happens
            // on the first call, so the walk reads no item.
            return ((System.Collections.IEnumerator)c).MoveNext();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }
        /// <summary>
        /// Convert.ToDecimal(string) parses with the current culture. Null gives 0, and "12.5"
        /// gives 12.5m where '.' is the decimal separator. Non-numeric text throws FormatException,
        /// and a value beyond decimal's range throws OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(object c)
        {
            return Convert.ToDecimal((string)c);
        }
        /// <summary>
        /// Stores a decimal Id as given, with no conversion. Text from a control must pass through
        /// ToDecimal before it can be set here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBillId(object c, decimal value)
        {
            ((DrarelorPrintBillEntity)c).Id = value;
        }
        /// <summary>
        /// Passes the entity to DrarelorPrintBillManager.Update and returns its int result
        /// unchanged. This wrapper does not check that result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int UpdateBill(object c, object d)
        {
            return ((DrarelorPrintBillManager)c).Update((DrarelorPrintBillEntity)d);
        }
        /// <summary>
        /// Focus returns false when the control cannot take focus, for example while it is hidden,
        /// disabled or has no window handle. SelectControl activates a control without reporting
        /// such a result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object c)
        {
            return ((Control)c).Focus();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SelectControl(object c)
        {
            ((Control)c).Select();
        }
        /// <summary>
        /// Looks up a bill by a string key and returns the manager's result as object. The caller
        /// casts it to the type it expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBillObject(object c, object d)
        {
            return ((DrarelorPrintBillManager)c).GetObject((string)d);
        }
        /// <summary>
        /// Trim removes leading and trailing white space. Unlike IsNullOrEmpty, a null string here
        /// throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimString(object c)
        {
            return ((string)c).Trim();
        }
        /// <summary>
        /// SetSendMan and the setters after it each store one string on a DrarelorPrintBillEntity.
        /// The cast lets null through, so a null value is stored as null rather than "".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendMan(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).SendMan = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendDeparture(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).SendDeparture = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendAddress(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).SendAddress = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendPhone(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).SendPhone = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendCompany(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).SendCompany = (string)d;
        }
        /// <summary>
        /// SendDate is a string property, so a date must already be formatted text. Passing the
        /// boxed DateTime from GetNow directly throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendDate(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).SendDate = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReceiveMan(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).ReceiveMan = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReceiveDestination(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).ReceiveDestination = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReceiveAddress(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).ReceiveAddress = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReceiveCompany(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).ReceiveCompany = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReceivePhone(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).ReceivePhone = (string)d;
        }
        /// <summary>
        /// TotalNumber, Weight and TranFee are stored as text with no numeric check. A boxed number
        /// passed here throws InvalidCastException instead of being converted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTotalNumber(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).TotalNumber = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRemark(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).Remark = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWeight(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).Weight = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTranFee(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).TranFee = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGoodsName(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).GoodsName = (string)d;
        }
        /// <summary>
        /// DevExpress counterpart of IsCheckBoxChecked. A WinForms CheckBox passed here fails the
        /// CheckEdit cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCheckEditChecked(object c)
        {
            return ((CheckEdit)c).Checked;
        }
        /// <summary>
        /// DateTime.Now is local time and reads the clock again on each call, so two calls can
        /// return different values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }
        /// <summary>
        /// Returns a string[] as object. A null or empty separator array splits on white space, and
        /// adjacent separators give empty entries: "a,,b" split on ',' yields "a", "", "b".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitString(object c, object d)
        {
            return ((string)c).Split((char[])d);
        }
        /// <summary>
        /// The province, city and county setters for the sender and the receiver follow the same
        /// one-string pattern as the other setters, including null passing through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendProvince(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).SendProvince = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendCity(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).SendCity = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSendCounty(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).SendCounty = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReceiveProvince(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).ReceiveProvince = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReceiveCity(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).ReceiveCity = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReceiveCounty(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).ReceiveCounty = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBigPen(object c, object d)
        {
            ((DrarelorPrintBillEntity)c).BigPen = (string)d;
        }
        /// <summary>
        /// Returns the helper's path as object, for joining with ConcatTwo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultTemplatePath()
        {
            return ManagerHelper.GetDefaultTemplatePath();
        }
        /// <summary>
        /// Application.StartupPath is the folder of the executable, without a trailing separator. A
        /// file name joined to it with ConcatTwo must therefore begin with one, because ConcatTwo
        /// adds none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object c, object d)
        {
            // string.Concat treats null as empty, so ConcatTwo with "a" and null gives "a". The
            // result is never null.
            return string.Concat((string)c, (string)d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLoadDefaultSendMan()
        {
            return ManagerHelper.GetLoadDefaultSendMan();
        }
        /// <summary>
        /// String == compares content ordinally and case-sensitively. Two nulls are equal, and null
        /// differs from "".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object c, object d)
        {
            return (string)c == (string)d;
        }
        /// <summary>
        /// Setting Checked to a different value raises CheckedChanged, so that event's handlers run
        /// inside this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object c, bool d)
        {
            ((CheckBox)c).Checked = d;
        }
        /// <summary>
        /// The getters from here on return entity properties boxed as object. A null property comes
        /// back as null, and the caller must cast it to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendMan(object c)
        {
            return ((DrarelorPrintBillEntity)c).SendMan;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendPhone(object c)
        {
            return ((DrarelorPrintBillEntity)c).SendPhone;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendDeparture(object c)
        {
            return ((DrarelorPrintBillEntity)c).SendDeparture;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendCompany(object c)
        {
            return ((DrarelorPrintBillEntity)c).SendCompany;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendAddress(object c)
        {
            return ((DrarelorPrintBillEntity)c).SendAddress;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendProvince(object c)
        {
            return ((DrarelorPrintBillEntity)c).SendProvince;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendCity(object c)
        {
            return ((DrarelorPrintBillEntity)c).SendCity;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendCounty(object c)
        {
            return ((DrarelorPrintBillEntity)c).SendCounty;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatThree(object c, object d, object e, object f)
        {
            // Fills placeholders {0} to {2} from d, e and f, and null arguments print as empty.
            // For example, "{0}-{1}-{2}" with "A", "B" and "C" gives "A-B-C", while a {3} in the
            // format throws FormatException.
            return string.Format((string)c, d, e, f);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceString(object c, object d, object e)
        {
            // A null d throws ArgumentNullException and an empty d throws ArgumentException. A
            // null e removes every match: "a-b-c" with "-" and null gives "abc".
            return ((string)c).Replace((string)d, (string)e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReceiveMan(object c)
        {
            return ((DrarelorPrintBillEntity)c).ReceiveMan;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReceivePhone(object c)
        {
            return ((DrarelorPrintBillEntity)c).ReceivePhone;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReceiveDestination(object c)
        {
            return ((DrarelorPrintBillEntity)c).ReceiveDestination;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReceiveCompany(object c)
        {
            return ((DrarelorPrintBillEntity)c).ReceiveCompany;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReceiveAddress(object c)
        {
            return ((DrarelorPrintBillEntity)c).ReceiveAddress;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBigPen(object c)
        {
            return ((DrarelorPrintBillEntity)c).BigPen;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReceiveProvince(object c)
        {
            return ((DrarelorPrintBillEntity)c).ReceiveProvince;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReceiveCity(object c)
        {
            return ((DrarelorPrintBillEntity)c).ReceiveCity;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetReceiveCounty(object c)
        {
            return ((DrarelorPrintBillEntity)c).ReceiveCounty;
        }
        /// <summary>
        /// Turns an int token into a RuntimeTypeHandle through
        /// RmmLKrl8fxkepyNqc7.W85SEjy35YkoMuGd5c.Sa7fGdjYx6LxB. Passing the handle to
        /// GetTypeFromHandle then yields the Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return RmmLKrl8fxkepyNqc7.W85SEjy35YkoMuGd5c.Sa7fGdjYx6LxB(token);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }
        /// <summary>
        /// Attaches a delegate to an event found by reflection. The delegate must match the event's
        /// handler type, or ArgumentException is thrown, and d is the target instance, null for a
        /// static event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEventHandler(object c, object d, object e)
        {
            ((System.Reflection.EventInfo)c).AddEventHandler(d, (Delegate)e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBillListCount(object c)
        {
            // Casts to List<DrarelorPrintBillEntity> exactly. A list of any other element type
            // throws InvalidCastException instead of being counted.
            return ((List<DrarelorPrintBillEntity>)c).Count;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetElecUserInfoExtendEntity()
        {
            // Returns the helper's entity as object. GetSiteName and GetSiteCode read its siteName
            // and siteCode fields.
            return ManagerHelper.GetElecUserInfoExtendEntity();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AppendRecord(object c)
        {
            ((grproLib.IGRRecordset)c).Append();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBillCode(object c)
        {
            return ((DrarelorPrintBillEntity)c).BillCode;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object c, object d, object e, object f)
        {
            // Joins four strings, with each null counted as empty: "A", null, "B" and "C" give
            // "ABC".
            return string.Concat((string)c, (string)d, (string)e, (string)f);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGoodsName(object c)
        {
            return ((DrarelorPrintBillEntity)c).GoodsName;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTotalNumber(object c)
        {
            return ((DrarelorPrintBillEntity)c).TotalNumber;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRemark(object c)
        {
            return ((DrarelorPrintBillEntity)c).Remark;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSendDate(object c)
        {
            return ((DrarelorPrintBillEntity)c).SendDate;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWeight(object c)
        {
            return ((DrarelorPrintBillEntity)c).Weight;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTranFee(object c)
        {
            return ((DrarelorPrintBillEntity)c).TranFee;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSiteName(object c)
        {
            return ((DrarelorElecUserInfoExtendEntity)c).siteName;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSiteCode(object c)
        {
            return ((DrarelorElecUserInfoExtendEntity)c).siteCode;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatTwo(object c, object d, object e)
        {
            // Two-argument version of FormatThree. The format may use only {0} and {1}, and a {2}
            // throws FormatException.
            return string.Format((string)c, d, e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PostRecord(object c)
        {
            ((grproLib.IGRRecordset)c).Post();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object c)
        {
            // GetTableRows and GetRowCount are used together for a row count. A table with no rows
            // gives 0, and a null table throws NullReferenceException at the Rows access.
            return ((DataTable)c).Rows;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object c)
        {
            return ((DataRowCollection)c).Count;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitGridLookUpEdit(object c, object d, object e, object f)
        {
            // Forwards the editor, the uncast value d and two strings to
            // GridLookUpEditHelper.GridLookUpEditInit. Any checking of d is left to that helper.
            GridLookUpEditHelper.GridLookUpEditInit((GridLookUpEdit)c, d, (string)e, (string)f);
        }
        /// <summary>
        /// Uses += on the event, so adding the same handler twice makes it run twice for each
        /// change. A handler can set Cancel on the event arguments to reject the new value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditValueChanging(object c, object d)
        {
            ((BaseEdit)c).EditValueChanging += (DevExpress.XtraEditors.Controls.ChangingEventHandler)d;
        }
        /// <summary>
        /// Like AddEditValueChanging, AddKeyUp and AddEnter subscribe with += and do nothing to
        /// guard against a second subscription.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddKeyUp(object c, object d)
        {
            ((Control)c).KeyUp += (System.Windows.Forms.KeyEventHandler)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEnter(object c, object d)
        {
            ((Control)c).Enter += (EventHandler)d;
        }
        /// <summary>
        /// Opens the drop-down of any DevExpress PopupBaseEdit, such as the GridLookUpEdit set up
        /// by InitGridLookUpEdit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowEditPopup(object c)
        {
            ((PopupBaseEdit)c).ShowPopup();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FilterLookup(object c, object d, object e)
        {
            // Passes c uncast and two strings to GridLookUpEditHelper.FilterLookup, which decides
            // how the lookup is filtered.
            GridLookUpEditHelper.FilterLookup(c, (string)d, (string)e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BeginInvokeControl(object c, object d)
        {
            // BeginInvoke queues the delegate on the control's UI thread and returns an
            // IAsyncResult at once. The delegate therefore runs after the current event handler
            // returns. It throws InvalidOperationException if the control's handle does not exist
            // yet.
            return ((Control)c).BeginInvoke((Delegate)d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            // A null string throws NullReferenceException here, so an empty check through
            // IsNullOrEmpty has to come first.
            return ((string)c).Length;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseForm(object c)
        {
            ((Form)c).Close();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApiRemark(object c, object d, object e, object f)
        {
            // Forwards four strings to ApiDataAccessHelper.GetRemaike and returns its result as
            // object, without checking any argument.
            return ApiDataAccessHelper.GetRemaike((string)c, (string)d, (string)e, (string)f);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserRealname(object c)
        {
            // Reads Realname from a DrarelorUserEntity. A null entity throws
            // NullReferenceException.
            return ((DrarelorUserEntity)c).Realname;
        }
    }
}
