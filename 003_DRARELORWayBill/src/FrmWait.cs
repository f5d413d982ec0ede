/*
 * A DevExpress wait form that shows one progress panel with a caption and a description, by
 * default "Please wait" and "Submitting to server...". The constructor builds the controls through
 * InitializeComponent, which sets each property through a small static helper that casts its
 * object argument to the needed WinForms or DevExpress type and assigns one property. SetCaption
 * and SetDescription pass text to both the base wait form and the panel, so callers updating the
 * wait form change what the panel displays. The panel sits in a one-cell table layout docked to
 * fill the form, and both the table and the form auto-size to grow and shrink around it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRARELOR.WayBill
{
    public partial class FrmWait : DevExpress.XtraWaitForm.WaitForm
    {
        ///<summary>
        /// Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Shows the spinner, caption and description, and is the only control that SetCaption and
        /// SetDescription update.
        /// </summary>
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        /// <summary>
        /// Single-cell container whose 13 pixel top and bottom padding gives vertical space around
        /// the panel.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;


        public FrmWait()
        {
            InitializeBase(this);

            this.InitializeComponent();
            // Must run after InitializeComponent, because progressPanel1 is null until then; auto
            // height lets the panel size itself to its content, which the auto-sizing table and
            // form then follow.
            SetPanelAutoHeight(progressPanel1, true);
        }


        /// <summary>
        /// 重写基类（ 父类 DevExpress.XtraWaitForm.WaitForm）中的方法
        /// 用于设置标题内容 不得删除
        /// </summary>
        /// <param name="caption">设置的标题内容</param>
        public override void SetCaption(string caption)
        {
            // The base call keeps the wait form's own caption state; the next line changes the
            // text the user actually sees.
            base.SetCaption(caption);
            SetPanelCaption(progressPanel1, caption);
        }

        /// <summary>
        /// 重写基类（ 父类 DevExpress.XtraWaitForm.WaitForm）中的方法
        /// 用于设置描述文字内容 暂时可以不必重写
        /// </summary>
        /// <param name="description">文字描述内容</param>
        public override void SetDescription(string description)
        {
            // Same pairing as SetCaption: base state first, then the visible panel text.
            base.SetDescription(description);
            SetPanelDescription(progressPanel1, description);
        }

        /// <summary>
        /// 自动生成代码
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer,
            // and only when the container was created.
            if (disposing)
            {
                if (this.components != null)
                {
                    DisposeObject(components);
                }
            }

            // Always reached, so the form releases its own handle and child controls on both
            // paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout on the table and the form before setting properties so that each change
        /// does not trigger its own layout pass, then resumes both with false and runs one
        /// PerformLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            SuspendControlLayout(tableLayoutPanel1);
            SuspendPanelLayout(this);

            // 
            // progressPanel1
            // 
            SetAppearanceBackColor(GetBaseAppearance(progressPanel1), GetTransparentColor());
            SetUseBackColor(GetAppearanceOptions(GetBaseAppearance(progressPanel1)), true);
            SetAppearanceFont(GetCaptionAppearance(progressPanel1), new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            SetUseFont(GetAppearanceOptions(GetCaptionAppearance(progressPanel1)), true);
            SetAppearanceFont(GetDescriptionAppearance(progressPanel1), new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
            SetUseFont(GetAppearanceOptions(GetDescriptionAppearance(progressPanel1)), true);
            SetPanelCaption(progressPanel1, "请稍等");
            SetPanelDescription(progressPanel1, "正在提交服务器...");
            SetDock(progressPanel1, DockStyle.Fill);
            SetImageHorzOffset(progressPanel1, 20);
            SetLocation(progressPanel1, new Point(0, 16));
            SetMargin(progressPanel1, new Padding(0, 3, 0, 3));
            SetControlName(progressPanel1, "progressPanel1");
            SetSize(progressPanel1, new Size(365, 35));
            SetTabIndex(progressPanel1, 0);

            // 
            // tableLayoutPanel1
            // 
            SetAutoSize(tableLayoutPanel1, true);
            SetPanelAutoSizeMode(tableLayoutPanel1, AutoSizeMode.GrowAndShrink);
            SetBackColor(tableLayoutPanel1, GetTransparentColor());
            SetColumnCount(tableLayoutPanel1, 1);
            AddColumnStyle(GetColumnStyles(tableLayoutPanel1), new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            AddControlToLayout(GetLayoutControls(tableLayoutPanel1), progressPanel1, 0, 0);
            SetDock(tableLayoutPanel1, DockStyle.Fill);
            SetLocation(tableLayoutPanel1, new Point(0, 0));
            SetControlName(tableLayoutPanel1, "tableLayoutPanel1");
            SetPadding(tableLayoutPanel1, new Padding(0, 13, 0, 13));
            SetRowCount(tableLayoutPanel1, 1);
            AddRowStyle(GetRowStyles(tableLayoutPanel1), new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            SetSize(tableLayoutPanel1, new Size(365, 67));
            SetTabIndex(tableLayoutPanel1, 1);
            // 
            // Form1
            // 
            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6F, 12F));
            SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
            SetAutoSize(this, true);
            SetFormAutoSizeMode(this, AutoSizeMode.GrowAndShrink);
            SetClientSize(this, new Size(365, 67));
            AddControlToForm(GetFormControls(this), tableLayoutPanel1);
            SetDoubleBuffered(this, true);
            SetFormName(this, "FrmWait");
            SetStartPosition(this, FormStartPosition.Manual);
            SetText(this, "Form1");
            ResumeControlLayout(tableLayoutPanel1, false);
            ResumeFormLayout(this, false);
            PerformControlLayout(this);
        }

        /// <summary>
        /// Each helper below casts its object argument to the exact type it needs, so a wrong type
        /// throws InvalidCastException and a null target throws NullReferenceException.
        /// </summary>
        internal static void SetPanelAutoHeight(object  a, bool  b)
        {
            ((DevExpress.XtraWaitForm.ProgressPanel)a).AutoHeight = b;
        }
        /// <summary>
        /// The string cast accepts null, but any other non-string value throws.
        /// </summary>
        internal static void SetPanelCaption(object  a, object  b)
        {
            ((DevExpress.XtraWaitForm.ProgressPanel)a).Caption = (string)b;
        }
        internal static void SetPanelDescription(object  a, object  b)
        {
            ((DevExpress.XtraWaitForm.ProgressPanel)a).Description = (string)b;
        }
        /// <summary>
        /// Throws if the argument does not implement IDisposable.
        /// </summary>
        internal static void DisposeObject(object  a)
        {
            ((System.IDisposable)a).Dispose();
        }
        /// <summary>
        /// Behaves the same as SuspendPanelLayout; InitializeComponent uses this one for the table
        /// and that one for the form.
        /// </summary>
        internal static void SuspendControlLayout(object  a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }
        internal static void SuspendPanelLayout(object  a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }
        /// <summary>
        /// Returned as object, so the result must go to helpers that cast it back to
        /// AppearanceObject.
        /// </summary>
        internal static object  GetBaseAppearance(object  a)
        {
            return ((DevExpress.XtraEditors.BaseStyleControl)a).Appearance;
        }
        /// <summary>
        /// Used for both the panel and the table so that the form's own background shows through.
        /// </summary>
        internal static System.Drawing.Color GetTransparentColor()
        {
            return System.Drawing.Color.Transparent;
        }
        internal static void SetAppearanceBackColor(object  a, System.Drawing.Color  b)
        {
            ((DevExpress.Utils.AppearanceObject)a).BackColor = b;
        }
        /// <summary>
        /// Setting an appearance value is not enough on its own; the matching Use flag in these
        /// options must be true, which is why each font and back color setting is followed by
        /// SetUseFont or SetUseBackColor.
        /// </summary>
        internal static object  GetAppearanceOptions(object  a)
        {
            return ((DevExpress.Utils.AppearanceObject)a).Options;
        }
        internal static void SetUseBackColor(object  a, bool  b)
        {
            ((DevExpress.Utils.AppearanceOptions)a).UseBackColor = b;
        }
        internal static object  GetCaptionAppearance(object  a)
        {
            return ((DevExpress.XtraWaitForm.ProgressPanel)a).AppearanceCaption;
        }
        internal static void SetAppearanceFont(object  a, object  b)
        {
            ((DevExpress.Utils.AppearanceObject)a).Font = (System.Drawing.Font)b;
        }
        internal static void SetUseFont(object  a, bool  b)
        {
            ((DevExpress.Utils.AppearanceOptions)a).UseFont = b;
        }
        internal static object  GetDescriptionAppearance(object  a)
        {
            return ((DevExpress.XtraWaitForm.ProgressPanel)a).AppearanceDescription;
        }
        internal static void SetDock(object  a, System.Windows.Forms.DockStyle  b)
        {
            ((System.Windows.Forms.Control)a).Dock = b;
        }
        /// <summary>
        /// InitializeComponent passes 20, shifting the panel's progress image horizontally by that
        /// many pixels.
        /// </summary>
        internal static void SetImageHorzOffset(object  a, int  b)
        {
            ((DevExpress.XtraWaitForm.ProgressPanel)a).ImageHorzOffset = b;
        }
        internal static void SetLocation(object  a, System.Drawing.Point  b)
        {
            ((System.Windows.Forms.Control)a).Location = b;
        }
        internal static void SetMargin(object  a, System.Windows.Forms.Padding  b)
        {
            ((System.Windows.Forms.Control)a).Margin = b;
        }
        internal static void SetControlName(object  a, object  b)
        {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }
        internal static void SetSize(object  a, System.Drawing.Size  b)
        {
            ((System.Windows.Forms.Control)a).Size = b;
        }
        internal static void SetTabIndex(object  a, int  b)
        {
            ((System.Windows.Forms.Control)a).TabIndex = b;
        }
        internal static void SetAutoSize(object  a, bool  b)
        {
            ((System.Windows.Forms.Control)a).AutoSize = b;
        }
        /// <summary>
        /// Casts to Panel, which works for the table because TableLayoutPanel derives from Panel.
        /// </summary>
        internal static void SetPanelAutoSizeMode(object  a, System.Windows.Forms.AutoSizeMode  b)
        {
            ((System.Windows.Forms.Panel)a).AutoSizeMode = b;
        }
        internal static void SetBackColor(object  a, System.Drawing.Color  b)
        {
            ((System.Windows.Forms.Control)a).BackColor = b;
        }
        internal static void SetColumnCount(object  a, int  b)
        {
            ((System.Windows.Forms.TableLayoutPanel)a).ColumnCount = b;
        }
        internal static object  GetColumnStyles(object  a)
        {
            return ((System.Windows.Forms.TableLayoutPanel)a).ColumnStyles;
        }
        /// <summary>
        /// Returns the new style's index in the collection; InitializeComponent ignores it.
        /// </summary>
        internal static int AddColumnStyle(object  a, object  b)
        {
            return ((System.Windows.Forms.TableLayoutColumnStyleCollection)a).Add((System.Windows.Forms.ColumnStyle)b);
        }
        internal static object  GetLayoutControls(object  a)
        {
            return ((System.Windows.Forms.TableLayoutPanel)a).Controls;
        }
        /// <summary>
        /// c is the column and d the row, so (0, 0) puts the panel in the table's only cell.
        /// </summary>
        internal static void AddControlToLayout(object  a, object  b, int  c, int  d)
        {
            ((System.Windows.Forms.TableLayoutControlCollection)a).Add((System.Windows.Forms.Control)b, c, d);
        }
        internal static void SetPadding(object  a, System.Windows.Forms.Padding  b)
        {
            ((System.Windows.Forms.Control)a).Padding = b;
        }
        internal static void SetRowCount(object  a, int  b)
        {
            ((System.Windows.Forms.TableLayoutPanel)a).RowCount = b;
        }
        internal static object  GetRowStyles(object  a)
        {
            return ((System.Windows.Forms.TableLayoutPanel)a).RowStyles;
        }
        internal static int AddRowStyle(object  a, object  b)
        {
            return ((System.Windows.Forms.TableLayoutRowStyleCollection)a).Add((System.Windows.Forms.RowStyle)b);
        }
        /// <summary>
        /// With font scaling, 6 by 12 is the font size the layout was designed at; if the runtime
        /// font measures 9 by 18, every size and location is scaled by 1.5.
        /// </summary>
        internal static void SetAutoScaleDimensions(object  a, System.Drawing.SizeF  b)
        {
            ((System.Windows.Forms.ContainerControl)a).AutoScaleDimensions = b;
        }
        internal static void SetAutoScaleMode(object  a, System.Windows.Forms.AutoScaleMode  b)
        {
            ((System.Windows.Forms.ContainerControl)a).AutoScaleMode = b;
        }
        /// <summary>
        /// GrowAndShrink lets the form become smaller than its 365 by 67 client size when the
        /// content needs less space.
        /// </summary>
        internal static void SetFormAutoSizeMode(object  a, System.Windows.Forms.AutoSizeMode  b)
        {
            ((System.Windows.Forms.Form)a).AutoSizeMode = b;
        }
        internal static void SetClientSize(object  a, System.Drawing.Size  b)
        {
            ((System.Windows.Forms.Form)a).ClientSize = b;
        }
        internal static object  GetFormControls(object  a)
        {
            return ((System.Windows.Forms.Control)a).Controls;
        }
        internal static void AddControlToForm(object  a, object  b)
        {
            ((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
        }
        /// <summary>
        /// Casts to FrmWait because DoubleBuffered is protected on Control and can only be set here
        /// through this class's own type.
        /// </summary>
        internal static void SetDoubleBuffered(object  a, bool  b)
        {
            ((FrmWait)a).DoubleBuffered = b;
        }
        internal static void SetFormName(object  a, object  b)
        {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }
        /// <summary>
        /// Manual means the form opens at its Location value instead of being centered by Windows
        /// Forms.
        /// </summary>
        internal static void SetStartPosition(object  a, System.Windows.Forms.FormStartPosition  b)
        {
            ((System.Windows.Forms.Form)a).StartPosition = b;
        }
        /// <summary>
        /// Sets the window title; the text the user sees in the panel comes from the caption and
        /// description.
        /// </summary>
        internal static void SetText(object  a, object  b)
        {
            ((System.Windows.Forms.Control)a).Text = (string)b;
        }
        /// <summary>
        /// Passing false resumes without an immediate layout, leaving the single pass to
        /// PerformControlLayout.
        /// </summary>
        internal static void ResumeControlLayout(object  a, bool  b)
        {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }
        internal static void ResumeFormLayout(object  a, bool  b)
        {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }
        /// <summary>
        /// Runs the one layout pass that applies all the sizes, docking and padding set while
        /// layout was suspended.
        /// </summary>
        internal static void PerformControlLayout(object  a)
        {
            ((System.Windows.Forms.Control)a).PerformLayout();
        }
    }
}
