/*
 * Exports a selection of vocabulary entries as text built from a content template. InitFinish
 * splits the template at bracketed field markers into prefix/field elements. For each selected
 * entry, StartEntry turns those elements into a styled string, and StartWrite sends each piece to
 * a plain-text buffer, a file writer or a pair of rich text boxes. The caller sets the public
 * option fields and mSelection, then calls the Init methods (InitVFAndStyles before InitFinish),
 * then SetDest, then Start. The two view processors in mVP, the element list, the running number
 * miNum and the length and stop fields are shared state reused across every entry.
 */
using System;
using System.Text;
using Vok.Core.Training;
using Vok.Core.User;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.VP;
using Vok.Core.VEntry.Sty;
using static Vok.Core.Export.Text.cTextExport;
using static Vok.Core.VP.cVP;
using Vok.Core.Export.Text;
using System.Drawing;
using Vok.Core.VEntry;
using System.Collections.Generic;

namespace Vok.Core.Export.Text
{

    /// <summary>
    /// Most configuration lives in public fields that the caller fills in; Dispose releases the
    /// view processors and the per-style fonts built here.
    /// </summary>
    public class cTextExport : Object
    {

        /// <summary>
        /// Factory for the rich text boxes; Start calls it twice, and only when the destination
        /// format is Rtf, so a plain-text export can be constructed without one.
        /// </summary>
        public delegate cRichTextBoxUI CreateRichTextBox();

        /// <summary>
        /// Opening and closing delimiters of a field marker in the content template; for example,
        /// "Word: [X]" yields the prefix "Word: " and the marker "X".
        /// </summary>
        internal const string msBRACK_1 = "[";
        private const string msBRACK_2 = "]";
        /// <summary>
        /// Style index given to the values of non-VEntry fields in StartEntry.
        /// </summary>
        private const int miSTY_IND_DEFAULT = 0;

        private cTextExport.CreateRichTextBox mdelCreateRichTextBox;
        /// <summary>
        /// Three slots with index 0 unused; slots 1 and 2 are created in the constructor and serve
        /// as the first and second column of a two-column sentence.
        /// </summary>
        Vok.Core.VP.cVP[] mVP = new cVP[3];
        internal cVF mVF;
        internal cSelection mSelection;
        public string msFirstText;
        public string msLastText;
        public int miNum;
        public nGapStyle meGapStyle;
        string msGapMark1;
        string msGapMark2;
        public bool mbShowMed;
        public nMedStyle meMedStyle;
        string msMedMark1;
        string msMedMark2;
        public bool mbGapLen; // TRUE: _ or . repeated n times for n characters in VEntry | FALSE: repeated n times for some default n
        public bool mbShowAdd;
        public bool mbShowAddRig;
        public bool mbShowAddWro;
        public bool mbShowAddInf;
        public bool mbShowAddPuz;
        string msAddMark1;
        string msAddMark2;
        /// <summary>
        /// Character cap that StartWrite and Start apply only when the destination is Preview.
        /// </summary>
        public int miMaxTextLen;
        public nEncoding meFileEncoding;
        /// <summary>
        /// Built by InitVFAndStyles, one entry per style index; StartWrite looks them up by the
        /// numeric value of each style character.
        /// </summary>
        internal Font[] mfntFontOfStyleIndex;
        internal Font mfntFontDefault;
        internal Color[] moColorOfStyleIndex;
        internal Color moDefault;

        /// <summary>
        /// Parsed template: each element is a literal prefix followed by an optional field; an
        /// element with a null field carries trailing text or the prefix before an unknown marker.
        /// </summary>
        List<cTextExportElem> mElems = new List<cTextExportElem>();
        /// <summary>
        /// '\0' means gap text is kept as is; '_' or '.' replaces it in StartVEntryPrePrinToText.
        /// </summary>
        char maGapStyle;
        /// <summary>
        /// Set by InitFinish so that StartEntry looks up training results and filter sorts only
        /// when the template contains a field that needs them.
        /// </summary>
        bool mbElemsUseTrainResults;
        bool mbElemsUseFilterSorts;
        nExportDest meDest;
        nDestFormat meDestFormat;
        string msDestPth;
        /// <summary>
        /// Running count of characters written, counted after any Preview truncation; it drives the
        /// Preview cutoff and is returned in the result.
        /// </summary>
        long mlResultLength;
        /// <summary>
        /// Set by StartWrite once the Preview cap is reached; the entry loop in Start stops on it.
        /// </summary>
        bool mbStopWriting;

        public cTextExport(CreateRichTextBox vdelCreateRichTextBox=null) : base()
        {
            mVP[1] = new cVP();
            mVP[2] = new cVP();
            mdelCreateRichTextBox = vdelCreateRichTextBox;
        }

        /// <summary>
        /// Loops only over slots 1 and 2 because slot 0 is never created; each per-style font is
        /// disposed and its slot cleared before the array is dropped.
        /// </summary>
        internal void Dispose()
        {
            for (int i = 1; i <= 2; i++)
            {
                if (mVP[i] != null)
                {
                    mVP[i].Dispose(true);
                }
            }
            mVF = null;
            if (mfntFontOfStyleIndex != null)
            {
                for (int i = 0; i < mfntFontOfStyleIndex.Length; i++)
                {
                    if (mfntFontOfStyleIndex[i] != null)
                    {
                        mfntFontOfStyleIndex[i].Dispose();
                        mfntFontOfStyleIndex[i] = null;
                    }
                }
                mfntFontOfStyleIndex = null;
            }
        }

        /// <summary>
        /// The begin and end marks are later handed to SetGapStyle in StartVEntryComposeFormat.
        /// </summary>
        public void InitGapMark(cTextFile.cMarkStyle vMarkStyleGap)
        {
            msGapMark1 = vMarkStyleGap.msMarkBegin;
            msGapMark2 = vMarkStyleGap.msMarkEnd;
        }

