using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Vok.Core;
using Vok.Core.Dictionary;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.UI;

namespace Vok.GUI.Win.Dictionary
{
    internal partial class wDictOpt : Form
    {
        private const cForms.nForm meForm = cForms.nForm.DictOpt;

        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        private uDictOpt.cShowArgs mShowArgs;
        private cTxtNum mTxtMaxWrd;
        private cTxtNum mTxtMaxPhr;
        private ComboBox[] cboGroup;
        private ComboBox[] cboMax;
        private CheckBox[] chkMeanSent;
        private Label[] lblTogether;
        private TextBox[] txtMax;

        internal wDictOpt(cSessionWin vSession)
        {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uDictOpt(mSession);
            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);
            cboGroup = new[] { cboGroup_0, cboGroup_1 };
            cboMax = new[] { cboMax_0, cboMax_1 };
            chkMeanSent = new[] { chkMeanSent_0, chkMeanSent_1 };
            lblTogether = new[] { lblTogether_0, lblTogether_1 };
            txtMax = new[] { txtMaxWrd, txtMaxPhr };
            mTxtMaxWrd = new cTxtNumWin(txtMaxWrd, true, true, false, 1, 100, 1, 10, 10);
            mTxtMaxPhr = new cTxtNumWin(txtMaxPhr, true, true, false, 1, 100, 1, 10, 10);
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
            cboCharset.Items.Clear();
            cboCharset.Items.AddRange(gM.mCharSets.ToStringArray(mSession.mUI));
            foreach (FontFamily vFF in FontFamily.Families)
                cboFontName.Items.Add(vFF.Name);
            gF.SetCbo(cboFontName, "arial");
            mControlsV7 = new cControlsV7Win(this, cmdOK);

            //Eigene Dinge:
            cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(7082, "Einstellungen zum Wörterbuch"));
            mSession.W.ResolveColors(this, meForm);
            //Spezielle Controls anpassen
            var loopTo = 1;
            for (int i = 0; i <= loopTo; i++)
            {
                gF.CboFill(cboGroup[i], mUI.Res(953, "Aus der ersten Gruppe#Aus jeder Gruppe"));
                gF.CboFill(cboMax[i], mUI.Res(954, "Alle {{Stichwörter / Phrasen}}"));
                var loopTo1 = 10;
                for (int v = 1; v <= loopTo1; v++)
                    cboMax[i].Items.Add(gV.Tx(mUI.Res(955, "Maximal ~1"), (gV.CultStr(v))));
            }
            gF.CboFill(cboRtfFontSize, "8#9#10#11#12#14#16#18#20#22#24#26#28#36", 4);
            gF.CboFill(cboMedPlay, mUI.Res(956, "Sofort inkl. Blättern#Sofort beim Suchen#Nur auf Mausklick#Nie"), 0);
            gF.CboFill(cboFocusAfterSearch, mUI.Res(9298, "Liste der Suchergebnisse#Wörterbucheintrag#Auswahl zum Speichern#Blättern-Liste#Textfeld für neuen Suchbegriff"), 0);
            gF.CboFill(cboEnterConjPatterns, mUI.Res(9657, "Nicht eintragen#Als Lernhilfen eintragen#Als kursiven Text eintragen"), 1);
            gF.CboFill(cboEnterGrammarHints, mUI.Res(9658, "Nicht eintragen#Als Lernhilfen eintragen#Als kursiven Text eintragen"), 1);
            gF.CboFill(cboEnterForms, mUI.Res(9659, "Nicht eintragen#Als Lernhilfen eintragen#Als Formen eintragen#Als Stichwörter eintragen"), 2);

