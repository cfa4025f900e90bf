using System;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Frame;
using Vok.Core.Med.Play;
using Vok.Core.Training;
using Vok.Core.Training.BreakOut;
using Vok.Core.Training.Hapi;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.VP;
using Vok.GUI.Win.Med.Play;
using Vok.GUI.Win.Frame;
using Vok.GUI.Win.Training.BreakOut;
using Vok.GUI.Win.Training.Sys;
using Vok.GUI.Win.UI;
using Vok.GUI.Win.VP;

namespace Vok.GUI.Win.Training {

    partial class wConnect : UserControl, IwConnect, IwFrameChildTrain, IwFrameChildTrainOrEdit, IwFrameChild {
        private const cForms.nForm
            meForm = cForms.nForm.Connect;

        internal uConnect mU;
        private bool mbInitializeDone;
        private cSessionWin
            mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;

        private cMediaFormWin mMediaForm;

        private Button[] cmdView;
        private Label[] lblKeyCode;
        private PictureBox[] picText;
        private VScrollBar[] vscText;
        private cVDispWin[] mVDisps;
        private int 
            miPicLoadedCount;
        private int  miLineWidth; // Breite der Verbindungslinien

        private int 
            miDotWidth_px, 
            miDotHeight_px; // Abmessungen der Punkte im Connect-Bild
        private int[]
            miDotMidX_px = new int[2], 
            miDotMidY_px = new int[2]; // Mittelpunkte der beiden letzten Punkte (für schnellere Berechnung)
        private int
            miMouseX_px, miMouseY_px; // Aktuelle Mausposition

        // v7
        private cImageButtonWin
            mImageButtonHint;
        private cTextRenderer
            mTextRendererError;
        // v7Ende

        public wConnect(cSessionWin vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new uConnect(mSession, this);

            InitializeComponent();
            if (gM.Skin.V7) {
                cSkinWin.InitMenu(mnsMain);
            }

            mMediaForm = new cMediaFormWin(
		        picBitmap, picAvi, rtfDisplay, null, picBox, this,
                GetMediaClientSize
	        );

	        mMediaForm.SetStartRecording_HAPI(StartRecording_HAPI);

	        cMonoProblemWin.InitializeComponent2(this);
	        mTextRendererError = new cTextRenderer(
		        gV.NewSecureFont("Arial", 12, FontStyle.Bold),
		        1, 1
	        );
	        mTextRendererError.Text = "?";
	        mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

            // v7
            cmdView = new Button[] { cmdViewLeft, cmdViewBoth, cmdViewRight };
            lblKeyCode = new Label[] { lblKeyCode_0 };
            picText = new PictureBox[] { picText_0 };
	        vscText = new VScrollBar[] { vscText_0 };
	        mVDisps = new cVDispWin[] { new cVDispWin(vSession, picText_0, vscText_0) };
            miPicLoadedCount = 1;
            // v7Ende

            mImageButtonHint = new cImageButtonWin(
                cmdHint,
                null, ToolTip1,
                cResources.nButton.V4_Train3_ButtonMidLong,
                false
            );

            cControlBlockWin vControlBlock = new cControlBlockWin();
	        // diese 2 Zeilen haben diese Reihenfolge
	        vControlBlock.Init(ToolTip1, pnlControls, mmuControl);
	
	        vControlBlock.Init1(cmdSolve, cmdRight, cmdWrong, cmdLearned, mmuControlSolve, mmuControlRight, mmuControlWrong, mmuControlLearned, new cControlBlock.Click(this.mU.CmdSolve), new cControlBlock.Click(this.mU.CmdRight), new cControlBlock.Click(this.mU.CmdWrong), new cControlBlock.Click(this.mU.CmdLearned));
	        vControlBlock.Init2(cmdSolve2, cmdRight2, cmdWrong2, cmdLearned2, mmuControlSolve2, mmuControlRight2, mmuControlWrong2, mmuControlLearned2, new cControlBlock.Click(this.mU.CmdSolve2), new cControlBlock.Click(this.mU.CmdRight2), new cControlBlock.Click(this.mU.CmdWrong2), new cControlBlock.Click(this.mU.CmdLearned2));
	
	        vControlBlock.InitRecord(cmdRecordLarge, cmdReplayLarge, cmdRecordSmall, cmdReplaySmall, mmuControlRecord, mmuControlReplay, cControlBlock.nRecordSize.Large, new cControlBlock.Record_MouseDown(this.mU.CmdRecord_MouseDown), new cControlBlock.Record_MouseUp(this.mU.CmdRecord_MouseUp), new cControlBlock.Click(this.mU.CmdReplay));
	        vControlBlock.InitAddInfo(cmdAddInfoQ1, cmdAddInfoQ2, cmdAddInfoA1, cmdAddInfoA2, mmuControlAddInfoQ1, mmuControlAddInfoQ2, mmuControlAddInfoA1, mmuControlAddInfoA2, new cControlBlock.ClickRange(this.mU.CmdAddInfo));
	        vControlBlock.InitAddSent(cmdAddSentQ1, cmdAddSentQ2, cmdAddSentA1, cmdAddSentA2, mmuControlAddSentQ1, mmuControlAddSentQ2, mmuControlAddSentA1, mmuControlAddSentA2, new cControlBlock.ClickRange(this.mU.CmdAddSent));
	        vControlBlock.InitAudio(cmdAudioQ1, cmdAudioQ2, cmdAudioA1, cmdAudioA2, mmuControlAudioQ1, mmuControlAudioQ2, mmuControlAudioA1, mmuControlAudioA2, new cControlBlock.ClickRange(this.mU.CmdAudio));
	        vControlBlock.InitViewQA(cmdViewLeft, cmdViewBoth, cmdViewRight, mmuControlViewLeft, mmuControlViewBoth, mmuControlViewRight);
	        // MISC
	        vControlBlock.InitMisc(lblPerCentV7, cmdExamEvalV7, cmdMixWordsV7);
	
	        cExamWinBase vExam = cSkinWin.CreateExam(picBox, ToolTip1, true, cExamWinBase.nContentAlignX.Center, cExamWinBase.nContentAlignY.Center);
	
	        cUnitStat vUnitStat = null;
            if (gM.Skin.V7) {
                vUnitStat = mSession.W.WFrame.UnitStatV7;
		        pnlInfo.Visible = false;
	        } else {
		        vUnitStat = new cUnitStatWin(pnlInfo);
		        vUnitStat.InitAdd(new cUnitStatLineWin(lblInfo_0, lblImgInfoCapt_0, lblInfoCapt_0, lblLinInfoHor_0, lblLinInfoVert_0, ToolTip1));
		        vUnitStat.InitAdd(new cUnitStatLineWin(lblInfo_1, lblImgInfoCapt_1, lblInfoCapt_1, lblLinInfoHor_1, lblLinInfoVert_1, ToolTip1));
		        vUnitStat.InitAdd(new cUnitStatLineWin(lblInfo_2, lblImgInfoCapt_2, lblInfoCapt_2, lblLinInfoHor_2, lblLinInfoVert_2, ToolTip1));
		        vUnitStat.InitAdd(new cUnitStatLineWin(lblInfo_3, lblImgInfoCapt_3, lblInfoCapt_3, lblLinInfoHor_3, lblLinInfoVert_3, ToolTip1));
		        vUnitStat.InitAdd(new cUnitStatLineWin(lblInfo_4, lblImgInfoCapt_4, lblInfoCapt_4, lblLinInfoHor_4, lblLinInfoVert_4, ToolTip1));
		        vUnitStat.InitAdd(new cUnitStatLineWin(lblInfo_5, lblImgInfoCapt_5, lblInfoCapt_5, lblLinInfoHor_5, lblLinInfoVert_5, ToolTip1));
		        vUnitStat.InitLineStyle(mSession.mColors.Col(cColors.nType.TrainStatLine));
	        }

	        mControlsV7 = new cControlsV7Win(
		        this, null, new Button[] {
                    cmdRecordLarge, cmdRecordSmall, 
                    cmdReplayLarge, cmdReplaySmall,
                    cmdViewLeft, cmdViewRight, cmdViewBoth
                }
	        );
	        vControlBlock.InitControlsV7(mControlsV7);
	
	        cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.Connect, cUI.nResolveMode.FirstTimeStoreIDs);
	        mmuUnit.Text = mUI.NameOfMenu(cUI.nMenu.Unit);
	        mmuCancel.Text = mUI.NameOfMenu(cUI.nMenu.UnitCancel);
	        mmuSettings.Text = mUI.NameOfMenu(cUI.nMenu.Settings);
	        mmuOptions.Text = mUI.NameOfMenu(cUI.nMenu.SettingsOptions);
            if (gM.Skin.V7) {
                BackColor = cSkinWin.moCONTENT_BACK;
		        pnlControls.BackColor = cSkinWin.moCONTENT_BACK;
		        picBox.BackColor = cSkinWin.moCONTENT_BACK;
		        picConnect.BackColor = cSkinWin.moCONTENT_BACK;
		        lblKeyCode_0.BackColor = cSkinWin.moCONTENT_BACK;
		        chkShowCorrLinkV7.BackColor = cSkinWin.moCONTENT_BACK;
	        }

