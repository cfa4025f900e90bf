/*
 * Builds one row of the export preview table. Each row keeps its parent file, the sequence step it
 * plays (if any), its start offset inside that file and its length. ToStringArray turns the row
 * into four display columns. The start time shown there adds the file's offset in the whole export
 * to the row's own offset. The content and text columns depend on the step's type.
 */
using System;
using Vok.Core.Training;

namespace Vok.Core.Export.Audio {
    
    
    
    /// <summary>
    /// One timed preview row. A null mSeqElem marks a pause between words.
    /// </summary>
    public class cSmartAudioPreviewElem {
        
        /// <summary>
        /// StartTimeTotal reads this file's mdStartTimeInTotal_sec, so rows from later files are
        /// shifted by every earlier file's length.
        /// </summary>
        internal cSmartAudioPreviewFile mFile;
        
        /// <summary>
        /// Content and Text check this for null before reading meType, so a pause row never reaches
        /// the type switches.
        /// </summary>
        internal cSmartAudioSeqElem mSeqElem;
        
        internal double mdStartTimeInFile_sec;
        
        internal double mdDuration_sec;
        
        internal string msText;
        
        internal int miVocID;
        
        internal int miVocBaseSort1;
        
        /// <summary>
        /// Content reads only this value to choose the language name: 1 gives msLang1, and 0, 2 or
        /// anything else gives msLang2.
        /// </summary>
        internal int miLang;
        
        internal string msVLinDescription;
        
        private string Duration {
            get {
                return gV.CultStr(this.mdDuration_sec, 1, true, false);
            }
        }
        
        /// <summary>
        /// Leaves text, IDs and language at empty or zero, so such a row's Text column is empty
        /// unless its step is an end pause.
        /// </summary>
        internal cSmartAudioPreviewElem(cSmartAudioPreviewFile vFile, cSmartAudioSeqElem vSeqElem, double vdDuration_sec) {
            this.mFile = vFile;
            this.mSeqElem = vSeqElem;
            // Starts where the file currently ends, so the entry must be built before it is added
            // to the file, otherwise its own duration would be counted in its start.
            this.mdStartTimeInFile_sec = vFile.mdDuration_sec;
            this.mdDuration_sec = vdDuration_sec;
            this.msText = "";
            this.miVocID = 0;
            this.miVocBaseSort1 = 0;
            this.miLang = 0;
            this.msVLinDescription = "";
        }
        
        /// <summary>
        /// Spoken-word variant; the start time comes from the file's current duration, just as in
        /// the shorter constructor.
        /// </summary>
        internal cSmartAudioPreviewElem(cSmartAudioPreviewFile vFile, cSmartAudioSeqElem vSeqElem, double vdDuration_sec, string vsText, int viVocID, int viVocBaseSort1, int viLang, string vsVLinDescription) {
            this.mFile = vFile;
            this.mSeqElem = vSeqElem;
            this.mdStartTimeInFile_sec = vFile.mdDuration_sec;
            this.mdDuration_sec = vdDuration_sec;
            this.msText = vsText;
            this.miVocID = viVocID;
            this.miVocBaseSort1 = viVocBaseSort1;
            this.miLang = viLang;
            this.msVLinDescription = vsVLinDescription;
        }
        
        /// <summary>
        /// The column order is start time, content, spoken text, duration; callers that read the
        /// array by index depend on it.
        /// </summary>
        public string[] ToStringArray(cUI vUI) {
            return new string[] {
                    this.StartTimeTotal,
                    this.Content(vUI),
                    this.Text,
                    this.Duration};
        }
        
        /// <summary>
        /// Formats total start as minutes:seconds with one decimal, padding seconds under 10.
        /// Example: 125.3 s gives 2:05.3.
        /// </summary>
        private string StartTimeTotal {
            get {
                double dAll_sec;
                dAll_sec = (this.mFile.mdStartTimeInTotal_sec + this.mdStartTimeInFile_sec);
                int iMin;
                double dSec;
                // Floor of the total divided by 60 gives whole minutes, and the remainder gives
                // seconds. For example, 65.0 s gives 1 and 5.0, which is padded to 1:05.0.
                iMin = ((int)(System.Math.Floor((dAll_sec / 60))));
                dSec = (dAll_sec % 60);
                return (gV.CultStr(iMin, true) 
                            + (":" + (((dSec < 10) ? "0" : "") 
                                    + (gV.CultStr(dSec, 1, false, false)))));
            }
        }
        
        private string Content(cUI vUI) {
            if ((this.mSeqElem == null)) {
                return vUI.Res(5480, "Pause zwischen Wörtern");
            }
            cSmartAudioSeqElem.nType eType;
            eType = this.mSeqElem.meType;
            if (((eType == cSmartAudioSeqElem.nType.Lang1) 
                        || (eType == cSmartAudioSeqElem.nType.Lang2))) {
                string dLangDesc;
                // Language 1 takes the first language name, any other value the second.
                dLangDesc = ((this.miLang == 1) ? this.mSeqElem.mParentSeq.mParentSeqs.mParentSeqSystem.msLang1 : this.mSeqElem.mParentSeq.mParentSeqs.mParentSeqSystem.msLang2);
                // The base-sort caption, the sort number, the language name and msVLinDescription
                // fill ~1 to ~4 in that order.
                return gV.Tx("~1 ~2: ~3, ~4", new string[] {
                            vUI.msBaseSortCaptDot,
                            gV.CultStr(this.miVocBaseSort1, true),
                            dLangDesc,
                            this.msVLinDescription});
            }
            else {
                // Silences and pauses describe themselves through the step's own ToText.
                return this.mSeqElem.ToText(false);
            }
        }
        
        private string Text {
            get {
                if ((this.mSeqElem == null)) {
                    return "";
                }
                switch (this.mSeqElem.meType) {
                    // An end pause shows a dashed divider, which separates one item's sequence
                    // from the next in the preview.
                    case cSmartAudioSeqElem.nType.PauseEnd:
                        return "----------";
                    case cSmartAudioSeqElem.nType.Lang1:
                    case cSmartAudioSeqElem.nType.Lang2:
                        return this.msText;
                    // Silences and mid pauses leave the text column empty.
                    default:
                        return "";
                }
            }
        }
    }
}
