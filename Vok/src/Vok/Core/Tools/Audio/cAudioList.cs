/*
 * Keeps a list of texts to be recorded as audio, where each item holds one text and the places
 * (instances) where it occurs, and stores that list in a versioned data file. Items stay in mItems
 * in insertion order, while mjSort holds their indices in sorted order and meCurSortType records
 * which order that is. ItemID searches mjSort by text and inserts missing texts without a full
 * re-sort; AddItem and the RemoveItems overloads mark the order stale, so the next lookup
 * re-sorts. AddVF walks the entries of a vocabulary file, AddVEntry picks the audio texts of each
 * line, its additional info and its gaps, and AddText decides whether each text enters the list
 * and under which context. Save and Load write and read the same field sequence, so they must
 * change together.
 */
using System;
using System.Collections.Generic;
using Vok.Core.Export.MedColl;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.UI;
using Vok.Core.VF;

namespace Vok.Core.Tools.Audio {
    using Vok.Core.VEntry;

    internal class cAudioList {

        /// <summary>
        /// Passed to CreateDataWriter in Save as the file version; it folds in
        /// cAudioListItem.miREQ_VERSION, so a higher requirement of the item format also raises the
        /// list file's version.
        /// </summary>
        internal static int miREQ_VERSION = gV.MaxInt(new int[] { 30907, cAudioListItem.miREQ_VERSION, 30000 });


        //# Definitions

        internal static string msAUDIO_LIST_PREFIX = "Audio-Rec" + maAUDIO_LIST_SEP;
        internal const string msSUFFIX_WAV = ".wav";
        internal const char maAUDIO_LIST_SEP = '_';
        internal const char maAUDIO_LIST_SEP_REPL = '-';

        internal const string msAUDIO_PCM_PREFIX = "Audio-PCM";
        internal const string msAUDIO_MP3_PREFIX = "Audio-MP3";

        //# Properties
        internal string msPth;
        /// <summary>
        /// Written first by Save and read back first by Load.
        /// </summary>
        internal cLanguage mLang;

        internal DateTime mtDateCreated;

        internal DateTime mtDateWavFile;
        internal DateTime mtDateCut;

        /// <summary>
        /// Source vocabulary files saved with the list; AddSourceVF returns the index an entry gets
        /// here.
        /// </summary>
        internal List<cVFListItem> mSourceVFiles = new List<cVFListItem>();
        /// <summary>
        /// miNWrd and miNPhr are raised only by AddItem, while miNCut is only saved and loaded
        /// here; Load restores all three even when vbStatOnly skips the items.
        /// </summary>
        internal int miNWrd;
        internal int miNPhr;
        internal int miNCut;

        /// <summary>
        /// Insertion order; a position in this list is the index that ItemID returns.
        /// </summary>
        internal List<cAudioListItem> mItems = new List<cAudioListItem>();

        ////# Constructors
        internal cAudioList() {

        }


        internal cAudioList(cLanguage vLang, string vsPth = "") {
            mLang = vLang;
            msPth = vsPth;
            // The creation time is set only here; the copy constructor takes the model's time.
            mtDateCreated = DateTime.Now;

            miNWrd = 0;
            miNPhr = 0;
            mSourceVFiles.Clear();
            mtDateWavFile = gV.DtmMinValue;
            mtDateCut = gV.DtmMinValue;

            // One slot is enough because ItemID grows mjSort on demand, and an empty list counts
            // as sorted by text, so the first ItemID call does not sort.
            mjSort = new int[1];
            meCurSortType = nSortType.ItemText;
        }

        /// <summary>
        /// Builds a list that takes the model's language, creation date and source files, but no
        /// items, and starts fresh counters. Because mSourceVFiles is assigned and not copied, both
        /// lists hold the same List object, so AddSourceVF or Dispose on either one affects the
        /// other.
        /// </summary>
        internal cAudioList(cAudioList vModel, string vsPth) {
            msPth = vsPth;
            mtDateCreated = vModel.mtDateCreated;
            mLang = vModel.mLang;
            miNWrd = 0;
            miNPhr = 0;
            mSourceVFiles = vModel.mSourceVFiles; //keep - we also might want to update a file
            mtDateWavFile = gV.DtmMinValue;
            mtDateCut = gV.DtmMinValue;

            mjSort = new int[1];
            meCurSortType = nSortType.ItemText;
        }
        /// <summary>
        /// Clears items and source files; for a list made by the copy constructor, this also
        /// empties the model's shared source list.
        /// </summary>
        internal void Dispose() {
            mItems.Clear();
            mjSort = new int[1];
            mSourceVFiles.Clear();
        }

