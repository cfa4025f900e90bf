/*
 * Keeps one vocable's tutoring state: the box it sits in, its position and a next date stored as a
 * float. Box numbers 255 (new), 254 (out), 0 (supply) and 99 (learned) are special; SetNew, SetOut
 * and SetToSupply set all three fields for their state, while SetLearned leaves the position as it
 * is. Caption methods map boxes to text: fixed signs for new and out, and the first letter of the
 * tutoring layout's supply or learned caption, with numbers used when those two letters clash.
 * Save writes the box as a single byte, so box numbers must stay in 0..255.
 */
using System;
using Vok.Core.Training.Sys;
using Vok.Core.UI;
using Vok.Core.Upgrade;

namespace Vok.Core.VF {
    /// <summary>
    ///     Tutoring result for a single cVoc from the TutResultObj BL
    ///     object.
    /// </summary>
    internal class cTutResult : cVocIDItem {
        #region Structure Values

        /// <summary>
        /// Only the low byte of this short is saved, so values beyond 0..255 would not survive a
        /// Save and Load.
        /// </summary>
        private short mhTutBox;
        private int miTutPos;
        /// <summary>
        /// Each Set method resets this to 0.
        /// </summary>
        private float mfTutNextDate;

        #endregion

        #region Const

        /// <summary>
        /// Special box numbers, all within 0..255 so they fit the byte written by Save.
        /// </summary>
        private const short mhTUT_BOX_OUT = 254;
        private const short mhTUT_BOX_NEW = 255;
        private const short mhTUT_BOX_SUPPLY = 0;
        private const short mhTUT_BOX_LEARNED = 99;

        /// <summary>
        /// SetNew gives a position of -1, SetOut a position of 0.
        /// </summary>
        private const int miTUT_POS_NEW = -1;
        private const int miTUT_POS_OUT = 0;

        private const float mfTUT_NEXT_DATE_NEW = 0F;
        private const float mfTUT_NEXT_DATE_OUT = 0F;
        private const float mfTUT_NEXT_DATE_SUPPLY = 0F;
        private const float mfTUT_NEXT_DATE_LEARNED = 0F;

        private const string msTUT_BOX_OUT_CAPT = "#";
        private const string msTUT_BOX_NEW_CAPT = "+";

        #endregion

        #region Method "Clear"

        /// <summary>
        /// Clearing is the same as putting the result into the new box.
        /// </summary>
        internal void Clear() {
            SetNew();
        }

        #endregion

        #region TutBox

        internal short TutBox {
            get { return mhTutBox; }
            set { mhTutBox = value; }
        }

        internal static short TutBoxDefault => mhTUT_BOX_NEW;

        internal static short TutBoxSupply => mhTUT_BOX_SUPPLY;

        internal static short TutBoxLearned => mhTUT_BOX_LEARNED;

        /// <summary>
        ///     Tut-Progress not tutored yet (Weight = 0).
        /// </summary>
        internal static short TutBoxNew => mhTUT_BOX_NEW;

        /// <summary>
        ///     Not yet set new after row index changed.
        /// </summary>
        internal static short TutBoxOut => mhTUT_BOX_OUT;

        internal static string TutBoxDefaultCaption => msTUT_BOX_NEW_CAPT;

        #endregion

        #region TutPos

        internal int TutPos {
            get { return miTutPos; }
            set { miTutPos = value; }
        }

        internal static int TutPosDefault => 0;

        #endregion

        #region TutNextDate

        internal float TutNextDate {
            get { return mfTutNextDate; }
            set { mfTutNextDate = value; }
        }

        internal static float TutNextDateDefault => mfTUT_NEXT_DATE_NEW;

        #endregion

        #region TutBox Comparisons

        internal bool IsNewOrOut => IsNew || IsOut;

        internal bool IsNewOutOrOnSupply => IsNew || IsOut || IsOnSupply;

        internal bool IsNewOutOnSupplyOrLearned
            => IsNew || IsOut || IsOnSupply || IsLearned;

        internal bool IsNewOutOrLearned => IsNew || IsOut || IsLearned;

        internal bool IsOut => mhTutBox == mhTUT_BOX_OUT;

        internal bool IsNew => mhTutBox == mhTUT_BOX_NEW;

        internal bool IsLearned => mhTutBox == mhTUT_BOX_LEARNED;

        internal bool IsOnSupply => mhTutBox == mhTUT_BOX_SUPPLY;

        #endregion

        #region Method "SetNew", "SetOut", "SetToSupply", "SetLearned"

        internal void SetNew() {
            mhTutBox = mhTUT_BOX_NEW;
            miTutPos = miTUT_POS_NEW;
            mfTutNextDate = mfTUT_NEXT_DATE_NEW;
        }

        internal void SetOut() {
            mhTutBox = mhTUT_BOX_OUT;
            miTutPos = miTUT_POS_OUT;
            mfTutNextDate = mfTUT_NEXT_DATE_OUT;
        }

        internal void SetToSupply(int viTutPos) {
            mhTutBox = mhTUT_BOX_SUPPLY;
            miTutPos = viTutPos;
            mfTutNextDate = mfTUT_NEXT_DATE_SUPPLY;
        }

        /// <summary>
        /// The position is left unchanged, unlike in the other Set methods.
        /// </summary>
        internal void SetLearned() {
            mhTutBox = mhTUT_BOX_LEARNED;
            mfTutNextDate = mfTUT_NEXT_DATE_LEARNED;
        }

        #endregion

        #region Method "CopyFrom"