        /// <summary>
        /// These marks wrap the media lines that StartVEntryComposeFormat builds when mbShowMed is
        /// set.
        /// </summary>
        public void InitMedMark(cTextFile.cMarkStyle vMarkStyleMed)
        {
            msMedMark1 = vMarkStyleMed.msMarkBegin;
            msMedMark2 = vMarkStyleMed.msMarkEnd;
        }

        /// <summary>
        /// If either mark is null or empty, both are replaced, so additions then appear as "word
        /// (extra)".
        /// </summary>
        public void InitAddMark(cTextFile.cMarkStyle vMarkStyleAdd)
        {
            msAddMark1 = vMarkStyleAdd.msMarkBegin;
            msAddMark2 = vMarkStyleAdd.msMarkEnd;
            if (string.IsNullOrEmpty(msAddMark1) || string.IsNullOrEmpty(msAddMark2))
            {
                msAddMark1 = " (";
                msAddMark2 = ")";
            }
        }

        /// <summary>
        /// Builds one font and one color for each style index from 0 to miStyAdd1 - 1. Each style
        /// starts as Arial, at style 0's size, in black. Only the properties listed in veStyProps
        /// are then copied from the vocabulary file's style, so unlisted properties keep these
        /// defaults. With an empty veStyProps list, every style renders as black Arial at the
        /// default size.
        /// </summary>
        internal void InitVFAndStyles(cVF vVF, cTextFileStyProp.nType[] veStyProps)
        {
            mVF = vVF;

            cStys Stys = vVF.Stys;
            float fSizeDefault = Stys.mSty[0].mfSize;
            int iStyCount = Stys.miStyAdd1;
            mfntFontOfStyleIndex = new Font[iStyCount];
            moColorOfStyleIndex = new Color[iStyCount];

            for (int i = 0; i < iStyCount; i++)
            {
                cSty Sty = Stys.mSty[i];

                // The size computed by StyToFontSize is handed to CopyProperty, so a copied size
                // comes from this mapping rather than straight from the style record.
                float fSize = Stys.StyToFontSize(i, 0, false);

                // --- fill in defaults from Sty(0) and from preset font ---
                cSty StyDest = new cSty("Arial", fSizeDefault, Color.Black);
                // The default font is taken from the untouched Arial/black template before any
                // copying, so it never picks up style 0's copied properties.
                if (i == 0)
                {
                    mfntFontDefault = StyDest.ToFont(StyDest.mfSize);
                    moDefault = Color.Black;
                }
                // --- copy properties ---
                foreach (cTextFileStyProp.nType eProp in veStyProps)
                {
                    StyDest.CopyProperty(eProp, Sty, fSize);
                }
                // --- create font ---
                mfntFontOfStyleIndex[i] = StyDest.ToFont(StyDest.mfSize);
                moColorOfStyleIndex[i] = StyDest.moColor;
            }
        }

        /// <summary>
        /// Must run after InitVFAndStyles, because InitializeVP uses mVF. It fixes the gap
        /// character, then parses vsContText into mElems and records which lookups the fields will
        /// need.
        /// </summary>
        internal void InitFinish(cSession vSession, cTextFileFields vFields, string vsContText)
        {
            InitializeVP(vSession, mVF);

            // The Text style maps to '\0', which StartVEntryPrePrinToText reads as "keep the gap's
            // own text".
            switch (meGapStyle)
            {
                case nGapStyle.Text:
                    maGapStyle = '\0';
                    break;
                case nGapStyle.Underscore:
                    maGapStyle = '_';
                    break;
                case nGapStyle.Dots:
                    maGapStyle = '.';
                    break;
                default:
                    gM.UnexpectedCase("");
                    maGapStyle = '\0';
                    break;
            }

            // --- fill mElems ---
            mbElemsUseTrainResults = false;
            mbElemsUseFilterSorts = false;
            mElems.Clear();
            // Example "[A] = [B]\r\n": i=0 finds '[' at 0 and ']' at 2, giving ("", A); i=3 finds
            // '[' at 6 and ']' at 8, giving (" = ", B); i=9 finds no '[' and adds ("\r\n", null),
            // then returns. An empty template adds no elements. If the template ends right after a
            // ']', the loop ends without a trailing element.
            for (int i = 0; i < vsContText.Length;)
            {
                int iBracketIndex = vsContText.IndexOf(msBRACK_1, i, StringComparison.Ordinal);
                int iCloseBracketIndex = vsContText.IndexOf(msBRACK_2, iBracketIndex + msBRACK_1.Length, StringComparison.Ordinal);

                if (iBracketIndex < 0 || iCloseBracketIndex < 0)
                {
                    // --- No more field markers found ---
                    mElems.Add(new cTextExportElem(vsContText.Substring(i), null));
                    return;  // RETURN ---
                }

                int iFieldMarkerIndex = iBracketIndex + msBRACK_1.Length;
                int iFieldMarkerLen = iCloseBracketIndex - iFieldMarkerIndex;
                string sPrefix = vsContText.Substring(i, iBracketIndex - i);
                string sFieldMarker = vsContText.Substring(iFieldMarkerIndex, iFieldMarkerLen);

                // An unknown marker yields a null field; the element keeps only its prefix, so the
                // marker text itself does not appear in the output.
                cTextFileField IField = vFields.TField(sFieldMarker);

                mElems.Add(new cTextExportElem(sPrefix, IField));

                if (IField != null)
                {
                    // Only these result fields and UserBook need per-entry lookups; other field
                    // types leave both flags unchanged.
                    switch (IField.FieldType)
                    {
                        case gM.nFT.ResultsValue:
                        case gM.nFT.ResultsLastLearned:
                        case gM.nFT.ResultsFirstLearned:
                        case gM.nFT.ResultsAge:
                        case gM.nFT.ResultsUnits:
                            mbElemsUseTrainResults = true;
                            break;
                        case gM.nFT.UserBook:
                            mbElemsUseFilterSorts = true;
                            break;
                    }
                }

                // Scanning resumes just past the closing bracket, so the marker text is never
                // reread as prefix.
                i = iCloseBracketIndex + msBRACK_2.Length;
            }
        }

