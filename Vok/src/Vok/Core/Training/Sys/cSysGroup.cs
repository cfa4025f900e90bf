/*
 * Bundles private copies of learning systems, each paired with its index in the shared
 * learning-system collection, so one tutorial lesson can drive several learning systems at once. A
 * group is filled from a tutorial system (one copy per tutorial box), from a single system through
 * FromSingleSys, or from a data reader. Save writes the same count-and-pairs layout that the newer
 * branch of Load reads. MakeMoreDifficult and MakeLessDifficult adjust only the copies, and
 * TransferDelay later pushes their delays into the shared collection. cSysGroupItem wraps a group
 * so it can sit in the same selection list as cSysItem entries.
 */
using System.Collections.Generic;

namespace Vok.Core.Training.Sys {

    public class cSysGroup {
        /// <summary>
        /// Positions are 0-based, unlike the 1-based arrays in cSystems; the same learning-system
        /// index may appear in several items.
        /// </summary>
        private List<cItem> mItems = new List<cItem>();

        internal cSysGroup() {
        }

        /// <summary>
        /// Builds one item per tutorial box 1..miNBox, copying the learning system that box points
        /// to, so edits to the group never touch the shared collection directly.
        /// </summary>
        internal cSysGroup(cSys vTutSys, cSystems vLearnSystems) {
            // transfer the tutorium sys and the assigned learn system(s) as one system group
            mItems = new List<cItem>(vTutSys.miNBox);
            for (int i = 1; i <= vTutSys.miNBox; i++) {
                // ValidSys clamps this index into 1..SysCount, so an index outside that range
                // still yields a system, and the clamped system is the one copied. The raw index
                // is what gets stored in the item. Example: tutorial "4/3/5/10/30/7/4/4/1/" has
                // boxes 2 and 3 both pointing to learning system 4, giving two separate copies
                // that share index 4.
                int iLearnSysIndex = vTutSys.miLearnSys[i];
                cSys learnSys = new cSys(gM.nSysType.Learn);
                learnSys.CopyFrom(vLearnSystems.ValidSys(iLearnSysIndex));
                mItems.Add(new cItem(learnSys, iLearnSysIndex));
            }
        } // New(TutSys)

        /// <summary>
        /// Replaces any previous content with exactly one item holding a copy of vSys.
        /// </summary>
        internal void FromSingleSys(cSys vSys, int viSysIndex) {
            mItems = new List<cItem>(1);
            cSys sys = new cSys(gM.nSysType.Learn);
            sys.CopyFrom(vSys);
            mItems.Add(new cItem(sys, viSysIndex));
        } // FromSingleSys

        internal int SysCount {
            get { return mItems.Count; }
        }

        /// <summary>
        /// Largest box count over all items; 0 when the group is empty.
        /// </summary>
        internal int BoxCount {
            get {
                int iMax = 0;
                foreach (var item in mItems)
                    iMax = System.Math.Max(iMax, item.mSys.miNBox);
                return iMax;
            } // Get
        } // BoxCount

        /// <summary>
        /// Together with BoxLearned this brackets the box range 1..BoxCount: 0 sits before it and
        /// BoxCount + 1 after it, so the latter moves whenever BoxCount changes.
        /// </summary>
        internal int BoxSupply {
            get { return 0; }
        }

        internal int BoxLearned {
            get { return BoxCount + 1; }
        }

        /// <summary>
        /// Takes a 0-based position. Out-of-range positions are reported and then fall back to the
        /// first item, or to null if the group is empty.
        /// </summary>
        internal cSys Sys(int vjSys) {
            if (vjSys >= 0 && vjSys < mItems.Count) {
                return mItems[vjSys].mSys;
            } else {
                gM.UnexpectedCase("");
                // Give them something to work with, as the used may not choose a recommended system this sub is usually present in error handlers (e.g. dblclick a non existing system)
                if (mItems.Count <= 0) return null;
                return mItems[0].mSys;
            }
        } // Sys

        /// <summary>
        /// Files older than the version threshold hold a single system with no count and no index,
        /// so the index comes from the caller. Newer files hold a count followed by that many
        /// (system, index) pairs, read in the same order Save writes them.
        /// </summary>
        internal void Load(cDataReader vDrd, short viSys1Index_OLD) {
            if (vDrd.FileVersion < 40013) {
                mItems = new List<cItem>(1);
                cSys sys = new cSys(gM.nSysType.Learn);
                sys.Load(vDrd);
                mItems.Add(new cItem(sys, viSys1Index_OLD));
            } else {
                int count = vDrd.ReadInt32();
                mItems = new List<cItem>(count);
                for (int i = 0; i < count; i++) {
                    // The Learning system
                    cSys sys = new cSys(gM.nSysType.Learn);
                    sys.Load(vDrd);

                    // The index of the learning system
                    int iLearnSysIndex = vDrd.ReadInt32();

                    mItems.Add(new cItem(sys, iLearnSysIndex));
                }
            }
        } // Load

        /// <summary>
        /// The count is written first so Load can size the list before reading the pairs.
        /// </summary>
        internal void Save(cDataWriter vDwr) {
            vDwr.Write(mItems.Count);
            foreach (var item in mItems) {
                item.mSys.Save(vDwr);
                vDwr.Write(item.miSysIndex);
            } // For
        } // Save

        /// <summary>
        /// Only indexes within 1..SysCount of vLearnSystems are written to; others, including 0,
        /// are skipped. When several items share an index, the one that comes last wins, because
        /// each overwrites the delays written by the one before.
        /// </summary>
        internal void TransferDelay(cSystems vLearnSystems) {
            // called from outside if a list of tut systems was successfully learned

            foreach (var item in mItems) {
                if (item.miSysIndex > 0 && item.miSysIndex <= vLearnSystems.SysCount) {
                    vLearnSystems.mSys[item.miSysIndex].CopyDelay(item.mSys);
                }
            }
        } // TransferDelay

