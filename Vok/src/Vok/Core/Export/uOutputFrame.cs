/*
 * Drives the frame in which vocabulary entries are printed, exported or imported. New2 registers
 * the task groups and keeps the tasks, toolbar symbols and file list. PrepareShow captures the
 * session's active object, the unit's train type and the caller's selections. ShowForm2 enables
 * tasks for the calling context, and PrepareForChildForm2 chooses the toolbar buttons and
 * selection and sort controls for each child form. Child forms obtain entries through
 * GetSortedSelection and their show arguments through the W…ShowArgs methods. EndShow releases the
 * file list and clears the show arguments, so members that read them need a fresh PrepareShow.
 */
using System;
using Vok.Core.Training;
using Vok.Core.Training.Puzzle;
using Vok.Core.VF;
using Vok.Core.Settings;
using Vok.Core.Frame;
using Vok.Core.UI;
using Vok.Core.Export.Printing;
using Vok.Core.Export.Audio;
using Vok.Core.Export.Video;
using Vok.Core.Export.Voc;
using Vok.Core.Export.Text;
using Vok.Core.Export.MedColl;

namespace Vok.Core.Export
{
    public class uOutputFrame
    {
        /// <summary>
        /// File list received in New2; it is passed into every child form's show arguments and
        /// deinitialized in EndShow.
        /// </summary>
        public cFileList mFileList { get; private set; }

        private cSession mSession;

        private cUI mUI;

        private cShowArgs mShowArgs;

        /// <summary>
        /// Active object captured in PrepareShow; sorting, selection building and every child show
        /// argument read its VF and options, so those calls need PrepareShow to have run first.
        /// </summary>
        internal VF.cAct mAct;

        /// <summary>
        /// Train type of the session's unit options, or None when no unit options exist; it decides
        /// whether crossword and search printing are enabled.
        /// </summary>
        private gM.nTT meTrainType;

        private cAbfs mAbfs;

        private VF.cSelection mSelectionFree;

        private VF.cSelection mSelectionUnit;

        /// <summary>
        /// Child form currently shown and its export interface, set together by ShowUserControl2
        /// and cleared together by HideUserControl2; Title appends the interface's title while it
        /// is set.
        /// </summary>
        private cForms.nForm meChildForm = cForms.nForm.None;

        private IuExport muExport;

        private cFrameSymbols mSymbols;

        /// <summary>
        /// Cache for the "All" selection, built on first request in GetSelection; Form_Shown2
        /// resets it to null so it is rebuilt from the current VF.
        /// </summary>
        private VF.cSelection mSelectionAll;

        private cTasks mTasks;

        public uOutputFrame(cSession vSession)
        {
            this.mSession = vSession;
            mUI = this.mSession.mUI;
        }