            // anschließend color-mapping
	        mSession.W.ResolveColors(this, cForms.nForm.Connect, cColors.nResolveMode.FirstTimeStoreColors);

	        picText[0].Cursor = Cursors.Default;

	        cGraphWinBase vGraph = cSkinWin.CreateGraph(
                  picBox,
		          ToolTip1,
		          mSession.mColors.Col(cColors.nType.SystemControl),
		          cGraphWinBase.nContentAlignX.Center
	        );

            mU.New2(vControlBlock, vExam, vUnitStat, vGraph);
            // alle nützlichen Variablen initialisiert
            mbInitializeDone = true;
        }

        /// <summary>
        /// kommt von IwConnect
        /// </summary>
        public cVDispUI[]
            InitControls(int viNConPic) {
            if (miPicLoadedCount == viNConPic) {
                return VDisps;
            } else if (miPicLoadedCount > viNConPic) {
                for (int i = viNConPic; i < miPicLoadedCount; i++) {
                    picText[i].Visible = false;
                    vscText[i].Visible = false;
                    lblKeyCode[i].Visible = false;
                }
                return VDisps;
            }

	        // picText
            Array.Resize(ref picText, viNConPic);
			Array.Resize(ref vscText, viNConPic);
            Array.Resize(ref lblKeyCode, viNConPic);
            Array.Resize(ref mVDisps, viNConPic);

            for (int i = miPicLoadedCount; i < viNConPic; i++) {

                // picText
                PictureBox vBox = picText[i - 1];
                picText[i] = gF.NewPic(
                    "picText_" + gV.DataStr(i),
                    vBox, vBox.Parent, vBox,
                    0, 0
                );
                picText[i].DoubleClick += new EventHandler(
                    picText_DoubleClick
                );
                picText[i].Paint += new PaintEventHandler(
                    picText_Paint
                );
                picText[i].MouseDown += new MouseEventHandler(
                    picText_MouseDown
                );
                picText[i].MouseMove += new MouseEventHandler(
                    picText_MouseMove
                );
                picText[i].MouseUp += new MouseEventHandler(
                    picText_MouseUp
                );
                picText[i].Visible = false;
                picText[i].BringToFront();

                // vscText
                VScrollBar vScroll = vscText[i - 1];
                vscText[i] = gF.NewVsc(
                    "vscText_" + gV.DataStr(i),
                    vScroll, vScroll.Parent, vScroll,
                    0, 0
                );
                vscText[i].ValueChanged += new EventHandler(
                    vscText_ValueChanged
                );
                vscText[i].Visible = false;
                vscText[i].BringToFront();

                // lblKeyCode
                Label vLabel = lblKeyCode[i - 1];
                lblKeyCode[i] = gF.NewLbl(
                    "lblKeyCode_" + gV.DataStr(i),
                    vLabel, vLabel.Parent, vLabel,
                    0, 0, false
                );
                lblKeyCode[i].MouseDown += new MouseEventHandler(
                    lblKeyCode_MouseDown
                );
                lblKeyCode[i].Visible = false;
                lblKeyCode[i].BringToFront();

                // VDisp
                mVDisps[i] = new cVDispWin(mSession, picText[i], vscText[i]);
            }

            // tabindex
            int viTabIndex = picText[0].TabIndex;
            for (int i = 0; i < viNConPic; i++) {
                picText[i].TabIndex = viTabIndex;
                vscText[i].TabIndex = viTabIndex + 1;
                viTabIndex = viTabIndex + 2;
            }

            miPicLoadedCount = viNConPic;
            return VDisps;
        }

        private cVDispUI[] VDisps {
            get {
                cVDispUI[] DispVok = new cVDispUI[miPicLoadedCount];
                for (int i = 0; i < miPicLoadedCount; i++) {
                    DispVok[i] = mVDisps[i];
                }
                return DispVok;
            }
        }

