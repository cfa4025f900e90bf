/*
 * Builds a window of dictionary rows around a current entry so the user can scroll through a
 * dictionary. cDictScrolls keeps a list of cDictScroll rows, sized by SetVisibleScrollLines.
 * Create fills that list from a remembered position: an index entry for VF/Xml, a file read
 * position for Sgml/Lfg, or a key for EDict. It fills the middle row and the rows below it going
 * forward, then the rows above it going backward. It then numbers homographs (rows with equal
 * keys) and builds each row's caption. cDictScrollsCreateArgs carries a start position into
 * Create, and cDictScrollStat_DEV collects timing lines for scroll tests.
 */
using System;
using System.Collections.Generic;

namespace Vok.Core.Dictionary
{
    /// <summary>
    /// Holds the scroll rows and the current position. Create reads that position as its default
    /// start and writes it again whenever non-empty args are passed, so it persists between calls.
    /// </summary>
    public class cDictScrolls
    {
        /// <summary>
        /// Size of each chunk read from an Sgml/Lfg file, and the step by which the backward read
        /// position moves, so the text buffer grows by up to one chunk per read.
        /// </summary>
        private const int miREAD_BIT_LENGTH = 128;

        /// <summary>
        /// Rows from top (index 0) to bottom; the current entry sits at MidLineIndex. In lemma-list
        /// mode on the Sgml/Lfg path the list can grow beyond miNScrollLines, because rows are
        /// appended on demand.
        /// </summary>
        internal List<cDictScroll> mDictScrolls = new List<cDictScroll>();
        /// <summary>
        /// Number of visible rows, set only by SetVisibleScrollLines; Create uses it as the end of
        /// the forward pass.
        /// </summary>
        private int miNScrollLines;
        /// <summary>
        /// One-based: the index reader turns it into the zero-based entry miCurIndexEntry - 1, so a
        /// value of 5 reads index entry 4.
        /// </summary>
        private int miCurIndexEntry; // Bei XML
        private long mlCurReadPos; // Bei Sgml, Lfg
        private long miCurReadLength; // Bei Sgml, Lfg
        private string msCurKey; // Bei EDict

        /// <summary>
        /// Disposes each row and then drops the list. Count, ToList, Create and
        /// SetVisibleScrollLines all dereference mDictScrolls, so the object cannot be used after
        /// this call.
        /// </summary>
        internal void Dispose()
        {
            for (int iLin = 0; iLin < mDictScrolls.Count; iLin++)
            {
                if (mDictScrolls[iLin] != null)
                {
                    mDictScrolls[iLin].Dispose();
                    mDictScrolls[iLin] = null;
                }
            }
            mDictScrolls = null;
        }

        /// <summary>
        /// Copies only the position fields, not the rows, so a later Create on this instance with
        /// empty args starts where vSource was.
        /// </summary>
        internal void CopyLastPos(cDictScrolls vSource)
        {
            miCurIndexEntry = vSource.miCurIndexEntry;
            mlCurReadPos = vSource.mlCurReadPos;
            miCurReadLength = vSource.miCurReadLength;
            msCurKey = vSource.msCurKey;
        }

        public int Count
        {
            get
            {
                return mDictScrolls.Count;
            }
        }

        /// <summary>
        /// Returns null rather than an empty array when there are no rows; otherwise a new array
        /// holding the same row objects.
        /// </summary>
        public cDictScroll[] ToList()
        {
            if (mDictScrolls.Count == 0)
                return null;
            else
                return mDictScrolls.ToArray();
        }

        /// <summary>
        /// Row index of the current entry. Create fills it first and returns it, and the forward
        /// and backward passes split at it.
        /// </summary>
        public int MidLineIndex
        {
            get
            {
                return gV.HalfFloor(miNScrollLines + 1) - 1;
            }
        }

