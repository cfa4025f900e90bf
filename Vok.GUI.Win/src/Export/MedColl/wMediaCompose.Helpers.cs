/*
 * Part of the media-compose form: it moves focus to the control named by an option value, cancels
 * by saving the window options and hiding the form, and refreshes form state from results computed
 * by mU. When the media type or language changes, the source VF list is refreshed first, then the
 * ignore, media-collection and append-target lists are refilled from mU's result, and ShowControls
 * runs last. The tools destination file is recomputed from the current control values, including a
 * pending item check, and its errors, product visibility and text colour come from the result.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Export.MedColl;
using Vok.Core.Med;
using Vok.Core.Tools.Audio;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.GUI.Win.Med;
using Vok.GUI.Win.VF;

namespace Vok.GUI.Win.Export.MedColl
{
    partial class wMediaCompose: Form
    {
        #region Constructor & Dispose

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes base.Dispose run even if disposing the components throws.
            try
            {
                // Components are released only on an explicit dispose, not when called with
                // disposing false.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Opt <-> UI

        /// <summary>
        /// For controls on a tab page, that page is selected first so the control is shown before
        /// focus is set.
        /// </summary>
        private void FocusControl(cMediaComposeOpt.nFocus veControl)
        {
            switch (veControl)
            {
                case cMediaComposeOpt.nFocus.MedType : gF.SecureSetFocus(cboMedType); break;
                case cMediaComposeOpt.nFocus.Lang : gF.SecureSetFocus(cboLang); break;
                case cMediaComposeOpt.nFocus.NewFile : gF.SecureSetFocus(txtDestFileNew); break;
                case cMediaComposeOpt.nFocus.File_To_Append: gF.SecureSetFocus(cboDestFileAppend); break;
                case cMediaComposeOpt.nFocus.Suffix : gF.SecureSetFocus(txtVFNewSuffix); break;

                case cMediaComposeOpt.nFocus.Vf :
                    tabCompose.SelectedTab = tpgSourceVF;
                    gF.SecureSetFocus(lstSourceVF); break;

                case cMediaComposeOpt.nFocus.LinTypes :
                    tabCompose.SelectedTab = tpgSourceVF;
                    gF.SecureSetFocus(chkWrdLinNormal); break;

                case cMediaComposeOpt.nFocus.Media_Coll :
                    tabCompose.SelectedTab = tpgSourceMedColl;
                    gF.SecureSetFocus(lstSourceMedColl); break;

                case cMediaComposeOpt.nFocus.Ref_Table :
                    tabCompose.SelectedTab = tpgSourceRefTable;
                    gF.SecureSetFocus(cmdChangeMedDiry); break;

                // An unknown value is only reported; focus does not move.
                default : gM.UnexpectedCase(""); break;
            } // switch
        }

        #endregion

        #region Cmd <-> Utilities

        private void Cancel()
        {
            // The window options are written back before mU cancels and the form is hidden.
            ToWinOpt(mSession.mWinOpt.mMediaCompose);
            mU.Cancel2();
            HideForm();
        }

        #endregion

        #region Cmn

        #region HandleEvents

        /// <summary>
        /// The same vbKeepCheckedEntries flag goes to every refill, so checked entries are kept or
        /// cleared across all lists alike.
        /// </summary>
        private void MedTypeOrLangChanged(bool vbKeepCheckedEntries)
        {
            cVFListWin.RefreshLstVFile(lstSourceVF, mU.VFListItems(), vbKeepCheckedEntries); // // even necessary in refreshDestFileBaseTools

            gM.nMT veMedType = CurMedType;

            uMediaCompose.cMedTypeOrLangChangedResult vResult = mU.MedTypeOrLangChanged2(veMedType);
            // A null result leaves the ignore, media-collection and append lists unchanged.
            if (vResult != null)
            {
                mLstIgnore.Fill(vResult.Ignore, vbKeepCheckedEntries);
                mLstSourceMedColl.Fill(vResult.SourceMedColls, vbKeepCheckedEntries);
                mCboDestFileAppend.Fill(vResult.DestFileAppend, vbKeepCheckedEntries);
            }

            // The speaker priority text is refreshed only for audio, using the current ISO
            // language.
            if (veMedType == gM.nMT.Aud)
            {
                txtSpeakerPriority.Text = mU.SpeakerNames(mU.CurIsoLang);
            }

            ShowControls(); // wichtig
        }


        /// <summary>
        /// During an ItemCheck event the list still holds the old state, so the args' Index and
        /// NewValue let FromLst apply the pending change. With null args the index is -1 and
        /// checked is false, so the list is read as it stands.
        /// </summary>
        private void RefreshDestFileBaseTools(ItemCheckEventArgs vLstSourceVFItemCheckArgs = null)
        {
            int vItemIndex = vLstSourceVFItemCheckArgs == null ? -1 : vLstSourceVFItemCheckArgs.Index;
            bool vbChecked = vLstSourceVFItemCheckArgs != null && vLstSourceVFItemCheckArgs.NewValue == CheckState.Checked;

            cCheckedList<cVFListItem> vSourceVF = cCheckedListWin<cVFListItem>.FromLst(lstSourceVF, false, vItemIndex, vbChecked);

            uMediaCompose.cDestFileBaseToolsResult vResult = mU.RefreshDestFileBaseTools2(CurSource, CurFilter, mU.CurIsoLang, CurMedType, cboVersion.SelectedIndex, CurProductType, CurProduct, cboProduct.Text, chkSeparateTWordAndTSent.Checked, vSourceVF);

            CboLangError = vResult.LangError;
            errError.SetError(cboVersion, vResult.VersionError);
            LstSourceVFError = vResult.SourceVFError;
            errError.SetError(cboFilter, vResult.FilterError);

            // The product label and combo always share one visibility.
            lblProduct.Visible = vResult.ProductVisible;
            cboProduct.Visible = vResult.ProductVisible;

            txtDestFileTools.Text = vResult.DestFile;
            ToolTip1.SetToolTip(txtDestFileTools, vResult.DestFile);
            // A valid destination uses the normal window text colour, an invalid one the
            // wrong-text colour.
            txtDestFileTools.ForeColor = vResult.IsDestFileValid ? mSession.mColors.Col(cColors.nType.SystemWindowText) : mSession.mColors.Col(cColors.nType.TextWrong);
        }

        #endregion
        #region GetControlValues

        /// <summary>
        /// The combo's item order must match this fixed index mapping: for example, index 5 gives
        /// VocLa_LKG, and no selection (-1) gives None.
        /// </summary>
        private cInstallInfo.nProduct CurProduct
        {
            get
            {
                switch (cboProduct.SelectedIndex)
                {
                    case -1 : return cInstallInfo.nProduct.None;
                    case 0  : return cInstallInfo.nProduct.VocBu;
                    case 1  : return cInstallInfo.nProduct.VocEn;
                    case 2  : return cInstallInfo.nProduct.VocFr;
                    case 3  : return cInstallInfo.nProduct.VocIt;
                    case 4  : return cInstallInfo.nProduct.VocSp;
                    case 5  : return cInstallInfo.nProduct.VocLa_LKG;
                    case 6  : return cInstallInfo.nProduct.VocLa_VR;
                    case 7  : return cInstallInfo.nProduct.VocMultiple;
                    default : gM.UnexpectedCase(""); return cInstallInfo.nProduct.None;
                }
            }
        }

        /// <summary>
        /// The word (chkWrd) and phrase (chkPhr) groups are read separately but passed to the
        /// constructor in the order normal, gap, comment, form, add-info, word group first.
        /// </summary>
        private cAudioListLinType ToLinType()
        {
            bool wAddInfo = chkWrdAddInfo.Checked;
            bool wGap = chkWrdGap.Checked;
            bool wLinNormal = chkWrdLinNormal.Checked;
            bool wLinComment = chkWrdLinComment.Checked;
            bool wLinForm = chkWrdLinForm.Checked;

            bool pAddInfo = chkPhrAddInfo.Checked;
            bool pGap = chkPhrGap.Checked;
            bool pLinNormal = chkPhrLinNormal.Checked;
            bool pLinComment = chkPhrLinComment.Checked;
            bool pLinForm = chkPhrLinForm.Checked;

            return new cAudioListLinType(wLinNormal, wGap, wLinComment, wLinForm, wAddInfo, pLinNormal, pGap, pLinComment, pLinForm, pAddInfo);
        }

        #endregion

        #endregion
    }
}