        /// <summary>
        /// Prepares both view-processor slots with the same session and vocabulary file, so either
        /// can compose any field.
        /// </summary>
        void InitializeVP(cSession vSession, cVF vVF)
        {
            for (int viIVPIndex = 1; viIVPIndex <= 2; viIVPIndex++)
            {
                mVP[viIVPIndex].Initialize(vSession, vVF, null, gM.mSpellWrong, cPicStyle.nType.Unknown);
            }
        }

        internal void SetDest(nExportDest veDest, nDestFormat veDestFormat, string vsDestPth)
        {
            meDest = veDest;
            meDestFormat = veDestFormat;
            msDestPth = vsDestPth;
        }

        /// <summary>
        /// Runs the whole export: status caption, output sinks, first text, one block per selected
        /// entry, last text, then the result. Start returns a cTextExportResult with the selection
        /// count and written length, or null if any exception occurred after the error report.
        /// </summary>
        internal cTextExportResult Start(cUser vUser, cVocIDItems<cFilterSort> vFilterSorts, cUI vUI, cBackgroundWorkerStatusUI vStatus = null)
        {
            cPlainTextWriter swrTS = null;
            try
            {
                if (vStatus != null)
                {
                    switch (meDest)
                    {
                        case nExportDest.Preview:
                            vStatus.CurTask = vUI.Res(3467, "V+einträge ins Vorschaufenster schreiben:");
                            break;
                        case nExportDest.Clipboard:
                            vStatus.CurTask = vUI.Res(8313, "V+einträge in die Zwischenablage schreiben:");
                            break;
                        case nExportDest.RetVal:
                            vStatus.CurTask = vUI.Res(9387, "V+einträge exportieren:");
                            break;
                        case nExportDest.File:
                            vStatus.CurTask = vUI.Res(3466, "V+einträge in die Textdatei schreiben:");
                            break;
                        default:
                            gM.UnexpectedCase("");
                            break;
                    }
                }

                // tmINow is taken once, so every ResultsAge value in this export is measured
                // against the same moment.
                DateTime dtLastStatusUpdate = DateTime.Now;
                int iStarted = 0;
                DateTime tmINow = DateTime.Now;

                mbStopWriting = false;
                mlResultLength = 0;
                cRichTextBoxUI rtfTemp = null;
                cRichTextBoxUI rtfResult = null;
                // RTF output uses two boxes: rtfTemp formats one piece at a time, and rtfResult
                // accumulates the pieces.
                if (meDestFormat == nDestFormat.Rtf)
                {
                    rtfTemp = mdelCreateRichTextBox();
                    rtfResult = mdelCreateRichTextBox();
                }

                // Non-file plain text is collected in stsbTextCache; file plain text goes straight
                // to swrTS; RTF uses neither and is saved from rtfResult at the end.
                cStyStringBuilder stsbTextCache = null;
                switch (meDest)
                {
                    case nExportDest.Preview:
                    case nExportDest.Clipboard:
                    case nExportDest.RetVal:
                        if (meDestFormat == nDestFormat.PlainText)
                        {
                            stsbTextCache = new cStyStringBuilder();
                        }
                        break;
                    case nExportDest.File:
                        if (meDestFormat == nDestFormat.PlainText)
                        {
                            Encoding enc = Encoding.UTF8;
                            // Maps the export's encoding option to a .NET Encoding; any unlisted
                            // value falls back to UTF-8.
                            switch (meFileEncoding)
                            {
                                case nEncoding.ANSI:
                                    enc = Encoding.Default;
                                    break;
                                case nEncoding.Unicode:
                                    enc = Encoding.Unicode;
                                    break;
                                case nEncoding.UnicodeBigEndian:
                                    enc = Encoding.BigEndianUnicode;
                                    break;
                                case nEncoding.UTF8:
                                    enc = Encoding.UTF8;
                                    break;
                                default:
                                    enc = Encoding.UTF8;
                                    break;
                            }
                            swrTS = gM.Data.CreatePlainTextWriter(msDestPth, enc, false);
                        }
                        break;
                    default:
                        gM.UnexpectedCase("");
                        break;
                }

                // The first text is written before any entry, with {NUM} set to the starting value
                // of miNum.
                cStyString stsText = StartInsertNum(msFirstText, miNum);
                StartWrite(stsText, stsbTextCache, swrTS, rtfTemp, rtfResult);

                // Selection items whose ID has no vocabulary entry write nothing and leave miNum
                // unchanged, but they still count toward progress.
                foreach (cSelection.cItem Item in mSelection.mItems)
                {
                    int iVocID = Item.miVocID;
                    cVoc IVoc = mVF.VocOfID(iVocID);
                    if (IVoc != null)
                    {
                        stsText = StartEntry(IVoc, iVocID, tmINow, vUser, vFilterSorts, vUI);
                        StartWrite(stsText, stsbTextCache, swrTS, rtfTemp, rtfResult);
                        // Incremented after each written entry. With miNum=1 and three entries,
                        // the ExportNum fields show 1, 2 and 3, and {NUM} in the last text becomes
                        // 4.
                        miNum++;
                        if (mbStopWriting)
                        {
                            break;
                        }
                    }
                    iStarted++;

                    // Progress and screen refresh are throttled to about once every 40 ms.
                    // Progress_1 is the fraction of items started; for example, 50 of 200 gives
                    // 0.25.
                    if ((DateTime.Now.Subtract(dtLastStatusUpdate).TotalSeconds > 40.0 / 1000))
                    {
                        if ((vStatus != null))
                        {
                            vStatus.Progress_1 = (double)iStarted / (double)mSelection.Count;
                        }
                        gM.OS.DoEvents(cOS.nDoEventsReason.RefreshScreen);
                        dtLastStatusUpdate = DateTime.Now;
                    }
                }

                // Once a Preview has reached its cap, "..." is written through StartWrite in place
                // of the last text.
                if (meDest == nExportDest.Preview && mlResultLength >= miMaxTextLen)
                {
                    stsText = new cStyString("...", 0);
                    StartWrite(stsText, stsbTextCache, swrTS, rtfTemp, rtfResult);
                }
                else
                {
                    stsText = StartInsertNum(msLastText, miNum);
                    StartWrite(stsText, stsbTextCache, swrTS, rtfTemp, rtfResult);
                }

                // The file destinations return an empty string, because their output is on disk.
                string RetVal = "";
                switch (meDest)
                {
                    case nExportDest.Preview:
                    case nExportDest.Clipboard:
                    case nExportDest.RetVal:
                        if (meDestFormat == nDestFormat.PlainText)
                        {
                            RetVal = stsbTextCache.Text;
                        }
                        else
                        {
                            RetVal = rtfResult.Rtf;
                        }
                        break;
                    case nExportDest.File:
                        // RTF is saved from the result box in one step, while plain text only
                        // needs its writer closed, since it was written piece by piece.
                        if (meDestFormat == nDestFormat.Rtf)
                        {
                            rtfResult.SaveFile(msDestPth);
                        }
                        else
                            cData.SecureClose(swrTS);
                        RetVal = "";
                        break;
                    default:
                        gM.UnexpectedCase("");
                        break;
                }
                // The temporary boxes are released on the success path before the result is built.
                if (rtfTemp != null) { rtfTemp.Dispose(); rtfTemp = null; }
                if (rtfResult != null) { rtfResult.Dispose(); rtfResult = null; }

                return new cTextExportResult(mSelection.Count, meDest, vUI, msDestPth, mlResultLength, RetVal);
            }
            catch (Exception ex)
            {
                // Only the plain-text file case holds an open writer, so only that writer is
                // closed before the error is reported.
                if (meDest == nExportDest.File && meDestFormat == nDestFormat.PlainText)
                {
                    cData.SecureClose(swrTS);
                }
                gM.ErrorMsg(gM.nErrorLevel.High, ex, msDestPth);
                return null;
            }
        }

