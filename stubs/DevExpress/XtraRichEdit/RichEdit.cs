// Stand-in for DevExpress XtraRichEdit (RichEditControl and the document calls the code makes) and Snap (SnapControl,
// SnapDockManager), written from this code's calls: a plain text editor over a WinForms RichTextBox; pictures are kept, not shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { Simple, Draft, PrintLayout }
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Doc, WordML, Mht, OpenDocument, ePub }

    public class FieldOptions { public bool UseCurrentCultureDateTimeFormat { get; set; } = true; public bool UpdateFieldsOnPaste { get; set; } }
    public class MailMergeOptions { public bool KeepLastParagraph { get; set; } = true; public object DataSource { get; set; } }
    public class RichEditControlOptions
    {
        public FieldOptions Fields { get; } = new FieldOptions();
        public MailMergeOptions MailMerge { get; } = new MailMergeOptions();
    }

    public class RichEditControl : Control
    {
        private readonly RichTextBox box = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };

        public RichEditControl()
        {
            Controls.Add(box);
            Document = new Document(box);
            box.TextChanged += (s, e) => { OnTextChanged(e); ContentChanged?.Invoke(this, EventArgs.Empty); };
            box.KeyDown += (s, e) => OnKeyDown(e);
            box.KeyUp += (s, e) => OnKeyUp(e);
            HandleCreated += (s, e) => DocumentLoaded?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler DocumentLoaded;
        public event EventHandler ContentChanged;
        public event EventHandler SelectionChanged { add { box.SelectionChanged += value; } remove { box.SelectionChanged -= value; } }

        public Document Document { get; }
        public RichEditViewType ActiveViewType { get; set; }
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public bool ReadOnly { get { return box.ReadOnly; } set { box.ReadOnly = value; } }
        public override string Text { get { return box.Text; } set { box.Text = value; } }
        public string RtfText { get { return box.Rtf; } set { box.Rtf = value; } }
        public string HtmlText { get { return box.Text; } set { box.Text = value; } }
        public bool Modified { get { return box.Modified; } set { box.Modified = value; } }

        public void LoadDocument(string fileName) { LoadDocument(fileName, DocumentFormat.Undefined); }
        public void LoadDocument(string fileName, DocumentFormat format)
        {
            if (fileName.EndsWith(".rtf", StringComparison.OrdinalIgnoreCase) || format == DocumentFormat.Rtf) box.LoadFile(fileName, RichTextBoxStreamType.RichText);
            else box.Text = System.IO.File.ReadAllText(fileName);
            DocumentLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void SaveDocument(string fileName, DocumentFormat format)
        {
            if (format == DocumentFormat.Rtf) box.SaveFile(fileName, RichTextBoxStreamType.RichText);
            else System.IO.File.WriteAllText(fileName, box.Text);
        }

        public void CreateNewDocument() { box.Clear(); Document.Images.Clear(); }
        public void Print() { }
        public void ShowPrintPreview() { }
        public void Copy() { box.Copy(); }
        public void Paste() { box.Paste(); }
        public void Cut() { box.Cut(); }
        public void Undo() { box.Undo(); }
        public void Redo() { box.Redo(); }
        public void SelectAll() { box.SelectAll(); }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public class DocumentPosition
    {
        internal DocumentPosition(int value) { ToInt = value; }
        public int ToInt { get; }
        public override string ToString() { return ToInt.ToString(); }
    }

    public class DocumentRange
    {
        internal DocumentRange(int start, int length) { Start = new DocumentPosition(start); End = new DocumentPosition(start + length); Length = length; }
        public DocumentPosition Start { get; }
        public DocumentPosition End { get; }
        public int Length { get; }
    }

    public class CharacterProperties
    {
        internal CharacterProperties(DocumentRange range) { Range = range; }
        internal DocumentRange Range { get; }
        public string FontName { get; set; }
        public float? FontSize { get; set; }
        public bool? Bold { get; set; }
        public bool? Italic { get; set; }
        public Color? ForeColor { get; set; }
        public Color? BackColor { get; set; }
    }

    public class DocumentImageSource
    {
        private DocumentImageSource(Image image) { Image = image; }
        public Image Image { get; }
        public static DocumentImageSource FromImage(Image image) { return new DocumentImageSource(image); }
        public static DocumentImageSource FromFile(string fileName) { return new DocumentImageSource(Image.FromFile(fileName)); }
        public static DocumentImageSource FromStream(System.IO.Stream stream) { return new DocumentImageSource(Image.FromStream(stream)); }
    }

    public class DocumentImage
    {
        internal DocumentImage(Image image, DocumentPosition pos) { Image = image; Position = pos; }
        public Image Image { get; }
        public DocumentPosition Position { get; }
    }

    /// <summary>The document of a RichEditControl: its text, caret, character formatting and inserted pictures.</summary>
    public class Document
    {
        private readonly RichTextBox box;
        internal Document(RichTextBox box) { this.box = box; }

        public List<DocumentImage> Images { get; } = new List<DocumentImage>();
        public DocumentRange Range { get { return new DocumentRange(0, box.TextLength); } }
        public DocumentPosition CaretPosition { get { return new DocumentPosition(box.SelectionStart); } set { box.SelectionStart = value.ToInt; } }
        public DocumentRange Selection { get { return new DocumentRange(box.SelectionStart, box.SelectionLength); } }
        public string Text { get { return box.Text; } set { box.Text = value; } }
        public string RtfText { get { return box.Rtf; } set { box.Rtf = value; } }

        public CharacterProperties BeginUpdateCharacters(DocumentRange range) { return new CharacterProperties(range); }

        public void EndUpdateCharacters(CharacterProperties cp)
        {
            int start = box.SelectionStart, length = box.SelectionLength;
            box.Select(cp.Range.Start.ToInt, cp.Range.Length);
            Font current = box.SelectionFont ?? box.Font;
            var style = current.Style;
            if (cp.Bold.HasValue) style = cp.Bold.Value ? style | FontStyle.Bold : style & ~FontStyle.Bold;
            if (cp.Italic.HasValue) style = cp.Italic.Value ? style | FontStyle.Italic : style & ~FontStyle.Italic;
            var font = new Font(cp.FontName ?? current.FontFamily.Name, cp.FontSize ?? current.Size, style);
            if (cp.Range.Length == 0 || cp.Range.Length == box.TextLength) box.Font = font;
            box.SelectionFont = font;
            if (cp.ForeColor.HasValue) box.SelectionColor = cp.ForeColor.Value;
            box.Select(start, length);
        }

        public DocumentImage InsertImage(DocumentPosition pos, DocumentImageSource source)
        {
            var img = new DocumentImage(source.Image, pos);
            Images.Add(img);
            return img;
        }

        public DocumentRange InsertText(DocumentPosition pos, string text)
        {
            box.SelectionStart = pos.ToInt;
            box.SelectionLength = 0;
            box.SelectedText = text;
            return new DocumentRange(pos.ToInt, text.Length);
        }

        public DocumentRange AppendText(string text) { int at = box.TextLength; box.AppendText(text); return new DocumentRange(at, text.Length); }
        public void Delete(DocumentRange range) { box.Select(range.Start.ToInt, range.Length); box.SelectedText = ""; }
        public string GetText(DocumentRange range) { return box.Text.Substring(range.Start.ToInt, Math.Min(range.Length, box.TextLength - range.Start.ToInt)); }
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }
}

namespace DevExpress.XtraRichEdit.Model
{
    public enum BorderLineStyle { None, Single, Thick, Double, Dotted, Dashed }

    public class BorderInfo
    {
        public Color Color { get; set; }
        public bool Frame { get; set; }
        public int Offset { get; set; }
        public bool Shadow { get; set; }
        public BorderLineStyle Style { get; set; }
        public int Width { get; set; }
    }
}

namespace DevExpress.XtraRichEdit.Design
{
    public class RepositoryItemRichEditFontSizeEdit : RepositoryItemComboBox { public RichEditControl Control { get; set; } }
    public class RepositoryItemRichEditStyleEdit : RepositoryItemComboBox { public RichEditControl Control { get; set; } }
}

namespace DevExpress.XtraRichEdit.Forms.Design
{
    public class RepositoryItemBorderLineStyle : RepositoryItemComboBox { public RichEditControl Control { get; set; } }
    public class RepositoryItemBorderLineWeight : RepositoryItemComboBox { public RichEditControl Control { get; set; } }
    public class RepositoryItemFloatingObjectOutlineWeight : RepositoryItemComboBox { public RichEditControl Control { get; set; } }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public RepositoryItemFontEdit() { foreach (var f in FontFamily.Families) Items.Add(f.Name); }
    }
}

