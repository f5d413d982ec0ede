/*
 * Gathers small static helpers for FrmNewOnlineOrderPrintData. Each helper casts its object
 * arguments to one concrete WinForms, DevExpress or Task type, then reads a property, assigns one,
 * attaches a handler or makes a single call, so a wrong argument type surfaces as an
 * InvalidCastException inside the helper. Several helpers work in pairs: GetMask feeds SetEditMask
 * and SetMaskType, GetDisplayFormat feeds SetFormatType, and the resource image getters feed the
 * check-edit picture setters. Nested sealed classes hold captured values for list predicates that
 * match bill entities by TID or ID, templates by layer and width or by key, and a callback that
 * finishes a delete.
 */
namespace DRARELOR.KDGJPrint {
    
    
    public partial class FrmNewOnlineOrderPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm {
        
        /// <summary>
        /// Every helper carries NoInlining, so the JIT keeps each one as its own call instead of
        /// folding it into the caller. This one returns the chk_checked resource image as object,
        /// in the form SetPictureChecked accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCheckedImage() {
            return DRARELOR.KDGJPrint.Properties.Resources.chk_checked;
        }
        
        /// <summary>
        /// c must be a RepositoryItemCheckEdit; d must be an Image or null, since casting null to a
        /// reference type succeeds and simply clears the picture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureChecked(object c, object d) {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(c)).PictureChecked = ((System.Drawing.Image)(d));
        }
        
        /// <summary>
        /// Returns the un_checked resource image; the returned object fits SetPictureUnchecked and
        /// SetPictureGrayed alike.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUncheckedImage() {
            return DRARELOR.KDGJPrint.Properties.Resources.un_checked;
        }
        
        /// <summary>
        /// Sets the picture for the grayed, indeterminate check state, the third state besides
        /// checked and unchecked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureGrayed(object c, object d) {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(c)).PictureGrayed = ((System.Drawing.Image)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureUnchecked(object c, object d) {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(c)).PictureUnchecked = ((System.Drawing.Image)(d));
        }
        
        /// <summary>
        /// d must be an EventHandler; += adds to the invocation list, so attaching the same handler
        /// twice makes it run twice per change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckStateChanged(object c, object d) {
            ((DevExpress.XtraEditors.CheckEdit)(c)).CheckStateChanged += ((System.EventHandler)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMenuManager(object c, object d) {
            ((DevExpress.XtraEditors.BaseEdit)(c)).MenuManager = ((DevExpress.Utils.Menu.IDXMenuManager)(d));
        }
        
        /// <summary>
        /// Check edits whose repository items share the same non-negative RadioGroupIndex act as
        /// one radio group, where checking one item unchecks the others.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioGroupIndex(object c, int d) {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(c)).RadioGroupIndex = d;
        }
        
        /// <summary>
        /// Cast to BaseEdit, so this works for any DevExpress editor and not only check edits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object c, bool d) {
            ((DevExpress.XtraEditors.BaseEdit)(c)).TabStop = d;
        }
        
        /// <summary>
        /// Attaches to ComboBoxEdit only; d must be an EventHandler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChanged(object c, object d) {
            ((DevExpress.XtraEditors.ComboBoxEdit)(c)).SelectedIndexChanged += ((System.EventHandler)(d));
        }
        
        /// <summary>
        /// d is cast to string; the prompt text is drawn while the editor value is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNullValuePrompt(object c, object d) {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(c)).NullValuePrompt = ((string)(d));
        }
        
        /// <summary>
        /// When d is true the prompt also shows for an empty string, not only for a null value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNullValuePromptShowForEmptyValue(object c, bool d) {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(c)).NullValuePromptShowForEmptyValue = d;
        }
        
        /// <summary>
        /// d must be a KeyEventHandler; a plain EventHandler fails the cast even though both are
        /// delegates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddKeyDown(object c, object d) {
            ((System.Windows.Forms.Control)(c)).KeyDown += ((System.Windows.Forms.KeyEventHandler)(d));
        }
        
        /// <summary>
        /// d must be a MouseEventHandler, for the same reason as AddKeyDown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseDown(object c, object d) {
            ((System.Windows.Forms.Control)(c)).MouseDown += ((System.Windows.Forms.MouseEventHandler)(d));
        }
        
        /// <summary>
        /// Returns the item's FormatInfo as object; passing it back to SetFormatType changes how
        /// the value is displayed while the editor is not being edited.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDisplayFormat(object c) {
            return ((DevExpress.XtraEditors.Repository.RepositoryItem)(c)).DisplayFormat;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormatType(object c, DevExpress.Utils.FormatType d) {
            ((DevExpress.Utils.FormatInfo)(c)).FormatType = d;
        }
        
        /// <summary>
        /// Same as GetDisplayFormat but for the format used while editing; the result also goes to
        /// SetFormatType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEditFormat(object c) {
            return ((DevExpress.XtraEditors.Repository.RepositoryItem)(c)).EditFormat;
        }
        
        /// <summary>
        /// Returns the MaskProperties of a text item; SetEditMask and SetMaskType take this object
        /// as c. The mask string is read according to MaskType, so the two settings must agree.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMask(object c) {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(c)).Mask;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditMask(object c, object d) {
            ((DevExpress.XtraEditors.Mask.MaskProperties)(c)).EditMask = ((string)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaskType(object c, DevExpress.XtraEditors.Mask.MaskType d) {
            ((DevExpress.XtraEditors.Mask.MaskProperties)(c)).MaskType = d;
        }
        
        /// <summary>
        /// DefaultBoolean has True, False and Default; Default leaves the choice to the editor's
        /// own default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVistaDisplayMode(object c, DevExpress.Utils.DefaultBoolean d) {
            ((DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)(c)).VistaDisplayMode = d;
        }
        
        /// <summary>
        /// Takes the same DefaultBoolean values and applies only to RepositoryItemDateEdit items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVistaEditTime(object c, DevExpress.Utils.DefaultBoolean d) {
            ((DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)(c)).VistaEditTime = d;
        }
        
        /// <summary>
        /// Fires when the edit value changes; d must be an EventHandler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddEditValueChanged(object c, object d) {
            ((DevExpress.XtraEditors.BaseEdit)(c)).EditValueChanged += ((System.EventHandler)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormShowingEffect(object c, DevExpress.XtraBars.Alerter.AlertFormShowingEffect d) {
            ((DevExpress.XtraBars.Alerter.AlertControl)(c)).FormShowingEffect = d;
        }
        
        /// <summary>
        /// d must be an AlertClickEventHandler; handlers are added, never replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddAlertClick(object c, object d) {
            ((DevExpress.XtraBars.Alerter.AlertControl)(c)).AlertClick += ((DevExpress.XtraBars.Alerter.AlertClickEventHandler)(d));
        }
        
        /// <summary>
        /// Returns the form's appearance object as object; c must be an XtraForm.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormAppearance(object c) {
            return ((DevExpress.XtraEditors.XtraForm)(c)).Appearance;
        }
        
        /// <summary>
        /// AutoScaleDimensions together with AutoScaleMode decide how the form rescales when the
        /// runtime font or DPI differs from these design values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d) {
            ((System.Windows.Forms.ContainerControl)(c)).AutoScaleDimensions = ((System.Drawing.SizeF)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d) {
            ((System.Windows.Forms.ContainerControl)(c)).AutoScaleMode = d;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, System.Drawing.Size d) {
            ((System.Windows.Forms.Form)(c)).ClientSize = ((System.Drawing.Size)(d));
        }
        
        /// <summary>
        /// Returns the live ControlCollection as object, so adding to it changes the control's
        /// children directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object c) {
            return ((System.Windows.Forms.Control)(c)).Controls;
        }
        
        /// <summary>
        /// Unlike SetName, this casts c to Form, so passing a plain control fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMargin(object c, System.Windows.Forms.Padding d) {
            ((System.Windows.Forms.Form)(c)).Margin = ((System.Windows.Forms.Padding)(d));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetName(object c, object d) {
            ((System.Windows.Forms.Control)(c)).Name = ((string)(d));
        }
        
        /// <summary>
        /// Attaches a Load handler on a Form; the handler runs before the form is first shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoad(object c, object d) {
            ((System.Windows.Forms.Form)(c)).Load += ((System.EventHandler)(d));
        }
        
        /// <summary>
        /// Calls EndInit on a component that implements ISupportInitialize; it closes a BeginInit
        /// made earlier on the same component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInit(object c) {
            ((System.ComponentModel.ISupportInitialize)(c)).EndInit();
        }
        
        /// <summary>
        /// ResumeLayout(false) lifts a suspended layout without running a layout pass;
        /// PerformControlLayout then forces one. The usual order is EndInit on components, then
        /// ResumeLayout(false), then PerformLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d) {
            ((System.Windows.Forms.Control)(c)).ResumeLayout(d);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c) {
            ((System.Windows.Forms.Control)(c)).PerformLayout();
        }
        
        /// <summary>
        /// Same as ResumeControlLayout but casts c to XtraForm, for resuming the form itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object c, bool d) {
            ((DevExpress.XtraEditors.XtraForm)(c)).ResumeLayout(d);
        }
        
        /// <summary>
        /// c must be a FrmExportNewOrderImage; BuildImage is called directly on the calling thread.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BuildExportImage(object c) {
            ((FrmExportNewOrderImage)(c)).BuildImage();
        }
        
        /// <summary>
        /// Check this before calling GetTaskException: Task.Exception is null unless the task
        /// faulted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsTaskFaulted(object c) {
            return ((System.Threading.Tasks.Task)(c)).IsFaulted;
        }
        
        /// <summary>
        /// Returns an AggregateException wrapping the inner failures, or null for a task that did
        /// not fault.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTaskException(object c) {
            return ((System.Threading.Tasks.Task)(c)).Exception;
        }
        /// <summary>
        /// Marked Serializable; the static constructor builds the one shared Instance, and
        /// ValidTemplatePredicate is a static slot typed to filter BaseTemplateEntity values.
        /// </summary>
        [System.Serializable()]
        private sealed class TemplateFilter {
            
            public static readonly FrmNewOnlineOrderPrintData.TemplateFilter Instance;
            
            public static System.Predicate<DRARELOR.KDGJPrint.Model.BaseTemplateEntity> ValidTemplatePredicate;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static TemplateFilter() {
                Instance = new FrmNewOnlineOrderPrintData.TemplateFilter();
            }
            
            /// <summary>
            /// A template passes only when Layer equals "电子面单" and Width equals "有效" exactly.
            /// Because &amp;&amp; short-circuits, Width is not read once the Layer check fails. A
            /// null field never equals these non-null literals.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool IsValidElectronicTemplate(DRARELOR.KDGJPrint.Model.BaseTemplateEntity f) {
                return (StringEquals(GetLayer(f), "电子面单") && StringEquals(GetWidth(f), "有效"));
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetLayer(object c) {
                return ((DRARELOR.KDGJPrint.Model.BaseTemplateEntity)(c)).Layer;
            }
            
            /// <summary>
            /// String == compares values ordinally and case-sensitively; two nulls are equal, while
            /// a null and a non-null string are not. A non-string argument throws
            /// InvalidCastException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool StringEquals(object c, object d) {
                return ((string)(c) == ((string)(d)));
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetWidth(object c) {
                return ((DRARELOR.KDGJPrint.Model.BaseTemplateEntity)(c)).Width;
            }
        }

        /// <summary>
        /// ORDER_NUMBER is stored on the instance, so MatchesOrderNumber, used as a predicate,
        /// compares each bill's TID against that one value.
        /// </summary>
        private sealed class OrderNumberFilter {
            
            public string ORDER_NUMBER;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesOrderNumber(DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity f) {
                // If ORDER_NUMBER is null, any bill whose TID is also null matches, because ==
                // treats two nulls as equal.
                return StringEquals(GetTid(f), ORDER_NUMBER);
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetTid(object c) {
                return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)(c)).TID;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool StringEquals(object c, object d) {
                return ((string)(c) == ((string)(d)));
            }
        }

        /// <summary>
        /// Carries the owning form and the error list from a delete call into OnCallback, which
        /// then acts on that owner's fields.
        /// </summary>
        private sealed class DeleteCallbackClosure {
            
            public DRARELOR.KDGJPrint.FrmNewOnlineOrderPrintData owner;
            
            public System.Collections.Generic.List<object> callback_errorlist;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void OnCallback(object sender, System.EventArgs e) {
                // The null check comes first, so a form without a splash manager skips closing the
                // wait form instead of throwing.
                if (owner.aP0qXYtxCV != null && IsSplashFormVisible(owner.aP0qXYtxCV)) {
                    CloseWaitForm(owner.aP0qXYtxCV);
                }
                // The control is re-enabled before any dialog opens, so it is usable again
                // whichever branch runs.
                SetEnabled(owner.oo1qlh9Cwg, true);
                // The owner's errorList is replaced even when the new list is null or empty, so
                // errors left from an earlier call do not linger.
                owner.errorList = callback_errorlist;
                // Any is evaluated only after the null check, because Enumerable.Any throws on a
                // null source. Both null and empty lists fall through to the success branch.
                if (owner.errorList != null && System.Linq.Enumerable.Any<object>((System.Collections.Generic.IEnumerable<object>)owner.errorList)) {
                    FrmImportError errorForm = new FrmImportError() { errorList = owner.errorList };
                    // ShowDialog blocks until the error form closes, so PtGSQJuuf("0") runs only
                    // after the user dismisses it.
                    ShowDialog(errorForm);
                    owner.PtGSQJuuf("0");
                }
                else if (ShowMessage("删除订单信息成功！已经放入回收站了,亲~", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK) {
                    // Runs only if the message box returns OK. It passes a fresh object as sender
                    // and null EventArgs, so the called method must not rely on either.
                    owner.gTJMTeSmP(new object(), null);
                }
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool IsSplashFormVisible(object c) {
                return ((DevExpress.XtraSplashScreen.SplashScreenManager)(c)).IsSplashFormVisible;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CloseWaitForm(object c) {
                ((DevExpress.XtraSplashScreen.SplashScreenManager)(c)).CloseWaitForm();
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetEnabled(object c, bool d) {
                ((System.Windows.Forms.Control)(c)).Enabled = d;
            }
            
            /// <summary>
            /// Returns the modal result; OnCallback ignores it for the error form.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.Windows.Forms.DialogResult ShowDialog(object c) {
                return ((System.Windows.Forms.Form)(c)).ShowDialog();
            }
            
            /// <summary>
            /// c and d are cast to string and used as the message text and the caption.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.Windows.Forms.DialogResult ShowMessage(object c, object d, System.Windows.Forms.MessageBoxButtons e, System.Windows.Forms.MessageBoxIcon f) {
                return DevExpress.XtraEditors.XtraMessageBox.Show(((string)(c)), ((string)(d)), e, f);
            }
        }

        /// <summary>
        /// Stores the chosen template key, so MatchesTemplate can act as a predicate over key/value
        /// pairs.
        /// </summary>
        private sealed class TemplateKeyFilter {
            
            public string selectTemplet;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesTemplate(System.Collections.Generic.KeyValuePair<string, string> k) {
                // selectTemplet must be set before this runs, since calling ToString on null
                // throws NullReferenceException; Key is then compared ordinally.
                return k.Key == selectTemplet.ToString();
            }
        }

        /// <summary>
        /// Holds one DrarelorQueryUpdateInfo so MatchesOrderId can find the bill whose ID equals
        /// its orderId.
        /// </summary>
        private sealed class UpdateInfoFilter {
            
            public DRARELOR.KDGJBSModel.CS.DrarelorQueryUpdateInfo item;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesOrderId(DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity r) {
                // item must be non-null, since reading orderId from a null item throws
                // NullReferenceException. Null IDs on both sides count as a match.
                return StringEquals(GetId(r), GetOrderId(item));
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetId(object c) {
                return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)(c)).ID;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetOrderId(object c) {
                return ((DRARELOR.KDGJBSModel.CS.DrarelorQueryUpdateInfo)(c)).orderId;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool StringEquals(object c, object d) {
                return ((string)(c) == ((string)(d)));
            }
        }

        /// <summary>
        /// Stores one ID; MatchesId keeps bills whose ID equals it, and null equals null.
        /// </summary>
        private sealed class SelectedIdFilter {
            
            public string selectedId;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesId(DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity f) {
                return StringEquals(GetId(f), selectedId);
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetId(object c) {
                return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)(c)).ID;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool StringEquals(object c, object d) {
                return ((string)(c) == ((string)(d)));
            }
        }

        /// <summary>
        /// Behaves exactly like SelectedIdFilter: a bill whose ID equals selectedId matches, and a
        /// null selectedId matches bills with a null ID.
        /// </summary>
        private sealed class SelectedIdMatcher {
            
            public string selectedId;
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesId(DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity f) {
                return StringEquals(GetId(f), selectedId);
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetId(object c) {
                return ((DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)(c)).ID;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool StringEquals(object c, object d) {
                return ((string)(c) == ((string)(d)));
            }
        }
    }
}