        /// <summary>
        /// Replaces every "{NUM}" in vsText with the number and gives the whole string style 0.
        /// </summary>
        static cStyString StartInsertNum(string vsText, int viINum)
        {
            return new cStyString(gV.SReplace(vsText, "{NUM}", gV.CultStr(viINum)), 0);
        }

        /// <summary>
        /// Carries a VEntry's text plus whether the following element has already been written, so
        /// StartEntry must skip it.
        /// </summary>
        class cStartVEntryResult
        {
            internal cStyString mStyString;
            internal bool mbSkipNextElem;

            internal cStartVEntryResult(cStyString vStyString, bool vbSkipNextElem)
            {
                mStyString = vStyString;
                mbSkipNextElem = vbSkipNextElem;
            }
        }

        /// <summary>
        /// Output collector that holds runs of reverse-style pieces apart. AppendRev buffers them
        /// in mssbRev. The next normal append, or reading Result, hands the whole run to AppendRev
        /// of the main builder as one block, because the run's full length is known only after it
        /// ends.
        /// </summary>
        class cRetVals
        {
            cStyStringBuilder mssbRetVal = new cStyStringBuilder();
            cStyStringBuilder mssbRev = new cStyStringBuilder();

            internal void AppendText(string vsText, int viSty)
            {
                FlushRev();
                mssbRetVal.AppendText(vsText, viSty);
            }

            internal void Append(cStyString vStyString)
            {
                FlushRev();
                mssbRetVal.Append(vStyString);
            }

            internal void AppendRev(cStyString vStyString)
            {
                // --- we dont know the reverse text's full length so we collect it first ---
                mssbRev.Append(vStyString);
            }

            void FlushRev()
            {
                if (mssbRev.Length > 0)
                {
                    mssbRetVal.AppendRev(mssbRev);
                    // A fresh buffer is started for the next reverse run.
                    mssbRev = new cStyStringBuilder();
                }
            }

            internal cStyString Result
            {
                get
                {
                    FlushRev();
                    return new cStyString(mssbRetVal);
                }
            }
        }

        /// <summary>
        /// Style char used for separators and prefixes; StartWrite gives it the default font and
        /// color instead of indexing the style arrays.
        /// </summary>
        static int miSTY_IND_SEP = cStyString.maSTY_NO_TEXT;