        /// <summary>
        /// The vocable ID and the last hash are copied only on request, so the box data can move
        /// between items without changing their identity.
        /// </summary>
        internal void CopyFrom(cTutResult vSource, bool vbCopyVocID, bool vbCopyHash) {
            if (vbCopyVocID) miVocID = vSource.miVocID;
            if (vbCopyHash) mlLastHash = vSource.mlLastHash;
            mhTutBox = vSource.mhTutBox;
            miTutPos = vSource.miTutPos;
            mfTutNextDate = vSource.mfTutNextDate;
        }

        #endregion

        #region Method "Save", "Load"

        /// <summary>
        /// The box is written as one byte; Load reads that byte back into the short field.
        /// </summary>
        internal override void Save(cDataWriter vDwr) {
            vDwr.Write((byte)mhTutBox);
            vDwr.Write(miTutPos);
            vDwr.Write(mfTutNextDate);
        }

        internal override void Load(cDataReader vDrd) {
            mhTutBox = vDrd.ReadByte();
            miTutPos = vDrd.ReadInt32();
            mfTutNextDate = vDrd.ReadSingle();
        }

        #endregion

        #region TutBox-Captions

        internal static string TutBoxNewCaption => msTUT_BOX_NEW_CAPT;

        internal static string TutBoxOutCaption => msTUT_BOX_OUT_CAPT;

        /// <summary>
        /// Uses the first letter of the layout's supply caption unless the learned caption starts
        /// with the same letter; e.g. if both start with "S", supply shows "0" and learned shows
        /// "99", so the two stay distinct.
        /// </summary>
        internal static string TutBoxSupplyCaption(cGraphStyle vGraphStyleTut, cUI vUI) {
            string s = TutBoxSupplyCaptionShort(vUI);
            if (s == TutBoxLearnedCaptionShort(vUI)) return gV.CultStr(mhTUT_BOX_SUPPLY);
            return s;
        }

        private static string TutBoxSupplyCaptionShort(cUI vUI) => cGraphUI.SupplyCaption(gM.nSysType.Tut, vUI).Substring(0, 1);

        internal static string TutBoxLearnedCaption(cGraphStyle vGraphStyleTut, cUI vUI) {
            string s = TutBoxLearnedCaptionShort(vUI);
            if (s == TutBoxSupplyCaptionShort(vUI)) return gV.CultStr(mhTUT_BOX_LEARNED);
            return s;
        }

        private static string TutBoxLearnedCaptionShort(cUI vUI) {
            return cGraphUI.LearnedCaption(gM.nSysType.Tut, vUI).Substring(0, 1);
        }

        /// <summary>
        /// Change the letters in the text to numbers (from the
        /// tutoring layout being used)
        /// </summary>
        internal static string SReplaceTutBoxCaption(string vsText, cUI vUI,
        cGraphStyle vGraphStyleTut) {
            // The fixed "#" and "+" signs are replaced first, then the layout-dependent letters,
            // each with its box number.
            vsText = gV.SReplace(vsText, TutBoxOutCaption, gV.CultStr(mhTUT_BOX_OUT));
            vsText = gV.SReplace(vsText, TutBoxNewCaption, gV.CultStr(mhTUT_BOX_NEW));
            vsText = gV.SReplace(vsText, TutBoxSupplyCaption(vGraphStyleTut, vUI),
                gV.CultStr(mhTUT_BOX_SUPPLY));
            vsText = gV.SReplace(vsText, TutBoxLearnedCaption(vGraphStyleTut, vUI),
                gV.CultStr(mhTUT_BOX_LEARNED));
            return vsText;
        }

        /// <summary>
        /// Special boxes get their captions; any other box number is shown as a culture-formatted
        /// number.
        /// </summary>
        internal string GetTutBoxCaption(cGraphStyle vGraphStyleTut, cUI vUI) {
            if (IsOnSupply) return TutBoxSupplyCaption(vGraphStyleTut, vUI);
            if (IsLearned) return TutBoxLearnedCaption(vGraphStyleTut, vUI);
            if (IsOut) return TutBoxOutCaption;
            if (IsNew) return TutBoxNewCaption;
            return gV.CultStr(mhTutBox);
        }

        /// <summary>
        /// Text is trimmed and upper-cased before matching, and empty text selects the new box.
        /// Text matching no caption is parsed as a number with 255 (new) as fallback and clamped to
        /// 0..255, e.g. "300" becomes 255.
        /// </summary>
        internal void SetTutBoxCaption(cGraphStyle vGraphStyleTut, cUI vUI, string vsValue) {
            string v = vsValue.Trim().ToUpper();
            if (string.IsNullOrEmpty(v) || v == TutBoxNewCaption) {
                mhTutBox = mhTUT_BOX_NEW;
            } else if (v == TutBoxOutCaption) {
                mhTutBox = mhTUT_BOX_OUT;
            } else if (v == TutBoxSupplyCaption(vGraphStyleTut, vUI)) {
                mhTutBox = mhTUT_BOX_SUPPLY;
            } else if (v == TutBoxLearnedCaption(vGraphStyleTut, vUI)) {
                mhTutBox = mhTUT_BOX_LEARNED;
            } else {
                mhTutBox = gV.MinMaxSho(gV.CultSho(vsValue, mhTUT_BOX_NEW), 0, 255);
            }
        }

        #endregion

        #region Upgrade

        /// <summary>
        /// Copies the old tutoring fields and sets the last hash from the caller; the vocable ID is
        /// not touched.
        /// </summary>
        internal void ImportFromResult(cResult_OLD vResult, long vlLastHash) {
            mhTutBox = vResult.mhTutBox;
            miTutPos = vResult.miTutPos;
            mfTutNextDate = vResult.mfTutNextDate;
            mlLastHash = vlLastHash;
        }

        #endregion
    }
}