        public cGame CreateNewGame(string vsUserName, cGame.AskNextVoc vdelAskNextVoc) {
            return new cGameWin(
                mSession,
                pnlGame, picScreen, picInfo,
                ToolTip1, vsUserName, vdelAskNextVoc
            );
        }

        public void InitControls(gM.nTT veTrainType) {
            mmuSettings.Visible = mSession.mShow.Options;
            mmuOptions.Visible = mSession.mShow.Options;
            mmuTut.Visible = mSession.mShow.Training_TutRemove;
            if (!(veTrainType == gM.nTT.Connect)) {
                picConnect.Visible = false;
            }

            for (int i = 0; i < miPicLoadedCount; i++) {
                picText[i].Invalidate();
            }
            picAvi.Visible = false;
            picBitmap.Visible = false;
            rtfDisplay.Visible = false;
        }
        public void Show2(bool vbShowExamEval, bool vbShowMixWords, bool vbEnableExamTimer) {
            if (gM.Skin.V7) {
                cmdExamEvalV7.Visible = vbShowExamEval;
                cmdMixWordsV7.Visible = vbShowMixWords;
            } else {
                cmdExamEval.Visible = vbShowExamEval;
                cmdMixWords.Visible = vbShowMixWords;
            }

            tmrExam.Interval = 100;
            tmrExam.Enabled = vbEnableExamTimer;
            mSession.W.ShowFrameChildForm(meForm, this, mU, this);
        }
        public void FormShown() {
            cFormsWin.FormShown(this, meForm);
            mSession.SetHelpTopic(this, mU.HelpTopic);
            mU.FormShown2();

            // Fokus auf irgendein picText-Control setzen
            SetFocusAwayFromCmd();
        }

        public new Size Size {
            get {
                return base.Size;
            }
            set {
                mSession.W.SetAutoScaleModeOfSize(
		            this,
		            value,
		            mbInitializeDone,
		            cForms.nForm.Connect
	            );
                base.Size = value;
            }
        }
        public new Size ClientSize {
            get {
                return base.ClientSize;
            }
            set {
	            mSession.W.SetAutoScaleModeOfClientSize(
		            this,
		            value,
		            mbInitializeDone,
		            cForms.nForm.Connect,
		            false
	            );
                base.ClientSize = value;
            }
        }
        private void chkShowCorrLink_CheckStateChanged(object sender, EventArgs e) {
            if (mbInitializeDone) {
                mU.ChkShowCorrLink_CheckStateChanged(
	                chkShowCorrLink.Checked
                );
            }
        }
        private void chkShowCorrLinkV7_CheckStateChanged(object sender, EventArgs e) {
            if (mbInitializeDone) {
                mU.ChkShowCorrLink_CheckStateChanged(
                    chkShowCorrLinkV7.Checked
                );
            }
        }

	    private void cmdExamEval_Click(object sender, EventArgs e) {
	        mU.CmdExamEval();
	    }

        private void cmdExamEvalV7_Click(object sender, EventArgs e) {
	        mU.CmdExamEval();
        }

        private void cmdHint_Click(object sender, EventArgs e) {
	        mU.CmdHint();
        }

        private void cmdMixWords_Click(object sender, EventArgs e) {
	        mU.CmdMixWords();
        }
        private void cmdMixWordsV7_Click(object sender, EventArgs e) {
            mU.CmdMixWords();
        }
        private void cmdViewLeft_MouseDown(object sender, MouseEventArgs e) {
            mU.CmdViewMISC_MouseDown(cUnitOpt.nView.Left,
                e.Button == MouseButtons.Left
            );
        }

	    private void cmdViewRight_MouseDown(object sender, MouseEventArgs e) {
            mU.CmdViewMISC_MouseDown(cUnitOpt.nView.Right,
                e.Button == MouseButtons.Left
	        );
        }

        private void cmdViewBoth_MouseDown(object sender, MouseEventArgs e) {
            mU.CmdViewMISC_MouseDown(cUnitOpt.nView.Both_LastWasLeft,
                e.Button == MouseButtons.Left
	        );
        }