        /// <summary>
        /// Writes one styled piece to the active sink; empty pieces are ignored. For Preview, a
        /// piece is cut so the total stops at miMaxTextLen, and mbStopWriting is set. For example,
        /// with a cap of 100, 95 characters written and a 10-character piece, 5 characters are
        /// kept. Reaching exactly 100 also sets the flag, because the check is &gt;=.
        /// </summary>
        void StartWrite(cStyString vstsText, cStyStringBuilder vssbTextCache, cPlainTextWriter vSwrTS, cRichTextBoxUI vrtfTemp, cRichTextBoxUI vrtfResult)
        {
            if (vstsText.Length == 0)
            {
                return;
            }

            if (meDest == nExportDest.Preview) {
                if (meDestFormat == nDestFormat.PlainText && vssbTextCache.Length + vstsText.Length >= miMaxTextLen)
                {
                    vstsText = vstsText.SubString(0, Math.Max(miMaxTextLen - vssbTextCache.Length, 0));
                    mbStopWriting = true;
                }
                else if (meDestFormat == nDestFormat.Rtf && vrtfResult.TextLength + vstsText.Length >= miMaxTextLen)
                {
                    vstsText = vstsText.SubString(0, Math.Max(miMaxTextLen - vrtfResult.TextLength, 0));
                    mbStopWriting = true;
                }
            }

            mlResultLength += vstsText.Length;
            if (meDestFormat == nDestFormat.PlainText)
            {
                if (meDest == nExportDest.File)
                {
                    vSwrTS.WritePlain(vstsText.Text);
                }
                else
                {
                    vssbTextCache.Append(vstsText);
                }
            }
            else
            {
                // CRLF is reduced to LF before the text is put into the box, so character
                // positions in the box line up with positions in the style string.
                vstsText.Replace("\r\n", "\n", true);
                vrtfTemp.Clear();
                vrtfTemp.Text = vstsText.Text;

                string sSty = vstsText.Sty;
                // Walks the style string in runs of equal characters and applies one font and
                // color per run. For example, a style string "aab" gives the selections (0,2) and
                // (2,1).
                for (int i = 0; i < sSty.Length;)
                {
                    char cSty = sSty[i];
                    int iSty = cSty;
                    int iEnd = i;
                    do
                    {
                        iEnd++;
                    }
                    while (!(iEnd >= sSty.Length || sSty[iEnd] != cSty));

                    vrtfTemp.Select(i, iEnd - i);
                    Color colSel = default(Color);
                    if (cSty == cStyString.maSTY_NO_TEXT)
                    {
                        vrtfTemp.SelectionFont = mfntFontDefault;
                        colSel = moDefault;
                    }
                    else
                    {
                        vrtfTemp.SelectionFont = mfntFontOfStyleIndex[iSty];
                        colSel = moColorOfStyleIndex[iSty];
                    }
                    // Black is never set explicitly, so such runs keep the selection's existing
                    // color.
                    if (colSel != Color.Black)
                    {
                        vrtfTemp.SelectionColor = colSel;
                    }

                    i = iEnd;
                }

                // An empty result box first gets a "\n", so there is always a final character to
                // select; each new piece's RTF then replaces that final character.
                if (vrtfResult.TextLength == 0)
                {
                    vrtfResult.Text = "\n";
                }
                vrtfResult.Select(vrtfResult.TextLength - 1, 1);
                vrtfResult.SelectedRtf = vrtfTemp.Rtf;
            }
        }

        /// <summary>
        /// Renders one vocabulary entry by walking mElems in order. Null-field elements write only
        /// their prefix, VEntry fields go through StartVEntry, and every other field writes its
        /// prefix and then a value looked up from the entry, its training result or its filter
        /// sort.
        /// </summary>
        cStyString StartEntry(cVoc vVoc, int viIVocID, DateTime vtINow, cUser vUser, cVocIDItems<cFilterSort> vFilterSorts, cUI vUI)
        {
            cTrainResult TrainResult = null;
            cFilterSort FilterSort = null;

            // The lookups happen only when InitFinish saw a field that uses them; otherwise
            // TrainResult and FilterSort stay null.
            if (mbElemsUseTrainResults)
            {
                TrainResult = vUser.mTrainResults.ItemOfHashOrEmptyItem(vVoc.Hash);
            }
            if (mbElemsUseFilterSorts)
            {
                FilterSort = vFilterSorts.ItemOfVocID(vVoc.ID, false);
            }

            cStyStringBuilder Result = new cStyStringBuilder();
            for (int iI = 0; iI < mElems.Count; iI++)
            {
                cTextExportElem IElem = mElems[iI];
                cTextFileField IField = IElem.mField;

                if (IField == null)
                {
                    Result.AppendText(IElem.msPrefix, miSTY_IND_SEP);
                }
                else
                {
                    var RVal1 = default(string);
                    if (IField.IsVocEntry)
                    {
                        // The next element is passed along so StartVEntry can check whether it
                        // forms a two-column sentence with this one.
                        cTextExportElem IElemNext = null;
                        if (iI + 1 < mElems.Count)
                        {
                            IElemNext = mElems[iI + 1];
                        }


                        cStartVEntryResult VEntryResult = StartVEntry(vVoc, IElem, IElemNext, vUI);
                        Result.Append(VEntryResult.mStyString);
                        // --- skip next field if it was a VEntry (we have just shown it two-column) AND has a different language -> may happen eg for two-column sentences ---
                        if (VEntryResult.mbSkipNextElem)
                        {
                            // Together with the loop's own increment, this skips exactly one
                            // element; its prefix was already written by StartVEntry1And2.
                            iI++;
                        }
                    }
                    else
                    {
                        RVal1 = "";
                        switch (IField.FieldType)
                        {
                            case gM.nFT.VocID:
                                RVal1 = gV.CultStr(vVoc.ID);
                                break;
                            case gM.nFT.VocBaseSort:
                                RVal1 = gV.CultStr(vVoc.BaseSort1);
                                break;
                            case gM.nFT.VocCreated:
                                RVal1 = gV.CultStr(vVoc.mtCreated).Trim();
                                break;
                            case gM.nFT.VocChanged:
                                RVal1 = gV.CultStr(vVoc.mtChanged).Trim();
                                break;
                            case gM.nFT.CatRef:
                                RVal1 = vVoc.RefTextForDisplayEditAndExport(IField.CatTableName);
                                break;
                            case gM.nFT.CatName:
                                RVal1 = vVoc.CatItemNameList(IField.CatTableName);
                                break;
                            // Uses miNum before Start increments it, so it matches the {NUM}
                            // numbering of the first and last texts.
                            case gM.nFT.ExportNum:
                                RVal1 = gV.CultStr(miNum);
                                break;
                            case gM.nFT.ResultsValue:
                                RVal1 = TrainResult.ValueCaption;
                                break;
                            case gM.nFT.ResultsFirstLearned:
                                if (gV.Confirm(true))
                                {
                                    RVal1 = gV.CultStr(TrainResult.FirstLearned.Date).Trim();
                                }
                                else
                                {
                                    RVal1 = gV.CultStr(TrainResult.FirstLearned).Trim();
                                }
                                break;
                            case gM.nFT.ResultsLastLearned:
                                if (gV.Confirm(true))
                                {
                                    RVal1 = gV.CultStr(TrainResult.LastLearned.Date).Trim();
                                }
                                else
                                {
                                    RVal1 = gV.CultStr(TrainResult.LastLearned).Trim();
                                }
                                break;
                            case gM.nFT.ResultsAge:
                                // An entry whose LastLearned is not after gV.DtmMinValue shows
                                // "---" instead of an age.
                                if (TrainResult.LastLearned > gV.DtmMinValue)
                                {
                                    if (gV.Confirm(true))
                                    {
                                        double dblTmp = gV.DblOfDtm(vtINow.Date) - gV.DblOfDtm(TrainResult.LastLearned.Date);
                                        RVal1 = gV.CultStr(dblTmp);
                                    }
                                    else
                                    {
                                        RVal1 = gV.CultStr(gV.DblOfDtm(vtINow) - gV.DblOfDtm(TrainResult.LastLearned));
                                    }
                                }
                                else
                                {
                                    RVal1 = "---";
                                }
                                break;
                            case gM.nFT.ResultsUnits:
                                RVal1 = TrainResult.UnitCountCaption;
                                break;
                            case gM.nFT.UserBook:
                                // Entries with no filter sort for their ID show the default
                                // bookmark caption.
                                RVal1 = FilterSort == null ? cFilterSort.BookmarkDefaultCaption : FilterSort.BookmarkCaption;
                                break;
                            case gM.nFT.OLD_RefCont:
                            case gM.nFT.OLD_SelRef:
                            case gM.nFT.OLD_SelNum:
                            case gM.nFT.OLD_SelText:
                            case gM.nFT.OLD_SelAttr:
                                gM.UnexpectedCase("");
                                break;
                        }
                        // The prefix goes in the separator style and the value in style 0, so RTF
                        // output can format them differently.
                        Result.AppendText(IElem.msPrefix, miSTY_IND_SEP);
                        Result.AppendText(RVal1, miSTY_IND_DEFAULT);
                    }
                }
            }
            return new cStyString(Result);
        }

