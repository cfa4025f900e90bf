/*
 * Connects cRtf data (text plus parallel per-character strings for style, gap and meta) to a rich
 * text control. ToControl renders the data into the control's temp control and copies the result
 * over, and FromControl reads character info back and rebuilds the data through cRtfBuilder.
 * KeyPress handles typed characters: it denies input, autocorrects the last word, and for reverse
 * or backward-Hebrew styles inserts the character itself and may move the caret.
 * SetControlToStylePreservingMeta and ReplaceSelectedText both call FromControl first, edit the
 * data, then call ToControl, so the control's content is the starting point for each edit.
 */
using System;
using System.Drawing;
using System.Text;

namespace Vok.Core.VEntry
{
    public class cRtfUI
       : cRtf
    {
        #region [ Methoden: RtfBuilder-Control-Anbindung ]

        public  void ToControl(cRtfControl vControl, float vfSizeFac, int viScaleAdd, string vsSpChMark, 
            /* Styles-Font */ Sty.cStys vStys, short vhMainCS, UI.cColors vColors, bool vbCallRefreshIfChanged = false)
        {
            if (string.IsNullOrEmpty(msText)) { vControl.Clear(); return; }

            // If the position just past the text end is marked 'x', an underscore is appended so
            // the mark has a character to show on.
            if (vsSpChMark.Length > msText.Length  &&  vsSpChMark[msText.Length] == 'x') msText += "_";
            if (msSty.Length < msText.Length)  { char lsLastStyle = (string.IsNullOrEmpty(msSty)  ? (char)0 : msSty[msSty.Length - 1]);  msSty += new string(lsLastStyle, msText.Length - msSty.Length); }
            if (msGap.Length < msText.Length)   msGap += new string((char)0, msText.Length - msGap.Length);
            if (msMeta.Length < msText.Length)  msMeta += new string((char)0, msText.Length - msMeta.Length);
            if (vsSpChMark.Length < msText.Length)  vsSpChMark += new string(' ', msText.Length - vsSpChMark.Length);

            string lsText = msText;

            // 1) Markierte Leerzeichen durch '_' ersetzen
            int liSpaceCh = -1;
            do
            {
                // Each space found is checked against the mark; marked ones become '_' in the
                // display copy only, msText keeps the space.
                liSpaceCh = lsText.IndexOf(' ', liSpaceCh + 1);
                if (liSpaceCh >= 0  &&  vsSpChMark[liSpaceCh] == 'x')  lsText = gV.StrReplaceMid(lsText, liSpaceCh, '_');
            } while (liSpaceCh >= 0);

            cRtfControl lControlNew = vControl.TempControl;
            lControlNew.Clear();

            // 2) im Temp den Text mit Grundstyle einsetzen
            SetControlToStyleAndCharInfo(lControlNew, vStys, 0, vhMainCS, vfSizeFac, viScaleAdd, vColors);
            // The whole text goes in with style 0 first; the runs below then restyle it piece by
            // piece.
            lControlNew.ReplaceSelectedText(lsText);

            // 3) im Temp die Abschnitte gleicher Zeicheninfo formatieren
            for (int liBefore = 0; liBefore < msText.Length; liBefore++)
            {
                int liJNew;
                // Extends the run while style, gap, meta and mark all match; after the break or at
                // the end, liJNew-- leaves the last index of the run. E.g. styles "AAB": the first
                // run is 0..1 (length 2), liBefore becomes 1, the loop increment moves it to 2,
                // and the second run is 2..2.
                for (liJNew = liBefore + 1;  liJNew < msText.Length;  liJNew++)
                {
                    if (msSty[liBefore] != msSty[liJNew]  ||
                        msGap[liBefore] != msGap[liJNew]  ||
                        msMeta[liBefore] != msMeta[liJNew]  ||
                        vsSpChMark[liBefore] != vsSpChMark[liJNew])
                    {
                        break;
                    }
                }
                liJNew--;
                lControlNew.Select(liBefore, liJNew - liBefore + 1);
                SetControlToStyleAndCharInfo(lControlNew, vStys, msSty[liBefore], vhMainCS, vfSizeFac, viScaleAdd, vColors, vsSpChMark[liBefore] == 'x', msGap[liBefore], (cRtf.nMeta)msMeta[liBefore]);
                liBefore = liJNew;
            }

            // The visible control is updated only once, with the finished temp content.
            vControl.CopyFrom(lControlNew, vbCallRefreshIfChanged);
        }

        /// <summary>Die Text-Liste mit den Style-Aufrufen aus dem Control wieder zusammensetzen und die Zeicheninfos wieder generieren.</summary>
        public  void FromControl(cRtfControl vControl, Sty.cStys vStys)
        {
            // Character info is read from a copy rather than from the visible control.
            cRtfControl lbControlTemp = vControl.TempControl;
            lbControlTemp.CopyFrom(vControl, false);
            cRtfBuilder lRtf = new cRtfBuilder();
            // The source's length: under Mono the copy keeps more text after it.
            int liTextLength = vControl.TextLength;
            for (int liAt = 0; liAt < liTextLength; liAt++)
            {
                cCharInfo lCharInfo = lbControlTemp.GetCharInfo(liAt);

                // Positions with null info or empty text add nothing; the style index is passed
                // through ValidStyMainInd before it is stored.
                if (lCharInfo != null  &&  gV.StrHasContent(lCharInfo.msText))
                {
                    lRtf.Append(FromControlRebuild(lCharInfo.msText), vStys.ValidStyMainInd(lCharInfo.mjSty),
                        lCharInfo.miGap, lCharInfo.meMeta);
                }
            }
            // The data is cleared and then rewritten in full by the builder.
            Clear();  lRtf.ToRtf(this);
        }

        /// <summary>Zeichen, die das Control verändert, wieder herstellen.</summary>
        private  static  string  FromControlRebuild(string vsText)
        {
            // Fast path: the same string is returned when no character needs rebuilding.
            if (string.IsNullOrEmpty(vsText)) return "";
            bool lbNeedsRebuild = false;
            foreach (char c in vsText)  if (CharNeedsRebuild(c))  { lbNeedsRebuild = true; break; }
            if (!lbNeedsRebuild) return vsText;
            StringBuilder lSb = new StringBuilder(vsText.Length);
            // Only characters chosen by CharNeedsRebuild go through gV.ChrO; all others are copied
            // unchanged.
            foreach (char loChar in vsText)  { int liAscW = loChar;  if (CharNeedsRebuild(liAscW))  lSb.Append(gV.ChrO(liAscW)); else lSb.Append(loChar); }
            return lSb.ToString();
        }

        private  static  bool  CharNeedsRebuild(int viAscW)
        {
            // Only codes 128 to 159 qualify, except 129, 141, 143, 144 and 157; e.g. 150 is
            // rebuilt, 141 is kept.
            if (viAscW < 128  ||  viAscW > 159)  return false;
            switch (viAscW) {
                    case 129:  case 141:  case 143:  case 144:  case 157:  return false;  default:  return true;  }
        }

        #endregion

        /// <summary>Prüft den Tastendruck und gibt true zurück, wenn er hier bereits behandelt wurde.</summary>
        public  bool  KeyPress(cSession vSession, cRtfControl vControl, char vaKeyChar, bool vbDenyInput, 
            int vjCurSty, float vfSizeFac, int viScaleAdd, bool vbFromEdit,
            Sty.cStys vStys, int vjDefSty, short vhMainCS,
            bool vbMayPerformAutoCorrects = false, Lang.cIsoLang vAutoCorrectsIsoLang = null)
        {
            #region [ Tab übergeben, Steuerzeichen nicht behandeln ]

            // Tab counts as handled, so the control never inserts it; other control characters
            // return false and get default handling.
            if (vaKeyChar == '\t')  return true;
            if (vaKeyChar < 32)  return false;
            char lsNewChar = vaKeyChar;

            // Denied input plays the error sound, clears the text and reports the key as handled.
            if (vbDenyInput)  {  gM.AudioVideo.PlayErrorSound(vSession);  vControl.ClearText();  return true;  }

            #endregion

            int liSecPos = vControl.SelectionStart;
            int lbCurSty = vjCurSty;
            // The selection is removed first, so any later insert replaces it.
            vControl.ReplaceSelectedText("");

            #region RBU: Löschen
            // A negative style is unknown: from an edit, the data is read back and the style of
            // the char before the caret is used, clamped so caret 0 takes index 0 and caret 5
            // takes index 4; otherwise vjDefSty applies.
            if (lbCurSty < 0)
            {
                if (vbFromEdit)
                {
                    FromControl(vControl, vStys);
                    if (string.IsNullOrEmpty(msSty))  lbCurSty = 0;
                    else  lbCurSty = gV.SecureAscW(msSty[gV.MinMaxInt(liSecPos, 1, msSty.Length) - 1], 0);
                }
                if (lbCurSty < 0)  lbCurSty = vjDefSty;
            }
            #endregion

            #region Autokorrektur wenn aktiviert
            try
            {
                // Autocorrect runs only on a key that ends a word; without a language, locale 0 is
                // looked up.
                if (vbMayPerformAutoCorrects  &&  !cAutoCorrects.IsPartOfWord(vaKeyChar))
                {
                    cAutoCorrects lParIsoLangAutoCorrect = cAutoCorrects.FromLocaleID(vAutoCorrectsIsoLang == null ? 0 : vAutoCorrectsIsoLang.GetLocaleIDIfKnown());
                    if (lParIsoLangAutoCorrect != null && !lParIsoLangAutoCorrect.IsEmpty)
                    {
                        string lWord = cAutoCorrects.GetLastWord(vControl.Text, liSecPos);
                        string lRplc = lParIsoLangAutoCorrect.GetReplacement(lWord);
                        if (gV.StrHasContent(lWord) && gV.StrHasContent(lRplc))
                        {
                            // The word ending at the caret is replaced in the current style, and
                            // the caret is placed after the replacement.
                            int liStart = Math.Max(liSecPos - lWord.Length, 0);
                            vControl.Select(liStart, lWord.Length);
                            cRtfUI.SetControlToStyleAndCharInfo(vControl, vStys, lbCurSty, vhMainCS, vfSizeFac, viScaleAdd, vSession.mColors);
                            vControl.ReplaceSelectedText(lRplc);
                            vControl.Select(liStart + lRplc.Length, 0);
                        }
                    }
                }
            }
            catch { gM.UnexpectedCase(""); }

            #endregion

            cCursorMovement lCursorMove = CalcCursorMovement(lsNewChar, vStys, lbCurSty, vControl);

            #region [ Translit-Char, wenn reverse ]

            // Returns false (the control inserts normally) unless the style is reverse or
            // backward-Hebrew, or the style index is invalid (null).
            if (lCursorMove == null  ||  !lCursorMove.SpecialMove)  return false;
            // A Hebrew vowel moves the caret past the char at the caret, so the vowel is inserted
            // after it.
            if (lCursorMove.mbIsBwHebbVowel)  vControl.Select(liSecPos + 1, 0);
            SetControlToStyleAndCharInfo(vControl, vStys, lbCurSty, vhMainCS, vfSizeFac, viScaleAdd , vSession.mColors);
            vControl.ReplaceSelectedText(lCursorMove.maKey.ToString());
            // For reverse styles the caret goes back to the original position, so the next char
            // lands before this one.
            if (lCursorMove.mbMoveBack)  {  vControl.Select(liSecPos, 0);
                SetControlToStyleAndCharInfo(vControl, vStys, lbCurSty, vhMainCS, vfSizeFac, viScaleAdd, vSession.mColors);  }
            return true;

            #endregion
        }
        
        #region [ Methode: CalcCursorMovement ]

        /// <summary>
        /// Result of CalcCursorMovement: the key to insert and the flags KeyPress acts on;
        /// SpecialMove is true when either backward-Hebrew or move-back is set.
        /// </summary>
        private  sealed class cCursorMovement
        {
            internal bool mbMoveBack;
            internal bool mbIsBwHebbVowel;
            internal bool mbIsBwHebb;
            internal char maKey;
            internal cCursorMovement(char vaKey) { maKey = vaKey; }
            internal bool SpecialMove { get { return mbIsBwHebb || mbMoveBack; } }
        }
      
        /// <summary>Den Tastaturanschlag für Rückwärts-Schreiben und Vokalzeichen-Umsetzung berechnen.</summary>
        private  cCursorMovement CalcCursorMovement(char aKey, Sty.cStys vStys, int vjSty, cRtfControl vControl)
        {
            if (!vStys.IsValidStyMainInd(vjSty)) return null;
            cCursorMovement lCursorMove = new cCursorMovement(aKey);
            lCursorMove.mbMoveBack = vStys.mSty[vjSty].mbReverse;
            lCursorMove.mbIsBwHebb = vStys.mSty[vjSty].IsBwHeb_;
            if (!lCursorMove.mbIsBwHebb)  return lCursorMove;

            if (aKey == '{') aKey = 'o';
            // Two 11-char tables are matched by the same index; liRBwInd is the key's position in
            // whichever table holds it.
            int liRBwInd = ";',ei]\\/ou.".IndexOf(aKey);
            if (liRBwInd < 0) liRBwInd = ":\"<EI}|?OU>".IndexOf(aKey);
            lCursorMove.mbIsBwHebbVowel = false;
            if (liRBwInd < 0) {  lCursorMove.maKey = aKey;  return lCursorMove;  }

            // With the caret at the end there is no char to test, so the key stays unchanged and
            // is not treated as a vowel.
            if (vControl.SelectionStart >= vControl.TextLength)  {  lCursorMove.maKey = aKey;  return lCursorMove;  }
            string lsAtPos = vControl.Text[vControl.SelectionStart].ToString();

            // Before d, D, r or R the key maps to the second table if it is one of "iI.>", else to
            // the first; e.g. 'i' (index 4) becomes 'I', and 'e' (index 3) stays 'e'.
            if      ("dDrR".Contains(lsAtPos))  {  lCursorMove.mbIsBwHebbVowel = true;  aKey = (gV.StrContains("iI.>", aKey) ? ":\"<EI}|?OU>" : ";',ei]\\/ou.")[liRBwInd];  }
            else if ("abBdDhHxXjJkK$^%&lLmM~sS[pP@cC#qQrRXfFvVtT1234567890 -".Contains(lsAtPos))
                    {  lCursorMove.mbIsBwHebbVowel = true;  if (aKey == 'o' && "lL".Contains(lsAtPos))  aKey = '{';  else if (!("[xH".Contains(lsAtPos) && aKey.ToString() == ":"))  aKey = ";',ei]\\/ou."[liRBwInd];  }
            else if ("gGwWAzZyYnN!".Contains(lsAtPos))  {  lCursorMove.mbIsBwHebbVowel = true;  aKey = ":\"<EI}|?OU>"[liRBwInd];  }
            lCursorMove.maKey = aKey;
            return lCursorMove;
        }
        #endregion


        #region [ Methoden: Direction, Style mit erweiterter Selection verwalten ]

        public  void SetControlToStylePreservingMeta(cRtfControl vControl, Sty.cStys vStys, int vjSty, short vhMainCS, float vfSizeFac, int viScaleAdd, UI.cColors vColors)
        {
            try
            {
                FromControl(vControl, vStys);
                int liStart = vControl.SelectionStart;
                int liLength = vControl.SelectionLength;
                // With no selection, or a selection starting beyond the data, only the style for
                // the next typed text is set.
                if (liLength == 0 || liStart >= msMeta.Length)     // include TextLen = 0
                    SetControlToStyleAndCharInfo(vControl, vStys, vjSty, vhMainCS, vfSizeFac, viScaleAdd, vColors);
                else
                {
                    // Overwrites the style chars under the selection, e.g. start 2 and length 3
                    // set styles 2 to 4, then re-renders and restores the selection.
                    msSty = gV.StrReplaceMids(msSty, liStart, new string((char)vjSty, liLength));
                    ToControl(vControl, vfSizeFac, viScaleAdd, "", vStys, vhMainCS, vColors);
                    vControl.Select(liStart, Math.Max(liLength, 0));
                }
            }
            catch (Exception ex) { gM.ErrorMsgDev(ex, "", ""); }
        }

        public  void ReplaceSelectedText(cRtfControl vControl, string vsNewText, Sty.cStys vStys, int vjSty, short vhMainCS, cRtf.nMeta veMeta, float vfSizeFac, int viScaleAdd, UI.cColors vColors)
        {
            try
            {
                FromControl(vControl, vStys);

                int liStart = vControl.SelectionStart;
                int liLength = vControl.SelectionLength;
                // The selection is removed from the data, then the new text is inserted with gap 0
                // and veMeta, rendered, and the caret put after it.
                if (liStart < msText.Length  &&  liLength > 0)  Remove(liStart, liLength);
                Insert(liStart, vsNewText, (char)vjSty, (char)0, veMeta);
                ToControl(vControl, vfSizeFac, viScaleAdd, "", vStys, vhMainCS, vColors);
                vControl.Select(liStart + vsNewText.Length, 0);
            }
            catch (Exception ex) { gM.ErrorMsgDev(ex, "", ""); }
        }

        public  static  void  SetControlToStyleAndCharInfo(cRtfControl vControl, Sty.cStys vStys, int vjSty, short vhMainCS, float vfSizeFac, int viScaleAdd, UI.cColors vColors, bool vbRed = false, int viGap = 0, cRtf.nMeta veMeta = cRtf.nMeta.None)
        {
            // Clamps the style to 0 to 254, and falls back to 0 when it is past the style count.
            vjSty = gV.MinMaxInt(vjSty, 0, 254);  if (vjSty >= vStys.miStyCount)  vjSty = 0;  // sicherheitshalber vjSty

            Sty.cSty lStyParRtf = vStys.mSty[vjSty];
            Color lFontColor = (vbRed ? vColors.Col(UI.cColors.nType.TextWrong) : lStyParRtf.TextColor(vColors));
            Font lStyleFont = null;
            if (veMeta == cRtf.nMeta.None) {
                if (vfSizeFac > 0)  lStyleFont = vStys.StyToFontForControl(vjSty, vfSizeFac, true, vhMainCS);
                else lStyleFont = vStys.StyToFontForControl(vjSty, viScaleAdd, true, vhMainCS);
            }
            else  {
                float lSize = 0;
                // Meta text uses Arial regular; with a size factor its size is base size × factor
                // × 0.8, e.g. 10 × 1.5 × 0.8 = 12 points.
                if (vfSizeFac > 0)  lSize = vStys.StyToFontSize(vjSty, 0, false) * vfSizeFac * 0.8f;
                else lSize = vStys.StyToFontSize(vjSty, viScaleAdd, false);
                lStyleFont = gV.NewSecureFont("Arial", lSize, FontStyle.Regular, GraphicsUnit.Point, vhMainCS);
            }

            cRtfControl.nScript lScript = cRtfControl.nScript.Normal;
            // Superscript takes precedence over subscript when both are set.
            if (lStyParRtf.mbSuperScript)  lScript = cRtfControl.nScript.SuperScript;
            else if (lStyParRtf.mbSubScript)  lScript = cRtfControl.nScript.SubScript;

            vControl.SetFontAndCharInfo(lStyleFont, lFontColor, lScript, vjSty, viGap, veMeta);
        }

        #endregion

        /// <summary>
        /// Read-only record of text, style, gap and meta returned by GetCharInfo and consumed by
        /// FromControl.
        /// </summary>
        public class cCharInfo
        {
            internal string msText { get; private set; }
            internal int mjSty { get; private set; }
            internal int miGap { get; private set; }
            internal cRtf.nMeta meMeta { get; private set; }

            public cCharInfo(string vsText, int vjSty, int viGap, cRtf.nMeta veMeta) { msText = vsText;  mjSty = vjSty;  miGap = viGap;  meMeta = veMeta; }
        }
    }
}
