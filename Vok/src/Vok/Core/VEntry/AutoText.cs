/*
 * Marks spans ("bits") in a text and steps through every on/off combination of them, rebuilding
 * the text with only the chosen bits kept; it also groups fourteen cAutoText settings and holds
 * small helpers for gap guessing. cAutoTextBits keeps its bits sorted and non-overlapping through
 * AddBit. CounterReset then allocates one flag per bit, and CounterIncrement steps those flags
 * like a binary counter. CounterToRtf copies text from the old cRtf into the new one under the
 * current flags and asks the space helpers which space flag to pass along. cAutoTexts sends
 * lookups, copying, loading and saving to its fourteen instances in one fixed order, and
 * cGapGuessingKey splits a key into words whose best match scores it tracks.
 */
namespace Vok.Core.VEntry {
    using Vok.Core.Lang;
    using Vok.Core.Upgrade;
    using System;
    using System.Collections.Generic;

    internal class cAutoTextBits {
        /// <summary>
        /// Kept sorted by mkStart with no two bits overlapping, because AddBit rejects a bit that
        /// overlaps one already held and removes any bit the new one covers.
        /// </summary>
        internal List<cAutoTextBit> mBits = new List<cAutoTextBit>();
        /// <summary>
        /// One flag per entry of mBits, in the same order; true means CounterToRtf copies that bit.
        /// In this class only CounterReset allocates it, so call CounterReset after the last AddBit
        /// and before any Counter method or CounterToRtf; a bit added later has no flag, and
        /// indexing it fails.
        /// </summary>
        internal bool[] mbUseBit;

        internal void Clear() {
            // Leaves mbUseBit as it is, so CounterReset must run again before the flags match the
            // list.
            mBits.Clear();
        }

        internal int Count_UNUSED {
            get { return mBits.Count; }
        }

        private void RemoveBit(int vjIBit) {
            mBits.RemoveAt(vjIBit);
        }

        private void InsertBit(cAutoTextBit vNewBit, int vjInsertAt) {
            mBits.Insert(vjInsertAt, vNewBit);
        }

        /// <summary>
        /// Adds a span unless it lies within an existing one or partly overlaps it; a span that
        /// covers existing ones replaces them. Example with bits 2..4 and 6..8: adding 3..7 is
        /// ignored because 3 falls inside 2..4, while adding 1..9 removes both and leaves only
        /// 1..9.
        /// </summary>
        internal void AddBit(cAutoTextBit vNewBit) {
            foreach (cAutoTextBit x in mBits) {
                //ignore addBit if <vNewBit> is already contained
                if (vNewBit.mkStart >= x.mkStart && vNewBit.mkEnd <= x.mkEnd) {
                    return;
                }
                // Together with the next test this catches a new bit that starts strictly inside x
                // or ends strictly inside x; a new bit that starts exactly at x.mkStart and
                // reaches past x is not caught here, so it goes on to replace x.
                if (vNewBit.mkStart > x.mkStart && vNewBit.mkStart <= x.mkEnd) {
                    //ignore addBit if part or all of <vNewBit> is already contained
                    return;
                } else if (vNewBit.mkEnd >= x.mkStart && vNewBit.mkEnd < x.mkEnd) {
                    //ignore addBit if part or all of <vNewBit> is already contained
                    return;
                }
            }
            //delete existing bits that are completely within the new bit
            int i = 0;
            // Removal shifts the later items down, so i only advances when nothing was removed at
            // that index.
            while (i < mBits.Count) {
                if (vNewBit.mkStart <= mBits[i].mkStart && vNewBit.mkEnd >= mBits[i].mkEnd) {
                    RemoveBit(i);
                    //do not increment
                } else {
                    i++;
                }
            }
            //add the new bit at the correct position
            bool bAdded = false;
            if (mBits.Count > 0) {
                // Inserts before the first bit that starts after the new one, which keeps the list
                // sorted by mkStart; if there is no such bit, the new bit goes at the end.
                for (int k = 0; k < mBits.Count; k++) {
                    if (mBits[k].mkStart > vNewBit.mkStart) {
                        InsertBit(vNewBit, k);
                        bAdded = true;
                        break;
                    }
                }
            }
            if (!bAdded) {
                InsertBit(vNewBit, mBits.Count);
                bAdded = true;
            }
        }