        /// <summary>
        /// Uses the two-column path only when this field and the next are both Phr2OrHigher VEntry
        /// fields with different languages; in every other case, only this field is written.
        /// </summary>
        cStartVEntryResult StartVEntry(cVoc vVoc, cTextExportElem vIElem, cTextExportElem vINextElem, cUI vUI)
        {
            cTextFileField IField = vIElem.mField;
            cTextFileField INextField = null;
            if (vINextElem != null)
            {
                INextField = vINextElem.mField;
            }

            bool bTwoColumnSentence = false;
            if (IField.meBlock == cTextFileField.nBlock.Phr2OrHigher && INextField != null && INextField.IsVocEntry && INextField.Lang != IField.Lang && INextField.meBlock == cTextFileField.nBlock.Phr2OrHigher)
            {
                bTwoColumnSentence = true;
            }

            if (bTwoColumnSentence)
            {
                return new cStartVEntryResult(StartVEntry1And2(vVoc, vIElem, vINextElem, vUI), true);
            }
            return new cStartVEntryResult(StartVEntry1(vVoc, vIElem, vUI), false);
        }

        /// <summary>
        /// Composes the field in slot 1 and walks its pieces mPrePrin[1..miNPrePrin], which are
        /// 1-based. A Phr2OrHigher field repeats its prefix before each new line of the entry. Any
        /// other field writes its prefix once at the start. If composition yields no pieces, only
        /// that leading prefix, or nothing, is returned.
        /// </summary>
        cStyString StartVEntry1(cVoc vVoc, cTextExportElem vIElem, cUI vUI)
        {
            cTextFileField IField1 = vIElem.mField;

            cVP VP1 = mVP[1];
            StartVEntryCompose(VP1, IField1, vVoc, vUI);
            cRetVals RetVal = new cRetVals();
            if (IField1.meBlock != cTextFileField.nBlock.Phr2OrHigher)
            {
                RetVal.AppendText(vIElem.msPrefix, miSTY_IND_SEP);
            }

            if (VP1.miNPrePrin == 0)
            {
                return RetVal.Result;
            }

            string sPrefix1 = "";
            int iSuggestedParPageRow = 0;
            if (IField1.meBlock == cTextFileField.nBlock.Phr2OrHigher)
            {
                sPrefix1 = vIElem.msPrefix;
                // Starts one below the first line's index, so the first piece always triggers the
                // prefix. For example, a first IndexInEntry of 2 starts the counter at 1; the
                // first piece gives 2 > 1, writes the prefix and moves the counter to 2.
                iSuggestedParPageRow = VP1.mPrePrin[1].mVLin.IndexInEntry - 1;
            }

            int iPrevCol = -1;
            // Starting from the first piece's paragraph means no paragraph separator comes before
            // the first piece.
            int iPrevPar = VP1.mPrePrin[1].mjPar;

            for (int iI = 1; iI <= VP1.miNPrePrin; iI++)
            {
                cPrePrin IPrePrin = VP1.mPrePrin[iI];

                if (IField1.meBlock == cTextFileField.nBlock.Phr2OrHigher && IPrePrin.mVLin.IndexInEntry > iSuggestedParPageRow)
                {
                    iSuggestedParPageRow = IPrePrin.mVLin.IndexInEntry;
                    RetVal.AppendText(sPrefix1, miSTY_IND_SEP);
                }

                int iPar = IPrePrin.mjPar;
                // One paragraph separator is written per paragraph step; going from paragraph 0 to
                // 2 writes two. The column is then reset to -1.
                if (iPar > iPrevPar)
                {
                    do
                    {
                        RetVal.AppendText(Vok.Core.VEntry.cVBits.msDISP_PAR, miSTY_IND_SEP);
                        iPrevPar++;
                    }
                    while (!(iPrevPar >= iPar));
                    iPrevPar = iPar;
                    iPrevCol = -1;
                }

                int iCol = IPrePrin.mjCol;
                // One " - " is written per column step. After a reset (-1), column 0 writes one;
                // moving from column 0 to column 2 writes two.
                if (iCol > iPrevCol)
                {
                    do
                    {
                        RetVal.AppendText(" - ", miSTY_IND_SEP);
                        iPrevCol++;
                    }
                    while (!(iPrevCol >= iCol));
                    iPrevCol = iCol;
                }

                // Reverse-style pieces are buffered by cRetVals, so a consecutive run is emitted
                // as one block.
                if (StartVEntryIsReverse(IPrePrin))
                {
                    RetVal.AppendRev(StartVEntryPrePrinToText(IPrePrin));
                }
                else
                {
                    RetVal.Append(StartVEntryPrePrinToText(IPrePrin));
                }
            }
            return RetVal.Result;
        }