        /// <summary>
        /// Creates three task groups on vTasks in the order print, export, import, with captions
        /// fetched by resource id and a German fallback text. This must run before ShowForm2,
        /// PrepareForChildForm2 or TaskClicked, which all use the stored tasks and symbols.
        /// </summary>
        public void New2(cTasks vTasks, cFrameSymbols vSymbols, cFileList vFileList)
        {
            cTaskGroup lGroupPrint;
            cTaskGroup lGroupExport;

            lGroupPrint = vTasks.NewGroup(cTaskGroup.nTypeOutput.Print, mUI.Res(2677, "Drucken"));
            lGroupPrint.AddTaskOutput(cTaskOutput.nType.PrintCard, mUI.Res(2678, "Kärtchen"), null);
            lGroupPrint.AddTaskOutput(cTaskOutput.nType.PrintList, mUI.Res(2679, "Liste / Test"), null);
            lGroupPrint.AddTaskOutput(cTaskOutput.nType.PrintCross, mUI.Res(2680, "Kreuzworträtsel"), null);
            lGroupPrint.AddTaskOutput(cTaskOutput.nType.PrintSearch, mUI.Res(2681, "Suchrätsel"), null);
            lGroupPrint.AddTaskOutput(cTaskOutput.nType.PrintDoc_Results, mUI.Res(9176, "Lernergebnisse"), null);

            lGroupExport = vTasks.NewGroup(cTaskGroup.nTypeOutput.Export, mUI.Res(2682, "Exportieren"));
            lGroupExport.AddTaskOutput(cTaskOutput.nType.SmartAudio, mUI.Res(2699, "Smart Audio"), null);
            lGroupExport.AddTaskOutput(cTaskOutput.nType.SmartMobile, mUI.Res(8653, "Smart Mobile"), null);
            lGroupExport.AddTaskOutput(cTaskOutput.nType.ExportVF, mUI.Res(2683, "In V+datei"), null);
            lGroupExport.AddTaskOutput(cTaskOutput.nType.ExportTextFile, mUI.Res(2684, "In Textdatei"), null);
            lGroupExport.AddTaskOutput(cTaskOutput.nType.CompileMedia, mUI.Res(2696, "Media-Sammlung"), null);
            lGroupExport.AddTaskOutput(cTaskOutput.nType.ExportSwap, mUI.Res(8535, "Varianten"), null);

            (vTasks.NewGroup(cTaskGroup.nTypeOutput.Import, mUI.Res(2698, "Importieren"))).AddTaskOutput(cTaskOutput.nType.ImportTextFile, mUI.Res(2697, "Aus Textdatei {{importieren}}"), null);

            mTasks = vTasks;
            mSymbols = vSymbols;
            mFileList = vFileList;
        }

        public void PrepareShow(cShowArgs vArgs)
        {
            mShowArgs = vArgs;

            mAct = mSession.Act;
            // UnitOpt is null when no unit is running; then the train type is None and mAbfs stays
            // null.
            meTrainType = mSession.UnitOpt == null ? gM.nTT.None : mSession.UnitOpt.meTrainType;
            mAbfs = mSession.UnitOpt == null ? null : mSession.UnitOpt.mAbfs;
            mSelectionFree = vArgs.SelectionFree;
            mSelectionUnit = vArgs.SelectionUnit;
        }

        public void EndShow()
        {
            // After this, mShowArgs is null, so ShowForm2, the TextFile case of
            // PrepareForChildForm2 and MayShowSelectionError would throw a NullReferenceException
            // until the next PrepareShow.
            mFileList.Deinitialize();
            mShowArgs = null;
        }

        public cForms.nForm ChildForm
        {
            get { return meChildForm; }
        }

        public void Form_Shown2()
        {
            mSelectionAll = null;   // invalidate all selection
        }

        /// <summary>
        /// Enabling depends on the task the frame was opened with, not on veType. Opened for text
        /// import, only the import task stays enabled. Otherwise all tasks are enabled, then four
        /// are narrowed: crossword printing needs a call from a unit with train type Cross, search
        /// puzzle printing a call from a unit with Search, media compilation a call not from a
        /// unit, and import is off.
        /// </summary>
        public void ShowForm2(cTaskOutput.nType veType)
        {
            if (mShowArgs.Task == cTaskOutput.nType.ImportTextFile)
            {
                mTasks.EnableAll(false);
                mTasks.Task(cTaskOutput.nType.ImportTextFile).mbEnabled = true;
            }
            else
            {
                mTasks.EnableAll(true);
                // Example: called from a unit whose train type is Search gives PrintCross false
                // and PrintSearch true, and CompileMedia false.
                mTasks.Task(cTaskOutput.nType.PrintCross).mbEnabled = mShowArgs.mbIsCalledFromUnit && meTrainType == gM.nTT.Cross;
                mTasks.Task(cTaskOutput.nType.PrintSearch).mbEnabled = mShowArgs.mbIsCalledFromUnit && meTrainType == gM.nTT.Search;
                mTasks.Task(cTaskOutput.nType.CompileMedia).mbEnabled = !mShowArgs.mbIsCalledFromUnit;
                mTasks.Task(cTaskOutput.nType.ImportTextFile).mbEnabled = false;
            }

            mTasks.SelectTask(mTasks.Task(veType));
        }

