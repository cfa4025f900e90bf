using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Info;
using Vok.Core.Med;
using Vok.Core.Settings;
using Vok.Core.Lang;
using Vok.Core.Tools;
using Vok.Core.Tools.Audio;
using Vok.Core.UI;
using Vok.Core.VF;
using Label = System.Windows.Forms.Label;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vok.AudioVideo.Win;
using Vok.Data.Win;

namespace Vok.GUI.Win.Tools.Audio
{
    internal partial class wAudioDatabase : Form
    {
        private const nForm meForm = nForm.AudioDatabase;

        #region " Construction etc. "

        //Erforderlich für den Windows Form-Designer
        private bool mbInitializeDone;

        /// <summary>
        /// The designer call runs while mbInitializeDone is still false, so any Size or ClientSize
        /// set inside InitializeComponent reaches the scaling helpers with false.
        /// </summary>
        internal wAudioDatabase(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uAudioDatabase(mSession);

            InitializeComponent();

            cMonoProblemWin.InitializeComponent2(this);
            // Between InitializeComponent2 and the end of the constructor the flag takes the
            // helper's early value; it becomes true only after the helper's New2 call.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

            mProgress = new cProgressWin(picProgress, true, ToolTip1, mSession.mColors.Col(cColors.nType.SystemHighlight), true, false);
            mControlsV7 = new cControlsV7Win(this, cmdStart);

            cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(6966, "Vertonungen in Datenbank aufnehmen"), cUI.nResolveMode.FirstTimeStoreIDs);

            mSession.W.ResolveColors(this, meForm, cColors.nResolveMode.FirstTime);
            cboLang.Items.Clear();
            cboLang.Items.AddRange(gM.mLangInfos.GetIsoLangCboItemArray(cLangInfo.nDisplayLang.Current, mUI, false, false, false));
            // The list starts with index -1, so no language is preselected until Show picks one by
            // caption.
            gF.SetCbo(cboLang, -1);
            cboRegion.Items.Clear();


            mU.New2();
            mbInitializeDone = true;
        }

