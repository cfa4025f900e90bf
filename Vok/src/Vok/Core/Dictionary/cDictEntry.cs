/*
 * Defines dictionary entry types: an abstract entry that turns itself into a checked list of
 * strings, an input holder that writes two language texts into a vocabulary file as one new entry,
 * and an abstract renderer that draws an entry into a text control. EnterToVoc creates the entry
 * through a builder, adds the lines of language 1 and then language 2, and only then writes the
 * entry and disposes the builder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Vok.Core.Dictionary;
using Vok.Core.UI;
using Vok.Core.VEntry;
using Vok.Core.VF;

namespace Vok.Core.Dictionary {
    abstract class cDictEntry {
        /// <summary>
        /// Separators of 127 characters each: em dashes between word choices, double lines between
        /// phrase choices.
        /// </summary>
        static internal string msCHOICE_WRD_SEP = new String('—', 127);
        static internal string msCHOICE_PHR_SEP = new String('═', 127);

        /// <summary>
        /// Each concrete entry builds its own checked list, shaped by the dictionary options.
        /// </summary>
        abstract internal cCheckedList<string> ToCheckedList(cDictOpt vDictOpt);
    }
    class cDictEntryInput {
        /// <summary>
        /// Indexed by language number 1 or 2; slot 0 stays unused so the indices match the language
        /// loop in EnterToVoc.
        /// </summary>
        private string[] msLang = new string[3];
        internal cDictEntryInput(string vsLang1, string vsLang2) {
            msLang[1] = vsLang1;
            msLang[2] = vsLang2;
        }

        /// <summary>
        /// Any exception is passed to gM.ErrorMsgDev rather than thrown to the caller.
        /// </summary>
        internal void EnterToVoc(cSession vSession, cDictOpt vDictOpt, cDictNewEntry vNewEntry, cAct vActDest) {
            try {
                cEntryBuilder lEntryBuilder = new cEntryBuilder(vNewEntry, vActDest.mVF, vActDest, vSession.mUser);
                lEntryBuilder.CreateNewEntry();
                for (int llang = 1; llang <= 2; llang++) {
                    // With parts "A", "", "B", A goes to the word block and B to the phrase block
                    // with a Par special.
                    string[] lParts = msLang[llang].Split(gM.msCR1_ARRAY, StringSplitOptions.None);
                    if (lParts != null) {
                        if (lParts.Length > 0) {
                            gM.nBlock lnBlock = gM.nBlock.Wrd;
                            foreach (string lsLin in lParts) {
                                if (string.IsNullOrEmpty(lsLin)) { // Leere Linie = Neuer Block
                                    lnBlock = gM.nBlock.Phr;
                                } else {
                                    cVBits lvbSpecial = new cVBits();
                                    if (lnBlock == gM.nBlock.Phr) {
                                        lvbSpecial.AddSpecial(cVBit.nSpecial.Par, "0", -1);
                                    }
                                    cVBits lvb1 = new cVBits(lsLin.Trim(), "0");
                                    lEntryBuilder.AddLin(llang, lnBlock, cVLin.nType.Normal, lvbSpecial, lvb1);
                                    // Only the first non-empty line becomes the word line; every
                                    // later line goes to the phrase block, whether or not an empty
                                    // line comes before it.
                                    lnBlock = gM.nBlock.Phr;
                                }
                            }
                        }
                    }
                }
                // If an earlier step throws, neither WriteEntry nor Dispose is reached.
                lEntryBuilder.WriteEntry(vSession, vDictOpt);
                lEntryBuilder.Dispose();
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
            }
        }
    }
    public abstract class cDictEntryRenderer {
        protected internal abstract void Dispose();
        /// <summary>
        /// Text surface the renderer writes into: it can be cleared, its length read, its selection
        /// moved to the start, and plain, coloured or styled RTF text appended.
        /// </summary>
        public abstract class cControl {
            protected internal abstract void ClearText();
            protected internal abstract int CurTextLength(bool vbIgnoreFinalCR=false);
            protected internal abstract void SelectTextStart();
            protected internal abstract void AppendText(string vsText, Font vfntFont);
            protected internal abstract void AppendText(string vsText, Font vfntFont, Color voColor, int viCharOffset);
            protected internal abstract void AppendText(cRtfUI vRtf, VEntry.Sty.cStys vStys, int viScaleAdd, short vhMainCS, cColors vColors);
        }
        /// <summary>
        /// Concrete renderers draw their entry through the cControl operations.
        /// </summary>
        public abstract void ToControl(cDictEntryRenderer.cControl vControl);
    }
}