        cStyString StartVEntry1And2(cVoc vVoc, cTextExportElem vIElem, cTextExportElem vINextElem, cUI vUI)
        {
            cTextExportElem[] Elems = new cTextExportElem[3];
            Elems[1] = vIElem;
            Elems[2] = vINextElem;
            cTextFileField[] Fields = new cTextFileField[3];
            string[] sPrefixes = null;
            int[] iRows = null;
            int[] iIdx = null;
            cRetVals RetVal = default(cRetVals);
            for (int iIndex = 1; iIndex <= 2; iIndex++)
            {
                Fields[iIndex] = Elems[iIndex].mField;
                StartVEntryCompose(mVP[iIndex], Fields[iIndex], vVoc, vUI);
            }

            if (mVP[1].miNPrePrin == 0 && mVP[2].miNPrePrin == 0)
            {
                return new cStyString();
            }

            sPrefixes = new string[3];
            iRows = new int[3];
            iIdx = new int[3];
            for (int iV = 1; iV <= 2; iV++)
            {
                sPrefixes[iV] = Elems[iV].msPrefix;
                // Each side's row counter starts one below its first line, so the first round's
                // increment lands on that first line.
                iRows[iV] = mVP[iV].mPrePrin[1].mVLin.IndexInEntry - 1;
                iIdx[iV] = 0;
            }

            RetVal = new cRetVals();
            // Interleaving continues until both sides have written all of their lines.
            while (iIdx[1] < mVP[1].miNPrePrin || iIdx[2] < mVP[2].miNPrePrin)
            {
                for (int iV = 1; iV <= 2; iV++)
                {
                    var VP = mVP[iV];
                    iRows[iV]++;
                    RetVal.AppendText(sPrefixes[iV], miSTY_IND_SEP);

                    while (iIdx[iV] < VP.miNPrePrin)
                    {
                        var PrePrin = VP.mPrePrin[iIdx[iV] + 1];
                        if (PrePrin.mVLin.IndexInEntry > iRows[iV])
                        {
                            break;
                        }
                        if (StartVEntryIsReverse(PrePrin))
                        {
                            RetVal.AppendRev(StartVEntryPrePrinToText(PrePrin));
                        }
                        else
                        {
                            RetVal.Append(StartVEntryPrePrinToText(PrePrin));
                        }
                        iIdx[iV]++;
                    }
                }
            }
            return RetVal.Result;
        }

        /// <summary>
        /// Replaces the slot's entry with one built from the vocabulary's text in the field's
        /// language, gives it fresh fill-ins, and composes it with the format for the field's
        /// block, so the slot's previous content is discarded.
        /// </summary>
        private void StartVEntryCompose(cVP vVP, cTextFileField vTField, cVoc vVoc, cUI vUI)
        {
            vVP.VEntry = new cVEntry(vTField.Lang, vVoc.VEntry(vTField.Lang), false, false, false, false, mVF, 3, false, "");
            vVP.CreateNewFillIns();
            cVPComposeFormat FormatToUse = StartVEntryComposeFormat(vTField.meBlock, vTField.Lang, vUI);
            vVP.Compose(gM.nCT.Irrelevant, FormatToUse, cVP.nGapWizard.DontUse, 0, gM.nAbfCont.Translation, false, vUI);
        }