        /// <summary>
        /// Returns the middle row index, or -1 when vDictResult is null, has no directory, or an
        /// exception escapes. vdelShowStatus_DEV and vUI must be non-null when vbCreateLemmaList is
        /// true, because the status delegate and ScrollThroughDoneStatus use them without a check.
        /// </summary>
        internal int Create(cDictResult vDictResult, cIndex vIndex, cDictScrollsCreateArgs vArgs, 
            int viVisibleScrollLines, bool vbCreateLemmaList = false, gM.ShowStatusSimple vdelShowStatus_DEV = null, cUI vUI = null)
        {
            var BoxedLemma = new cBoxedString();
            int iCurNo, iMidLin, iILin, iResult;

            try
            {
                // Args-Werte ggf. übernehmen (sie kommen aus Search-Results oder aus vorhandenen Scrolls):
                if (!vArgs.IsEmpty)
                {
                    // Replaces the remembered position only when the args carry one, so empty args
                    // keep the position from the previous Create or CopyLastPos.
                    miCurIndexEntry = vArgs.miIndexEntry;
                    mlCurReadPos = vArgs.mlReadPos;
                    miCurReadLength = vArgs.miIndexEntry;
                    msCurKey = vArgs.msKey;
                }

                // This exit comes after the args have been taken over, so the new position is kept
                // even though -1 is returned.
                if (vDictResult == null || string.IsNullOrEmpty(vDictResult.msDiry))
                    return -1;

                // Rows must exist before the passes index them; iCurNo marks how many rows get a
                // caption at the end.
                SetVisibleScrollLines(viVisibleScrollLines);
                iCurNo = miNScrollLines;
                iMidLin = MidLineIndex;
                iILin = 0;

                switch (vDictResult.meDataType)
                {
                    case cDicts.nDataType.VF:
                    case cDicts.nDataType.Xml:
                        {
                            cBinaryReader Brd_Index = null;
                            var IndexReader = new cIndexReader();
                            try
                            {
                                // Opened here and closed in the finally block, whether the passes
                                // succeed or throw.
                                Brd_Index = gM.Data.CreateBinaryReader(vDictResult.msIndexPth, cIndex.mencUTF8);
                                // The version info and then the header have to be read before
                                // vIndex can return entries from this reader.
                                Brd_Index.ReadVersionInfo(gM.nVersion.V6);
                                vIndex.LoadHeader(Brd_Index);

                                // Set one below the one-based current entry because each forward
                                // call increments first. For example, 5 becomes 4, is stepped to
                                // 5, and GetEntry reads entry 4, which is the current one.
                                IndexReader.miIIndexEntry = miCurIndexEntry - 1;
                                // Reset so that the duplicate check and the main-entry capture in
                                // CreateLstScrollFindEntryFromIndex start fresh for this call.
                                IndexReader.mLastEntry = null;
                                IndexReader.mMainEntry = null;

                                var res = true;
                                if (vbCreateLemmaList)
                                {
                                    // Lemmaliste in der Scrolls-Klasse aufbauen: Alle Items am Stück lesen (um die
                                    // folgenden Suchvorgänge zu beschleunigen) und vorhandene Elemente aus vorherigen
                                    // Blätter-Aktionen verwenden:
                                    iILin = 0;
                                    // Reads entries until the index runs out or returns an entry
                                    // with id 0.
                                    while (res)
                                    {
                                        CreateLemmaListShowStatus(iILin, BoxedLemma.msValue, vdelShowStatus_DEV);
                                        res = CreateLstScrollFindEntryFromIndex(
                                            vIndex, Brd_Index, vDictResult.mhVocLang, iILin, iMidLin, BoxedLemma, IndexReader);
                                        iILin++;
                                    }
                                    // Caption range covers the rows visited here instead of the
                                    // visible count.
                                    iCurNo = iILin;
                                }
                                else
                                {
                                    // Nur eine anzuzeigende Teilresultat auftupfen:
                                    for (iILin = iMidLin; iILin < iCurNo; iILin++)
                                    {
                                        // Each row is cleared before its read. Once a read fails,
                                        // res stays false and the remaining rows stay empty
                                        // instead of keeping stale data.
                                        mDictScrolls[iILin].Clear();
                                        if (res)
                                            res = CreateLstScrollFindEntryFromIndex(
                                                vIndex, Brd_Index, vDictResult.mhVocLang, iILin, iMidLin, BoxedLemma, IndexReader);
                                    }

                                    // Restarts at the current entry for the upward pass.
                                    // mLastEntry is seeded with the entry found first, in the
                                    // middle row, so the VF duplicate check compares against it;
                                    // res is reset because the forward pass may have ended early.
                                    IndexReader.miIIndexEntry = miCurIndexEntry;
                                    IndexReader.mLastEntry = IndexReader.mMainEntry;
                                    res = true;
                                    // Fills from the row just above the middle toward row 0. The
                                    // decrement inside the callee yields the entry before the
                                    // current one, e.g. current 5 gives index entry 3.
                                    for (iILin = iMidLin - 1; iILin >= 0; iILin--)
                                    {
                                        mDictScrolls[iILin].Clear();
                                        if (res)
                                            res = CreateLstScrollFindEntryFromIndex(
                                                vIndex, Brd_Index, vDictResult.mhVocLang, iILin, iMidLin, BoxedLemma, IndexReader);
                                    }
                                }

                                if (!vbCreateLemmaList)
                                {
                                    // Check for enter-App:
                                    int iFirstHomNum = 0;
                                    iILin = 0;
                                    // Keeps stepping back past row 0, up to 21 times, using
                                    // negative row numbers that only move the reader and are never
                                    // stored. It counts how many entries above row 0 share row 0's
                                    // key, so homograph numbers continue across the window's top
                                    // edge.
                                    while (res && iILin + 20 >= 0)
                                    {
                                        iILin--;
                                        res = CreateLstScrollFindEntryFromIndex(vIndex, Brd_Index, vDictResult.mhVocLang, iILin, iMidLin,
                                            BoxedLemma, IndexReader);
                                        if (string.IsNullOrEmpty(BoxedLemma.msValue) || BoxedLemma.msValue != mDictScrolls[0].msKEY)
                                            break;
                                        iFirstHomNum++;
                                    }

                                    CreateEnterHomNum(iFirstHomNum);
                                }
                            }
                            catch (Exception exc)
                            {
                                // The exception is passed to gM.ErrorMsgDev, and Create then goes
                                // on to set captions for whatever rows were filled.
                                gM.ErrorMsgDev(exc);
                            }
                            finally
                            {
                                cData.SecureClose(Brd_Index);
                            }
                        }
                        break;
                    case cDicts.nDataType.Sgml:
                    case cDicts.nDataType.Lfg:
                        {
                            // The lemma start tags are left open ("<lemma", "<FG") so tags with
                            // attributes still match; the callee finds the closing '>' separately.
                            string sTagEntry1 = "", sTagEntry2 = "", sTagLemma1 = "", sTagLemma2 = "";
                            switch (vDictResult.meDataType)
                            {
                                case cDicts.nDataType.Sgml:
                                    sTagEntry1 = "<entry>"; sTagEntry2 = "</entry>"; sTagLemma1 = "<lemma"; sTagLemma2 = "</lemma";
                                    break;
                                case cDicts.nDataType.Lfg:
                                    sTagEntry1 = "<DE "; sTagEntry2 = "</DE>"; sTagLemma1 = "<FG"; sTagLemma2 = "</FG";
                                    break;
                                default:
                                    gM.UnexpectedCase();
                                    break;
                            }
                            cChunkReader Crd_Dict = null;
                            var SgmlReader = new cSgmlReader();
                            try
                            {
                                // Opened here and closed in the finally block.
                                Crd_Dict = gM.Data.CreateChunkReader(gIO.PthCombine(vDictResult.msDiry, vDictResult.msFile));
                                // Sicherstellen, dass Dict.Crd und ReadBuf synchron sind:
                                Crd_Dict.BaseStreamPosition = mlCurReadPos;
                                // mlReadPos is where the next backward chunk ends, and
                                // mlReadBufPos is the file position of buffer character 0. Both
                                // start at the remembered position, with one chunk already read
                                // forward from it.
                                SgmlReader.mlReadPos = mlCurReadPos;
                                SgmlReader.msReadBuf = cDicts.ReadStringFromSgmlOrLfg(Crd_Dict, miREAD_BIT_LENGTH);
                                SgmlReader.mlReadBufPos = SgmlReader.mlReadPos;

                                var res = true;
                                if (vbCreateLemmaList)
                                {
                                    // Lemmaliste in der Scrolls-Klasse aufbauen: Alle Items am Stück lesen (um die
                                    // folgenden Suchvorgänge zu beschleunigen) und vorhandene Elemente aus vorherigen
                                    // Blätter-Aktionen verwenden:
                                    iILin = 0;
                                    while (res)
                                    {
                                        // Incremented before the call, so in this mode the first
                                        // row written is 1, and rows are appended as the index
                                        // reaches Count.
                                        iILin++;
                                        CreateLemmaListShowStatus(iILin, BoxedLemma.msValue, vdelShowStatus_DEV);
                                        res = CreateLstScrollFindEntryDict(vDictResult, Crd_Dict, SgmlReader, iILin, iMidLin, BoxedLemma, 
                                            sTagEntry1, sTagEntry2, sTagLemma1, sTagLemma2);
                                    }
                                    iCurNo = iILin;
                                }
                                else
                                {
                                    // Nur eine anzuzeigende Teilresultat auftupfen:
                                    for (iILin = iMidLin; iILin < iCurNo; iILin++)
                                    {
                                        // Cleared before reading, so rows after a failed read stay
                                        // empty.
                                        mDictScrolls[iILin].Clear();
                                        if (res)
                                        {
                                            res = CreateLstScrollFindEntryDict(vDictResult, Crd_Dict, SgmlReader, iILin, iMidLin, BoxedLemma, 
                                                sTagEntry1, sTagEntry2, sTagLemma1, sTagLemma2);
                                        }
                                    }

                                    // The forward buffer is dropped. With an empty buffer, the
                                    // first backward call finds no tag and reads the chunk that
                                    // ends at the remembered position, i.e. the text just before
                                    // the current entry.
                                    SgmlReader.msReadBuf = "";
                                    SgmlReader.mlReadPos = mlCurReadPos;
                                    res = true;
                                    // No homograph probe follows on this path, so these rows keep
                                    // miShowHomNum 0 and their captions carry no number.
                                    for (iILin = iMidLin - 1; iILin >= 0; iILin--)
                                    {
                                        mDictScrolls[iILin].Clear();
                                        if (res)
                                        {
                                            res = CreateLstScrollFindEntryDict(vDictResult, Crd_Dict, SgmlReader, iILin, iMidLin, BoxedLemma,
                                                sTagEntry1, sTagEntry2, sTagLemma1, sTagLemma2);
                                        }
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                gM.ErrorMsgDev(exc);
                            }
                            finally
                            {
                                cData.SecureClose(Crd_Dict);
                            }
                        }
                        break;
                    case cDicts.nDataType.EDict:
                        {
                            // FindEntry positions cEDicts on the remembered key, and the following
                            // GetEntry reads the entry there. Going by how the values are used,
                            // the lemma goes into BoxedLemma and the entry text is returned.
                            var EDict = cEDicts.EDict(vDictResult.DictFileWithoutSuffix);
                            var SearchResult = cEDicts.FindEntry(EDict, msCurKey, true);
                            mDictScrolls[iMidLin].Clear();
                            if (!SearchResult.HasResult)
                                gM.UnexpectedCase();
                            else
                            {
                                var sLem = cEDicts.GetEntry(BoxedLemma);
                                mDictScrolls[iMidLin].SetAllEDict(BoxedLemma.msValue, sLem);
                            }

                            // A failed lookup leaves the middle row cleared and makes both passes
                            // skip their reads.
                            bool res = SearchResult.HasResult;

                            if (vbCreateLemmaList)
                            {
                                // Lemmaliste in der Scrolls-Klasse aufbauen: Alle Items am Stück lesen (um die
                                // folgenden Suchvorgänge zu beschleunigen) und vorhandene Elemente aus vorherigen
                                // Blätter-Aktionen verwenden:
                                iILin = 0;
                                while (res)
                                {
                                    iILin++;
                                    CreateLemmaListShowStatus(iILin, BoxedLemma.msValue, vdelShowStatus_DEV);
                                    res = CreateLstScrollFindEntryEDict(EDict, vDictResult.mhVocLang, iILin, iMidLin, BoxedLemma);
                                }
                                iCurNo = iILin;
                            }
                            else
                            {
                                // Starts one below the middle because the middle row was already
                                // filled above, unlike the index and Sgml paths where the forward
                                // pass begins at the middle.
                                for (iILin = iMidLin + 1; iILin < iCurNo; iILin++)
                                {
                                    mDictScrolls[iILin].Clear();
                                    if (res)
                                        res = CreateLstScrollFindEntryEDict(EDict, vDictResult.mhVocLang, iILin, iMidLin, BoxedLemma);
                                }
                                // The lookup is repeated to put cEDicts back on the current key,
                                // since the forward pass moved it; the GetEntry result is only
                                // used to refresh BoxedLemma.
                                var EDictEvalFindResult = cEDicts.FindEntry(EDict, msCurKey, true);
                                if (!EDictEvalFindResult.HasResult)
                                    gM.UnexpectedCase();
                                else
                                    cEDicts.GetEntry(BoxedLemma);
                                res = EDictEvalFindResult.HasResult;
                                for (iILin = iMidLin - 1; iILin >= 0; iILin--)
                                {
                                    mDictScrolls[iILin].Clear();
                                    if (res)
                                        res = CreateLstScrollFindEntryEDict(EDict, vDictResult.mhVocLang, iILin, iMidLin, BoxedLemma);
                                }
                            }

                            if (!vbCreateLemmaList)
                            {
                                // Check for enter-App:
                                int iFirstHomNum = 0;
                                iILin = 0;
                                // The same homograph probe as in the index path, with the same
                                // limit of 21 steps, driven by negative rows that
                                // CreateLstScrollFindEntryEDict does not store.
                                while (res && iILin + 20 >= 0)
                                {
                                    iILin--;
                                    res = CreateLstScrollFindEntryEDict(EDict, vDictResult.mhVocLang, iILin, iMidLin, BoxedLemma);
                                    if (string.IsNullOrEmpty(BoxedLemma.msValue) || BoxedLemma.msValue != mDictScrolls[0].msKEY)
                                        break;
                                    iFirstHomNum++;
                                }

                                CreateEnterHomNum(iFirstHomNum);
                            }

                            // Called after all navigation on this EDict is finished.
                            cEDicts.ClearSearch();
                        }
                        break;
                    default:
                        gM.UnexpectedCase();
                        break;
                }

                // Rows up to iCurNo get a caption built from their key and homograph number; any
                // rows beyond it keep their data but show an empty caption.
                for (iILin = 0; iILin < mDictScrolls.Count; iILin++)
                {
                    cDictScroll Lst = mDictScrolls[iILin];
                    if (iILin < iCurNo)
                        Lst.CalcCaption(vDictResult.meDataType);
                    else
                        Lst.ClearCaption();
                }

                if (vbCreateLemmaList)
                    vdelShowStatus_DEV(ScrollThroughDoneStatus(vUI));

                // The middle index is returned even if a data-type branch caught an error
                // internally.
                iResult = iMidLin;
            }
            catch (Exception exc)
            {
                gM.ErrorMsgDev(exc);
                iResult = -1;
            }
            return iResult;
        }

        /// <summary>
        /// Takes resource 9648, with the German text as its default.
        /// </summary>
        internal static string ScrollThroughDoneStatus(cUI vUI)
        {
            return vUI.Res(9648, "&Blättern:");
        }

        /// <summary>
        /// With a positive total, the text includes a percentage computed as viILin / viNLin * 100;
        /// for example, 50 of 200 gives 25. Otherwise only the count and lemma are passed.
        /// </summary>
        internal static string ScrollThroughStatus(int viILin, string vsCurLemma, int viNLin)
        {
            if (viNLin > 0)
                return gV.Tx("~1 (~2%): ~3",
                    gV.CultStr(viILin), gV.CultStr((double)viILin / (double)viNLin * 100, 0), vsCurLemma);
            else
                return gV.Tx("~1: ~2",
                    gV.CultStr(viILin), vsCurLemma);
        }

        /// <summary>
        /// Reports on rows 0, 100, 200 and so on. It passes -1 as the total because the length of
        /// the full list is not known, which selects the form without a percentage.
        /// </summary>
        private void CreateLemmaListShowStatus(int viILin, string vsCurLemma, gM.ShowStatusSimple vdelShowStatus_DEV)
        {
            if (viILin % 100 == 0)
                vdelShowStatus_DEV(ScrollThroughStatus(viILin, vsCurLemma, -1));
        }

        /// <summary>
        /// Gives each visible row a homograph number. A row whose key equals the previous key gets
        /// the previous number plus one. A row whose key differs but matches the next row's key
        /// starts at 1, and every other row gets 0. When viFirstHomNum is positive, row 0 counts as
        /// continuing from the entries above the window. Example: 2 matching entries above and keys
        /// "bank","bank","x" give 3, 4, 0; with 0 above they give 1, 2, 0.
        /// </summary>
        private void CreateEnterHomNum(int viFirstHomNum)
        {
            int hom = viFirstHomNum;
            string sLastEntry = "";
            if (hom > 0)
                sLastEntry = mDictScrolls[0].msKEY;
            for (int i = 0; i < miNScrollLines; i++)
            {
                cDictScroll LstEntry = mDictScrolls[i];
                // Cleared rows have empty keys and so number each other too, but CalcCaption
                // appends no number to an empty caption.
                if (LstEntry.msKEY == sLastEntry)
                {
                    hom++;
                }
                else
                {
                    if (i + 1 < miNScrollLines &&
                        LstEntry.msKEY == mDictScrolls[i + 1].msKEY)
                    {
                        hom = 1;
                    }
                    else
                    {
                        hom = 0;
                    }
                }
                LstEntry.miShowHomNum = hom;
                sLastEntry = LstEntry.msKEY;
            }
        }

        /// <summary>
        /// Fills one row from the Sgml/Lfg text. Rows above the middle take the last complete entry
        /// in the buffer, reading chunks backward; rows at or below it take the first entry,
        /// reading forward. A false result tells the caller to stop.
        /// </summary>
        private bool CreateLstScrollFindEntryDict(cDictResult vDictResult, cChunkReader vCrdDict, cSgmlReader vSgmlReader,
            int vjILin, int vjMidLin, cBoxedString vBoxedLemma, string vsTagEntry1, string vsTagEntry2, string vsTagLemma1X, string vsTagLemma2X)
        {
            int EntryIndex1, EntryIndex2;
            bool Result = true;

            if (vjILin < vjMidLin)
            {
                EntryIndex1 = -1;
                // Searches for the last closing tag first and then for the opening tag before it,
                // so only a complete entry is matched.
                EntryIndex2 = vSgmlReader.msReadBuf.LastIndexOf(vsTagEntry2, System.StringComparison.Ordinal);
                if (EntryIndex2 >= 0)
                    EntryIndex1 = vSgmlReader.msReadBuf.LastIndexOf(vsTagEntry1, EntryIndex2, System.StringComparison.Ordinal);
                // Keeps prepending earlier chunks until an opening tag is found or the file start
                // has been passed.
                while (EntryIndex1 < 0 && vSgmlReader.mlReadPos >= 0)
                {
                    // Nächst größere Binärdatei-Position einlesen:
                    vSgmlReader.mlReadPos -= miREAD_BIT_LENGTH;
                    if (vSgmlReader.mlReadPos >= 0)
                    {
                        vCrdDict.BaseStreamPosition = vSgmlReader.mlReadPos;
                        // Prepending keeps the buffer as one contiguous stretch of the file, and
                        // mlReadBufPos moves to the new start.
                        vSgmlReader.msReadBuf = cDicts.ReadStringFromSgmlOrLfg(vCrdDict, miREAD_BIT_LENGTH) + vSgmlReader.msReadBuf;
                        vSgmlReader.mlReadBufPos = vSgmlReader.mlReadPos;
                    }
                    else if (vSgmlReader.mlReadPos + miREAD_BIT_LENGTH - 1 >= 0)
                    {
                        // Die logische Länge des bsher einzulesenden Strings beträgt "BitLength" ANSI-Zeichen
                        //  - nach der UTF8-Codierung sind das aber evtl. mehr Bytes, die auch nach der letzten
                        // mit den restlichen BitLength sichtbar sind. 
                        vCrdDict.BaseStreamPosition = 0;
                        // The step went below 0 but not by a whole chunk, so the file is read from
                        // 0 and only the part not yet in the buffer is kept. For example, a
                        // position of 50 steps to -78, and -78 + 128 = 50 characters are
                        // prepended.
                        string s = cDicts.ReadStringFromSgmlOrLfg(vCrdDict, miREAD_BIT_LENGTH);
                        vSgmlReader.msReadBuf = gV.SecureLeft(s, (int)vSgmlReader.mlReadPos + miREAD_BIT_LENGTH) + vSgmlReader.msReadBuf;
                        vSgmlReader.mlReadBufPos = 0;
                    }
                    else
                    {
                        // Dict-Anfang erreicht:
                        Result = false;
                        // The whole file before the buffer has been read without finding an entry,
                        // which ends the backward walk.
                        EntryIndex1 = -1;
                        vSgmlReader.mlReadBufPos = 0;
                    }
                    EntryIndex2 = vSgmlReader.msReadBuf.LastIndexOf(vsTagEntry2, System.StringComparison.Ordinal);
                    if (EntryIndex2 >= 0)
                        EntryIndex1 = vSgmlReader.msReadBuf.LastIndexOf(vsTagEntry1, EntryIndex2, System.StringComparison.Ordinal);
                }
                // At or before the file start the walk stops after this call, even if an entry was
                // still found and stored below.
                if (vSgmlReader.mlReadPos <= 0)
                    Result = false; // suppress recursive calls...
            }
            else
            {
                EntryIndex2 = -1;
                // Forward: the first opening tag and then the first closing tag after it; chunks
                // are appended until both are found or the stream ends.
                EntryIndex1 = vSgmlReader.msReadBuf.IndexOf(vsTagEntry1, System.StringComparison.Ordinal);
                if (EntryIndex1 >= 0)
                    EntryIndex2 = vSgmlReader.msReadBuf.IndexOf(vsTagEntry2, EntryIndex1, System.StringComparison.Ordinal);
                while (EntryIndex2 < 0 && !vCrdDict.EndOfStream)
                {
                    vSgmlReader.msReadBuf = vSgmlReader.msReadBuf + cDicts.ReadStringFromSgmlOrLfg(vCrdDict, miREAD_BIT_LENGTH);
                    if (EntryIndex1 < 0)
                        EntryIndex1 = vSgmlReader.msReadBuf.IndexOf(vsTagEntry1, System.StringComparison.Ordinal);
                    if (EntryIndex1 >= 0)
                        EntryIndex2 = vSgmlReader.msReadBuf.IndexOf(vsTagEntry2, EntryIndex1, System.StringComparison.Ordinal);
                }
            }
            // hiermit Abfrage vereinfachen: Wenn überhaupt was gefunden wurde, dann liegen beide Tags
            // immer um Grenzen der Teildateien vor: Wenn nicht des einen, dann liegt das andere
            // sicher hinter der Grenze.

            // Neu: Lemma einlesen (und Anfang des Strings wo möglich so weit korrigieren, dass erstmal
            //  nur dieser Entry in LemmaListe / Message eingelesen wird):
            if (EntryIndex1 >= 0 && EntryIndex2 >= 0)
            {
                // Despite the names, these variables hold positions in the buffer. The lemma start
                // tag must lie inside the entry, its '>' ends it, and the closing lemma tag must
                // also come before the entry's closing tag.
                int LEMMA_TAG1_Length = vSgmlReader.msReadBuf.IndexOf(vsTagLemma1X, EntryIndex1, System.StringComparison.Ordinal), LEMMA_TAG2_Length;
                if (LEMMA_TAG1_Length >= 0 && LEMMA_TAG1_Length < EntryIndex2)
                {
                    LEMMA_TAG1_Length = vSgmlReader.msReadBuf.IndexOf('>', LEMMA_TAG1_Length);
                    if (LEMMA_TAG1_Length >= 0 && LEMMA_TAG1_Length < EntryIndex2)
                    {
                        LEMMA_TAG1_Length = LEMMA_TAG1_Length + 1; // Ende des Start-Tags
                        LEMMA_TAG2_Length = vSgmlReader.msReadBuf.IndexOf(vsTagLemma2X, LEMMA_TAG1_Length, System.StringComparison.Ordinal);
                        if (LEMMA_TAG2_Length >= 0 && LEMMA_TAG2_Length < EntryIndex2)
                        {
                            switch (vDictResult.meDataType)
                            {
                                case cDicts.nDataType.Sgml:
                                    vBoxedLemma.msValue = cDictEntrySgml.ExtractLemmaFromSgml(vSgmlReader.msReadBuf.Substring(LEMMA_TAG1_Length, LEMMA_TAG2_Length - LEMMA_TAG1_Length));
                                    break;
                                case cDicts.nDataType.Lfg:
                                    vBoxedLemma.msValue = cDictEntrySgml.ExtractLemmaFromLfg(vSgmlReader.msReadBuf.Substring(LEMMA_TAG1_Length, LEMMA_TAG2_Length - LEMMA_TAG1_Length));
                                    break;
                            }
                        }
                    }
                    // The row is written only when a lemma is present.
                    if (gV.StrHasContent(vBoxedLemma.msValue))
                    {
                        // Eintrag ist ok:
                        if (vjILin == mDictScrolls.Count)
                            mDictScrolls.Add(new cDictScroll());
                        // The entry text runs from its opening tag up to, but not including, its
                        // closing tag. Its file position is the buffer start plus the offset, e.g.
                        // 1000 + 40 = 1040.
                        mDictScrolls[vjILin].SetAllSgml(vBoxedLemma.msValue, cDictEntrySgml.NoAbbreviations(vSgmlReader.msReadBuf.Substring(EntryIndex1, EntryIndex2 - EntryIndex1)), vSgmlReader.mlReadBufPos + EntryIndex1);
                        // Für den nächsten Entry aufbereiten: Für direkt zu findendes Item aber 2 statt 1 ausgeben!
                        if (vjILin < vjMidLin)
                            vSgmlReader.msReadBuf = vSgmlReader.msReadBuf.Substring(0, EntryIndex1);
                        else
                        {
                            vSgmlReader.msReadBuf = vSgmlReader.msReadBuf.Substring(EntryIndex2);
                            vSgmlReader.mlReadBufPos = vSgmlReader.mlReadBufPos + EntryIndex2;
                        }
                    }
                }
            }

            // An empty lemma clears the row and stops the walk. Reaching the end of the stream
            // also stops it, but keeps the row just filled.
            if (string.IsNullOrEmpty(vBoxedLemma.msValue) || vCrdDict.EndOfStream)
            {
                Result = false; // suppress recursive calls
                if (string.IsNullOrEmpty(vBoxedLemma.msValue))
                    mDictScrolls[vjILin].Clear();
            }
            return Result;
        }

        /// <summary>
        /// State shared between successive CreateLstScrollFindEntryDict calls within one Create
        /// pass.
        /// </summary>
        private class cSgmlReader
        {
            internal long mlReadPos; // Dateiposition im Original
            internal string msReadBuf; // Daten-Puffer(Start ist ´zugeordnet zu mlReadPos)
            internal long mlReadBufPos; // Abgleich mit ReadBufPos ermöglichen
        }

        /// <summary>
        /// State shared between successive CreateLstScrollFindEntryFromIndex calls. miIIndexEntry
        /// is one-based and is turned into an index by subtracting 1.
        /// </summary>
        private class cIndexReader
        {
            internal cIndexEntry mLastEntry;
            internal cIndexEntry mMainEntry;
            internal int miIIndexEntry; // Sucheintrag im Index (ohne Homographen)
        }

        /// <summary>
        /// Moves the index counter one step per call, down for rows above the middle and up
        /// otherwise, and stores the entry found in that row. It returns false, with an empty
        /// lemma, when the index returns nothing or an entry with id 0.
        /// </summary>
        private bool CreateLstScrollFindEntryFromIndex(cIndex vIndex, cBinaryReader vBrdIndex, short vhVocLang, int vjILin, int vjMidLin, 
            cBoxedString vBoxedLemma, cIndexReader vIndexReader)
        {
            cIndexEntry DictPos;
            bool Result = true;

            do // While Me.cIndex.VLinsAreEqual(Reader.rLast, DictPos)
            {
                if (vjILin < vjMidLin)
                    vIndexReader.miIIndexEntry = vIndexReader.miIIndexEntry - 1;
                else
                    vIndexReader.miIIndexEntry++;

                DictPos = vIndex.mLang[vhVocLang].GetEntry(vBrdIndex, vIndexReader.miIIndexEntry - 1);

                // An entry with id 0 is treated the same as no entry.
                if (DictPos == null || DictPos.miVocIDOrDictEntry == 0)
                {
                    // kein Eintrag mehr vorhanden.
                    vBoxedLemma.msValue = "";
                    Result = false;
                    break;
                }

                // Damit sicher nicht alle Index-Einträge mit identischer Position aufgeführt
                // werden müssen, erste (VF) oder letzte (Xml) solche suchen und gleich auf
                // diese springen (Index: VF: Einträge aus allen alphabetisch aufeinanderfolgenden
                //  Abschnitten (Nicht immer die gleichen). Xml: alphabetisch unabhängig...):
                if (vIndex.meType == cIndex.nType.IndexOfVF)
                {
                    // Going backward in a VF index, the counter keeps moving back while the
                    // preceding entries are VLinsAreEqual to this one, so the row points to the
                    // first of such a run.
                    while ((vjILin < vjMidLin) && vIndexReader.miIIndexEntry > 1) // 2 statt 1, da oben bereits dekrementiert...
                    {
                        cIndexEntry Link2 = vIndex.mLang[vhVocLang].GetEntry(vBrdIndex, vIndexReader.miIIndexEntry - 2);
                        if (!cIndexEntry.VLinsAreEqual(DictPos, Link2))
                            break;
                        DictPos = Link2;
                        vIndexReader.miIIndexEntry = vIndexReader.miIIndexEntry - 1;
                    }
                }
                vBoxedLemma.msValue = DictPos.msKey;

                // The first entry found after Create resets the reader is the middle row's; Create
                // uses it to seed the backward pass.
                if (vIndexReader.mMainEntry == null)
                    vIndexReader.mMainEntry = DictPos;
            } while (vjILin >= 0 && vIndex.meType == cIndex.nType.IndexOfVF && cIndexEntry.VLinsAreEqual(vIndexReader.mLastEntry, DictPos));

            // Negative rows from the homograph probe only move the reader and set the lemma;
            // nothing is stored.
            if (Result && vjILin >= 0)
            {
                switch (vIndex.meType)
                {
                    case cIndex.nType.IndexOfXml:
                        // Xml rows get no text; their read position and length come from the
                        // dictionary entry looked up by id.
                        mDictScrolls[vjILin].SetAllXml(vBoxedLemma.msValue, "", vIndexReader.miIIndexEntry, vIndex.DictEntry(DictPos.miVocIDOrDictEntry), DictPos.miVocIDOrDictEntry);
                        break;
                    case cIndex.nType.IndexOfVF:
                        // VF rows use the key as their text as well, and keep the id as miVocID.
                        mDictScrolls[vjILin].SetAllVF(vBoxedLemma.msValue, vBoxedLemma.msValue, vIndexReader.miIIndexEntry, DictPos.miVocIDOrDictEntry);
                        break;
                    default:
                        gM.UnexpectedCase();
                        break;
                }
            }

            // Set even after a failed read, so the next call's duplicate check compares against
            // this result.
            vIndexReader.mLastEntry = DictPos;
            // klappt, weil vAktuelleStelle jeweils NICHT aktualisiert wird.
            return Result;
        }

        /// <summary>
        /// Steps cEDicts one entry back or forward and stores the lemma and text in the row. An
        /// empty result returns false, which ends the caller's walk.
        /// </summary>
        private bool CreateLstScrollFindEntryEDict(cEDict vEDict, short vhVocLang, int vjILin, int viMidLin, cBoxedString vLemma)
        {
            string sHitToAddIfContinuing;

            if (vjILin < viMidLin)
            {
                // Das erste Hit in HWDE ist für eine "feste" Liste immer "17-Zöller" - und falls
                // dieses Hit vorliegt, so kein ADD mehr gültig:
                string sMinHit = null;
                switch (vEDict.FileBaseUCase)
                {
                    case "HWDE":
                    case "CODE":
                        sMinHit = "17-Zöller";
                        break;
                    case "EUED":
                    case "HWDF":
                    case "HWED":
                        sMinHit = "a";
                        break;
                    case "EUDI":
                    case "TWDE":
                    case "TWDSNEU":
                    case "TWSDNEU":
                    case "HWLD":
                        sMinHit = "A";
                        break;
                    case "HWDI":
                    case "HWID":
                        sMinHit = "a, A";
                        break;
                    case "EUDS":
                    case "GWDAF":
                        sMinHit = "A, a";
                        break;
                    case "EUID":
                        sMinHit = "a.";
                        break;
                    case "EUDE":
                    case "EUFD":
                    case "HWFD":
                        sMinHit = "à";
                        break;
                    case "TWED":
                    case "HWDS":
                        sMinHit = "A<sup>1</sup>";
                        break;
                    case "HWSD":
                        sMinHit = "a<sup>1</sup>";
                        break;
                    case "EUSD":
                    case "COED":
                        sMinHit = "a";
                        break;
                    case "EUDF":
                        sMinHit = "A¹";
                        break;
                    case "FWBIODE":
                        sMinHit = "11-Uhr-5-Uhr-Zoidentyp: kreuzförmiger 11-Uhr-5-Uhr-Zoidentyp";
                        break;
                    case "FWBIOED":
                        sMinHit = "0-acylhomoserine";
                        break;
                    default:
                        sMinHit = "";
                        break;
                }
                // When the current lemma equals the listed value for this dictionary, no previous
                // entry is requested and the upward walk ends there. Dictionaries not listed get
                // an empty value and always request one.
                if (gV.StrHasContent(sMinHit) && vLemma.msValue == sMinHit)
                    sHitToAddIfContinuing = "";
                else
                    sHitToAddIfContinuing = cEDicts.GetPreviousEntry(vLemma);
            }
            else
            {
                // For this dictionary and title, after "worden" the position is set by looking up
                // "worein", and the entry there is used instead of the next one.
                if (vEDict.FileBaseUCase == "HWDS" && gV.StrEndsWithB(vEDict.Title, "4.0") && vLemma.msValue == "worden")
                {
                    if (cEDicts.FindEntry(vEDict, "worein", true, true).HasResult)
                        sHitToAddIfContinuing = cEDicts.GetEntry(vLemma);
                    // im HWDS-Wörterbuch V4.0 wird intern von "word" und "wor&#13;&#9;&#13;&#9;&#9;&#13;&#9;&#9;en" ausgegangen (wobei Ctrl+M direkt eingegeben wird!).
                    // Dieser Bug wird nicht mehr korrigiert, da das HWDS-Wb im Mai 2011 durch die Version 4.1 ersetzt wird.
                    // In der Version 4.1 wird "worden" aber direkt auf "wort" folgen, weil zwischen "worden" und "wort" keine weiteren Wörter liegen.
                    // Der leere Eintrag ist also nicht notwendig und somit auch nicht wieder einzufügen.
                    else
                        sHitToAddIfContinuing = "";
                }
                else
                {
                    // In the same way, after "A, a" in this dictionary the next row comes from a
                    // lookup of "AA.EE.".
                    if (vEDict.FileBaseUCase == "EUSD" && vLemma.msValue == "A, a")
                    {
                        if (cEDicts.FindEntry(vEDict, "AA.EE.", true, true).HasResult)
                            sHitToAddIfContinuing = cEDicts.GetEntry(vLemma);
                        else
                            sHitToAddIfContinuing = "";
                    }
                    else
                        sHitToAddIfContinuing = cEDicts.GetNextEntry(vLemma);
                }
            }
            if (string.IsNullOrEmpty(sHitToAddIfContinuing))
                return false;
            // The result is true even for negative rows, so the homograph probe continues without
            // storing anything.
            if (vjILin >= 0)
                mDictScrolls[vjILin].SetAllEDict(vLemma.msValue, sHitToAddIfContinuing);
            return true;
        }

        /// <summary>
        /// Rows that already exist are kept with their contents; new rows are added empty, and
        /// surplus rows are removed from the end. For example, 5 rows set to 3 drops rows 3 and 4.
        /// </summary>
        internal void SetVisibleScrollLines(int viVisibleScrollLines)
        {
            miNScrollLines = viVisibleScrollLines;
            while (mDictScrolls.Count < miNScrollLines)
                mDictScrolls.Add(new cDictScroll());
            if (mDictScrolls.Count > miNScrollLines)
                mDictScrolls.RemoveRange(miNScrollLines, mDictScrolls.Count - miNScrollLines);
        }
    }

    // ********************************************************************
    // Eine einzelne Zeile im Scroll-Ergebnis. Nach der Sortierung (Liste, Sortierung) kann ein Eintrag gefunden
    // werden: Wo genau fängt der Eintrag an?
    // ********************************************************************
    public class cDictScroll
    {
        /// <summary>
        /// The text compared by CreateEnterHomNum and the homograph probe, and the source of the
        /// caption.
        /// </summary>
        internal string msKEY;
        //     Lemma, bei dem sich die Sortierung ergibt. Für das korrekte Wörterbuchlemma eine Eigenschaft anlegen, nicht direkt auf Lemma verlassen!
        internal string msSgml;
        // Text, der für einen bestimmten Lemma-Eintrag im Wörterbuch steht
        internal int miIndexEntry;
        // Variable, die die Zeile zu einem optional vorhandenen Vok-Link merkt (ohne Berücksichtigung von Lemmata)
        internal long mlReadPos;
        // Variable, die die Zeile zu einem optional vorhandenen Vok-Link merkt
        internal int miReadLength;
        // Variable, die die Zeile zu einem optional vorhandenen Vok-Link merkt
        internal int miVocID;
        // ID des entsprechenden Eintrags der Haupt-vok-Wörterbuches
        internal string msCaption;
        /// <summary>
        /// Set by CreateEnterHomNum; 0 means the caption gets no number.
        /// </summary>
        internal int miShowHomNum;

        /// <summary>
        /// A read position of -1 marks "no file position", which is what
        /// cDictScrollsCreateArgs.IsEmpty tests for.
        /// </summary>
        internal void Clear()
        {
            msKEY = "";
            msSgml = "";
            miIndexEntry = 0;
            mlReadPos = -1;
            miReadLength = 0;
            miVocID = 0;
            msCaption = "";
            miShowHomNum = 0;
        }

        /// <summary>
        /// Only the strings are dropped; the row object is still usable, and Clear restores its
        /// fields.
        /// </summary>
        internal void Dispose()
        {
            msKEY = null;
            msSgml = null;
            msCaption = null;
        }

        /// <summary>
        /// Each SetAll method resets the caption and homograph number, so CreateEnterHomNum and
        /// CalcCaption must run after them, as Create does. vDictEntry is dereferenced and must not
        /// be null.
        /// </summary>
        internal void SetAllXml(string vsKey, string vsText, int viIndexEntry, cIndexDictEntry vDictEntry, int viDictEntry)
        {
            msKEY = vsKey;
            msSgml = vsText;
            miIndexEntry = viIndexEntry;
            mlReadPos = vDictEntry.miStartPos;
            miReadLength = vDictEntry.miLength;
            miVocID = viDictEntry;
            msCaption = "";
            miShowHomNum = 0;
        }

        /// <summary>
        /// Only the file position is kept as a locator; the index and id fields are zeroed.
        /// </summary>
        internal void SetAllSgml(string vsKey, string vsText, long vlReadPos)
        {
            msKEY = vsKey;
            msSgml = vsText;
            miIndexEntry = 0;
            mlReadPos = vlReadPos;
            miReadLength = 0;
            miVocID = 0;
            msCaption = "";
            miShowHomNum = 0;
        }

        /// <summary>
        /// EDict rows carry no locator other than their key.
        /// </summary>
        internal void SetAllEDict(string vsKey, string vsText)
        {
            msKEY = vsKey;
            msSgml = vsText;
            miIndexEntry = 0;
            mlReadPos = -1;
            miReadLength = 0;
            miVocID = 0;
            msCaption = "";
            miShowHomNum = 0;
        }

        internal void SetAllVF(string vsKey, string vsText, int viIndexEntry, int viVocID)
        {
            msKEY = vsKey;
            msSgml = vsText;
            miIndexEntry = viIndexEntry;
            mlReadPos = -1;
            miReadLength = 0;
            miVocID = viVocID;
            msCaption = "";
            miShowHomNum = 0;
        }

        /// <summary>
        /// Returns the caption, so list controls that show the object show its caption.
        /// </summary>
        public override string ToString()
        {
            return msCaption;
        }

        internal void ClearCaption()
        {
            msCaption = "";
        }

        /// <summary>
        /// For every type except VF, three marker characters are removed from the key before
        /// cDictSearchResult.KeyCaption runs. A suffix carrying miShowHomNum is then appended only
        /// when the caption is not empty and the number is positive.
        /// </summary>
        internal void CalcCaption(cDicts.nDataType veDataType)
        {
            msCaption = msKEY;
            if (veDataType != cDicts.nDataType.VF)
            {
                msCaption = gV.SReplace(msCaption, "'", "");
                msCaption = gV.SReplace(msCaption, "·", "");
                msCaption = gV.SReplace(msCaption, "°", "");
            }
            msCaption = cDictSearchResult.KeyCaption(msCaption, true);

            if (!string.IsNullOrEmpty(msCaption) && miShowHomNum > 0)
                // Extra-Wert "miHom" enthalten:
                msCaption = msCaption + gV.Tx(" [~1]", gV.CultStr(miShowHomNum));
        }
    }

    /// <summary>
    /// Weil man bei der Übergabe eines Scrolls-Objekts mit allen zugehörigen Listen (wenn man den Index zu einem Scroll-Item
    /// ermitteln muss) nicht eine jeweils andere ähnlich STREAMS-Klasse mitübergeben möchte, ist hier ein Argument-Objekt
    /// definiert. Beim Vererben einer Dict-Klasse, die auch einen Scroll produziert, kann einfach diese erweitert werden.
    /// </summary>
    public class cDictScrollsCreateArgs
    {
        /// <summary>
        /// The same position fields as in cDictScrolls, which Create copies over unless IsEmpty is
        /// true.
        /// </summary>
        internal int miIndexEntry;
        internal long mlReadPos;
        internal int miReadLength;
        internal string msKey;

        /// <summary>
        /// Produces empty args, so Create keeps its current position.
        /// </summary>
        public cDictScrollsCreateArgs()
        {
            Init();
        }

        public cDictScrollsCreateArgs(cDictResult vDictResult)
        {
            Init(vDictResult.miIndexEntry, vDictResult.mlReadPos, vDictResult.miReadLength, vDictResult.msKEY);
        }

        /// <summary>
        /// Lets a scroll restart from a row shown earlier, using whichever locator that row holds.
        /// </summary>
        public cDictScrollsCreateArgs(cDictScroll vDictScroll)
        {
            Init(vDictScroll.miIndexEntry, vDictScroll.mlReadPos, vDictScroll.miReadLength, vDictScroll.msKEY);
        }

        /// <summary>
        /// The defaults match the empty state tested by IsEmpty.
        /// </summary>
        private void Init(int viIndexEntry = 0, long vlReadPos = -1, int viReadLength = 0, string vsKey = "")
        {
            miIndexEntry = viIndexEntry;
            mlReadPos = vlReadPos;
            miReadLength = viReadLength;
            msKey = vsKey;
        }

        /// <summary>
        /// Ignores miReadLength. An EDict row has index 0 and read position -1 but a key, so it is
        /// not empty and Create takes its key.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return miIndexEntry <= 0 && mlReadPos < 0 && string.IsNullOrEmpty(msKey);
            }
        }
    }

