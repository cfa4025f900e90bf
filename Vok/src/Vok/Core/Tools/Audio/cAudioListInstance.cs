/*
 * Describes entries of a generated audio list and which vocabulary line kinds go into it.
 * cAudioListInstance ties a file index, language, vocabulary ID and word-or-phrase flag to a media
 * signature and a sort key. Save and Load write and read these fields as a fixed-order binary
 * record. cAudioListLinType keeps one include flag per line kind, separately for words and
 * phrases. RefreshValues must run after the flags change so that the derived "any" flags and the
 * gap rule stay consistent.
 */
using System;
using System.Timers;
using Vok;
using Vok.Core.VEntry;
using Vok.Core.Settings;

namespace Vok.Core.Tools.Audio
{
    internal class cAudioListInstance {
        internal const int miREQ_VERSION = 30000;
        
        internal int mjFile;
        internal int miLang;
        internal int miVocID;
        internal bool mbIsPhr;

        internal cVMedsSignature mVMedsSignature;
        
        internal string msSortKey; // For generating and sorting according to this list. The "value" of this file.

        internal cAudioListInstance() {
            // For loading.
        }

        /// <summary>
        /// File, language and vocabulary ID are copied from the model entry, while the phrase flag,
        /// signature and sort key come from the arguments.
        /// </summary>
        internal cAudioListInstance(cAudioListInstance vModel, bool vbIsPhr, cVMedsSignature vVMedsSignature, string vsSortKey) {
            // For queueing.
            mjFile = vModel.mjFile;
            miLang = vModel.miLang;
            miVocID = vModel.miVocID;
            mbIsPhr = vbIsPhr;
            mVMedsSignature = vVMedsSignature;
            msSortKey = vsSortKey;
        }

        internal cAudioListInstance(gM.nVersion veVersion, cDataReader vDrd) {
            // Loading.
            Load(veVersion, vDrd);
        }

        /// <summary>
        /// Load reads these same fields in this same order and with the same types, so any change
        /// here must be mirrored there.
        /// </summary>
        internal void Save(cDataWriter vDwr) {
            // The file index is written shifted up by one, so -1 is stored as 0.
            vDwr.Write(mjFile + 1);
            vDwr.Write(miLang);
            vDwr.Write(miVocID);
            vDwr.Write(mbIsPhr);
            vDwr.Write(mVMedsSignature.ToStringV());
            vDwr.Write(msSortKey);
        }

        private void Load(gM.nVersion veVersion, cDataReader vDrd) {
            // Undoes the shift made in Save: a stored 0 reads back as -1.
            mjFile = vDrd.ReadInt32() - 1;
            miLang = vDrd.ReadInt32();
            miVocID = vDrd.ReadInt32();
            mbIsPhr = vDrd.ReadBool();
            // The signature goes to disk as the string from ToStringV and is rebuilt from that
            // string here.
            mVMedsSignature = new cVMedsSignature(vDrd.ReadString());
            msSortKey = vDrd.ReadString();
        }

        internal string ToText() {
            return msSortKey;
        }
    }

    public class cAudioListLinType {
        public bool mbWrdLinNormal;
        public bool mbWrdGap;
        public bool mbWrdLinComment;
        public bool mbWrdLinForm;
        public bool mbWrdAddInfo;

        public bool mbPhrLinNormal;
        public bool mbPhrGap;
        public bool mbPhrLinComment;
        public bool mbPhrLinForm;
        public bool mbPhrAddInfo;

        /// <summary>
        /// These two flags are only derived by RefreshValues. After the public fields are set
        /// directly, for example by the parameterless constructor, they stay stale until
        /// RefreshValues is called.
        /// </summary>
        internal bool mbAnyWrd;
        internal bool mbAnyPhr;

        public cAudioListLinType() {
            // For xml.
        }

        public cAudioListLinType(bool vbWrdLinNormal, bool vbWrdGap, bool vbWrdLinComment, bool vbWrdLinForm, bool vbWrdAddInfo, bool vbPhrLinNormal, bool vbPhrGap, bool vbPhrLinComment, bool vbPhrLinForm, bool vbPhrAddInfo) {
            mbWrdLinNormal = vbWrdLinNormal;
            mbWrdGap = vbWrdGap;
            mbWrdLinComment = vbWrdLinComment;
            mbWrdLinForm = vbWrdLinForm;
            mbWrdAddInfo = vbWrdAddInfo;
            mbPhrLinNormal = vbPhrLinNormal;
            mbPhrGap = vbPhrGap;
            mbPhrLinComment = vbPhrLinComment;
            mbPhrLinForm = vbPhrLinForm;
            mbPhrAddInfo = vbPhrAddInfo;
            RefreshValues();
        }

        internal void SetPrefsForCreateDownload() {
            // Download always all.
            mbWrdLinNormal = true;
            mbWrdGap = true;
            mbWrdLinComment = true;
            mbWrdLinForm = true;
            mbWrdAddInfo = true;
            mbPhrLinNormal = true;
            mbPhrGap = true;
            mbPhrLinComment = true;
            mbPhrLinForm = true;
            mbPhrAddInfo = true;
            RefreshValues();
        }

        public void RefreshValues() {
            // A gap is kept only if at least one word line kind (normal, form or comment) is
            // included. For example, with those three false and gap true, gap becomes false, and
            // mbAnyWrd then depends only on mbWrdAddInfo.
            if(!mbWrdLinNormal && !mbWrdLinForm && !mbWrdLinComment) {
                mbWrdGap = false;
            }
            mbAnyWrd = mbWrdLinNormal || mbWrdGap || mbWrdLinComment || mbWrdLinForm || mbWrdAddInfo;
            if(!mbPhrLinNormal && !mbPhrLinForm && !mbPhrLinComment) {
                mbPhrGap = false;
            }
            mbAnyPhr = mbPhrLinNormal || mbPhrGap || mbPhrLinComment || mbPhrLinForm || mbPhrAddInfo;
        }

        /// <summary>
        /// Picks the flag matching the line's kind, using the word flags if IsWrd is true and the
        /// phrase flags otherwise. Comment and GeneralComment share one flag.
        /// </summary>
        internal bool IncludeLin(cVLin vVLin) {
            if(vVLin.IsWrd) {
                switch(vVLin.Type) {
                    case cVLin.nType.Normal: return mbWrdLinNormal;
                    case cVLin.nType.Form: return mbWrdLinForm;
                    case cVLin.nType.Comment: case cVLin.nType.GeneralComment: return mbWrdLinComment;
                    // Any other line type is reported through gM.UnexpectedCase and excluded.
                    default: gM.UnexpectedCase(""); return false;
                }
            } else {
                switch(vVLin.Type) {
                    case cVLin.nType.Normal: return mbPhrLinNormal;
                    case cVLin.nType.Form: return mbPhrLinForm;
                    case cVLin.nType.Comment: case cVLin.nType.GeneralComment: return mbPhrLinComment;
                    default: gM.UnexpectedCase(""); return false;
                }
            }
        }

        /// <summary>
        /// The answer depends only on whether the line is a word or a phrase, not on its type.
        /// </summary>
        internal bool IncludeLinGaps(cVLin vVLin) {
            if(vVLin.IsWrd) {
                return mbWrdGap;
            } else {
                return mbPhrGap;
            }
        }

        internal bool IncludeLinAddInfo(cVLin vVLin) {
            if(vVLin.IsWrd) {
                return mbWrdAddInfo;
            } else {
                return mbPhrAddInfo;
            }
        }

        
    }

}