            mU.New2();
            mbInitializeDone = true;
        }

        private readonly uDictOpt mU;

        internal void Show(uDictOpt.cShowArgs vArgs)
        {
            mShowArgs = vArgs;
            mU.PrepareShow(vArgs);

            pnlRtfSearch.Visible = vArgs.RtfSearch.HasFolder;
            if (vArgs.RtfSearch.HasFolder)
                lblRtfSearch.Text = gV.Tx(mUI.Res(8097, "Suchfeld für S+ordner '~1'"), vArgs.RtfSearch.Folder);
            ShowControls();

            // Werte
            Boolean vbDict = vArgs.IsDictInstalled;
            var loopTo = 1;
            for (int d = 0; d <= loopTo; d++)
            {
                cboGroup[d].Visible = vbDict;
                cboMax[d].Visible = vbDict;
                txtMax[d].Top = cboMax[d].Top + (vbDict ? cOS.Pix(24) : cOS.Pix(0));
                lblTogether[d].Top = txtMax[d].Top + cOS.Pix(2);
            }
            chkPhraseSingle.Visible = vbDict;
            FromWinOpt(mSession.mWinOpt.mDictOpt, vArgs.RtfSearch);

            // Start
            mSession.W.ShowModalForm(meForm, this);
            mU.EndShow();
            mShowArgs = null;
        }



        public new System.Drawing.Size Size{ get{ return base.Size; } set{ cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm); base.Size = value; } }
        public new System.Drawing.Size ClientSize{ get{ return base.ClientSize; } set{ cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm); base.ClientSize = value; } }

        private void Form_Activated(object sender, System.EventArgs e)
        {
            cFormsWin.FormActivated(this, meForm);
        }
        private void Form_Shown(object sender, EventArgs e)
        {
            cFormsWin.FormShown(this, meForm);
            gM.OS.CursorSetDefault();
            mSession.SetHelpTopic(this, cHelp.nTopic.Dictionary);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            ToWinOpt(mSession.mWinOpt.mDictOpt, mShowArgs.RtfSearch);
            HideForm();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession);
            e.Cancel = true;
        }

        private void chkEnterMedRef_CheckStateChanged(object sender, EventArgs e)
        {
            if (mbInitializeDone)
                chkEnterMedFile.Visible = chkEnterMedRef.Checked;
        }

        private void chkMeanSent_CheckStateChanged(object sender, EventArgs e)
        {
            if (!mbInitializeDone)
                return;
            Int32 vlIndex = Array.IndexOf(chkMeanSent, sender);
            cboMax[vlIndex].Enabled = chkMeanSent[vlIndex].Checked;
            txtMax[vlIndex].Enabled = chkMeanSent[vlIndex].Checked;
            cboGroup[vlIndex].Enabled = chkMeanSent[vlIndex].Checked;
        }

        private void Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape = Abbrechen
            if (e.KeyChar == 27)
            {
                Cancel();
                e.Handled = true;
            }
        }
        private void chkRtfSearch_CheckStateChanged(object sender, EventArgs e)
        {
            ShowControls();
        }

        private IContainer components;
        private ToolTip ToolTip1;
        private Button cmdCancel;
        private Button cmdOK;
        private ComboBox cboRtfFontSize;
        private TextBox txtMaxPhr;
        private TextBox txtMaxWrd;
        private ComboBox cboMedPlay;
        private Label lblSearchShow;
        private Label lblRtfFontSize;
        private Label lblTogether_1;
        private Label lblTogether_0;
        private Label lblEnterToVoc;
        private Label lblMedPlay;
        private CheckBox chkCapitals;
        private CheckBox chkPhraseSingle;
        private ComboBox cboMax_1;
        private ComboBox cboGroup_1;
        private ComboBox cboMax_0;
        private ComboBox cboGroup_0;
        private CheckBox chkMeanSent_1;
        private CheckBox chkMeanSent_0;
        private CheckBox chkNoTwins;
        private CheckBox chkAbbrev;
        private CheckBox chkApprox;
        private CheckBox chkEnterAdd;
        private CheckBox chkEnterMedRef;
        private CheckBox chkEnterMedFile;
        private CheckBox chkMedSymbol;
        private Label lblRtfSearch;
        private ComboBox cboCharset;
        private ComboBox cboFontName;
        private CheckBox chkRtfSearch;
        private Label lblFontName;
        private Label lblCharSet;
        private Panel pnlRtfSearch;
        private ComboBox cboFocusAfterSearch;
        private Label lblFocusAfterSearch;
        private Label lblEnterSettings;
        private CheckBox chkEnterPOS;
        private CheckBox chkEnterEnglishTo;
        private CheckBox chkEnterRomanceArticles;
        private CheckBox chkEnterGermanArticles;
        private ComboBox cboEnterConjPatterns;
        private Label lblEnterConjPatterns;
        private ComboBox cboEnterGrammarHints;
        private Label lblEnterGrammarHints;
        private ComboBox cboEnterForms;
        private Label lblEnterForms;
        private TabControl tabDictOpt;
        private TabPage tpgSearch;
        private TabPage tpgEnterToVoc;
        private CheckBox chkGuessGapsLang1;
        private TabPage tpgEnterToVocDict;
        private CheckBox chkGuessGapsLang2;
        private CheckBox chkSepParForComma;
        private CheckBox chkSepParForSemicolon;

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.cmdCancel = new Button();
            this.cmdOK = new Button();
            this.cboRtfFontSize = new ComboBox();
            this.txtMaxPhr = new TextBox();
            this.txtMaxWrd = new TextBox();
            this.cboMedPlay = new ComboBox();
            this.lblSearchShow = new Label();
            this.lblRtfFontSize = new Label();
            this.lblTogether_1 = new Label();
            this.lblTogether_0 = new Label();
            this.lblEnterToVoc = new Label();
            this.lblMedPlay = new Label();
            this.chkCapitals = new CheckBox();
            this.chkPhraseSingle = new CheckBox();
            this.cboMax_1 = new ComboBox();
            this.cboGroup_1 = new ComboBox();
            this.cboMax_0 = new ComboBox();
            this.cboGroup_0 = new ComboBox();
            this.chkMeanSent_1 = new CheckBox();
            this.chkMeanSent_0 = new CheckBox();
            this.chkNoTwins = new CheckBox();
            this.chkAbbrev = new CheckBox();
            this.chkApprox = new CheckBox();
            this.chkEnterAdd = new CheckBox();
            this.chkEnterMedRef = new CheckBox();
            this.chkEnterMedFile = new CheckBox();
            this.chkMedSymbol = new CheckBox();
            this.lblRtfSearch = new Label();
            this.cboCharset = new ComboBox();
            this.cboFontName = new ComboBox();
            this.chkRtfSearch = new CheckBox();
            this.lblFontName = new Label();
            this.lblCharSet = new Label();
            this.pnlRtfSearch = new Panel();
            this.cboFocusAfterSearch = new ComboBox();
            this.lblFocusAfterSearch = new Label();
            this.lblEnterSettings = new Label();
            this.chkEnterPOS = new CheckBox();
            this.chkEnterEnglishTo = new CheckBox();
            this.chkEnterRomanceArticles = new CheckBox();
            this.chkEnterGermanArticles = new CheckBox();
            this.cboEnterConjPatterns = new ComboBox();
            this.lblEnterConjPatterns = new Label();
            this.cboEnterGrammarHints = new ComboBox();
            this.lblEnterGrammarHints = new Label();
            this.cboEnterForms = new ComboBox();
            this.lblEnterForms = new Label();
            this.tabDictOpt = new TabControl();
            this.tpgSearch = new TabPage();
            this.tpgEnterToVoc = new TabPage();
            this.tpgEnterToVocDict = new TabPage();
            this.chkSepParForComma = new CheckBox();
            this.chkSepParForSemicolon = new CheckBox();
            this.chkGuessGapsLang2 = new CheckBox();
            this.chkGuessGapsLang1 = new CheckBox();
            this.pnlRtfSearch.SuspendLayout();
            this.tabDictOpt.SuspendLayout();
            this.tpgSearch.SuspendLayout();
            this.tpgEnterToVoc.SuspendLayout();
            this.tpgEnterToVocDict.SuspendLayout();
            this.SuspendLayout();
            //
            // cmdCancel
            //
            this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdCancel.BackColor = SystemColors.Control;
            this.cmdCancel.Cursor = Cursors.Default;
            this.cmdCancel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdCancel.ForeColor = SystemColors.ControlText;
            this.cmdCancel.Location = new Point(464, 422);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(96, 25);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "&Abbrechen§06385§";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            //
            // cmdOK
            //
            this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOK.BackColor = SystemColors.Control;
            this.cmdOK.Cursor = Cursors.Default;
            this.cmdOK.Font = new Font("Arial", 8.25F, FontStyle.Bold);
            this.cmdOK.ForeColor = SystemColors.ControlText;
            this.cmdOK.Location = new Point(360, 422);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(96, 25);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "&OK§06386§";
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            //
            // cboRtfFontSize
            //
            this.cboRtfFontSize.BackColor = SystemColors.Window;
            this.cboRtfFontSize.Cursor = Cursors.Default;
            this.cboRtfFontSize.DropDownHeight = 240;
            this.cboRtfFontSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRtfFontSize.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboRtfFontSize.ForeColor = SystemColors.WindowText;
            this.cboRtfFontSize.FormattingEnabled = true;
            this.cboRtfFontSize.IntegralHeight = false;
            this.cboRtfFontSize.Location = new Point(232, 161);
            this.cboRtfFontSize.Name = "cboRtfFontSize";
            this.cboRtfFontSize.RightToLeft = RightToLeft.No;
            this.cboRtfFontSize.Size = new System.Drawing.Size(89, 22);
            this.cboRtfFontSize.TabIndex = 8;
            //
            // txtMaxPhr
            //
            this.txtMaxPhr.AcceptsReturn = true;
            this.txtMaxPhr.BackColor = SystemColors.Window;
            this.txtMaxPhr.Cursor = Cursors.IBeam;
            this.txtMaxPhr.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMaxPhr.ForeColor = SystemColors.WindowText;
            this.txtMaxPhr.Location = new Point(176, 172);
            this.txtMaxPhr.MaxLength = 4;
            this.txtMaxPhr.Name = "txtMaxPhr";
            this.txtMaxPhr.RightToLeft = RightToLeft.No;
            this.txtMaxPhr.Size = new System.Drawing.Size(89, 20);
            this.txtMaxPhr.TabIndex = 10;
            this.txtMaxPhr.TextAlign = HorizontalAlignment.Right;
            //
            // txtMaxWrd
            //
            this.txtMaxWrd.AcceptsReturn = true;
            this.txtMaxWrd.BackColor = SystemColors.Window;
            this.txtMaxWrd.Cursor = Cursors.IBeam;
            this.txtMaxWrd.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMaxWrd.ForeColor = SystemColors.WindowText;
            this.txtMaxWrd.Location = new Point(176, 92);
            this.txtMaxWrd.MaxLength = 4;
            this.txtMaxWrd.Name = "txtMaxWrd";
            this.txtMaxWrd.RightToLeft = RightToLeft.No;
            this.txtMaxWrd.Size = new System.Drawing.Size(89, 20);
            this.txtMaxWrd.TabIndex = 5;
            this.txtMaxWrd.TextAlign = HorizontalAlignment.Right;
            //
            // cboMedPlay
            //
            this.cboMedPlay.BackColor = SystemColors.Window;
            this.cboMedPlay.Cursor = Cursors.Default;
            this.cboMedPlay.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMedPlay.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboMedPlay.ForeColor = SystemColors.WindowText;
            this.cboMedPlay.FormattingEnabled = true;
            this.cboMedPlay.Location = new Point(232, 137);
            this.cboMedPlay.Name = "cboMedPlay";
            this.cboMedPlay.RightToLeft = RightToLeft.No;
            this.cboMedPlay.Size = new System.Drawing.Size(216, 22);
            this.cboMedPlay.TabIndex = 6;
            //
            // lblSearchShow
            //
            this.lblSearchShow.AutoSize = true;
            this.lblSearchShow.BackColor = SystemColors.Highlight;
            this.lblSearchShow.Cursor = Cursors.Default;
            this.lblSearchShow.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblSearchShow.ForeColor = SystemColors.HighlightText;
            this.lblSearchShow.Location = new Point(16, 16);
            this.lblSearchShow.Name = "lblSearchShow";
            this.lblSearchShow.RightToLeft = RightToLeft.No;
            this.lblSearchShow.Size = new System.Drawing.Size(201, 16);
            this.lblSearchShow.TabIndex = 0;
            this.lblSearchShow.Text = "Suchen und Anzeigen:§00927§";
            //
            // lblRtfFontSize
            //
            this.lblRtfFontSize.AutoSize = true;
            this.lblRtfFontSize.BackColor = SystemColors.Highlight;
            this.lblRtfFontSize.Cursor = Cursors.Default;
            this.lblRtfFontSize.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblRtfFontSize.ForeColor = SystemColors.HighlightText;
            this.lblRtfFontSize.Location = new Point(16, 164);
            this.lblRtfFontSize.Name = "lblRtfFontSize";
            this.lblRtfFontSize.RightToLeft = RightToLeft.No;
            this.lblRtfFontSize.Size = new System.Drawing.Size(200, 14);
            this.lblRtfFontSize.TabIndex = 7;
            this.lblRtfFontSize.Text = "Schriftgröße des &Wörterbuchs:§00928§";
            //
            // lblTogether_1
            //
            this.lblTogether_1.AutoSize = true;
            this.lblTogether_1.BackColor = SystemColors.Highlight;
            this.lblTogether_1.Cursor = Cursors.Default;
            this.lblTogether_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTogether_1.ForeColor = SystemColors.HighlightText;
            this.lblTogether_1.Location = new Point(32, 175);
            this.lblTogether_1.Name = "lblTogether_1";
            this.lblTogether_1.RightToLeft = RightToLeft.No;
            this.lblTogether_1.Size = new System.Drawing.Size(159, 14);
            this.lblTogether_1.TabIndex = 9;
            this.lblTogether_1.Text = "Zusammen h&öchstens:§00929§";
            //
            // lblTogether_0
            //
            this.lblTogether_0.AutoSize = true;
            this.lblTogether_0.BackColor = SystemColors.Highlight;
            this.lblTogether_0.Cursor = Cursors.Default;
            this.lblTogether_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTogether_0.ForeColor = SystemColors.HighlightText;
            this.lblTogether_0.Location = new Point(32, 95);
            this.lblTogether_0.Name = "lblTogether_0";
            this.lblTogether_0.RightToLeft = RightToLeft.No;
            this.lblTogether_0.Size = new System.Drawing.Size(159, 14);
            this.lblTogether_0.TabIndex = 4;
            this.lblTogether_0.Text = "Zusammen &höchstens:§00930§";
            //
            // lblEnterToVoc
            //
            this.lblEnterToVoc.AutoSize = true;
            this.lblEnterToVoc.BackColor = SystemColors.Highlight;
            this.lblEnterToVoc.Cursor = Cursors.Default;
            this.lblEnterToVoc.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblEnterToVoc.ForeColor = SystemColors.HighlightText;
            this.lblEnterToVoc.Location = new Point(16, 16);
            this.lblEnterToVoc.Name = "lblEnterToVoc";
            this.lblEnterToVoc.RightToLeft = RightToLeft.No;
            this.lblEnterToVoc.Size = new System.Drawing.Size(281, 16);
            this.lblEnterToVoc.TabIndex = 0;
            this.lblEnterToVoc.Text = "Übernahme von V+n{{vocabulary}}:§00931§";
            //
            // lblMedPlay
            //
            this.lblMedPlay.AutoSize = true;
            this.lblMedPlay.BackColor = SystemColors.Highlight;
            this.lblMedPlay.Cursor = Cursors.Default;
            this.lblMedPlay.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblMedPlay.ForeColor = SystemColors.HighlightText;
            this.lblMedPlay.Location = new Point(16, 140);
            this.lblMedPlay.Name = "lblMedPlay";
            this.lblMedPlay.RightToLeft = RightToLeft.No;
            this.lblMedPlay.Size = new System.Drawing.Size(163, 14);
            this.lblMedPlay.TabIndex = 5;
            this.lblMedPlay.Text = "Vertonungen abspielen:§07080§";
            //
            // chkCapitals
            //
            this.chkCapitals.AutoSize = true;
            this.chkCapitals.BackColor = SystemColors.Highlight;
            this.chkCapitals.Checked = true;
            this.chkCapitals.CheckState = CheckState.Checked;
            this.chkCapitals.Cursor = Cursors.Default;
            this.chkCapitals.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkCapitals.ForeColor = SystemColors.HighlightText;
            this.chkCapitals.Location = new Point(16, 44);
            this.chkCapitals.Name = "chkCapitals";
            this.chkCapitals.RightToLeft = RightToLeft.No;
            this.chkCapitals.Size = new System.Drawing.Size(231, 18);
            this.chkCapitals.TabIndex = 1;
            this.chkCapitals.Text = "&Groß- / Kleinschreibung beachten§00933§";
            this.chkCapitals.UseVisualStyleBackColor = false;
            //
            // chkPhraseSingle
            //
            this.chkPhraseSingle.AutoSize = true;
            this.chkPhraseSingle.BackColor = SystemColors.Highlight;
            this.chkPhraseSingle.Cursor = Cursors.Default;
            this.chkPhraseSingle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkPhraseSingle.ForeColor = SystemColors.HighlightText;
            this.chkPhraseSingle.Location = new Point(16, 204);
            this.chkPhraseSingle.Name = "chkPhraseSingle";
            this.chkPhraseSingle.RightToLeft = RightToLeft.No;
            this.chkPhraseSingle.Size = new System.Drawing.Size(236, 18);
            this.chkPhraseSingle.TabIndex = 11;
            this.chkPhraseSingle.Text = "&Jede Phrase als eigenen V+eintrag§00934§";
            this.chkPhraseSingle.UseVisualStyleBackColor = false;
            //
            // cboMax_1
            //
            this.cboMax_1.BackColor = SystemColors.Window;
            this.cboMax_1.Cursor = Cursors.Default;
            this.cboMax_1.DropDownHeight = 240;
            this.cboMax_1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMax_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboMax_1.ForeColor = SystemColors.WindowText;
            this.cboMax_1.FormattingEnabled = true;
            this.cboMax_1.IntegralHeight = false;
            this.cboMax_1.Location = new Point(176, 146);
            this.cboMax_1.Name = "cboMax_1";
            this.cboMax_1.RightToLeft = RightToLeft.No;
            this.cboMax_1.Size = new System.Drawing.Size(89, 22);
            this.cboMax_1.TabIndex = 8;
            //
            // cboGroup_1
            //
            this.cboGroup_1.BackColor = SystemColors.Window;
            this.cboGroup_1.Cursor = Cursors.Default;
            this.cboGroup_1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboGroup_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboGroup_1.ForeColor = SystemColors.WindowText;
            this.cboGroup_1.FormattingEnabled = true;
            this.cboGroup_1.Location = new Point(32, 146);
            this.cboGroup_1.Name = "cboGroup_1";
            this.cboGroup_1.RightToLeft = RightToLeft.No;
            this.cboGroup_1.Size = new System.Drawing.Size(137, 22);
            this.cboGroup_1.TabIndex = 7;
            //
            // cboMax_0
            //
            this.cboMax_0.BackColor = SystemColors.Window;
            this.cboMax_0.Cursor = Cursors.Default;
            this.cboMax_0.DropDownHeight = 240;
            this.cboMax_0.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMax_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboMax_0.ForeColor = SystemColors.WindowText;
            this.cboMax_0.FormattingEnabled = true;
            this.cboMax_0.IntegralHeight = false;
            this.cboMax_0.Location = new Point(176, 66);
            this.cboMax_0.Name = "cboMax_0";
            this.cboMax_0.RightToLeft = RightToLeft.No;
            this.cboMax_0.Size = new System.Drawing.Size(89, 22);
            this.cboMax_0.TabIndex = 3;
            //
            // cboGroup_0
            //
            this.cboGroup_0.BackColor = SystemColors.Window;
            this.cboGroup_0.Cursor = Cursors.Default;
            this.cboGroup_0.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboGroup_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboGroup_0.ForeColor = SystemColors.WindowText;
            this.cboGroup_0.FormattingEnabled = true;
            this.cboGroup_0.Location = new Point(32, 66);
            this.cboGroup_0.Name = "cboGroup_0";
            this.cboGroup_0.RightToLeft = RightToLeft.No;
            this.cboGroup_0.Size = new System.Drawing.Size(137, 22);
            this.cboGroup_0.TabIndex = 2;
            //
            // chkMeanSent_1
            //
            this.chkMeanSent_1.AutoSize = true;
            this.chkMeanSent_1.BackColor = SystemColors.Highlight;
            this.chkMeanSent_1.Checked = true;
            this.chkMeanSent_1.CheckState = CheckState.Checked;
            this.chkMeanSent_1.Cursor = Cursors.Default;
            this.chkMeanSent_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkMeanSent_1.ForeColor = SystemColors.HighlightText;
            this.chkMeanSent_1.Location = new Point(16, 124);
            this.chkMeanSent_1.Name = "chkMeanSent_1";
            this.chkMeanSent_1.RightToLeft = RightToLeft.No;
            this.chkMeanSent_1.Size = new System.Drawing.Size(232, 18);
            this.chkMeanSent_1.TabIndex = 6;
            this.chkMeanSent_1.Text = "&Phrasen automatisch vorschlagen§00935§";
            this.chkMeanSent_1.UseVisualStyleBackColor = false;
            this.chkMeanSent_1.CheckStateChanged += new EventHandler(this.chkMeanSent_CheckStateChanged);
            //
            // chkMeanSent_0
            //
            this.chkMeanSent_0.AutoSize = true;
            this.chkMeanSent_0.BackColor = SystemColors.Highlight;
            this.chkMeanSent_0.Checked = true;
            this.chkMeanSent_0.CheckState = CheckState.Checked;
            this.chkMeanSent_0.Cursor = Cursors.Default;
            this.chkMeanSent_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkMeanSent_0.ForeColor = SystemColors.HighlightText;
            this.chkMeanSent_0.Location = new Point(16, 44);
            this.chkMeanSent_0.Name = "chkMeanSent_0";
            this.chkMeanSent_0.RightToLeft = RightToLeft.No;
            this.chkMeanSent_0.Size = new System.Drawing.Size(249, 18);
            this.chkMeanSent_0.TabIndex = 1;
            this.chkMeanSent_0.Text = "S&tichwörter automatisch vorschlagen§00936§";
            this.chkMeanSent_0.UseVisualStyleBackColor = false;
            this.chkMeanSent_0.CheckStateChanged += new EventHandler(this.chkMeanSent_CheckStateChanged);
            //
            // chkNoTwins
            //
            this.chkNoTwins.AutoSize = true;
            this.chkNoTwins.BackColor = SystemColors.Highlight;
            this.chkNoTwins.Cursor = Cursors.Default;
            this.chkNoTwins.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkNoTwins.ForeColor = SystemColors.HighlightText;
            this.chkNoTwins.Location = new Point(16, 224);
            this.chkNoTwins.Name = "chkNoTwins";
            this.chkNoTwins.RightToLeft = RightToLeft.No;
            this.chkNoTwins.Size = new System.Drawing.Size(274, 18);
            this.chkNoTwins.TabIndex = 12;
            this.chkNoTwins.Text = "&Doppeltes Eintragen in die Datei verhindern§00937§";
            this.chkNoTwins.UseVisualStyleBackColor = false;
            //
            // chkAbbrev
            //
            this.chkAbbrev.AutoSize = true;
            this.chkAbbrev.BackColor = SystemColors.Highlight;
            this.chkAbbrev.Cursor = Cursors.Default;
            this.chkAbbrev.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkAbbrev.ForeColor = SystemColors.HighlightText;
            this.chkAbbrev.Location = new Point(16, 84);
            this.chkAbbrev.Name = "chkAbbrev";
            this.chkAbbrev.RightToLeft = RightToLeft.No;
            this.chkAbbrev.Size = new System.Drawing.Size(230, 18);
            this.chkAbbrev.TabIndex = 3;
            this.chkAbbrev.Text = "Ab&kürzungsverzeichnis anzeigen§07081§";
            this.chkAbbrev.UseVisualStyleBackColor = false;
            //
            // chkApprox
            //
            this.chkApprox.AutoSize = true;
            this.chkApprox.BackColor = SystemColors.Highlight;
            this.chkApprox.Checked = true;
            this.chkApprox.CheckState = CheckState.Checked;
            this.chkApprox.Cursor = Cursors.Default;
            this.chkApprox.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkApprox.ForeColor = SystemColors.HighlightText;
            this.chkApprox.Location = new Point(16, 64);
            this.chkApprox.Name = "chkApprox";
            this.chkApprox.RightToLeft = RightToLeft.No;
            this.chkApprox.Size = new System.Drawing.Size(203, 18);
            this.chkApprox.TabIndex = 2;
            this.chkApprox.Text = "Auch Näherungen anzeigen§00939§";
            this.chkApprox.UseVisualStyleBackColor = false;
            //
            // chkEnterAdd
            //
            this.chkEnterAdd.AutoSize = true;
            this.chkEnterAdd.BackColor = SystemColors.Highlight;
            this.chkEnterAdd.Checked = true;
            this.chkEnterAdd.CheckState = CheckState.Checked;
            this.chkEnterAdd.Cursor = Cursors.Default;
            this.chkEnterAdd.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkEnterAdd.ForeColor = SystemColors.HighlightText;
            this.chkEnterAdd.Location = new Point(16, 244);
            this.chkEnterAdd.Name = "chkEnterAdd";
            this.chkEnterAdd.RightToLeft = RightToLeft.No;
            this.chkEnterAdd.Size = new System.Drawing.Size(246, 18);
            this.chkEnterAdd.TabIndex = 13;
            this.chkEnterAdd.Text = "Zusatzinformationen mit übernehmen§00940§";
            this.chkEnterAdd.UseVisualStyleBackColor = false;
            //
            // chkEnterMedRef
            //
            this.chkEnterMedRef.AutoSize = true;
            this.chkEnterMedRef.BackColor = SystemColors.Highlight;
            this.chkEnterMedRef.Checked = true;
            this.chkEnterMedRef.CheckState = CheckState.Checked;
            this.chkEnterMedRef.Cursor = Cursors.Default;
            this.chkEnterMedRef.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkEnterMedRef.ForeColor = SystemColors.HighlightText;
            this.chkEnterMedRef.Location = new Point(16, 264);
            this.chkEnterMedRef.Name = "chkEnterMedRef";
            this.chkEnterMedRef.RightToLeft = RightToLeft.No;
            this.chkEnterMedRef.Size = new System.Drawing.Size(226, 18);
            this.chkEnterMedRef.TabIndex = 14;
            this.chkEnterMedRef.Text = "Media-Verweise mit übernehmen§00941§";
            this.chkEnterMedRef.UseVisualStyleBackColor = false;
            this.chkEnterMedRef.CheckStateChanged += new EventHandler(this.chkEnterMedRef_CheckStateChanged);
            //
            // chkEnterMedFile
            //
            this.chkEnterMedFile.AutoSize = true;
            this.chkEnterMedFile.BackColor = SystemColors.Highlight;
            this.chkEnterMedFile.Cursor = Cursors.Default;
            this.chkEnterMedFile.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkEnterMedFile.ForeColor = SystemColors.HighlightText;
            this.chkEnterMedFile.Location = new Point(16, 284);
            this.chkEnterMedFile.Name = "chkEnterMedFile";
            this.chkEnterMedFile.RightToLeft = RightToLeft.No;
            this.chkEnterMedFile.Size = new System.Drawing.Size(180, 18);
            this.chkEnterMedFile.TabIndex = 15;
            this.chkEnterMedFile.Text = "Media-Dateien kopieren§00942§";
            this.chkEnterMedFile.UseVisualStyleBackColor = false;
            //
            // chkMedSymbol
            //
            this.chkMedSymbol.AutoSize = true;
            this.chkMedSymbol.BackColor = SystemColors.Highlight;
            this.chkMedSymbol.Cursor = Cursors.Default;
            this.chkMedSymbol.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkMedSymbol.ForeColor = SystemColors.HighlightText;
            this.chkMedSymbol.Location = new Point(16, 104);
            this.chkMedSymbol.Name = "chkMedSymbol";
            this.chkMedSymbol.RightToLeft = RightToLeft.No;
            this.chkMedSymbol.Size = new System.Drawing.Size(216, 18);
            this.chkMedSymbol.TabIndex = 4;
            this.chkMedSymbol.Text = "Vertonungs-Symbole anzeigen§00943§";
            this.chkMedSymbol.UseVisualStyleBackColor = false;
            //
            // lblRtfSearch
            //
            this.lblRtfSearch.AutoSize = true;
            this.lblRtfSearch.BackColor = SystemColors.Highlight;
            this.lblRtfSearch.Cursor = Cursors.Default;
            this.lblRtfSearch.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblRtfSearch.ForeColor = SystemColors.HighlightText;
            this.lblRtfSearch.Location = new Point(8, 8);
            this.lblRtfSearch.Name = "lblRtfSearch";
            this.lblRtfSearch.RightToLeft = RightToLeft.No;
            this.lblRtfSearch.Size = new System.Drawing.Size(260, 16);
            this.lblRtfSearch.TabIndex = 0;
            this.lblRtfSearch.Text = "Suchfeld für aktuellen S+ordner§08093§";
            //
            // cboCharset
            //
            this.cboCharset.BackColor = SystemColors.Window;
            this.cboCharset.Cursor = Cursors.Default;
            this.cboCharset.DropDownHeight = 240;
            this.cboCharset.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCharset.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboCharset.ForeColor = SystemColors.WindowText;
            this.cboCharset.FormattingEnabled = true;
            this.cboCharset.IntegralHeight = false;
            this.cboCharset.Location = new Point(88, 84);
            this.cboCharset.Name = "cboCharset";
            this.cboCharset.RightToLeft = RightToLeft.No;
            this.cboCharset.Size = new System.Drawing.Size(144, 22);
            this.cboCharset.TabIndex = 5;
            this.cboCharset.Visible = false;
            //
            // cboFontName
            //
            this.cboFontName.BackColor = SystemColors.Window;
            this.cboFontName.Cursor = Cursors.Default;
            this.cboFontName.DropDownHeight = 400;
            this.cboFontName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFontName.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboFontName.ForeColor = SystemColors.WindowText;
            this.cboFontName.FormattingEnabled = true;
            this.cboFontName.IntegralHeight = false;
            this.cboFontName.Location = new Point(88, 60);
            this.cboFontName.Name = "cboFontName";
            this.cboFontName.RightToLeft = RightToLeft.No;
            this.cboFontName.Size = new System.Drawing.Size(144, 22);
            this.cboFontName.Sorted = true;
            this.cboFontName.TabIndex = 3;
            this.cboFontName.Visible = false;
            //
            // chkRtfSearch
            //
            this.chkRtfSearch.AutoSize = true;
            this.chkRtfSearch.BackColor = SystemColors.Highlight;
            this.chkRtfSearch.Cursor = Cursors.Default;
            this.chkRtfSearch.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkRtfSearch.ForeColor = SystemColors.HighlightText;
            this.chkRtfSearch.Location = new Point(8, 36);
            this.chkRtfSearch.Name = "chkRtfSearch";
            this.chkRtfSearch.RightToLeft = RightToLeft.No;
            this.chkRtfSearch.Size = new System.Drawing.Size(231, 18);
            this.chkRtfSearch.TabIndex = 1;
            this.chkRtfSearch.Text = "Zusätzliches Suchfeld einblenden§08094§";
            this.chkRtfSearch.UseVisualStyleBackColor = false;
            this.chkRtfSearch.CheckStateChanged += new EventHandler(this.chkRtfSearch_CheckStateChanged);
            //
            // lblFontName
            //
            this.lblFontName.AutoSize = true;
            this.lblFontName.BackColor = SystemColors.Highlight;
            this.lblFontName.Cursor = Cursors.Default;
            this.lblFontName.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFontName.ForeColor = SystemColors.HighlightText;
            this.lblFontName.Location = new Point(8, 64);
            this.lblFontName.Name = "lblFontName";
            this.lblFontName.RightToLeft = RightToLeft.No;
            this.lblFontName.Size = new System.Drawing.Size(97, 14);
            this.lblFontName.TabIndex = 2;
            this.lblFontName.Text = "Schriftart:§08095§";
            this.lblFontName.Visible = false;
            //
            // lblCharSet
            //
            this.lblCharSet.AutoSize = true;
            this.lblCharSet.BackColor = SystemColors.Highlight;
            this.lblCharSet.Cursor = Cursors.Default;
            this.lblCharSet.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCharSet.ForeColor = SystemColors.HighlightText;
            this.lblCharSet.Location = new Point(8, 88);
            this.lblCharSet.Name = "lblCharSet";
            this.lblCharSet.RightToLeft = RightToLeft.No;
            this.lblCharSet.Size = new System.Drawing.Size(79, 14);
            this.lblCharSet.TabIndex = 4;
            this.lblCharSet.Text = "Skript:§08096§";
            this.lblCharSet.Visible = false;
            //
            // pnlRtfSearch
            //
            this.pnlRtfSearch.Controls.Add(this.cboCharset);
            this.pnlRtfSearch.Controls.Add(this.cboFontName);
            this.pnlRtfSearch.Controls.Add(this.lblCharSet);
            this.pnlRtfSearch.Controls.Add(this.lblFontName);
            this.pnlRtfSearch.Controls.Add(this.chkRtfSearch);
            this.pnlRtfSearch.Controls.Add(this.lblRtfSearch);
            this.pnlRtfSearch.Font = new Font("Arial", 8.25F);
            this.pnlRtfSearch.Location = new Point(8, 232);
            this.pnlRtfSearch.Name = "pnlRtfSearch";
            this.pnlRtfSearch.Size = new System.Drawing.Size(521, 114);
            this.pnlRtfSearch.TabIndex = 11;
            //
            // cboFocusAfterSearch
            //
            this.cboFocusAfterSearch.BackColor = SystemColors.Window;
            this.cboFocusAfterSearch.Cursor = Cursors.Default;
            this.cboFocusAfterSearch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFocusAfterSearch.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboFocusAfterSearch.ForeColor = SystemColors.WindowText;
            this.cboFocusAfterSearch.FormattingEnabled = true;
            this.cboFocusAfterSearch.Location = new Point(232, 185);
            this.cboFocusAfterSearch.Name = "cboFocusAfterSearch";
            this.cboFocusAfterSearch.RightToLeft = RightToLeft.No;
            this.cboFocusAfterSearch.Size = new System.Drawing.Size(216, 22);
            this.cboFocusAfterSearch.TabIndex = 10;
            //
            // lblFocusAfterSearch
            //
            this.lblFocusAfterSearch.AutoSize = true;
            this.lblFocusAfterSearch.BackColor = SystemColors.Highlight;
            this.lblFocusAfterSearch.Cursor = Cursors.Default;
            this.lblFocusAfterSearch.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFocusAfterSearch.ForeColor = SystemColors.HighlightText;
            this.lblFocusAfterSearch.Location = new Point(16, 188);
            this.lblFocusAfterSearch.Name = "lblFocusAfterSearch";
            this.lblFocusAfterSearch.RightToLeft = RightToLeft.No;
            this.lblFocusAfterSearch.Size = new System.Drawing.Size(238, 14);
            this.lblFocusAfterSearch.TabIndex = 9;
            this.lblFocusAfterSearch.Text = "Nach Suche: Tastaturfokus setzen auf:§09297§";
            //
            // lblEnterSettings
            //
            this.lblEnterSettings.AutoSize = true;
            this.lblEnterSettings.BackColor = SystemColors.Highlight;
            this.lblEnterSettings.Cursor = Cursors.Default;
            this.lblEnterSettings.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.lblEnterSettings.ForeColor = SystemColors.HighlightText;
            this.lblEnterSettings.Location = new Point(16, 16);
            this.lblEnterSettings.Name = "lblEnterSettings";
            this.lblEnterSettings.RightToLeft = RightToLeft.No;
            this.lblEnterSettings.Size = new System.Drawing.Size(452, 16);
            this.lblEnterSettings.TabIndex = 0;
            this.lblEnterSettings.Text = "Übernahme von V+n{{vocabulary}} aus Taschenwörterbüchern§09649§";
            //
            // chkEnterPOS
            //
            this.chkEnterPOS.AutoSize = true;
            this.chkEnterPOS.BackColor = SystemColors.Highlight;
            this.chkEnterPOS.Cursor = Cursors.Default;
            this.chkEnterPOS.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkEnterPOS.ForeColor = SystemColors.HighlightText;
            this.chkEnterPOS.Location = new Point(16, 156);
            this.chkEnterPOS.Name = "chkEnterPOS";
            this.chkEnterPOS.RightToLeft = RightToLeft.No;
            this.chkEnterPOS.Size = new System.Drawing.Size(244, 18);
            this.chkEnterPOS.TabIndex = 6;
            this.chkEnterPOS.Text = "Wortart in Zusatzkategorie eintragen§09650§";
            this.chkEnterPOS.UseVisualStyleBackColor = false;
            //
            // chkEnterEnglishTo
            //
            this.chkEnterEnglishTo.AutoSize = true;
            this.chkEnterEnglishTo.BackColor = SystemColors.Highlight;
            this.chkEnterEnglishTo.Cursor = Cursors.Default;
            this.chkEnterEnglishTo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkEnterEnglishTo.ForeColor = SystemColors.HighlightText;
            this.chkEnterEnglishTo.Location = new Point(16, 44);
            this.chkEnterEnglishTo.Name = "chkEnterEnglishTo";
            this.chkEnterEnglishTo.RightToLeft = RightToLeft.No;
            this.chkEnterEnglishTo.Size = new System.Drawing.Size(233, 18);
            this.chkEnterEnglishTo.TabIndex = 1;
            this.chkEnterEnglishTo.Text = "Englisch: 'to' vor Verben ergänzen§09651§";
            this.chkEnterEnglishTo.UseVisualStyleBackColor = false;
            //
            // chkEnterRomanceArticles
            //
            this.chkEnterRomanceArticles.AutoSize = true;
            this.chkEnterRomanceArticles.BackColor = SystemColors.Highlight;
            this.chkEnterRomanceArticles.Checked = true;
            this.chkEnterRomanceArticles.CheckState = CheckState.Checked;
            this.chkEnterRomanceArticles.Cursor = Cursors.Default;
            this.chkEnterRomanceArticles.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkEnterRomanceArticles.ForeColor = SystemColors.HighlightText;
            this.chkEnterRomanceArticles.Location = new Point(16, 64);
            this.chkEnterRomanceArticles.Name = "chkEnterRomanceArticles";
            this.chkEnterRomanceArticles.RightToLeft = RightToLeft.No;
            this.chkEnterRomanceArticles.Size = new System.Drawing.Size(261, 18);
            this.chkEnterRomanceArticles.TabIndex = 2;
            this.chkEnterRomanceArticles.Text = "Romanische Sprachen: Artikel ergänzen§09652§";
            this.chkEnterRomanceArticles.UseVisualStyleBackColor = false;
            //
            // chkEnterGermanArticles
            //
            this.chkEnterGermanArticles.AutoSize = true;
            this.chkEnterGermanArticles.BackColor = SystemColors.Highlight;
            this.chkEnterGermanArticles.Checked = true;
            this.chkEnterGermanArticles.CheckState = CheckState.Checked;
            this.chkEnterGermanArticles.Cursor = Cursors.Default;
            this.chkEnterGermanArticles.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkEnterGermanArticles.ForeColor = SystemColors.HighlightText;
            this.chkEnterGermanArticles.Location = new Point(16, 84);
            this.chkEnterGermanArticles.Name = "chkEnterGermanArticles";
            this.chkEnterGermanArticles.RightToLeft = RightToLeft.No;
            this.chkEnterGermanArticles.Size = new System.Drawing.Size(192, 18);
            this.chkEnterGermanArticles.TabIndex = 3;
            this.chkEnterGermanArticles.Text = "Deutsch: Artikel ergänzen§09653§";
            this.chkEnterGermanArticles.UseVisualStyleBackColor = false;
            //
            // cboEnterConjPatterns
            //
            this.cboEnterConjPatterns.BackColor = SystemColors.Window;
            this.cboEnterConjPatterns.Cursor = Cursors.Default;
            this.cboEnterConjPatterns.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEnterConjPatterns.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboEnterConjPatterns.ForeColor = SystemColors.WindowText;
            this.cboEnterConjPatterns.FormattingEnabled = true;
            this.cboEnterConjPatterns.Location = new Point(280, 185);
            this.cboEnterConjPatterns.Name = "cboEnterConjPatterns";
            this.cboEnterConjPatterns.RightToLeft = RightToLeft.No;
            this.cboEnterConjPatterns.Size = new System.Drawing.Size(216, 22);
            this.cboEnterConjPatterns.TabIndex = 8;
            //
            // lblEnterConjPatterns
            //
            this.lblEnterConjPatterns.AutoSize = true;
            this.lblEnterConjPatterns.BackColor = SystemColors.Highlight;
            this.lblEnterConjPatterns.Cursor = Cursors.Default;
            this.lblEnterConjPatterns.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblEnterConjPatterns.ForeColor = SystemColors.HighlightText;
            this.lblEnterConjPatterns.Location = new Point(16, 188);
            this.lblEnterConjPatterns.Name = "lblEnterConjPatterns";
            this.lblEnterConjPatterns.RightToLeft = RightToLeft.No;
            this.lblEnterConjPatterns.Size = new System.Drawing.Size(252, 14);
            this.lblEnterConjPatterns.TabIndex = 7;
            this.lblEnterConjPatterns.Text = "Spitze Klammern mit Konjugationsmustern:§09654§";
            //
            // cboEnterGrammarHints
            //
            this.cboEnterGrammarHints.BackColor = SystemColors.Window;
            this.cboEnterGrammarHints.Cursor = Cursors.Default;
            this.cboEnterGrammarHints.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEnterGrammarHints.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboEnterGrammarHints.ForeColor = SystemColors.WindowText;
            this.cboEnterGrammarHints.FormattingEnabled = true;
            this.cboEnterGrammarHints.Location = new Point(280, 209);
            this.cboEnterGrammarHints.Name = "cboEnterGrammarHints";
            this.cboEnterGrammarHints.RightToLeft = RightToLeft.No;
            this.cboEnterGrammarHints.Size = new System.Drawing.Size(216, 22);
            this.cboEnterGrammarHints.TabIndex = 10;
            //
            // lblEnterGrammarHints
            //
            this.lblEnterGrammarHints.AutoSize = true;
            this.lblEnterGrammarHints.BackColor = SystemColors.Highlight;
            this.lblEnterGrammarHints.Cursor = Cursors.Default;
            this.lblEnterGrammarHints.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblEnterGrammarHints.ForeColor = SystemColors.HighlightText;
            this.lblEnterGrammarHints.Location = new Point(16, 212);
            this.lblEnterGrammarHints.Name = "lblEnterGrammarHints";
            this.lblEnterGrammarHints.RightToLeft = RightToLeft.No;
            this.lblEnterGrammarHints.Size = new System.Drawing.Size(256, 14);
            this.lblEnterGrammarHints.TabIndex = 9;
            this.lblEnterGrammarHints.Text = "Spitze Klammern mit Grammatik-Hinweisen:§09655§";
            //
            // cboEnterForms
            //
            this.cboEnterForms.BackColor = SystemColors.Window;
            this.cboEnterForms.Cursor = Cursors.Default;
            this.cboEnterForms.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEnterForms.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboEnterForms.ForeColor = SystemColors.WindowText;
            this.cboEnterForms.FormattingEnabled = true;
            this.cboEnterForms.Location = new Point(280, 233);
            this.cboEnterForms.Name = "cboEnterForms";
            this.cboEnterForms.RightToLeft = RightToLeft.No;
            this.cboEnterForms.Size = new System.Drawing.Size(216, 22);
            this.cboEnterForms.TabIndex = 12;
            //
            // lblEnterForms
            //
            this.lblEnterForms.AutoSize = true;
            this.lblEnterForms.BackColor = SystemColors.Highlight;
            this.lblEnterForms.Cursor = Cursors.Default;
            this.lblEnterForms.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblEnterForms.ForeColor = SystemColors.HighlightText;
            this.lblEnterForms.Location = new Point(16, 236);
            this.lblEnterForms.Name = "lblEnterForms";
            this.lblEnterForms.RightToLeft = RightToLeft.No;
            this.lblEnterForms.Size = new System.Drawing.Size(237, 14);
            this.lblEnterForms.TabIndex = 11;
            this.lblEnterForms.Text = "Spitze Klammern mit flektierten Formen:§09656§";
            //
            // tabDictOpt
            //
            this.tabDictOpt.Controls.Add(this.tpgSearch);
            this.tabDictOpt.Controls.Add(this.tpgEnterToVoc);
            this.tabDictOpt.Controls.Add(this.tpgEnterToVocDict);
            this.tabDictOpt.Font = new Font("Arial", 8.25F);
            this.tabDictOpt.Location = new Point(16, 16);
            this.tabDictOpt.Name = "tabDictOpt";
            this.tabDictOpt.SelectedIndex = 0;
            this.tabDictOpt.Size = new System.Drawing.Size(543, 389);
            this.tabDictOpt.TabIndex = 0;
            //
            // tpgSearch
            //
            this.tpgSearch.BackColor = SystemColors.Highlight;
            this.tpgSearch.Controls.Add(this.cboMedPlay);
            this.tpgSearch.Controls.Add(this.cboRtfFontSize);
            this.tpgSearch.Controls.Add(this.cboFocusAfterSearch);
            this.tpgSearch.Controls.Add(this.chkCapitals);
            this.tpgSearch.Controls.Add(this.pnlRtfSearch);
            this.tpgSearch.Controls.Add(this.chkMedSymbol);
            this.tpgSearch.Controls.Add(this.chkApprox);
            this.tpgSearch.Controls.Add(this.chkAbbrev);
            this.tpgSearch.Controls.Add(this.lblMedPlay);
            this.tpgSearch.Controls.Add(this.lblRtfFontSize);
            this.tpgSearch.Controls.Add(this.lblFocusAfterSearch);
            this.tpgSearch.Controls.Add(this.lblSearchShow);
            this.tpgSearch.Location = new Point(4, 23);
            this.tpgSearch.Name = "tpgSearch";
            this.tpgSearch.Padding = new Padding(3);
            this.tpgSearch.Size = new System.Drawing.Size(535, 362);
            this.tpgSearch.TabIndex = 0;
            this.tpgSearch.Text = "Suchen und Anzeigen§09674§";
            //
            // tpgEnterToVoc
            //
            this.tpgEnterToVoc.BackColor = SystemColors.Highlight;
            this.tpgEnterToVoc.Controls.Add(this.txtMaxPhr);
            this.tpgEnterToVoc.Controls.Add(this.txtMaxWrd);
            this.tpgEnterToVoc.Controls.Add(this.lblEnterToVoc);
            this.tpgEnterToVoc.Controls.Add(this.chkEnterMedFile);
            this.tpgEnterToVoc.Controls.Add(this.chkEnterMedRef);
            this.tpgEnterToVoc.Controls.Add(this.chkEnterAdd);
            this.tpgEnterToVoc.Controls.Add(this.chkNoTwins);
            this.tpgEnterToVoc.Controls.Add(this.chkMeanSent_0);
            this.tpgEnterToVoc.Controls.Add(this.chkMeanSent_1);
            this.tpgEnterToVoc.Controls.Add(this.cboGroup_0);
            this.tpgEnterToVoc.Controls.Add(this.cboMax_0);
            this.tpgEnterToVoc.Controls.Add(this.cboGroup_1);
            this.tpgEnterToVoc.Controls.Add(this.cboMax_1);
            this.tpgEnterToVoc.Controls.Add(this.chkPhraseSingle);
            this.tpgEnterToVoc.Controls.Add(this.lblTogether_0);
            this.tpgEnterToVoc.Controls.Add(this.lblTogether_1);
            this.tpgEnterToVoc.Location = new Point(4, 23);
            this.tpgEnterToVoc.Name = "tpgEnterToVoc";
            this.tpgEnterToVoc.Padding = new Padding(3);
            this.tpgEnterToVoc.Size = new System.Drawing.Size(535, 362);
            this.tpgEnterToVoc.TabIndex = 1;
            this.tpgEnterToVoc.Text = "Übernahme von V+n{{vocabulary}}§09675§";
            //
            // tpgEnterToVocDict
            //
            this.tpgEnterToVocDict.BackColor = SystemColors.Highlight;
            this.tpgEnterToVocDict.Controls.Add(this.chkSepParForComma);
            this.tpgEnterToVocDict.Controls.Add(this.chkSepParForSemicolon);
            this.tpgEnterToVocDict.Controls.Add(this.chkGuessGapsLang2);
            this.tpgEnterToVocDict.Controls.Add(this.lblEnterSettings);
            this.tpgEnterToVocDict.Controls.Add(this.chkGuessGapsLang1);
            this.tpgEnterToVocDict.Controls.Add(this.chkEnterGermanArticles);
            this.tpgEnterToVocDict.Controls.Add(this.chkEnterRomanceArticles);
            this.tpgEnterToVocDict.Controls.Add(this.cboEnterForms);
            this.tpgEnterToVocDict.Controls.Add(this.chkEnterEnglishTo);
            this.tpgEnterToVocDict.Controls.Add(this.lblEnterForms);
            this.tpgEnterToVocDict.Controls.Add(this.chkEnterPOS);
            this.tpgEnterToVocDict.Controls.Add(this.cboEnterGrammarHints);
            this.tpgEnterToVocDict.Controls.Add(this.lblEnterConjPatterns);
            this.tpgEnterToVocDict.Controls.Add(this.lblEnterGrammarHints);
            this.tpgEnterToVocDict.Controls.Add(this.cboEnterConjPatterns);
            this.tpgEnterToVocDict.Location = new Point(4, 23);
            this.tpgEnterToVocDict.Name = "tpgEnterToVocDict";
            this.tpgEnterToVocDict.Size = new System.Drawing.Size(535, 362);
            this.tpgEnterToVocDict.TabIndex = 2;
            this.tpgEnterToVocDict.Text = "Taschenwörterbücher§09678§";
            //
            // chkSepParForComma
            //
            this.chkSepParForComma.AutoSize = true;
            this.chkSepParForComma.BackColor = SystemColors.Highlight;
            this.chkSepParForComma.Cursor = Cursors.Default;
            this.chkSepParForComma.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkSepParForComma.ForeColor = SystemColors.HighlightText;
            this.chkSepParForComma.Location = new Point(16, 288);
            this.chkSepParForComma.Name = "chkSepParForComma";
            this.chkSepParForComma.RightToLeft = RightToLeft.No;
            this.chkSepParForComma.Size = new System.Drawing.Size(355, 18);
            this.chkSepParForComma.TabIndex = 14;
            this.chkSepParForComma.Text = "Mit Komma abgetrennte Stichwörter in neue Zeile schreiben§09679§";
            this.chkSepParForComma.UseVisualStyleBackColor = false;
            //
            // chkSepParForSemicolon
            //
            this.chkSepParForSemicolon.AutoSize = true;
            this.chkSepParForSemicolon.BackColor = SystemColors.Highlight;
            this.chkSepParForSemicolon.Cursor = Cursors.Default;
            this.chkSepParForSemicolon.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkSepParForSemicolon.ForeColor = SystemColors.HighlightText;
            this.chkSepParForSemicolon.Location = new Point(16, 268);
            this.chkSepParForSemicolon.Name = "chkSepParForSemicolon";
            this.chkSepParForSemicolon.RightToLeft = RightToLeft.No;
            this.chkSepParForSemicolon.Size = new System.Drawing.Size(368, 18);
            this.chkSepParForSemicolon.TabIndex = 13;
            this.chkSepParForSemicolon.Text = "Mit Semikolon abgetrennte Stichwörter in neue Zeile schreiben§09680§";
            this.chkSepParForSemicolon.UseVisualStyleBackColor = false;
            //
            // chkGuessGapsLang2
            //
            this.chkGuessGapsLang2.AutoSize = true;
            this.chkGuessGapsLang2.BackColor = SystemColors.Highlight;
            this.chkGuessGapsLang2.Cursor = Cursors.Default;
            this.chkGuessGapsLang2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkGuessGapsLang2.ForeColor = SystemColors.HighlightText;
            this.chkGuessGapsLang2.Location = new Point(16, 136);
            this.chkGuessGapsLang2.Name = "chkGuessGapsLang2";
            this.chkGuessGapsLang2.RightToLeft = RightToLeft.No;
            this.chkGuessGapsLang2.Size = new System.Drawing.Size(283, 18);
            this.chkGuessGapsLang2.TabIndex = 5;
            this.chkGuessGapsLang2.Text = "Zielsprache: Lücken in Phrasen vorschlagen§09677§";
            this.chkGuessGapsLang2.UseVisualStyleBackColor = false;
            //
            // chkGuessGapsLang1
            //
            this.chkGuessGapsLang1.AutoSize = true;
            this.chkGuessGapsLang1.BackColor = SystemColors.Highlight;
            this.chkGuessGapsLang1.Cursor = Cursors.Default;
            this.chkGuessGapsLang1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkGuessGapsLang1.ForeColor = SystemColors.HighlightText;
            this.chkGuessGapsLang1.Location = new Point(16, 116);
            this.chkGuessGapsLang1.Name = "chkGuessGapsLang1";
            this.chkGuessGapsLang1.RightToLeft = RightToLeft.No;
            this.chkGuessGapsLang1.Size = new System.Drawing.Size(316, 18);
            this.chkGuessGapsLang1.TabIndex = 4;
            this.chkGuessGapsLang1.Text = "Ausgangssprache: Lücken in Phrasen vorschlagen§09676§";
            this.chkGuessGapsLang1.UseVisualStyleBackColor = false;
            //
            // wDictOpt
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(580, 464);
            this.Controls.Add(this.tabDictOpt);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.ForeColor = SystemColors.WindowText;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wDictOpt";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.HelpButtonClicked += new CancelEventHandler(this.Form_HelpButtonClicked);
            this.Activated += new EventHandler(this.Form_Activated);
            this.Shown += new EventHandler(this.Form_Shown);
            this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
            this.pnlRtfSearch.ResumeLayout(false);
            this.pnlRtfSearch.PerformLayout();
            this.tabDictOpt.ResumeLayout(false);
            this.tpgSearch.ResumeLayout(false);
            this.tpgSearch.PerformLayout();
            this.tpgEnterToVoc.ResumeLayout(false);
            this.tpgEnterToVoc.PerformLayout();
            this.tpgEnterToVocDict.ResumeLayout(false);
            this.tpgEnterToVocDict.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
