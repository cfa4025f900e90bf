/*
 * Holds one word of a dictionary index as a reference into a source entry: the entry number plus a
 * start and length that select the word inside that entry's key. A word is built either from its
 * parts or from a binary reader. SaveIndex and LoadIndex_UNUSED use the same field order, so a
 * record written by one is read back by the other. LoadKey_UNUSED rebuilds the word text by
 * cutting it from the entry key with the stored selection.
 */
using System;
using System.Collections.Generic;

namespace Vok.Core.Dictionary
{
    internal class cIndexWord
    {
        /// <summary>
        /// Stored on disk as one byte because SaveIndex casts it to Byte, so the values must stay
        /// within 0 to 255.
        /// </summary>
        internal enum nType : short
        {
            WordFromWrd = 0,
            WordFromForm = 1,
            WordFromPhr = 2
        }

        internal nType mehType;
        internal int mjSourceEntry;
        internal short mhSelStart;
        internal short mhSelLength;

        internal string msKey;

        /// <summary>
        /// Only the word and phrase types are set here; WordFromForm never comes from this
        /// constructor.
        /// </summary>
        internal cIndexWord(int vjSourceEntry, int viSelStart, int viSelLength, bool vbFromPhr, string vsKey)
        {
            if (vbFromPhr) mehType = nType.WordFromPhr;
            else mehType = nType.WordFromWrd;
            mjSourceEntry = vjSourceEntry;
            mhSelStart = (short) gV.MinMaxInt(viSelStart, short.MinValue, short.MaxValue);
            mhSelLength = (short) gV.MinMaxInt(viSelLength, short.MinValue, short.MaxValue);
            msKey = vsKey;
        }

        internal cIndexWord(cIndex.nType veIndexType, gM.nVersion veVersion, cBinaryReader vBrd, nType vehType)
        {
            LoadIndex_UNUSED(veIndexType, veVersion, vBrd, vehType);
        }

        /// <summary>
        /// Record layout is one type byte, the entry number plus one as a 32-bit int, then the
        /// 16-bit start and length; for example, entry 0 with start 3 and length 5 writes the type,
        /// 1, 3 and 5.
        /// </summary>
        internal void SaveIndex(cIndex.nType veIndexType, cBinaryWriter vBwr)
        {
            vBwr.Write((Byte) mehType);
            vBwr.Write(mjSourceEntry + 1);
            vBwr.Write(mhSelStart);
            // The three known index types add no field between start and length; any other type
            // goes to gM.UnexpectedCase, and the length is still written afterwards.
            switch (veIndexType)
            {
                case cIndex.nType.IndexOfVF:
                    break; // Nothing
                case cIndex.nType.IndexOfEDict:
                    break; // Nothing
                case cIndex.nType.IndexOfXml:
                    break; // Nothing
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            vBwr.Write(mhSelLength);
        }

        /// <summary>
        /// Reads the record SaveIndex writes except the leading type byte, which arrives as
        /// vehType, so the reader must already be past it. Versions V1 and V2 go to
        /// gM.UnexpectedCase and return with the fields left as they were.
        /// </summary>
        internal void LoadIndex_UNUSED(cIndex.nType veIndexType, gM.nVersion veVersion, cBinaryReader vBrd, nType vehType)
        {
            if (veVersion == gM.nVersion.V1 || veVersion == gM.nVersion.V2)
            {
                gM.UnexpectedCase("");
                return;
            }
            mehType = vehType;
            // Undoes the +1 from SaveIndex, so a stored 1 becomes entry 0.
            mjSourceEntry = vBrd.ReadInt32() - 1;
            mhSelStart = vBrd.ReadInt16();
            switch (veIndexType)
            {
                case cIndex.nType.IndexOfVF:
                    break; // Nothing
                case cIndex.nType.IndexOfEDict:
                    break; // Nothing
                case cIndex.nType.IndexOfXml:
                    break; // Nothing
                default:
                    gM.UnexpectedCase("");
                    break;
            }
            mhSelLength = vBrd.ReadInt16();
        }

        private void SaveKey_UNUSED(cBinaryWriter vBwr, int viDataStart)
        {
            gM.UnexpectedCase("");
            return;
        }

        internal void LoadKey_UNUSED(cIndexLang vParentLang, gM.nVersion veVersion, cBinaryReader vBrd, int viDataStart)
        {
            // The entry is fetched through GetEntry when its slot in mEntries is null, and its key
            // is loaded when still empty, before the word is cut out.
            cIndexEntry Entry = vParentLang.mEntries[mjSourceEntry];
            if (Entry == null) Entry = vParentLang.GetEntry(vBrd, mjSourceEntry);
            if (string.IsNullOrEmpty(Entry.msKey)) Entry.LoadKey(vParentLang, veVersion, vBrd, viDataStart);
            // mhSelStart is 1-based: a start of 3 with length 4 on the key "abcdefgh" yields
            // "cdef".
            msKey = Entry.msKey.Substring(mhSelStart - 1, mhSelLength);
        }

        internal static bool VLinsAreEqual_UNUSED(cIndexWord vEntry1, cIndexWord vEntry2, cIndexLang vParentLang)
        {
            if (vEntry1 == null && vEntry2 == null) return true;
            if (vEntry1 == null || vEntry2 == null) return false;
            // Two words are equal when both are null or when their source entries compare equal;
            // their own selections are not compared.
            return cIndexEntry.VLinsAreEqual(vParentLang.mEntries[vEntry1.mjSourceEntry], vParentLang.mEntries[vEntry2.mjSourceEntry]);
        }

    }
}