        /// <summary>
        /// Matches by reference, so only the exact cSys objects held in this group are found; an
        /// equal copy returns null.
        /// </summary>
        private cItem ItemOfSys(cSys vSys) {
            foreach (var item in mItems) {
                if (item.mSys == vSys) return item;
            }
            return null;
        }

        /// <summary>
        /// Applies the change to every item sharing the found item's learning-system index, so all
        /// copies of one learning system stay in step. Example: if boxes 2 and 3 both copied system
        /// 4, adjusting either copy adjusts both. Unknown systems are ignored.
        /// </summary>
        internal void MakeMoreDifficult(cSys vSys, int viIBox, bool vbThrowBack, double vdFactor) {
            cItem item = ItemOfSys(vSys); if (item == null) return;
            foreach (var aItem in mItems) {
                if (aItem.miSysIndex == item.miSysIndex) {
                    aItem.mSys.MakeMoreDifficult(viIBox, vbThrowBack, vdFactor);
                }
            }
        }

        /// <summary>
        /// Mirrors MakeMoreDifficult, including the sharing of changes across items with the same
        /// index and silently ignoring systems not in the group.
        /// </summary>
        internal void MakeLessDifficult(cSys vSys, int viIBox, bool vbThrowBack, double vdFactor) {
            cItem item = ItemOfSys(vSys); if (item == null) return;
            foreach (var aItem in mItems) {
                if (aItem.miSysIndex == item.miSysIndex) {
                    aItem.mSys.MakeLessDifficult(viIBox, vbThrowBack, vdFactor);
                }
            }
        } // MakeLessDifficult

        private bool IdenticalBoxCount_UNUSED {
            get {
                foreach (var item in mItems) {
                    if (item.mSys.miNBox != mItems[0].mSys.miNBox) {
                        return false;
                    }
                }
                return true;
            } // Get
        } // IdenticalBoxCount

        /// <summary>
        /// Builds the hint from resource texts. The sentence about several learning systems is
        /// added only when there is more than one item.
        /// </summary>
        internal string InfoText(cUI vUI) {
            // Zeigt einen kurzen text zu der vorgeschlagenen Lernsysteme

            string sText = vUI.Res(8445, "Hinweis: Mit dieser Einstellung werden die V+n{{vocabulary}} Ihrer Tutoriumslektion optimal abgefragt.");
            if (mItems.Count > 1) {
                sText = sText + " " + vUI.Res(8446, "Dazu werden innerhalb derselben Tutoriumslektion unterschiedliche Lernsysteme eingesetzt.");
            }
            // The first item's box count is taken as the largest and the last item's as the
            // smallest. Example: 6 and 1 yields the ~1-formatted first-pass sentence with 6 and
            // then the fixed one-box wording; if the first count is not greater than the last, the
            // box sentences are left out.
            int iBoxMax = mItems[0].mSys.miNBox;
            int iBoxMin = mItems[mItems.Count - 1].mSys.miNBox;
            if (iBoxMax > iBoxMin) {
                sText = sText + "\r\n\r\n" + gV.Tx(vUI.Res(8447, "Z.B. müssen V+einträge, die das erste Mal trainiert werden, im Verlauf der Lektion ~1 Lernsystem-Flächen durchlaufen;"), new string[] { gV.CultStr(iBoxMax, true) });
                if (iBoxMin > 1) {
                    sText = sText + " " + gV.Tx(vUI.Res(8448, "bei der letzten Auffrischung muss ein V+eintrag hingegen nur noch ~1 Lernsystem-Flächen durchlaufen."), new string[] { gV.CultStr(iBoxMin, true) });
                } else {
                    sText = sText + " " + vUI.Res(8449, "bei der letzten Auffrischung muss ein V+eintrag hingegen nur noch 1 Fläche im Lernsystem durchlaufen.");
                }
            }
            return sText;
        }

        /// <summary>
        /// Returns the item with the most boxes; because of &gt;=, ties go to the later item.
        /// Example: counts 4, 6, 6 return the third item. The result is null only for an empty
        /// group, which the assertion reports.
        /// </summary>
        internal cSys DisplaySys {
            get {
                cSys s = null;
                foreach (var item in mItems) {
                    if (s == null || (item.mSys.miNBox >= s.miNBox)) {
                        s = item.mSys;
                    }
                }
                gM.AssertTrue(s != null);
                return s;
            } // Get 
        } // DisplaySys


        internal static int miREQ_VERSION = gV.MaxInt(30000, 30000);



        /// <summary>
        /// Pairs a private cSys copy with the index of the learning system it was copied from.
        /// </summary>
        private class cItem {
            internal cSys mSys;
            internal int miSysIndex;

            internal cItem(cSys vSys, int viSysIndex) {
                mSys = vSys;
                miSysIndex = viSysIndex;
            } // New
        } // cItem
    } // cSysGroup

    /// <summary>
    /// List entry standing for a whole group; ToString returns the fixed resource caption, so a
    /// list control shows that text.
    /// </summary>
    internal class cSysGroupItem {
        private cSysGroup mSysGroup;
        private string msCaption;

        internal cSysGroupItem(cSysGroup vSysGroup, cUI vUI) {
            mSysGroup = vSysGroup;
            msCaption = vUI.Res(8444, "Vom Tutorium vorgeschlagene Lernsysteme (empfohlen)");
        }

        internal cSysGroup SysGroup {
            get { return mSysGroup; }
        }

        override public string ToString() {
            return msCaption;
        }
    } // cSysGroupItem
} // ns
