/*
 * Runs a modal dialog for an audio workflow in six step buttons: building speaker lists, printing
 * them, cutting a recording, editing the cut audio, adding it to a database and composing media
 * collections. The form only holds controls. It passes their values to the core object mU, which
 * computes languages, list rows, button states and the show arguments for the forms it opens
 * through mSession.W. The public or private option picks a workspace folder, the folder gives the
 * languages, and the language plus the filter give the list rows. The flag mbInitializeDone holds
 * the change handlers back until the constructor ends. Show restores saved options, and a user
 * close saves them back and hides the form instead of closing it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;

namespace Vok.GUI.Win.Tools.Audio
{
    /// <summary>
    /// <seealso cref="wAudioMain" /> erstellt Arbeitslisten und ruft im Anschluss
    /// je nach Zweck die Programme <seealso cref="wAudioPrint" />,
    /// <seealso cref="wAudioCut" /> oder <see cref="wAudioDatabase" /> auf.
    /// </summary>
    internal class wAudioMain : Form
    {
        /// <summary>
        /// This is the index of the name column. Its text is the file base of a speaker list.
        /// </summary>
        private const int miLVW_COL_OF_FILE_NAME = 0;
        /// <summary>
        /// Identifies this window to the shared helpers: auto-scaling, activation, shown, hiding,
        /// modal display, resources and colours. Each of them receives this value.
        /// </summary>
        private const cForms.nForm meForm = cForms.nForm.AudioMain;

        private cSessionWin mSession;
        /// <summary>
        /// Supplies the Res lookups. Each lookup passes a resource number and German default text.
        /// </summary>
        private Core.cUI mUI;
        /// <summary>
        /// Does the non-UI work for this form. Handlers hand it the current folder, location,
        /// language or selection and show what it returns.
        /// </summary>
        private Core.Tools.Audio.uAudioMain mU;
        #region "Construction and consumption"
        /// <summary>
        /// Checked by the language, filter, option and list-selection handlers and passed to the
        /// size setters. txtDatabaseDiry_TextChanged does not check it.
        /// </summary>
        private bool mbInitializeDone;
        private cControlsV7Win mControlsV7;
        internal wAudioMain(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            // mU is created before InitializeComponent and before the database folder text is
            // first set. txtDatabaseDiry_TextChanged calls mU without checking mbInitializeDone.
            mU = new Core.Tools.Audio.uAudioMain(mSession);
            InitializeComponent();
            if (gM.Skin.V7)
            {
                UI.cSkinWin.InitMenu(mnsMain);
            }
            cMonoProblemWin.InitializeComponent2(this);
            // Events that fire while the form is being built check this flag and skip their
            // refresh work until the constructor has finished.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            // The default text holds the three filter entries separated by '#', in the order that
            // RefreshList relies on for cboFilter.SelectedIndex.
            gF.CboFill(cboFilter, mUI.Res(6258, "(Alle Sprecherlisten)#Nur unvertonte Listen#Nur ungeschnittene Listen"));
            // Clearing first ensures that only the four columns below exist, so column 0 is always
            // the name column read through miLVW_COL_OF_FILE_NAME.
            lvwList.Columns.Clear();
            // The four columns share 96% of the client width (48/12/18/18). A client width of 500
            // gives widths of 240, 60, 90 and 90.
            lvwList.Columns.Add(mUI.Res(6259, "Name"), System.Convert.ToInt32(lvwList.ClientRectangle.Width * 0.48), HorizontalAlignment.Left);
            lvwList.Columns.Add(mUI.Res(6260, "Einträge"), System.Convert.ToInt32(lvwList.ClientRectangle.Width * 0.12), HorizontalAlignment.Right);
            lvwList.Columns.Add(mUI.Res(6261, "Vertont"), System.Convert.ToInt32(lvwList.ClientRectangle.Width * 0.18), HorizontalAlignment.Center);
            lvwList.Columns.Add(mUI.Res(6262, "Geschnitten"), System.Convert.ToInt32(lvwList.ClientRectangle.Width * 0.18), HorizontalAlignment.Center);
            // The developer tools are shown only when Confirm returns true. Every tool handler
            // checks Confirm again before it runs.
            if (Core.gV.Confirm())
            {
                // This assignment raises txtDatabaseDiry_TextChanged at once, so the info box is
                // filled while the constructor is still running.
                txtDatabaseDiry.Text = cDevDiry.AudioMainLKG;
                mmuDevTools.Visible = true;
                mmuCreateDuplicates.Visible = true;
                mmuToolsMark.Visible = true;
                mmuToolsCopyFromTheo.Visible = true;
                mmuToolsMarkMistakeInText.Visible = true;
                mmuToolsMarkTextAudioMismatch.Visible = true;
                // Inside the dev branch these three entries are still hidden, while their
                // neighbours are shown.
                mmuSepToolsDuplicates.Visible = false;
                mmuAnalyzeAudioTableChars.Visible = false;
                mmuCreateDuplicatesWithoutSpecialChars.Visible = false;
                mmuSepToolsCutAnew.Visible = true;
                mmuCutAnew.Visible = true;
            }
            else
            {
                mmuDevTools.Visible = false;
            }
            mControlsV7 = new cControlsV7Win(this);
            cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(6257, "Vertonungen herstellen"));
            mSession.W.ResolveColors(this, meForm);
            mU.New2();
            // From here on, the combo, option and list events refresh the lists. Before this point
            // they did nothing.
            mbInitializeDone = true;
        }
        /// <summary>
        /// Runs the whole restore sequence on every call. Because a user close only hides the form,
        /// the same instance and its controls are reused on the next Show.
        /// </summary>
        internal void Show(Core.Tools.Audio.uAudioMain.cShowArgs vArgs)
        {
            // The order matters. The language combo is filled before the saved options select a
            // language and filter. Then the database folder is taken from the arguments, which
            // receive the current text as their input.
            mU.PrepareShow(vArgs);
            RefreshLang();
            // Setting the option buttons and combos here raises their change events, so the
            // language and the list refresh themselves.
            FromWinOpt(mSession.mWinOpt.mAudioMain);
            // vArgs.DatabaseDiry receives the folder restored from the options and returns the
            // folder to use. The assignment raises TextChanged, which refreshes the info text and
            // its colour.
            DatabaseDiry = vArgs.DatabaseDiry(DatabaseDiry);
            // If the saved language is not among the items, the first language is selected so that
            // the list is never left without a language.
            if (cboLang.SelectedIndex < 0 & cboLang.Items.Count > 0)
            {
                gF.SetCbo(cboLang, 0);
            }
            mSession.W.ShowModalForm(meForm, this);
        }
        #endregion

        #region "Form events"

        /// <summary>
        /// Declared with new, so it hides Form.Size instead of overriding it. Only assignments made
        /// through a wAudioMain reference reach the auto-scale hook. Code that holds this object as
        /// a plain Form bypasses it.
        /// </summary>
        public new Size Size
        {
            get
            {
                return base.Size;
            }

            set
            {
                // The flag is passed along so that size changes made during initialization can be
                // told apart from later ones.
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
                base.Size = value;
            }
        }

        /// <summary>
        /// InitializeComponent sets this.ClientSize through this property. At that point
        /// mbInitializeDone has not yet been given its value in the constructor, so the hook sees
        /// false for the designer size 794 by 568.
        /// </summary>
        public new Size ClientSize
        {
            get
            {
                return base.ClientSize;
            }

            set
            {
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
                base.ClientSize = value;
            }
        }

        /// <summary>
        /// Activation and first display are forwarded to shared helpers keyed by meForm, so all
        /// forms share the same behaviour.
        /// </summary>
        private void Form_Activated(object sender, EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            // The cursor is reset once the form is visible, together with the help topic for this
            // window.
            Core.gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, Core.Info.cHelp.nTopic.AudioMain);
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape closes the form the same way as the Close menu item does, so the options are
            // saved as well.
            if (e.KeyChar == (char)Keys.Escape)
            {
                Cancel();
                e.Handled = true;
            }
        }

        private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession);
            // Cancelling stops the default help behaviour once the hint has been shown.
            e.Cancel = true;
        }

        /// <summary>
        /// Only closes that gF.UserIsClosing reports as started by the user are cancelled. Any
        /// other close reason passes through unchanged.
        /// </summary>
        private void wAudioMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close started by the user is turned into a hide. Options are saved first, and the
            // form instance stays available for the next Show.
            if (gF.UserIsClosing(e))
            {
                Cancel();
                e.Cancel = true;
            }
        }
        #endregion
        private void HideForm()
        {
            mSession.W.FormHide(this, meForm, false);
        }

        internal void FocusCboLang()
        {
            gF.SecureSetFocus(cboLang);
        }

        /// <summary>
        /// Passed as a delegate to a tools-menu action, which uses the caption as a status line.
        /// </summary>
        internal void SetStatus(string vsText)
        {
            this.Text = vsText;
        }

        /// <summary>
        /// Backed directly by the text box, so reading it always returns the current typed text.
        /// Every set raises txtDatabaseDiry_TextChanged.
        /// </summary>
        private string DatabaseDiry
        {
            get { return txtDatabaseDiry.Text; }
            set { txtDatabaseDiry.Text = value; }
        }

        #region "Control events"
        private void cboLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone)
            {
                RefreshList();
            }
        }

        private void cboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone)
            {
                RefreshList();
            }
        }

        private void cmdAudioList_Click(object sender, EventArgs e)
        {
            // New speaker lists may have added languages, so the whole language combo is rebuilt
            // afterwards.
            mSession.W.WAudioList.Show(mU.WAudioListShowArgs(CurLocation, txtDatabaseDiry.Text));
            RefreshLang();
        }

        private void cmdAudioListPrint_Click(object sender, EventArgs e)
        {
            // The print form receives one full path per selected row. After it returns, the list
            // is refreshed even if nothing was printed.
            mSession.W.WAudioPrint.Show(mU.WAudioPrintShowArgs(LvwListSelectedItems));
            // Printing or cutting can change the voiced and cut state of the lists, so the list is
            // reloaded.
            RefreshList();
        }

        private void cmdAudioCut_Click(object sender, EventArgs e)
        {
            // Cutting works on exactly one list. With zero or several selected rows this does
            // nothing.
            if (lvwList.SelectedItems.Count != 1)
            {
                return;
            }
            // The single-row check has already passed, so this returns only when the selected
            // row's name cell is empty.
            if (string.IsNullOrEmpty(CurAudioListFileBase))
            {
                return;
            }
            // The cut form receives the workspace folder, the selected file base, the location and
            // the language.
            mSession.W.WAudioCut.Show(mU.WAudioCutShowArgs(CurAudioListDiry, CurAudioListFileBase, CurLocation, CurLang));
            RefreshList();

        }

        private void cmdMediaEdit_Click(object sender, EventArgs e)
        {
            mSession.W.WMediaEdit.Show(mU.WMediaEditShowArgs(CurLocation, CurLang));
        }

        /// <summary>
        /// Both option buttons share this handler. Switching from one to the other raises
        /// CheckedChanged twice, once for the unchecked button and once for the checked one. The
        /// Checked test lets only the second call rebuild the languages.
        /// </summary>
        private void optMISC_CheckedChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone)
            {
                if (((RadioButton)sender).Checked)
                {
                    RefreshLang();
                }
            }
        }

        private void lvwList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone)
            {
                return;
            }

            // The count is read once and passed to both enable checks. Zero rows disables
            // printing, and any count other than one leaves CurAudioListFileBase empty for the cut
            // check.
            int iCount = lvwList.SelectedItems.Count;
            // The cut button depends on the single selected file base. The print button depends
            // only on the number of selected rows.
            cmdAudioCut.Enabled = mU.AudioCutEnabled(CurAudioListDiry, iCount, CurAudioListFileBase);
            cmdAudioListPrint.Enabled = mU.AudioPrintEnabled(iCount);
        }

        private void cmdOpenFolder_Click(object sender, EventArgs e)
        {
            // Without a workspace folder there is nothing to open, so the button does nothing.
            if (gV.StrHasContent(CurAudioListDiry))
            {
                // A folder path handed to Process.Start is opened by the shell in a file browser.
                Process.Start(CurAudioListDiry);
            }
        }

        private void cmdAudioDatabase_Click(object sender, EventArgs e)
        {
            mSession.W.WAudioDatabase.Show(mU.WAudioDatabaseShowArgs(CurLocation, CurLang, txtDatabaseDiry.Text));
        }

        private void cmdMediaCompose_Click(object sender, EventArgs e)
        {
            mSession.W.WMediaCompose.Show(mU.WMediaComposeShowArgs(CurLocation, txtDatabaseDiry.Text));
            // Composing can change which languages exist, so the language combo is rebuilt.
            RefreshLang();
        }

        private void cmdDatabaseDiryChange_Click(object sender, EventArgs e)
        {
            // mU receives the current folder and returns the folder to use. The assignment raises
            // TextChanged, which refreshes the info box.
            txtDatabaseDiry.Text = mU.DatabaseDiryChange(txtDatabaseDiry.Text);
        }

        private void txtDatabaseDiry_TextChanged(object sender, EventArgs e)
        {
            var info = mU.ShowDatabaseDiryInfo(txtDatabaseDiry.Text);
            txtDatabaseInfo.Text = info.Message;
            // The text colour shows whether the info about the chosen folder is a warning or a
            // confirmation.
            var vType = info.IsWarning ? Core.UI.cColors.nType.WarningText : Core.UI.cColors.nType.SystemWindowText;
            // The colour is looked up from the session palette, so it follows the active colour
            // settings.
            txtDatabaseInfo.ForeColor = mSession.mColors.Col(vType);
        }

        private void mmuCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void mmuCreateDuplicates_Click(object sender, EventArgs e)
        {
            if (Core.gV.Confirm())
            {
                // FocusCboLang is passed as a callback so the tool can put focus back on the
                // language combo.
                Core.Tools.Audio.cZAudioMain.CreateDuplicates(mSession, CurLang, DatabaseDiry, FocusCboLang);
            }
        }

        private void mmuToolsMarkMistakeInText_Click(object sender, EventArgs e)
        {
            if (Core.gV.Confirm())
            {
                // The two marking handlers differ only in the status value they pass. Both act on
                // the current language and the database folder.
                Core.Tools.Audio.cZAudioMain.MarkAudioFiles(mSession, Core.Tools.Audio.cAudioTableFile.nStatus.Deleted_MistakeInText, CurLang, DatabaseDiry, FocusCboLang);
            }
        }

        private void mmuToolsMarkTextAudioMismatch_Click(object sender, EventArgs e)
        {
            if (Core.gV.Confirm())
            {
                Core.Tools.Audio.cZAudioMain.MarkAudioFiles(mSession, Core.Tools.Audio.cAudioTableFile.nStatus.Deleted_TextAudioMismatch, CurLang, DatabaseDiry, FocusCboLang);
            }
        }

        private void mmuAnalyzeAudioTableChars_Click(object sender, EventArgs e)
        {
            if (Core.gV.Confirm())
            {
                // Unlike the other tools, this one needs neither a language nor a focus callback.
                Core.Tools.Audio.cZAudioMain.AnalyzeAudioTableChars(mSession.mUI, DatabaseDiry);
            }
        }

        private void mmuCreateDuplicatesWithoutSpecialChars_Click(object sender, EventArgs e)
        {
            if (Core.gV.Confirm())
            {
                // Text and SetStatus let the tool read and overwrite the form caption as a status
                // line while it runs.
                Core.Tools.Audio.cZAudioMain.CreateDuplicatesWithoutSpecialChars(mSession, CurLang, DatabaseDiry, FocusCboLang, Text, SetStatus);
            }
        }
        private void mmuCutAnew_Click(object sender, EventArgs e)
        {
            if (Core.gV.Confirm())
            {
                // The file base is derived from the language, not from the list selection.
                Core.Tools.Audio.cZAudioMain.CutAnew(mSession.mUI, CurLang, DatabaseDiry, CurAudioListDiry, Core.Tools.Audio.uAudioMain.AudioListFileBase(CurLang), FocusCboLang, RefreshList);
            }
        }
        #endregion
        #region "Control functions"
        private string CurAudioListDiry
        {
            get
            {
                // The path is rebuilt on every read from the chosen location and the session user.
                // Switching between the public and private options therefore changes every later
                // result.
                return Core.Tools.Audio.uAudioMain.DiryMain(CurLocation, mSession.mUser);
            }
        }

        private string CurAudioListFileBase
        {
            get
            {
                // An empty string means that not exactly one row is selected. Callers test for
                // empty before they use it.
                if (lvwList.SelectedItems.Count == 1)
                {
                    // Reads the first cell, which holds the first element of the row's
                    // ToStringArray.
                    return lvwList.SelectedItems[0].SubItems[miLVW_COL_OF_FILE_NAME].Text;
                }
                return "";
            }
        }


        /// <summary>
        /// Public is used only when optPublic is checked. In every other case the private location
        /// is used.
        /// </summary>
        private cFile.nLocation CurLocation
        {
            get
            {
                if (optPublic.Checked)
                {
                    return cFile.nLocation.Common;
                }
                return cFile.nLocation.Personal;
            }
        }

        /// <summary>
        /// This is null when no language is selected, for example when the combo is empty after
        /// RefreshLang.
        /// </summary>
        private Core.Lang.cLanguage CurLang
        {
            get
            {
                if (cboLang.SelectedItem != null)
                {
                    // The cast holds because RefreshLang fills the combo only with cLanguage
                    // items.
                    return (Core.Lang.cLanguage)cboLang.SelectedItem;
                }
                return null;
            }
        }

        private string[] LvwListSelectedItems
        {
            get
            {
                // The folder is read once, before the loop, so that all paths share the same base.
                string Diry = CurAudioListDiry;

                // SelectedIndices and SelectedItems always have the same count, so the array is
                // sized from one and filled from the other.
                var Tmp = new string[lvwList.SelectedIndices.Count];
                for (int i = 0, loopTo = lvwList.SelectedIndices.Count - 1; i <= loopTo; i++)
                {
                    string SFileBase = lvwList.SelectedItems[i].SubItems[miLVW_COL_OF_FILE_NAME].Text;
                    // Each path is the workspace folder plus the row's name with the version-6
                    // data file extension.
                    Tmp[i] = Core.gIO.PthCombine(Diry, Core.gIO.WithExtension(SFileBase, Core.gM.msSUFFIX_DT(Core.gM.nVersion.V6)));
                }
                return Tmp;
            }
        }

        /// <summary>
        /// Each assignment here can raise a change event. The designer checks optPublic by default,
        /// so when mbPublic is true, setting it again raises no event. That is why Show calls
        /// RefreshLang before this method.
        /// </summary>
        private void FromWinOpt(Core.Settings.cWinOptAudioMain vOpt)
        {
            if (vOpt.mbPublic)
            {
                // Setting one radio button checks it and unchecks its sibling in the same panel.
                // The handler then rebuilds the languages for that location.
                optPublic.Checked = true;
            }
            else
            {
                optPrivate.Checked = true;
            }
            // The language is matched by its text, the same text that ToWinOpt saves.
            gF.SetCbo(cboLang, vOpt.msLang, true);
            // The filter is restored by index, and that index selects the filter in
            // CalcAudioListInfos.
            gF.SetCbo(cboFilter, vOpt.miFilter);
            // wenn Diry explizit gesetzt wurde, dann nicht verbiegen
            if (Core.gV.StrHasContent(vOpt.msServerDiry))
            {
                // The text assignment raises TextChanged. Show then passes this value to
                // vArgs.DatabaseDiry.
                txtDatabaseDiry.Text = vOpt.msServerDiry;
            }
        }

        private void ToWinOpt(Core.Settings.cWinOptAudioMain vOpt)
        {
            // Only the public flag is stored, because the private option is its opposite.
            vOpt.mbPublic = optPublic.Checked;
            // Stored as the item's text rather than its index, because the language items are
            // rebuilt from the folder and their order can differ between runs.
            vOpt.msLang = gF.StrOfCboItem(cboLang.SelectedItem);
            vOpt.miFilter = cboFilter.SelectedIndex;
            // The database folder is saved exactly as typed, even when it is empty. FromWinOpt
            // then ignores the empty value.
            vOpt.msServerDiry = txtDatabaseDiry.Text;
        }

        private void mmuToolsCopyFromTheo_Click(object sender, EventArgs e)
        {
            if (Core.gV.Confirm())
            {
                Core.Tools.Audio.cZAudioMain.CopyFilesFromDifferentDatabase(mSession, CurLang, cDevDiry.AudioMainTheo, DatabaseDiry);
            }
        }
        #endregion
        #region "Private helpers"
        private void Cancel()
        {
            // The options must be saved before the list is cleared and the form is hidden, because
            // they are read from the controls.
            ToWinOpt(mSession.mWinOpt.mAudioMain);
            // Emptying the list means a reopened form shows no stale rows before the refreshes in
            // Show fill it again.
            lvwList.Items.Clear();
            HideForm();
        }

        private void RefreshLang()
        {
            // The language set comes from the current workspace folder, so it depends on the
            // public or private option.
            Core.Lang.cLanguage[] aLangs = mU.CalcLanguages(CurAudioListDiry);
            // The previous selection is kept by its text, so the same language can be selected
            // again after the items are rebuilt.
            string sOldCboText = gF.StrOfCboItem(cboLang.SelectedItem);
            cboLang.Items.Clear();
            // With no languages, RefreshList still runs to empty the list and disable the buttons
            // for a null language, and the list panel is hidden.
            if (aLangs is null || aLangs.Length == 0)
            {
                RefreshList();
                // Hiding the panel hides the language combo, the filter and the list together, so
                // the user cannot pick in an empty combo.
                pnlList.Visible = false;
                return;
            }
            cboLang.Items.AddRange(aLangs);
            // Reselecting by the old text restores the language after a rebuild when it still
            // exists.
            gF.SetCbo(cboLang, sOldCboText, true);
            pnlList.Visible = true;
            gF.SecureSetFocus(cboLang);
        }

        private void RefreshList()
        {
            // Folder and language are read once, so the button checks and the list query use the
            // same values.
            string Diry = CurAudioListDiry;
            Core.Lang.cLanguage Lang = CurLang;
            // The button states are set before the list is filled, and they are set even when no
            // infos are returned.
            cmdMediaEdit.Enabled = mU.IsMediaEditAllowed(Diry, Lang);
            cmdAudioDatabase.Enabled = mU.IsAudioDatabaseAllowed(Diry, Lang);
            lvwList.Items.Clear();
            // The filter index follows the order of the filter combo items: 0 for all lists, 1 for
            // only unvoiced lists, 2 for only uncut lists.
            Core.Tools.Audio.uAudioMain.cAudioListInfo[] aLinfos = mU.CalcAudioListInfos(Diry, Lang, cboFilter.SelectedIndex);
            // A null result leaves the list empty.
            if (aLinfos is object)
            {
                // Each info becomes one row whose cells follow the column order: name, entries,
                // voiced, cut.
                foreach (var LInfo in aLinfos)
                    lvwList.Items.Add(new ListViewItem(LInfo.ToStringArray()));
            }
        }
        #endregion

        #region "Designer"
        private IContainer components;
        private ToolTip ToolTip1;
        private ComboBox cboLang;
        private ComboBox cboFilter;
        private ListView lvwList;
        private Label Label1;
        private Button cmdAudioList;
        private Button cmdAudioListPrint;
        private Button cmdAudioCut;
        private Button cmdMediaEdit;
        private RadioButton optPublic;
        private RadioButton optPrivate;
        private Label Label2;
        private Panel pnlList;
        private Button cmdOpenFolder;
        private Button cmdAudioDatabase;
        private Button cmdMediaCompose;
        private TextBox txtDatabaseDiry;
        private Label lblDatabaseInfo;
        private Button cmdDatabaseDiryChange;
        private TextBox txtDatabaseInfo;
        private Panel pnlFolders;
        private MenuStrip mnsMain;
        private ToolStripMenuItem mmuCancel;
        private ToolStripMenuItem mmuDevTools;
        private ToolStripMenuItem mmuCreateDuplicates;
        private ToolStripMenuItem mmuAnalyzeAudioTableChars;
        private ToolStripMenuItem mmuCreateDuplicatesWithoutSpecialChars;
        private ToolStripMenuItem mmuCutAnew;
        private ToolStripMenuItem mmuToolsMark;
        private ToolStripMenuItem mmuToolsMarkMistakeInText;
        private ToolStripMenuItem mmuToolsMarkTextAudioMismatch;
        private ToolStripSeparator mmuSepToolsDuplicates;
        private ToolStripSeparator mmuSepToolsCutAnew;
        private ToolStripMenuItem mmuToolsCopyFromTheo;

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The base Dispose runs even if disposing the components throws an exception.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Running the base Dispose in finally ensures the form releases its handle even if
                // a component throws.
                base.Dispose(disposing);
            }
        }

        private static Font ArialRegular()
        {
            // Each call creates a new Font, so every control that uses it holds its own instance.
            return new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        }

        /// <summary>
        /// All step buttons share a right-aligned column at x 552. The callers space the rows 36 px
        /// apart: 32 px of height plus a 4 px gap.
        /// </summary>
        private static void InitStepButton(Button vButton, string vsName, int iTop, int iTabIndex, string vsText)
        {
            // The anchor keeps the step column at a fixed distance from the lower right corner.
            // With tops 296, 332, 368, 404, 440 and 476, the last button ends at 508.
            vButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            vButton.BackColor = SystemColors.Highlight;
            vButton.Cursor = Cursors.Default;
            vButton.Font = ArialRegular();
            vButton.ForeColor = SystemColors.HighlightText;
            vButton.Location = new Point(552, iTop);
            vButton.Name = vsName;
            vButton.RightToLeft = RightToLeft.No;
            vButton.Size = new Size(224, 32);
            vButton.TabIndex = iTabIndex;
            vButton.Text = vsText;
            vButton.TextAlign = ContentAlignment.MiddleLeft;
            vButton.UseVisualStyleBackColor = false;
        }

        private static void InitHighlightControl(Control vControl, string vsName, Font vFont)
        {
            // These colours match the form's own Highlight background and HighlightText
            // foreground, so the labels, options and small buttons blend in.
            vControl.BackColor = SystemColors.Highlight;
            vControl.Cursor = Cursors.Default;
            vControl.Font = vFont;
            vControl.ForeColor = SystemColors.HighlightText;
            vControl.Name = vsName;
            vControl.RightToLeft = RightToLeft.No;
        }

        /// <summary>
        /// Separators pass null, so no text is set on them.
        /// </summary>
        private static void InitMenuItem(ToolStripItem vItem, string vsName, int iWidth, int iHeight, string vsText)
        {
            // The size is applied to every item, including the separators, which pass a height of
            // 6.
            vItem.Name = vsName;
            vItem.Size = new Size(iWidth, iHeight);
            if (vsText != null)
            {
                vItem.Text = vsText;
            }
        }

        /// <summary>
        /// Builds all controls and wires their handlers. pnlList starts hidden until RefreshLang
        /// finds languages. The Tools menu and most of its entries start hidden, and the
        /// constructor shows them only when Confirm returns true. mmuSepToolsCutAnew is never
        /// hidden here, so it depends on its parent menu's visibility.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.cmdAudioList = new Button();
            this.cmdAudioListPrint = new Button();
            this.cmdAudioCut = new Button();
            this.cmdMediaEdit = new Button();
            this.cmdAudioDatabase = new Button();
            this.cmdMediaCompose = new Button();
            this.txtDatabaseDiry = new TextBox();
            this.cboLang = new ComboBox();
            this.cboFilter = new ComboBox();
            this.lvwList = new ListView();
            this.Label1 = new Label();
            this.optPublic = new RadioButton();
            this.optPrivate = new RadioButton();
            this.Label2 = new Label();
            this.pnlList = new Panel();
            this.cmdOpenFolder = new Button();
            this.lblDatabaseInfo = new Label();
            this.cmdDatabaseDiryChange = new Button();
            this.txtDatabaseInfo = new TextBox();
            this.pnlFolders = new Panel();
            this.mnsMain = new MenuStrip();
            this.mmuCancel = new ToolStripMenuItem();
            this.mmuDevTools = new ToolStripMenuItem();
            this.mmuCreateDuplicates = new ToolStripMenuItem();
            this.mmuToolsMark = new ToolStripMenuItem();
            this.mmuToolsMarkMistakeInText = new ToolStripMenuItem();
            this.mmuToolsMarkTextAudioMismatch = new ToolStripMenuItem();
            this.mmuToolsCopyFromTheo = new ToolStripMenuItem();
            this.mmuSepToolsDuplicates = new ToolStripSeparator();
            this.mmuAnalyzeAudioTableChars = new ToolStripMenuItem();
            this.mmuCreateDuplicatesWithoutSpecialChars = new ToolStripMenuItem();
            this.mmuSepToolsCutAnew = new ToolStripSeparator();
            this.mmuCutAnew = new ToolStripMenuItem();
            this.pnlList.SuspendLayout();
            this.pnlFolders.SuspendLayout();
            this.mnsMain.SuspendLayout();
            this.SuspendLayout();
            //
            // step buttons
            //
            InitStepButton(this.cmdAudioList, "cmdAudioList", 296, 2, "Schritt 1: Neue Sprecherlisten erstellen§06242§");
            this.ToolTip1.SetToolTip(this.cmdAudioList, "Erstellt neue Sprecherlisten, indem V+dateien nach Stichwörtern und Sätzen durchsucht werden, die noch nicht vertont sind§06243§");
            this.cmdAudioList.Click += new EventHandler(this.cmdAudioList_Click);

            InitStepButton(this.cmdAudioListPrint, "cmdAudioListPrint", 332, 3, "Schritt 2: Markierte Liste(n) drucken§06244§");
            this.cmdAudioListPrint.Enabled = false;
            this.ToolTip1.SetToolTip(this.cmdAudioListPrint, "Druckt die markierte(n) Sprecherliste(n), so dass sie im Tonstudio aufgenommen werden können§");
            this.cmdAudioListPrint.Click += new EventHandler(this.cmdAudioListPrint_Click);

            InitStepButton(this.cmdAudioCut, "cmdAudioCut", 368, 4, "Schritt 3: Aufnahme schneiden§06245§");
            this.cmdAudioCut.Enabled = false;
            this.ToolTip1.SetToolTip(this.cmdAudioCut, "Schneidet eine im Tonstudio erstellte Aufnahme mit Hilfe der zugehörigen Sprecherliste in Einzelvertonungen§06246§");
            this.cmdAudioCut.Click += new EventHandler(this.cmdAudioCut_Click);

            InitStepButton(this.cmdMediaEdit, "cmdMediaEdit", 404, 5, "Schritt 4: Vertonungen bearbeiten§06247§");
            this.cmdMediaEdit.Enabled = false;
            this.ToolTip1.SetToolTip(this.cmdMediaEdit, "Ermöglicht nachträgliche Korrekturen an den bereits geschnittenen Vertonungen§06248§");
            this.cmdMediaEdit.Click += new EventHandler(this.cmdMediaEdit_Click);

            InitStepButton(this.cmdAudioDatabase, "cmdAudioDatabase", 440, 7, "Schritt 5: In Datenbank aufnehmen§07407§");
            this.cmdAudioDatabase.Enabled = false;
            this.ToolTip1.SetToolTip(this.cmdAudioDatabase, "Fügt die Vertonungen zur Vertonungs-Datenbank hinzu§06978§");
            this.cmdAudioDatabase.Click += new EventHandler(this.cmdAudioDatabase_Click);

            InitStepButton(this.cmdMediaCompose, "cmdMediaCompose", 476, 8, "Schritt 6: Media-Sammlungen erstellen§07408§");
            this.ToolTip1.SetToolTip(this.cmdMediaCompose, "Fügt Vertonungen, die für eine Sprache oder bestimmte V+datei(en) benötigt werden, zu einer Media-Sammlung zusammen§07409§");
            this.cmdMediaCompose.Click += new EventHandler(this.cmdMediaCompose_Click);
            //
            // txtDatabaseDiry
            //
            this.txtDatabaseDiry.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDatabaseDiry.BackColor = SystemColors.Control;
            this.txtDatabaseDiry.Font = new Font("Arial", 8.25F);
            this.txtDatabaseDiry.ForeColor = SystemColors.ControlText;
            this.txtDatabaseDiry.Location = new Point(8, 108);
            this.txtDatabaseDiry.Name = "txtDatabaseDiry";
            this.txtDatabaseDiry.Size = new Size(188, 20);
            this.txtDatabaseDiry.TabIndex = 5;
            this.ToolTip1.SetToolTip(this.txtDatabaseDiry, "Stellen Sie hier den Hauptordner der Vertonungs-Datenbank ein (lokaler Ordner oder Netzwerkordner)§07948§");
            this.txtDatabaseDiry.TextChanged += new EventHandler(this.txtDatabaseDiry_TextChanged);
            //
            // cboLang
            //
            this.cboLang.DropDownHeight = 400;
            this.cboLang.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLang.Font = new Font("Arial", 8.25F, FontStyle.Bold);
            this.cboLang.FormattingEnabled = true;
            this.cboLang.IntegralHeight = false;
            this.cboLang.Location = new Point(208, 8);
            this.cboLang.Name = "cboLang";
            this.cboLang.Size = new Size(120, 22);
            this.cboLang.TabIndex = 1;
            this.cboLang.SelectedIndexChanged += new EventHandler(this.cboLang_SelectedIndexChanged);
            //
            // cboFilter
            //
            this.cboFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFilter.Font = new Font("Arial", 8.25F);
            this.cboFilter.FormattingEnabled = true;
            this.cboFilter.Location = new Point(336, 7);
            this.cboFilter.Name = "cboFilter";
            this.cboFilter.Size = new Size(184, 22);
            this.cboFilter.TabIndex = 2;
            this.cboFilter.SelectedIndexChanged += new EventHandler(this.cboFilter_SelectedIndexChanged);
            //
            // lvwList
            //
            this.lvwList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lvwList.Font = new Font("Arial", 8.25F);
            this.lvwList.FullRowSelect = true;
            this.lvwList.GridLines = true;
            this.lvwList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvwList.HideSelection = false;
            this.lvwList.Location = new Point(8, 40);
            this.lvwList.Name = "lvwList";
            this.lvwList.ShowGroups = false;
            this.lvwList.Size = new Size(512, 480);
            this.lvwList.TabIndex = 3;
            this.lvwList.UseCompatibleStateImageBehavior = false;
            this.lvwList.View = View.Details;
            this.lvwList.SelectedIndexChanged += new EventHandler(this.lvwList_SelectedIndexChanged);
            //
            // Label1
            //
            InitHighlightControl(this.Label1, "Label1", new Font("Arial", 8.25F, FontStyle.Bold));
            this.Label1.AutoSize = true;
            this.Label1.Location = new Point(8, 12);
            this.Label1.Size = new Size(302, 14);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Vorhandene Sprecherlisten in {{Sprachname}}§06252§";
            //
            // optPublic
            //
            InitHighlightControl(this.optPublic, "optPublic", ArialRegular());
            this.optPublic.AutoSize = true;
            this.optPublic.Checked = true;
            this.optPublic.Location = new Point(8, 32);
            this.optPublic.Size = new Size(159, 18);
            this.optPublic.TabIndex = 1;
            this.optPublic.TabStop = true;
            this.optPublic.Text = "Öffentliche Dateien§06253§";
            this.optPublic.UseVisualStyleBackColor = false;
            this.optPublic.CheckedChanged += new EventHandler(this.optMISC_CheckedChanged);
            //
            // optPrivate
            //
            InitHighlightControl(this.optPrivate, "optPrivate", ArialRegular());
            this.optPrivate.AutoSize = true;
            this.optPrivate.Location = new Point(8, 52);
            this.optPrivate.Size = new Size(162, 18);
            this.optPrivate.TabIndex = 2;
            this.optPrivate.Text = "Persönliche Dateien§06254§";
            this.optPrivate.UseVisualStyleBackColor = false;
            this.optPrivate.CheckedChanged += new EventHandler(this.optMISC_CheckedChanged);
            //
            // Label2
            //
            InitHighlightControl(this.Label2, "Label2", new Font("Arial", 8.25F, FontStyle.Bold));
            this.Label2.AutoSize = true;
            this.Label2.Location = new Point(8, 8);
            this.Label2.Size = new Size(135, 14);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Arbeitsbereich:§06255§";
            //
            // pnlList
            //
            this.pnlList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlList.Controls.Add(this.cboLang);
            this.pnlList.Controls.Add(this.lvwList);
            this.pnlList.Controls.Add(this.cboFilter);
            this.pnlList.Controls.Add(this.Label1);
            this.pnlList.Font = new Font("Arial", 8.25F);
            this.pnlList.Location = new Point(16, 32);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new Size(528, 528);
            this.pnlList.TabIndex = 0;
            this.pnlList.Visible = false;
            //
            // cmdOpenFolder
            //
            InitHighlightControl(this.cmdOpenFolder, "cmdOpenFolder", ArialRegular());
            this.cmdOpenFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdOpenFolder.Location = new Point(160, 36);
            this.cmdOpenFolder.Size = new Size(72, 32);
            this.cmdOpenFolder.TabIndex = 3;
            this.cmdOpenFolder.Text = "&Öffnen§06256§";
            this.cmdOpenFolder.UseVisualStyleBackColor = false;
            this.cmdOpenFolder.Click += new EventHandler(this.cmdOpenFolder_Click);
            //
            // lblDatabaseInfo
            //
            InitHighlightControl(this.lblDatabaseInfo, "lblDatabaseInfo", new Font("Arial", 8.25F, FontStyle.Bold));
            this.lblDatabaseInfo.AutoSize = true;
            this.lblDatabaseInfo.Location = new Point(8, 84);
            this.lblDatabaseInfo.Size = new Size(179, 14);
            this.lblDatabaseInfo.TabIndex = 4;
            this.lblDatabaseInfo.Text = "Vertonungs-Datenbank:§07949§";
            //
            // cmdDatabaseDiryChange
            //
            InitHighlightControl(this.cmdDatabaseDiryChange, "cmdDatabaseDiryChange", ArialRegular());
            this.cmdDatabaseDiryChange.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmdDatabaseDiryChange.Location = new Point(200, 105);
            this.cmdDatabaseDiryChange.Size = new Size(32, 25);
            this.cmdDatabaseDiryChange.TabIndex = 6;
            this.cmdDatabaseDiryChange.Text = "...";
            this.cmdDatabaseDiryChange.UseVisualStyleBackColor = false;
            this.cmdDatabaseDiryChange.Click += new EventHandler(this.cmdDatabaseDiryChange_Click);
            //
            // txtDatabaseInfo
            //
            this.txtDatabaseInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDatabaseInfo.Font = new Font("Arial", 8.25F);
            this.txtDatabaseInfo.Location = new Point(8, 132);
            this.txtDatabaseInfo.Multiline = true;
            this.txtDatabaseInfo.Name = "txtDatabaseInfo";
            this.txtDatabaseInfo.ReadOnly = true;
            this.txtDatabaseInfo.ScrollBars = ScrollBars.Vertical;
            this.txtDatabaseInfo.Size = new Size(224, 112);
            this.txtDatabaseInfo.TabIndex = 7;
            //
            // pnlFolders
            //
            this.pnlFolders.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pnlFolders.Controls.Add(this.cmdOpenFolder);
            this.pnlFolders.Controls.Add(this.Label2);
            this.pnlFolders.Controls.Add(this.txtDatabaseInfo);
            this.pnlFolders.Controls.Add(this.optPublic);
            this.pnlFolders.Controls.Add(this.txtDatabaseDiry);
            this.pnlFolders.Controls.Add(this.optPrivate);
            this.pnlFolders.Controls.Add(this.cmdDatabaseDiryChange);
            this.pnlFolders.Controls.Add(this.lblDatabaseInfo);
            this.pnlFolders.Font = new Font("Arial", 8.25F);
            this.pnlFolders.Location = new Point(544, 32);
            this.pnlFolders.Name = "pnlFolders";
            this.pnlFolders.Size = new Size(240, 256);
            this.pnlFolders.TabIndex = 1;
            //
            // mnsMain
            //
            this.mnsMain.Items.AddRange(new ToolStripItem[] { this.mmuCancel, this.mmuDevTools });
            this.mnsMain.Location = new Point(0, 0);
            this.mnsMain.Name = "mnsMain";
            this.mnsMain.Size = new Size(794, 24);
            this.mnsMain.TabIndex = 14;
            this.mnsMain.Text = "MenuStrip1";
            //
            // menu items
            //
            InitMenuItem(this.mmuCancel, "mmuCancel", 110, 20, "S&chließen§06251§");
            this.mmuCancel.Click += new EventHandler(this.mmuCancel_Click);

            this.mmuDevTools.DropDownItems.AddRange(new ToolStripItem[] {
                this.mmuCreateDuplicates,
                this.mmuToolsMark,
                this.mmuToolsCopyFromTheo,
                this.mmuSepToolsDuplicates,
                this.mmuAnalyzeAudioTableChars,
                this.mmuCreateDuplicatesWithoutSpecialChars,
                this.mmuSepToolsCutAnew,
                this.mmuCutAnew });
            InitMenuItem(this.mmuDevTools, "mmuDevTools", 88, 20, "&Tools§09536§");
            this.mmuDevTools.Visible = false;

            InitMenuItem(this.mmuCreateDuplicates, "mmuCreateDuplicates", 383, 22, "Duplikate mit abweichendem Text erstellen§09273§");
            this.mmuCreateDuplicates.Visible = false;
            this.mmuCreateDuplicates.Click += new EventHandler(this.mmuCreateDuplicates_Click);

            this.mmuToolsMark.DropDownItems.AddRange(new ToolStripItem[] { this.mmuToolsMarkMistakeInText, this.mmuToolsMarkTextAudioMismatch });
            InitMenuItem(this.mmuToolsMark, "mmuToolsMark", 383, 22, "Vertonungstexte markieren§09537§");
            this.mmuToolsMark.Visible = false;

            InitMenuItem(this.mmuToolsMarkMistakeInText, "mmuToolsMarkMistakeInText", 457, 22, "Als fehlerhaft {{markieren}} (Rechtschreibfehler)§09538§");
            this.mmuToolsMarkMistakeInText.Visible = false;
            this.mmuToolsMarkMistakeInText.Click += new EventHandler(this.mmuToolsMarkMistakeInText_Click);

            InitMenuItem(this.mmuToolsMarkTextAudioMismatch, "mmuToolsMarkTextAudioMismatch", 457, 22, "Als nicht übereinstimmend mit gesprochenem Text {{markieren}}§09539§");
            this.mmuToolsMarkTextAudioMismatch.Visible = false;
            this.mmuToolsMarkTextAudioMismatch.Click += new EventHandler(this.mmuToolsMarkTextAudioMismatch_Click);

            InitMenuItem(this.mmuToolsCopyFromTheo, "mmuToolsCopyFromTheo", 383, 22, "Vertonungen aus Altsprachen-Datenbank übernehmen§§§§");
            this.mmuToolsCopyFromTheo.Visible = false;
            this.mmuToolsCopyFromTheo.Click += new EventHandler(this.mmuToolsCopyFromTheo_Click);

            InitMenuItem(this.mmuSepToolsDuplicates, "mmuSepToolsDuplicates", 380, 6, null);
            this.mmuSepToolsDuplicates.Visible = false;

            InitMenuItem(this.mmuAnalyzeAudioTableChars, "mmuAnalyzeAudioTableChars", 383, 22, "Textbestand analysieren§09419§");
            this.mmuAnalyzeAudioTableChars.Visible = false;
            this.mmuAnalyzeAudioTableChars.Click += new EventHandler(this.mmuAnalyzeAudioTableChars_Click);

            InitMenuItem(this.mmuCreateDuplicatesWithoutSpecialChars, "mmuCreateDuplicatesWithoutSpecialChars", 383, 22, "Duplikate ohne Sonderzeichen erstellen§09420§");
            this.mmuCreateDuplicatesWithoutSpecialChars.Visible = false;
            this.mmuCreateDuplicatesWithoutSpecialChars.Click += new EventHandler(this.mmuCreateDuplicatesWithoutSpecialChars_Click);

            InitMenuItem(this.mmuSepToolsCutAnew, "mmuSepToolsCutAnew", 380, 6, null);

            InitMenuItem(this.mmuCutAnew, "mmuCutAnew", 383, 22, "Bestehende Vertonungen neu schneiden§09540§");
            this.mmuCutAnew.Visible = false;
            this.mmuCutAnew.Click += new EventHandler(this.mmuCutAnew_Click);
            //
            // wAudioMain
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Highlight;
            this.ClientSize = new Size(794, 568);
            this.Controls.Add(this.pnlFolders);
            this.Controls.Add(this.cmdMediaCompose);
            this.Controls.Add(this.cmdAudioDatabase);
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.cmdMediaEdit);
            this.Controls.Add(this.cmdAudioCut);
            this.Controls.Add(this.cmdAudioListPrint);
            this.Controls.Add(this.cmdAudioList);
            this.Controls.Add(this.mnsMain);
            this.ForeColor = SystemColors.HighlightText;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MainMenuStrip = this.mnsMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wAudioMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.HelpButtonClicked += new CancelEventHandler(this.Form_HelpButtonClicked);
            this.Activated += new EventHandler(this.Form_Activated);
            this.FormClosing += new FormClosingEventHandler(this.wAudioMain_FormClosing);
            this.Shown += new EventHandler(this.Form_Shown);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.pnlList.ResumeLayout(false);
            this.pnlList.PerformLayout();
            this.pnlFolders.ResumeLayout(false);
            this.pnlFolders.PerformLayout();
            this.mnsMain.ResumeLayout(false);
            this.mnsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
