/*
 * Declares the controls of one picture slot in the SmartMobile options dialog as abstract members,
 * for a derived class to provide. FromOpt and ToOpt move that slot's values between the controls
 * and a cSmartMobileOpt, with vjIndex (0 to 3) selecting the element in the option arrays.
 */
#region ========== Using ========================================================

#endregion

namespace Vok.Core.Export.Video {
    public abstract class cSmartMobilePicUI {

      // ---------- Definition -----------------------------------------------------------

        public delegate void CmdOutSimple(cSmartMobilePicUI vPic);
        public delegate void ChkPic_CheckedChanged();
        public delegate void CboCont_SelectedIndexChanged();

      // ---------- Fields ---------------------------------------------------------------

        protected bool mbCboContBlockEvents;


      // ---------- Fields ---------------------------------------------------------------

        protected internal abstract bool ChkPicChecked { get; set; }
        protected internal abstract void CboContFill(string[] vsItems);
        protected internal abstract int CboContSelectedIndex { get; protected set; }
        protected internal abstract string CboContText { get; }
        public abstract string LblOutSimpleText { set; }
        protected internal abstract string LblDurationCaptText { set; }
        protected abstract float TxtDurationValue { get; set; }

        /// <summary>Used for Graph Duplex output</summary>
        public abstract int TxtDurationBottom { get; }


      // ---------- Methods --------------------------------------------------------------

        public void FromOpt (cSmartMobileOpt vOpt, int vjIndex, cUI vUI) {
            // Fills the checkbox, list index, output label and duration from the slot; ToOpt
            // writes back only the checkbox, list index and duration, so the output-option label
            // is display only.
            ChkPicChecked = vOpt.mbPic[vjIndex];
            CboContSelectedIndex = vOpt.miCont[vjIndex];
            LblOutSimpleText = vOpt.mOutSimple[vjIndex].Caption(vUI);
            TxtDurationValue = vOpt.mfDuration[vjIndex];
        }

        public void ToOpt (cSmartMobileOpt vOpt, int vjIndex) {
            vOpt.mbPic[vjIndex] = ChkPicChecked;
            vOpt.miCont[vjIndex] = CboContSelectedIndex;
            vOpt.mfDuration[vjIndex] = TxtDurationValue;
        }

        public abstract void ShowControls(bool vbShowDurationControls);

        /// <summary>
        /// Sets the list selection with mbCboContBlockEvents true and clears the flag afterwards,
        /// so a handler reading the flag during this assignment sees true, while a selection made
        /// any other way sees false.
        /// </summary>
        internal void SetCboContBlockingEvents(int vjSelectedIndex) {
            mbCboContBlockEvents = true;
            CboContSelectedIndex = vjSelectedIndex;
            mbCboContBlockEvents = false;
        }
    }
}
