/*
 * Drives printing and print preview for several kinds of output: audio lists, vocabulary cards,
 * crossword grids and clues, documents and lists. uAudioPrint.cShowArgs runs one audio-list print
 * job by passing the print events (BeginPrint, QueryPageSettings, PrintPage, EndPrint) to a single
 * cPrintAudioList, reporting progress through an optional delegate and honouring a cancel flag.
 * Each uPreview.cShowArgs subclass pairs one printer object with its options and maps the
 * preview's default page, zoom and side onto stored preview options. uPrintCard needs PrepareShow
 * before the members that use the act or VF; it also manages card options and headers.
 * uPrintCardHeader supplies font and colour pickers that keep the old value when the dialog is
 * cancelled.
 */
using System;

using System.Xml.Serialization;

using System.Drawing;
using System.Drawing.Printing;

using Vok.Core;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.Training;
using Vok.Core.Training.Puzzle;

namespace Vok.Core.Export.Printing
{
    #region "  class uAudioPrint  "

    /// <summary>
    /// Holds the session and its UI for audio-list printing; the print job itself runs through the
    /// nested cShowArgs.
    /// </summary>
    public class uAudioPrint
    {

        private cSession mSession; // ... set in constructor
        private cUI mUI; // ... set in constructor


        /// <summary>
        /// Takes the UI from the session, so vSession must not be null.
        /// </summary>
        public uAudioPrint(cSession vSession)
        {

            this.mSession = vSession;
            this.mUI = mSession.mUI;

        }


        /// <summary>
        /// New2 and PrepareShow have empty bodies; calling them changes no state.
        /// </summary>
        public void New2()
        {
        }

        public void PrepareShow(cShowArgs vArgs)
        {
        }



        #region "  command handlers  "

        /// <summary>
        /// Asks with Yes/No/Cancel whether to reset all settings of this menu to their defaults and
        /// returns true only for Yes; No and Cancel both give false. Nothing is reset here; the
        /// caller acts on the result.
        /// </summary>
        public bool CmdPrefs()
        {

            return gM.OS.MsgBox(mUI.Res(6282, "Möchten Sie alle Einstellungen in diesem Menü auf die Voreinstellungen zurücksetzen?"), mUI.Res(6283, "Voreinstellungen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxIcon.None, cOS.MessageBoxDefaultButton.Button1) == cOS.DialogResult.Yes;

        }

        #endregion


        #region "  subs & functions required to generate more complex wizard panel objects  "

        /// <summary>
        /// Builds the preview source for an audio list; it carries no act or selection, so its
        /// preview options come from fresh preferences.
        /// </summary>
        public uPreview.cShowArgsAudioList WPreviewShowArgs(cPrintAudioListOpt vOpt)
        {
            return new uPreview.cShowArgsAudioList(vOpt);
        }
        #endregion



        #region "  class cShowArgs  "

        /// <summary>
        /// The cPrintAudioList created here is reused by every event method below, so its list
        /// index, page counters and next-item position carry over from one PrintPage call to the
        /// next within a job.
        /// </summary>
        public class cShowArgs
        {

            private cPrintAudioList mPrintAudioList = new cPrintAudioList();

            /// <summary>
            /// May be null; SelectedItemsCount reports that as 0.
            /// </summary>
            internal string[] msSelectedPths;


            internal cShowArgs(string[] vsSelectedPths)
            {
                msSelectedPths = vsSelectedPths;
            }

            public int SelectedItemsCount
            {
                get
                {
                    if (msSelectedPths != null)
                    {
                        return msSelectedPths.Length;
                    }
                    return 0;
                }
            }


            /// <summary>
            /// Hands the selected paths to the options as the same array reference, then
            /// initialises them. PrintPage later reads the length of vOpt.msAudioListPth for its
            /// overall progress, so this step comes before printing.
            /// </summary>
            public void PreparePrintOrPreview(cPrintAudioListOpt vOpt)
            {

                vOpt.msAudioListPth = msSelectedPths;
                vOpt.Init();

            }


            public string DocumentName(cPrintAudioListOpt vOpt)
            {
                return cPrintAudioList.DocumentName(vOpt);
            }


            /// <summary>
            /// Each print event first calls gM.OS.DoEvents with LongLoopGetCancel before
            /// forwarding, which gives a CancelPrint from the UI a chance to set mbCancel between
            /// steps.
            /// </summary>
            public void BeginPrint(PrintEventArgs e, cPrintAudioListOpt vOpt)
            {

                gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);

                mPrintAudioList.BeginPrint(e, vOpt);

            }


            public void QueryPageSettings(QueryPageSettingsEventArgs e, cPrintAudioListOpt vOpt, cUI vUI)
            {

                gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);

                mPrintAudioList.QueryPageSettings(e, vOpt, vUI);

            }


            /// <summary>
            /// Receives the overall status text and percentage for the whole job, then the text and
            /// percentage for the list currently printing.
            /// </summary>
            public delegate void ShowStatus(string vsStatusAll, double vdProgressAll, string vsStatusCur, double vdProgressCur);

            /// <summary>
            /// Builds the two status lines from the printer's counters, reports them if a delegate
            /// was given, then prints one page. The overall figure treats the list index as
            /// 1-based: list 2 of 4 gives (2-1)/4*100 = 25 percent. The divisions are in double, so
            /// a zero count yields infinity or NaN rather than an exception.
            /// </summary>
            public void PrintPage(PrintPageEventArgs e, cPrintAudioListOpt vOpt, cPrinter vPrinter, cUI vUI, cProgressUI vProgressCur, cShowArgs.ShowStatus vdelShowStatus = null)
            {

                int ig = mPrintAudioList.miIAudioList;
                int isg = vOpt.msAudioListPth.Length;
                // The ~1, ~2 and ~3 placeholders receive the current list number, the list count
                // and the running page total of the job.
                string vsStatusAll = gV.Tx(vUI.Res(6280, "Liste ~1 von ~2 drucken ... (insgesamt ~3 Seiten) {{Statusanzeige}}"), gV.CultStr(ig, true), gV.CultStr(isg, true), gV.CultStr(mPrintAudioList.miPageOfDoc));
                double vdProgressAll = (double)(ig - 1) / (double)isg * 100;

                int ij = mPrintAudioList.mjNextItem;
                int isc = mPrintAudioList.mAudioList.ItemCount;
                // The next item index is shown plus one, so a value of 0 appears as "Text 1".
                string vsStatusCur = gV.Tx(vUI.Res(6281, "Seite ~1 (Text ~2 von ~3) ... {{Statusanzeige}}"), gV.CultStr(mPrintAudioList.miPageOfFile + 1), gV.CultStr(ij + 1, true), gV.CultStr(isc, true));
                double vdProgressCur = (double)(ij - 1) / (double)isc * 100;

                if (vdelShowStatus != null)
                {
                    vdelShowStatus(vsStatusAll, vdProgressAll, vsStatusCur, vdProgressCur); // ... if delegate is given
                }


                // The UI gets another chance to process events after the status update and before
                // the page is drawn.
                gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);

                if (mPrintAudioList.PrintPage(e, vOpt, vPrinter, false, vProgressCur, vUI) < 0) // ... one entry not printed completely because mbCancel from outside (but not e.Cancel yet)
                {
                    // With both flags set, the .NET print machinery requests no further page and
                    // cancels the job.
                    e.HasMorePages = false;
                    e.Cancel = true;
                }

            }