    public class cDictScrollStat_DEV
    {
        // *** DEV ***


        // Beim Test, wie schnell ein Scrollvorgang abläuft, verschiedene Wörterbücher abfragen und die Ergebnisse aufbereiten:
        private DateTime mtStart;
        /// <summary>
        /// One line is appended per Add call; Result puts the total before them.
        /// </summary>
        private System.Text.StringBuilder msbResult = new System.Text.StringBuilder();

        /// <summary>
        /// The start time is fixed here, so each Add reports the time elapsed since construction,
        /// not the time per dictionary.
        /// </summary>
        public cDictScrollStat_DEV()
        {
            mtStart = DateTime.Now;
        }

        public void Add(string vsDictName, int viEntryCount, cUI vUI)
        {
            msbResult.AppendLine(gV.Tx(cUI.NoRes("~1: ~2 Einträge, ~3"),
                vsDictName, gV.CultStr(viEntryCount), gV.CultDuration(DateTime.Now.Subtract(mtStart).TotalSeconds, vUI)));
        }

        /// <summary>
        /// The total is measured at the moment of this call, followed by a blank line and the lines
        /// from Add.
        /// </summary>
        public string Result(cUI vUI)
        {
            return gV.Tx(cUI.NoRes("Gesamt: ~1"),
                gV.CultDuration(DateTime.Now.Subtract(mtStart).TotalSeconds, vUI)) + "\r\n\r\n" + msbResult.ToString();
        }
    }
}
