/*
 * Copies the dictionary options between a cWinOptDictOpt settings object and this dialog's
 * controls. FromWinOpt fills the controls before the dialog opens, and ToWinOpt writes them back
 * when OK is pressed. Both copy the per-folder font, charset and search-field settings only when
 * the given cDictRtfSearch has a folder. Combo boxes exchange selected indices, so each stored
 * value is a position in the list filled when the form is built. ShowControls ties the visibility
 * of the font and charset controls to the search-field checkbox.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Vok.Core;
using Vok.Core.Dictionary;
using Vok.Core.Settings;

namespace Vok.GUI.Win.Dictionary
{
    partial class wDictOpt
    {
        /// <summary>
        /// Shows or hides the font and script pickers with their labels, following chkRtfSearch; it
        /// runs on every check change and from Show.
        /// </summary>
        internal void ShowControls()
        {
            Boolean vbRtfSearch = chkRtfSearch.Checked;
            cboFontName.Visible = vbRtfSearch;
            lblFontName.Visible = vbRtfSearch;
            cboCharset.Visible = vbRtfSearch;
            lblCharSet.Visible = vbRtfSearch;
        }

        private void FromWinOpt(cWinOptDictOpt vOpt, cDictRtfSearch vRtfSearch)
        {
            chkAbbrev.Checked = vOpt.mbAbbrev;
            chkCapitals.Checked = vOpt.mbCapitals;
            chkPhraseSingle.Checked = vOpt.mbPhraseSingle;
            chkNoTwins.Checked = vOpt.mbNoTwins;
            // The stored value is an index into the size list, not a point size: for example, 4
            // selects the fifth item, "12".
            gF.SetCbo(cboRtfFontSize, (Int32)vOpt.mhRtfFontSize);
            var loopTo = 1;
            // Index 0 holds the keyword settings and index 1 the phrase settings, matching
            // mhMaxSum[0] and mhMaxSum[1] below.
            for (int i = 0; i <= loopTo; i++)
            {
                chkMeanSent[i].Checked = vOpt.mbMeanSent[i];
                gF.SetCbo(cboGroup[i], (Int32)vOpt.mhGroup[i]);
                gF.SetCbo(cboMax[i], (Int32)vOpt.mhMaxGroup[i]);
            }
            mTxtMaxWrd.ShoValue = vOpt.mhMaxSum[0];
            mTxtMaxPhr.ShoValue = vOpt.mhMaxSum[1];
            chkEnterAdd.Checked = vOpt.mbEnterAdd;
            chkEnterMedRef.Checked = vOpt.mbEnterMedRef;
            chkEnterMedFile.Checked = vOpt.mbEnterMedFile;
            chkApprox.Checked = vOpt.mbApprox;
            // Set directly because the change handler fires only when the check state actually
            // changes, so an unchanged value would leave the visibility stale.
            chkEnterMedFile.Visible = chkEnterMedRef.Checked;
            chkMedSymbol.Checked = vOpt.mbMedSymbol;
            gF.SetCbo(cboMedPlay, (Int32)vOpt.mhMedPlay);
            gF.SetCbo(cboFocusAfterSearch, vOpt.miFocusAfterSearch);
            chkEnterEnglishTo.Checked = vOpt.mbEnterEnglishTo;
            chkEnterRomanceArticles.Checked = vOpt.mbEnterRomanceArticles;
            chkEnterGermanArticles.Checked = vOpt.mbEnterGermanArticles;
            chkEnterPOS.Checked = vOpt.mbEnterPOS;
            chkGuessGapsLang1.Checked = vOpt.mbGuessGapsLang1;
            chkGuessGapsLang2.Checked = vOpt.mbGuessGapsLang2;
            chkSepParForSemicolon.Checked = vOpt.mbSepParForSemicolon;
            chkSepParForComma.Checked = vOpt.mbSepParForComma;
            gF.SetCbo(cboEnterConjPatterns, vOpt.miEnterConjPatterns);
            gF.SetCbo(cboEnterGrammarHints, vOpt.miEnterGrammarHints);
            gF.SetCbo(cboEnterForms, vOpt.miEnterForms);

            // Without a folder the search panel is hidden, so its controls keep their defaults.
            if (vRtfSearch.HasFolder)
            {
                gF.SetCbo(cboFontName, vRtfSearch.FontName);
                // The stored charset code is turned into its display name; ToWinOpt maps the name
                // back with GetCode.
                gF.SetCbo(cboCharset, gM.mCharSets.GetName(mUI, vRtfSearch.CharSet), true);
                // Changing this raises chkRtfSearch_CheckStateChanged, which updates the font and
                // charset controls through ShowControls.
                chkRtfSearch.Checked = vRtfSearch.IsRtfRequired;
            }
        }

        private void ToWinOpt(cWinOptDictOpt vOpt, cDictRtfSearch vRtfSearch = null)
        {
            // Any exception stops the remaining assignments; values already copied stay in vOpt
            // and the caller is not told.
            try
            {
                vOpt.mbAbbrev = chkAbbrev.Checked;
                vOpt.mbCapitals = chkCapitals.Checked;
                vOpt.mbPhraseSingle = chkPhraseSingle.Checked;
                vOpt.mbNoTwins = chkNoTwins.Checked;
                vOpt.mhRtfFontSize = (Int16)cboRtfFontSize.SelectedIndex;
                var loopTo = 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    vOpt.mbMeanSent[i] = chkMeanSent[i].Checked;
                    vOpt.mhGroup[i] = (Int16)cboGroup[i].SelectedIndex;
                    vOpt.mhMaxGroup[i] = (Int16)cboMax[i].SelectedIndex;
                }
                vOpt.mhMaxSum[0] = mTxtMaxWrd.ShoValue;
                vOpt.mhMaxSum[1] = mTxtMaxPhr.ShoValue;
                vOpt.mbEnterAdd = chkEnterAdd.Checked;
                vOpt.mbEnterMedRef = chkEnterMedRef.Checked;
                vOpt.mbEnterMedFile = chkEnterMedFile.Checked;
                vOpt.mbApprox = chkApprox.Checked;
                vOpt.mbMedSymbol = chkMedSymbol.Checked;
                vOpt.mhMedPlay = (Int16)cboMedPlay.SelectedIndex;
                vOpt.miFocusAfterSearch = cboFocusAfterSearch.SelectedIndex;
                vOpt.mbEnterEnglishTo = chkEnterEnglishTo.Checked;
                vOpt.mbEnterRomanceArticles = chkEnterRomanceArticles.Checked;
                vOpt.mbEnterGermanArticles = chkEnterGermanArticles.Checked;
                vOpt.mbEnterPOS = chkEnterPOS.Checked;
                vOpt.mbGuessGapsLang1 = chkGuessGapsLang1.Checked;
                vOpt.mbGuessGapsLang2 = chkGuessGapsLang2.Checked;
                vOpt.mbSepParForSemicolon = chkSepParForSemicolon.Checked;
                vOpt.mbSepParForComma = chkSepParForComma.Checked;
                vOpt.miEnterConjPatterns = cboEnterConjPatterns.SelectedIndex;
                vOpt.miEnterGrammarHints = cboEnterGrammarHints.SelectedIndex;
                vOpt.miEnterForms = cboEnterForms.SelectedIndex;

                // Stores the font, charset code and search-field flag for the current folder in
                // mFolderFont.
                if (vRtfSearch.HasFolder)
                    vOpt.mFolderFont.ReplaceFolder(vRtfSearch.Folder, cboFontName.Text, gM.mCharSets.GetCode(mUI, cboCharset.Text), chkRtfSearch.Checked);
            }
            catch { }
        }

        /// <summary>
        /// Leaves the settings object untouched, so nothing edited in the dialog is kept.
        /// </summary>
        private void Cancel()
        {
            HideForm();
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, meForm);
        }

    }
}