        /// <summary>
        /// Hides Form.Size instead of overriding it, so only assignments made through a
        /// wAudioDatabase reference, such as those in InitializeComponent, pass through the scaling
        /// helper.
        /// </summary>
        public Size Size {
            get { return base.Size; }
            set {
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, nForm.AudioDatabase, false);
                base.Size = value;
            }
        }

        public Size ClientSize {
            get { return base.ClientSize; }
            set {
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, nForm.AudioDatabase, false);
                base.ClientSize = value;
            }
        }

        #endregion

        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        private cProgressUI mProgress;

        #region " Form "

        private void Form_Activated(object sender, EventArgs e)
        {
            cFormsWin.FormActivated(this, nForm.AudioDatabase);
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, nForm.AudioDatabase);
            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, cHelp.nTopic.AudioDatabase);
            gF.SecureSetFocus(lstSourceColls);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27) {
                // ESC
                Cancel();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Hilfemenü wurde ausgelöst.
        /// </summary>
        private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession, false);
            e.Cancel = true;
        }

        #endregion

        /// <summary>
        /// False shows the status panel and locks Start, Convert All and Close for the duration of
        /// a run; true hides the status panel again but leaves pnlStat as it is, so the statistics
        /// stay visible.
        /// </summary>
        private void EnableControls(bool vbEnabled)
        {
            pnlStatus.Visible = !vbEnabled;
            cmdStart.Enabled = vbEnabled;
            cmdConvertAll.Enabled = vbEnabled;
            cmdCancel.Enabled = vbEnabled;
        }

        /// <summary>
        /// Every item is cast to cIsoLangCboItem, which holds because the list is filled only from
        /// GetIsoLangCboItemArray. The first match wins; with no match the selection is left
        /// unchanged and false is returned.
        /// </summary>
        private bool SetCboLang(cIsoLang vIsoLang)
        {
            for (int i = 0; i < cboLang.Items.Count; i++) {
                if (((cIsoLangCboItem)cboLang.Items[i]).IsoLang.IsEqual(vIsoLang, true)) {
                    gF.SetCbo(cboLang, i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Matches by prefix, so the first region item whose text begins with vsRegion is chosen.
        /// </summary>
        private bool SetCboRegion(string vsRegion)
        {
            for (int i = 0; i < cboRegion.Items.Count; i++) {
                if (gV.StrBeginsWithT(cboRegion.Items[i].ToString(), vsRegion)) {
                    gF.SetCbo(cboRegion, i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gives an empty string when no language is selected; FromWinOpt compares it with the
        /// saved code to decide whether saved speaker data applies.
        /// </summary>
        private string CurIsoLangCode {
            get {
                cIsoLang ol = CurIsoLang(true);
                if (ol is not null) {
                    return ol.CodeUCase(true);
                } else {
                    return "";
                }
            }
        }

        /// <summary>
        /// Also feeds the default speaker lookup, which is why editing txtYear triggers
        /// RefreshSpeakers.
        /// </summary>
        private int CurYear {
            get { return gV.CultInt(txtYear.Text, 0); }
        }

        /// <summary>
        /// Returns null while no language is selected. The add-on at index 0 counts as none; any
        /// other add-on is upper-cased and cut at its first space, so "x1 (note)" becomes "X1",
        /// which is appended to the language code.
        /// </summary>
        private cIsoLang CurIsoLang(bool vbIncludeAddOn)
        {
            if (cboLang.SelectedIndex < 0) {
                return null;
            }
            cIsoLang cil = gM.mLangInfos.IsoLang(cboLang.Text, mUI);
            if (!vbIncludeAddOn) {
                return cil;
            }

            string add_on = null;
            if (cboAddOn.SelectedIndex > 0) {
                add_on = cboAddOn.Text.ToUpperInvariant();
                int idx = add_on.IndexOf(' ');
                if (idx >= 0) {
                    add_on = add_on.Substring(0, idx);
                }
            } else {
                add_on = "";
            }

            // If the lookup by caption yields no language, null is returned even when an add-on is
            // chosen.
            if (cil is object) {
                cil = new cIsoLang(cil.Code(true) + add_on);
            }
            return cil;
        }

        private string CurRegion {
            get {
                // Index 0 stands for no region and yields an empty string; any other index,
                // including -1, returns the combo text.
                if (cboRegion.SelectedIndex == 0) {
                    return "";
                } else {
                    return cboRegion.Text;
                }
            }
        }

        private void ShowStatusAndStat(bool vbVisible)
        {
            pnlStatus.Visible = vbVisible;
            pnlStat.Visible = vbVisible;
            if (vbVisible) {
                // Forces an immediate repaint so the panels appear before the caller continues
                // instead of waiting for the message loop.
                this.Refresh();
            }
        }

        /// <summary>
        /// Passed to the helper as the progress callback; its first call reveals both panels.
        /// </summary>
        private void ShowStatus(cAudioDatabaseStatus vOpt)
        {
            if (!pnlStat.Visible) {
                ShowStatusAndStat(true);
            }

            picProgress.Invalidate();
            txtSourcePth.Text = vOpt.msSourcePth;
            txtDestFolderFile.Text = vOpt.msDestFolderFile;
            txtEntry.Text = vOpt.msEntry;
            lblWavCount.Text = gV.CultStr(vOpt.miWavCount, true);
            lblTwinCount.Text = gV.CultStr(vOpt.miTwinCount, true);
            lblDuration.Text = gV.CultDuration(vOpt.Duration, mUI);
            lblTotalDuration.Text = gV.CultDuration(vOpt.mfTotalDuration_sec, mUI);
            lblTotalSizeWav.Text = gV.CultFileLength(vOpt.mlTotalSizeWAV_By, mUI);
            lblTotalSizeMP3.Text = gV.CultFileLength(vOpt.mlTotalSizeMP3_By, mUI);
            var e = vOpt.ProspectiveEnd;
            // A default DateTime means no estimate yet, so the label is hidden instead of showing
            // a bogus time.
            if (e == default(DateTime)) {
                lblProspectiveEnd.Visible = false;
            } else {
                // The "~1" placeholder in the resource text is replaced by the formatted end time.
                lblProspectiveEnd.Text = gV.Tx(mUI.Res(7405, "Voraussichtliches Ende der Berechnung: ~1 Uhr"), gV.CultStrOfTime(e));
                lblProspectiveEnd.Visible = true;
            }
        }

        private void cmdStart_Click(object sender, EventArgs e)
        {
            // Options go into a fresh object that is only handed to the helper; the session copy
            // is updated only when the form is closed.
            cWinOptAudioDatabase opt = new();
            ToWinOpt(opt);
            EnableControls(false);
            // Sex is taken from the combo index, and the source list holds only the checked files.
            var sr = mU.CmdStart(CurIsoLang(true), CurRegion, opt, CurYear, cAudioTableFile.SexOfIndex(cboSex.SelectedIndex), CurSourceCollsSelected, mProgress, ShowStatus);
            // Controls are re-enabled before any message box, so the form is usable again once the
            // message is dismissed.
            EnableControls(true);
            if (gV.StrHasContent(sr.ErrorDetails)) {
                // Error details are placed on the clipboard so the user can paste them.
                gM.OS.ClipboardSetText(sr.ErrorDetails);
            }

            if (gV.StrHasContent(sr.Message)) {
                mUI.MsgBoxWithProgramTitle(sr.Message);
            }

            // Only LangMissing and Success move the focus. Any result type not listed here is
            // reported as an unexpected case.
            switch (sr.Type) {
                case uAudioDatabase.cStartResult.nType.LangMissing:
                    gF.SecureSetFocus(cboLang);
                    break;
                case uAudioDatabase.cStartResult.nType.BackupFailed:
                case uAudioDatabase.cStartResult.nType.NoWavSourceFiles:
                case uAudioDatabase.cStartResult.nType.NoWavSourceFilesSelected:
                    break;
                case uAudioDatabase.cStartResult.nType.Success:
                    gF.SecureSetFocus(cmdCancel);
                    break;
                default:
                    gM.UnexpectedCase("");
                    break;
            }
        }

        private void cmdSourceCollAll_Click(object sender, EventArgs e)
        {
            gF.LstCheck(this.lstSourceColls, true);
        }

        private void cmdSourceCollNone_Click(object sender, EventArgs e)
        {
            gF.LstCheck(this.lstSourceColls, false);
        }

        /// <summary>
        /// Uses the language without add-on because the add-on list is being rebuilt. Both
        /// dependent lists are refilled and left unselected, so any earlier add-on or region is
        /// dropped on each language change.
        /// </summary>
        private void cboLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            cIsoLang cil = CurIsoLang(false);
            cboAddOn.Items.Clear();
            cboAddOn.Items.AddRange(uAudioDatabase.AddOnsOfIsoLang(cil));
            cboAddOn.SelectedIndex = -1;

            cboRegion.Items.Clear();
            cboRegion.Items.AddRange(uAudioDatabase.RegionsOfIsoLang(cil, mUI));
            cboRegion.SelectedIndex = -1;
            RefreshSpeakers();
        }

        /// <summary>
        /// ItemCheck fires before the item's state changes; only checking reacts, unchecking leaves
        /// language and region alone.
        /// </summary>
        private void lstSourceColls_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue != CheckState.Checked) {
                return;
            }
            uAudioDatabase.cSourceCollInfo sci = mU.LstSourceColls_ItemCheck(lstSourceColls.Items[e.Index].ToString());
            // The region is set only after the language matched, since a changed language
            // selection refills cboRegion through cboLang_SelectedIndexChanged and would drop a
            // region chosen earlier.
            if (sci is object && SetCboLang(sci.IsoLang)) {
                SetCboRegion(sci.Region);
            }
        }

        private void cmdConvertAll_Click(object sender, EventArgs e)
        {
            EnableControls(false);
            mU.CmdConvertAll(mProgress, ShowStatus);
            EnableControls(true);
            gF.SecureSetFocus(cmdCancel);
        }

        /// <summary>
        /// Returns until Show has stored its arguments, so events raised while the constructor
        /// fills lists have no effect.
        /// </summary>
        private void RefreshSpeakers()
        {
            if (mShowArgs is null) {
                return;
            }

            cIsoLang cil = CurIsoLang(true);
            string sCbo = cboSpeaker.Text;
            cboSpeaker.Items.Clear();
            // Only speakers matching both the publisher from the show arguments and the current
            // language, add-on included, are listed.
            foreach (cZAudioSpeaker vas in cAudioTableFile.mSPEAKERS) {
                if (vas.Matches(mShowArgs.Publisher, cil)) {
                    cboSpeaker.Items.Add(vas);
                }
            }

            gF.SetCbo(cboSpeaker, sCbo, true);
            // The combo text is then overwritten: with the default speaker's name when the helper
            // finds one for language and year, otherwise with an empty string and unknown sex.
            cZAudioSpeaker vs = mU.DefaultSpeaker(cil, CurYear);
            if (vs is null) {
                cboSpeaker.Text = "";
                gF.SetCbo(cboSex, cAudioTableFile.IndexOfSex(cAudioTableFile.nSex.Unknown));
            } else {
                cboSpeaker.Text = vs.Name;
                gF.SetCbo(cboSex, cAudioTableFile.IndexOfSex(vs.Sex));
            }
        }

        private void cboMISC_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshSpeakers();
        }

        private void ctrMISC_TextChanged(object sender, EventArgs e)
        {
            RefreshSpeakers();
        }

        private void cboSpeaker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Typed text that is not a list item leaves the sex choice unchanged.
            if (cboSpeaker.SelectedItem is cZAudioSpeaker) {
                gF.SetCbo(cboSex, cAudioTableFile.IndexOfSex(((cZAudioSpeaker)cboSpeaker.SelectedItem).Sex));
            }
        }

        private uAudioDatabase mU;
        private uAudioDatabase.cShowArgs mShowArgs;

        internal void Show(uAudioDatabase.cShowArgs vArgs)
        {
            // Must be stored before any RefreshSpeakers call, or that method returns early.
            mShowArgs = vArgs;
            mU.PrepareShow(vArgs);
            // Selecting the language by caption raises the language handler, which rebuilds
            // add-ons and regions; the region is then cleared explicitly.
            gF.SetCbo(cboLang, vArgs.Language.Caption, true);
            gF.SetCbo(cboRegion, -1);
            string[] casSourceColls = vArgs.SourceCollFiles;
            lstSourceColls.Items.Clear();
            if (casSourceColls != null) {
                foreach (string sFile in casSourceColls) {
                    lstSourceColls.Items.Add(sFile);
                }
            }

            gF.CboFill(cboSex, cAudioTableFile.Sexes(), cAudioTableFile.IndexOfSex(cAudioTableFile.nSex.Unknown));
            cboAdd1.Items.Clear();
            cboAdd1.Items.AddRange(uAudioDatabase.AdditionalInfo1);

            txtCopyright.Text = vArgs.Copyright;
            txtYear.Text = gV.CultStr(vArgs.Year, false);

            RefreshSpeakers();

            // Runs after RefreshSpeakers so saved speaker data can override the default speaker
            // when the language code matches.
            FromWinOpt(mSession.mWinOpt.mAudioDatabase);

            mSession.W.ShowModalForm(nForm.AudioDatabase, this);
            // Runs after ShowModalForm has returned.
            mU.EndShow();
        }

        private void FromWinOpt(cWinOptAudioDatabase vOpt)
        {
            if (CurIsoLangCode == vOpt.msIsoLang) {
                cboSpeaker.Text = vOpt.msSpeaker;
                gF.SetCbo(cboSex, vOpt.msSex, true);
                cboAdd1.Text = vOpt.msAdd1;
                txtAdd2.Text = vOpt.msAdd2;
                txtAdd3.Text = vOpt.msAdd3;
            }

            chkSaveOldFolderFile.Checked = vOpt.mbSaveOldFolderFile;
        }

        private void ToWinOpt(cWinOptAudioDatabase vOpt)
        {
            vOpt.msIsoLang = CurIsoLangCode;
            vOpt.msYear = txtYear.Text;
            vOpt.msSpeaker = cboSpeaker.Text;
            vOpt.msSex = cboSex.Text;
            vOpt.msCopyright = txtCopyright.Text;
            vOpt.msAdd1 = cboAdd1.Text;
            vOpt.msAdd2 = txtAdd2.Text;
            vOpt.msAdd3 = txtAdd3.Text;
            vOpt.mbSaveOldFolderFile = chkSaveOldFolderFile.Checked;
        }

        private void HideForm()
        {
            mSession.W.FormHide(this, nForm.AudioDatabase, false);
        }

        /// <summary>
        /// Names appear in list order; the array is empty when nothing is checked.
        /// </summary>
        private string[] CurSourceCollsSelected {
            get {
                List<string> colls = new();
                for (int i = 0, loopTo = lstSourceColls.Items.Count - 1; i <= loopTo; i++) {
                    if (lstSourceColls.GetItemChecked(i)) {
                        colls.Add(lstSourceColls.Items[i].ToString());
                    }
                }
                return colls.ToArray();
            }
        }

        /// <summary>
        /// Shared by the Close button and ESC; the current fields are saved into the session
        /// options before the form is hidden.
        /// </summary>
        private void Cancel()
        {
            ShowStatusAndStat(false);
            ToWinOpt(mSession.mWinOpt.mAudioDatabase);
            HideForm();
        }
    }
}
