using System.ComponentModel;

namespace DRARELOR.WayBill.UserControl
{
    public partial class MyRichEdit : DevExpress.XtraEditors.XtraUserControl
    {
        private void BuildBarItems()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraRichEdit.Model.BorderInfo borderInfo = new DevExpress.XtraRichEdit.Model.BorderInfo();
            richEditControl = new DevExpress.XtraRichEdit.RichEditControl();
            barManager = new DevExpress.XtraBars.BarManager(components);
            clipboardBar = new DevExpress.XtraRichEdit.UI.ClipboardBar();
            pasteItem = new DevExpress.XtraRichEdit.UI.PasteItem();
            cutItem = new DevExpress.XtraRichEdit.UI.CutItem();
            copyItem = new DevExpress.XtraRichEdit.UI.CopyItem();
            pasteSpecialItem = new DevExpress.XtraRichEdit.UI.PasteSpecialItem();
            fontBar = new DevExpress.XtraRichEdit.UI.FontBar();
            changeFontNameItem = new DevExpress.XtraRichEdit.UI.ChangeFontNameItem();
            repositoryItemFontEdit = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            changeFontSizeItem = new DevExpress.XtraRichEdit.UI.ChangeFontSizeItem();
            repositoryItemFontSizeEdit = new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit();
            fontSizeIncreaseItem = new DevExpress.XtraRichEdit.UI.FontSizeIncreaseItem();
            fontSizeDecreaseItem = new DevExpress.XtraRichEdit.UI.FontSizeDecreaseItem();
            toggleFontBoldItem = new DevExpress.XtraRichEdit.UI.ToggleFontBoldItem();
            toggleFontItalicItem = new DevExpress.XtraRichEdit.UI.ToggleFontItalicItem();
            toggleFontUnderlineItem = new DevExpress.XtraRichEdit.UI.ToggleFontUnderlineItem();
            toggleFontDoubleUnderlineItem = new DevExpress.XtraRichEdit.UI.ToggleFontDoubleUnderlineItem();
            toggleFontStrikeoutItem = new DevExpress.XtraRichEdit.UI.ToggleFontStrikeoutItem();
            toggleFontDoubleStrikeoutItem = new DevExpress.XtraRichEdit.UI.ToggleFontDoubleStrikeoutItem();
            toggleFontSuperscriptItem = new DevExpress.XtraRichEdit.UI.ToggleFontSuperscriptItem();
            toggleFontSubscriptItem = new DevExpress.XtraRichEdit.UI.ToggleFontSubscriptItem();
            changeFontColorItem = new DevExpress.XtraRichEdit.UI.ChangeFontColorItem();
            changeFontBackColorItem = new DevExpress.XtraRichEdit.UI.ChangeFontBackColorItem();
            changeTextCaseItem = new DevExpress.XtraRichEdit.UI.ChangeTextCaseItem();
            makeTextUpperCaseItem = new DevExpress.XtraRichEdit.UI.MakeTextUpperCaseItem();
            makeTextLowerCaseItem = new DevExpress.XtraRichEdit.UI.MakeTextLowerCaseItem();
            toggleTextCaseItem = new DevExpress.XtraRichEdit.UI.ToggleTextCaseItem();
            clearFormattingItem = new DevExpress.XtraRichEdit.UI.ClearFormattingItem();
            showFontFormItem = new DevExpress.XtraRichEdit.UI.ShowFontFormItem();
            paragraphBar = new DevExpress.XtraRichEdit.UI.ParagraphBar();
            toggleNumberingListItem = new DevExpress.XtraRichEdit.UI.ToggleNumberingListItem();
            toggleMultiLevelListItem = new DevExpress.XtraRichEdit.UI.ToggleMultiLevelListItem();
            decreaseIndentItem = new DevExpress.XtraRichEdit.UI.DecreaseIndentItem();
            increaseIndentItem = new DevExpress.XtraRichEdit.UI.IncreaseIndentItem();
            toggleParagraphAlignmentLeftItem = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentLeftItem();
            toggleParagraphAlignmentCenterItem = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentCenterItem();
            toggleParagraphAlignmentRightItem = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentRightItem();
            toggleParagraphAlignmentJustifyItem = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyItem();
            changeParagraphLineSpacingItem = new DevExpress.XtraRichEdit.UI.ChangeParagraphLineSpacingItem();
            setSingleParagraphSpacingItem = new DevExpress.XtraRichEdit.UI.SetSingleParagraphSpacingItem();
            setSesquialteralParagraphSpacingItem = new DevExpress.XtraRichEdit.UI.SetSesquialteralParagraphSpacingItem();
            setDoubleParagraphSpacingItem = new DevExpress.XtraRichEdit.UI.SetDoubleParagraphSpacingItem();
            showLineSpacingFormItem = new DevExpress.XtraRichEdit.UI.ShowLineSpacingFormItem();
            addSpacingBeforeParagraphItem = new DevExpress.XtraRichEdit.UI.AddSpacingBeforeParagraphItem();
            removeSpacingBeforeParagraphItem = new DevExpress.XtraRichEdit.UI.RemoveSpacingBeforeParagraphItem();
            addSpacingAfterParagraphItem = new DevExpress.XtraRichEdit.UI.AddSpacingAfterParagraphItem();
            removeSpacingAfterParagraphItem = new DevExpress.XtraRichEdit.UI.RemoveSpacingAfterParagraphItem();
            changeParagraphBackColorItem = new DevExpress.XtraRichEdit.UI.ChangeParagraphBackColorItem();
            commonBar = new DevExpress.XtraRichEdit.UI.CommonBar();
            fileNewItem = new DevExpress.XtraRichEdit.UI.FileNewItem();
            fileOpenItem = new DevExpress.XtraRichEdit.UI.FileOpenItem();
            fileSaveItem = new DevExpress.XtraRichEdit.UI.FileSaveItem();
            fileSaveAsItem = new DevExpress.XtraRichEdit.UI.FileSaveAsItem();
            quickPrintItem = new DevExpress.XtraRichEdit.UI.QuickPrintItem();
            printItem = new DevExpress.XtraRichEdit.UI.PrintItem();
            printPreviewItem = new DevExpress.XtraRichEdit.UI.PrintPreviewItem();
            undoItem = new DevExpress.XtraRichEdit.UI.UndoItem();
            redoItem = new DevExpress.XtraRichEdit.UI.RedoItem();
            illustrationsBar = new DevExpress.XtraRichEdit.UI.IllustrationsBar();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            insertPictureItem = new DevExpress.XtraRichEdit.UI.InsertPictureItem();
            insertFloatingPictureItem = new DevExpress.XtraRichEdit.UI.InsertFloatingPictureItem();
            insertTableItem = new DevExpress.XtraRichEdit.UI.InsertTableItem();
            insertBookmarkItem = new DevExpress.XtraRichEdit.UI.InsertBookmarkItem();
            insertHyperlinkItem = new DevExpress.XtraRichEdit.UI.InsertHyperlinkItem();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            tableOfContentsBar = new DevExpress.XtraRichEdit.UI.TableOfContentsBar();
            insertTableOfContentsItem = new DevExpress.XtraRichEdit.UI.InsertTableOfContentsItem();
            updateTableOfContentsItem = new DevExpress.XtraRichEdit.UI.UpdateTableOfContentsItem();
            addParagraphsToTableOfContentItem = new DevExpress.XtraRichEdit.UI.AddParagraphsToTableOfContentItem();
            setParagraphHeadingLevelItem1 = new DevExpress.XtraRichEdit.UI.SetParagraphHeadingLevelItem();
            setParagraphHeadingLevelItem2 = new DevExpress.XtraRichEdit.UI.SetParagraphHeadingLevelItem();
            setParagraphHeadingLevelItem3 = new DevExpress.XtraRichEdit.UI.SetParagraphHeadingLevelItem();
            setParagraphHeadingLevelItem4 = new DevExpress.XtraRichEdit.UI.SetParagraphHeadingLevelItem();
            setParagraphHeadingLevelItem5 = new DevExpress.XtraRichEdit.UI.SetParagraphHeadingLevelItem();
            setParagraphHeadingLevelItem6 = new DevExpress.XtraRichEdit.UI.SetParagraphHeadingLevelItem();
            setParagraphHeadingLevelItem7 = new DevExpress.XtraRichEdit.UI.SetParagraphHeadingLevelItem();
            setParagraphHeadingLevelItem8 = new DevExpress.XtraRichEdit.UI.SetParagraphHeadingLevelItem();
            setParagraphHeadingLevelItem9 = new DevExpress.XtraRichEdit.UI.SetParagraphHeadingLevelItem();
            setParagraphHeadingLevelItem10 = new DevExpress.XtraRichEdit.UI.SetParagraphHeadingLevelItem();
            barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            toggleBulletedListItem = new DevExpress.XtraRichEdit.UI.ToggleBulletedListItem();
            changeStyleItem = new DevExpress.XtraRichEdit.UI.ChangeStyleItem();
            repositoryItemRichEditStyleEdit = new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditStyleEdit();
            showEditStyleFormItem = new DevExpress.XtraRichEdit.UI.ShowEditStyleFormItem();
            findItem = new DevExpress.XtraRichEdit.UI.FindItem();
            replaceItem = new DevExpress.XtraRichEdit.UI.ReplaceItem();
            insertPageBreakItem = new DevExpress.XtraRichEdit.UI.InsertPageBreakItem();
            editPageHeaderItem = new DevExpress.XtraRichEdit.UI.EditPageHeaderItem();
            editPageFooterItem = new DevExpress.XtraRichEdit.UI.EditPageFooterItem();
            insertPageNumberItem = new DevExpress.XtraRichEdit.UI.InsertPageNumberItem();
            insertPageCountItem = new DevExpress.XtraRichEdit.UI.InsertPageCountItem();
            insertTextBoxItem = new DevExpress.XtraRichEdit.UI.InsertTextBoxItem();
            insertSymbolItem = new DevExpress.XtraRichEdit.UI.InsertSymbolItem();
            changeSectionPageMarginsItem = new DevExpress.XtraRichEdit.UI.ChangeSectionPageMarginsItem();
            setNormalSectionPageMarginsItem = new DevExpress.XtraRichEdit.UI.SetNormalSectionPageMarginsItem();
            setNarrowSectionPageMarginsItem = new DevExpress.XtraRichEdit.UI.SetNarrowSectionPageMarginsItem();
            setModerateSectionPageMarginsItem = new DevExpress.XtraRichEdit.UI.SetModerateSectionPageMarginsItem();
            setWideSectionPageMarginsItem = new DevExpress.XtraRichEdit.UI.SetWideSectionPageMarginsItem();
            showPageMarginsSetupFormItem = new DevExpress.XtraRichEdit.UI.ShowPageMarginsSetupFormItem();
            changeSectionPageOrientationItem = new DevExpress.XtraRichEdit.UI.ChangeSectionPageOrientationItem();
            setPortraitPageOrientationItem = new DevExpress.XtraRichEdit.UI.SetPortraitPageOrientationItem();
            setLandscapePageOrientationItem = new DevExpress.XtraRichEdit.UI.SetLandscapePageOrientationItem();
            changeSectionPaperKindItem = new DevExpress.XtraRichEdit.UI.ChangeSectionPaperKindItem();
            changeSectionColumnsItem = new DevExpress.XtraRichEdit.UI.ChangeSectionColumnsItem();
            setSectionOneColumnItem = new DevExpress.XtraRichEdit.UI.SetSectionOneColumnItem();
            setSectionTwoColumnsItem = new DevExpress.XtraRichEdit.UI.SetSectionTwoColumnsItem();
            setSectionThreeColumnsItem = new DevExpress.XtraRichEdit.UI.SetSectionThreeColumnsItem();
            showColumnsSetupFormItem = new DevExpress.XtraRichEdit.UI.ShowColumnsSetupFormItem();
            insertBreakItem = new DevExpress.XtraRichEdit.UI.InsertBreakItem();
            insertColumnBreakItem = new DevExpress.XtraRichEdit.UI.InsertColumnBreakItem();
            insertSectionBreakNextPageItem = new DevExpress.XtraRichEdit.UI.InsertSectionBreakNextPageItem();
            insertSectionBreakEvenPageItem = new DevExpress.XtraRichEdit.UI.InsertSectionBreakEvenPageItem();
            insertSectionBreakOddPageItem = new DevExpress.XtraRichEdit.UI.InsertSectionBreakOddPageItem();
            changeSectionLineNumberingItem = new DevExpress.XtraRichEdit.UI.ChangeSectionLineNumberingItem();
            setSectionLineNumberingNoneItem = new DevExpress.XtraRichEdit.UI.SetSectionLineNumberingNoneItem();
            setSectionLineNumberingContinuousItem = new DevExpress.XtraRichEdit.UI.SetSectionLineNumberingContinuousItem();
            setSectionLineNumberingRestartNewPageItem = new DevExpress.XtraRichEdit.UI.SetSectionLineNumberingRestartNewPageItem();
            setSectionLineNumberingRestartNewSectionItem = new DevExpress.XtraRichEdit.UI.SetSectionLineNumberingRestartNewSectionItem();
            toggleParagraphSuppressLineNumbersItem = new DevExpress.XtraRichEdit.UI.ToggleParagraphSuppressLineNumbersItem();
            showLineNumberingFormItem = new DevExpress.XtraRichEdit.UI.ShowLineNumberingFormItem();
            changePageColorItem = new DevExpress.XtraRichEdit.UI.ChangePageColorItem();
            insertCaptionPlaceholderItem = new DevExpress.XtraRichEdit.UI.InsertCaptionPlaceholderItem();
            insertFiguresCaptionItems = new DevExpress.XtraRichEdit.UI.InsertFiguresCaptionItems();
            insertTablesCaptionItems = new DevExpress.XtraRichEdit.UI.InsertTablesCaptionItems();
            insertEquationsCaptionItems = new DevExpress.XtraRichEdit.UI.InsertEquationsCaptionItems();
            insertTableOfFiguresPlaceholderItem = new DevExpress.XtraRichEdit.UI.InsertTableOfFiguresPlaceholderItem();
            insertTableOfFiguresItems = new DevExpress.XtraRichEdit.UI.InsertTableOfFiguresItems();
            insertTableOfTablesItems = new DevExpress.XtraRichEdit.UI.InsertTableOfTablesItems();
            insertTableOfEquationsItems = new DevExpress.XtraRichEdit.UI.InsertTableOfEquationsItems();
            insertMergeFieldItem = new DevExpress.XtraRichEdit.UI.InsertMergeFieldItem();
            showAllFieldCodesItem = new DevExpress.XtraRichEdit.UI.ShowAllFieldCodesItem();
            showAllFieldResultsItem = new DevExpress.XtraRichEdit.UI.ShowAllFieldResultsItem();
            toggleViewMergedDataItem = new DevExpress.XtraRichEdit.UI.ToggleViewMergedDataItem();
            checkSpellingItem = new DevExpress.XtraRichEdit.UI.CheckSpellingItem();
            protectDocumentItem = new DevExpress.XtraRichEdit.UI.ProtectDocumentItem();
            changeRangeEditingPermissionsItem = new DevExpress.XtraRichEdit.UI.ChangeRangeEditingPermissionsItem();
            unprotectDocumentItem = new DevExpress.XtraRichEdit.UI.UnprotectDocumentItem();
            switchToSimpleViewItem = new DevExpress.XtraRichEdit.UI.SwitchToSimpleViewItem();
            switchToDraftViewItem = new DevExpress.XtraRichEdit.UI.SwitchToDraftViewItem();
            switchToPrintLayoutViewItem = new DevExpress.XtraRichEdit.UI.SwitchToPrintLayoutViewItem();
            toggleShowHorizontalRulerItem = new DevExpress.XtraRichEdit.UI.ToggleShowHorizontalRulerItem();
            toggleShowVerticalRulerItem = new DevExpress.XtraRichEdit.UI.ToggleShowVerticalRulerItem();
            zoomOutItem = new DevExpress.XtraRichEdit.UI.ZoomOutItem();
            zoomInItem = new DevExpress.XtraRichEdit.UI.ZoomInItem();
            goToPageHeaderItem = new DevExpress.XtraRichEdit.UI.GoToPageHeaderItem();
            goToPageFooterItem = new DevExpress.XtraRichEdit.UI.GoToPageFooterItem();
            goToNextHeaderFooterItem = new DevExpress.XtraRichEdit.UI.GoToNextHeaderFooterItem();
            goToPreviousHeaderFooterItem = new DevExpress.XtraRichEdit.UI.GoToPreviousHeaderFooterItem();
            toggleLinkToPreviousItem = new DevExpress.XtraRichEdit.UI.ToggleLinkToPreviousItem();
            toggleDifferentFirstPageItem = new DevExpress.XtraRichEdit.UI.ToggleDifferentFirstPageItem();
            toggleDifferentOddAndEvenPagesItem = new DevExpress.XtraRichEdit.UI.ToggleDifferentOddAndEvenPagesItem();
            closePageHeaderFooterItem = new DevExpress.XtraRichEdit.UI.ClosePageHeaderFooterItem();
            changeTableCellsShadingItem = new DevExpress.XtraRichEdit.UI.ChangeTableCellsShadingItem();
            changeTableBordersItem = new DevExpress.XtraRichEdit.UI.ChangeTableBordersItem();
            toggleTableCellsBottomBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsBottomBorderItem();
            toggleTableCellsTopBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsTopBorderItem();
            toggleTableCellsLeftBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsLeftBorderItem();
            toggleTableCellsRightBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsRightBorderItem();
            resetTableCellsAllBordersItem = new DevExpress.XtraRichEdit.UI.ResetTableCellsAllBordersItem();
            toggleTableCellsAllBordersItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsAllBordersItem();
            toggleTableCellsOutsideBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsOutsideBorderItem();
            toggleTableCellsInsideBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsInsideBorderItem();
            toggleTableCellsInsideHorizontalBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsInsideHorizontalBorderItem();
            toggleTableCellsInsideVerticalBorderItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsInsideVerticalBorderItem();
            toggleShowTableGridLinesItem = new DevExpress.XtraRichEdit.UI.ToggleShowTableGridLinesItem();
            changeTableBorderLineStyleItem = new DevExpress.XtraRichEdit.UI.ChangeTableBorderLineStyleItem();
            repositoryItemBorderLineStyle = new DevExpress.XtraRichEdit.Forms.Design.RepositoryItemBorderLineStyle();
            changeTableBorderLineWeightItem = new DevExpress.XtraRichEdit.UI.ChangeTableBorderLineWeightItem();
            repositoryItemBorderLineWeight = new DevExpress.XtraRichEdit.Forms.Design.RepositoryItemBorderLineWeight();
            changeTableBorderColorItem = new DevExpress.XtraRichEdit.UI.ChangeTableBorderColorItem();
            selectTableElementsItem = new DevExpress.XtraRichEdit.UI.SelectTableElementsItem();
            selectTableCellItem = new DevExpress.XtraRichEdit.UI.SelectTableCellItem();
            selectTableColumnItem = new DevExpress.XtraRichEdit.UI.SelectTableColumnItem();
            selectTableRowItem = new DevExpress.XtraRichEdit.UI.SelectTableRowItem();
            selectTableItem = new DevExpress.XtraRichEdit.UI.SelectTableItem();
            showTablePropertiesFormItem = new DevExpress.XtraRichEdit.UI.ShowTablePropertiesFormItem();
            deleteTableElementsItem = new DevExpress.XtraRichEdit.UI.DeleteTableElementsItem();
            showDeleteTableCellsFormItem = new DevExpress.XtraRichEdit.UI.ShowDeleteTableCellsFormItem();
            deleteTableColumnsItem = new DevExpress.XtraRichEdit.UI.DeleteTableColumnsItem();
            deleteTableRowsItem = new DevExpress.XtraRichEdit.UI.DeleteTableRowsItem();
            deleteTableItem = new DevExpress.XtraRichEdit.UI.DeleteTableItem();
            insertTableRowAboveItem = new DevExpress.XtraRichEdit.UI.InsertTableRowAboveItem();
            insertTableRowBelowItem = new DevExpress.XtraRichEdit.UI.InsertTableRowBelowItem();
            insertTableColumnToLeftItem = new DevExpress.XtraRichEdit.UI.InsertTableColumnToLeftItem();
            insertTableColumnToRightItem = new DevExpress.XtraRichEdit.UI.InsertTableColumnToRightItem();
            showInsertTableCellsFormItem = new DevExpress.XtraRichEdit.UI.ShowInsertTableCellsFormItem();
            mergeTableCellsItem = new DevExpress.XtraRichEdit.UI.MergeTableCellsItem();
            showSplitTableCellsForm = new DevExpress.XtraRichEdit.UI.ShowSplitTableCellsForm();
            splitTableItem = new DevExpress.XtraRichEdit.UI.SplitTableItem();
            toggleTableAutoFitItem = new DevExpress.XtraRichEdit.UI.ToggleTableAutoFitItem();
            toggleTableAutoFitContentsItem = new DevExpress.XtraRichEdit.UI.ToggleTableAutoFitContentsItem();
            toggleTableAutoFitWindowItem = new DevExpress.XtraRichEdit.UI.ToggleTableAutoFitWindowItem();
            toggleTableFixedColumnWidthItem = new DevExpress.XtraRichEdit.UI.ToggleTableFixedColumnWidthItem();
            toggleTableCellsTopLeftAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsTopLeftAlignmentItem();
            toggleTableCellsMiddleLeftAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsMiddleLeftAlignmentItem();
            toggleTableCellsBottomLeftAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsBottomLeftAlignmentItem();
            toggleTableCellsTopCenterAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsTopCenterAlignmentItem();
            toggleTableCellsMiddleCenterAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsMiddleCenterAlignmentItem();
            toggleTableCellsBottomCenterAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsBottomCenterAlignmentItem();
            toggleTableCellsTopRightAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsTopRightAlignmentItem();
            toggleTableCellsMiddleRightAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsMiddleRightAlignmentItem();
            toggleTableCellsBottomRightAlignmentItem = new DevExpress.XtraRichEdit.UI.ToggleTableCellsBottomRightAlignmentItem();
            showTableOptionsFormItem = new DevExpress.XtraRichEdit.UI.ShowTableOptionsFormItem();
            changeFloatingObjectFillColorItem = new DevExpress.XtraRichEdit.UI.ChangeFloatingObjectFillColorItem();
            changeFloatingObjectOutlineColorItem = new DevExpress.XtraRichEdit.UI.ChangeFloatingObjectOutlineColorItem();
            changeFloatingObjectOutlineWeightItem = new DevExpress.XtraRichEdit.UI.ChangeFloatingObjectOutlineWeightItem();
            repositoryItemFloatingObjectOutlineWeight = new DevExpress.XtraRichEdit.Forms.Design.RepositoryItemFloatingObjectOutlineWeight();
            changeFloatingObjectTextWrapTypeItem = new DevExpress.XtraRichEdit.UI.ChangeFloatingObjectTextWrapTypeItem();
            setFloatingObjectSquareTextWrapTypeItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectSquareTextWrapTypeItem();
            setFloatingObjectTightTextWrapTypeItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectTightTextWrapTypeItem();
            setFloatingObjectThroughTextWrapTypeItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectThroughTextWrapTypeItem();
            setFloatingObjectTopAndBottomTextWrapTypeItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectTopAndBottomTextWrapTypeItem();
            setFloatingObjectBehindTextWrapTypeItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectBehindTextWrapTypeItem();
            setFloatingObjectInFrontOfTextWrapTypeItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectInFrontOfTextWrapTypeItem();
            changeFloatingObjectAlignmentItem = new DevExpress.XtraRichEdit.UI.ChangeFloatingObjectAlignmentItem();
            setFloatingObjectTopLeftAlignmentItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectTopLeftAlignmentItem();
            setFloatingObjectTopCenterAlignmentItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectTopCenterAlignmentItem();
            setFloatingObjectTopRightAlignmentItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectTopRightAlignmentItem();
            setFloatingObjectMiddleLeftAlignmentItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectMiddleLeftAlignmentItem();
            setFloatingObjectMiddleCenterAlignmentItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectMiddleCenterAlignmentItem();
            setFloatingObjectMiddleRightAlignmentItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectMiddleRightAlignmentItem();
            setFloatingObjectBottomLeftAlignmentItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectBottomLeftAlignmentItem();
            setFloatingObjectBottomCenterAlignmentItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectBottomCenterAlignmentItem();
            setFloatingObjectBottomRightAlignmentItem = new DevExpress.XtraRichEdit.UI.SetFloatingObjectBottomRightAlignmentItem();
            floatingObjectBringForwardSubItem = new DevExpress.XtraRichEdit.UI.FloatingObjectBringForwardSubItem();
            floatingObjectBringForwardItem = new DevExpress.XtraRichEdit.UI.FloatingObjectBringForwardItem();
            floatingObjectBringToFrontItem = new DevExpress.XtraRichEdit.UI.FloatingObjectBringToFrontItem();
            floatingObjectBringInFrontOfTextItem = new DevExpress.XtraRichEdit.UI.FloatingObjectBringInFrontOfTextItem();
            floatingObjectSendBackwardSubItem = new DevExpress.XtraRichEdit.UI.FloatingObjectSendBackwardSubItem();
            floatingObjectSendBackwardItem = new DevExpress.XtraRichEdit.UI.FloatingObjectSendBackwardItem();
            floatingObjectSendToBackItem = new DevExpress.XtraRichEdit.UI.FloatingObjectSendToBackItem();
            floatingObjectSendBehindTextItem = new DevExpress.XtraRichEdit.UI.FloatingObjectSendBehindTextItem();
            richEditBarController = new DevExpress.XtraRichEdit.UI.RichEditBarController();
            insertPageBreakItem2 = new DevExpress.XtraRichEdit.UI.InsertPageBreakItem();
            toggleShowWhitespaceItem = new DevExpress.XtraRichEdit.UI.ToggleShowWhitespaceItem();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)repositoryItemFontEdit).BeginInit();
            ((ISupportInitialize)repositoryItemFontSizeEdit).BeginInit();
            ((ISupportInitialize)repositoryItemRichEditStyleEdit).BeginInit();
            ((ISupportInitialize)repositoryItemBorderLineStyle).BeginInit();
            ((ISupportInitialize)repositoryItemBorderLineWeight).BeginInit();
            ((ISupportInitialize)repositoryItemFloatingObjectOutlineWeight).BeginInit();
            ((ISupportInitialize)richEditBarController).BeginInit();
            SuspendLayout();
            richEditControl.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            richEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            richEditControl.Location = new System.Drawing.Point(0, 62);
            richEditControl.MenuManager = barManager;
            richEditControl.Name = "myRich";
            richEditControl.Options.Fields.UseCurrentCultureDateTimeFormat = false;
            richEditControl.Options.MailMerge.KeepLastParagraph = false;
            richEditControl.Size = new System.Drawing.Size(863, 273);
            richEditControl.TabIndex = 0;
            barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { clipboardBar, fontBar, paragraphBar, commonBar, illustrationsBar, tableOfContentsBar });
            barManager.DockControls.Add(barDockControl1);
            barManager.DockControls.Add(barDockControl2);
            barManager.DockControls.Add(barDockControl3);
            barManager.DockControls.Add(barDockControl4);
            barManager.Form = this;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                pasteItem, cutItem, copyItem, pasteSpecialItem, changeFontNameItem, changeFontSizeItem, fontSizeIncreaseItem, fontSizeDecreaseItem,
                toggleFontBoldItem, toggleFontItalicItem, toggleFontUnderlineItem, toggleFontDoubleUnderlineItem, toggleFontStrikeoutItem, toggleFontDoubleStrikeoutItem,
                toggleFontSuperscriptItem, toggleFontSubscriptItem, changeFontColorItem, changeFontBackColorItem, changeTextCaseItem, makeTextUpperCaseItem,
                makeTextLowerCaseItem, toggleTextCaseItem, clearFormattingItem, showFontFormItem, toggleBulletedListItem, toggleNumberingListItem,
                toggleMultiLevelListItem, decreaseIndentItem, increaseIndentItem, toggleParagraphAlignmentLeftItem, toggleParagraphAlignmentCenterItem,
                toggleParagraphAlignmentRightItem, toggleParagraphAlignmentJustifyItem, changeParagraphLineSpacingItem, setSingleParagraphSpacingItem,
                setSesquialteralParagraphSpacingItem, setDoubleParagraphSpacingItem, showLineSpacingFormItem, addSpacingBeforeParagraphItem,
                removeSpacingBeforeParagraphItem, addSpacingAfterParagraphItem, removeSpacingAfterParagraphItem, changeParagraphBackColorItem,
                changeStyleItem, showEditStyleFormItem, findItem, replaceItem, fileNewItem, fileOpenItem, fileSaveItem, fileSaveAsItem, quickPrintItem,
                printItem, printPreviewItem, undoItem, redoItem, insertPageBreakItem, insertTableItem, insertPictureItem, insertFloatingPictureItem,
                insertBookmarkItem, insertHyperlinkItem, editPageHeaderItem, editPageFooterItem, insertPageNumberItem, insertPageCountItem,
                insertTextBoxItem, insertSymbolItem, changeSectionPageMarginsItem, setNormalSectionPageMarginsItem, setNarrowSectionPageMarginsItem,
                setModerateSectionPageMarginsItem, setWideSectionPageMarginsItem, showPageMarginsSetupFormItem, changeSectionPageOrientationItem,
                setPortraitPageOrientationItem, setLandscapePageOrientationItem, changeSectionPaperKindItem, changeSectionColumnsItem,
                setSectionOneColumnItem, setSectionTwoColumnsItem, setSectionThreeColumnsItem, showColumnsSetupFormItem, insertBreakItem,
                insertColumnBreakItem, insertSectionBreakNextPageItem, insertSectionBreakEvenPageItem, insertSectionBreakOddPageItem,
                changeSectionLineNumberingItem, setSectionLineNumberingNoneItem, setSectionLineNumberingContinuousItem,
                setSectionLineNumberingRestartNewPageItem, setSectionLineNumberingRestartNewSectionItem, toggleParagraphSuppressLineNumbersItem,
                showLineNumberingFormItem, changePageColorItem, insertTableOfContentsItem, updateTableOfContentsItem, addParagraphsToTableOfContentItem,
                setParagraphHeadingLevelItem1, setParagraphHeadingLevelItem2, setParagraphHeadingLevelItem3, setParagraphHeadingLevelItem4,
                setParagraphHeadingLevelItem5, setParagraphHeadingLevelItem6, setParagraphHeadingLevelItem7, setParagraphHeadingLevelItem8,
                setParagraphHeadingLevelItem9, setParagraphHeadingLevelItem10, insertCaptionPlaceholderItem, insertFiguresCaptionItems,
                insertTablesCaptionItems, insertEquationsCaptionItems, insertTableOfFiguresPlaceholderItem, insertTableOfFiguresItems,
                insertTableOfTablesItems, insertTableOfEquationsItems, insertMergeFieldItem, showAllFieldCodesItem, showAllFieldResultsItem,
                toggleViewMergedDataItem, checkSpellingItem, protectDocumentItem, changeRangeEditingPermissionsItem, unprotectDocumentItem,
                switchToSimpleViewItem, switchToDraftViewItem, switchToPrintLayoutViewItem, toggleShowHorizontalRulerItem, toggleShowVerticalRulerItem,
                zoomOutItem, zoomInItem, goToPageHeaderItem, goToPageFooterItem, goToNextHeaderFooterItem, goToPreviousHeaderFooterItem,
                toggleLinkToPreviousItem, toggleDifferentFirstPageItem, toggleDifferentOddAndEvenPagesItem, closePageHeaderFooterItem,
                changeTableCellsShadingItem, changeTableBordersItem, toggleTableCellsBottomBorderItem, toggleTableCellsTopBorderItem,
                toggleTableCellsLeftBorderItem, toggleTableCellsRightBorderItem, resetTableCellsAllBordersItem, toggleTableCellsAllBordersItem,
                toggleTableCellsOutsideBorderItem, toggleTableCellsInsideBorderItem, toggleTableCellsInsideHorizontalBorderItem,
                toggleTableCellsInsideVerticalBorderItem, toggleShowTableGridLinesItem, changeTableBorderLineStyleItem, changeTableBorderLineWeightItem,
                changeTableBorderColorItem, selectTableElementsItem, selectTableCellItem, selectTableColumnItem, selectTableRowItem, selectTableItem,
                showTablePropertiesFormItem, deleteTableElementsItem, showDeleteTableCellsFormItem, deleteTableColumnsItem, deleteTableRowsItem,
                deleteTableItem, insertTableRowAboveItem, insertTableRowBelowItem, insertTableColumnToLeftItem, insertTableColumnToRightItem,
                showInsertTableCellsFormItem, mergeTableCellsItem, showSplitTableCellsForm, splitTableItem, toggleTableAutoFitItem,
                toggleTableAutoFitContentsItem, toggleTableAutoFitWindowItem, toggleTableFixedColumnWidthItem, toggleTableCellsTopLeftAlignmentItem,
                toggleTableCellsMiddleLeftAlignmentItem, toggleTableCellsBottomLeftAlignmentItem, toggleTableCellsTopCenterAlignmentItem,
                toggleTableCellsMiddleCenterAlignmentItem, toggleTableCellsBottomCenterAlignmentItem, toggleTableCellsTopRightAlignmentItem,
                toggleTableCellsMiddleRightAlignmentItem, toggleTableCellsBottomRightAlignmentItem, showTableOptionsFormItem,
                changeFloatingObjectFillColorItem, changeFloatingObjectOutlineColorItem, changeFloatingObjectOutlineWeightItem,
                changeFloatingObjectTextWrapTypeItem, setFloatingObjectSquareTextWrapTypeItem, setFloatingObjectTightTextWrapTypeItem,
                setFloatingObjectThroughTextWrapTypeItem, setFloatingObjectTopAndBottomTextWrapTypeItem, setFloatingObjectBehindTextWrapTypeItem,
                setFloatingObjectInFrontOfTextWrapTypeItem, changeFloatingObjectAlignmentItem, setFloatingObjectTopLeftAlignmentItem,
                setFloatingObjectTopCenterAlignmentItem, setFloatingObjectTopRightAlignmentItem, setFloatingObjectMiddleLeftAlignmentItem,
                setFloatingObjectMiddleCenterAlignmentItem, setFloatingObjectMiddleRightAlignmentItem, setFloatingObjectBottomLeftAlignmentItem,
                setFloatingObjectBottomCenterAlignmentItem, setFloatingObjectBottomRightAlignmentItem, floatingObjectBringForwardSubItem,
                floatingObjectBringForwardItem, floatingObjectBringToFrontItem, floatingObjectBringInFrontOfTextItem, floatingObjectSendBackwardSubItem,
                floatingObjectSendBackwardItem, floatingObjectSendToBackItem, floatingObjectSendBehindTextItem, barButtonItem1, barButtonItem2 });
            barManager.MaxItemId = 221;
            barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemFontEdit, repositoryItemFontSizeEdit, repositoryItemRichEditStyleEdit, repositoryItemBorderLineStyle, repositoryItemBorderLineWeight, repositoryItemFloatingObjectOutlineWeight });
            clipboardBar.Control = richEditControl;
            clipboardBar.DockCol = 1;
            clipboardBar.DockRow = 0;
            clipboardBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            clipboardBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(pasteItem),
                new DevExpress.XtraBars.LinkPersistInfo(cutItem),
                new DevExpress.XtraBars.LinkPersistInfo(copyItem),
                new DevExpress.XtraBars.LinkPersistInfo(pasteSpecialItem) });
            pasteItem.Id = 0;
            pasteItem.Name = "pasteItem1";
            cutItem.Id = 1;
            cutItem.Name = "cutItem1";
            copyItem.Id = 2;
            copyItem.Name = "copyItem1";
            pasteSpecialItem.Id = 3;
            pasteSpecialItem.Name = "pasteSpecialItem1";
            fontBar.Control = richEditControl;
            fontBar.DockCol = 2;
            fontBar.DockRow = 0;
            fontBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            fontBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(changeFontNameItem),
                new DevExpress.XtraBars.LinkPersistInfo(changeFontSizeItem),
                new DevExpress.XtraBars.LinkPersistInfo(fontSizeIncreaseItem),
                new DevExpress.XtraBars.LinkPersistInfo(fontSizeDecreaseItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleFontBoldItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleFontItalicItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleFontUnderlineItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleFontDoubleUnderlineItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleFontStrikeoutItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleFontDoubleStrikeoutItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleFontSuperscriptItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleFontSubscriptItem),
                new DevExpress.XtraBars.LinkPersistInfo(changeFontColorItem),
                new DevExpress.XtraBars.LinkPersistInfo(changeFontBackColorItem),
                new DevExpress.XtraBars.LinkPersistInfo(changeTextCaseItem),
                new DevExpress.XtraBars.LinkPersistInfo(clearFormattingItem),
                new DevExpress.XtraBars.LinkPersistInfo(showFontFormItem) });
            fontBar.Offset = 437;
            changeFontNameItem.Edit = repositoryItemFontEdit;
            changeFontNameItem.Id = 4;
            changeFontNameItem.Name = "changeFontNameItem1";
            repositoryItemFontEdit.AutoHeight = false;
            repositoryItemFontEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemFontEdit.Name = "repositoryItemFontEdit1";
            changeFontSizeItem.Edit = repositoryItemFontSizeEdit;
            changeFontSizeItem.Id = 5;
            changeFontSizeItem.Name = "changeFontSizeItem1";
            repositoryItemFontSizeEdit.AutoHeight = false;
            repositoryItemFontSizeEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemFontSizeEdit.Control = richEditControl;
            repositoryItemFontSizeEdit.Name = "repositoryItemRichEditFontSizeEdit1";
            fontSizeIncreaseItem.Id = 6;
            fontSizeIncreaseItem.Name = "fontSizeIncreaseItem1";
            fontSizeDecreaseItem.Id = 7;
            fontSizeDecreaseItem.Name = "fontSizeDecreaseItem1";
            toggleFontBoldItem.Id = 8;
            toggleFontBoldItem.Name = "toggleFontBoldItem1";
            toggleFontItalicItem.Id = 9;
            toggleFontItalicItem.Name = "toggleFontItalicItem1";
            toggleFontUnderlineItem.Id = 10;
            toggleFontUnderlineItem.Name = "toggleFontUnderlineItem1";
            toggleFontDoubleUnderlineItem.Id = 11;
            toggleFontDoubleUnderlineItem.Name = "toggleFontDoubleUnderlineItem1";
            toggleFontStrikeoutItem.Id = 12;
            toggleFontStrikeoutItem.Name = "toggleFontStrikeoutItem1";
            toggleFontDoubleStrikeoutItem.Id = 13;
            toggleFontDoubleStrikeoutItem.Name = "toggleFontDoubleStrikeoutItem1";
            toggleFontSuperscriptItem.Id = 14;
            toggleFontSuperscriptItem.Name = "toggleFontSuperscriptItem1";
            toggleFontSubscriptItem.Id = 15;
            toggleFontSubscriptItem.Name = "toggleFontSubscriptItem1";
            changeFontColorItem.Id = 16;
            changeFontColorItem.Name = "changeFontColorItem1";
            changeFontBackColorItem.Id = 17;
            changeFontBackColorItem.Name = "changeFontBackColorItem1";
            changeTextCaseItem.Id = 18;
            changeTextCaseItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(makeTextUpperCaseItem),
                new DevExpress.XtraBars.LinkPersistInfo(makeTextLowerCaseItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleTextCaseItem) });
            changeTextCaseItem.Name = "changeTextCaseItem1";
            makeTextUpperCaseItem.Id = 19;
            makeTextUpperCaseItem.Name = "makeTextUpperCaseItem1";
            makeTextLowerCaseItem.Id = 20;
            makeTextLowerCaseItem.Name = "makeTextLowerCaseItem1";
            toggleTextCaseItem.Id = 21;
            toggleTextCaseItem.Name = "toggleTextCaseItem1";
            clearFormattingItem.Id = 22;
            clearFormattingItem.Name = "clearFormattingItem1";
            showFontFormItem.Id = 23;
            showFontFormItem.Name = "showFontFormItem1";
            paragraphBar.Control = richEditControl;
            paragraphBar.DockCol = 2;
            paragraphBar.DockRow = 1;
            paragraphBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            paragraphBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(toggleNumberingListItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleMultiLevelListItem),
                new DevExpress.XtraBars.LinkPersistInfo(decreaseIndentItem),
                new DevExpress.XtraBars.LinkPersistInfo(increaseIndentItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleParagraphAlignmentLeftItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleParagraphAlignmentCenterItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleParagraphAlignmentRightItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleParagraphAlignmentJustifyItem),
                new DevExpress.XtraBars.LinkPersistInfo(changeParagraphLineSpacingItem),
                new DevExpress.XtraBars.LinkPersistInfo(changeParagraphBackColorItem) });
            paragraphBar.Offset = 380;
            toggleNumberingListItem.Id = 25;
            toggleNumberingListItem.Name = "toggleNumberingListItem1";
            toggleMultiLevelListItem.Id = 26;
            toggleMultiLevelListItem.Name = "toggleMultiLevelListItem1";
            decreaseIndentItem.Id = 27;
            decreaseIndentItem.Name = "decreaseIndentItem1";
            increaseIndentItem.Id = 28;
            increaseIndentItem.Name = "increaseIndentItem1";
            toggleParagraphAlignmentLeftItem.Id = 29;
            toggleParagraphAlignmentLeftItem.Name = "toggleParagraphAlignmentLeftItem1";
            toggleParagraphAlignmentCenterItem.Id = 30;
            toggleParagraphAlignmentCenterItem.Name = "toggleParagraphAlignmentCenterItem1";
            toggleParagraphAlignmentRightItem.Id = 31;
            toggleParagraphAlignmentRightItem.Name = "toggleParagraphAlignmentRightItem1";
            toggleParagraphAlignmentJustifyItem.Id = 32;
            toggleParagraphAlignmentJustifyItem.Name = "toggleParagraphAlignmentJustifyItem1";
            changeParagraphLineSpacingItem.Id = 34;
            changeParagraphLineSpacingItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(setSingleParagraphSpacingItem),
                new DevExpress.XtraBars.LinkPersistInfo(setSesquialteralParagraphSpacingItem),
                new DevExpress.XtraBars.LinkPersistInfo(setDoubleParagraphSpacingItem),
                new DevExpress.XtraBars.LinkPersistInfo(showLineSpacingFormItem),
                new DevExpress.XtraBars.LinkPersistInfo(addSpacingBeforeParagraphItem),
                new DevExpress.XtraBars.LinkPersistInfo(removeSpacingBeforeParagraphItem),
                new DevExpress.XtraBars.LinkPersistInfo(addSpacingAfterParagraphItem),
                new DevExpress.XtraBars.LinkPersistInfo(removeSpacingAfterParagraphItem) });
            changeParagraphLineSpacingItem.Name = "changeParagraphLineSpacingItem1";
            setSingleParagraphSpacingItem.Id = 35;
            setSingleParagraphSpacingItem.Name = "setSingleParagraphSpacingItem1";
            setSesquialteralParagraphSpacingItem.Id = 36;
            setSesquialteralParagraphSpacingItem.Name = "setSesquialteralParagraphSpacingItem1";
            setDoubleParagraphSpacingItem.Id = 37;
            setDoubleParagraphSpacingItem.Name = "setDoubleParagraphSpacingItem1";
            showLineSpacingFormItem.Id = 38;
            showLineSpacingFormItem.Name = "showLineSpacingFormItem1";
            addSpacingBeforeParagraphItem.Id = 39;
            addSpacingBeforeParagraphItem.Name = "addSpacingBeforeParagraphItem1";
            removeSpacingBeforeParagraphItem.Id = 40;
            removeSpacingBeforeParagraphItem.Name = "removeSpacingBeforeParagraphItem1";
            addSpacingAfterParagraphItem.Id = 41;
            addSpacingAfterParagraphItem.Name = "addSpacingAfterParagraphItem1";
            removeSpacingAfterParagraphItem.Id = 42;
            removeSpacingAfterParagraphItem.Name = "removeSpacingAfterParagraphItem1";
            changeParagraphBackColorItem.Id = 43;
            changeParagraphBackColorItem.Name = "changeParagraphBackColorItem1";
            commonBar.Control = richEditControl;
            commonBar.DockCol = 0;
            commonBar.DockRow = 0;
            commonBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            commonBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(fileNewItem),
                new DevExpress.XtraBars.LinkPersistInfo(fileOpenItem),
                new DevExpress.XtraBars.LinkPersistInfo(fileSaveItem),
                new DevExpress.XtraBars.LinkPersistInfo(fileSaveAsItem),
                new DevExpress.XtraBars.LinkPersistInfo(quickPrintItem),
                new DevExpress.XtraBars.LinkPersistInfo(printItem),
                new DevExpress.XtraBars.LinkPersistInfo(printPreviewItem),
                new DevExpress.XtraBars.LinkPersistInfo(undoItem),
                new DevExpress.XtraBars.LinkPersistInfo(redoItem) });
            fileNewItem.Id = 49;
            fileNewItem.Name = "fileNewItem1";
            fileOpenItem.Id = 50;
            fileOpenItem.Name = "fileOpenItem1";
            fileSaveItem.Id = 51;
            fileSaveItem.Name = "fileSaveItem1";
            fileSaveAsItem.Id = 52;
            fileSaveAsItem.Name = "fileSaveAsItem1";
            quickPrintItem.Id = 53;
            quickPrintItem.Name = "quickPrintItem1";
            printItem.Id = 54;
            printItem.Name = "printItem1";
            printPreviewItem.Id = 55;
            printPreviewItem.Name = "printPreviewItem1";
            undoItem.Id = 56;
            undoItem.Name = "undoItem1";
            redoItem.Id = 57;
            redoItem.Name = "redoItem1";
            illustrationsBar.Control = richEditControl;
            illustrationsBar.DockCol = 0;
            illustrationsBar.DockRow = 1;
            illustrationsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            illustrationsBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItem1),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItem2),
                new DevExpress.XtraBars.LinkPersistInfo(insertPictureItem),
                new DevExpress.XtraBars.LinkPersistInfo(insertFloatingPictureItem),
                new DevExpress.XtraBars.LinkPersistInfo(insertTableItem),
                new DevExpress.XtraBars.LinkPersistInfo(insertBookmarkItem),
                new DevExpress.XtraBars.LinkPersistInfo(insertHyperlinkItem) });
            barButtonItem1.Caption = "区域截图";
            barButtonItem1.Glyph = GetSnapScreenGlyph();
            barButtonItem1.Id = 219;
            barButtonItem1.Name = "btnSnapScreen";
            barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(onSnapScreenClick);
            insertPictureItem.Id = 60;
            insertPictureItem.Name = "insertPictureItem1";
            insertFloatingPictureItem.Id = 61;
            insertFloatingPictureItem.Name = "insertFloatingPictureItem1";
            insertTableItem.Id = 59;
            insertTableItem.Name = "insertTableItem1";
            insertBookmarkItem.Id = 62;
            insertBookmarkItem.Name = "insertBookmarkItem1";
            insertHyperlinkItem.Id = 63;
            insertHyperlinkItem.Name = "insertHyperlinkItem1";
            barButtonItem2.Caption = "全屏快速截图";
            barButtonItem2.Glyph = GetSnapFullScreenGlyph();
            barButtonItem2.Id = 220;
            barButtonItem2.Name = "btnSnapFullScreen";
            barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(onInsertScreenshotClick);
            tableOfContentsBar.Control = richEditControl;
            tableOfContentsBar.DockCol = 1;
            tableOfContentsBar.DockRow = 1;
            tableOfContentsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            tableOfContentsBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(insertTableOfContentsItem),
                new DevExpress.XtraBars.LinkPersistInfo(updateTableOfContentsItem),
                new DevExpress.XtraBars.LinkPersistInfo(addParagraphsToTableOfContentItem) });
            insertTableOfContentsItem.Id = 98;
            insertTableOfContentsItem.Name = "insertTableOfContentsItem1";
            updateTableOfContentsItem.Id = 99;
            updateTableOfContentsItem.Name = "updateTableOfContentsItem1";
            addParagraphsToTableOfContentItem.Id = 100;
            addParagraphsToTableOfContentItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(setParagraphHeadingLevelItem1),
                new DevExpress.XtraBars.LinkPersistInfo(setParagraphHeadingLevelItem2),
                new DevExpress.XtraBars.LinkPersistInfo(setParagraphHeadingLevelItem3),
                new DevExpress.XtraBars.LinkPersistInfo(setParagraphHeadingLevelItem4),
                new DevExpress.XtraBars.LinkPersistInfo(setParagraphHeadingLevelItem5),
                new DevExpress.XtraBars.LinkPersistInfo(setParagraphHeadingLevelItem6),
                new DevExpress.XtraBars.LinkPersistInfo(setParagraphHeadingLevelItem7),
                new DevExpress.XtraBars.LinkPersistInfo(setParagraphHeadingLevelItem8),
                new DevExpress.XtraBars.LinkPersistInfo(setParagraphHeadingLevelItem9),
                new DevExpress.XtraBars.LinkPersistInfo(setParagraphHeadingLevelItem10) });
            addParagraphsToTableOfContentItem.Name = "addParagraphsToTableOfContentItem1";
            setParagraphHeadingLevelItem1.Id = 101;
            setParagraphHeadingLevelItem1.Name = "setParagraphHeadingLevelItem1";
            setParagraphHeadingLevelItem1.OutlineLevel = 0;
            setParagraphHeadingLevelItem2.Id = 102;
            setParagraphHeadingLevelItem2.Name = "setParagraphHeadingLevelItem2";
            setParagraphHeadingLevelItem2.OutlineLevel = 1;
            setParagraphHeadingLevelItem3.Id = 103;
            setParagraphHeadingLevelItem3.Name = "setParagraphHeadingLevelItem3";
            setParagraphHeadingLevelItem3.OutlineLevel = 2;
            setParagraphHeadingLevelItem4.Id = 104;
            setParagraphHeadingLevelItem4.Name = "setParagraphHeadingLevelItem4";
            setParagraphHeadingLevelItem4.OutlineLevel = 3;
            setParagraphHeadingLevelItem5.Id = 105;
            setParagraphHeadingLevelItem5.Name = "setParagraphHeadingLevelItem5";
            setParagraphHeadingLevelItem5.OutlineLevel = 4;
            setParagraphHeadingLevelItem6.Id = 106;
            setParagraphHeadingLevelItem6.Name = "setParagraphHeadingLevelItem6";
            setParagraphHeadingLevelItem6.OutlineLevel = 5;
            setParagraphHeadingLevelItem7.Id = 107;
            setParagraphHeadingLevelItem7.Name = "setParagraphHeadingLevelItem7";
            setParagraphHeadingLevelItem7.OutlineLevel = 6;
            setParagraphHeadingLevelItem8.Id = 108;
            setParagraphHeadingLevelItem8.Name = "setParagraphHeadingLevelItem8";
            setParagraphHeadingLevelItem8.OutlineLevel = 7;
            setParagraphHeadingLevelItem9.Id = 109;
            setParagraphHeadingLevelItem9.Name = "setParagraphHeadingLevelItem9";
            setParagraphHeadingLevelItem9.OutlineLevel = 8;
            setParagraphHeadingLevelItem10.Id = 110;
            setParagraphHeadingLevelItem10.Name = "setParagraphHeadingLevelItem10";
            setParagraphHeadingLevelItem10.OutlineLevel = 9;
            barDockControl1.CausesValidation = false;
            barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControl1.Location = new System.Drawing.Point(0, 0);
            barDockControl1.Size = new System.Drawing.Size(863, 62);
            barDockControl2.CausesValidation = false;
            barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControl2.Location = new System.Drawing.Point(0, 335);
            barDockControl2.Size = new System.Drawing.Size(863, 0);
            barDockControl3.CausesValidation = false;
            barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControl3.Location = new System.Drawing.Point(0, 62);
            barDockControl3.Size = new System.Drawing.Size(0, 273);
            barDockControl4.CausesValidation = false;
            barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControl4.Location = new System.Drawing.Point(863, 62);
            barDockControl4.Size = new System.Drawing.Size(0, 273);
            toggleBulletedListItem.Id = 24;
            toggleBulletedListItem.Name = "toggleBulletedListItem1";
            changeStyleItem.Edit = repositoryItemRichEditStyleEdit;
            changeStyleItem.Id = 45;
            changeStyleItem.Name = "changeStyleItem1";
            repositoryItemRichEditStyleEdit.AutoHeight = false;
            repositoryItemRichEditStyleEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemRichEditStyleEdit.Control = richEditControl;
            repositoryItemRichEditStyleEdit.Name = "repositoryItemRichEditStyleEdit1";
            showEditStyleFormItem.Id = 46;
            showEditStyleFormItem.Name = "showEditStyleFormItem1";
            findItem.Id = 47;
            findItem.Name = "findItem1";
            replaceItem.Id = 48;
            replaceItem.Name = "replaceItem1";
            insertPageBreakItem.Id = 58;
            insertPageBreakItem.Name = "insertPageBreakItem1";
            editPageHeaderItem.Id = 64;
            editPageHeaderItem.Name = "editPageHeaderItem1";
            editPageFooterItem.Id = 65;
            editPageFooterItem.Name = "editPageFooterItem1";
            insertPageNumberItem.Id = 66;
            insertPageNumberItem.Name = "insertPageNumberItem1";
            insertPageCountItem.Id = 67;
            insertPageCountItem.Name = "insertPageCountItem1";
            insertTextBoxItem.Id = 68;
            insertTextBoxItem.Name = "insertTextBoxItem1";
            insertSymbolItem.Id = 69;
            insertSymbolItem.Name = "insertSymbolItem1";
            changeSectionPageMarginsItem.Id = 70;
            changeSectionPageMarginsItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(setNormalSectionPageMarginsItem),
                new DevExpress.XtraBars.LinkPersistInfo(setNarrowSectionPageMarginsItem),
                new DevExpress.XtraBars.LinkPersistInfo(setModerateSectionPageMarginsItem),
                new DevExpress.XtraBars.LinkPersistInfo(setWideSectionPageMarginsItem),
                new DevExpress.XtraBars.LinkPersistInfo(showPageMarginsSetupFormItem) });
            changeSectionPageMarginsItem.Name = "changeSectionPageMarginsItem1";
            setNormalSectionPageMarginsItem.Id = 71;
            setNormalSectionPageMarginsItem.Name = "setNormalSectionPageMarginsItem1";
            setNarrowSectionPageMarginsItem.Id = 72;
            setNarrowSectionPageMarginsItem.Name = "setNarrowSectionPageMarginsItem1";
            setModerateSectionPageMarginsItem.Id = 73;
            setModerateSectionPageMarginsItem.Name = "setModerateSectionPageMarginsItem1";
            setWideSectionPageMarginsItem.Id = 74;
            setWideSectionPageMarginsItem.Name = "setWideSectionPageMarginsItem1";
            showPageMarginsSetupFormItem.Id = 75;
            showPageMarginsSetupFormItem.Name = "showPageMarginsSetupFormItem1";
            changeSectionPageOrientationItem.Id = 76;
            changeSectionPageOrientationItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(setPortraitPageOrientationItem),
                new DevExpress.XtraBars.LinkPersistInfo(setLandscapePageOrientationItem) });
            changeSectionPageOrientationItem.Name = "changeSectionPageOrientationItem1";
            setPortraitPageOrientationItem.Id = 77;
            setPortraitPageOrientationItem.Name = "setPortraitPageOrientationItem1";
            setLandscapePageOrientationItem.Id = 78;
            setLandscapePageOrientationItem.Name = "setLandscapePageOrientationItem1";
            changeSectionPaperKindItem.Id = 79;
            changeSectionPaperKindItem.Name = "changeSectionPaperKindItem1";
            changeSectionColumnsItem.Id = 80;
            changeSectionColumnsItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(setSectionOneColumnItem),
                new DevExpress.XtraBars.LinkPersistInfo(setSectionTwoColumnsItem),
                new DevExpress.XtraBars.LinkPersistInfo(setSectionThreeColumnsItem),
                new DevExpress.XtraBars.LinkPersistInfo(showColumnsSetupFormItem) });
            changeSectionColumnsItem.Name = "changeSectionColumnsItem1";
            setSectionOneColumnItem.Id = 81;
            setSectionOneColumnItem.Name = "setSectionOneColumnItem1";
            setSectionTwoColumnsItem.Id = 82;
            setSectionTwoColumnsItem.Name = "setSectionTwoColumnsItem1";
            setSectionThreeColumnsItem.Id = 83;
            setSectionThreeColumnsItem.Name = "setSectionThreeColumnsItem1";
            showColumnsSetupFormItem.Id = 84;
            showColumnsSetupFormItem.Name = "showColumnsSetupFormItem1";
            insertBreakItem.Id = 85;
            insertBreakItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(insertPageBreakItem),
                new DevExpress.XtraBars.LinkPersistInfo(insertColumnBreakItem),
                new DevExpress.XtraBars.LinkPersistInfo(insertSectionBreakNextPageItem),
                new DevExpress.XtraBars.LinkPersistInfo(insertSectionBreakEvenPageItem),
                new DevExpress.XtraBars.LinkPersistInfo(insertSectionBreakOddPageItem) });
            insertBreakItem.Name = "insertBreakItem1";
            insertColumnBreakItem.Id = 86;
            insertColumnBreakItem.Name = "insertColumnBreakItem1";
            insertSectionBreakNextPageItem.Id = 87;
            insertSectionBreakNextPageItem.Name = "insertSectionBreakNextPageItem1";
            insertSectionBreakEvenPageItem.Id = 88;
            insertSectionBreakEvenPageItem.Name = "insertSectionBreakEvenPageItem1";
            insertSectionBreakOddPageItem.Id = 89;
            insertSectionBreakOddPageItem.Name = "insertSectionBreakOddPageItem1";
            changeSectionLineNumberingItem.Id = 90;
            changeSectionLineNumberingItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(setSectionLineNumberingNoneItem),
                new DevExpress.XtraBars.LinkPersistInfo(setSectionLineNumberingContinuousItem),
                new DevExpress.XtraBars.LinkPersistInfo(setSectionLineNumberingRestartNewPageItem),
                new DevExpress.XtraBars.LinkPersistInfo(setSectionLineNumberingRestartNewSectionItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleParagraphSuppressLineNumbersItem),
                new DevExpress.XtraBars.LinkPersistInfo(showLineNumberingFormItem) });
            changeSectionLineNumberingItem.Name = "changeSectionLineNumberingItem1";
            setSectionLineNumberingNoneItem.Id = 91;
            setSectionLineNumberingNoneItem.Name = "setSectionLineNumberingNoneItem1";
            setSectionLineNumberingContinuousItem.Id = 92;
            setSectionLineNumberingContinuousItem.Name = "setSectionLineNumberingContinuousItem1";
            setSectionLineNumberingRestartNewPageItem.Id = 93;
            setSectionLineNumberingRestartNewPageItem.Name = "setSectionLineNumberingRestartNewPageItem1";
            setSectionLineNumberingRestartNewSectionItem.Id = 94;
            setSectionLineNumberingRestartNewSectionItem.Name = "setSectionLineNumberingRestartNewSectionItem1";
            toggleParagraphSuppressLineNumbersItem.Id = 95;
            toggleParagraphSuppressLineNumbersItem.Name = "toggleParagraphSuppressLineNumbersItem1";
            showLineNumberingFormItem.Id = 96;
            showLineNumberingFormItem.Name = "showLineNumberingFormItem1";
            changePageColorItem.Id = 97;
            changePageColorItem.Name = "changePageColorItem1";
            insertCaptionPlaceholderItem.Id = 111;
            insertCaptionPlaceholderItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(insertFiguresCaptionItems),
                new DevExpress.XtraBars.LinkPersistInfo(insertTablesCaptionItems),
                new DevExpress.XtraBars.LinkPersistInfo(insertEquationsCaptionItems) });
            insertCaptionPlaceholderItem.Name = "insertCaptionPlaceholderItem1";
            insertFiguresCaptionItems.Id = 112;
            insertFiguresCaptionItems.Name = "insertFiguresCaptionItems1";
            insertTablesCaptionItems.Id = 113;
            insertTablesCaptionItems.Name = "insertTablesCaptionItems1";
            insertEquationsCaptionItems.Id = 114;
            insertEquationsCaptionItems.Name = "insertEquationsCaptionItems1";
            insertTableOfFiguresPlaceholderItem.Id = 115;
            insertTableOfFiguresPlaceholderItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(insertTableOfFiguresItems),
                new DevExpress.XtraBars.LinkPersistInfo(insertTableOfTablesItems),
                new DevExpress.XtraBars.LinkPersistInfo(insertTableOfEquationsItems) });
            insertTableOfFiguresPlaceholderItem.Name = "insertTableOfFiguresPlaceholderItem1";
            insertTableOfFiguresItems.Id = 116;
            insertTableOfFiguresItems.Name = "insertTableOfFiguresItems1";
            insertTableOfTablesItems.Id = 117;
            insertTableOfTablesItems.Name = "insertTableOfTablesItems1";
            insertTableOfEquationsItems.Id = 118;
            insertTableOfEquationsItems.Name = "insertTableOfEquationsItems1";
            insertMergeFieldItem.Id = 119;
            insertMergeFieldItem.Name = "insertMergeFieldItem1";
            showAllFieldCodesItem.Id = 120;
            showAllFieldCodesItem.Name = "showAllFieldCodesItem1";
            showAllFieldResultsItem.Id = 121;
            showAllFieldResultsItem.Name = "showAllFieldResultsItem1";
            toggleViewMergedDataItem.Id = 122;
            toggleViewMergedDataItem.Name = "toggleViewMergedDataItem1";
            checkSpellingItem.Id = 123;
            checkSpellingItem.Name = "checkSpellingItem1";
            protectDocumentItem.Id = 124;
            protectDocumentItem.Name = "protectDocumentItem1";
            changeRangeEditingPermissionsItem.Id = 125;
            changeRangeEditingPermissionsItem.Name = "changeRangeEditingPermissionsItem1";
            unprotectDocumentItem.Id = 126;
            unprotectDocumentItem.Name = "unprotectDocumentItem1";
            switchToSimpleViewItem.Id = 127;
            switchToSimpleViewItem.Name = "switchToSimpleViewItem1";
            switchToDraftViewItem.Id = 128;
            switchToDraftViewItem.Name = "switchToDraftViewItem1";
            switchToPrintLayoutViewItem.Id = 129;
            switchToPrintLayoutViewItem.Name = "switchToPrintLayoutViewItem1";
            toggleShowHorizontalRulerItem.Id = 130;
            toggleShowHorizontalRulerItem.Name = "toggleShowHorizontalRulerItem1";
            toggleShowVerticalRulerItem.Id = 131;
            toggleShowVerticalRulerItem.Name = "toggleShowVerticalRulerItem1";
            zoomOutItem.Id = 132;
            zoomOutItem.Name = "zoomOutItem1";
            zoomInItem.Id = 133;
            zoomInItem.Name = "zoomInItem1";
            goToPageHeaderItem.Id = 134;
            goToPageHeaderItem.Name = "goToPageHeaderItem1";
            goToPageFooterItem.Id = 135;
            goToPageFooterItem.Name = "goToPageFooterItem1";
            goToNextHeaderFooterItem.Id = 136;
            goToNextHeaderFooterItem.Name = "goToNextHeaderFooterItem1";
            goToPreviousHeaderFooterItem.Id = 137;
            goToPreviousHeaderFooterItem.Name = "goToPreviousHeaderFooterItem1";
            toggleLinkToPreviousItem.Id = 138;
            toggleLinkToPreviousItem.Name = "toggleLinkToPreviousItem1";
            toggleDifferentFirstPageItem.Id = 139;
            toggleDifferentFirstPageItem.Name = "toggleDifferentFirstPageItem1";
            toggleDifferentOddAndEvenPagesItem.Id = 140;
            toggleDifferentOddAndEvenPagesItem.Name = "toggleDifferentOddAndEvenPagesItem1";
            closePageHeaderFooterItem.Id = 141;
            closePageHeaderFooterItem.Name = "closePageHeaderFooterItem1";
            changeTableCellsShadingItem.Id = 142;
            changeTableCellsShadingItem.Name = "changeTableCellsShadingItem1";
            changeTableBordersItem.Id = 143;
            changeTableBordersItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(toggleTableCellsBottomBorderItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleTableCellsTopBorderItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleTableCellsLeftBorderItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleTableCellsRightBorderItem),
                new DevExpress.XtraBars.LinkPersistInfo(resetTableCellsAllBordersItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleTableCellsAllBordersItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleTableCellsOutsideBorderItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleTableCellsInsideBorderItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleTableCellsInsideHorizontalBorderItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleTableCellsInsideVerticalBorderItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleShowTableGridLinesItem) });
            changeTableBordersItem.Name = "changeTableBordersItem1";
            toggleTableCellsBottomBorderItem.Id = 144;
            toggleTableCellsBottomBorderItem.Name = "toggleTableCellsBottomBorderItem1";
            toggleTableCellsTopBorderItem.Id = 145;
            toggleTableCellsTopBorderItem.Name = "toggleTableCellsTopBorderItem1";
            toggleTableCellsLeftBorderItem.Id = 146;
            toggleTableCellsLeftBorderItem.Name = "toggleTableCellsLeftBorderItem1";
            toggleTableCellsRightBorderItem.Id = 147;
            toggleTableCellsRightBorderItem.Name = "toggleTableCellsRightBorderItem1";
            resetTableCellsAllBordersItem.Id = 148;
            resetTableCellsAllBordersItem.Name = "resetTableCellsAllBordersItem1";
            toggleTableCellsAllBordersItem.Id = 149;
            toggleTableCellsAllBordersItem.Name = "toggleTableCellsAllBordersItem1";
            toggleTableCellsOutsideBorderItem.Id = 150;
            toggleTableCellsOutsideBorderItem.Name = "toggleTableCellsOutsideBorderItem1";
            toggleTableCellsInsideBorderItem.Id = 151;
            toggleTableCellsInsideBorderItem.Name = "toggleTableCellsInsideBorderItem1";
            toggleTableCellsInsideHorizontalBorderItem.Id = 152;
            toggleTableCellsInsideHorizontalBorderItem.Name = "toggleTableCellsInsideHorizontalBorderItem1";
            toggleTableCellsInsideVerticalBorderItem.Id = 153;
            toggleTableCellsInsideVerticalBorderItem.Name = "toggleTableCellsInsideVerticalBorderItem1";
            toggleShowTableGridLinesItem.Id = 154;
            toggleShowTableGridLinesItem.Name = "toggleShowTableGridLinesItem1";
            changeTableBorderLineStyleItem.Edit = repositoryItemBorderLineStyle;
            borderInfo.Color = System.Drawing.Color.Black;
            borderInfo.Frame = false;
            borderInfo.Offset = 0;
            borderInfo.Shadow = false;
            borderInfo.Style = DevExpress.XtraRichEdit.Model.BorderLineStyle.Single;
            borderInfo.Width = 10;
            changeTableBorderLineStyleItem.EditValue = borderInfo;
            changeTableBorderLineStyleItem.Id = 155;
            changeTableBorderLineStyleItem.Name = "changeTableBorderLineStyleItem1";
            repositoryItemBorderLineStyle.AutoHeight = false;
            repositoryItemBorderLineStyle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemBorderLineStyle.Control = richEditControl;
            repositoryItemBorderLineStyle.Name = "repositoryItemBorderLineStyle1";
            changeTableBorderLineWeightItem.Edit = repositoryItemBorderLineWeight;
            changeTableBorderLineWeightItem.EditValue = 20;
            changeTableBorderLineWeightItem.Id = 156;
            changeTableBorderLineWeightItem.Name = "changeTableBorderLineWeightItem1";
            repositoryItemBorderLineWeight.AutoHeight = false;
            repositoryItemBorderLineWeight.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemBorderLineWeight.Control = richEditControl;
            repositoryItemBorderLineWeight.Name = "repositoryItemBorderLineWeight1";
            changeTableBorderColorItem.Id = 157;
            changeTableBorderColorItem.Name = "changeTableBorderColorItem1";
            selectTableElementsItem.Id = 158;
            selectTableElementsItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(selectTableCellItem),
                new DevExpress.XtraBars.LinkPersistInfo(selectTableColumnItem),
                new DevExpress.XtraBars.LinkPersistInfo(selectTableRowItem),
                new DevExpress.XtraBars.LinkPersistInfo(selectTableItem) });
            selectTableElementsItem.Name = "selectTableElementsItem1";
            selectTableCellItem.Id = 159;
            selectTableCellItem.Name = "selectTableCellItem1";
            selectTableColumnItem.Id = 160;
            selectTableColumnItem.Name = "selectTableColumnItem1";
            selectTableRowItem.Id = 161;
            selectTableRowItem.Name = "selectTableRowItem1";
            selectTableItem.Id = 162;
            selectTableItem.Name = "selectTableItem1";
            showTablePropertiesFormItem.Id = 163;
            showTablePropertiesFormItem.Name = "showTablePropertiesFormItem1";
            deleteTableElementsItem.Id = 164;
            deleteTableElementsItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(showDeleteTableCellsFormItem),
                new DevExpress.XtraBars.LinkPersistInfo(deleteTableColumnsItem),
                new DevExpress.XtraBars.LinkPersistInfo(deleteTableRowsItem),
                new DevExpress.XtraBars.LinkPersistInfo(deleteTableItem) });
            deleteTableElementsItem.Name = "deleteTableElementsItem1";
            showDeleteTableCellsFormItem.Id = 165;
            showDeleteTableCellsFormItem.Name = "showDeleteTableCellsFormItem1";
            deleteTableColumnsItem.Id = 166;
            deleteTableColumnsItem.Name = "deleteTableColumnsItem1";
            deleteTableRowsItem.Id = 167;
            deleteTableRowsItem.Name = "deleteTableRowsItem1";
            deleteTableItem.Id = 168;
            deleteTableItem.Name = "deleteTableItem1";
            insertTableRowAboveItem.Id = 169;
            insertTableRowAboveItem.Name = "insertTableRowAboveItem1";
            insertTableRowBelowItem.Id = 170;
            insertTableRowBelowItem.Name = "insertTableRowBelowItem1";
            insertTableColumnToLeftItem.Id = 171;
            insertTableColumnToLeftItem.Name = "insertTableColumnToLeftItem1";
            insertTableColumnToRightItem.Id = 172;
            insertTableColumnToRightItem.Name = "insertTableColumnToRightItem1";
            showInsertTableCellsFormItem.Id = 173;
            showInsertTableCellsFormItem.Name = "showInsertTableCellsFormItem1";
            mergeTableCellsItem.Id = 174;
            mergeTableCellsItem.Name = "mergeTableCellsItem1";
            showSplitTableCellsForm.Id = 175;
            showSplitTableCellsForm.Name = "showSplitTableCellsForm1";
            splitTableItem.Id = 176;
            splitTableItem.Name = "splitTableItem1";
            toggleTableAutoFitItem.Id = 177;
            toggleTableAutoFitItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(toggleTableAutoFitContentsItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleTableAutoFitWindowItem),
                new DevExpress.XtraBars.LinkPersistInfo(toggleTableFixedColumnWidthItem) });
            toggleTableAutoFitItem.Name = "toggleTableAutoFitItem1";
            toggleTableAutoFitContentsItem.Id = 178;
            toggleTableAutoFitContentsItem.Name = "toggleTableAutoFitContentsItem1";
            toggleTableAutoFitWindowItem.Id = 179;
            toggleTableAutoFitWindowItem.Name = "toggleTableAutoFitWindowItem1";
            toggleTableFixedColumnWidthItem.Id = 180;
            toggleTableFixedColumnWidthItem.Name = "toggleTableFixedColumnWidthItem1";
            toggleTableCellsTopLeftAlignmentItem.Id = 181;
            toggleTableCellsTopLeftAlignmentItem.Name = "toggleTableCellsTopLeftAlignmentItem1";
            toggleTableCellsMiddleLeftAlignmentItem.Id = 182;
            toggleTableCellsMiddleLeftAlignmentItem.Name = "toggleTableCellsMiddleLeftAlignmentItem1";
            toggleTableCellsBottomLeftAlignmentItem.Id = 183;
            toggleTableCellsBottomLeftAlignmentItem.Name = "toggleTableCellsBottomLeftAlignmentItem1";
            toggleTableCellsTopCenterAlignmentItem.Id = 184;
            toggleTableCellsTopCenterAlignmentItem.Name = "toggleTableCellsTopCenterAlignmentItem1";
            toggleTableCellsMiddleCenterAlignmentItem.Id = 185;
            toggleTableCellsMiddleCenterAlignmentItem.Name = "toggleTableCellsMiddleCenterAlignmentItem1";
            toggleTableCellsBottomCenterAlignmentItem.Id = 186;
            toggleTableCellsBottomCenterAlignmentItem.Name = "toggleTableCellsBottomCenterAlignmentItem1";
            toggleTableCellsTopRightAlignmentItem.Id = 187;
            toggleTableCellsTopRightAlignmentItem.Name = "toggleTableCellsTopRightAlignmentItem1";
            toggleTableCellsMiddleRightAlignmentItem.Id = 188;
            toggleTableCellsMiddleRightAlignmentItem.Name = "toggleTableCellsMiddleRightAlignmentItem1";
            toggleTableCellsBottomRightAlignmentItem.Id = 189;
            toggleTableCellsBottomRightAlignmentItem.Name = "toggleTableCellsBottomRightAlignmentItem1";
            showTableOptionsFormItem.Id = 190;
            showTableOptionsFormItem.Name = "showTableOptionsFormItem1";
            changeFloatingObjectFillColorItem.Id = 191;
            changeFloatingObjectFillColorItem.Name = "changeFloatingObjectFillColorItem1";
            changeFloatingObjectOutlineColorItem.Id = 192;
            changeFloatingObjectOutlineColorItem.Name = "changeFloatingObjectOutlineColorItem1";
            changeFloatingObjectOutlineWeightItem.Edit = repositoryItemFloatingObjectOutlineWeight;
            changeFloatingObjectOutlineWeightItem.EditValue = 20;
            changeFloatingObjectOutlineWeightItem.Id = 193;
            changeFloatingObjectOutlineWeightItem.Name = "changeFloatingObjectOutlineWeightItem1";
            repositoryItemFloatingObjectOutlineWeight.AutoHeight = false;
            repositoryItemFloatingObjectOutlineWeight.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemFloatingObjectOutlineWeight.Control = richEditControl;
            repositoryItemFloatingObjectOutlineWeight.Name = "repositoryItemFloatingObjectOutlineWeight1";
            changeFloatingObjectTextWrapTypeItem.Id = 194;
            changeFloatingObjectTextWrapTypeItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectSquareTextWrapTypeItem),
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectTightTextWrapTypeItem),
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectThroughTextWrapTypeItem),
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectTopAndBottomTextWrapTypeItem),
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectBehindTextWrapTypeItem),
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectInFrontOfTextWrapTypeItem) });
            changeFloatingObjectTextWrapTypeItem.Name = "changeFloatingObjectTextWrapTypeItem1";
            setFloatingObjectSquareTextWrapTypeItem.Id = 195;
            setFloatingObjectSquareTextWrapTypeItem.Name = "setFloatingObjectSquareTextWrapTypeItem1";
            setFloatingObjectTightTextWrapTypeItem.Id = 196;
            setFloatingObjectTightTextWrapTypeItem.Name = "setFloatingObjectTightTextWrapTypeItem1";
            setFloatingObjectThroughTextWrapTypeItem.Id = 197;
            setFloatingObjectThroughTextWrapTypeItem.Name = "setFloatingObjectThroughTextWrapTypeItem1";
            setFloatingObjectTopAndBottomTextWrapTypeItem.Id = 198;
            setFloatingObjectTopAndBottomTextWrapTypeItem.Name = "setFloatingObjectTopAndBottomTextWrapTypeItem1";
            setFloatingObjectBehindTextWrapTypeItem.Id = 199;
            setFloatingObjectBehindTextWrapTypeItem.Name = "setFloatingObjectBehindTextWrapTypeItem1";
            setFloatingObjectInFrontOfTextWrapTypeItem.Id = 200;
            setFloatingObjectInFrontOfTextWrapTypeItem.Name = "setFloatingObjectInFrontOfTextWrapTypeItem1";
            changeFloatingObjectAlignmentItem.Id = 201;
            changeFloatingObjectAlignmentItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectTopLeftAlignmentItem),
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectTopCenterAlignmentItem),
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectTopRightAlignmentItem),
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectMiddleLeftAlignmentItem),
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectMiddleCenterAlignmentItem),
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectMiddleRightAlignmentItem),
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectBottomLeftAlignmentItem),
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectBottomCenterAlignmentItem),
                new DevExpress.XtraBars.LinkPersistInfo(setFloatingObjectBottomRightAlignmentItem) });
            changeFloatingObjectAlignmentItem.Name = "changeFloatingObjectAlignmentItem1";
            setFloatingObjectTopLeftAlignmentItem.Id = 202;
            setFloatingObjectTopLeftAlignmentItem.Name = "setFloatingObjectTopLeftAlignmentItem1";
            setFloatingObjectTopCenterAlignmentItem.Id = 203;
            setFloatingObjectTopCenterAlignmentItem.Name = "setFloatingObjectTopCenterAlignmentItem1";
            setFloatingObjectTopRightAlignmentItem.Id = 204;
            setFloatingObjectTopRightAlignmentItem.Name = "setFloatingObjectTopRightAlignmentItem1";
            setFloatingObjectMiddleLeftAlignmentItem.Id = 205;
            setFloatingObjectMiddleLeftAlignmentItem.Name = "setFloatingObjectMiddleLeftAlignmentItem1";
            setFloatingObjectMiddleCenterAlignmentItem.Id = 206;
            setFloatingObjectMiddleCenterAlignmentItem.Name = "setFloatingObjectMiddleCenterAlignmentItem1";
            setFloatingObjectMiddleRightAlignmentItem.Id = 207;
            setFloatingObjectMiddleRightAlignmentItem.Name = "setFloatingObjectMiddleRightAlignmentItem1";
            setFloatingObjectBottomLeftAlignmentItem.Id = 208;
            setFloatingObjectBottomLeftAlignmentItem.Name = "setFloatingObjectBottomLeftAlignmentItem1";
            setFloatingObjectBottomCenterAlignmentItem.Id = 209;
            setFloatingObjectBottomCenterAlignmentItem.Name = "setFloatingObjectBottomCenterAlignmentItem1";
            setFloatingObjectBottomRightAlignmentItem.Id = 210;
            setFloatingObjectBottomRightAlignmentItem.Name = "setFloatingObjectBottomRightAlignmentItem1";
            floatingObjectBringForwardSubItem.Id = 211;
            floatingObjectBringForwardSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(floatingObjectBringForwardItem),
                new DevExpress.XtraBars.LinkPersistInfo(floatingObjectBringToFrontItem),
                new DevExpress.XtraBars.LinkPersistInfo(floatingObjectBringInFrontOfTextItem) });
            floatingObjectBringForwardSubItem.Name = "floatingObjectBringForwardSubItem1";
            floatingObjectBringForwardItem.Id = 212;
            floatingObjectBringForwardItem.Name = "floatingObjectBringForwardItem1";
            floatingObjectBringToFrontItem.Id = 213;
            floatingObjectBringToFrontItem.Name = "floatingObjectBringToFrontItem1";
            floatingObjectBringInFrontOfTextItem.Id = 214;
            floatingObjectBringInFrontOfTextItem.Name = "floatingObjectBringInFrontOfTextItem1";
            floatingObjectSendBackwardSubItem.Id = 215;
            floatingObjectSendBackwardSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(floatingObjectSendBackwardItem),
                new DevExpress.XtraBars.LinkPersistInfo(floatingObjectSendToBackItem),
                new DevExpress.XtraBars.LinkPersistInfo(floatingObjectSendBehindTextItem) });
            floatingObjectSendBackwardSubItem.Name = "floatingObjectSendBackwardSubItem1";
            floatingObjectSendBackwardItem.Id = 216;
            floatingObjectSendBackwardItem.Name = "floatingObjectSendBackwardItem1";
            floatingObjectSendToBackItem.Id = 217;
            floatingObjectSendToBackItem.Name = "floatingObjectSendToBackItem1";
            floatingObjectSendBehindTextItem.Id = 218;
            floatingObjectSendBehindTextItem.Name = "floatingObjectSendBehindTextItem1";
            richEditBarController.BarItems.Add(pasteItem);
            richEditBarController.BarItems.Add(cutItem);
            richEditBarController.BarItems.Add(copyItem);
            richEditBarController.BarItems.Add(pasteSpecialItem);
            richEditBarController.BarItems.Add(changeFontNameItem);
            richEditBarController.BarItems.Add(changeFontSizeItem);
            richEditBarController.BarItems.Add(fontSizeIncreaseItem);
            richEditBarController.BarItems.Add(fontSizeDecreaseItem);
            richEditBarController.BarItems.Add(toggleFontBoldItem);
            richEditBarController.BarItems.Add(toggleFontItalicItem);
            richEditBarController.BarItems.Add(toggleFontUnderlineItem);
            richEditBarController.BarItems.Add(toggleFontDoubleUnderlineItem);
            richEditBarController.BarItems.Add(toggleFontStrikeoutItem);
            richEditBarController.BarItems.Add(toggleFontDoubleStrikeoutItem);
            richEditBarController.BarItems.Add(toggleFontSuperscriptItem);
            richEditBarController.BarItems.Add(toggleFontSubscriptItem);
            richEditBarController.BarItems.Add(changeFontColorItem);
            richEditBarController.BarItems.Add(changeFontBackColorItem);
            richEditBarController.BarItems.Add(changeTextCaseItem);
            richEditBarController.BarItems.Add(makeTextUpperCaseItem);
            richEditBarController.BarItems.Add(makeTextLowerCaseItem);
            richEditBarController.BarItems.Add(toggleTextCaseItem);
            richEditBarController.BarItems.Add(clearFormattingItem);
            richEditBarController.BarItems.Add(showFontFormItem);
            richEditBarController.BarItems.Add(toggleBulletedListItem);
            richEditBarController.BarItems.Add(toggleNumberingListItem);
            richEditBarController.BarItems.Add(toggleMultiLevelListItem);
            richEditBarController.BarItems.Add(decreaseIndentItem);
            richEditBarController.BarItems.Add(increaseIndentItem);
            richEditBarController.BarItems.Add(toggleParagraphAlignmentLeftItem);
            richEditBarController.BarItems.Add(toggleParagraphAlignmentCenterItem);
            richEditBarController.BarItems.Add(toggleParagraphAlignmentRightItem);
            richEditBarController.BarItems.Add(toggleParagraphAlignmentJustifyItem);
            richEditBarController.BarItems.Add(changeParagraphLineSpacingItem);
            richEditBarController.BarItems.Add(setSingleParagraphSpacingItem);
            richEditBarController.BarItems.Add(setSesquialteralParagraphSpacingItem);
            richEditBarController.BarItems.Add(setDoubleParagraphSpacingItem);
            richEditBarController.BarItems.Add(showLineSpacingFormItem);
            richEditBarController.BarItems.Add(addSpacingBeforeParagraphItem);
            richEditBarController.BarItems.Add(removeSpacingBeforeParagraphItem);
            richEditBarController.BarItems.Add(addSpacingAfterParagraphItem);
            richEditBarController.BarItems.Add(removeSpacingAfterParagraphItem);
            richEditBarController.BarItems.Add(changeParagraphBackColorItem);
            richEditBarController.BarItems.Add(changeStyleItem);
            richEditBarController.BarItems.Add(showEditStyleFormItem);
            richEditBarController.BarItems.Add(findItem);
            richEditBarController.BarItems.Add(replaceItem);
            richEditBarController.BarItems.Add(fileNewItem);
            richEditBarController.BarItems.Add(fileOpenItem);
            richEditBarController.BarItems.Add(fileSaveItem);
            richEditBarController.BarItems.Add(fileSaveAsItem);
            richEditBarController.BarItems.Add(quickPrintItem);
            richEditBarController.BarItems.Add(printItem);
            richEditBarController.BarItems.Add(printPreviewItem);
            richEditBarController.BarItems.Add(undoItem);
            richEditBarController.BarItems.Add(redoItem);
            richEditBarController.BarItems.Add(insertPageBreakItem);
            richEditBarController.BarItems.Add(insertTableItem);
            richEditBarController.BarItems.Add(insertPictureItem);
            richEditBarController.BarItems.Add(insertFloatingPictureItem);
            richEditBarController.BarItems.Add(insertBookmarkItem);
            richEditBarController.BarItems.Add(insertHyperlinkItem);
            richEditBarController.BarItems.Add(editPageHeaderItem);
            richEditBarController.BarItems.Add(editPageFooterItem);
            richEditBarController.BarItems.Add(insertPageNumberItem);
            richEditBarController.BarItems.Add(insertPageCountItem);
            richEditBarController.BarItems.Add(insertTextBoxItem);
            richEditBarController.BarItems.Add(insertSymbolItem);
            richEditBarController.BarItems.Add(changeSectionPageMarginsItem);
            richEditBarController.BarItems.Add(setNormalSectionPageMarginsItem);
            richEditBarController.BarItems.Add(setNarrowSectionPageMarginsItem);
            richEditBarController.BarItems.Add(setModerateSectionPageMarginsItem);
            richEditBarController.BarItems.Add(setWideSectionPageMarginsItem);
            richEditBarController.BarItems.Add(showPageMarginsSetupFormItem);
            richEditBarController.BarItems.Add(changeSectionPageOrientationItem);
            richEditBarController.BarItems.Add(setPortraitPageOrientationItem);
            richEditBarController.BarItems.Add(setLandscapePageOrientationItem);
            richEditBarController.BarItems.Add(changeSectionPaperKindItem);
            richEditBarController.BarItems.Add(changeSectionColumnsItem);
            richEditBarController.BarItems.Add(setSectionOneColumnItem);
            richEditBarController.BarItems.Add(setSectionTwoColumnsItem);
            richEditBarController.BarItems.Add(setSectionThreeColumnsItem);
            richEditBarController.BarItems.Add(showColumnsSetupFormItem);
            richEditBarController.BarItems.Add(insertBreakItem);
            richEditBarController.BarItems.Add(insertPageBreakItem2);
            richEditBarController.BarItems.Add(insertColumnBreakItem);
            richEditBarController.BarItems.Add(insertSectionBreakNextPageItem);
            richEditBarController.BarItems.Add(insertSectionBreakEvenPageItem);
            richEditBarController.BarItems.Add(insertSectionBreakOddPageItem);
            richEditBarController.BarItems.Add(changeSectionLineNumberingItem);
            richEditBarController.BarItems.Add(setSectionLineNumberingNoneItem);
            richEditBarController.BarItems.Add(setSectionLineNumberingContinuousItem);
            richEditBarController.BarItems.Add(setSectionLineNumberingRestartNewPageItem);
            richEditBarController.BarItems.Add(setSectionLineNumberingRestartNewSectionItem);
            richEditBarController.BarItems.Add(toggleParagraphSuppressLineNumbersItem);
            richEditBarController.BarItems.Add(showLineNumberingFormItem);
            richEditBarController.BarItems.Add(changePageColorItem);
            richEditBarController.BarItems.Add(insertTableOfContentsItem);
            richEditBarController.BarItems.Add(updateTableOfContentsItem);
            richEditBarController.BarItems.Add(addParagraphsToTableOfContentItem);
            richEditBarController.BarItems.Add(setParagraphHeadingLevelItem1);
            richEditBarController.BarItems.Add(setParagraphHeadingLevelItem2);
            richEditBarController.BarItems.Add(setParagraphHeadingLevelItem3);
            richEditBarController.BarItems.Add(setParagraphHeadingLevelItem4);
            richEditBarController.BarItems.Add(setParagraphHeadingLevelItem5);
            richEditBarController.BarItems.Add(setParagraphHeadingLevelItem6);
            richEditBarController.BarItems.Add(setParagraphHeadingLevelItem7);
            richEditBarController.BarItems.Add(setParagraphHeadingLevelItem8);
            richEditBarController.BarItems.Add(setParagraphHeadingLevelItem9);
            richEditBarController.BarItems.Add(setParagraphHeadingLevelItem10);
            richEditBarController.BarItems.Add(insertCaptionPlaceholderItem);
            richEditBarController.BarItems.Add(insertFiguresCaptionItems);
            richEditBarController.BarItems.Add(insertTablesCaptionItems);
            richEditBarController.BarItems.Add(insertEquationsCaptionItems);
            richEditBarController.BarItems.Add(insertTableOfFiguresPlaceholderItem);
            richEditBarController.BarItems.Add(insertTableOfFiguresItems);
            richEditBarController.BarItems.Add(insertTableOfTablesItems);
            richEditBarController.BarItems.Add(insertTableOfEquationsItems);
            richEditBarController.BarItems.Add(insertMergeFieldItem);
            richEditBarController.BarItems.Add(showAllFieldCodesItem);
            richEditBarController.BarItems.Add(showAllFieldResultsItem);
            richEditBarController.BarItems.Add(toggleViewMergedDataItem);
            richEditBarController.BarItems.Add(checkSpellingItem);
            richEditBarController.BarItems.Add(protectDocumentItem);
            richEditBarController.BarItems.Add(changeRangeEditingPermissionsItem);
            richEditBarController.BarItems.Add(unprotectDocumentItem);
            richEditBarController.BarItems.Add(switchToSimpleViewItem);
            richEditBarController.BarItems.Add(switchToDraftViewItem);
            richEditBarController.BarItems.Add(switchToPrintLayoutViewItem);
            richEditBarController.BarItems.Add(toggleShowHorizontalRulerItem);
            richEditBarController.BarItems.Add(toggleShowVerticalRulerItem);
            richEditBarController.BarItems.Add(zoomOutItem);
            richEditBarController.BarItems.Add(zoomInItem);
            richEditBarController.BarItems.Add(goToPageHeaderItem);
            richEditBarController.BarItems.Add(goToPageFooterItem);
            richEditBarController.BarItems.Add(goToNextHeaderFooterItem);
            richEditBarController.BarItems.Add(goToPreviousHeaderFooterItem);
            richEditBarController.BarItems.Add(toggleLinkToPreviousItem);
            richEditBarController.BarItems.Add(toggleDifferentFirstPageItem);
            richEditBarController.BarItems.Add(toggleDifferentOddAndEvenPagesItem);
            richEditBarController.BarItems.Add(closePageHeaderFooterItem);
            richEditBarController.BarItems.Add(changeTableCellsShadingItem);
            richEditBarController.BarItems.Add(changeTableBordersItem);
            richEditBarController.BarItems.Add(toggleTableCellsBottomBorderItem);
            richEditBarController.BarItems.Add(toggleTableCellsTopBorderItem);
            richEditBarController.BarItems.Add(toggleTableCellsLeftBorderItem);
            richEditBarController.BarItems.Add(toggleTableCellsRightBorderItem);
            richEditBarController.BarItems.Add(resetTableCellsAllBordersItem);
            richEditBarController.BarItems.Add(toggleTableCellsAllBordersItem);
            richEditBarController.BarItems.Add(toggleTableCellsOutsideBorderItem);
            richEditBarController.BarItems.Add(toggleTableCellsInsideBorderItem);
            richEditBarController.BarItems.Add(toggleTableCellsInsideHorizontalBorderItem);
            richEditBarController.BarItems.Add(toggleTableCellsInsideVerticalBorderItem);
            richEditBarController.BarItems.Add(toggleShowTableGridLinesItem);
            richEditBarController.BarItems.Add(changeTableBorderLineStyleItem);
            richEditBarController.BarItems.Add(changeTableBorderLineWeightItem);
            richEditBarController.BarItems.Add(changeTableBorderColorItem);
            richEditBarController.BarItems.Add(selectTableElementsItem);
            richEditBarController.BarItems.Add(selectTableCellItem);
            richEditBarController.BarItems.Add(selectTableColumnItem);
            richEditBarController.BarItems.Add(selectTableRowItem);
            richEditBarController.BarItems.Add(selectTableItem);
            richEditBarController.BarItems.Add(showTablePropertiesFormItem);
            richEditBarController.BarItems.Add(deleteTableElementsItem);
            richEditBarController.BarItems.Add(showDeleteTableCellsFormItem);
            richEditBarController.BarItems.Add(deleteTableColumnsItem);
            richEditBarController.BarItems.Add(deleteTableRowsItem);
            richEditBarController.BarItems.Add(deleteTableItem);
            richEditBarController.BarItems.Add(insertTableRowAboveItem);
            richEditBarController.BarItems.Add(insertTableRowBelowItem);
            richEditBarController.BarItems.Add(insertTableColumnToLeftItem);
            richEditBarController.BarItems.Add(insertTableColumnToRightItem);
            richEditBarController.BarItems.Add(showInsertTableCellsFormItem);
            richEditBarController.BarItems.Add(mergeTableCellsItem);
            richEditBarController.BarItems.Add(showSplitTableCellsForm);
            richEditBarController.BarItems.Add(splitTableItem);
            richEditBarController.BarItems.Add(toggleTableAutoFitItem);
            richEditBarController.BarItems.Add(toggleTableAutoFitContentsItem);
            richEditBarController.BarItems.Add(toggleTableAutoFitWindowItem);
            richEditBarController.BarItems.Add(toggleTableFixedColumnWidthItem);
            richEditBarController.BarItems.Add(toggleTableCellsTopLeftAlignmentItem);
            richEditBarController.BarItems.Add(toggleTableCellsMiddleLeftAlignmentItem);
            richEditBarController.BarItems.Add(toggleTableCellsBottomLeftAlignmentItem);
            richEditBarController.BarItems.Add(toggleTableCellsTopCenterAlignmentItem);
            richEditBarController.BarItems.Add(toggleTableCellsMiddleCenterAlignmentItem);
            richEditBarController.BarItems.Add(toggleTableCellsBottomCenterAlignmentItem);
            richEditBarController.BarItems.Add(toggleTableCellsTopRightAlignmentItem);
            richEditBarController.BarItems.Add(toggleTableCellsMiddleRightAlignmentItem);
            richEditBarController.BarItems.Add(toggleTableCellsBottomRightAlignmentItem);
            richEditBarController.BarItems.Add(showTableOptionsFormItem);
            richEditBarController.BarItems.Add(changeFloatingObjectFillColorItem);
            richEditBarController.BarItems.Add(changeFloatingObjectOutlineColorItem);
            richEditBarController.BarItems.Add(changeFloatingObjectOutlineWeightItem);
            richEditBarController.BarItems.Add(changeFloatingObjectTextWrapTypeItem);
            richEditBarController.BarItems.Add(setFloatingObjectSquareTextWrapTypeItem);
            richEditBarController.BarItems.Add(setFloatingObjectTightTextWrapTypeItem);
            richEditBarController.BarItems.Add(setFloatingObjectThroughTextWrapTypeItem);
            richEditBarController.BarItems.Add(setFloatingObjectTopAndBottomTextWrapTypeItem);
            richEditBarController.BarItems.Add(setFloatingObjectBehindTextWrapTypeItem);
            richEditBarController.BarItems.Add(setFloatingObjectInFrontOfTextWrapTypeItem);
            richEditBarController.BarItems.Add(changeFloatingObjectAlignmentItem);
            richEditBarController.BarItems.Add(setFloatingObjectTopLeftAlignmentItem);
            richEditBarController.BarItems.Add(setFloatingObjectTopCenterAlignmentItem);
            richEditBarController.BarItems.Add(setFloatingObjectTopRightAlignmentItem);
            richEditBarController.BarItems.Add(setFloatingObjectMiddleLeftAlignmentItem);
            richEditBarController.BarItems.Add(setFloatingObjectMiddleCenterAlignmentItem);
            richEditBarController.BarItems.Add(setFloatingObjectMiddleRightAlignmentItem);
            richEditBarController.BarItems.Add(setFloatingObjectBottomLeftAlignmentItem);
            richEditBarController.BarItems.Add(setFloatingObjectBottomCenterAlignmentItem);
            richEditBarController.BarItems.Add(setFloatingObjectBottomRightAlignmentItem);
            richEditBarController.BarItems.Add(floatingObjectBringForwardSubItem);
            richEditBarController.BarItems.Add(floatingObjectBringForwardItem);
            richEditBarController.BarItems.Add(floatingObjectBringToFrontItem);
            richEditBarController.BarItems.Add(floatingObjectBringInFrontOfTextItem);
            richEditBarController.BarItems.Add(floatingObjectSendBackwardSubItem);
            richEditBarController.BarItems.Add(floatingObjectSendBackwardItem);
            richEditBarController.BarItems.Add(floatingObjectSendToBackItem);
            richEditBarController.BarItems.Add(floatingObjectSendBehindTextItem);
            richEditBarController.Control = richEditControl;
            insertPageBreakItem2.Id = -1;
            insertPageBreakItem2.Name = "insertPageBreakItem2";
            toggleShowWhitespaceItem.Id = 33;
            toggleShowWhitespaceItem.Name = "toggleShowWhitespaceItem1";
            AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(richEditControl);
            Controls.Add(barDockControl3);
            Controls.Add(barDockControl4);
            Controls.Add(barDockControl2);
            Controls.Add(barDockControl1);
            Name = "MyRichEdit";
            Size = new System.Drawing.Size(863, 335);
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)repositoryItemFontEdit).EndInit();
            ((ISupportInitialize)repositoryItemFontSizeEdit).EndInit();
            ((ISupportInitialize)repositoryItemRichEditStyleEdit).EndInit();
            ((ISupportInitialize)repositoryItemBorderLineStyle).EndInit();
            ((ISupportInitialize)repositoryItemBorderLineWeight).EndInit();
            ((ISupportInitialize)repositoryItemFloatingObjectOutlineWeight).EndInit();
            ((ISupportInitialize)richEditBarController).EndInit();
            ResumeLayout(false);
        }
    }
}