        internal int ItemCount {
            get {
                return mItems.Count;
            }
        }


        internal int AddSourceVF(cVFListItem vSourceVF) {
            mSourceVFiles.Add(vSourceVF);
            return mSourceVFiles.Count - 1;
        }

        /// <summary>
        /// Appends without placing the item in mjSort, so the order is marked Unsorted and the next
        /// ItemID call re-sorts all items first; vbCountAsPhr decides which counter grows.
        /// </summary>
        internal void AddItem(cAudioListItem vItem, bool vbCountAsPhr) {
            mItems.Add(vItem);
            if (vbCountAsPhr) {
                miNPhr++;
            } else {
                miNWrd++;
            }
            meCurSortType = nSortType.Unsorted;
        }
        /// <summary>
        /// Finds or creates the item for vsText through ItemID, which keeps mjSort in text order by
        /// itself; a null instance still creates an item that has no instances.
        /// </summary>
        private void AddItemInstance(string vsText, cAudioListInstance vInstance) {
            int iItemID = ItemID(vsText, true);

            if (vInstance != null) {
                mItems[iItemID].AddInstance(vInstance);
            }
        }

        /// <summary>
        /// Returns the mItems index of the item whose text equals vsEntry by ordinal comparison, or
        /// -1 when it is missing and vbAddIfMissing is false. The binary search runs over mjSort
        /// and keeps every sorted position at or below canThreshold smaller than vsEntry, and every
        /// position at or above ojHigh greater, so on a miss ojHigh is the insertion position.
        /// </summary>
        internal int ItemID(string vsEntry, bool vbAddIfMissing) {

            // mjSort enthaelt die sortierten Positionen - daher ist die i-te Stelle in mjSort nicht i

            int canThreshold = -1;
            int ojHigh = mItems.Count;
            int index = -1;

            // Any other order (after AddItem, Load or RemoveItems) is first rebuilt by text,
            // because the search depends on it.
            if (meCurSortType != nSortType.ItemText) {
                SortByItemText();
            }
            // Only the first mItems.Count slots are searched; mjSort may have spare slots past
            // them.
            while (canThreshold + 1 < ojHigh) {
                int jMid = gV.HalfFloor(canThreshold + ojHigh);
                int comp = System.Math.Sign(string.CompareOrdinal(vsEntry, mItems[mjSort[jMid]].msText));

                if (comp == -1) {
                    ojHigh = jMid;
                } else if (comp == 1) {
                    canThreshold = jMid;
                } else {
                    index = mjSort[jMid];
                    break;
                }
            }

            if (index >= 0) {
                return index;
            } else {
                // Example: texts "b" (index 0) and "d" (index 1) give mjSort [0,1]. Looking up "c"
                // ends with ojHigh 1, and the new item gets index 2. mjSort grows to 6 slots, slot
                // 2 takes 1 and slot 1 takes 2, giving [0,2,1], which reads b, c, d; the method
                // returns 2.
                if (vbAddIfMissing) {
                    mItems.Add(new cAudioListItem(vsEntry));
                    // Doubling the capacity spreads the cost of growth over many inserts.
                    if (mItems.Count > mjSort.Length) {
                        System.Array.Resize(ref mjSort, mItems.Count * 2);
                    }

                    // Moves the sorted positions from ojHigh upward by one to free slot ojHigh for
                    // the new index.
                    if (mItems.Count - 1 > ojHigh) {
                        for (int i = mItems.Count - 1; i > ojHigh; i--) {
                            mjSort[i] = mjSort[i - 1];
                        }
                    }
                    mjSort[ojHigh] = mItems.Count - 1;

                    return mItems.Count - 1;
                } else {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Orders mjSort by the sort key of each item's first instance. AddText puts the context ID
        /// in front of that key, so items of one context end up next to each other. A later ItemID
        /// call re-sorts by text, so read this order before looking items up.
        /// </summary>
        internal void SortByItemInstanceSortKey() {
            mjSort = cSort<cAudioListItem>.Sort(mjSort, 0, mItems, new cCompareByInstanceSortKey(), true, null, 0, 100);
            meCurSortType = nSortType.ItemInstanceSortKey;
        }

        internal void SortByItemText() {
            mjSort = cSort<cAudioListItem>.Sort(mjSort, 0, mItems, new cCompareByItemText(), true, null, 0, 100);
            meCurSortType = nSortType.ItemText;
        }

        /// <summary>
        /// Saves to msPth, which is set by the constructor or by a full Load.
        /// </summary>
        internal void Save(cUI vUI) {
            Save(msPth, vUI);
        }

        /// <summary>
        /// Writes in the exact order Load reads: language, the three dates, the source count and
        /// sources, the three counters, then the item count and items. The directory is created
        /// first; failures go to gM.ErrorMsg instead of propagating, and the writer is closed in
        /// every case.
        /// </summary>
        internal void Save(string vsPth, cUI vUI) {
            cDataWriter wr = null;

            try {
                gIO.CreateDiryForPth(vsPth);
                wr = gM.Data.CreateDataWriter(vsPth, miREQ_VERSION, cData.nFormat.InferFromVersion, gM.nVersion.V6);

                mLang.Save(wr);

                wr.Write(mtDateCreated);

                wr.Write(mtDateWavFile);
                wr.Write(mtDateCut);

                wr.Write(mSourceVFiles.Count);
                foreach (cVFListItem vfItem in mSourceVFiles) {
                    vfItem.Save(wr);
                }
                wr.Write(miNWrd);
                wr.Write(miNPhr);
                wr.Write(miNCut);

                wr.Write(mItems.Count);
                foreach (cAudioListItem item in mItems) {
                    item.Save(wr);
                }
            } catch (Exception ex) {
                gM.ErrorMsg(gM.nErrorLevel.High, ex, msPth, "");
            } finally {
                cData.SecureClose(wr);
            }
        }

        /// <summary>
        /// Returns 0 on success and -1 when the version is below V3, the file is missing, the
        /// reader reports a version error, or reading throws (the exception goes to
        /// gM.ErrorMsgDev). With vbStatOnly it stops after the three counters, leaves mItems empty
        /// and msPth unchanged, and still returns 0.
        /// </summary>
        internal int Load(gM.nVersion veVersion, string vsPth, cUI vUI, bool vbStatOnly = false) {
            if (!gM.AssertTrue(veVersion >= gM.nVersion.V3)) {
                return -1;
            }

            if (!gIO.FileExists(vsPth)) {
                return -1;
            }
            int iRes = -1;
            cDataReader rd = null;

            try {
                rd = gM.Data.CreateDataReader(vsPth, veVersion, cData.nFormat.InferFromVersion);
                bool bVersionError = rd.VersionError(true, vUI);
                // Returning here still runs the finally block, so the reader is closed.
                if (bVersionError) {
                    return -1;
                }

                mLang = new cLanguage(rd);

                mtDateCreated = rd.ReadDtm();

                mtDateWavFile = rd.ReadDtm();
                mtDateCut = rd.ReadDtm();

                int viNSourceVF = rd.ReadInt32();
                mSourceVFiles = new List<cVFListItem>(viNSourceVF);
                for (int i = 0; i < viNSourceVF; i++) {
                    mSourceVFiles.Add(new cVFListItem(null, rd));
                }
                miNWrd = rd.ReadInt32();
                miNPhr = rd.ReadInt32();
                miNCut = rd.ReadInt32();

                if (vbStatOnly) {
                    mItems.Clear();
                    return 0;
                }
                int viCount = rd.ReadInt32();
                mItems.Clear();
                mjSort = new int[mItems.Count];
                // Each item receives its position in the file as mjItemID, so item numbers follow
                // the saved order.
                for (int i = 0; i < viCount; i++) {
                    cAudioListItem item = new cAudioListItem(veVersion, rd, i);
                    mItems.Add(item);
                }
                // mjSort no longer matches mItems, so the next ItemID call sorts by text.
                meCurSortType = nSortType.Unsorted;

                // msPth changes only after a full load.
                msPth = vsPth;
                iRes = 0;
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
            } finally {
                cData.SecureClose(rd);
            }
            return iRes;
        }

        internal void ClearWavBitRefs_UNUSED() {
            foreach (cAudioListItem item in mItems) {
                item.ClearWavBitRefs();
            }
        }

        internal bool HasWavBitRef_UNUSED() {
            foreach (cAudioListItem item in mItems) {
                if (item.mjWavBitMin >= 0 || item.mjWavBitMax >= 0) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps only the items whose text vMediaCollAud does not have, and returns how many were
        /// dropped; for example, 5 items of which 2 are in the collection leave 3 and return 2. The
        /// remaining items keep their relative order.
        /// </summary>
        internal int RemoveItems(cMediaColl vMediaCollAud) {
            if (mItems.Count == 0) {
                return 0;
            }

            List<cAudioListItem> result = new List<cAudioListItem>();

            foreach (cAudioListItem item in mItems) {
                if (!vMediaCollAud.HasMed(item.msText)) {
                    result.Add(item);
                }
            }
            int viRes = mItems.Count - result.Count;
            mItems.Clear();
            mItems = result;
            meCurSortType = nSortType.Unsorted;
            return viRes;
        }

        /// <summary>
        /// Filters the same way against another audio list. Calling its ItemID with vbAddIfMissing
        /// false adds nothing there, but it may re-sort that list's own mjSort by text.
        /// </summary>
        internal int RemoveItems(cAudioList vAudioList) {

            if (mItems.Count == 0) {
                return 0;
            }

            List<cAudioListItem> result = new List<cAudioListItem>();

            foreach (cAudioListItem items in mItems) {
                if (vAudioList.ItemID(items.msText, false) < 0) {
                    result.Add(items);
                }
            }
            int res = mItems.Count - result.Count;
            mItems.Clear();
            mItems = result;
            meCurSortType = nSortType.Unsorted;
            return res;
        }

        /// <summary>
        /// Drops every item for which vAudioTable returns a file for its text under
        /// veStatusCondition, and returns the number dropped.
        /// </summary>
        internal int RemoveItems(cAudioTable vAudioTable, cAudioTableFile.nStatusCondition veStatusCondition) {

            if (mItems.Count == 0) {
                return 0;
            }

            List<cAudioListItem> result = new List<cAudioListItem>();

            foreach (cAudioListItem items in mItems) {
                if (vAudioTable.FileOfKey(items.msText, true, veStatusCondition) == null) {
                    result.Add(items);
                }
            }
            int res = mItems.Count - result.Count;
            mItems.Clear();
            mItems = result;
            meCurSortType = nSortType.Unsorted;
            return res;
        }

        /// <summary>
        /// Adds the audio texts of a vocabulary file, either for the entries in vSelection or, when
        /// that is null, for every entry of vVF. Each entry is wrapped in a temporary cVEntry for
        /// language viILang, passed to AddVEntry and disposed. The returned sum counts texts that
        /// vAudSources already holds when vbOnlyMissingAudio is set, and stays 0 otherwise.
        /// </summary>
        internal int AddVF(bool vbOnlyMissingAudio, cVF vVF, string vsFileCapt, string vsVFShort, int viILang, cAudioListInstance vInstanceModel, cAudioListLinType vLinType, cMediaTypeSources vAudSources, cUI vUI, cSelection vSelection = null, gM.ShowStatus vdelShowStatus = null, cCompileMediaStat vStat = null) {
            int viNAdded = 0;

            if ((vSelection != null)) {
                if (vStat != null) {
                    vStat.miSelectionCount = vSelection.Count;
                }
                int iSelPos = 0;
                foreach (cSelection.cItem selRec in vSelection.mItems) {
                    iSelPos++;
                    int viVocID = selRec.miVocID;
                    // vInstanceModel is changed for each entry, and AddVEntry builds its instances
                    // from it, so every instance carries the ID of the entry it came from.
                    vInstanceModel.miVocID = viVocID;
                    cVoc voc = vVF.VocOfID(viVocID);
                    // Selected IDs that no longer resolve to an entry are skipped but still
                    // advance the position.
                    if (voc != null) {
                        // This short key (file key plus entry ID) starts every context string
                        // built in AddVEntry.
                        string vsVFEntryShort = vsVFShort + "." + gV.DataStrDigits(voc.ID, 4, true);
                        cVEntry vEntry = new cVEntry(viILang, voc.VEntry(viILang), false, true, false, false, vVF);
                        viNAdded += AddVEntry(vbOnlyMissingAudio, vEntry, vVF, vsVFEntryShort, viILang, vInstanceModel, vLinType, vAudSources);
                        vEntry.Dispose();
                    }
                    // Progress is published only every 100 selections.
                    if ((iSelPos % 100 == 0)) {
                        if (vStat != null) {
                            vStat.miSelectionPos = iSelPos;
                        }
                    }
                }
            } else {
                if (vStat != null) {
                    vStat.miSelectionCount = vVF.VocCount;
                }
                int iPos = 0;
                foreach (cVoc vocRec in vVF.Vocs) {
                    iPos++;
                    // Every 100 entries it shows the status, publishes the position and calls
                    // DoEvents so the UI stays responsive during the long loop.
                    if ((iPos % 100 == 0)) {
                        if (vdelShowStatus != null) {
                            vdelShowStatus(gV.Tx(vUI.Res(10002, "V+datei: ~1, ~2 ~3"), vsFileCapt, vUI.msBaseSortCaptDot, gV.CultStr(vocRec.BaseSort1, true)), true);
                        }
                        if (vStat != null) {
                            vStat.miSelectionPos = iPos;
                        }
                        gM.OS.DoEvents(cOS.nDoEventsReason.LongLoopGetCancel);
                    }
                    int viVocID = vocRec.ID;
                    string vsVFEntryShort = vsVFShort + "." + gV.DataStrDigits(viVocID, 4, true);
                    vInstanceModel.miVocID = viVocID;

                    cVEntry vEntry = new cVEntry(viILang, vocRec.VEntry(viILang), false, true, false, false, vVF);
                    viNAdded += AddVEntry(vbOnlyMissingAudio, vEntry, vVF, vsVFEntryShort, viILang, vInstanceModel, vLinType, vAudSources);
                    vEntry.Dispose();
                }
            }
            // Resetting both counters means the stats object shows no selection in progress after
            // return.
            if (vStat != null) {
                vStat.miSelectionCount = 0;
                vStat.miSelectionPos = 0;
            }
            return viNAdded;
        }

        /// <summary>
        /// Carries the current context ID across the AddText calls for one entry, with -1 meaning
        /// the next unlisted text opens a new context; as a class instance, the changes AddText
        /// makes are seen by AddVEntry.
        /// </summary>
        class cContextInfo {
            internal int miContextID;
        }

        /// <summary>
        /// Collects the audio texts of one entry. For each line that vLinType accepts, it takes the
        /// line's own audio, the audio of its additional info elements and its gaps. Each gets a
        /// context string made of the entry key, the language, A for word lines or B otherwise, and
        /// the line number; gap contexts also append the gap index.
        /// </summary>
        private int AddVEntry(bool vbOnlyMissingAudio, cVEntry vVEntry, cVF vVF, string vsVFEntryShort, int viILang, cAudioListInstance vInstanceModel, cAudioListLinType vLinType, cMediaTypeSources vAudSources) {
            cContextInfo contextInfo = new cContextInfo();
            int viNAdded = 0;

            // In missing-audio mode, the word lines are scanned first. A text found in vAudSources
            // is counted; the first text already listed makes this entry reuse that item's
            // context, read from the prefix that AddText put on its first instance's sort key.
            if (vbOnlyMissingAudio) {
                contextInfo.miContextID = -1;
                if (vLinType.mbAnyWrd) {
                    for (int i = 0; i < vVEntry.miWrdCount; i++) {
                        cVLin vlin = vVEntry.mVLins[i];
                        if (vlin.mVMeds.HasAud) {
                            string vsText = vlin.mVMeds.TypeAud.FirstElem.msText;
                            if (vAudSources.HasFileOrString(vsText, false)) {
                                viNAdded++;
                            } else {
                                int vjItem = ItemID(vsText, false);
                                if (vjItem >= 0) {
                                    //test phrases remain in current context; main phrases add new context
                                    string vsSortExisting = mItems[vjItem].mInstances[0].msSortKey;
                                    contextInfo.miContextID = gV.DataInt(vsSortExisting.Substring(0, vsSortExisting.IndexOf('.') + 1), 0);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            cVLin vLin;
            for (int i = 0; i < vVEntry.LinCount; i++) {
                vLin = vVEntry.mVLins[i];

                if (vLinType.IncludeLin(vLin) || vLinType.IncludeLinGaps(vLin) || vLinType.IncludeLinAddInfo(vLin)) {
                    string vsContext = vsVFEntryShort + "." + gV.DataStr(viILang) + (vLin.IsWrd ? "A" : "B") + "." + gV.DataStrDigits(i, 2, true);
                    // A line that follows a phrase starts without a context, so its first unlisted
                    // text opens a new one.
                    if ((i > 0) && vVEntry.LinIsPhr(i - 1)) {
                        contextInfo.miContextID = -1;
                    }
                    //Sound
                    if (vLinType.IncludeLin(vLin) && vLin.mVMeds.HasAud) {
                        string vsText = vLin.mVMeds.TypeAud.FirstElem.msText;
                        cAudioListInstance audInstance = new cAudioListInstance(vInstanceModel, vLin.IsPhr, vLin.mVMeds.Signature, vsContext);
                        viNAdded += AddText(vbOnlyMissingAudio, vsText, vLin.IsPhr, vVF, viILang, audInstance, contextInfo, vAudSources);
                    }

                    //Sound
                    if (vLinType.IncludeLinAddInfo(vLin) && vLin.mVAdds.HasInf) {
                        foreach (cVAddElem vAdd in vLin.mVAdds.TypeInf.mElems) {
                            if (vAdd.mVMeds.HasAud) {
                                string vsText = vAdd.mVMeds.TypeAud.FirstElem.msText;
                                cAudioListInstance audInstance = new cAudioListInstance(vInstanceModel, vLin.IsPhr, vAdd.mVMeds.Signature, vsContext);
                                viNAdded += AddText(vbOnlyMissingAudio, vsText, vLin.IsPhr, vVF, viILang, audInstance, contextInfo, vAudSources);
                            }
                        }
                    }

                    if (vLin.mVGaps.Count > 0 && vLinType.IncludeLinGaps(vLin)) {
                        for (int j = 0; j < vLin.mVGaps.Count; j++) {
                            cVGap vGap = vLin.mVGaps[j];
                            string vsContextGap = vsVFEntryShort + "." + gV.DataStr(viILang) + "A" + "." + gV.DataStrDigits(i, 2, true) + "." + gV.DataStr(j);
                            string vsText;
                            // A gap without audio falls back to its content text, so it is still
                            // listed under that text.
                            if (vGap.mVMeds.HasAud) {
                                vsText = vGap.mVMeds.TypeAud.FirstElem.msText;
                            } else {
                                vsText = vGap.Cont.TextSum(cVBits.nControlStyle.Ignore);
                            }
                            cAudioListInstance audInstance = new cAudioListInstance(vInstanceModel, vLin.IsPhr, vGap.mVMeds.Signature, vsContextGap);
                            // Gap texts pass false, so they join the current context instead of
                            // forcing a new one.
                            viNAdded += AddText(vbOnlyMissingAudio, vsText, false, vVF, viILang, audInstance, contextInfo, vAudSources);
                        }
                    }
                }
            }
            return viNAdded;
        }

        /// <summary>
        /// Without vbOnlyMissingAudio, every text gets an instance, and repeated texts add
        /// instances to the same item. In missing-audio mode, a text found in vAudSources returns 1
        /// and adds nothing, an already listed text adds nothing, and any other text is added under
        /// a context.
        /// </summary>
        private int AddText(bool vbOnlyMissingAudio, string vsText, bool vbIsPhrMain, cVF vVF, int viILang, cAudioListInstance vInstance, cContextInfo vContextInfo , 
                            cMediaTypeSources vAudSources) {

            // The text "--" is never listed.
            if (vsText == "--") {
                return 0;
            }
            int viNAdded = 0;



            if (vbOnlyMissingAudio) {
                if (vAudSources.HasFileOrString(vsText, false)) {
                    viNAdded++;
                } else if (ItemID(vsText, false) < 0) {
                    // A new context is opened when none is active or the text is a main phrase.
                    // miContextID is a list-wide counter that starts at 0 and is not saved, so the
                    // first context in a list is 1.
                    if ((vContextInfo.miContextID < 0) | vbIsPhrMain) {
                        miContextID = miContextID + 1;
                        vContextInfo.miContextID = miContextID;
                    }
                    // The context ID and a '.' go in front of the instance's own sort key;
                    // AddVEntry reads this prefix back, and SortByItemInstanceSortKey groups items
                    // by it.
                    vInstance.msSortKey = gV.DataStrDigits(vContextInfo.miContextID, 5, true) + "." + vInstance.msSortKey;

                    AddItemInstance(vsText, vInstance);
                }
            } else {
                AddItemInstance(vsText, vInstance);
            }

            return viNAdded;
        }




        /// <summary>
        /// Adds the key of every file in vSource whose status is OK and whose kind matches
        /// veContent: Wrd takes keys that are not TSent, Phr only TSent keys, WrdAndPhr all keys,
        /// and Corrections only files with status OK_CorrectAudio. Keys already listed stay
        /// unchanged, and new keys become items without instances.
        /// </summary>
        internal void AddAudioTable(cAudioTable vSource, cAudioTableFile.nStatusCondition veStatusCondition, cMediaCollInfo.nContent veContent = cMediaCollInfo.nContent.WrdAndPhr) {
            foreach (cAudioTableFile tfInt in vSource.mFiles) {
                if (tfInt.StatusIsOK) {
                    string vsKey = tfInt.Key;
                    bool bConsider = false;
                    switch (veContent) {
                        case cMediaCollInfo.nContent.Wrd:
                            bConsider = !cMediaCollKeyRef.TextIsTSent(vsKey);
                            break;
                        case cMediaCollInfo.nContent.Phr:
                            bConsider = cMediaCollKeyRef.TextIsTSent(vsKey);
                            break;
                        case cMediaCollInfo.nContent.WrdAndPhr:
                            bConsider = true;
                            break;
                        case cMediaCollInfo.nContent.Corrections:
                            bConsider = tfInt.Status == cAudioTableFile.nStatus.OK_CorrectAudio;
                            break;
                        default:
                            // An unknown content value is reported and then handled like
                            // WrdAndPhr.
                            gM.UnexpectedCase("");
                            bConsider = true;
                            break;
                    }
                    if (bConsider) {
                        ItemID(vsKey, true);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same selection to the non-deleted key references of every media collection
        /// in vSource, except that Corrections selects nothing.
        /// </summary>
        internal void AddMedColls(cZMedCollServer vSource, cAudioTableFile.nStatusCondition veStatusCondition, cMediaCollInfo.nContent veContent = cMediaCollInfo.nContent.WrdAndPhr) {
            if (vSource.MedCollCount == 0) {
                return;
            }
            foreach (cMediaColl groupInt in vSource.mMediaColl) {
                for (int j = 0; j < groupInt.KeyRefCount; j++) {
                    cMediaCollKeyRef medInt = groupInt.KeyRef(j);
                    if (!medInt.Deleted) {
                        string vsKey = medInt.msKey;
                        bool bConsider = false;
                        switch (veContent) {
                            case cMediaCollInfo.nContent.Wrd:
                                bConsider = !cMediaCollKeyRef.TextIsTSent(vsKey);
                                break;
                            case cMediaCollInfo.nContent.Phr:
                                bConsider = cMediaCollKeyRef.TextIsTSent(vsKey);
                                break;
                            case cMediaCollInfo.nContent.WrdAndPhr:
                                bConsider = true;
                                break;
                            case cMediaCollInfo.nContent.Corrections:
                                bConsider = false; //no corrections in MedColl
                                break;
                            default:
                                gM.UnexpectedCase("");
                                bConsider = true;
                                break;
                        }
                        if (bConsider) {
                            ItemID(vsKey, true);
                        }
                    }
                }
            }
        }

        #region SortingOfToText
        /// <summary>
        /// Compares only the first instance's sort key; Math.Sign turns the ordinal result into -1,
        /// 0 or 1.
        /// </summary>
        class cCompareByInstanceSortKey : IComparer<cAudioListItem> {
            public int Compare(cAudioListItem x, cAudioListItem y) {
                return System.Math.Sign(string.CompareOrdinal(x.mInstances[0].msSortKey, y.mInstances[0].msSortKey));
            }
        }
        class cCompareByItemText : IComparer<cAudioListItem> {
            public int Compare(cAudioListItem x, cAudioListItem y) {
                return System.Math.Sign(string.CompareOrdinal(x.msText, y.msText));
            }
        }
        #endregion

        /// <summary>
        /// Records which order mjSort currently holds; ItemID needs ItemText.
        /// </summary>
        enum nSortType {
            Unsorted,
            ItemInstanceSortKey,
            ItemText,
        }
        nSortType meCurSortType;
        /// <summary>
        /// Indices into mItems in sorted order; slots past mItems.Count are spare capacity.
        /// </summary>
        internal int[] mjSort;
        /// <summary>
        /// List-wide context counter that AddText raises.
        /// </summary>
        int miContextID;

    } //cAudioList
}
