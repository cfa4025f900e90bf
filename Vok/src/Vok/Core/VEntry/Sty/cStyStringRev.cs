/*
 * Holds one text paired with a style string that has one style char per text char, and prepares it
 * for puzzle display. TreatPuzzleChars drops characters the puzzle font rules do not allow, strips
 * Greek accents and diacritics, then reverses right-to-left runs. RemoveAt and the reversals
 * change both strings together so they stay aligned.
 */
using System;
using System.Collections.Generic;

namespace Vok.Core.VEntry.Sty {
  internal class cStyStringRev {//one such instance stands for one style part of a complete entry, eg. problem/answer
    internal string msText;
    internal string msSty;
    /// <summary>
    /// False when no right-to-left char was found, True when the whole text was reversed,
    /// UseDefault when only part of it was.
    /// </summary>
    internal gV.nTriState mtriReverted;
    internal cStyStringRev(string vsText, string vsSty) {
      msText = vsText;
      msSty = vsSty;
      mtriReverted = gV.nTriState.False;
    }
    internal cStyStringRev(string vsText, string vsSty, gV.nTriState vtriReverted) {
      msText = vsText;
      msSty = vsSty;
      mtriReverted = vtriReverted;
    }
    internal void RemoveAt(int vkStart, int viSLen) {
      if (string.IsNullOrEmpty(msText)) {
        return;
      }//nothing to remove
      if (vkStart >= msText.Length) {
        gM.UnexpectedCase("");
        return;
      }
      // Clamps an overlong range, e.g. length 5, start 3, len 4 gives len 2.
      if (vkStart + viSLen > msText.Length) {
        gM.UnexpectedCase("");
        viSLen = msText.Length - vkStart;
      }
      msText = msText.Remove(vkStart, viSLen);
      msSty = msSty.Remove(vkStart, viSLen);
    }
    internal void TreatPuzzleChars(cStys vStys, Training.Puzzle.cPuzzleChars vPuzzleChars) {
      if (vPuzzleChars.mPuzzleChars.Count > 0) {
        for (int i = 0; i < msSty.Length; i++) {
          int k = vStys.ValidStyInd(msSty[i]);
          string sStyFont = vStys.mSty[k].msFontName.ToLower();
          foreach (Vok.Core.Training.Puzzle.cPuzzleChar vPuzzleChar in vPuzzleChars.mPuzzleChars) {
            if (sStyFont == vPuzzleChar.msFont.ToLower()) {
              if (!gV.StrContains(vPuzzleChar.msAllow, msText[i])) {
                // Char 0 is kept even when the font rule does not allow it.
                if (msText[i] != (char)0) {
                  RemoveAt(i, 1);
                  // Removal shifts the next char into index i, so i is stepped back. The break
                  // skips the remaining font rules for the removed char.
                  i--;
                  break;
                }
              }
            }
          }
        }
      }
      if (string.IsNullOrEmpty(msText)) {
        return;
      }
      if (cTheoFonts.ContainsUnicodeGreek(msText)) {
        msText = cTheoFonts.NoGreekAccents(msText);
      }
      // msSty.Length shrinks with msText, so the bound stays valid after removals.
      for (int i = 0; i < msSty.Length; i++) {
        if (gV.CharIsDiacritical(msText[i])) {
          RemoveAt(i, 1);
          i--;
        }
      }
      if (string.IsNullOrEmpty(msText)) {
        return;
      }
      int tkRigthLeftStart = -1;
      bool bRightInString = false;
      for (int i = 0; i < msText.Length; i++) {
        if (gV.CharIsRightToLeft(msText[i])) {
          bRightInString = true;
          if (tkRigthLeftStart < 0) {
            tkRigthLeftStart = i;
          }
        } else if (tkRigthLeftStart >= 0) {
          // Spaces do not end a run, so they are reversed with it, e.g. RTL chars at 2..4, a space
          // at 5 and 'a' at 6 reverse indices 2..5.
          if (msText[i] != ' ') {
            msText = gV.StrRevers(msText, tkRigthLeftStart, i - tkRigthLeftStart);
            msSty = gV.StrRevers(msSty, tkRigthLeftStart, i - tkRigthLeftStart);
            tkRigthLeftStart = -1;
          }
        }
      }
      // A run still open here started at 0 only if the whole text is right-to-left or spaces.
      if (tkRigthLeftStart == 0) {
        msText = gV.StrRevers(msText);
        msSty = gV.StrRevers(msSty);
        mtriReverted = gV.nTriState.True;
      } else if (tkRigthLeftStart > 0) {
        msText = gV.StrRevers(msText, tkRigthLeftStart, msText.Length - tkRigthLeftStart);
        msSty = gV.StrRevers(msSty, tkRigthLeftStart, msSty.Length - tkRigthLeftStart);
        mtriReverted = gV.nTriState.UseDefault;
      } else if (!bRightInString) {
        mtriReverted = gV.nTriState.False;
      } else {
        mtriReverted = gV.nTriState.UseDefault;
      }
    }
  }
}