        public void ShowUserControl2(cForms.nForm veForm, IuExport vIuExport)
        {
            meChildForm = veForm;
            muExport = vIuExport;
        }

        public void HideUserControl2(cForms.nForm veForm)
        {
            meChildForm = cForms.nForm.None;
            muExport = null;
        }

        /// <summary>
        /// Every call first hides all symbols and then shows only those for veForm. The defaults
        /// are selection visible and enabled, sort visible and no default button; a form not listed
        /// in the switch keeps these defaults with no symbols shown. The returned controls tell the
        /// caller how to set the selection and sort controls and which button is the default.
        /// </summary>
        public cChildFormControls PrepareForChildForm2(cForms.nForm veForm, bool vbIsSelectionVisible)
        {
            mSymbols.HideAll();

            bool lbSelectionVisible = true;
            bool lbSelectionEnabled = true;
            bool lbSortVisible = true;
            cImageButtonUI.nType lDefaultButton = cImageButtonUI.nType.None;

            switch (veForm)
            {
                // ---------------------------------------------
                case cForms.nForm.CompileMedia:
                    mSymbols.Show(cImageButtonUI.nType.OutputBack, false);
                    mSymbols.Show(cImageButtonUI.nType.OutputSave, false);
                    lDefaultButton = cImageButtonUI.nType.OutputSave;
                    lbSortVisible = false;
                    break;
                // ---------------------------------------------
                case cForms.nForm.ExportVF:
                    mSymbols.Show(cImageButtonUI.nType.OutputBack, false);
                    mSymbols.Show(cImageButtonUI.nType.OutputSave, false);
                    lDefaultButton = cImageButtonUI.nType.OutputSave;
                    break;
                // ---------------------------------------------
                case cForms.nForm.ExportSwap:
                    mSymbols.Show(cImageButtonUI.nType.OutputBack, false);
                    mSymbols.Show(cImageButtonUI.nType.OutputSave, false);
                    lDefaultButton = cImageButtonUI.nType.OutputSave;
                    break;
                // ---------------------------------------------
                case cForms.nForm.Preview:
                    // Only the preview takes selection visibility from the caller, and sort
                    // visibility follows it.
                    lbSelectionVisible = vbIsSelectionVisible;
                    lbSortVisible = lbSelectionVisible;
                    break;
                // ---------------------------------------------
                case cForms.nForm.PrintCard:
                    ShowOutputBackPreviewPrint();
                    lDefaultButton = cImageButtonUI.nType.OutputPrint;
                    break;
                // ---------------------------------------------
                case cForms.nForm.PrintCross:
                    ShowOutputBackPreviewPrint();
                    lDefaultButton = cImageButtonUI.nType.OutputPrint;
                    // The assertion admits Search as well as Cross, so this form is expected for
                    // either puzzle train type; the selection is shown but locked and sort is
                    // hidden.
                    gM.AssertTrue(meTrainType == gM.nTT.Cross || meTrainType == gM.nTT.Search);
                    lbSelectionVisible = true;
                    lbSelectionEnabled = false;
                    lbSortVisible = false;
                    break;
                // ---------------------------------------------
                case cForms.nForm.PrintCrossInfo:
                    // Shows no symbols and keeps the default button None, but locks the selection
                    // and hides sort like the puzzle form.
                    lbSelectionVisible = true;
                    lbSelectionEnabled = false;
                    lbSortVisible = false;
                    break;
                // ---------------------------------------------
                case cForms.nForm.PrintDoc:
                    ShowOutputBackPreviewPrint();
                    lDefaultButton = cImageButtonUI.nType.OutputPrint;  // for preview pages eg document printing
                    lbSelectionVisible = true;
                    lbSelectionEnabled = true;
                    lbSortVisible = false;
                    break;
                // ---------------------------------------------
                case cForms.nForm.PrintList:
                    ShowOutputBackPreviewPrint();
                    lDefaultButton = cImageButtonUI.nType.OutputPrint;
                    break;
                // ---------------------------------------------
                case cForms.nForm.SmartAudio:
                    mSymbols.Show(cImageButtonUI.nType.OutputBack, false);
                    mSymbols.Show(cImageButtonUI.nType.OutputSave, false);
                    lDefaultButton = cImageButtonUI.nType.OutputSave;
                    break;
                // ---------------------------------------------
                case cForms.nForm.SmartMobile:
                    mSymbols.Show(cImageButtonUI.nType.OutputBack, false);
                    mSymbols.Show(cImageButtonUI.nType.OutputPreview, false);
                    mSymbols.Show(cImageButtonUI.nType.OutputSave, false);
                    lDefaultButton = cImageButtonUI.nType.OutputSave;
                    break;
                // ---------------------------------------------
                case cForms.nForm.TextFile:
                    // The same form serves import and export, chosen by the task the frame was
                    // opened with. The V7 skin shows only the file button; other skins add a
                    // clipboard button and, when access allows styled text, the rich clipboard and
                    // rich file buttons.
                    if (mShowArgs.Task == cTaskOutput.nType.ImportTextFile)
                    {
                        mSymbols.Show(cImageButtonUI.nType.OutputBack, false);
                        if (gM.Skin.V7)
                        {
                            mSymbols.Show(cImageButtonUI.nType.OutputTextImport, false);
                        }
                        else
                        {
                            mSymbols.Show(cImageButtonUI.nType.OutputClipImport, false);
                            mSymbols.Show(cImageButtonUI.nType.OutputTextImport, false);
                            if (gM.mAccess.ImportTextFileSty)
                            {
                                mSymbols.Show(cImageButtonUI.nType.OutputRichClipImport, false);
                                mSymbols.Show(cImageButtonUI.nType.OutputRichTextImport, false);
                            }
                        }
                        lDefaultButton = cImageButtonUI.nType.OutputTextImport;
                    }
                    else
                    {
                        mSymbols.Show(cImageButtonUI.nType.OutputBack, false);
                        mSymbols.Show(cImageButtonUI.nType.OutputPreview, false);
                        if (gM.Skin.V7)
                        {
                            mSymbols.Show(cImageButtonUI.nType.OutputTextExport, false);
                        }
                        else
                        {
                            mSymbols.Show(cImageButtonUI.nType.OutputClipExport, false);
                            mSymbols.Show(cImageButtonUI.nType.OutputTextExport, false);
                            if (gM.mAccess.ExportTextFileSty)
                            {
                                mSymbols.Show(cImageButtonUI.nType.OutputRichClipExport, false);
                                mSymbols.Show(cImageButtonUI.nType.OutputRichTextExport, false);
                            }
                        }
                        lDefaultButton = cImageButtonUI.nType.OutputTextExport;
                    }
                    break;
            } // switch

            return new uOutputFrame.cChildFormControls(lbSelectionVisible, lbSelectionEnabled, lbSortVisible, lDefaultButton);
        } // PrepareForChildForm2

