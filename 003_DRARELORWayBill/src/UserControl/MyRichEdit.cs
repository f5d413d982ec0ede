/*
 * Keeps a word-processing editor on one fixed font and size, and lets the user put screen captures
 * into the document. The constructor builds the bar items, then hooks one font routine to both the
 * control's Load event and the editor's DocumentLoaded event. As a result the whole document is
 * restyled when the control is first shown and again after every later load. Captures go through
 * Snap, which copies a screen rectangle into a new bitmap. One handler inserts a full
 * primary-screen capture at the caret; the other hides the host form Frm and passes the editor to
 * a separate capture dialog.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Design;
using DevExpress.XtraRichEdit.Forms.Design;
using DevExpress.XtraRichEdit.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace DRARELOR.WayBill.UserControl
{
public partial class MyRichEdit : DevExpress.XtraEditors.XtraUserControl
{
	/// <summary>
	/// Host window that the capture handler hides and shows again. It starts null and nothing in
	/// this class sets it, so whoever places this control must assign it before the capture handler
	/// runs, or the Hide call throws NullReferenceException.
	/// </summary>
	public System.Windows.Forms.Form Frm = null;
	private IContainer components;
	/// <summary>
	/// The single editor that every bar item, the font routine and both screenshot handlers act on.
	/// </summary>
	private RichEditControl richEditControl;
	/// <summary>
	/// Owns all the bars and items below and docks the bars into the four dock controls.
	/// </summary>
	private BarManager barManager;
	private ClipboardBar clipboardBar;
	private PasteItem pasteItem;
	private CutItem cutItem;
	private CopyItem copyItem;
	private PasteSpecialItem pasteSpecialItem;
	private FontBar fontBar;
	private ChangeFontNameItem changeFontNameItem;
	/// <summary>
	/// Repository items like this one supply the in-place editor (font list, size box, style list,
	/// border style and weight pickers, outline weight) for a combo-style bar item. Each one is
	/// paired with the Change item declared just before it.
	/// </summary>
	private RepositoryItemFontEdit repositoryItemFontEdit;
	private ChangeFontSizeItem changeFontSizeItem;
	private RepositoryItemRichEditFontSizeEdit repositoryItemFontSizeEdit;
	private FontSizeIncreaseItem fontSizeIncreaseItem;
	private FontSizeDecreaseItem fontSizeDecreaseItem;
	private ToggleFontBoldItem toggleFontBoldItem;
	private ToggleFontItalicItem toggleFontItalicItem;
	private ToggleFontUnderlineItem toggleFontUnderlineItem;
	private ToggleFontDoubleUnderlineItem toggleFontDoubleUnderlineItem;
	private ToggleFontStrikeoutItem toggleFontStrikeoutItem;
	private ToggleFontDoubleStrikeoutItem toggleFontDoubleStrikeoutItem;
	private ToggleFontSuperscriptItem toggleFontSuperscriptItem;
	private ToggleFontSubscriptItem toggleFontSubscriptItem;
	private ChangeFontColorItem changeFontColorItem;
	private ChangeFontBackColorItem changeFontBackColorItem;
	private ChangeTextCaseItem changeTextCaseItem;
	private MakeTextUpperCaseItem makeTextUpperCaseItem;
	private MakeTextLowerCaseItem makeTextLowerCaseItem;
	private ToggleTextCaseItem toggleTextCaseItem;
	private ClearFormattingItem clearFormattingItem;
	private ShowFontFormItem showFontFormItem;
	private ParagraphBar paragraphBar;
	private ToggleBulletedListItem toggleBulletedListItem;
	private ToggleNumberingListItem toggleNumberingListItem;
	private ToggleMultiLevelListItem toggleMultiLevelListItem;
	private DecreaseIndentItem decreaseIndentItem;
	private IncreaseIndentItem increaseIndentItem;
	private ToggleParagraphAlignmentLeftItem toggleParagraphAlignmentLeftItem;
	private ToggleParagraphAlignmentCenterItem toggleParagraphAlignmentCenterItem;
	private ToggleParagraphAlignmentRightItem toggleParagraphAlignmentRightItem;
	private ToggleParagraphAlignmentJustifyItem toggleParagraphAlignmentJustifyItem;
	private ChangeParagraphLineSpacingItem changeParagraphLineSpacingItem;
	private SetSingleParagraphSpacingItem setSingleParagraphSpacingItem;
	private SetSesquialteralParagraphSpacingItem setSesquialteralParagraphSpacingItem;
	private SetDoubleParagraphSpacingItem setDoubleParagraphSpacingItem;
	private ShowLineSpacingFormItem showLineSpacingFormItem;
	private AddSpacingBeforeParagraphItem addSpacingBeforeParagraphItem;
	private RemoveSpacingBeforeParagraphItem removeSpacingBeforeParagraphItem;
	private AddSpacingAfterParagraphItem addSpacingAfterParagraphItem;
	private RemoveSpacingAfterParagraphItem removeSpacingAfterParagraphItem;
	private ChangeParagraphBackColorItem changeParagraphBackColorItem;
	private ChangeStyleItem changeStyleItem;
	private RepositoryItemRichEditStyleEdit repositoryItemRichEditStyleEdit;
	private ShowEditStyleFormItem showEditStyleFormItem;
	private FindItem findItem;
	private ReplaceItem replaceItem;
	private CommonBar commonBar;
	private FileNewItem fileNewItem;
	private FileOpenItem fileOpenItem;
	private FileSaveItem fileSaveItem;
	private FileSaveAsItem fileSaveAsItem;
	private QuickPrintItem quickPrintItem;
	private PrintItem printItem;
	private PrintPreviewItem printPreviewItem;
	private UndoItem undoItem;
	private RedoItem redoItem;
	private InsertPageBreakItem insertPageBreakItem;
	private InsertTableItem insertTableItem;
	private IllustrationsBar illustrationsBar;
	private InsertPictureItem insertPictureItem;
	private InsertFloatingPictureItem insertFloatingPictureItem;
	private InsertBookmarkItem insertBookmarkItem;
	private InsertHyperlinkItem insertHyperlinkItem;
	private EditPageHeaderItem editPageHeaderItem;
	private EditPageFooterItem editPageFooterItem;
	private InsertPageNumberItem insertPageNumberItem;
	private InsertPageCountItem insertPageCountItem;
	private InsertTextBoxItem insertTextBoxItem;
	private InsertSymbolItem insertSymbolItem;
	private ChangeSectionPageMarginsItem changeSectionPageMarginsItem;
	private SetNormalSectionPageMarginsItem setNormalSectionPageMarginsItem;
	private SetNarrowSectionPageMarginsItem setNarrowSectionPageMarginsItem;
	private SetModerateSectionPageMarginsItem setModerateSectionPageMarginsItem;
	private SetWideSectionPageMarginsItem setWideSectionPageMarginsItem;
	private ShowPageMarginsSetupFormItem showPageMarginsSetupFormItem;
	private ChangeSectionPageOrientationItem changeSectionPageOrientationItem;
	private SetPortraitPageOrientationItem setPortraitPageOrientationItem;
	private SetLandscapePageOrientationItem setLandscapePageOrientationItem;
	private ChangeSectionPaperKindItem changeSectionPaperKindItem;
	private ChangeSectionColumnsItem changeSectionColumnsItem;
	private SetSectionOneColumnItem setSectionOneColumnItem;
	private SetSectionTwoColumnsItem setSectionTwoColumnsItem;
	private SetSectionThreeColumnsItem setSectionThreeColumnsItem;
	private ShowColumnsSetupFormItem showColumnsSetupFormItem;
	private InsertBreakItem insertBreakItem;
	private InsertColumnBreakItem insertColumnBreakItem;
	private InsertSectionBreakNextPageItem insertSectionBreakNextPageItem;
	private InsertSectionBreakEvenPageItem insertSectionBreakEvenPageItem;
	private InsertSectionBreakOddPageItem insertSectionBreakOddPageItem;
	private ChangeSectionLineNumberingItem changeSectionLineNumberingItem;
	private SetSectionLineNumberingNoneItem setSectionLineNumberingNoneItem;
	private SetSectionLineNumberingContinuousItem setSectionLineNumberingContinuousItem;
	private SetSectionLineNumberingRestartNewPageItem setSectionLineNumberingRestartNewPageItem;
	private SetSectionLineNumberingRestartNewSectionItem setSectionLineNumberingRestartNewSectionItem;
	private ToggleParagraphSuppressLineNumbersItem toggleParagraphSuppressLineNumbersItem;
	private ShowLineNumberingFormItem showLineNumberingFormItem;
	private ChangePageColorItem changePageColorItem;
	private TableOfContentsBar tableOfContentsBar;
	private InsertTableOfContentsItem insertTableOfContentsItem;
	private UpdateTableOfContentsItem updateTableOfContentsItem;
	private AddParagraphsToTableOfContentItem addParagraphsToTableOfContentItem;
	/// <summary>
	/// Ten instances of the same item type, numbered 1 to 10. Each is its own bar item even though
	/// the type is shared.
	/// </summary>
	private SetParagraphHeadingLevelItem setParagraphHeadingLevelItem1;
	private SetParagraphHeadingLevelItem setParagraphHeadingLevelItem2;
	private SetParagraphHeadingLevelItem setParagraphHeadingLevelItem3;
	private SetParagraphHeadingLevelItem setParagraphHeadingLevelItem4;
	private SetParagraphHeadingLevelItem setParagraphHeadingLevelItem5;
	private SetParagraphHeadingLevelItem setParagraphHeadingLevelItem6;
	private SetParagraphHeadingLevelItem setParagraphHeadingLevelItem7;
	private SetParagraphHeadingLevelItem setParagraphHeadingLevelItem8;
	private SetParagraphHeadingLevelItem setParagraphHeadingLevelItem9;
	private SetParagraphHeadingLevelItem setParagraphHeadingLevelItem10;
	private InsertCaptionPlaceholderItem insertCaptionPlaceholderItem;
	private InsertFiguresCaptionItems insertFiguresCaptionItems;
	private InsertTablesCaptionItems insertTablesCaptionItems;
	private InsertEquationsCaptionItems insertEquationsCaptionItems;
	private InsertTableOfFiguresPlaceholderItem insertTableOfFiguresPlaceholderItem;
	private InsertTableOfFiguresItems insertTableOfFiguresItems;
	private InsertTableOfTablesItems insertTableOfTablesItems;
	private InsertTableOfEquationsItems insertTableOfEquationsItems;
	private InsertMergeFieldItem insertMergeFieldItem;
	private ShowAllFieldCodesItem showAllFieldCodesItem;
	private ShowAllFieldResultsItem showAllFieldResultsItem;
	private ToggleViewMergedDataItem toggleViewMergedDataItem;
	private CheckSpellingItem checkSpellingItem;
	private ProtectDocumentItem protectDocumentItem;
	private ChangeRangeEditingPermissionsItem changeRangeEditingPermissionsItem;
	private UnprotectDocumentItem unprotectDocumentItem;
	private SwitchToSimpleViewItem switchToSimpleViewItem;
	private SwitchToDraftViewItem switchToDraftViewItem;
	private SwitchToPrintLayoutViewItem switchToPrintLayoutViewItem;
	private ToggleShowHorizontalRulerItem toggleShowHorizontalRulerItem;
	private ToggleShowVerticalRulerItem toggleShowVerticalRulerItem;
	private ZoomOutItem zoomOutItem;
	private ZoomInItem zoomInItem;
	private GoToPageHeaderItem goToPageHeaderItem;
	private GoToPageFooterItem goToPageFooterItem;
	private GoToNextHeaderFooterItem goToNextHeaderFooterItem;
	private GoToPreviousHeaderFooterItem goToPreviousHeaderFooterItem;
	private ToggleLinkToPreviousItem toggleLinkToPreviousItem;
	private ToggleDifferentFirstPageItem toggleDifferentFirstPageItem;
	private ToggleDifferentOddAndEvenPagesItem toggleDifferentOddAndEvenPagesItem;
	private ClosePageHeaderFooterItem closePageHeaderFooterItem;
	private ChangeTableCellsShadingItem changeTableCellsShadingItem;
	private ChangeTableBordersItem changeTableBordersItem;
	private ToggleTableCellsBottomBorderItem toggleTableCellsBottomBorderItem;
	private ToggleTableCellsTopBorderItem toggleTableCellsTopBorderItem;
	private ToggleTableCellsLeftBorderItem toggleTableCellsLeftBorderItem;
	private ToggleTableCellsRightBorderItem toggleTableCellsRightBorderItem;
	private ResetTableCellsAllBordersItem resetTableCellsAllBordersItem;
	private ToggleTableCellsAllBordersItem toggleTableCellsAllBordersItem;
	private ToggleTableCellsOutsideBorderItem toggleTableCellsOutsideBorderItem;
	private ToggleTableCellsInsideBorderItem toggleTableCellsInsideBorderItem;
	private ToggleTableCellsInsideHorizontalBorderItem toggleTableCellsInsideHorizontalBorderItem;
	private ToggleTableCellsInsideVerticalBorderItem toggleTableCellsInsideVerticalBorderItem;
	private ToggleShowTableGridLinesItem toggleShowTableGridLinesItem;
	private ChangeTableBorderLineStyleItem changeTableBorderLineStyleItem;
	private RepositoryItemBorderLineStyle repositoryItemBorderLineStyle;
	private ChangeTableBorderLineWeightItem changeTableBorderLineWeightItem;
	private RepositoryItemBorderLineWeight repositoryItemBorderLineWeight;
	private ChangeTableBorderColorItem changeTableBorderColorItem;
	private SelectTableElementsItem selectTableElementsItem;
	private SelectTableCellItem selectTableCellItem;
	private SelectTableColumnItem selectTableColumnItem;
	private SelectTableRowItem selectTableRowItem;
	private SelectTableItem selectTableItem;
	private ShowTablePropertiesFormItem showTablePropertiesFormItem;
	private DeleteTableElementsItem deleteTableElementsItem;
	private ShowDeleteTableCellsFormItem showDeleteTableCellsFormItem;
	private DeleteTableColumnsItem deleteTableColumnsItem;
	private DeleteTableRowsItem deleteTableRowsItem;
	private DeleteTableItem deleteTableItem;
	private InsertTableRowAboveItem insertTableRowAboveItem;
	private InsertTableRowBelowItem insertTableRowBelowItem;
	private InsertTableColumnToLeftItem insertTableColumnToLeftItem;
	private InsertTableColumnToRightItem insertTableColumnToRightItem;
	private ShowInsertTableCellsFormItem showInsertTableCellsFormItem;
	private MergeTableCellsItem mergeTableCellsItem;
	private ShowSplitTableCellsForm showSplitTableCellsForm;
	private SplitTableItem splitTableItem;
	private ToggleTableAutoFitItem toggleTableAutoFitItem;
	private ToggleTableAutoFitContentsItem toggleTableAutoFitContentsItem;
	private ToggleTableAutoFitWindowItem toggleTableAutoFitWindowItem;
	private ToggleTableFixedColumnWidthItem toggleTableFixedColumnWidthItem;
	private ToggleTableCellsTopLeftAlignmentItem toggleTableCellsTopLeftAlignmentItem;
	private ToggleTableCellsMiddleLeftAlignmentItem toggleTableCellsMiddleLeftAlignmentItem;
	private ToggleTableCellsBottomLeftAlignmentItem toggleTableCellsBottomLeftAlignmentItem;
	private ToggleTableCellsTopCenterAlignmentItem toggleTableCellsTopCenterAlignmentItem;
	private ToggleTableCellsMiddleCenterAlignmentItem toggleTableCellsMiddleCenterAlignmentItem;
	private ToggleTableCellsBottomCenterAlignmentItem toggleTableCellsBottomCenterAlignmentItem;
	private ToggleTableCellsTopRightAlignmentItem toggleTableCellsTopRightAlignmentItem;
	private ToggleTableCellsMiddleRightAlignmentItem toggleTableCellsMiddleRightAlignmentItem;
	private ToggleTableCellsBottomRightAlignmentItem toggleTableCellsBottomRightAlignmentItem;
	private ShowTableOptionsFormItem showTableOptionsFormItem;
	private ChangeFloatingObjectFillColorItem changeFloatingObjectFillColorItem;
	private ChangeFloatingObjectOutlineColorItem changeFloatingObjectOutlineColorItem;
	private ChangeFloatingObjectOutlineWeightItem changeFloatingObjectOutlineWeightItem;
	private RepositoryItemFloatingObjectOutlineWeight repositoryItemFloatingObjectOutlineWeight;
	private ChangeFloatingObjectTextWrapTypeItem changeFloatingObjectTextWrapTypeItem;
	private SetFloatingObjectSquareTextWrapTypeItem setFloatingObjectSquareTextWrapTypeItem;
	private SetFloatingObjectTightTextWrapTypeItem setFloatingObjectTightTextWrapTypeItem;
	private SetFloatingObjectThroughTextWrapTypeItem setFloatingObjectThroughTextWrapTypeItem;
	private SetFloatingObjectTopAndBottomTextWrapTypeItem setFloatingObjectTopAndBottomTextWrapTypeItem;
	private SetFloatingObjectBehindTextWrapTypeItem setFloatingObjectBehindTextWrapTypeItem;
	private SetFloatingObjectInFrontOfTextWrapTypeItem setFloatingObjectInFrontOfTextWrapTypeItem;
	private ChangeFloatingObjectAlignmentItem changeFloatingObjectAlignmentItem;
	private SetFloatingObjectTopLeftAlignmentItem setFloatingObjectTopLeftAlignmentItem;
	private SetFloatingObjectTopCenterAlignmentItem setFloatingObjectTopCenterAlignmentItem;
	private SetFloatingObjectTopRightAlignmentItem setFloatingObjectTopRightAlignmentItem;
	private SetFloatingObjectMiddleLeftAlignmentItem setFloatingObjectMiddleLeftAlignmentItem;
	private SetFloatingObjectMiddleCenterAlignmentItem setFloatingObjectMiddleCenterAlignmentItem;
	private SetFloatingObjectMiddleRightAlignmentItem setFloatingObjectMiddleRightAlignmentItem;
	private SetFloatingObjectBottomLeftAlignmentItem setFloatingObjectBottomLeftAlignmentItem;
	private SetFloatingObjectBottomCenterAlignmentItem setFloatingObjectBottomCenterAlignmentItem;
	private SetFloatingObjectBottomRightAlignmentItem setFloatingObjectBottomRightAlignmentItem;
	private FloatingObjectBringForwardSubItem floatingObjectBringForwardSubItem;
	private FloatingObjectBringForwardItem floatingObjectBringForwardItem;
	private FloatingObjectBringToFrontItem floatingObjectBringToFrontItem;
	private FloatingObjectBringInFrontOfTextItem floatingObjectBringInFrontOfTextItem;
	private FloatingObjectSendBackwardSubItem floatingObjectSendBackwardSubItem;
	private FloatingObjectSendBackwardItem floatingObjectSendBackwardItem;
	private FloatingObjectSendToBackItem floatingObjectSendToBackItem;
	private FloatingObjectSendBehindTextItem floatingObjectSendBehindTextItem;
	/// <summary>
	/// The four dock areas into which the bar manager places its bars.
	/// </summary>
	private BarDockControl barDockControl1;
	private BarDockControl barDockControl2;
	private BarDockControl barDockControl3;
	private BarDockControl barDockControl4;
	/// <summary>
	/// Binds the command items to richEditControl, so each item runs its editor command and takes
	/// its enabled and checked state from the editor.
	/// </summary>
	private RichEditBarController richEditBarController;
	/// <summary>
	/// A second page-break item of the same type as insertPageBreakItem, kept in its own field.
	/// </summary>
	private InsertPageBreakItem insertPageBreakItem2;
	private ToggleShowWhitespaceItem toggleShowWhitespaceItem;
	/// <summary>
	/// Plain buttons with no built-in editor command, so anything they do comes only from ItemClick
	/// handlers attached to them.
	/// </summary>
	private BarButtonItem barButtonItem1;
	private BarButtonItem barButtonItem2;
	/// <summary>
	/// NoInlining, used on every method here, keeps each method in its own stack frame so it shows
	/// by name in stack traces. The constructor dereferences richEditControl right after
	/// BuildBarItems, so the editor must exist once that call returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public MyRichEdit()
	{
		this.BuildBarItems();
		// Load fires once, the first time the control is shown, and styles whatever document the
		// editor holds at that moment.
		this.Load += new EventHandler(this.applyDefaultFont);
		// Each document load replaces the editor's content, so the font has to be applied again.
		// Without this line, loaded documents would keep their own fonts and sizes.
		this.richEditControl.DocumentLoaded += new EventHandler(this.onLoadApplyFont);
	}
	/// <summary>
	/// Adapter that lets DocumentLoaded reuse the same routine as Load.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void onLoadApplyFont(object session, EventArgs e)
	{
		// Passes both arguments through unchanged, although the font routine ignores them.
		this.applyDefaultFont(session, e);
	}
	/// <summary>
	/// Sets every character of the main document to one font name and one size inside a single
	/// character-update block.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void applyDefaultFont(object sender, EventArgs e)
	{
		// Range spans the main document from start to end, so all existing text is covered, and
		// any mixed fonts or sizes in it are overwritten.
		DocumentRange range = this.richEditControl.Document.Range;
		// BeginUpdateCharacters returns one property set for the whole range. Changes made to it
		// are applied only when EndUpdateCharacters is called with that same object, so the two
		// calls must stay paired, and nothing should run between them that could throw.
		CharacterProperties defaultCharacterProperties = this.richEditControl.Document.BeginUpdateCharacters(range);
		defaultCharacterProperties.FontName = "宋体";
		// The size is in points, so every character ends up at 12 pt whatever size the loaded
		// document used.
		defaultCharacterProperties.FontSize = 12f;
		this.richEditControl.Document.EndUpdateCharacters(defaultCharacterProperties);
	}
	/// <summary>
	/// Starts the dialog-based capture. The host form is taken off screen while the dialog runs,
	/// and the editor is handed to that dialog.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void onSnapScreenClick(object sender, ItemClickEventArgs e)
	{
		// Frm must already be assigned here. Hiding it first means the host window is not on
		// screen while the capture dialog is open.
		this.Frm.Hide();
		// The dialog receives the editor itself rather than returning an image to this method.
		// Nothing in this handler inserts a picture.
		using (FrmSnapScreen frmSnapScreen = new FrmSnapScreen(this.richEditControl))
		{
		// Making the host form the owner keeps the dialog in front of it and ties the dialog's
		// lifetime to that form.
		frmSnapScreen.Owner = this.Frm;
		// ShowDialog blocks until the dialog closes. Only an OK result reaches the Show call
		// below; any other result shows Frm again and returns early.
		if (frmSnapScreen.ShowDialog() != DialogResult.OK)
		{
			this.Frm.Show();
			return;
		}
		}
		this.Frm.Show();
	}
	/// <summary>
	/// Copies a rectangle of the screen into a new bitmap of the same size, for example Snap(100,
	/// 50, 200, 100) copies screen pixels (100, 50) through (299, 149) into a 200 by 100 image.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Image Snap(int x, int y, int width, int height)
	{
		// The bitmap has exactly the requested size. A width or height of zero or less makes the
		// Bitmap constructor throw ArgumentException before any copy happens.
		Bitmap bitmap = new Bitmap(width, height);
		// The screen point (x, y) lands on the bitmap's own origin (0, 0), and a block of the
		// given size is copied from there.
		using (Graphics graphics = Graphics.FromImage(bitmap))
		{
			graphics.CopyFromScreen(x, y, 0, 0, new Size(width, height));
		}
		// The caller receives the bitmap and is responsible for it from here on.
		return bitmap;
	}
	/// <summary>
	/// Captures the whole primary screen and inserts it at the caret in one step, without hiding
	/// any window first.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void onInsertScreenshotClick(object sender, ItemClickEventArgs e)
	{
		// Only the primary monitor is captured, starting at its top-left corner. On a 1920 by 1080
		// primary screen the image is 1920 by 1080, and other monitors are left out. The host form
		// stays visible, so if it is on that screen, the editor window appears in the capture.
		Image image = this.Snap(0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
		// The capture becomes a picture at the current caret position inside the main document,
		// wrapped through DocumentImageSource.FromImage.
		this.richEditControl.Document.InsertImage(this.richEditControl.Document.CaretPosition, DocumentImageSource.FromImage(image));
	}
}
}
