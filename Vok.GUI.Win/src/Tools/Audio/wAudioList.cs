/*
 * A modal dialog lets the user pick a language and a set of files, choose which text parts go into
 * speaker lists and how the lists are split, and then hands these choices to the uAudioList held
 * in mU. The constructor creates mU and the controls. Show has mU prepare, empties both lists and
 * opens the form modally. Form_Shown fills the language box from mU.mVFList and restores the saved
 * options. Check and selection events call ShowControls to keep the panels and the start button in
 * step. cmdStart_Click copies the controls into option objects, calls mU.CmdStart and puts any
 * text it returns on the clipboard.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Lang;
using Vok.Core.Settings;
using Vok.Core.Tools.Audio;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.GUI.Win.VF;

#endregion

namespace Vok.GUI.Win.Tools.Audio
{
    internal class wAudioList : Form
    {
        // -------------------------------------------------------------------------------
        //   Konstruktion- / Destruktion / Init / Exit
        // -------------------------------------------------------------------------------
        #region Construction

        internal wAudioList( cSessionWin vSession)
        {
            // The session and mUI are needed by uAudioList and by the resource lookup further
            // down, so they are assigned first.
            mSession = vSession;
            mUI = mSession.mUI;
            // mU is created before InitializeComponent wires the event handlers, so handlers such
            // as cboLang_SelectedIndexChanged can dereference it.
            if (!InstanceFieldsInitialized)
            {
                this.mU = new uAudioList(mSession);
                InstanceFieldsInitialized = true;
            }
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            cMonoProblemWin.InitializeComponent2(this);
            // Until here mbInitializeDone is false, so the ClientSize assignment inside
            // InitializeComponent reaches SetAutoScaleModeOfClientSize with false; after
            // construction it is set to true.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            mTxtWrdsPerList = new cTxtNumWin(txtWrdsPerList, true, true, true, 10, 10000, 10, 100, 1000);
            mTxtPhrsPerList = new cTxtNumWin(txtPhrsPerList, true, true, true, 10, 10000, 10, 100, 250);


            mControlsV7 = new cControlsV7Win(this, cmdStart);

            cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.AudioList, mUI.Res(6224, "Neue Sprecherlisten erstellen"));

            mSession.W.ResolveColors(this, cForms.nForm.AudioList);

            // mU.New2 runs after all controls exist; only then is the form marked fully
            // initialized.
            mU.New2();
            mbInitializeDone = true;
        }

        #endregion


        private bool InstanceFieldsInitialized = false;

        private const cForms.nForm meForm = cForms.nForm.AudioList;
        /// <summary>
        /// The uAudioList that owns the file list (mVFList) and performs the start and prefs
        /// commands; this form only collects input for it.
        /// </summary>
        private uAudioList mU;

        /// <summary>
        /// PrepareShow runs first, then both lists are emptied so the AddRange in Form_Shown does
        /// not add to earlier items. With an empty list, ShowControls computes 0 checked &gt; 0 as
        /// false, hides the three option panels and disables Start before the form appears.
        /// </summary>
        internal void Show(uAudioList.cShowArgs vArgs)
        {
            mU.PrepareShow(vArgs);

            cboLang.Items.Clear();
            lstVFile.Items.Clear();
            ShowControls();

            mSession.W.ShowModalForm(cForms.nForm.AudioList, this);
        }

        #region Sprachabhging (mU) und sonstige Variablen

        /// <summary>
        /// Passed to the Size and ClientSize setters to tell them whether construction has
        /// finished.
        /// </summary>
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        /// <summary>
        /// Wraps txtWrdsPerList; FromWinOpt and ToWinOpt read and write the number through
        /// IntValue, not through the text box.
        /// </summary>
        private cTxtNum mTxtWrdsPerList;
        private cTxtNum mTxtPhrsPerList;

        #endregion

        /// <summary>
        /// Declared with new, so this setter runs only when the form is accessed through a
        /// wAudioList reference; a call through a Form reference goes straight to base.Size.
        /// </summary>
        public new Size Size
        {
            get { return base.Size; }

            set
            {
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
                base.Size = value;
            }
        }

        public new Size ClientSize
        {
            get { return base.ClientSize; }

            set
            {
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
                base.ClientSize = value;
            }
        }


        #region Window-Event: Activate / Close...

        private void Form_Activated(object sender, EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }

        /// <summary>
        /// The file panel is hidden and the form repainted before CreateVFList, which can take time
        /// and reports progress through ShowStatus. The panel is shown again only after the
        /// language box has been filled.
        /// </summary>
        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            gM.OS.CursorSetHourglass();
            pnlVFile.Visible = false;
            Refresh();
            mU.CreateVFList(ShowStatus);
            {
                cboLang.Items.AddRange(mU.mVFList.GetLangArray());
            }
            // The progress text in lblStatus is replaced by the summary of the finished list.
            lblStatus.Text = mU.mVFList.Summary(mUI);
            gF.SetCbo(cboLang, 0);
            pnlVFile.Visible = true;
            // Saved options are applied after the default language selection, so the stored
            // language and file checks take precedence.
            FromWinOpt(mSession.mWinOpt.mAudioList);
            gF.SecureSetFocus(cboLang);
            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, cHelp.nTopic.AudioList);
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape; it closes the form the same way the close button does.
            if (e.KeyChar == (char) 27)
            {
                Cancel();
                e.Handled = true;
            }
        }

        private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(this.mSession);
            // Cancelling the event keeps the standard help-cursor mode from starting after the
            // hint has been shown.
            e.Cancel = true;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Returns null when no language is selected; that null is passed on to CmdStart unchanged.
        /// </summary>
        private cLanguage CurLanguage
        {
            get
            {
                if (cboLang.SelectedItem == null) return null;
                return (cLanguage) cboLang.SelectedItem;
            }
        }

        #endregion

        #region Window-Events

        private void HideForm()
        {
            mSession.W.FormHide(this, meForm);
        }

        /// <summary>
        /// cmdPrefs is hidden rather than disabled while a run is in progress; every other control
        /// is only disabled.
        /// </summary>
        private void EnableControls(bool vbEnabled)
        {
            cboLang.Enabled = vbEnabled;
            lstVFile.Enabled = vbEnabled;
            cmdCheckAll.Enabled = vbEnabled;
            cmdCheckNone.Enabled = vbEnabled;
            cmdPrefs.Visible = vbEnabled;
            cmdStart.Enabled = vbEnabled;
            cmdCancel.Enabled = vbEnabled;
        }

        /// <summary>
        /// ItemCheck fires before the new state is applied, so the caller adds the pending change.
        /// Example: with 0 items checked, checking one gives 0 + 1 = 1 &gt; 0 and the panels
        /// appear; unchecking the only item gives 1 + (-1) = 0 and they are hidden again.
        /// </summary>
        internal void ShowControls(int viAddToCheckedCount = 0)
        {
            // Grundlage für viAddToCheckedCount: UserClick wird mit Count+1 / -1 oft anders verarbeitet
            // bei Click auf All / None u ä: +-0

            bool b = gF.LstCheckedCount(lstVFile) + viAddToCheckedCount > 0;
            pnlLinType.Visible = b;
            pnlSettings.Visible = b;
            pnlAvoidTwins.Visible = b;

            // When shown, the warning appears as soon as either box is cleared; for example lists
            // checked and PCM unchecked gives false || true, so it is visible.
            if (gV.Confirm())
            {
                chkUseAudioLists.Visible = true;
                chkUseAudioPCM.Visible = true;
                lblWarning.Visible = !chkUseAudioLists.Checked || !chkUseAudioPCM.Checked;
            }
            else
            {
                chkUseAudioLists.Visible = false;
                chkUseAudioPCM.Visible = false;
                lblWarning.Visible = false;
            }

            bool bWrd = chkWrdLinNormal.Checked ||
                        chkWrdGap.Checked ||
                        chkWrdLinForm.Checked ||
                        chkWrdLinComment.Checked ||
                        chkWrdAddInfo.Checked;
            bool bPhr = chkPhrLinNormal.Checked ||
                        chkPhrGap.Checked ||
                        chkPhrLinForm.Checked ||
                        chkPhrLinComment.Checked ||
                        chkPhrAddInfo.Checked;
            // Start needs at least one file and at least one of the ten text-part boxes. With
            // files checked but all five word and five phrase boxes cleared, it stays disabled.
            cmdStart.Enabled = b && (bWrd || bPhr);
        }


        /// <summary>
        /// Passed as the progress callback to CreateVFList and CmdStart; vbRefresh repaints the
        /// label at once, so progress becomes visible while that work keeps the UI thread busy.
        /// </summary>
        private void ShowStatus(string vsText, bool vbRefresh = false)
        {
            lblStatus.Text = vsText;
            if (vbRefresh) lblStatus.Refresh();
        }

        #region Events

        private void cmdCancel_Click(Object sender, EventArgs e)
        {
            Cancel();
        }

        private void cboLang_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // The handler can run before Form_Shown has built mVFList, for example while Show is
            // clearing the language box, so it returns early.
            if (mU.mVFList == null) return;

            // Changing the language rebuilds the file list and discards all checks, which is why
            // FromWinOpt restores the language before the checked files.
            lstVFile.Items.Clear();
            if (cboLang.SelectedItem != null)
                cCheckedListWin<cVFListItem>.ToLst(mU.mVFList.ToVFileCheckedList((cLanguage) cboLang.SelectedItem), lstVFile, false);
            ShowControls();
        }

        private void lstVFile_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ShowControls(e.NewValue == CheckState.Checked ? 1 : -1);
        }


        private void cmdCheckAll_Click(Object sender, EventArgs e)
        {
            gF.LstCheck(lstVFile, true);
        }

        private void cmdCheckNone_Click(Object sender, EventArgs e)
        {
            gF.LstCheck(lstVFile, false);
        }

        /// <summary>
        /// The controls are disabled before the long call and re-enabled after it. tmpOpt is a
        /// fresh snapshot passed to this run only, and the same values are also written into the
        /// session options so they persist.
        /// </summary>
        private void cmdStart_Click(Object sender, EventArgs e)
        {
            gM.OS.CursorSetHourglass();
            EnableControls(false);

            cWinOptAudioList tmpOpt = new cWinOptAudioList();
            ToWinOpt(tmpOpt);

            // Einstellungen sichern (in den aktuellen WinOpt-Abschnitt):
            ToWinOpt(mSession.mWinOpt.mAudioList);

            string sClip = mU.CmdStart(CurLanguage, cVFListWin.GetSelectedItems(lstVFile), ToLinType(), tmpOpt, mUI, ShowStatus);

            // CmdStart may return text; only a non-empty result replaces the clipboard contents.
            if (!string.IsNullOrEmpty(sClip))
                gM.OS.ClipboardSetText(sClip);

            gM.OS.CursorSetDefault();
            EnableControls(true);
        }

        private void chkUseAudioLists_CheckedChanged(object sender, EventArgs e)
        {
            ShowControls();
        }

        private void chkUseAudioPCM_CheckedChanged(object sender, EventArgs e)
        {
            ShowControls();
        }

        private void cmdPrefs_Click(object sender, EventArgs e)
        {
            // The controls are reloaded from the session options only when CmdPrefs returns true.
            if (mU.CmdPrefs())
                FromWinOpt(mSession.mWinOpt.mAudioList);
        }


        #endregion

        #region Private-Sub-Functions

        /// <summary>
        /// Order matters: the language is set before lstVFile, because a change of selection raises
        /// cboLang_SelectedIndexChanged, which refills the list and would clear checks restored
        /// earlier.
        /// </summary>
        private void FromWinOpt(cWinOptAudioList vOpt)
        {
            gF.SetCbo(cboLang, vOpt.msLang, true);
            gF.SetLst(lstVFile, vOpt.msVFile);

            chkWrdLinNormal.Checked = vOpt.mbWrdLinNormal;
            chkWrdGap.Checked = vOpt.mbWrdGap;
            chkWrdLinForm.Checked = vOpt.mbWrdLinForm;
            chkWrdLinComment.Checked = vOpt.mbWrdLinComment;
            chkWrdAddInfo.Checked = vOpt.mbWrdAddInfo;

            chkPhrLinNormal.Checked = vOpt.mbPhrLinNormal;
            chkPhrGap.Checked = vOpt.mbPhrGap;
            chkPhrLinForm.Checked = vOpt.mbPhrLinForm;
            chkPhrLinComment.Checked = vOpt.mbPhrLinComment;
            chkPhrAddInfo.Checked = vOpt.mbPhrAddInfo;

            chkSeparateWrdAndPhr.Checked = vOpt.mbSeparateWrdAndPhr;
            chkSeparateMaleAndFemale.Checked = vOpt.mbSeparateMaleAndFemale;

            mTxtWrdsPerList.IntValue = vOpt.miWrdsPerList;
            mTxtPhrsPerList.IntValue = vOpt.miPhrsPerList;

            chkUseAudioLists.Checked = vOpt.mbUseAudioLists;
            chkUseAudioPCM.Checked = vOpt.mbUseAudioPCM;
            chkUseMedCollInstalled.Checked = vOpt.mbUseMedCollInstalled;
            chkUseMedCollCommon.Checked = vOpt.mbUseMedCollCommon;
            chkUseMedCollPrivate.Checked = vOpt.mbUseMedCollPrivate;
            chkUseDatabase.Checked = vOpt.mbUseDatabase;
        }

        /// <summary>
        /// Mirrors FromWinOpt field by field. For msVFile, the previous value of vOpt is passed in
        /// together with the list.
        /// </summary>
        private void ToWinOpt(cWinOptAudioList vOpt)
        {
            vOpt.msLang = gF.StrOfCboItem(cboLang.SelectedItem);
            vOpt.msVFile = gF.StrOfLst(lstVFile, vOpt.msVFile);

            vOpt.mbWrdLinNormal = chkWrdLinNormal.Checked;
            vOpt.mbWrdGap = chkWrdGap.Checked;
            vOpt.mbWrdLinForm = chkWrdLinForm.Checked;
            vOpt.mbWrdLinComment = chkWrdLinComment.Checked;
            vOpt.mbWrdAddInfo = chkWrdAddInfo.Checked;

            vOpt.mbPhrLinNormal = chkPhrLinNormal.Checked;
            vOpt.mbPhrGap = chkPhrGap.Checked;
            vOpt.mbPhrLinForm = chkPhrLinForm.Checked;
            vOpt.mbPhrLinComment = chkPhrLinComment.Checked;
            vOpt.mbPhrAddInfo = chkPhrAddInfo.Checked;

            vOpt.mbSeparateWrdAndPhr = chkSeparateWrdAndPhr.Checked;
            vOpt.mbSeparateMaleAndFemale = chkSeparateMaleAndFemale.Checked;

            vOpt.miWrdsPerList = mTxtWrdsPerList.IntValue;
            vOpt.miPhrsPerList = mTxtPhrsPerList.IntValue;

            vOpt.mbUseAudioLists = chkUseAudioLists.Checked;
            vOpt.mbUseAudioPCM = chkUseAudioPCM.Checked;
            vOpt.mbUseMedCollInstalled = chkUseMedCollInstalled.Checked;
            vOpt.mbUseMedCollCommon = chkUseMedCollCommon.Checked;
            vOpt.mbUseMedCollPrivate = chkUseMedCollPrivate.Checked;
            vOpt.mbUseDatabase = chkUseDatabase.Checked;
        }

        #region Prefs

        /// <summary>
        /// The ten text-part flags are copied into a new object, and RefreshValues is called only
        /// after all of them are set, so anything it derives sees the final selection.
        /// </summary>
        private cAudioListLinType ToLinType()
        {
            cAudioListLinType linType = new cAudioListLinType
            {
                mbWrdLinNormal = chkWrdLinNormal.Checked,
                mbWrdGap = chkWrdGap.Checked,
                mbWrdLinComment = chkWrdLinComment.Checked,
                mbWrdLinForm = chkWrdLinForm.Checked,
                mbWrdAddInfo = chkWrdAddInfo.Checked,
                mbPhrLinNormal = chkPhrLinNormal.Checked,
                mbPhrGap = chkPhrGap.Checked,
                mbPhrLinComment = chkPhrLinComment.Checked,
                mbPhrLinForm = chkPhrLinForm.Checked,
                mbPhrAddInfo = chkPhrAddInfo.Checked
            };
            linType.RefreshValues();
            return linType;
        }

        #endregion

        /// <summary>
        /// Both Escape and the close button end up here.
        /// </summary>
        private void Cancel()
        {
            HideForm();
        }

        #endregion

        #endregion

        private IContainer components;
        private ToolTip ToolTip1;
        private Button cmdCancel;
        private ComboBox cboLang;
        private Label lblLang;
        private CheckedListBox lstVFile;
        private Panel pnlLinType;
        private Label lblLinType;
        private CheckBox chkPhrGap;
        private CheckBox chkWrdGap;
        private CheckBox chkPhrLinNormal;
        private CheckBox chkPhrLinComment;
        private CheckBox chkPhrLinForm;
        private CheckBox chkPhrAddInfo;
        private CheckBox chkWrdLinNormal;
        private CheckBox chkWrdLinComment;
        private CheckBox chkWrdLinForm;
        private CheckBox chkWrdAddInfo;
        private CheckBox chkSeparateWrdAndPhr;
        private Label Label1;
        private Label Label2;
        private TextBox txtWrdsPerList;
        private TextBox txtPhrsPerList;
        private Button cmdStart;
        private Label lblVFiles;
        private Panel pnlSettings;
        private Label lblSettings;
        private Label lblStatus;
        private Button cmdCheckAll;
        private Button cmdCheckNone;
        private CheckBox chkSeparateMaleAndFemale;
        private Panel pnlVFile;
        private Label Label4;
        private Label Label3;
        private CheckBox chkUseAudioPCM;
        private CheckBox chkUseAudioLists;
        private Label lblWarning;
        private Panel pnlAvoidTwins;
        private Label lblAvoidTwins;
        private Button cmdPrefs;
        private CheckBox chkUseMedCollCommon;
        private CheckBox chkUseMedCollInstalled;
        private Label lblExclude;
        private CheckBox chkUseMedCollPrivate;
        private CheckBox chkUseDatabase;
        private FolderBrowserDialog fbdDest;

        /// <summary>
        /// The try/finally makes sure base.Dispose runs even if disposing components throws;
        /// components owns ToolTip1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if ((components != null))
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Event handlers are attached only at the end, so the initial Checked assignments above,
        /// for example on chkUseAudioLists, do not call ShowControls. The ClientSize assignment
        /// here goes through this form's new ClientSize setter.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cboLang = new System.Windows.Forms.ComboBox();
            this.lblLang = new System.Windows.Forms.Label();
            this.lstVFile = new System.Windows.Forms.CheckedListBox();
            this.pnlLinType = new System.Windows.Forms.Panel();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.lblLinType = new System.Windows.Forms.Label();
            this.chkPhrGap = new System.Windows.Forms.CheckBox();
            this.chkWrdGap = new System.Windows.Forms.CheckBox();
            this.chkPhrLinNormal = new System.Windows.Forms.CheckBox();
            this.chkPhrLinComment = new System.Windows.Forms.CheckBox();
            this.chkPhrLinForm = new System.Windows.Forms.CheckBox();
            this.chkPhrAddInfo = new System.Windows.Forms.CheckBox();
            this.chkWrdLinNormal = new System.Windows.Forms.CheckBox();
            this.chkWrdLinComment = new System.Windows.Forms.CheckBox();
            this.chkWrdLinForm = new System.Windows.Forms.CheckBox();
            this.chkWrdAddInfo = new System.Windows.Forms.CheckBox();
            this.chkSeparateWrdAndPhr = new System.Windows.Forms.CheckBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtWrdsPerList = new System.Windows.Forms.TextBox();
            this.txtPhrsPerList = new System.Windows.Forms.TextBox();
            this.cmdStart = new System.Windows.Forms.Button();
            this.lblVFiles = new System.Windows.Forms.Label();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.chkSeparateMaleAndFemale = new System.Windows.Forms.CheckBox();
            this.lblSettings = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmdCheckAll = new System.Windows.Forms.Button();
            this.cmdCheckNone = new System.Windows.Forms.Button();
            this.pnlVFile = new System.Windows.Forms.Panel();
            this.cmdPrefs = new System.Windows.Forms.Button();
            this.chkUseAudioLists = new System.Windows.Forms.CheckBox();
            this.chkUseAudioPCM = new System.Windows.Forms.CheckBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.pnlAvoidTwins = new System.Windows.Forms.Panel();
            this.chkUseMedCollPrivate = new System.Windows.Forms.CheckBox();
            this.chkUseDatabase = new System.Windows.Forms.CheckBox();
            this.chkUseMedCollCommon = new System.Windows.Forms.CheckBox();
            this.chkUseMedCollInstalled = new System.Windows.Forms.CheckBox();
            this.lblExclude = new System.Windows.Forms.Label();
            this.lblAvoidTwins = new System.Windows.Forms.Label();
            this.fbdDest = new System.Windows.Forms.FolderBrowserDialog();
            this.pnlLinType.SuspendLayout();
            this.pnlSettings.SuspendLayout();
            this.pnlVFile.SuspendLayout();
            this.pnlAvoidTwins.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdCancel.Location = new System.Drawing.Point(536, 504);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(112, 25);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "S&chließen§06194§";
            this.cmdCancel.UseVisualStyleBackColor = false;
            // 
            // cboLang
            // 
            this.cboLang.DropDownHeight = 400;
            this.cboLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLang.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cboLang.FormattingEnabled = true;
            this.cboLang.IntegralHeight = false;
            this.cboLang.Location = new System.Drawing.Point(80, 37);
            this.cboLang.Name = "cboLang";
            this.cboLang.Size = new System.Drawing.Size(200, 22);
            this.cboLang.TabIndex = 2;
            // 
            // lblLang
            // 
            this.lblLang.AutoSize = true;
            this.lblLang.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLang.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLang.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblLang.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLang.Location = new System.Drawing.Point(8, 40);
            this.lblLang.Name = "lblLang";
            this.lblLang.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLang.Size = new System.Drawing.Size(93, 14);
            this.lblLang.TabIndex = 1;
            this.lblLang.Text = "Sprache:§06195§";
            // 
            // lstVFile
            // 
            this.lstVFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstVFile.CheckOnClick = true;
            this.lstVFile.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lstVFile.FormattingEnabled = true;
            this.lstVFile.IntegralHeight = false;
            this.lstVFile.Location = new System.Drawing.Point(8, 68);
            this.lstVFile.Name = "lstVFile";
            this.lstVFile.Size = new System.Drawing.Size(272, 422);
            this.lstVFile.TabIndex = 3;
            // 
            // pnlLinType
            // 
            this.pnlLinType.Controls.Add(this.Label4);
            this.pnlLinType.Controls.Add(this.Label3);
            this.pnlLinType.Controls.Add(this.lblLinType);
            this.pnlLinType.Controls.Add(this.chkPhrGap);
            this.pnlLinType.Controls.Add(this.chkWrdGap);
            this.pnlLinType.Controls.Add(this.chkPhrLinNormal);
            this.pnlLinType.Controls.Add(this.chkPhrLinComment);
            this.pnlLinType.Controls.Add(this.chkPhrLinForm);
            this.pnlLinType.Controls.Add(this.chkPhrAddInfo);
            this.pnlLinType.Controls.Add(this.chkWrdLinNormal);
            this.pnlLinType.Controls.Add(this.chkWrdLinComment);
            this.pnlLinType.Controls.Add(this.chkWrdLinForm);
            this.pnlLinType.Controls.Add(this.chkWrdAddInfo);
            this.pnlLinType.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlLinType.Location = new System.Drawing.Point(320, 8);
            this.pnlLinType.Name = "pnlLinType";
            this.pnlLinType.Size = new System.Drawing.Size(344, 139);
            this.pnlLinType.TabIndex = 1;
            this.pnlLinType.Visible = false;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.SystemColors.Highlight;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Label4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Label4.Location = new System.Drawing.Point(152, 32);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(100, 14);
            this.Label4.TabIndex = 7;
            this.Label4.Text = "Im Satzteil:§06196§";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.SystemColors.Highlight;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Label3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Label3.Location = new System.Drawing.Point(8, 32);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(125, 14);
            this.Label3.TabIndex = 1;
            this.Label3.Text = "Im Stichwortteil:§06197§";
            // 
            // lblLinType
            // 
            this.lblLinType.AutoSize = true;
            this.lblLinType.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblLinType.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLinType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblLinType.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblLinType.Location = new System.Drawing.Point(8, 8);
            this.lblLinType.Name = "lblLinType";
            this.lblLinType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLinType.Size = new System.Drawing.Size(272, 14);
            this.lblLinType.TabIndex = 0;
            this.lblLinType.Text = "Welche Textteile sollen vertont werden?§06198§";
            // 
            // chkPhrGap
            // 
            this.chkPhrGap.AutoSize = true;
            this.chkPhrGap.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkPhrGap.Checked = true;
            this.chkPhrGap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPhrGap.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPhrGap.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPhrGap.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkPhrGap.Location = new System.Drawing.Point(152, 68);
            this.chkPhrGap.Name = "chkPhrGap";
            this.chkPhrGap.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPhrGap.Size = new System.Drawing.Size(103, 18);
            this.chkPhrGap.TabIndex = 9;
            this.chkPhrGap.Text = "Lücken§06199§";
            this.chkPhrGap.UseVisualStyleBackColor = false;
            // 
            // chkWrdGap
            // 
            this.chkWrdGap.AutoSize = true;
            this.chkWrdGap.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkWrdGap.Checked = true;
            this.chkWrdGap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWrdGap.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkWrdGap.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWrdGap.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkWrdGap.Location = new System.Drawing.Point(8, 68);
            this.chkWrdGap.Name = "chkWrdGap";
            this.chkWrdGap.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkWrdGap.Size = new System.Drawing.Size(103, 18);
            this.chkWrdGap.TabIndex = 3;
            this.chkWrdGap.Text = "Lücken§06200§";
            this.chkWrdGap.UseVisualStyleBackColor = false;
            // 
            // chkPhrLinNormal
            // 
            this.chkPhrLinNormal.AutoSize = true;
            this.chkPhrLinNormal.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkPhrLinNormal.Checked = true;
            this.chkPhrLinNormal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPhrLinNormal.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPhrLinNormal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkPhrLinNormal.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkPhrLinNormal.Location = new System.Drawing.Point(152, 52);
            this.chkPhrLinNormal.Name = "chkPhrLinNormal";
            this.chkPhrLinNormal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPhrLinNormal.Size = new System.Drawing.Size(98, 18);
            this.chkPhrLinNormal.TabIndex = 8;
            this.chkPhrLinNormal.Text = "Sätze§06201§";
            this.chkPhrLinNormal.UseVisualStyleBackColor = false;
            // 
            // chkPhrLinComment
            // 
            this.chkPhrLinComment.AutoSize = true;
            this.chkPhrLinComment.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkPhrLinComment.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPhrLinComment.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPhrLinComment.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkPhrLinComment.Location = new System.Drawing.Point(152, 100);
            this.chkPhrLinComment.Name = "chkPhrLinComment";
            this.chkPhrLinComment.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPhrLinComment.Size = new System.Drawing.Size(135, 18);
            this.chkPhrLinComment.TabIndex = 11;
            this.chkPhrLinComment.Text = "Anmerkungen§06202§";
            this.chkPhrLinComment.UseVisualStyleBackColor = false;
            // 
            // chkPhrLinForm
            // 
            this.chkPhrLinForm.AutoSize = true;
            this.chkPhrLinForm.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkPhrLinForm.Checked = true;
            this.chkPhrLinForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPhrLinForm.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPhrLinForm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPhrLinForm.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkPhrLinForm.Location = new System.Drawing.Point(152, 84);
            this.chkPhrLinForm.Name = "chkPhrLinForm";
            this.chkPhrLinForm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPhrLinForm.Size = new System.Drawing.Size(111, 18);
            this.chkPhrLinForm.TabIndex = 10;
            this.chkPhrLinForm.Text = "Übungen§06203§";
            this.chkPhrLinForm.UseVisualStyleBackColor = false;
            // 
            // chkPhrAddInfo
            // 
            this.chkPhrAddInfo.AutoSize = true;
            this.chkPhrAddInfo.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkPhrAddInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPhrAddInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPhrAddInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkPhrAddInfo.Location = new System.Drawing.Point(152, 116);
            this.chkPhrAddInfo.Name = "chkPhrAddInfo";
            this.chkPhrAddInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPhrAddInfo.Size = new System.Drawing.Size(116, 18);
            this.chkPhrAddInfo.TabIndex = 12;
            this.chkPhrAddInfo.Text = "Lernhilfen§06204§";
            this.chkPhrAddInfo.UseVisualStyleBackColor = false;
            // 
            // chkWrdLinNormal
            // 
            this.chkWrdLinNormal.AutoSize = true;
            this.chkWrdLinNormal.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkWrdLinNormal.Checked = true;
            this.chkWrdLinNormal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWrdLinNormal.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkWrdLinNormal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkWrdLinNormal.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkWrdLinNormal.Location = new System.Drawing.Point(8, 52);
            this.chkWrdLinNormal.Name = "chkWrdLinNormal";
            this.chkWrdLinNormal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkWrdLinNormal.Size = new System.Drawing.Size(133, 18);
            this.chkWrdLinNormal.TabIndex = 2;
            this.chkWrdLinNormal.Text = "Stichwörter§06205§";
            this.chkWrdLinNormal.UseVisualStyleBackColor = false;
            // 
            // chkWrdLinComment
            // 
            this.chkWrdLinComment.AutoSize = true;
            this.chkWrdLinComment.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkWrdLinComment.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkWrdLinComment.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWrdLinComment.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkWrdLinComment.Location = new System.Drawing.Point(8, 100);
            this.chkWrdLinComment.Name = "chkWrdLinComment";
            this.chkWrdLinComment.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkWrdLinComment.Size = new System.Drawing.Size(135, 18);
            this.chkWrdLinComment.TabIndex = 5;
            this.chkWrdLinComment.Text = "Anmerkungen§06206§";
            this.chkWrdLinComment.UseVisualStyleBackColor = false;
            // 
            // chkWrdLinForm
            // 
            this.chkWrdLinForm.AutoSize = true;
            this.chkWrdLinForm.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkWrdLinForm.Checked = true;
            this.chkWrdLinForm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWrdLinForm.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkWrdLinForm.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWrdLinForm.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkWrdLinForm.Location = new System.Drawing.Point(8, 84);
            this.chkWrdLinForm.Name = "chkWrdLinForm";
            this.chkWrdLinForm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkWrdLinForm.Size = new System.Drawing.Size(104, 18);
            this.chkWrdLinForm.TabIndex = 4;
            this.chkWrdLinForm.Text = "Formen§06207§";
            this.chkWrdLinForm.UseVisualStyleBackColor = false;
            // 
            // chkWrdAddInfo
            // 
            this.chkWrdAddInfo.AutoSize = true;
            this.chkWrdAddInfo.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkWrdAddInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkWrdAddInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWrdAddInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkWrdAddInfo.Location = new System.Drawing.Point(8, 116);
            this.chkWrdAddInfo.Name = "chkWrdAddInfo";
            this.chkWrdAddInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkWrdAddInfo.Size = new System.Drawing.Size(116, 18);
            this.chkWrdAddInfo.TabIndex = 6;
            this.chkWrdAddInfo.Text = "Lernhilfen§06208§";
            this.chkWrdAddInfo.UseVisualStyleBackColor = false;
            // 
            // chkSeparateWrdAndPhr
            // 
            this.chkSeparateWrdAndPhr.AutoSize = true;
            this.chkSeparateWrdAndPhr.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkSeparateWrdAndPhr.Checked = true;
            this.chkSeparateWrdAndPhr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSeparateWrdAndPhr.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkSeparateWrdAndPhr.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSeparateWrdAndPhr.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkSeparateWrdAndPhr.Location = new System.Drawing.Point(8, 28);
            this.chkSeparateWrdAndPhr.Name = "chkSeparateWrdAndPhr";
            this.chkSeparateWrdAndPhr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSeparateWrdAndPhr.Size = new System.Drawing.Size(275, 18);
            this.chkSeparateWrdAndPhr.TabIndex = 1;
            this.chkSeparateWrdAndPhr.Text = "Stichwörter und Sätze in getrennten Listen§06209§";
            this.chkSeparateWrdAndPhr.UseVisualStyleBackColor = false;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.SystemColors.Highlight;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Label1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Label1.Location = new System.Drawing.Point(8, 70);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(264, 14);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "Maximale Anzahl von Stichwörtern pro Liste:§06210§";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.SystemColors.Highlight;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Label2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Label2.Location = new System.Drawing.Point(8, 92);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(234, 14);
            this.Label2.TabIndex = 5;
            this.Label2.Text = "Maximale Anzahl von Sätzen pro Liste:§06211§";
            // 
            // txtWrdsPerList
            // 
            this.txtWrdsPerList.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtWrdsPerList.Location = new System.Drawing.Point(264, 67);
            this.txtWrdsPerList.Name = "txtWrdsPerList";
            this.txtWrdsPerList.Size = new System.Drawing.Size(64, 20);
            this.txtWrdsPerList.TabIndex = 4;
            this.txtWrdsPerList.Text = "1000";
            this.txtWrdsPerList.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPhrsPerList
            // 
            this.txtPhrsPerList.Font = new System.Drawing.Font("Arial", 8.25F);
            this.txtPhrsPerList.Location = new System.Drawing.Point(264, 89);
            this.txtPhrsPerList.Name = "txtPhrsPerList";
            this.txtPhrsPerList.Size = new System.Drawing.Size(64, 20);
            this.txtPhrsPerList.TabIndex = 6;
            this.txtPhrsPerList.Text = "250";
            this.txtPhrsPerList.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmdStart
            // 
            this.cmdStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdStart.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdStart.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdStart.Enabled = false;
            this.cmdStart.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.cmdStart.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdStart.Location = new System.Drawing.Point(328, 504);
            this.cmdStart.Name = "cmdStart";
            this.cmdStart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdStart.Size = new System.Drawing.Size(200, 25);
            this.cmdStart.TabIndex = 5;
            this.cmdStart.Text = "&Sprecherlisten erstellen§06212§";
            this.cmdStart.UseVisualStyleBackColor = false;
            // 
            // lblVFiles
            // 
            this.lblVFiles.AutoSize = true;
            this.lblVFiles.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVFiles.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVFiles.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblVFiles.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVFiles.Location = new System.Drawing.Point(8, 8);
            this.lblVFiles.Name = "lblVFiles";
            this.lblVFiles.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVFiles.Size = new System.Drawing.Size(256, 14);
            this.lblVFiles.TabIndex = 0;
            this.lblVFiles.Text = "Welche Sprache soll vertont werden?§06213§";
            // 
            // pnlSettings
            // 
            this.pnlSettings.Controls.Add(this.txtPhrsPerList);
            this.pnlSettings.Controls.Add(this.txtWrdsPerList);
            this.pnlSettings.Controls.Add(this.chkSeparateMaleAndFemale);
            this.pnlSettings.Controls.Add(this.lblSettings);
            this.pnlSettings.Controls.Add(this.chkSeparateWrdAndPhr);
            this.pnlSettings.Controls.Add(this.Label1);
            this.pnlSettings.Controls.Add(this.Label2);
            this.pnlSettings.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlSettings.Location = new System.Drawing.Point(320, 153);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new System.Drawing.Size(344, 115);
            this.pnlSettings.TabIndex = 2;
            this.pnlSettings.Visible = false;
            // 
            // chkSeparateMaleAndFemale
            // 
            this.chkSeparateMaleAndFemale.AutoSize = true;
            this.chkSeparateMaleAndFemale.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkSeparateMaleAndFemale.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkSeparateMaleAndFemale.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSeparateMaleAndFemale.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkSeparateMaleAndFemale.Location = new System.Drawing.Point(8, 48);
            this.chkSeparateMaleAndFemale.Name = "chkSeparateMaleAndFemale";
            this.chkSeparateMaleAndFemale.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSeparateMaleAndFemale.Size = new System.Drawing.Size(282, 18);
            this.chkSeparateMaleAndFemale.TabIndex = 2;
            this.chkSeparateMaleAndFemale.Text = "Für männliche / weibliche Sprecher aufteilen§06214§";
            this.chkSeparateMaleAndFemale.UseVisualStyleBackColor = false;
            // 
            // lblSettings
            // 
            this.lblSettings.AutoSize = true;
            this.lblSettings.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSettings.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSettings.Location = new System.Drawing.Point(8, 8);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSettings.Size = new System.Drawing.Size(170, 14);
            this.lblSettings.TabIndex = 0;
            this.lblSettings.Text = "Weitere Einstellungen§06215§";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblStatus.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblStatus.Location = new System.Drawing.Point(328, 484);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStatus.Size = new System.Drawing.Size(232, 14);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "V+dateien einlesen::{{Statusanzeige}}§06216§";
            // 
            // cmdCheckAll
            // 
            this.cmdCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCheckAll.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdCheckAll.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCheckAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCheckAll.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdCheckAll.Location = new System.Drawing.Point(8, 496);
            this.cmdCheckAll.Name = "cmdCheckAll";
            this.cmdCheckAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCheckAll.Size = new System.Drawing.Size(80, 25);
            this.cmdCheckAll.TabIndex = 4;
            this.cmdCheckAll.Text = "&Alle§06217§";
            this.cmdCheckAll.UseVisualStyleBackColor = false;
            // 
            // cmdCheckNone
            // 
            this.cmdCheckNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCheckNone.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdCheckNone.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCheckNone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCheckNone.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdCheckNone.Location = new System.Drawing.Point(88, 496);
            this.cmdCheckNone.Name = "cmdCheckNone";
            this.cmdCheckNone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCheckNone.Size = new System.Drawing.Size(80, 25);
            this.cmdCheckNone.TabIndex = 5;
            this.cmdCheckNone.Text = "&Keine§06218§";
            this.cmdCheckNone.UseVisualStyleBackColor = false;
            // 
            // pnlVFile
            // 
            this.pnlVFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlVFile.Controls.Add(this.cboLang);
            this.pnlVFile.Controls.Add(this.cmdPrefs);
            this.pnlVFile.Controls.Add(this.lblVFiles);
            this.pnlVFile.Controls.Add(this.cmdCheckNone);
            this.pnlVFile.Controls.Add(this.lblLang);
            this.pnlVFile.Controls.Add(this.cmdCheckAll);
            this.pnlVFile.Controls.Add(this.lstVFile);
            this.pnlVFile.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlVFile.Location = new System.Drawing.Point(16, 8);
            this.pnlVFile.Name = "pnlVFile";
            this.pnlVFile.Size = new System.Drawing.Size(288, 528);
            this.pnlVFile.TabIndex = 0;
            this.pnlVFile.Visible = false;
            // 
            // cmdPrefs
            // 
            this.cmdPrefs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdPrefs.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdPrefs.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPrefs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPrefs.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdPrefs.Location = new System.Drawing.Point(168, 496);
            this.cmdPrefs.Name = "cmdPrefs";
            this.cmdPrefs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPrefs.Size = new System.Drawing.Size(111, 25);
            this.cmdPrefs.TabIndex = 6;
            this.cmdPrefs.Text = "Zurücksetzen§06223§";
            this.cmdPrefs.UseVisualStyleBackColor = false;
            // 
            // chkUseAudioLists
            // 
            this.chkUseAudioLists.AutoSize = true;
            this.chkUseAudioLists.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkUseAudioLists.Checked = true;
            this.chkUseAudioLists.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseAudioLists.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkUseAudioLists.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUseAudioLists.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkUseAudioLists.Location = new System.Drawing.Point(8, 112);
            this.chkUseAudioLists.Name = "chkUseAudioLists";
            this.chkUseAudioLists.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkUseAudioLists.Size = new System.Drawing.Size(355, 18);
            this.chkUseAudioLists.TabIndex = 6;
            this.chkUseAudioLists.Text = "In einer (noch unvertonten / ungeschnittenen) Sprecherliste§07938§";
            this.chkUseAudioLists.UseVisualStyleBackColor = false;
            this.chkUseAudioLists.Visible = false;
            // 
            // chkUseAudioPCM
            // 
            this.chkUseAudioPCM.AutoSize = true;
            this.chkUseAudioPCM.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkUseAudioPCM.Checked = true;
            this.chkUseAudioPCM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseAudioPCM.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkUseAudioPCM.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUseAudioPCM.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkUseAudioPCM.Location = new System.Drawing.Point(8, 128);
            this.chkUseAudioPCM.Name = "chkUseAudioPCM";
            this.chkUseAudioPCM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkUseAudioPCM.Size = new System.Drawing.Size(269, 18);
            this.chkUseAudioPCM.TabIndex = 7;
            this.chkUseAudioPCM.Text = "In den bereits geschnittenen Vertonungen§07939§";
            this.chkUseAudioPCM.UseVisualStyleBackColor = false;
            this.chkUseAudioPCM.Visible = false;
            // 
            // lblWarning
            // 
            this.lblWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblWarning.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWarning.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.ForeColor = System.Drawing.Color.White;
            this.lblWarning.Location = new System.Drawing.Point(8, 148);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblWarning.Size = new System.Drawing.Size(328, 48);
            this.lblWarning.TabIndex = 8;
            this.lblWarning.Text = "Warnung: Wenn Sie diese Optionen deaktivieren, werden Textteile unter Umständen m" +
                "ehrfach in den Sprecherlisten verzeichnet!§06221§";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWarning.Visible = false;
            // 
            // pnlAvoidTwins
            // 
            this.pnlAvoidTwins.Controls.Add(this.chkUseMedCollPrivate);
            this.pnlAvoidTwins.Controls.Add(this.chkUseDatabase);
            this.pnlAvoidTwins.Controls.Add(this.chkUseMedCollCommon);
            this.pnlAvoidTwins.Controls.Add(this.chkUseMedCollInstalled);
            this.pnlAvoidTwins.Controls.Add(this.lblExclude);
            this.pnlAvoidTwins.Controls.Add(this.lblAvoidTwins);
            this.pnlAvoidTwins.Controls.Add(this.lblWarning);
            this.pnlAvoidTwins.Controls.Add(this.chkUseAudioLists);
            this.pnlAvoidTwins.Controls.Add(this.chkUseAudioPCM);
            this.pnlAvoidTwins.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlAvoidTwins.Location = new System.Drawing.Point(320, 274);
            this.pnlAvoidTwins.Name = "pnlAvoidTwins";
            this.pnlAvoidTwins.Size = new System.Drawing.Size(344, 201);
            this.pnlAvoidTwins.TabIndex = 3;
            this.pnlAvoidTwins.Visible = false;
            // 
            // chkUseMedCollPrivate
            // 
            this.chkUseMedCollPrivate.AutoSize = true;
            this.chkUseMedCollPrivate.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkUseMedCollPrivate.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkUseMedCollPrivate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUseMedCollPrivate.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkUseMedCollPrivate.Location = new System.Drawing.Point(8, 80);
            this.chkUseMedCollPrivate.Name = "chkUseMedCollPrivate";
            this.chkUseMedCollPrivate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkUseMedCollPrivate.Size = new System.Drawing.Size(252, 18);
            this.chkUseMedCollPrivate.TabIndex = 4;
            this.chkUseMedCollPrivate.Text = "In einer persönlichen Media-Sammlung§07940§";
            this.chkUseMedCollPrivate.UseVisualStyleBackColor = false;
            // 
            // chkUseDatabase
            // 
            this.chkUseDatabase.AutoSize = true;
            this.chkUseDatabase.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkUseDatabase.Checked = true;
            this.chkUseDatabase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseDatabase.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkUseDatabase.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUseDatabase.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkUseDatabase.Location = new System.Drawing.Point(8, 96);
            this.chkUseDatabase.Name = "chkUseDatabase";
            this.chkUseDatabase.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkUseDatabase.Size = new System.Drawing.Size(209, 18);
            this.chkUseDatabase.TabIndex = 5;
            this.chkUseDatabase.Text = "In der Vertonungs-Datenbank§07941§";
            this.chkUseDatabase.UseVisualStyleBackColor = false;
            // 
            // chkUseMedCollCommon
            // 
            this.chkUseMedCollCommon.AutoSize = true;
            this.chkUseMedCollCommon.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkUseMedCollCommon.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkUseMedCollCommon.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUseMedCollCommon.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkUseMedCollCommon.Location = new System.Drawing.Point(8, 64);
            this.chkUseMedCollCommon.Name = "chkUseMedCollCommon";
            this.chkUseMedCollCommon.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkUseMedCollCommon.Size = new System.Drawing.Size(247, 18);
            this.chkUseMedCollCommon.TabIndex = 3;
            this.chkUseMedCollCommon.Text = "In einer öffentlichen Media-Sammlung§07942§";
            this.chkUseMedCollCommon.UseVisualStyleBackColor = false;
            // 
            // chkUseMedCollInstalled
            // 
            this.chkUseMedCollInstalled.AutoSize = true;
            this.chkUseMedCollInstalled.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkUseMedCollInstalled.Checked = true;
            this.chkUseMedCollInstalled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseMedCollInstalled.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkUseMedCollInstalled.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUseMedCollInstalled.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkUseMedCollInstalled.Location = new System.Drawing.Point(8, 48);
            this.chkUseMedCollInstalled.Name = "chkUseMedCollInstalled";
            this.chkUseMedCollInstalled.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkUseMedCollInstalled.Size = new System.Drawing.Size(254, 18);
            this.chkUseMedCollInstalled.TabIndex = 2;
            this.chkUseMedCollInstalled.Text = "In einer mitgelieferten Media-Sammlung§07943§";
            this.chkUseMedCollInstalled.UseVisualStyleBackColor = false;
            // 
            // lblExclude
            // 
            this.lblExclude.AutoSize = true;
            this.lblExclude.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblExclude.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblExclude.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblExclude.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblExclude.Location = new System.Drawing.Point(8, 32);
            this.lblExclude.Name = "lblExclude";
            this.lblExclude.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblExclude.Size = new System.Drawing.Size(342, 14);
            this.lblExclude.TabIndex = 1;
            this.lblExclude.Text = "Textteile NICHT auflisten, wenn sie anderswo zu finden sind:§07944§";
            // 
            // lblAvoidTwins
            // 
            this.lblAvoidTwins.AutoSize = true;
            this.lblAvoidTwins.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblAvoidTwins.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAvoidTwins.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAvoidTwins.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblAvoidTwins.Location = new System.Drawing.Point(8, 8);
            this.lblAvoidTwins.Name = "lblAvoidTwins";
            this.lblAvoidTwins.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAvoidTwins.Size = new System.Drawing.Size(210, 14);
            this.lblAvoidTwins.TabIndex = 0;
            this.lblAvoidTwins.Text = "Doppelte Einträge verhindern§06222§";
            // 
            // wAudioList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(666, 540);
            this.Controls.Add(this.pnlAvoidTwins);
            this.Controls.Add(this.pnlVFile);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pnlSettings);
            this.Controls.Add(this.pnlLinType);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdStart);
            this.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wAudioList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnlLinType.ResumeLayout(false);
            this.pnlLinType.PerformLayout();
            this.pnlSettings.ResumeLayout(false);
            this.pnlSettings.PerformLayout();
            this.pnlVFile.ResumeLayout(false);
            this.pnlVFile.PerformLayout();
            this.pnlAvoidTwins.ResumeLayout(false);
            this.pnlAvoidTwins.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            this.Activated += new System.EventHandler(this.Form_Activated);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            this.cboLang.SelectedIndexChanged += new System.EventHandler(this.cboLang_SelectedIndexChanged);
            this.lstVFile.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstVFile_ItemCheck);
            this.cmdCheckAll.Click += new System.EventHandler(this.cmdCheckAll_Click);
            this.cmdCheckNone.Click += new System.EventHandler(this.cmdCheckNone_Click);
            this.cmdStart.Click += new System.EventHandler(this.cmdStart_Click);
            this.chkUseAudioLists.CheckedChanged += new System.EventHandler(this.chkUseAudioLists_CheckedChanged);
            this.chkUseAudioPCM.CheckedChanged += new System.EventHandler(this.chkUseAudioPCM_CheckedChanged);
            this.cmdPrefs.Click += new System.EventHandler(this.cmdPrefs_Click);
        }
    }
}
