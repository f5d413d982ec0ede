/*
 * Holds the import form's event handlers and its disposal. Closing asks the user to confirm, and
 * importing validates the form input, splits the memo text into bill codes, validates those codes
 * and writes them back one per line. After writing, the import moves the caret to the end and
 * calls the memo's key-up handler directly. A grid display hook swaps the raw order-type value for
 * a label.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill {
    public partial class FrmImportTaoBaoData : BaseForm {
        #region 页面事件

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfirmFormClosing(object sender,
            System.Windows.Forms.FormClosingEventArgs e) {
            // With OK and Cancel as the only buttons, any answer but Cancel counts as OK, and the
            // close goes ahead with DialogResult set to OK.
            if( MessageBox.Show( "确定关闭当前窗体吗？",
                   AppMessage.MSG0000,
                   MessageBoxButtons.OKCancel,
                   MessageBoxIcon.Question ) != DialogResult.Cancel ) {
                this.DialogResult = DialogResult.OK;
            } else {
                // Cancelling the event keeps the form open.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportButtonClick( object sender, ItemClickEventArgs e ) {
            if( !ValidateFormInput( this ) ) {
                return;
            }
            var codes = SplitMobileNumbers( this.billCodeMemo.Text, false, true ).ToList();
            codes = ValidateBillCodes( codes );
            // When validation leaves no codes, the memo keeps the text the user typed.
            if( codes.Any() ) {
                this.billCodeMemo.Text = string.Join( "\r\n", codes );
            }
            // The caret moves to the end of the memo and the view scrolls there, so the last code
            // is visible.
            this.billCodeMemo.SelectionStart = this.billCodeMemo.Text.Length;
            this.billCodeMemo.ScrollToCaret();
            // The key-up handler runs after the memo is rewritten, and it gets null event args.
            BillCodeMemo_KeyUp( this, null );
        }

        /// <summary>
        /// 订单类型显示文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderTypeDisplayText( object sender, CustomColumnDisplayTextEventArgs e ) {
            if( string.Equals( e.Column.FieldName, DRARELOR_BILLEntity.FieldORDER_TYPE ) ) {
                string value = e.Value.ToString();
                // Only the exact string "2" gets the first label. Every other value, including an
                // empty string, shows the second.
                e.DisplayText = string.Equals( value, "2" ) ? "优鲜送" : "普通";
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components stays null when the designer created no components, so the check skips
            // disposal in that case.
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