	    // nötig wegen KeyPress-Ereignis für nicht-KeyFeatures-Tasten
        public void Form_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = mU.Form_KeyPress(e.KeyChar);
        }

	    public void Form_KeyDown(object sender, KeyEventArgs e) {
	        uConnect.nKeyMode eKeyMode = mU.KeyMode;
            if (eKeyMode == uConnect.nKeyMode.Traz) {
                e.Handled = mU.Form_KeyDownTraz(cGameWin.GetKey(e.KeyCode, e.Alt));
                return;
            }
            // F2 bis F11 für die Audiodateien
            if (eKeyMode == uConnect.nKeyMode.ViewAudioFiles && e.KeyCode >= Keys.F2 && e.KeyCode <= Keys.F11) {
                if (mU.Form_KeyDownViewAudioFiles((cZViewAudioFiles.nKey)e.KeyCode)) {
                    e.Handled = true;
                    return;
                }
            }
            e.Handled = mU.Form_KeyDown(
                cTrainOptWin.GetKey(mSession.mTrainOpt, e)
            );
        }

        public void Form_KeyUp(object sender, KeyEventArgs e) {
            if (mU.KeyMode == uConnect.nKeyMode.Traz) {
                e.Handled = mU.Form_KeyUpTraz(cGameWin.GetKey(e.KeyCode, e.Alt));
            } else {
                e.Handled = mU.Form_KeyUp(
                    cTrainOptWin.GetKey(mSession.mTrainOpt, e)
                );
            }
        }
        private void Form_Load(object sender, EventArgs e) {
        }

        private void Form_MouseDown(object sender, MouseEventArgs e) {
            mU.Form_MouseDown(
	            e.X, e.Y,
	            e.Button == MouseButtons.Left,
	            e.Button == MouseButtons.Right
            );
        }
        private void Form_MouseMove(object sender, MouseEventArgs e) {
            mU.Form_MouseMove(
	            e.X, e.Y,
	            e.Button == MouseButtons.Left
            );
        }
        private void Form_MouseUp(object sender, MouseEventArgs e) {
	        mU.Form_MouseUp(e.X, e.Y);
        }

        private void picConnect_MouseDown(object sender, MouseEventArgs e) {
            mU.Form_MouseDown(
	            e.X + picConnect.Left, 
	            e.Y + picConnect.Top,
	            e.Button == MouseButtons.Left,
	            e.Button == MouseButtons.Right
            );
        }
        private void picConnect_MouseMove(object sender, MouseEventArgs e) {
 	        mU.Form_MouseMove(
	            e.X + picConnect.Left, 
	            e.Y + picConnect.Top,
	            e.Button == MouseButtons.Left
                );
        }
        private void picConnect_MouseUp(object sender, MouseEventArgs e) {
 	        mU.Form_MouseUp(
                e.X + picConnect.Left, 
	            e.Y + picConnect.Top
            );
        }
        public void Form_Layout(object sender, LayoutEventArgs e) {
	        if (mbInitializeDone && this.Visible == true && gF.LayoutAffectsControl(e, this)) {
		        mU.RestorePictures();
	        }
        }

        private void imgBitmap_Click(object sender, EventArgs e) {
	        picBitmap.Visible = false;
	        PicBoxVisible = mSession.mTrainOpt.mbShowBox;
	        BringControlToFront(picBox, true);
        }

        private void lblKeyCode_MouseDown(object sender, MouseEventArgs e) {
            Label lblSender = (Label)sender;
            mU.LblKeyCode_MouseDown(
                Array.IndexOf(lblKeyCode, sender),
                lblSender.Text
	        );
        }

	    private void mmuCancel_Click(object sender, EventArgs e) {
	        Cancel();
        }
        private void mmuOptions_Click(object sender, EventArgs e) {
	        mU.MmuOptions();
        }
        private void picBox_MouseDown(object sender, MouseEventArgs e) {
	        mU.PicBox_MouseDown(e.X, e.Y);
        }
        private void picText_DoubleClick(object sender, EventArgs e) {
	        mU.PicText_DoubleClick();
        }
        internal void picText_MouseDown(object sender, MouseEventArgs e) {
            mU.PicText_MouseDown(
	            Array.IndexOf(picText, sender), e.X, e.Y,
	            e.Button == MouseButtons.Left,
	            e.Button == MouseButtons.Left,
	            gF.ShiftPressed()
	        );
        }
        private void picText_MouseMove(object sender, MouseEventArgs e) {
            // unter W98: Alt+Tab auf anderes appl und wieder her => MouseMove
            // also: Prüfung ob Button.Left nötig. Reproduzierbar. 09-2003
            int iIndex = Array.IndexOf(picText, sender);

            mU.PicText_MouseMove(
	            iIndex, e.X, e.Y,
	            e.Button == MouseButtons.Left,
	            picText[iIndex].Left,
	                picText[iIndex].Top
            );
        }
        private void picText_MouseUp(object sender, MouseEventArgs e) {
            int iIndex = Array.IndexOf(picText, sender);

	        mU.Form_MouseUp(e.X + picText[iIndex].Left, e.Y + picText[iIndex].Top);
        }

        private void tmrExam_Tick(object sender, EventArgs e) {
	        mU.TmrExam_Tick();
        }
        private void tmrHapiError_Tick(object sender, EventArgs e) {
	        TmrHapiErrorEnabled = false;
	        if (FrmVisible == true) {
		        mU.ResetRecResult();
		        PicConnectInvalidate();
	        }
        }
        public void StartRecording_HAPI(cHapiNet vHapiNet) {
	        mU.StartRecording_HAPI(vHapiNet);
        }

        private void picBox_Paint(object sender, PaintEventArgs e) {
            mU.PicBox_Paint(e.Graphics);
        }

        private void picText_Paint(object sender, PaintEventArgs e) {
            int iPic = Array.IndexOf(picText, sender);
            mU.PicText_Paint(iPic, new cGraphicsWin(e.Graphics));
        }

        private void picConnect_Paint(object sender, PaintEventArgs e) {
	        mU.PicConnect_Paint(e.Graphics, PicConnectBackColor);
        }

        private void vscText_ValueChanged(object sender, EventArgs e) {
            if (mbInitializeDone) {
                mU.VscText_ValueChanged(
                    Array.IndexOf(vscText, sender)
                );
            }
        }

        private Size GetMediaClientSize() {
            return picBox.ClientSize;
        }
        private void mmuControlViewLeft_Click(object sender, EventArgs e) {
            mU.CmdViewMISC_MouseDown(cUnitOpt.nView.Left, true);
        }

        private void mmuControlViewBoth_Click(object sender, EventArgs e) {
            mU.CmdViewMISC_MouseDown(cUnitOpt.nView.Both_LastWasLeft, true);
        }

        private void mmuControlViewRight_Click(object sender, EventArgs e) {
            mU.CmdViewMISC_MouseDown(cUnitOpt.nView.Right, true);
        }

        protected override bool ProcessDialogKey(Keys keyData) {
            // wegen Pfeiltasten
            return false;
        }
        public void HideForm(bool vbClose) {
            if (gM.Skin.V7) {
                PnlInfoVisible = false;
            }
            mSession.W.FormHide(this, cForms.nForm.Connect, vbClose);
        }
        public Color PicConnectBackColor {
            get { return picConnect.BackColor; }
        }
        public void PicConnectInvalidate() {
	        picConnect.Invalidate();
        }
        public void PicTextSetToolTip(int vjIPic, string vsText) {
            ToolTip1.SetToolTip(picText[vjIPic], vsText);
        }
        public bool CmdHintEnabled {
            set { cmdHint.Enabled = value; }
        }
        public bool CmdHintVisible {
            set {
                cmdHint.Visible = value;
                if (value)
                    BringControlToFront(cmdHint);
            }
        }

        public bool ChkShowCorrLinkVisible {
            set {
                if (gM.Skin.V7) {
                    chkShowCorrLinkV7.Visible = value;
                } else {
                    chkShowCorrLink.Visible = value;
                }
            }
        }
        public void AskNextVocShowPicBox(bool vbShowBox) {
            if (!picBox.Visible && !picAvi.Visible && !picBitmap.Visible && !rtfDisplay.Visible) {
	            PicBoxVisible = vbShowBox;
	            if (vbShowBox) {
		            BringControlToFront(picBox);
	            }
            }
        }
        public void AskNextVocShowPics(int viNConQu, int viThisConQu, int viNConAn, int viThisConAn, int viPicAnOffset, gM.nTT veTrainType) {
            SuspendLayout();
            for (int i = 0; i < viNConQu; i++) {
                bool bVisible = i < viThisConQu;
                picText[i].Visible =
                    veTrainType == gM.nTT.View ? bVisible && picText[i].Visible : bVisible;
                lblKeyCode[i].Visible =
                    veTrainType == gM.nTT.MChoice ? false : bVisible;
                if (!bVisible) {
                    vscText[i].Visible = false;
                }
            }

            for (int i = 0; i < viNConAn; i++) {
                int iPic = viPicAnOffset + i;
                bool bVisible = i < viThisConAn;
                picText[iPic].Visible = veTrainType == gM.nTT.View ? bVisible && picText[iPic].Visible : bVisible;
                lblKeyCode[iPic].Visible = bVisible;
                if (!bVisible) {
                    vscText[iPic].Visible = false;
                }
            }
            ResumeLayout();
        }

        public void ValidateControls() {
            gF.ValidateControls(this);
        }

        public bool TmrExamEnabled {
            get { return tmrExam.Enabled; }
            set { tmrExam.Enabled = value; }
        }
        public int TmrExamInterval {
            set { tmrExam.Interval = value; }
        }
        public bool TmrHapiErrorEnabled {
            set { tmrHapiError.Enabled = value; }
        }
        internal void TmrHapiIErrorStop() {
            tmrHapiError.Enabled = false;
        }

        public void HidePics() {
            SuspendLayout();
	        for (int i = 0; i < miPicLoadedCount; i++) {
		        picText[i].Visible = false;
		        vscText[i].Visible = false;
	        }
	        picConnect.Invalidate();
            ResumeLayout();
        }

        public void FrmRefresh() {
            Refresh();
        }
        public void FrmResumeLayout() {
            ResumeLayout();
        }
        public void FrmSuspendLayout() {
            SuspendLayout();
        }
        public bool FrmVisible {
            get { return this.Visible; }
        }

        /// <summary>
        /// war früher in Form_Load
        /// </summary>
        /// <param name="veTrainType"></param>
        /// <param name="viPicAnOffset"></param>
        /// <param name="vControlBlock"></param>
        /// <param name="vVF"></param>
        public void Positions(gM.nTT veTrainType, int viPicAnOffset, cControlBlock vControlBlock, cVF vVF) {
            SuspendLayout();
            int vsngExtraPix = cOS.Pix(4);
            int vsngExtraPix2 = cOS.Pix(4);
            int vsngSpacePix = cOS.Pix(2);

            try {
                int vlngKeyCodeBreite = lblKeyCode[0].Width;
                int vsngExtraPix3 = cOS.Pix(4);
                int vsngExtraPix4 = cOS.Pix(4);

                if (veTrainType == gM.nTT.View) {
                    vsngExtraPix4 = cOS.Pix(2);
                }

                for (int i = 0; i < mU.UnitOptNConQu; i++)
                    lblKeyCode[i].Text = mU.KeyCodeTextQu(i);
                for (int i = 0; i < mU.UnitOptNConAn; i++)
                    lblKeyCode[viPicAnOffset + i].Text = mU.KeyCodeTextAn(i);

                int iFormWidth = this.ClientRectangle.Width;
                int iFormHeight = this.ClientRectangle.Height;
                if (iFormWidth < cOS.Pix(33) || iFormHeight < cOS.Pix(33)) {
                    // zu klein: sonst Fehler (negative Größe) beim Zeichnen der Buttons
                    return;
                }

                // Ränder
                int iMargin = Convert.ToInt32((iFormWidth + iFormHeight) * 0.01);
                int iExtMargin1 = iMargin;
                int iExtMargin2 = iMargin;
                int iExtMargin3 = iMargin;
                int iExtSpace = cOS.Pix(1);
                int iExtMargin4 = iMargin;
                miLineWidth = gV.MinMaxInt(
                    gV.DivRound(
                        Math.Min(
                            this.ClientRectangle.Width,
                            cOS.Pix((int)mSession.mTrainOpt.DeskSizeXCon(vVF))
                        ),
                        133),
                    2, 10
                );

                int iColGap;
                switch (veTrainType) {
                    case gM.nTT.Connect: {
                        iColGap = cOS.Pix(60);
                        break;
                    }
                    case gM.nTT.View: {
                        iColGap = cOS.Pix(8);
                        break;
                    }
                    case gM.nTT.MChoice: {
                        iColGap = cOS.Pix(8);
                        break;
                    }
                    default: {
                        iColGap = 0;
                        break;
                    }
                }

                int iColCount = mU.LayoutPicColCount;
                int iRowCount = mU.LayoutPicRowCount;
                int iMinWidth = iRowCount * (2 * Math.Max(vsngExtraPix, vsngExtraPix2) + cOS.Pix(20)) + (iRowCount - 1) * iColGap;
                int iMinHeight = iColCount * cOS.Pix(16);
                if (veTrainType == gM.nTT.MChoice) {
                    iMinHeight = iMinHeight + iColCount * vsngExtraPix4;
                } else {
                    iMinHeight = iMinHeight + (iColCount - 1) * vsngExtraPix4;
                }

                int iDeskWidth = cOS.Pix((int)mSession.mTrainOpt.DeskSizeXCon(vVF));
                int iDeskHeight = cOS.Pix((int)mSession.mTrainOpt.DeskSizeYCon(vVF));

                // 06-2005: bei nicht maximiertem Spiel die Desktop-Größe nicht beachten
                if (mU.UnitOptIsTraz && !mSession.mTrainOpt.mbTrazMaximize) {
                    iDeskWidth = int.MaxValue;
                    iDeskHeight = int.MaxValue;
                }

                // v7: Controls anordnen
                vControlBlock.Layout(mSession.UnitOpt, mSession.mTrainOpt);

                // Anordnen der ControlPanels, Box und Statistik; liefert den zentralen Bereich
                Rectangle vrctResult = cAbfForm.SetBounds(
                    mSession, picBox, pnlControls, pnlInfo,
                    cmdExamEval, cmdExamEvalV7, cmdMixWordsV7, chkShowCorrLinkV7,
                    mU.mUnitStat, true, mSession.mTrainOpt.mbShowBox,
                    mSession.mTrainOpt.mhPosControlCon, iFormWidth, iFormHeight,
                    iDeskWidth, iDeskHeight, iExtMargin1, iExtMargin2, iExtMargin3, iExtSpace,
                    iExtMargin4, iMinWidth, iMinHeight, mSession.mTrainOpt.mhPosBoxCon, mSession.mTrainOpt.mhPosStatCon, mSession.mColors
                );
                int iX = vrctResult.X;
                int iY = vrctResult.Y;
                int iWidth = vrctResult.Width;
                int iHeight = vrctResult.Height;

                if (gM.Skin.V4To6) {
                    if (mSession.mTrainOpt.StatBackColor(mSession.mColors) != mSession.mColors.Col(cColors.nType.SystemControl)) {
                        chkShowCorrLink.BackColor = mSession.mTrainOpt.StatBackColor(mSession.mColors);
                        chkShowCorrLink.ForeColor = mSession.mColors.Col(cColors.nType.TrainStatLine);
                    } else {
                        chkShowCorrLink.BackColor = mSession.mColors.Col(cColors.nType.SystemControl);
                        chkShowCorrLink.ForeColor = mSession.mColors.Col(cColors.nType.SystemControlText);
                    }
                }

                cmdMixWords.Width = cmdExamEval.Width;

                PicBoxVisible = mSession.mTrainOpt.mbShowBox;
                BringControlToFront(picBox);
                PnlInfoVisible = mSession.mTrainOpt.mbShowStat;

                if (iWidth == cOS.Pix(0) || iHeight == cOS.Pix(0)) {
                    return;
                }

                // Anordnen des Games, wenn geöffnet
                if (mU.UnitOptIsTraz) {
                    if (mSession.mTrainOpt.mbTrazMaximize) {
                        pnlGame.SetBounds(0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
                    } else {
                        // Halben Platz verwenden: Spiel-Bild + Einträge
                        if (Math.Min((iWidth - 4) / 2d, iHeight * 1.6) > Math.Min(iWidth - 4, iHeight / 2 * 1.6)) {
                            // linke Hälfte
                            iWidth = iWidth - 4;
                            pnlGame.SetBounds(iX, iY, gV.HalfFloor(iWidth), iHeight);
                            iX = iX + (gV.HalfFloor(iWidth) + 4);
                            iWidth = iWidth / 2;
                        } else {
                            // obere Hälfte
                            iHeight = iHeight - 4;
                            pnlGame.SetBounds(iX, iY, iWidth, gV.HalfFloor(iHeight));
                            iY = iY + (gV.HalfFloor(iHeight) + 4);
                            iHeight = iHeight / 2;
                        }
                    }
                    mU.LayoutGame();
                }

                int iColDist;

                switch (veTrainType) {
                    case gM.nTT.Connect: {
                        iColDist = Math.Max(gV.DivRound(iWidth, 8), cOS.Pix(70));
                        if ((double)(iWidth - (iRowCount - 1) * iColDist) / iRowCount < 2 * mU.LayoutArgsInsetMax + cOS.Pix(20)) {
                            if (iRowCount > 1) {
                                iColDist = Math.Max(gV.DivRound(iWidth - (2 * mU.LayoutArgsInsetMax + cOS.Pix(20)) * iRowCount, (iRowCount - 1)), cOS.Pix(0));
                            }
                        }
                        break;
                    }
                    case gM.nTT.View: {
                        mU.ClearPicConnect();
                        mU.ClearRecResult();
                        picConnect.Visible = false;
                        iColDist = cOS.Pix(16);
                        int iViewSpace = gM.Skin.V7 ? cOS.Pix(16) : Math.Max(
                            gV.HalfRound(iColDist - cmdViewLeft.Width),
                            gV.DivRound(cmdViewLeft.Width, 8)
                        );

                        for (int i = 0; i <= 2; i++) {
                            gF.SetBoundsLocation(
                                cmdView[i],
                                Convert.ToInt32(
                                    iX + iWidth / 2d + (i - 1.5) * cmdView[0].Width + (i - 1) * iViewSpace
                                ),
                                iY + iHeight - cmdView[0].Height
                            );
                        }

                        // verkleinert um die View-Buttons
                        iHeight = iHeight - (cmdViewLeft.Height + vsngSpacePix);
                        break;
                    }
                    case gM.nTT.MChoice: {
                        mU.ClearPicConnect();
                        mU.ClearRecResult();
                        picConnect.Visible = false;
                        iColDist = cOS.Pix(8);
                        break;
                    }
                    default: {
                        iColDist = 0;
                        break;
                    }
                }
                vControlBlock.ShowView(veTrainType == gM.nTT.View);

                switch (veTrainType) {
                    case gM.nTT.View:
                    case gM.nTT.Connect: {
                        int iLeftQu = iX;
                        int iPicWidth = gV.HalfFloor(iWidth - iColDist);
                        int iLeftAn = iX + (iWidth - iPicWidth);
                        iPicWidth = iPicWidth - (vlngKeyCodeBreite + vsngExtraPix3);
                        int iTopQu = iY;
                        int iTopAn = iY;

                        int iPicHeight = gV.DivFloor(iHeight - (iColCount - 1) * vsngExtraPix4, iColCount);
                        if (mU.UnitOptNConQu > mU.UnitOptNConAn) {
                            int iDiff = mU.UnitOptNConQu - mU.UnitOptNConAn;
                            iTopAn = iTopAn + gV.HalfRound(iDiff * (iPicHeight + vsngExtraPix4));
                        }

                        if (mU.UnitOptNConAn > mU.UnitOptNConQu) {
                            int iDiff = mU.UnitOptNConAn - mU.UnitOptNConQu;
                            iTopQu = iTopQu + gV.HalfRound(iDiff * (iPicHeight + vsngExtraPix4));
                        }

                        for (int i = 0; i < mU.UnitOptNConQu; i++) {
                            picText[i].SetBounds(iLeftQu + vlngKeyCodeBreite + vsngExtraPix3, iTopQu + i * (iPicHeight + vsngExtraPix4), iPicWidth, iPicHeight);
                            lblKeyCode[i].SetBounds(iLeftQu, picText[i].Top, lblKeyCode[i].Width, picText[i].Height);
                        }

                        for (int i = 0; i < mU.UnitOptNConAn; i++) {
                            int iPic = viPicAnOffset + i;
                            picText[iPic].SetBounds(iLeftAn, iTopAn + i * (iPicHeight + vsngExtraPix4), iPicWidth, iPicHeight);
                            lblKeyCode[iPic].SetBounds(iLeftAn + iPicWidth + vsngExtraPix3, picText[iPic].Top, lblKeyCode[iPic].Width, picText[iPic].Height);
                        }

                        // größte Schrift für das Fehlerzeichen, die in die Einträge passt
                        for (int viI = gM.mFontSizes.Count; viI >= 1; viI--) {
                            Font vFont = gV.NewSecureFont("Arial", gM.mFontSizes.Size(viI), FontStyle.Bold);
                            if (vFont.Height <= gV.DivFloor(iPicHeight, 3) || viI == 1) {
                                if (mTextRendererError != null && mTextRendererError.Font.Size != gM.mFontSizes.Size(viI)) {
                                    mTextRendererError.Font = vFont;
                                }
                                break;
                            }
                        }
                        int iConnectLeft = iLeftQu + vlngKeyCodeBreite + vsngExtraPix3 + iPicWidth;
                        picConnect.SetBounds(iConnectLeft, iY, iLeftAn - iConnectLeft, iHeight);
                        picConnect.Visible = true;
                        break;
                    }
                    case gM.nTT.MChoice: {
                        int iPicWidth = gV.DivFloor(iWidth - (iColCount - 1) * iColDist, iColCount);
                        int iColStep = iPicWidth + iColDist;
                        iPicWidth = iPicWidth - (vlngKeyCodeBreite + vsngExtraPix3);
                        int iPicHeight = gV.DivFloor(iHeight - iRowCount * vsngExtraPix4, iRowCount);
                        // erster Eintrag über die ganze Breite
                        picText[0].SetBounds(iX, iY, iWidth, iPicHeight);
                        // Antworten spaltenweise darunter
                        for (int i = 0; i < mU.UnitOptNConAn; i++) {
                            int iCol = gV.DivFloor(i, iRowCount - 1);
                            int iRow = i + 1 - iCol * (iRowCount - 1);
                            picText[i + 1].SetBounds(iX + iCol * iColStep + vlngKeyCodeBreite + vsngExtraPix3,
                                    iY + iRow * (iPicHeight + vsngExtraPix4) + vsngExtraPix4, iPicWidth, iPicHeight);
                            lblKeyCode[i + 1].SetBounds(iX + iCol * iColStep, picText[i + 1].Top, lblKeyCode[i + 1].Width, picText[i + 1].Height);
                        }
                        break;
                    }
                }

                mU.LayoutArgsSetInset(picText[0].ClientSize, picText[viPicAnOffset].ClientSize);
            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
            }

            try {
                miDotWidth_px = Math.Max(
                    gV.DivRound(picConnect.Width, 16),
                    cOS.Pix(2)
                );
                miDotHeight_px = picText[0].Height;

                int jIPic;

                for (jIPic = 0; jIPic < mU.UnitOptNConPic; jIPic++) {
                    int iPic = jIPic;
                    VScrollBar vScroll = vscText[iPic];
                    PictureBox pVok = picText[iPic];
                    vScroll.SetBounds(pVok.Right - vScroll.Width, pVok.Top, vScroll.Width, pVok.Height);
                    BringControlToFront(vScroll, false);
                    gM.nCT eCT = iPic < mU.UnitOptNConQu ? gM.nCT.QU : gM.nCT.AN;
                    pVok.BorderStyle = mU.PicTextShowBorder(eCT) == true ? BorderStyle.FixedSingle : BorderStyle.None;
                    pVok.BackColor = mU.PicTextBackColor(eCT);
                }

                mU.Positions2();

            } catch (Exception ex) {
                gM.ErrorMsgDev(ex);
            }
        }
        // Positions
        public void ConnectDrawDot2(Graphics g, Color voCol, Point vpntDotMid) {
            SolidBrush oBrush = new SolidBrush(voCol);
            g.FillRectangle(oBrush, vpntDotMid.X - picConnect.Left, vpntDotMid.Y - picConnect.Top, miDotWidth_px, miDotHeight_px);
            oBrush.Dispose();
        }

        public void ConnectDrawError(Graphics g, int vjDotPos, int viPicAnOffset) {
            if (vjDotPos < 0 || mTextRendererError == null) {
                return;
            }
            int iXFrom_px;
            if (vjDotPos >= viPicAnOffset) {
                iXFrom_px = picText[viPicAnOffset].Left - (mTextRendererError.Width() + cOS.Pix(2));
            } else {
                iXFrom_px = picText[0].Right + cOS.Pix(1);
            }

            int iYFrom_px = picText[vjDotPos].Top + gV.HalfFloor(picText[vjDotPos].Height - mTextRendererError.Height());
            mTextRendererError.DrawText(g, iXFrom_px - picConnect.Left, iYFrom_px - picConnect.Top, mSession.mColors.Col(cColors.nType.TextWrong));
        }
        public Point ConnectCalcDotMid(int viIDot, int vjDotPos, int viPicAnOffset) {
	        if (vjDotPos < 0) {
		        // Vokabel nicht gegeben: zurücksetzen
		        return new Point(0, 0);
	        }
	        int iXFrom_px;
	        if (vjDotPos >= viPicAnOffset) {
		        // Antworten: links anstatt rechts
		        iXFrom_px = picText[viPicAnOffset].Left - (miDotWidth_px + cOS.Pix(2));
	        } else {
		        iXFrom_px = picText[0].Right + cOS.Pix(1);
	        }
	        int iYFrom_px = picText[vjDotPos].Top + gV.HalfFloor(picText[vjDotPos].Height - miDotHeight_px);
            miDotMidX_px[viIDot] = iXFrom_px + gV.HalfFloor(miDotWidth_px);
            miDotMidY_px[viIDot] = iYFrom_px + gV.HalfFloor(miDotHeight_px);
            return new Point(iXFrom_px, iYFrom_px);
        }

        public void ConnectDrawLink(Graphics g, int vjLinkLeft, int vjLinkRight, Color voLinkCol, int viPicAnOffset) {
        if (vjLinkLeft < 0 || vjLinkRight < 0) {
            return;
        }
        int iYFrom_px = picText[vjLinkLeft].Top + gV.HalfFloor(picText[vjLinkLeft].Height);
        int iYTo_px = picText[vjLinkRight].Top + gV.HalfFloor(picText[vjLinkRight].Height);

        ConnectDrawLink(g, voLinkCol, miLineWidth,
            picText[0].Right,
            picText[viPicAnOffset].Left,
            iYFrom_px, iYTo_px
        );
        }

        public void ConnectDrawMouseLink(Graphics g) {
        ConnectDrawLink(g, mSession.mColors.Col(cColors.nType.ConnectLinMove), 2,
            miDotMidX_px[0],
            miMouseX_px,
            miDotMidY_px[0],
            miMouseY_px
        );
        }

        private void ConnectDrawLink(Graphics g, Color oCol, float fWidth, int iXFrom_px, int iXTo_px, int iYFrom_px, int iYTo_px) {
	        g.DrawLine(new Pen(oCol, fWidth),
		        iXFrom_px - picConnect.Left, iYFrom_px - picConnect.Top,
		        iXTo_px - picConnect.Left, iYTo_px - picConnect.Top
	        );
        }

        public void ViewShowControls(cHalfConnect vHalf) {
            if (picText[vHalf.mjPicIndex].Visible != vHalf.mbViewNow) {
                picText[vHalf.mjPicIndex].Visible = vHalf.mbViewNow;
            }

            if (vHalf.mVP.mbUseVsc) {
                if (vscText[vHalf.mjPicIndex].Visible != vHalf.mbViewNow) {
                    vscText[vHalf.mjPicIndex].Visible = vHalf.mbViewNow;
                }
            }
        }
        public bool ConnectHasMousePos {
            get { return miMouseX_px != 0 || miMouseY_px != 0; }
        }
        public void ConnectMousePosReset() {
            miMouseX_px = 0;
            miMouseY_px = 0;
        }
        public void ConnectMousePosSet(int viX, int viY) {
            miMouseX_px = viX;
            miMouseY_px = viY;
        }
        public void ConnectMousePosFromDotMid(int viDot) {
            miMouseX_px = miDotMidX_px[viDot];
            miMouseY_px = miDotMidY_px[viDot];
        }

        public void SetFocusAwayFromCmd() {
            for (int i = 0; i < miPicLoadedCount; i++) {
                if (picText[i].Visible && picText[i].Enabled) {
                    gF.SecureSetFocus(picText[i]);
                    break;
                }
            }
        }

        public void HideMedPicVidTxt() {
            picAvi.Visible = false;
            picBitmap.Visible = false;
            rtfDisplay.Visible = false;
        }
        public bool ChkShowCorrLinkChecked {
            get {
                if (gM.Skin.V7) {
                    return chkShowCorrLinkV7.Checked;
                } else {
                    return chkShowCorrLink.Checked;
                }
            }
        }

        internal void BringControlToFront(Control vctr, bool vbTestVisibilityFirst = true) {
            if (vctr.Visible) {
                if (!mU.IsGameRunning || !mSession.mTrainOpt.mbTrazMaximize)
                    vctr.BringToFront();
            } else if (!vbTestVisibilityFirst) {
                vctr.BringToFront();
            }
        }
        public bool CmdExamEvalVisible {
            set {
                if (gM.Skin.V7) {
                    cmdExamEvalV7.Visible = value;
                }
                else {
                    cmdExamEval.Visible = value;
                }
            }
        }

        public void PnlControlsToFront() {
	        BringControlToFront(pnlControls, false);
            }

        public bool MousePosIsOverPic(int viX_px, int viY_px, int vjIPic) {
	        return gF.CtrContains(picText[vjIPic], viX_px, viY_px);
        }

        public bool MousePosIsNextToPic(int viX_px, int viY_px, int vjIPic) {
	        return viX_px < picText[vjIPic].Left
		        && viY_px >= picText[vjIPic].Top && viY_px < picText[vjIPic].Bottom;
        }

        public bool MousePosIsNextToPics(int viX_px, int viY_px, int vjPicTop1, int vjPicTop2, int vjPicBottom1, int vjPicBottom2) {
	        return viY_px >= Math.Min(picText[vjPicTop1].Top, picText[vjPicTop2].Top) 
		        && !(viY_px > Math.Max(picText[vjPicBottom1].Bottom, picText[vjPicBottom2].Bottom ));
        }

        public bool MousePosIsBetweenPics(int viX_px, int viY_px, int vjIPic1, int vjIPic2) {
	        return viX_px > picText[vjIPic1].Right && viX_px < picText[vjIPic2].Left;
        }

        public bool MousePosIsOverOrBetweenPics(int viX_px, int viY_px, int vjIPic1, int vjIPic2) {
	        return viX_px >= picText[vjIPic1].Left && !(viX_px > picText[vjIPic2].Right);
        }

        /// <summary>
        /// Control im Bereich von vjCol1Offset + viCol1Count - 1 und 
        /// vjCol2Offset + viCol2Count - 1 finden
        /// </summary>
        /// <param name="viX_px"></param>
        /// <param name="viY_px"></param>
        /// <param name="vjCol1Offset"></param>
        /// <param name="viCol1Count"></param>
        /// <param name="vjCol2Offset"></param>
        /// <param name="viCol2Count"></param>
        /// <returns></returns>
        public int PicOfMousePos(int viX_px, int viY_px, int vjCol1Offset, int viCol1Count, int vjCol2Offset, int viCol2Count) {
            // die näher gelegene Spalte verwenden
            bool bCol1 = (viX_px - picText[vjCol1Offset].Right) < (picText[vjCol2Offset].Left - viX_px);
            int iColOffset = bCol1 ? vjCol1Offset : vjCol2Offset;
            int jPicLast = bCol1 ? viCol1Count - 1 : viCol2Count - 1;
            int iFirst = iColOffset;
            int iNext = iColOffset + 1;
            int iVertPicDist = picText[iNext].Top - picText[iFirst].Top;
            int iVertPicMidPos = picText[iFirst].Top + gV.HalfFloor(picText[iFirst].Height);
            int j = gV.DivRound(viY_px - iVertPicMidPos, iVertPicDist);
            j = gV.MinMaxInt(j, 0, jPicLast);
            if (j != -1) {
                return iColOffset + j;
            }

            return -1;
        }

        public MenuStrip MainMenuStrip {
            get { return mnsMain;
            }
        }

        public cMediaForm MediaForm {
            get { return mMediaForm; }
        }

        private bool PicBoxVisible {
	        set { picBox.Visible = value; }
        }

        private bool PnlInfoVisible {
            set {
                if (gM.Skin.V4To6) {
                    pnlInfo.Visible = value;
                } else {
                    mSession.W.WFrame.UnitStatV7.PnlInfoVisible = value;
                }
            }
        }

        public void Cancel(bool vbEndProgram = false) {
	        mU.Cancel(null, vbEndProgram);
        }

        public bool SymbolClicked(cFrame.nGen veGen) {
            return mU.SymbolClicked(veGen);
        }

        public void CancelAndContinue(cFrameAction vNextAction) {
	        mU.Cancel(vNextAction, false);
        }
        public void PreOutputFrame(cSelection vSelection) {
	        ValidateControls();
	        mU.PreOutputFrame2(vSelection);
        }
        public void PostOutputFrame() {
	        mU.PauseEnd();
        }
        public void PauseTimers() {
        }

	    private void mmuTutRemove_Click(object sender, EventArgs e) {
	        mU.MmuTutRemove();
        }
        public void MmuTutRemoveShowAndEnable(bool vbShowMmuTut, bool vbEnableTutRemove) {
            mmuTut.Visible = vbShowMmuTut;
	        if (!vbShowMmuTut) {
		        return;
	        }
	        mmuTutRemove.Visible = true;
	        mmuTutRemove.Enabled = vbEnableTutRemove;
        }
    }
}
