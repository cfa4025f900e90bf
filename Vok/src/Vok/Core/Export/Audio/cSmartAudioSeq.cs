/*
 * Represents one playback order, written as a string of '1' and '2' characters, that the
 * constructor expands into a list of language, silence and pause elements. Save and Load keep the
 * same field order: string, flag, element count, then the elements. ToString builds a display
 * label from the parent sequence system's language names and UI texts. LangUsed checks only
 * elements whose mbUsed flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Vok.Core.Med.Wav;

namespace Vok.Core.Export.Audio {
    
    
    
    public class cSmartAudioSeq {
        internal cSmartAudioSeqs mParentSeqs;
        internal string msSequence;
        public bool mbIsStandard;
        public List<cSmartAudioSeqElem> mElems;
        
        private cSmartAudioSeq() {
            
        }
        
        /// <summary>
        /// Turns each character into SilencePre (except the first), then Lang1 or Lang2,
        /// SilencePost and PauseMid, and adds PauseEnd at the end. For example, "12" gives Lang1,
        /// SilencePost, PauseMid, SilencePre, Lang2, SilencePost, PauseMid, PauseEnd: eight
        /// elements.
        /// </summary>
        internal cSmartAudioSeq(cSmartAudioSeqs vParentSeqs, string vsSequence, bool vbIsStandard=false) {
            int iLang= 0;
            this.mParentSeqs = vParentSeqs;
            this.msSequence = vsSequence;
            this.mbIsStandard = vbIsStandard;
            this.mElems = new List<cSmartAudioSeqElem>((4 * vsSequence.Length));
            for (int i = 0; (i 
                        < vsSequence.Length); i++) {
                switch (vsSequence[i]) {
                    case '1':
                        iLang = 1;
                        break;
                    case '2':
                        iLang = 2;
                        break;
                    default:
                        // Any other character is reported and keeps the previous character's
                        // language, or 0 for the first character. A 0 then produces a Lang2
                        // element, since only a 1 produces Lang1.
                        gM.UnexpectedCase("");
                        break;
                }
                if ((i > 0)) {
                    this.mElems.Add(new cSmartAudioSeqElem(this, cSmartAudioSeqElem.nType.SilencePre, iLang));
                }
                if ((iLang == 1)) {
                    this.mElems.Add(new cSmartAudioSeqElem(this, cSmartAudioSeqElem.nType.Lang1, iLang));
                }
                else {
                    this.mElems.Add(new cSmartAudioSeqElem(this, cSmartAudioSeqElem.nType.Lang2, iLang));
                }
                this.mElems.Add(new cSmartAudioSeqElem(this, cSmartAudioSeqElem.nType.SilencePost, iLang));
                this.mElems.Add(new cSmartAudioSeqElem(this, cSmartAudioSeqElem.nType.PauseMid, 0));
            }
            this.mElems.Add(new cSmartAudioSeqElem(this, cSmartAudioSeqElem.nType.PauseEnd, 0));
        }
        internal static int miREQ_VERSION = gV.MaxInt(new int[] {
                    30000,
                    30000});
        
        /// <summary>
        /// The parent is set before loading. The elements are read from the file rather than
        /// rebuilt from the sequence string.
        /// </summary>
        internal cSmartAudioSeq(gM.nVersion veVersion, cSmartAudioSeqs vParentSeqs, cDataReader vDrd) {
            this.mParentSeqs = vParentSeqs;
            this.Load(veVersion, vDrd);
        }
        
        /// <summary>
        /// Errors are reported at high level and not rethrown, so the caller carries on even if
        /// only part of the sequence was written.
        /// </summary>
        internal void Save(cDataWriter vDwr) {
            try {
                vDwr.Write(this.msSequence);
                vDwr.Write(this.mbIsStandard);
                vDwr.Write(this.mElems.Count);
                foreach (cSmartAudioSeqElem h in this.mElems) {
                    h.Save(vDwr);
                }
            }
            catch (Exception excep) {
                gM.ErrorMsg(gM.nErrorLevel.High, excep, "", "");
            }
        }
        
        private void Load(gM.nVersion veVersion, cDataReader vDrd) {
            int iN;
            this.msSequence = vDrd.ReadString();
            this.mbIsStandard = vDrd.ReadBool();
            // The element count written by Save sizes the list and drives the read loop.
            iN = vDrd.ReadInt32();
            this.mElems = new List<cSmartAudioSeqElem>(iN);
            for (int i = 0; (i < iN); i++) {
                this.mElems.Add(new cSmartAudioSeqElem(veVersion, this, vDrd));
            }
        }
        
        /// <summary>
        /// Returns an empty string when the parent system has no UI. A lone "1" or "2" uses a
        /// resource text with the language name substituted. Longer strings join the names with " -
        /// ", so "121" gives msLang1 - msLang2 - msLang1.
        /// </summary>
        public override string ToString() {
            int iPos;
            StringBuilder dSB = new StringBuilder();
            cUI vUI = this.mParentSeqs.mParentSeqSystem.mUI;
            if ((vUI == null)) {
                gM.UnexpectedCase("");
                return "";
            }
            switch (this.msSequence) {
                case "1":
                    dSB.Append(gV.Tx(vUI.Res(5484, "nur ~1"), new string[] {
                                this.mParentSeqs.mParentSeqSystem.msLang1}));
                    break;
                case "2":
                    dSB.Append(gV.Tx(vUI.Res(5485, "nur ~1"), new string[] {
                                this.mParentSeqs.mParentSeqSystem.msLang2}));
                    break;
                default:
                    for (iPos = 0; (iPos < this.msSequence.Length); iPos++) {
                        if ((iPos > 0)) {
                            dSB.Append(" - ");
                        }
                        switch (this.msSequence[iPos]) {
                            case '1':
                                dSB.Append(this.mParentSeqs.mParentSeqSystem.msLang1);
                                break;
                            case '2':
                                dSB.Append(this.mParentSeqs.mParentSeqSystem.msLang2);
                                break;
                        }
                    }
                    break;
            }
            // Standard sequences get the resource suffix, preceded by a space only when some text
            // already exists.
            if (this.mbIsStandard) {
                if ((dSB.Length > 0)) {
                    dSB.Append(" ");
                }
                dSB.Append(vUI.Res(5486, "(Standardeinstellung)"));
            }
            return dSB.ToString();
        }
        
        /// <summary>
        /// Resets every element to its own defaults.
        /// </summary>
        internal void SetPrefs() {
            foreach (cSmartAudioSeqElem elem in this.mElems) {
                elem.SetPrefs();
            }
        }
        
        /// <summary>
        /// True as soon as any used element is a SilencePre or SilencePost element.
        /// </summary>
        internal bool SilenceUsed_UNUSED {
            get {
                foreach (cSmartAudioSeqElem elem in this.mElems) {
                    if (elem.mbUsed) {
                        if (((elem.meType == cSmartAudioSeqElem.nType.SilencePre) 
                            || (elem.meType == cSmartAudioSeqElem.nType.SilencePost))) {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        
        /// <summary>
        /// True only if a used Lang1 or Lang2 element carries viLang; elements whose mbUsed flag is
        /// false are ignored.
        /// </summary>
        internal bool LangUsed(int viLang) {
            foreach (cSmartAudioSeqElem elem in this.mElems) {
                if (elem.mbUsed) {
                    if (((elem.meType == cSmartAudioSeqElem.nType.Lang1) 
                        || (elem.meType == cSmartAudioSeqElem.nType.Lang2))) {
                        if ((elem.miLang == viLang)) {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