            public void EndPrint(PrintEventArgs e, cPrintAudioListOpt vOpt)
            {
                mPrintAudioList.EndPrint(e, vOpt);
            }


            /// <summary>
            /// Only sets the flag; the running cPrintAudioList notices it during a later PrintPage,
            /// which then returns a negative value and ends the job.
            /// </summary>
            public void CancelPrint()
            {
                mPrintAudioList.mbCancel = true;
            }

        }

        #endregion

    }

    #endregion


    #region "  class uPreview  "

    /// <summary>
    /// Holds the session and UI for the preview; the preview sources are the nested cShowArgs
    /// types.
    /// </summary>
    public class uPreview
    {

        private cSession mSession; // ... set in constructor
        private cUI mUI; // ... set in constructor


        public uPreview(cSession vSession)
        {

            this.mSession = vSession;
            this.mUI = mSession.mUI;

        }


        public void New2()
        {
        }

        public void PrepareShow(cShowArgs vArgs)
        {
        }


        #region "  abstract class cShowArgs  "

        /// <summary>
        /// Base of every preview source. The defaults are page 1, zoom 100 percent, no duplex, a
        /// page count known before printing, front side shown and no page limit. The base setters
        /// discard their values; subclasses override them to keep page, zoom or side in the preview
        /// options.
        /// </summary>
        public abstract class cShowArgs
        {

            /// <summary>
            /// Null when no act was given, as for audio lists.
            /// </summary>
            protected Vok.Core.VF.cVF mVF;

            protected Vok.Core.VF.cAct mAct { get; private set; }
            protected Vok.Core.VF.cSelection mSelection { get; private set; }
            protected cVFUserOptPreview mOpt { get; private set; }


            public abstract string DocumentName(cUI vUI);

            public virtual short DefaultPage { get { return 1; } set { } }
            public virtual short DefaultZoom { get { return 100; } set { } }
            
            public virtual bool IsDuplexRequired { get { return false; } }
            public virtual bool IsPageCountCalculatedDuringPrint { get { return false; } }

            public virtual bool DefaultFront { get { return true; } set { } }

            /// <summary>
            /// -1 means no upper page limit; the list and document subclasses also return it while
            /// their count is still unknown.
            /// </summary>
            public virtual int PageMaximum { get { return -1; } } // ... default page count = unlimited

            public abstract void BeginPrint(PrintEventArgs e, cUI vUI);

            public abstract void QueryPageSettings(QueryPageSettingsEventArgs e, cUI vUI);

            public abstract void PrintPage(cSession vSession, PrintPageEventArgs e, int viPage, bool vbShowFront);

            public abstract void EndPrint(PrintEventArgs e, cUI vUI);


            /// <summary>
            /// No-op by default; subclasses override Initialize and Dispose when their printer
            /// needs session setup or cleanup.
            /// </summary>
            public virtual void Initialize(cSession vSession)
            {
            }

            public virtual void Dispose()
            {
            }


            /// <summary>
            /// vAct may be null. Without an act a new options object is filled from preferences, so
            /// zoom or page changes last only as long as this object. With an act the act's own
            /// preview options object is shared, so the setters below write straight into the act's
            /// settings.
            /// </summary>
            protected cShowArgs(Vok.Core.VF.cAct vAct, Vok.Core.VF.cSelection vSelection)
            {

                this.mAct = vAct; // .. contains cVF too
                mVF = vAct == null ? null : vAct.mVF;
                mSelection = vSelection;

                if (mAct == null)
                {
                    // ... for example for mp3 list printing
                    this.mOpt = new cVFUserOptPreview();
                    mOpt.SetPrefs();
                }
                else
                {
                    this.mOpt = mAct.mOpt.mPreview;
                }

            }


        }
        #endregion


        #region "  class cShowArgsPrintCard  "

        /// <summary>
        /// Card preview with its own cPrintCard. Page and zoom use slot 0 of the preview option
        /// arrays; the list preview uses slot 1. That keeps the two previews' settings apart.
        /// </summary>
        public class cShowArgsPrintCard : cShowArgs
        {

            private cPrintCard mPrintCard;
            private cPrintCardOpt mPrintCardOpt;


            internal cShowArgsPrintCard(Vok.Core.VF.cAct vAct, Vok.Core.VF.cSelection vSelection, cPrintCardOpt vPrintCardOpt) : base(vAct, vSelection)
            {

                mPrintCardOpt = vPrintCardOpt;
                mPrintCard = new cPrintCard();

            }


            public override string DocumentName(cUI vUI)
            {
                return cPrintCard.DocumentName(mAct, mSelection, vUI);
            }


            public override short DefaultPage
            {
                get
                {
                    return mOpt.mhPage[0];
                }
                set
                {
                    mOpt.mhPage[0] = value;
                }
            }

            public override short DefaultZoom
            {
                get
                {
                    return mOpt.mhZoom[0];
                }
                set
                {
                    mOpt.mhZoom[0] = value;
                }
            }


            /// <summary>
            /// Cards have a front and a back, so the preview offers both sides.
            /// </summary>
            public override bool IsDuplexRequired
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Stored as a short: 0 means front and any other value reads as back. The setter
            /// writes only 0 or 1.
            /// </summary>
            public override bool DefaultFront
            {
                get
                {
                    return mOpt.mhFrontBack == 0;
                }
                set
                {
                    mOpt.mhFrontBack = value ? (short)0 : (short)1;
                }
            }

            /// <summary>
            /// Rounds the selection count up to whole pages: 25 entries at 10 per page give
            /// ceil(2.5) = 3. Needs a non-null selection.
            /// </summary>
            public override int PageMaximum
            {
                get
                {
                    return (int)Math.Ceiling((double)mSelection.Count / (double)(mPrintCardOpt.VocsPerPage));
                }
            }


            public override void BeginPrint(PrintEventArgs e, cUI vUI)
            {
                mPrintCard.BeginPrint(e, mPrintCardOpt);
            }

            public override void QueryPageSettings(QueryPageSettingsEventArgs e, cUI vUI)
            {
                mPrintCard.QueryPageSettings(e, mPrintCardOpt);
            }

            /// <summary>
            /// The card printer receives the session and the act's VF, which is null without an
            /// act.
            /// </summary>
            public override void Initialize(cSession vSession)
            {
                mPrintCard.Initialize(vSession, mVF);
            }


            public override void PrintPage(cSession vSession, PrintPageEventArgs e, int viPage, bool vbShowFront)
            {
                // The page number and the side chosen in the preview pass straight through to the
                // card printer.
                mPrintCard.PrintPage(vSession, e, mPrintCardOpt, mVF, mSelection, viPage, vbShowFront, true, mAct, null);
            }


            public override void EndPrint(PrintEventArgs e, cUI vUI)
            {
                mPrintCard.EndPrint(e, mPrintCardOpt);
            }

            public override void Dispose()
            {
                mPrintCard.Dispose();
            }

        }
        #endregion


        #region "  abstract class cShowArgsPrintCross  "

        /// <summary>
        /// Shared base of the two crossword previews; it passes no selection. It copies the
        /// references to the word data, clue data, grid and training type that vUnitCross holds at
        /// construction time, so the preview later works on these objects even if the unit's fields
        /// are reassigned.
        /// </summary>
        public abstract class cShowArgsPrintCross : cShowArgs
        {

            protected cPrintCrossOpt mPrintCrossOpt { get; private set; }

            protected cAbfs mAbfs;
            protected cCrossAbfs mCrossAbfs;
            protected cCrossField mCrossField;
            protected gM.nTT meTrainType;


            protected cShowArgsPrintCross(Vok.Core.VF.cAct vAct, cPrintCrossOpt vPrintCrossOpt, cUnitCross vUnitCross) : base(vAct, null)
            {

                mPrintCrossOpt = vPrintCrossOpt;

                mAbfs = vUnitCross.mAbfs;
                mCrossAbfs = vUnitCross.mCAbfs;
                mCrossField = vUnitCross.mField;
                meTrainType = vUnitCross.meTrainType;

            }

        }
        #endregion


        #region "  class cShowArgsPrintCrossField  "

        public class cShowArgsPrintCrossField : cShowArgsPrintCross
        {


            private cPrintCrossField mPrintCrossField;


            /// <summary>
            /// For the Search training type the unit's bridges are refreshed from the options'
            /// search-mark setting before anything is drawn; other types skip this step.
            /// </summary>
            internal cShowArgsPrintCrossField(Vok.Core.VF.cAct vAct, cPrintCrossOpt vPrintCrossOpt, cUnitCross vUnitCross) : base(vAct, vPrintCrossOpt, vUnitCross)
            {

                mPrintCrossField = new cPrintCrossField();

                if (meTrainType == gM.nTT.Search)
                {
                    vUnitCross.RefreshBridges(vPrintCrossOpt.miSearchMarks);
                }

            }


            public override string DocumentName(cUI vUI)
            {
                return cPrintCrossField.DocumentName(mAct, meTrainType, mCrossAbfs, mAbfs, vUI);
            }


            /// <summary>
            /// The grid preview keeps its own zoom value, separate from the clue preview's.
            /// </summary>
            public override short DefaultZoom
            {
                get
                {
                    return mOpt.mhZoomCrossField;
                }
                set
                {
                    mOpt.mhZoomCrossField = value;
                }
            }


            /// <summary>
            /// The grid always fits on a single page in the preview.
            /// </summary>
            public override int PageMaximum
            {
                get
                {
                    return 1;
                }
            }


            public override void BeginPrint(PrintEventArgs e, cUI vUI)
            {
                mPrintCrossField.BeginPrint(e, mPrintCrossOpt);
            }

            public override void QueryPageSettings(QueryPageSettingsEventArgs e, cUI vUI)
            {
                mPrintCrossField.QueryPageSettings(e, mPrintCrossOpt);
            }

            public override void PrintPage(cSession vSession, PrintPageEventArgs e, int viPage, bool vbShowFront)
            {
                mPrintCrossField.PrintPage(vSession, e, mPrintCrossOpt, meTrainType, mVF, mCrossField, mCrossAbfs, mAbfs, true, null);
            }

            public override void EndPrint(PrintEventArgs e, cUI vUI)
            {
                mPrintCrossField.EndPrint(e, mPrintCrossOpt);
            }

        }
        #endregion


        #region "  class cShowArgsPrintCrossQuestions  "

        /// <summary>
        /// Clue-list preview for a crossword, with its own printer object and zoom setting.
        /// </summary>
        public class cShowArgsPrintCrossQuestions : cShowArgsPrintCross
        {


            private cPrintCrossQuestions mPrintCrossQuestions;


            internal cShowArgsPrintCrossQuestions(Vok.Core.VF.cAct vAct, cPrintCrossOpt vPrintCrossOpt, cUnitCross vUnitCross) : base(vAct, vPrintCrossOpt, vUnitCross)
            {

                mPrintCrossQuestions = new cPrintCrossQuestions();

            }


            public override string DocumentName(cUI vUI)
            {
                return cPrintCrossQuestions.DocumentName(mAct, meTrainType, mCrossAbfs, mAbfs, vUI);
            }


            public override short DefaultZoom
            {
                get
                {
                    return mOpt.mhZoomCrossQuestions;
                }
                set
                {
                    mOpt.mhZoomCrossQuestions = value;
                }
            }


            public override int PageMaximum
            {
                get
                {
                    return 1;
                }
            }


            /// <summary>
            /// Passes uCrossword.MakeHalf to the printer as a delegate, along with the session and
            /// VF.
            /// </summary>
            public override void Initialize(cSession vSession)
            {
                mPrintCrossQuestions.Initialize(vSession, mVF, new cPrintCrossQuestions.MakeHalf(uCrossword.MakeHalf));
            }

            public override void BeginPrint(PrintEventArgs e, cUI vUI)
            {
                // Unlike the grid variant, BeginPrint here also receives the training type, grid,
                // both data sets and the UI.
                mPrintCrossQuestions.BeginPrint(e, mPrintCrossOpt, meTrainType, mCrossField, mCrossAbfs, mAbfs, vUI);
            }

            public override void QueryPageSettings(QueryPageSettingsEventArgs e, cUI vUI)
            {
                mPrintCrossQuestions.QueryPageSettings(e, mPrintCrossOpt);
            }

            public override void PrintPage(cSession vSession, PrintPageEventArgs e, int viPage, bool vbShowFront)
            {
                mPrintCrossQuestions.PrintPage(vSession, e, mPrintCrossOpt, meTrainType, mVF, mCrossField, mCrossAbfs, mAbfs, true, null, null);
            }

            public override void EndPrint(PrintEventArgs e, cUI vUI)
            {
                mPrintCrossQuestions.EndPrint(e, mPrintCrossOpt, vUI);
            }

            public override void Dispose()
            {
                mPrintCrossQuestions.Dispose();
            }

        }
        #endregion


        #region "  class cShowArgsPrintDoc  "

        /// <summary>
        /// Document preview that uses the cPrintDoc passed in rather than creating one. The
        /// printer's page start is reset at construction, so the preview begins from its first
        /// page.
        /// </summary>
        public class cShowArgsPrintDoc : cShowArgs
        {


            private uPrintDoc.nType meType;
            private cPrintDoc mPrintDoc;


            internal cShowArgsPrintDoc(Vok.Core.VF.cAct vAct, cSelection vSelection, uPrintDoc.nType veTask, cPrintDoc vPrintDoc) : base(vAct, vSelection)
            {

                meType = veTask;
                mPrintDoc = vPrintDoc;

                mPrintDoc.ResetPageStart();

            }


            public override string DocumentName(cUI vUI)
            {
                return cPrintDoc.DocumentName(mAct, mSelection, vUI);
            }


            /// <summary>
            /// Falls back to 100 when the stored zoom is zero or negative: a stored 0 gives 100, a
            /// stored 150 gives 150.
            /// </summary>
            public override short DefaultZoom
            {
                get
                {
                    if (mOpt.mhZoomDocResults > 0)
                    {
                        return mOpt.mhZoomDocResults;
                    }
                    return 100;
                }
                set
                {
                    mOpt.mhZoomDocResults = value;
                }
            }


            /// <summary>
            /// The number of pages is only known once printing has run.
            /// </summary>
            public override bool IsPageCountCalculatedDuringPrint
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Reports no limit (-1) until the printer has counted at least one page, then its
            /// total.
            /// </summary>
            public override int PageMaximum
            {
                get
                {
                    if (mPrintDoc.PageCountTotal <= 0)
                    {
                        return -1;
                    }
                    return mPrintDoc.PageCountTotal;
                }
            }


            public override void BeginPrint(PrintEventArgs e, cUI vUI)
            {
                mPrintDoc.BeginPrint(e);
            }

            public override void QueryPageSettings(QueryPageSettingsEventArgs e, cUI vUI)
            {
                mPrintDoc.QueryPageSettings(e);
            }

            public override void PrintPage(cSession vSession, PrintPageEventArgs e, int viPage, bool vbShowFront)
            {
                // Prints in preview mode with the session's colours and UI.
                mPrintDoc.PrintPage(e, viPage, cPrintDoc.nTask.Preview, vSession.mColors, vSession.mUI, null, null, null, null, null);
            }

            public override void EndPrint(PrintEventArgs e, cUI vUI)
            {
                mPrintDoc.EndPrint(e);
            }

        }
        #endregion


        #region "  class cShowArgsPrintList  "

        /// <summary>
        /// List preview that uses the given cPrintList. It resets the printer's first entry of page
        /// so numbering starts from the first page, and it keeps page and zoom in slot 1 of the
        /// option arrays.
        /// </summary>
        public class cShowArgsPrintList : cShowArgs
        {

            private cPrintList mPrintList;
            private cPrintListOpt mPrintListOpt;

            internal cShowArgsPrintList(Vok.Core.VF.cAct vAct, cSelection vSelection, cPrintList vPrintList, cPrintListOpt vPrintListOpt) : base(vAct, vSelection)
            {

                mPrintList = vPrintList;
                mPrintListOpt = vPrintListOpt;

                mPrintList.ResetFirstEntryOfPage();

            }


            public override string DocumentName(cUI vUI)
            {
                return cPrintList.DocumentName(mAct, mSelection, vUI);
            }

            public override short DefaultPage
            {
                get
                {
                    return mOpt.mhPage[1];
                }
                set
                {
                    mOpt.mhPage[1] = value;
                }
            }

            public override short DefaultZoom
            {
                get
                {
                    return mOpt.mhZoom[1];
                }
                set
                {
                    mOpt.mhZoom[1] = value;
                }
            }


            public override bool IsPageCountCalculatedDuringPrint
            {
                get
                {
                    return true;
                }
            }

            public override int PageMaximum
            {
                get
                {
                    if (mPrintList.PageCountTotal <= 0)
                    {
                        return -1;
                    }
                    return mPrintList.PageCountTotal;
                }
            }


            public override void BeginPrint(PrintEventArgs e, cUI vUI)
            {
                mPrintList.BeginPrint(e, mPrintListOpt);
            }


            public override void QueryPageSettings(QueryPageSettingsEventArgs e, cUI vUI)
            {
                mPrintList.QueryPageSettings(e, mPrintListOpt);
            }


            public override void PrintPage(cSession vSession, PrintPageEventArgs e, int viPage, bool vbShowFront)
            {

                // The printer takes the current indent as a boxed integer. A fresh one starting at
                // 0 is made for every page, and its value after the call is discarded.
                cBoxedInteger mibCurIndent_Dummy = new cBoxedInteger(0);
                mPrintList.PrintPage(vSession, e, mPrintListOpt, mVF, mSelection, viPage, cPrintList.nTask.Preview, mibCurIndent_Dummy, null, null, null, null);

            }


            public override void EndPrint(PrintEventArgs e, cUI vUI)
            {
                mPrintList.EndPrint(e, mPrintListOpt);
            }

        }
        #endregion


        #region "  class cShowArgsAudioList  "

        /// <summary>
        /// Audio-list preview; base(null, null) means no act, selection or VF and preview options
        /// from fresh preferences.
        /// </summary>
        public class cShowArgsAudioList : cShowArgs
        {

            private cPrintAudioList mPrintAudioList;
            private cPrintAudioListOpt mPrintAudioListOpt;

            internal cShowArgsAudioList(cPrintAudioListOpt vPrintAudioListOpt) : base(null, null) // ... no V+ user options used in this case
            {

                mPrintAudioListOpt = vPrintAudioListOpt;
                mPrintAudioList = new cPrintAudioList();

            }


            public override string DocumentName(cUI vUI)
            {
                return cPrintAudioList.DocumentName(mPrintAudioListOpt);
            }


            public override int PageMaximum
            {
                get
                {
                    return 1;
                }
            }


            public override void BeginPrint(PrintEventArgs e, cUI vUI)
            {
                mPrintAudioList.BeginPrint(e, mPrintAudioListOpt);
            }


            public override void QueryPageSettings(QueryPageSettingsEventArgs e, cUI vUI)
            {
                mPrintAudioList.QueryPageSettings(e, mPrintAudioListOpt, vUI);
            }


            public override void PrintPage(cSession vSession, PrintPageEventArgs e, int viPage, bool vbShowFront)
            {
                // Passes true and no progress object, where the real print path in uAudioPrint
                // passes false and a progress UI.
                mPrintAudioList.PrintPage(e, mPrintAudioListOpt, vSession.mPrinter, true, null, vSession.mUI);
            }


            public override void EndPrint(PrintEventArgs e, cUI vUI)
            {
                mPrintAudioList.EndPrint(e, mPrintAudioListOpt);
            }

        }
        #endregion

    }

    #endregion


    #region "  class uPrintCard  "

    /// <summary>
    /// Controller for printing vocabulary cards. PrepareShow stores the act and its VF, which the
    /// header and preview helpers use. EndShow clears only the show arguments, so act and VF stay
    /// set. The header settings live for the whole lifetime of this object.
    /// </summary>
    public class uPrintCard : IuExport
    {


        private cSession mSession; // ... set in constructor
        private cUI mUI; // ... set in constructor

        private cShowArgs mShowArgs; // ... set in PrepareShow
        private Vok.Core.VF.cAct mAct; // ... set in PrepareShow
        private Vok.Core.VF.cVF mVF; // ... set in PrepareShow

        private cPrintCardHeaders mHeaders = new cPrintCardHeaders();


        public uPrintCard(cSession vSession)
        {

            this.mSession = vSession;
            this.mUI = mSession.mUI;

        }


        /// <summary>
        /// Resets the first two simple-output option sets to preferences, so vOpt.mOutSimple needs
        /// at least two entries.
        /// </summary>
        public void New2(cPrintCardOpt vOpt)
        {

            vOpt.mOutSimple[0].SetPrefs();
            vOpt.mOutSimple[1].SetPrefs();

        }


        /// <summary>
        /// vArgs.Act must not be null, because its VF is read at once.
        /// </summary>
        public void PrepareShow(cShowArgs vArgs)
        {

            mShowArgs = vArgs;
            mAct = vArgs.Act;
            mVF = vArgs.Act.mVF;

        }


        /// <summary>
        /// After this, LoadStandardOrSetPrefs no longer finds a file list and always falls back to
        /// preferences.
        /// </summary>
        public void EndShow()
        {
            mShowArgs = null;
        }




        #region "  class cShowArgs  "

        public class cShowArgs : cShowArgsExport
        {
            internal cShowArgs(Vok.Core.VF.cAct vAct, cFileList vFileList) : base(vAct, vFileList)
            {
            }
        }
        #endregion



        #region "  Properties  "

        public cPrintCardHeaders Headers { get { return mHeaders; } }

        public Vok.Core.VF.cVF VF { get { return mVF; } }

        #endregion



        #region "  setup  "

        /// <summary>
        /// The session's notify flag makes loading a one-shot. It is cleared before loading, so a
        /// later call does nothing until something sets the flag again.
        /// </summary>
        public void InitOptions(cPrintCardOpt vOpt)
        {

            if (mSession.mNotify.PrintCard_mbLoadStandard)
            {

                mSession.mNotify.PrintCard_mbLoadStandard = false; // ... only in instance creation
                LoadStandardOrSetPrefs(vOpt);

            }

        }


        /// <summary>
        /// A return of 0 from LoadStandard counts as success and keeps the loaded values. Any other
        /// result, or missing show arguments or file list, falls back to preferences.
        /// </summary>
        public void LoadStandardOrSetPrefs(cPrintCardOpt vOpt)
        {

            if (mShowArgs != null && mShowArgs.mFileList != null && mShowArgs.mFileList.LoadStandard() == 0)
            {
                return;
            }

            // ... no defaults avaliable OR loading standard file was cancelled:
            vOpt.SetPrefs();

        }


        /// <summary>
        /// Empty: options are not written back to preferences here.
        /// </summary>
        public void StoreOptionsToPrefs(cPrintCardOpt vOpt)
        {
        }


        public uOutSimple.cShowArgs WOutSimpleShowArgs(cOutSimpleOpt vOutSimpleOpt)
        {
            // Tags the simple-output options as belonging to card printing.
            return new uOutSimple.cShowArgs(cOutSimpleOpt.nType.PrintCard, vOutSimpleOpt);
        }

        #endregion



        #region "  command handlers  "

        /// <summary>
        /// Resets to the standard settings only when the user picks Yes. The third button, Cancel,
        /// is the default, so pressing Enter leaves the settings unchanged.
        /// </summary>
        public void CmdStandard(cPrintCardOpt vOpt)
        {

            string vs = mUI.Res(2835, "Möchten Sie die Einstellungen zum Drucken von V+kärtchen auf Standardwerte zurücksetzen?") + "\r\n\r\n";

            if (gM.OS.MsgBox(vs, mUI.Res(2836, "Standardeinstellungen"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) != cOS.DialogResult.Yes)
            {
                return;
            }
            
            LoadStandardOrSetPrefs(vOpt);

        }


        public void PicPage_Paint(Graphics g, bool vbShowFront, int viClientWidht, int viClientHeight, cPrintCardOpt vOpt)
        {
            // Draws the page draft for the chosen side at the given client size, using the
            // session's colours.
            vOpt.PaintDraft(g, vbShowFront, viClientWidht, viClientHeight, mSession.mColors, true);
        }


        /// <summary>
        /// Reads one header from the shared header set by side and position. The VF stays null
        /// until PrepareShow has run.
        /// </summary>
        public uPrintCardHeader.cShowArgs WPrintCardHeaderShowArgs(cPrintCardHeader.nSide veSide, cPrintCardHeader.nPosition vePosition)
        {
            return new uPrintCardHeader.cShowArgs(mVF, mHeaders.Header(veSide, vePosition));
        }


        /// <summary>
        /// Seeds the font dialog with the front top-left header's font. Confirming applies the
        /// chosen font to every header; cancelling changes nothing.
        /// </summary>
        public void CmdHeaderFontCommon()
        {

            cOS.cFontDialogResult cfd = gM.OS.ShowFontDialog(mHeaders.Header(cPrintCardHeader.nSide.Front, cPrintCardHeader.nPosition.TopLeft).mfntFont, false);
            if (cfd.OK)
            {
                mHeaders.SetAllFonts(cfd.Font);
            }

        }


        public void CmdHeaderReset()
        {

            // Cancel is the default button; only Yes resets the header and footer settings.
            if (mUI.MsgBoxWithProgramTitle(mUI.Res(9582, "Sind Sie sicher, dass Sie die Einstellungen für die Kopf- und Fußzeile löschen möchten?"), cOS.MessageBoxButtons.YesNoCancel, cOS.MessageBoxDefaultButton.Button3) != cOS.DialogResult.Yes)
            {
                return;
            }

            mHeaders.SetPrefs();

        }

        #endregion



        #region "  aux  "

        /// <summary>
        /// Rounds up to whole pages and picks a singular or plural text. For example, 25 entries at
        /// 10 per page give 3 pages and the "~1 entries on ~2 pages" form. A count of 0 gives 0
        /// pages and lands in that same plural branch.
        /// </summary>
        public string CalcPagesText(cPrintCardOpt vOpt, int viSelectionCount)
        {

            int Pages = (int)Math.Ceiling((double)viSelectionCount / (double)(vOpt.VocsPerPage));

            if (viSelectionCount == 1)
            {

                if (Pages == 1)
                {
                    return mUI.Res(2845, "1 Eintrag auf 1 Seite");
                }
                else
                {
                    return gV.Tx(mUI.Res(2846, "1 Eintrag auf ~1 Seiten"), gV.CultStr(Pages, true));
                }

            }
            else
            {

                if (Pages == 1)
                {
                    return gV.Tx(mUI.Res(2847, "~1 Einträge auf 1 Seite"), gV.CultStr(viSelectionCount, true));
                }
                else
                {
                    return gV.Tx(mUI.Res(2848, "~1 Einträge auf ~2 Seiten"), gV.CultStr(viSelectionCount, true), gV.CultStr(Pages, true));
                }

            }

        }


        public string Title { get { return mUI.Res(7122, "V+kärtchen drucken"); } }

        #endregion



        #region "  subs & functions required to generate more complex wizard panel objects  "

        /// <summary>
        /// Both wizard helpers use the act stored by PrepareShow.
        /// </summary>
        public uPreview.cShowArgsPrintCard WPreviewShowArgs(cSelection vSelection, cPrintCardOpt vOpt)
        {
            return new uPreview.cShowArgsPrintCard(mAct, vSelection, vOpt);
        }

        public uPrintCardInfo.cShowArgs WPrintCardInfoShowArgs(cSelection vSelection, cPrintCardOpt vOpt)
        {
            return new uPrintCardInfo.cShowArgs(mAct, vSelection, vOpt);
        }

        #endregion

    }

    #endregion


    #region "  class uPrintCardHeader  "

    /// <summary>
    /// Holds the session and UI for editing one card header; the static helpers open the system
    /// font and colour dialogs.
    /// </summary>
    public class uPrintCardHeader
    {

        private cSession mSession; // ... set in constructor
        private cUI mUI; // ... set in constructor


        public uPrintCardHeader(cSession vSession)
        {

            this.mSession = vSession;
            this.mUI = mSession.mUI;

        }


        public void New2()
        {
        }

        public void PrepareShow(cShowArgs vArgs)
        {
        }


        #region "  utility subs & functions  "

        /// <summary>
        /// Returns the chosen font on OK; on cancel it returns the very object passed in, not a
        /// copy.
        /// </summary>
        public static Font ChangeFont(Font vfntOldFont)
        {

            cOS.cFontDialogResult cfd = gM.OS.ShowFontDialog(vfntOldFont, false);

            if (cfd.OK)
            {
                return cfd.Font;
            }
            else
            {
                return vfntOldFont;
            }

        }


        /// <summary>
        /// Returns the picked colour on OK and the passed colour otherwise.
        /// </summary>
        public static Color ChangeColor(Color voOldColor)
        {

            cOS.cColorDialogResult ccd = gM.OS.ShowColorDialog(voOldColor, true, false, false, false);

            if (ccd.OK)
            {
                return ccd.Color;
            }
            else
            {
                return voOldColor;
            }

        }

        #endregion



        #region "  class cShowArgs  "

        /// <summary>
        /// Hands the editor one VF and the header object to edit; both are set only by the
        /// constructor.
        /// </summary>
        public class cShowArgs
        {
            public Vok.Core.VF.cVF VF { get; private set; }
            public cPrintCardHeader Header { get; private set; }

            internal cShowArgs(Vok.Core.VF.cVF vVF, cPrintCardHeader vHeader)
            {

                this.VF = vVF;
                this.Header = vHeader;

            }

        }
        #endregion

    }

    #endregion

}