        internal void CounterReset() {
            if (mBits.Count == 0) {
                return;
            }
            // Allocates a fresh all-false array with one flag per bit (the size expression equals
            // mBits.Count), so the counter starts from the combination that keeps no bit; with no
            // bits the method returns above and allocates nothing.
            mbUseBit = new bool[(mBits.Count - 1) + 1];
        }

        //true if every bit is set
        internal bool CounterLast() {
            // An empty list reports true without touching mbUseBit.
            if (mBits.Count == 0) {
                return true;
            }
            foreach (bool x in mbUseBit) {
                if (!x) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Treats mbUseBit as a binary number with index 0 as the lowest digit and adds one:
        /// leading true flags become false until the first false flag becomes true. With two bits
        /// the flags run FF, TF, FT, TT and then back to FF, so stepping the counter visits every
        /// subset of bits once.
        /// </summary>
        internal bool CounterIncrement(bool vbTrueIfAllIsTrue = false) {
            //if not bits have yet been established, return True
            if (mBits.Count == 0) {
                return true;
            }
            //increment
            int i = 0;
            while (i < mBits.Count) {
                if (mbUseBit[i]) {
                    mbUseBit[i] = false;
                    i++;
                } else {
                    mbUseBit[i] = true;
                    break;
                }
            }
            //if all bits are True, return True
            if (vbTrueIfAllIsTrue) {
                for (i = 0; i < mBits.Count; i++) {
                    //exit if at least one bit is False
                    if (mbUseBit[i] == false) {
                        return false;
                    }
                }
                return true;
            } else {
                // i only reaches mBits.Count when every flag was true and has just been cleared,
                // so true here means the counter wrapped round to all false.
                return (i >= mBits.Count);
            }
        }

        private bool BitIsFollowedBySpace_UNUSED(int vjBit) {
            //search forward to find the next "unused" bit
            //but stop when anything between the given bit and its successor
            //cannot possibly form an autophrase.
            //Will also return "False" if any unused got a left or right brace
            while (true) {
                cAutoTextBit bit = mBits[vjBit];
                if (bit.mbHasSpaceRight) {
                    return true;
                } else if (vjBit + 1 < mBits.Count && bit.StartOfNextBit <= mBits[vjBit + 1].EndOfPreviousBit) {
                    return false;
                }
                vjBit += 1;
                if (!(vjBit < mBits.Count)) {
                    return false;
                }
                bit = mBits[vjBit];
                if (!mbUseBit[vjBit]) {
                    if (bit.mbHasBrackLeft || bit.mbHasBrackRight) {
                        return false;
                    }
                }
                if (bit.mbHasSpaceLeft) {
                    return true;
                } else if (mbUseBit[vjBit]) {
                    return false;
                }
            }
        }

        /// <summary>
        /// Walks left from a kept bit. It returns true at a space on the left edge of the current
        /// bit or the right edge of the previous one. It returns false when text lies between the
        /// two bits, when the previous bit is kept but has no right space, or when the walk passes
        /// index 0. An unused previous bit with neither space nor bracket is stepped over, and its
        /// own left edge is tested on the next round.
        /// </summary>
        private bool BitIsPrecededBySpace(int vjBit) {
            //search backward to find the next "unused" bit
            //but stop when anything between the "current" bit and its predecessor
            //could not possibly form an autophrase.
            //Will also return "False" if any unused got a left or right brace
            do {
                cAutoTextBit bit = mBits[vjBit];
                if (bit.mbHasSpaceLeft) {
                    return true;
                } else if (vjBit > 0 && bit.EndOfPreviousBit >= mBits[vjBit - 1].StartOfNextBit) {
                    return false;
                }
                vjBit -= 1;
                if (vjBit >= 0) {
                    bit = mBits[vjBit];
                    if (!mbUseBit[vjBit]) {
                        if (bit.mbHasBrackLeft || bit.mbHasBrackRight) {
                            return false;
                        }
                    }
                    if (bit.mbHasSpaceRight) {
                        return true;
                    } else if (mbUseBit[vjBit]) {
                        return false;
                    }
                }
            } while (vjBit >= 0);
            // Reached only after the walk has stepped below index 0 without finding a space.
            return false;
        }

        private bool TextIsFollowedBySpace_UNUSED(int vjBit) {
            //search forward to find the next "unused" bit AND to find out if there is a space
            //but stop when anything between the given bit and its successor
            //cannot possibly form an autophrase.
            //Will also return "False" if any unused got a left or right brace
            while (vjBit + 1 < mBits.Count) {
                vjBit += 1;
                cAutoTextBit bit = mBits[vjBit];
                if (!mbUseBit[vjBit]) {
                    if (bit.mbHasBrackLeft || bit.mbHasBrackRight) {
                        return false;
                    }
                }
                if (bit.mbHasSpaceLeft) {
                    return true;
                } else if (mbUseBit[vjBit]) {
                    return false;
                } else if (bit.mbHasSpaceRight) {
                    return true;
                } else if (vjBit + 1 < mBits.Count && bit.StartOfNextBit <= mBits[vjBit + 1].EndOfPreviousBit) {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Decides whether a space comes before the text that follows bit vjBit. Unlike
        /// BitIsPrecededBySpace it starts at vjBit itself: a right space on that bit gives true and
        /// a kept bit without one gives false. An unused bit is looked through by its left space
        /// and then by the bit before it, stopping with false at gap text or before index 0.
        /// </summary>
        private bool TextIsPrecededBySpace(int vjBit) {
            //search backwards to find the next "unused" bit AND to find out if there is a space
            //but stop when anything between the given bit and its successor
            //cannot possibly form an autophrase.
            //Will also return "False" if any unused got a left or right brace
            while (vjBit >= 0) {
                //The loop for vjBit is decrementing !!!
                cAutoTextBit bit = mBits[vjBit];
                // The bracket test comes first, so an unused bit with a bracket flag gives false
                // even when it also carries a space flag.
                if (!mbUseBit[vjBit]) {
                    if (bit.mbHasBrackLeft || bit.mbHasBrackRight) {
                        return false;
                    }
                }
                if (bit.mbHasSpaceRight) {
                    return true;
                } else if (mbUseBit[vjBit]) {
                    return false;
                } else if (bit.mbHasSpaceLeft) {
                    return true;
                } else if (vjBit >= 1 && bit.EndOfPreviousBit >= mBits[vjBit - 1].StartOfNextBit) {
                    return false;
                }
                vjBit -= 1;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds vRtfNew from vRtfOld under the current flags: text before the first bit,
        /// between bits and after the last bit is always copied, while a bit's own range is copied
        /// only when its flag is true. With no bits it copies the whole text, or nothing when the
        /// old text has no content.
        /// </summary>
        internal void CounterToRtf(cRtf vRtfOld, cRtf vRtfNew, bool vbMayHaveDeletedStylesInBracks) {
            vRtfNew.Clear();
            if (mBits.Count == 0) {
                if (gV.StrHasContent(vRtfOld.msText)) {
                    vRtfNew.Append(vRtfOld, 0, vRtfOld.msText.Length);
                }
                return;
            }
            //Fail Safe
            if (mBits[0].EndOfPreviousBit >= 0) {
                // Copies positions 0 through the first bit's EndOfPreviousBit, which is everything
                // in front of it; the guard skips the call when that end is negative.
                vRtfNew.Append(vRtfOld, 0, (mBits[0].EndOfPreviousBit + 1));
            }
            for (int i = 0; i < mBits.Count; i++) {
                cAutoTextBit b = mBits[i];
                if (mbUseBit[i]) {
                    // The space flag is only computed once the output has content, so the first
                    // piece appended always gets false; BitIsPrecededBySpace looks past dropped
                    // bits to decide it.
                    bool bSpaceL = gV.StrHasContent(vRtfNew.msText) && BitIsPrecededBySpace(i);
                    vRtfNew.Append(vRtfOld, b.mkStart, b.miLength, bSpaceL);
                }
                // The gap after bit i ends just before the next bit, or at the last character of
                // the old text after the final bit. kTo is inclusive, hence the +1: with
                // StartOfNextBit 5 and kTo 7 the length is 3, covering positions 5, 6 and 7.
                int kTo = 0;
                if (i + 1 < mBits.Count) {
                    kTo = mBits[i + 1].EndOfPreviousBit;
                } else {
                    kTo = vRtfOld.msText.Length - 1;
                }
                if (b.StartOfNextBit <= kTo) {
                    // For gap text the flag comes from TextIsPrecededBySpace, which starts from
                    // bit i itself, so the spacing of a dropped bit can still count.
                    bool bSpaceR = gV.StrHasContent(vRtfNew.msText) && TextIsPrecededBySpace(i);
                    vRtfNew.Append(vRtfOld, b.StartOfNextBit, kTo + 1 - b.StartOfNextBit, bSpaceR);
                }
            }
            //1961: clean up leftover brackets
            if (vbMayHaveDeletedStylesInBracks && !vRtfOld.msText.Contains("()")) {
                vRtfNew.RemovePrefixB("() ");
                vRtfNew.RemoveSuffixB(" ()");
                vRtfNew.Replace(" () ", " ");
            }
            // Same cleanup for square brackets, decided independently of the round ones.
            if (vbMayHaveDeletedStylesInBracks && !vRtfOld.msText.Contains("[]")) {
                vRtfNew.RemovePrefixB("[] ");
                vRtfNew.RemoveSuffixB(" []");
                vRtfNew.Replace(" [] ", " ");
            }
        }
    }
    /// <summary>
    /// Holds fourteen cAutoText settings, one per nAutoType for words and one per type for phrases,
    /// plus the language and the meRigUseInf choice. Every bulk method visits them in the same
    /// order: word Rig to Txt, then phrase Rig to Txt.
    /// </summary>
    internal class cAutoTexts {
        internal Vok.Core.Lang.cIsoLang mIsoLang;
        internal cAutoText mAutoWrdRig;
        internal cAutoText mAutoWrdPuz;
        internal cAutoText mAutoWrdAud;
        internal cAutoText mAutoWrdPho;
        internal cAutoText mAutoWrdPic;
        internal cAutoText mAutoWrdVid;
        internal cAutoText mAutoWrdTxt;
        internal cAutoText mAutoPhrRig;
        internal cAutoText mAutoPhrPuz;
        internal cAutoText mAutoPhrAud;
        internal cAutoText mAutoPhrPho;
        internal cAutoText mAutoPhrPic;
        internal cAutoText mAutoPhrVid;
        internal cAutoText mAutoPhrTxt;
        /// <summary>
        /// Save writes this as an int after the fourteen settings; its number is also what
        /// IndexInCbo returns and FromCboIndex takes.
        /// </summary>
        internal nRigUseInf meRigUseInf;

        /// <summary>
        /// Implicit values None = 0, First = 1, All = 2.
        /// </summary>
        internal enum nRigUseInf {
            None,
            First,
            All
        }

        internal cAutoTexts() {
            InitAutoTexts();
            meRigUseInf = nRigUseInf.None;
        }

        /// <summary>
        /// Builds the fourteen settings first, because Load fills existing instances rather than
        /// creating them.
        /// </summary>
        internal cAutoTexts(cBinaryReader vBrd, cIsoLang vIsoLang) {
            InitAutoTexts();
            Load(vBrd, vIsoLang);
        }

        /// <summary>
        /// The bool argument matches the field names: true for the phrase fields, false for the
        /// word fields. mIsoLang stays null until Load, LoadVT4, CopyFrom or the IsoLang setter
        /// assigns it.
        /// </summary>
        private void InitAutoTexts() {
            mIsoLang = null;
            mAutoWrdRig = new cAutoText(this, cAutoText.nAutoType.Rig, false);
            mAutoWrdPuz = new cAutoText(this, cAutoText.nAutoType.Puz, false);
            mAutoWrdAud = new cAutoText(this, cAutoText.nAutoType.Aud, false);
            mAutoWrdPho = new cAutoText(this, cAutoText.nAutoType.Pho, false);
            mAutoWrdPic = new cAutoText(this, cAutoText.nAutoType.Pic, false);
            mAutoWrdVid = new cAutoText(this, cAutoText.nAutoType.Vid, false);
            mAutoWrdTxt = new cAutoText(this, cAutoText.nAutoType.Txt, false);
            //
            mAutoPhrRig = new cAutoText(this, cAutoText.nAutoType.Rig, true);
            mAutoPhrPuz = new cAutoText(this, cAutoText.nAutoType.Puz, true);
            mAutoPhrAud = new cAutoText(this, cAutoText.nAutoType.Aud, true);
            mAutoPhrPho = new cAutoText(this, cAutoText.nAutoType.Pho, true);
            mAutoPhrPic = new cAutoText(this, cAutoText.nAutoType.Pic, true);
            mAutoPhrVid = new cAutoText(this, cAutoText.nAutoType.Vid, true);
            mAutoPhrTxt = new cAutoText(this, cAutoText.nAutoType.Txt, true);
        }

        /// <summary>
        /// Clears each setting in place rather than replacing it, so references obtained from
        /// AutoText still point at instances held here.
        /// </summary>
        internal void Clear() {
            mIsoLang = null;
            mAutoWrdRig.Clear();
            mAutoWrdPuz.Clear();
            mAutoWrdAud.Clear();
            mAutoWrdPho.Clear();
            mAutoWrdPic.Clear();
            mAutoWrdVid.Clear();
            mAutoWrdTxt.Clear();
            mAutoPhrRig.Clear();
            mAutoPhrPuz.Clear();
            mAutoPhrAud.Clear();
            mAutoPhrPho.Clear();
            mAutoPhrPic.Clear();
            mAutoPhrVid.Clear();
            mAutoPhrTxt.Clear();
            meRigUseInf = nRigUseInf.None;
        }

        /// <summary>
        /// Constructs a new cIsoLang from the source's instead of storing the source's reference,
        /// then copies each setting into this object's existing instance, every call with the same
        /// false argument.
        /// </summary>
        internal void CopyFrom(cAutoTexts vSource) {
            mIsoLang = new cIsoLang(vSource.mIsoLang);
            mAutoWrdRig.CopyFrom(vSource.mAutoWrdRig, false);
            mAutoWrdPuz.CopyFrom(vSource.mAutoWrdPuz, false);
            mAutoWrdAud.CopyFrom(vSource.mAutoWrdAud, false);
            mAutoWrdPho.CopyFrom(vSource.mAutoWrdPho, false);
            mAutoWrdPic.CopyFrom(vSource.mAutoWrdPic, false);
            mAutoWrdVid.CopyFrom(vSource.mAutoWrdVid, false);
            mAutoWrdTxt.CopyFrom(vSource.mAutoWrdTxt, false);
            mAutoPhrRig.CopyFrom(vSource.mAutoPhrRig, false);
            mAutoPhrPuz.CopyFrom(vSource.mAutoPhrPuz, false);
            mAutoPhrAud.CopyFrom(vSource.mAutoPhrAud, false);
            mAutoPhrPho.CopyFrom(vSource.mAutoPhrPho, false);
            mAutoPhrPic.CopyFrom(vSource.mAutoPhrPic, false);
            mAutoPhrVid.CopyFrom(vSource.mAutoPhrVid, false);
            mAutoPhrTxt.CopyFrom(vSource.mAutoPhrTxt, false);
            meRigUseInf = vSource.meRigUseInf;
        }

        /// <summary>
        /// Maps a media type to its nAutoType through cAutoText.AutoTypeOfMedType and hands over to
        /// the overload below.
        /// </summary>
        internal cAutoText AutoText(bool vbForPhr, gM.nMT veMT) {
            return this.AutoText(vbForPhr, cAutoText.AutoTypeOfMedType(veMT));
        }

        /// <summary>
        /// Returns the instance held here, not a new one, so changes made through it change this
        /// set; an unlisted type calls gM.UnexpectedCase and then falls through to return null.
        /// </summary>
        internal cAutoText AutoText(bool vbForPhr, cAutoText.nAutoType veType) {
            if (vbForPhr) {
                switch (veType) {
                    case cAutoText.nAutoType.Rig:
                        return mAutoPhrRig;
                    case cAutoText.nAutoType.Puz:
                        return mAutoPhrPuz;
                    case cAutoText.nAutoType.Aud:
                        return mAutoPhrAud;
                    case cAutoText.nAutoType.Pho:
                        return mAutoPhrPho;
                    case cAutoText.nAutoType.Pic:
                        return mAutoPhrPic;
                    case cAutoText.nAutoType.Vid:
                        return mAutoPhrVid;
                    case cAutoText.nAutoType.Txt:
                        return mAutoPhrTxt;
                    default:
                        gM.UnexpectedCase("");
                        break;
                }
            } else {
                switch (veType) {
                    case cAutoText.nAutoType.Rig:
                        return mAutoWrdRig;
                    case cAutoText.nAutoType.Puz:
                        return mAutoWrdPuz;
                    case cAutoText.nAutoType.Aud:
                        return mAutoWrdAud;
                    case cAutoText.nAutoType.Pho:
                        return mAutoWrdPho;
                    case cAutoText.nAutoType.Pic:
                        return mAutoWrdPic;
                    case cAutoText.nAutoType.Vid:
                        return mAutoWrdVid;
                    case cAutoText.nAutoType.Txt:
                        return mAutoWrdTxt;
                    default:
                        gM.UnexpectedCase("");
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads each setting from the VT4 data for language viLang, then reads the rig choice from
        /// a per-language property; versions V1 and V2 are refused before anything, mIsoLang
        /// included, is changed.
        /// </summary>
        internal void LoadVT4(gM.nVersion veVersion, cVFVT4 vVFVT4, int viLang, cIsoLang vIsoLang, bool vbDelStylesInBracks) {
            if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2) {
                gM.UnexpectedCase("");
                return;
            }
            mIsoLang = vIsoLang;
            mAutoWrdRig.LoadVT4(veVersion, vVFVT4, viLang, vbDelStylesInBracks);
            mAutoWrdPuz.LoadVT4(veVersion, vVFVT4, viLang, vbDelStylesInBracks);
            mAutoWrdAud.LoadVT4(veVersion, vVFVT4, viLang, vbDelStylesInBracks);
            mAutoWrdPho.LoadVT4(veVersion, vVFVT4, viLang, vbDelStylesInBracks);
            mAutoWrdPic.LoadVT4(veVersion, vVFVT4, viLang, vbDelStylesInBracks);
            mAutoWrdVid.LoadVT4(veVersion, vVFVT4, viLang, vbDelStylesInBracks);
            mAutoWrdTxt.LoadVT4(veVersion, vVFVT4, viLang, vbDelStylesInBracks);
            mAutoPhrRig.LoadVT4(veVersion, vVFVT4, viLang, vbDelStylesInBracks);
            mAutoPhrPuz.LoadVT4(veVersion, vVFVT4, viLang, vbDelStylesInBracks);
            mAutoPhrAud.LoadVT4(veVersion, vVFVT4, viLang, vbDelStylesInBracks);
            mAutoPhrPho.LoadVT4(veVersion, vVFVT4, viLang, vbDelStylesInBracks);
            mAutoPhrPic.LoadVT4(veVersion, vVFVT4, viLang, vbDelStylesInBracks);
            mAutoPhrVid.LoadVT4(veVersion, vVFVT4, viLang, vbDelStylesInBracks);
            mAutoPhrTxt.LoadVT4(veVersion, vVFVT4, viLang, vbDelStylesInBracks);
            // The key carries the language as "AutoRigUseInf_" followed by gV.DataStr(viLang); a
            // missing property means None, and if converting its value throws, the choice also
            // becomes None.
            if (vVFVT4.GetProp("AutoRigUseInf_" + gV.DataStr(viLang)) == null) {
                meRigUseInf = nRigUseInf.None;
            } else {
                try {
                    meRigUseInf = (cAutoTexts.nRigUseInf)gV.DataInt(vVFVT4.GetProp("AutoRigUseInf_" + gV.DataStr(viLang)), 0);
                } catch (Exception) {
                    gM.UnexpectedCase("");
                    meRigUseInf = nRigUseInf.None;
                }
            }
        }

        /// <summary>
        /// Writes the fourteen settings in the fixed order, then the rig choice as an int; Load
        /// must read in exactly this order. vBwr must really be a cDataWriter, or the cast throws
        /// InvalidCastException.
        /// </summary>
        internal void Save(cBinaryWriter vBwr) {
            mAutoWrdRig.Save(vBwr);
            mAutoWrdPuz.Save(vBwr);
            mAutoWrdAud.Save(vBwr);
            mAutoWrdPho.Save(vBwr);
            mAutoWrdPic.Save(vBwr);
            mAutoWrdVid.Save(vBwr);
            mAutoWrdTxt.Save(vBwr);
            mAutoPhrRig.Save(vBwr);
            mAutoPhrPuz.Save(vBwr);
            mAutoPhrAud.Save(vBwr);
            mAutoPhrPho.Save(vBwr);
            mAutoPhrPic.Save(vBwr);
            mAutoPhrVid.Save(vBwr);
            mAutoPhrTxt.Save(vBwr);
            ((cDataWriter)vBwr).Write((int)meRigUseInf);
        }

        /// <summary>
        /// Mirrors Save: fourteen settings, then one int for the rig choice; if that last read
        /// throws, the choice becomes None instead of the whole load failing.
        /// </summary>
        internal void Load(cBinaryReader vBrd, cIsoLang vIsoLang) {
            mIsoLang = vIsoLang;
            mAutoWrdRig.Load(vBrd);
            mAutoWrdPuz.Load(vBrd);
            mAutoWrdAud.Load(vBrd);
            mAutoWrdPho.Load(vBrd);
            mAutoWrdPic.Load(vBrd);
            mAutoWrdVid.Load(vBrd);
            mAutoWrdTxt.Load(vBrd);
            mAutoPhrRig.Load(vBrd);
            mAutoPhrPuz.Load(vBrd);
            mAutoPhrAud.Load(vBrd);
            mAutoPhrPho.Load(vBrd);
            mAutoPhrPic.Load(vBrd);
            mAutoPhrVid.Load(vBrd);
            mAutoPhrTxt.Load(vBrd);
            try {
                meRigUseInf = (nRigUseInf)vBrd.ReadInt32();
            } catch (Exception) {
                //might be m3b...nothing to read
                gM.UnexpectedCase("");
                meRigUseInf = nRigUseInf.None;
            }
        }

        /// <summary>
        /// Applies SetPrefs to every setting and resets the rig choice to None, leaving mIsoLang
        /// unchanged.
        /// </summary>
        internal void SetPrefs() {
            mAutoWrdRig.SetPrefs();
            mAutoWrdPuz.SetPrefs();
            mAutoWrdAud.SetPrefs();
            mAutoWrdPho.SetPrefs();
            mAutoWrdPic.SetPrefs();
            mAutoWrdVid.SetPrefs();
            mAutoWrdTxt.SetPrefs();
            mAutoPhrRig.SetPrefs();
            mAutoPhrPuz.SetPrefs();
            mAutoPhrAud.SetPrefs();
            mAutoPhrPho.SetPrefs();
            mAutoPhrPic.SetPrefs();
            mAutoPhrVid.SetPrefs();
            mAutoPhrTxt.SetPrefs();
            meRigUseInf = nRigUseInf.None;
        }

        internal cIsoLang IsoLang {
            get { return this.mIsoLang; }
            set { this.mIsoLang = value; }
        }
        /// <summary>
        /// The enum's number: 0 None, 1 First, 2 All for the defined values.
        /// </summary>
        internal int IndexInCbo {
            get { return (int)this.meRigUseInf; }
        }
        /// <summary>
        /// Inverse of IndexInCbo: 0 gives None, 1 First, 2 All.
        /// </summary>
        internal void FromCboIndex(int viIndex) {
            try {
                this.meRigUseInf = (nRigUseInf)viIndex;
            } catch (Exception) {
                gM.UnexpectedCase("");
                meRigUseInf = nRigUseInf.None;
            }
        }
    }
    /// <summary>
    /// Only carries the nCertainty levels; the private constructor stops instances being created
    /// outside the class.
    /// </summary>
    internal class cGapGuessing {
        private cGapGuessing() {
        }

        /// <summary>
        /// Ordered Low, Medium, High with the values 0, 1, 2.
        /// </summary>
        internal enum nCertainty {
            Low,
            Medium,
            High
        }
    }
    /// <summary>
    /// Splits a key text into words and keeps, for each word, the best score seen and the index of
    /// the word in a sentence that gave it.
    /// </summary>
    internal class cGapGuessingKey {
        internal class cKeyWord {
            internal string msText;
            internal int mjBestWordInSent;
            /// <summary>
            /// Starts at 0 from the constructor, so until ResetBestResult runs, only positive
            /// results are recorded.
            /// </summary>
            internal float mfBestResult;

            internal cKeyWord(string vsText) {
                this.msText = vsText;
                this.mjBestWordInSent = -1;
                this.mfBestResult = 0f;
            }

            /// <summary>
            /// Keeps only a strictly greater result, so on a tie the earlier word index stays;
            /// mjBestWordInSent stays -1 until some result wins.
            /// </summary>
            internal void EnterResult(float vfResult, int vjWordInSent) {
                if (vfResult > this.mfBestResult) {
                    this.mfBestResult = vfResult;
                    this.mjBestWordInSent = vjWordInSent;
                }
            }
        }

        internal List<cKeyWord> mKeyWords = new List<cKeyWord>();

        /// <summary>
        /// A word is a run of letters, digits and round brackets; any other character ends it, and
        /// jWordStart holds the start index plus one. Tracing "ab, c": "ab" ends at the comma at
        /// index 2, giving Substring(0, 2); "c" starts at 4 (jWordStart 5) and ends on the extra
        /// pass with jChar equal to the length 5, giving Substring(4, 1).
        /// </summary>
        internal cGapGuessingKey(string sIKey) {
            mKeyWords.Clear();
            bool bInword = false;
            int jWordStart = 0;
            // Runs one step past the last character so that a word reaching the end of the key is
            // still added; an empty key yields no words.
            for (int jChar = 0; jChar <= sIKey.Length; jChar++) {
                //fail safe: Oct-2022
                bool bLetToDot;
                if (jChar == sIKey.Length) {
                    bLetToDot = false;
                } else {
                    char ch = sIKey[jChar];
                    if (ch == '(' || ch == ')') {
                        bLetToDot = true;
                    } else {
                        bLetToDot = Char.IsLetterOrDigit(sIKey[jChar]);
                    }
                }
                if (bLetToDot == false) {
                    if (bInword) {
                        mKeyWords.Add(new cKeyWord(sIKey.Substring((jWordStart - 1), (jChar + 1 - jWordStart))));
                    }
                    bInword = false;
                } else if (bInword == false) {
                    bInword = true;
                    jWordStart = jChar + 1;
                }
            }
        }

        internal int WordCount {
            get { return mKeyWords.Count; }
        }

        /// <summary>
        /// Sets every best score to float.MinValue so that any later result above it replaces it;
        /// mjBestWordInSent keeps its earlier value.
        /// </summary>
        internal void ResetBestResult() {
            foreach (cKeyWord k in mKeyWords) {
                k.mfBestResult = float.MinValue;
            }
        }

        /// <summary>
        /// Mean of the best scores: 0.5 and 1.0 give 0.75. With no words the double division gives
        /// NaN rather than an exception, and a word that received no result after a reset pulls the
        /// mean down with float.MinValue.
        /// </summary>
        internal double AverageResult {
            get {
                double sum = 0;
                foreach (cKeyWord k in mKeyWords) {
                    sum += k.mfBestResult;
                }
                return sum / mKeyWords.Count;
            }
        }
    }
    internal class cGapGuessingLine {
        /// <summary>
        /// Both arrays are fixed at three entries and start with null strings and zero scores.
        /// </summary>
        internal string[] msSent = new string[3];
        internal float[] mfScore = new float[3];
    }
    internal class cGapGuessingStats {
        internal int miSentCount; //sentences searched
        internal int miFoundCount; //sentences with successfully added gapped phrases
        internal int miFoundCountSpellCheck; //sentences whith gaps putin by spellchecker

        /// <summary>
        /// Fills the placeholders: ~1 is the found plus spell-checked sentences, ~2 the sentences
        /// searched and ~3 the spell-checked ones, each formatted through gV.CultStr.
        /// </summary>
        internal string ResultMsg_DEV() {
            return gV.Tx(cUI.NoRes("In ~1 von ~2 Sätzen wurden Lücken eingetragen (davon wurden ~3 Lücken per SpellCheck-Modul ermittelt)."), new string[] { gV.CultStr(miFoundCount + miFoundCountSpellCheck, true), gV.CultStr(miSentCount, true), gV.CultStr(miFoundCountSpellCheck, true) });
        }
    }
}