        /// <summary>
        /// True only for ExportSwap and PrintDoc, the two forms for which the whole VF is suggested
        /// as selection.
        /// </summary>
        public static bool SuggestSelectionAll(cForms.nForm veForm)
        {
            if (veForm == cForms.nForm.ExportSwap || veForm == cForms.nForm.PrintDoc)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The ShowButtons methods rebuild the toolbar when a child form's state changes: Back
        /// always appears, and the save or start button only when the flag allows it.
        /// </summary>
        public void ShowButtonsExportVF(bool vbAllowSave)
        {
            mSymbols.HideAll();
            mSymbols.Show(cImageButtonUI.nType.OutputBack, false);
            if (vbAllowSave) mSymbols.Show(cImageButtonUI.nType.OutputSave, false);
        }

        public void ShowButtonsSmartAudio(bool vbAllowSave)
        {
            mSymbols.HideAll();
            mSymbols.Show(cImageButtonUI.nType.OutputBack, false);
            if (vbAllowSave) mSymbols.Show(cImageButtonUI.nType.OutputSave, false);
        }

        public void ShowButtonsSmartMobile(bool vbAllowSave)
        {
            mSymbols.HideAll();
            mSymbols.Show(cImageButtonUI.nType.OutputBack, false);
            mSymbols.Show(cImageButtonUI.nType.OutputPreview, false);
            if (vbAllowSave) mSymbols.Show(cImageButtonUI.nType.OutputSave, false);
        }

        /// <summary>
        /// Without start permission only Back remains; with it Back, Preview and Print are shown.
        /// </summary>
        public void ShowButtonsPrintList(bool vbAllowStart)
        {
            mSymbols.HideAll();
            if (vbAllowStart)
            {
                ShowOutputBackPreviewPrint();
            }
            else
            {
                mSymbols.Show(cImageButtonUI.nType.OutputBack, false);
            }
        }

        // -----------------------------------------------

        private void ShowOutputBackPreviewPrint()
        {
            mSymbols.Show(cImageButtonUI.nType.OutputBack, false);
            mSymbols.Show(cImageButtonUI.nType.OutputPreview, false);
            mSymbols.Show(cImageButtonUI.nType.OutputPrint, false);
        }

        /// <summary>
        /// Passes the client width to the symbols' layout refresh, with 0 as the second argument.
        /// </summary>
        public void ShowCmdGen(int viClientWidth)
        {
            mSymbols.Refresh(viClientWidth, 0);
        }

        /// <summary>
        /// A null task gives false. A disabled task is not selected: a message box explains why and
        /// the method returns false. An enabled task is selected and the method returns true.
        /// </summary>
        public bool TaskClicked(cTaskOutput vTask)
        {
            if (vTask == null)
                return false;
            if (!vTask.mbEnabled)
            {
                string lsMessage = mUI.Res(2709, "Diese Funktion steht im Moment nicht zur Verfügung.");
                // The variant stays None, so the message names only the train type.
                gM.nTT leReqTrainType = gM.nTT.None;
                gM.nTTVariant leReqTrainTypeVariant = gM.nTTVariant.None;

                switch (vTask.Type)
                {
                    case cTaskOutput.nType.PrintCross: leReqTrainType = gM.nTT.Cross; break;
                    case cTaskOutput.nType.PrintSearch: leReqTrainType = gM.nTT.Search; break;
                    // For import and media compilation the hint names the menu path, whose wording
                    // depends on whether the V4To6 skin is active.
                    case cTaskOutput.nType.ImportTextFile:
                        if (gM.Skin.V4To6)
                            lsMessage += "\r\n\r\n" + mUI.Res(2710, "Bitte rufen Sie diese Funktion mit dem Menü 'V+datei / Importieren / Textdatei einlesen' auf!");
                        else
                            lsMessage += "\r\n\r\n" + mUI.Res(10430, "Bitte rufen Sie diese Funktion mit dem Menü 'Wortschatz / Importieren / Textdatei einlesen' auf!");
                        break;
                    case cTaskOutput.nType.CompileMedia:
                        if (gM.Skin.V4To6)
                            lsMessage += "\r\n\r\n" + mUI.Res(2711, "Bitte rufen Sie diese Funktion mit dem Menü 'V+datei / Exportieren / Textdatei herstellen' auf!");
                        else
                            lsMessage += "\r\n\r\n" + mUI.Res(10431, "Bitte rufen Sie diese Funktion mit dem Menü 'Wortschatz / Exportieren / Textdatei herstellen' auf!");
                        break;
                }

                // Only crossword and search set a required train type; its display name replaces
                // the ~1 placeholder, asking the user to start a lesson of that type first.
                if (leReqTrainType != gM.nTT.None)
                {
                    lsMessage += "\r\n\r\n" +
                        gV.Tx(mUI.Res(2712, "Bitte starten Sie zunächst eine Lektion mit dem Trainingstyp '~1' und klicken Sie dann auf das Drucker-Symbol in der Symbolleiste!"),
                        mUI.NameOfTrainType(leReqTrainType, leReqTrainTypeVariant,gM.nLearnMode.None, false)
                    );
                }
                gM.OS.MsgBox(lsMessage, vTask.msText, cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
                return false;
            }
            mTasks.SelectTask(vTask);
            return true;
        }

        /// <summary>
        /// False only while the frame, opened for text import, shows the TextFile form; true in
        /// every other combination.
        /// </summary>
        public bool MayShowSelectionError
        {
            get
            {
                return ! (mShowArgs.Task == cTaskOutput.nType.ImportTextFile && this.meChildForm == cForms.nForm.TextFile);
            }
        }

        /// <summary>
        /// Opens the sort dialog with the active options' sort list, the VF's sort list and the
        /// VF's allowed sort fields. The returned list is stored in the active options
        /// unconditionally, and the dialog's caption is returned for display.
        /// </summary>
        public string CmdSort()
        {
            uSort.cResult lResult;

            lResult = mSession.W.ShowWSort(new uSort.cShowArgs(mAct, mAct.mOpt.mFieldListsSet.mSort, mAct.mVF.mFieldListsSet.mSort, mAct.mVF.mFieldListsAllow.mSort, true));
            mAct.mOpt.mFieldListsSet.mSort = lResult.mList;

            return lResult.msCaption;
        }

        /// <summary>
        /// Empty until PrepareShow has set mAct; afterwards built from the active options' sort
        /// list.
        /// </summary>
        public string SortCaption
        {
            get
            {
                if (mAct != null)
                    return cSortFields.Caption(true, mAct.mOpt.mFieldListsSet.mSort, mAct.mVF, mUI);
                else
                    return "";
            }
        }

        /// <summary>
        /// All counts the VF's entries directly without building the cached selection. Free and
        /// Unit count the stored selections, and 0 is returned when one is null. Any other value
        /// reports an unexpected case and also yields 0.
        /// </summary>
        public int SelectionCount(nSelectionType veSelectionType)
        {
            VF.cSelection lSelection;

            switch (veSelectionType)
            {
                case nSelectionType.All:
                    return mAct.mVF.VocCount;
                case nSelectionType.Free:
                    lSelection = mSelectionFree;
                    break;
                case nSelectionType.Unit:
                    lSelection = mSelectionUnit;
                    break;
                default:
                    gM.UnexpectedCase("");
                    lSelection = null;
                    break;
            }

            if (lSelection != null)
                return lSelection.Count;
            else
                return 0;
        }

        private VF.cSelection GetSelection(nSelectionType veSelectionType)
        {
            switch (veSelectionType)
            {
                // The cache is built from the whole VF once and reused. The caption is singular
                // for one entry; otherwise the count is formatted for the culture into ~1, e.g.
                // 250 entries give "Alle 250 V+einträge" in the fallback text.
                case nSelectionType.All:   // to ensure that a selection "All" is possible even if a selection is loaded before
                    if (mSelectionAll == null)
                    {
                        mSelectionAll = new VF.cSelection();
                        mSelectionAll.GetFromVF(mAct.mVF, null);
                        if (mAct.mVF.VocCount == 1)
                            mSelectionAll.msCaption = mUI.Res(9313, "1 V+eintrag");
                        else
                            mSelectionAll.msCaption = gV.Tx(mUI.Res(9314, "Alle ~1 V+einträge"), gV.CultStr(mAct.mVF.VocCount, true));
                    }
                    return mSelectionAll;
                case nSelectionType.Free:
                    return mSelectionFree;
                case nSelectionType.Unit:
                    return mSelectionUnit;
                default:
                    gM.UnexpectedCase("");
                    return null;
            }
        }

        /// <summary>
        /// A null selection yields a new empty selection that is returned unsorted. An empty
        /// selection with vbShowErrorIfEmpty set shows a message but does not stop: the selection
        /// is still sorted with the active options' sort list and returned.
        /// </summary>
        public VF.cSelection GetSortedSelection(nSelectionType veSelectionType, bool vbShowErrorIfEmpty)
        {
            VF.cSelection lSelection = GetSelection(veSelectionType);

            if (lSelection == null)
            {
                return new VF.cSelection();   // empty selection
            }
            else if (vbShowErrorIfEmpty && lSelection.IsEmpty)
            {
                // alles leer
                mUI.MsgBoxWithProgramTitle(mUI.Res(2717, "Es sind keine V+einträge geladen oder ausgewählt!"), cOS.MessageBoxButtons.OK, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1);
            }

            // also make a sort in case that all voc cards are returned
            lSelection.Sort(mAct.mVF,mAct,mSession.mUser.mTrainResults, mAct.mOpt.mFieldListsSet.mSort,mUI, false);

            return lSelection;
        }

        // -----------------------------------------------

        public bool CmdChangeSelection()
        {
            // Cancelling the filter dialog returns false and keeps the previous free selection.
            // Otherwise the previous one is disposed and replaced by a selection built from the
            // VF's current filter, captioned with the dialog's selection caption.
            uFilter.cResult lResult;

            lResult = mSession.W.ShowWFilter_Modal(new uFilter.cShowArgs(uFilter.nClient.OutputFrame, false, cToc.nPreSelect.LastOpenLastSelected, null));
            if (lResult.meDialogResult == cOS.DialogResult.Cancel)
            {
                return false;
            }

            if (mSelectionFree != null)
                mSelectionFree.Dispose();
            mSelectionFree = new VF.cSelection();
            mSelectionFree.GetFromFilter(mAct.mVF, mAct);
            mSelectionFree.msCaption = lResult.msSelectionCaption;

            return true;
        }

        public string Title
        {
            get
            {
                // The base caption, plus " - " and the export's own title while a child control is
                // shown.
                string lsTitle;

                lsTitle = mUI.Res(7121, "V+einträge drucken / exportieren");

                if (muExport != null) lsTitle += " - " + muExport.Title;

                return lsTitle;
            }
        }

        public void PicTask_MouseLeave()
        {
            // Mouse handling is forwarded to the tasks object, which tracks hovering over the task
            // pictures.
            mTasks.MouseLeave();
        }

        public void PicTask_MouseMove(int viX, int viY)
        {
            mTasks.MouseMove(viX, viY, mUI);
        }

        /// <summary>
        /// Returns the task under the given point as resolved by the tasks object.
        /// </summary>
        public cTaskOutput TaskOutputOfMousePos(int viX, int viY)
        {
            return mTasks.TaskOutputOfMousePos(viX, viY);
        }

        public cTasks Tasks
        {
            get { return mTasks; }
        }

        /// <summary>
        /// Each W…ShowArgs method bundles the active object and the file list for one child form,
        /// so it needs PrepareShow and New2 to have run.
        /// </summary>
        public uPrintCard.cShowArgs WPrintCardShowArgs()
        {
            return new uPrintCard.cShowArgs(mAct,mFileList);
        }

        public uPrintList.cShowArgs WPrintListShowArgs()
        {
            return new uPrintList.cShowArgs(mAct, mFileList);
        }
        
        public uPrintCross.cShowArgs WPrintCrossShowArgs()
        {
            // The cast requires the session's unit options to be a cUnitCross; any other type
            // throws InvalidCastException, while null passes through as null.
            return new uPrintCross.cShowArgs(mAct, mFileList, (cUnitCross)mSession.UnitOpt);
        }

        public uPrintDoc.cShowArgs WPrintDocShowArgs(uPrintDoc.nType veType)
        {
            return new uPrintDoc.cShowArgs(mAct, mFileList, veType);
        }

        public uSmartAudio.cShowArgs WSmartAudioShowArgs()
        {
            return new uSmartAudio.cShowArgs(mAct, mFileList);
        }

        public uSmartMobile.cShowArgs WSmartMobileShowArgs()
        {
            return new uSmartMobile.cShowArgs(mAct, mFileList);
        }

        public uExportVF.cShowArgs WExportVFShowArgs()
        {
            return new uExportVF.cShowArgs(mAct, mFileList);
        }

        public uTextFile.cShowArgs WTextFileShowArgs(cTextFile.nTask veTask)
        {
            return new uTextFile.cShowArgs(veTask, mAct, mFileList);
        }

        public uCompileMedia.cShowArgs WCompileMediaShowArgs()
        {
            return new uCompileMedia.cShowArgs(mAct, mFileList);
        }

        public uExportSwap.cShowArgs WExportSwapShowArgs()
        {
            return new uExportSwap.cShowArgs(mAct, mFileList);
        }

        // ---------------------------------------------------
        // ---------------------------------------------------
        // ---------------------------------------------------

        public class cChildFormControls
        {

            public bool SelectionVisible { get; private set; }

            public bool SelectionEnabled { get; private set; }

            public bool SortVisible { get; private set; }

            public cImageButtonUI.nType DefaultButton { get; private set; }

            /// <summary>
            /// Immutable result of PrepareForChildForm2; values are fixed at construction.
            /// </summary>
            internal cChildFormControls(bool vbSelectionVisible, bool vbSelectionEnabled, bool vbSortVisible, cImageButtonUI.nType veDefaultButton)
            {
                SelectionVisible = vbSelectionVisible;
                SelectionEnabled = vbSelectionEnabled;
                SortVisible = vbSortVisible;
                DefaultButton = veDefaultButton;
            }
        } // cChildFormControls

        ///////////////

        public class cShowArgs
        {
            /// <summary>
            /// Task the frame was opened with; it drives task enabling, the TextFile buttons and
            /// MayShowSelectionError.
            /// </summary>
            public cTaskOutput.nType Task { get; private set; }

            internal VF.cSelection SelectionFree { get; private set; }

            internal VF.cSelection SelectionUnit { get; private set; }

            internal bool mbIsCalledFromUnit { get; private set; }

            internal cShowArgs(cTaskOutput.nType veTask, VF.cSelection vSelectionFree, VF.cSelection vSelectionUnit, bool vbIsCalledFromUnit)
            {
                Task = veTask;
                SelectionFree = vSelectionFree;
                SelectionUnit = vSelectionUnit;
                mbIsCalledFromUnit = vbIsCalledFromUnit;
            }

            /// <summary>
            /// True only when the unit selection exists and holds at least one entry.
            /// </summary>
            public bool HasUnitSelection
            {
                get
                {
                    return SelectionUnit != null && SelectionUnit.Count > 0;
                }
            }

            /// <summary>
            /// Prefers a non-empty unit selection, then a non-empty free selection, then All; e.g.
            /// an empty unit selection and three free entries give Free.
            /// </summary>
            public uOutputFrame.nSelectionType SuggestedSelection
            {
                get
                {
                    if (HasUnitSelection)
                        return uOutputFrame.nSelectionType.Unit;
                    else if (SelectionFree != null && SelectionFree.Count > 0)
                        return uOutputFrame.nSelectionType.Free;
                    else
                        return uOutputFrame.nSelectionType.All;
                }
            }

        } // cShowArgs

        public enum nKeys
        {
            None,
            Enter,
            Escape
        }

        public enum nSelectionType
        {
            All,
            Free,
            Unit
        }


    } // uOutputFrame
}