namespace DevExpress.XtraRichEdit.UI
{
    using DevExpress.XtraBars;

    public class RichEditControlBar : Bar
    {
        public RichEditControlBar() { }
        public RichEditControlBar(BarManager manager) : base(manager) { }
        public RichEditControl Control { get; set; }
    }

    public class RichEditCommandBarButtonItem : BarButtonItem { public RichEditControl Control { get; set; } }
    public class RichEditCommandBarSubItem : BarSubItem { public RichEditControl Control { get; set; } }
    public class RichEditCommandBarEditItem : BarEditItem { public RichEditControl Control { get; set; } }

    public class RichEditBarItemCollection : List<BarItem>
    {
        public void AddRange(BarItem[] items) { base.AddRange(items); }
    }

    /// <summary>Binds command items to a RichEditControl.</summary>
    public class RichEditBarController : Component, ISupportInitialize
    {
        public RichEditBarController() { }
        public RichEditBarController(IContainer container) { container?.Add(this); }
        public RichEditBarItemCollection BarItems { get; } = new RichEditBarItemCollection();
        public RichEditControl Control { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraRichEdit.Utils { }
namespace DevExpress.XtraRichEdit.Layout { }
namespace DevExpress.XtraRichEdit.API.Layout { }
namespace DevExpress.XtraRichEdit.Import.OpenXml { }
namespace DevExpress.Office { }
namespace DevExpress.Office.Utils { }

namespace DevExpress.Snap
{
    public class SnapControl : XtraRichEdit.RichEditControl { }
}

namespace DevExpress.Snap.Extensions
{
    public class SnapDockManager : XtraBars.Docking.DockManager
    {
        public SnapDockManager() { }
        public SnapDockManager(IContainer container) : base(container) { }
        public SnapControl SnapControl { get; set; }
    }
}

namespace DevExpress.Snap.Extensions.UI
{
    /// <summary>A dock panel bound to the snap control whose fields or report explorer it shows.</summary>
    public class SnapDockPanelBase : XtraBars.Docking.DockPanel
    {
        public SnapControl SnapControl { get; set; }
    }
}
namespace DevExpress.Snap.Extensions.Native { }
namespace DevExpress.Snap.Core.API { }
namespace DevExpress.Snap.Core.Native.Data { }
namespace DevExpress.Snap.Forms { }