        /// <summary>
        /// A None block returns a freshly constructed format with no addition, media or gap
        /// settings. The other blocks clear it and set the main line. The last two AddType
        /// arguments differ: 1..1000000 for Wrd, 1..1 for Phr1 and 2..1000000 for Phr2OrHigher.
        /// </summary>
        private cVPComposeFormat StartVEntryComposeFormat(cTextFileField.nBlock veBlock, int viILang, cUI vUI)
        {
            cVPComposeFormat Result = new cVPComposeFormat();
            if (veBlock == cTextFileField.nBlock.None)
            {
                return Result;
            }

            Result.Clear();

            Result.mLinMain.SetValues(false, "", "", "");
            switch (veBlock)
            {
                case cTextFileField.nBlock.Wrd: //single word
                    Result.mLinMain.AddType(false, false, true, "", true, "", true, "", 1, 1000000);
                    break;
                case cTextFileField.nBlock.Phr1:
                    Result.mLinMain.AddType(true, false, true, "", false, "", false, "", 1, 1);
                    break;
                case cTextFileField.nBlock.Phr2OrHigher:
                    Result.mLinMain.AddType(true, false, true, "", false, "", false, "", 2, 1000000);
                    break;
            }

            // Additions appear only when mbShowAdd is set and at least one kind is enabled. The
            // kinds are added in the order Rig, Wro, Inf, Puz, each with its own leading label,
            // and the word format is copied to phrases and gaps.
            if (mbShowAdd)
            {
                if (mbShowAddRig || mbShowAddWro || mbShowAddInf || mbShowAddPuz)
                {
                    Result.mLinAddOfWrd.SetValues(false, msAddMark1, "; ", msAddMark2);
                    if (mbShowAddRig)
                    {
                        Result.mLinAddOfWrd.AddType(gM.nAddType.Rig, false, true, "= ", true, "", true, "", 1, 1000000);
                    }

                    if (mbShowAddWro)
                    {
                        Result.mLinAddOfWrd.AddType(gM.nAddType.Wro, false, true, vUI.Res(3472, "nicht:") + " ", true, "", true, "", 1, 1000000);
                    }

                    if (mbShowAddInf)
                    {
                        Result.mLinAddOfWrd.AddType(gM.nAddType.Inf, false, true, "", true, "", true, "", 1, 1000000);
                    }

                    if (mbShowAddPuz)
                    {
                        Result.mLinAddOfWrd.AddType(gM.nAddType.Puz, false, true, "# ", true, "", true, "", 1, 1000000);
                    }

                    Result.mLinAddOfPhr.CopyFrom(Result.mLinAddOfWrd);
                    Result.mLinAddOfGap.CopyFrom(Result.mLinAddOfWrd);
                }
            }

            // Word and phrase media lines are built identically, with IPA wrapped in " [" and "]"
            // and the other media types separated by ", ".
            if (mbShowMed)
            {
                cVPComposeFormatLin LinMedOW = Result.mLinMediaOfWrd;
                LinMedOW.SetValues(false, " " + msMedMark1, "; ", msMedMark2);
                LinMedOW.AddType(gM.nMTView.PhoIpa, false, true, " [", "; ", "]", false, 1, 1000000);
                LinMedOW.AddType(gM.nMTView.PhoHapi, false, true, "", ", ", "", false, 1, 1000000);
                LinMedOW.AddType(gM.nMTView.Aud, false, true, "", ", ", "", false, 1, 1000000);
                LinMedOW.AddType(gM.nMTView.Pic, false, true, "", ", ", "", false, 1, 1000000);
                LinMedOW.AddType(gM.nMTView.Vid, false, true, "", ", ", "", false, 1, 1000000);
                LinMedOW.AddType(gM.nMTView.Txt, false, true, "", ", ", "", false, 1, 1000000);

                cVPComposeFormatLin LinMedOP = Result.mLinMediaOfPhr;
                LinMedOP.SetValues(false, " " + msMedMark1, "; ", msMedMark2);
                LinMedOP.AddType(gM.nMTView.PhoIpa, false, true, " [", "; ", "]", false, 1, 1000000);
                LinMedOP.AddType(gM.nMTView.PhoHapi, false, true, "", ", ", "", false, 1, 1000000);
                LinMedOP.AddType(gM.nMTView.Aud, false, true, "", ", ", "", false, 1, 1000000);
                LinMedOP.AddType(gM.nMTView.Pic, false, true, "", ", ", "", false, 1, 1000000);
                LinMedOP.AddType(gM.nMTView.Vid, false, true, "", ", ", "", false, 1, 1000000);
                LinMedOP.AddType(gM.nMTView.Txt, false, true, "", ", ", "", false, 1, 1000000);
            }
            // Media and gap styles are set for every non-None block; the gap marks come from
            // InitGapMark.
            Result.SetMedStyle(mbShowMed, true, meMedStyle, nIpaStyle.Text, true, nSortStyle.Delete, "");
            Result.SetGapStyle(true, true, nGapCont.Solution, cVP.nGapStyle.NoMark, msGapMark1, msGapMark2);
            return Result;
        }

        /// <summary>
        /// A piece counts as reverse only if its style index is valid and that style has mbReverse
        /// set.
        /// </summary>
        private bool StartVEntryIsReverse(cPrePrin vPrePrin)
        {
            return mVF.Stys.IsValidStyInd(vPrePrin.miISty) && mVF.Stys.mSty[vPrePrin.miISty].mbReverse;
        }

        /// <summary>
        /// Text gaps are replaced when a gap character is set. With '_', a gap "house" becomes
        /// "_____" when mbGapLen is true, or ten underscores otherwise. The piece keeps its style
        /// either way.
        /// </summary>
        private cStyString StartVEntryPrePrinToText(cPrePrin vPrePrin)
        {
            string sText = null;
            if (vPrePrin.meField == nField.Gap && vPrePrin.meCont == nCont.Text && maGapStyle != '\0')
            {
                if (mbGapLen)
                {
                    sText = new string(maGapStyle, vPrePrin.msText.Length);
                }
                else
                {
                    const int DEFAULT_GAP_LEN = 10;
                    sText = new string(maGapStyle, DEFAULT_GAP_LEN);
                }
            }
            else
            {
                sText = vPrePrin.msText;
            }
            return new cStyString(sText, vPrePrin.miISty);
        }

        internal enum nDestFormat
        {
            PlainText = 0,
            Rtf = 1,
        }

        public enum nEncoding
        {
            ANSI = 0,
            Unicode = 1,
            UnicodeBigEndian = 2,
            UTF8 = 3,
        }

        /// <summary>
        /// RetVal behaves like Preview and Clipboard in Start, returning the text, but has no
        /// length cap.
        /// </summary>
        public enum nExportDest
        {
            Preview = 0,
            Clipboard = 1,
            File = 2,
            RetVal = 3,
        }

        /// <summary>
        /// InitFinish maps these to '\0', '_' and '.' respectively.
        /// </summary>
        public enum nGapStyle
        {
            Text = 0,
            Underscore = 1,
            Dots = 2,
        }
    }

}
