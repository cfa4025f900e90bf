/*
 * Shows the evaluation dialog that follows a training lesson. The constructor builds the form,
 * gives the detail-table controls to uEvaluate and colours the two diagrams. Show fills the labels
 * from the show arguments, picks which diagrams and info text are visible, loads both weight
 * sliders from the saved window options and then displays the form modally. Calculation, painting
 * and the clipboard copy are handed to mU, while this class turns slider positions into percentage
 * weights and passes them on. Enter, the OK button and a user-initiated close all go through OK,
 * which reads mShowArgs and so relies on Show being active.
 */
using System;
using System.Windows.Forms;
using Vok.Core;
using static Vok.Core.gM;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.Training;
using Vok.Core.UI;
using Vok.GUI;
using Vok.GUI.Win;
using Vok.GUI.Win.Info;
using Vok.GUI.Win.VF;

namespace Vok.GUI.Win.Training {

	internal partial class wEvaluate : Form
	{
		/// <summary>
		/// Passed to the Size and ClientSize setters so the scaling helper knows which form is
		/// being resized.
		/// </summary>
		const cForms.nForm meForm = cForms.nForm.Evaluate;
		private uEvaluate mU;
		/// <summary>
		/// Gates the Layout and slider handlers. It takes its first value from the helper after
		/// InitializeComponent and is set true only at the end of the constructor.
		/// </summary>
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		private uEvaluate.cShowArgs mShowArgs;
		/// <summary>
		/// Set only while FromWinOpt loads both sliders. The ValueChanged handlers then update the
		/// labels but skip the table recalculation, and Show recalculates once afterwards.
		/// </summary>
		private bool mbChangingHsc;
	
		internal wEvaluate(cSessionWin vSession) {
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uEvaluate(mSession);
		
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		
			cMonoProblemWin.InitializeComponent2(this);
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
		
			mControlsV7 = new cControlsV7Win(this, cmdOK, 
			new Button[]{}
		);
			cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.Evaluate, mUI.Res(1158, "Auswertung des V+trainings"));
			ToolTip1.SetToolTip(picDiagramMis, mUI.Res(1159, "Diese Grafik fasst zusammen, wie viele Fehler Sie beim Trainieren der V+n{{vocabulary}} gemacht haben."));
			ToolTip1.SetToolTip(picDiagramTime, mUI.Res(1160, "Diese Grafik fasst zusammen, wie lange Sie die V+n{{vocabulary}} während der Lektion bearbeitet haben."));
			ToolTip1.SetToolTip(lblAxisMis, mUI.Res(1161, "Diese Grafik fasst zusammen, wie viele Fehler Sie beim Training gemacht haben.") + " " + mUI.Res(1162, "Ein Balken bei 20%, der \'12 V+einträge hoch\' ist, zeigt z.B. an, dass Sie 12 der trainierten V+einträge zu 20% falsch beantwortet haben."));
	lblInfoConnect.Text = mUI.Res(1163, "Ein Fehler wird jedes Mal gezählt, wenn Sie einen Eintrag entweder falsch oder gar nicht verbunden haben oder wenn Sie auf \'Vorsagen\' geklickt haben.");
			lblInfoMemo.Text = mUI.Res(1164, "Je häufiger Sie eine Karte mit einer falschen Karte umgedreht haben, obwohl die richtige Karte bereits bekannt war, desto mehr Fehler erhalten Sie für dieses Kartenpaar.");
			lblInfoSearchPuzzle.Text = mUI.Res(1165, "Jeder fehlende, überzählige oder falsche Buchstabe in den von Ihnen markierten Wörtern zählt als ein Fehler. Bei vorgesagten Wörtern ist die Fehlerzahl gleich der Buchstabenzahl."); 
			lblInfoCrossword.Text = mUI.Res(1166, "Nur vollständig eingetragene Wörter werden gewertet. Jeder falsche oder vorgesagte Buchstabe zählt als ein Fehler.");
			lblVocID.Text = mUI.msBaseSortCaptDot;
		mSession.W.ResolveColors(this, cForms.nForm.Evaluate);
			Icon = mSession.W.WFrame.Icon;
			cHelpWin.SetHintImg(this, picHint);
		
			gF.SetTab(tabEval, 0);
			picDiagramMis.BackColor = mSession.mColors.Col(cColors.nType.DiaBg);
			picDiagramMis.ForeColor = mSession.mColors.Col(cColors.nType.DiaText);
			picDiagramTime.BackColor = mSession.mColors.Col(cColors.nType.DiaBg);
			picDiagramTime.ForeColor = mSession.mColors.Col(cColors.nType.DiaText);
			// Bundles the detail page's table, scrollbar, tooltip and column header labels into
			// one object. New2 receives it together with the diagram client sizes.
			cEvalTocWin mEvalToc = new cEvalTocWin(picEvalDir, vscEvalDir, ToolTip1, lblVocID, lblBook, lblLang_1, lblLang_2, lblColumn_0, lblColumn_1, lblColumn_2, lblColumn_3, lblColumn_4, lblColumn_5);
			mU.New2(mEvalToc, picDiagramMis.ClientSize, picDiagramTime.ClientSize);
		
		
			mbInitializeDone = true;
		}
	
		internal void Show(uEvaluate.cShowArgs vArgs)
		{
			mShowArgs = vArgs;
			mU.PrepareShow(vArgs, picDiagramMis.ClientSize, picDiagramTime.ClientSize);
		
			// The pages are removed and re-added on every show, so the detailed page appears only
			// when Eval_Detailed is set. SetTab then selects the overview page again.
			tabEval.TabPages.Clear();
			tabEval.TabPages.Add(tpgGeneral);
			if (mSession.mShow.Eval_Detailed)
			{
				tabEval.TabPages.Add(tpgDetailed);
			}
			gF.SetTab(tabEval, 0);
		
			pnlSettings.Visible = mSession.mShow.Eval_Settings;
		
			// Runs before the Refresh calls below, so the labels and the table use the weights
			// stored for this training type.
			FromWinOpt(mSession.mWinOpt.mEvaluate, vArgs.TrainType);
		
			// Titel darauf stellen, ob das Training abgeschlossen wurde oder nicht
			string S = vArgs.Title(mUI);
			cFormsWin.SetFrmTitle(this, cForms.nForm.Evaluate, S);
			lblTitle.Text = S;
		
			// Werte für die aktuelle Lektion aus Formvariablen holen
			lblLearned.Text = gV.CultStr(vArgs.LearnedCount);
			lblLearnedCapt.Text = vArgs.LearnedCaption(mUI);
		
			lblPoints.Text = gV.CultStr(vArgs.Points);
			lblMisAvg.Text = gV.CultStr(System.Math.Round(vArgs.AverageMis, 1));
			lblTimeAvg.Text = gV.CultStr(vArgs.AverageTime_s, 1);
			lblTimeAvgCapt.Text = vArgs.TimeAverageCaption(mUI);
			lblDiagramTime.Text = vArgs.TimeDiagramCaption(mUI);
			bool mbShowDiagramMis_Act = vArgs.MayShowDiagramMis;
			lblDiagramMis.Visible = mbShowDiagramMis_Act;
			picDiagramMis.Visible = mbShowDiagramMis_Act;
			lblAxisMis.Visible = mbShowDiagramMis_Act;
			bool mbShowDiagramTime_Act = vArgs.MayShowDiagramTime;
			lblDiagramTime.Visible = mbShowDiagramTime_Act;
			picDiagramTime.Visible = mbShowDiagramTime_Act;
			lblAxisTime.Visible = mbShowDiagramTime_Act;
		
			lblMisAvgCapt.Visible = mbShowDiagramMis_Act;
			lblMisAvg.Visible = mbShowDiagramMis_Act;
			lblMisAvgPerc.Visible = mbShowDiagramMis_Act;
		
			// When the error diagram is hidden, the time group moves into the freed left column.
			// With the designer positions, that places it at x=48 instead of x=376, and its value
			// box at 296 instead of 624.
			int L = mbShowDiagramMis_Act ? lblPointsCapt.Left : lblMisAvgCapt.Left;
			lblDiagramTime.Left = L;
			picDiagramTime.Left = L;
			lblAxisTime.Left = L;
			lblTimeAvgCapt.Left = L;
			lblTimeAvg.Left = mbShowDiagramMis_Act ? lblPoints.Left : lblMisAvg.Left;
		
			nTT vTrainType = vArgs.TrainType;
			// All four info labels share one position on the overview page. At most one is shown,
			// and none is shown for other training types.
			lblInfoCrossword.Visible = vTrainType == nTT.Cross;
			lblInfoSearchPuzzle.Visible = vTrainType == nTT.Search;
			lblInfoMemo.Visible = vTrainType == nTT.Memo;
			lblInfoConnect.Visible = vTrainType == nTT.Connect;
		
			chkTutSelRepeat.Visible = vArgs.IsTutUnit;
			// The repeat option is cleared on every show, so an earlier choice is not carried
			// over.
			chkTutSelRepeat.Checked = false;
		
			RefreshMisWeightLabels();
			RefreshUnitWeightLabels();
			RefreshEvalToc();
			mU.InitEvalToc();
		
			mSession.W.ShowModalForm(cForms.nForm.Evaluate, this);
			// Runs after the modal display returns. mShowArgs is cleared afterwards.
			mU.EndShow();
		
			mShowArgs = null;
		}
		/// <summary>
		/// Hides the base property so that every size change passes through the scaling helper
		/// before it is applied.
		/// </summary>
		public new System.Drawing.Size Size {
			get {
				return base.Size;
			}
			set {
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
				base.Size = value;
			}
		}
		public new System.Drawing.Size ClientSize {
			get {
				return base.ClientSize;
			}
			set {
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
				base.ClientSize = value;
			}
		}
		private void Form_Activated(object sender, EventArgs e)
		{
			cFormsWin.FormActivated(this, cForms.nForm.Evaluate);
		}
		private void Form_Shown(System.Object sender, System.EventArgs e)
		{
			cFormsWin.FormShown(this, cForms.nForm.Evaluate);
			Vok.Core.gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.Evaluate);
			gF.SecureSetFocus(cmdOK);
		}
		private void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter acts like the OK button. Marking the event handled stops the key from being
			// processed any further.
			if (e.KeyChar == '\r')
			{
				OK();
				e.Handled = true;
			}
		}
		private void Form_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// A user close is cancelled and routed through OK, so results and weights are saved
			// and the form is hidden instead.
			if (gF.UserIsClosing(e))
			{
				OK();
				e.Cancel = true;
			}
		}
		private void Form_Layout(System.Object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			if (mbInitializeDone)
			{
				if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
				{
					gF.LayoutAffectsControl(e, this);
				}
			}
		}
	
		/// <summary>
		/// The slider stores the reverse of the weight. The designer value 10 means 90% error ratio
		/// and 10% answer time. With Maximum 109 and the default LargeChange of 10, the highest
		/// reachable value is 100, which gives a weight of 0.
		/// </summary>
		private short CurMisWeight {
			get {
		return (short) (100 - hscReverseMisWeight.Value);
			}
			set {
				gF.SetHsc(hscReverseMisWeight, 100 - value);
			}
		}
		/// <summary>
		/// Same reversal as above. The designer value 60 gives 40% for this lesson and 60% for
		/// previous lessons.
		/// </summary>
		private short CurUnitWeight {
			get {
				return (short) (100 - hscReverseUnitWeight.Value);
			}
			set {
				gF.SetHsc(hscReverseUnitWeight, 100 - value);
			}
		}
	
		private void picEvalDir_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			if (this.Visible)
			{ // sonst im Hintergrund, wenn dann doch jmd. hierher wechselt das leere AE rechts
				// The table is laid out again only when the layout event actually concerns
				// picEvalDir.
				if (gF.LayoutAffectsControl(e, picEvalDir))
				{
					mU.PicEvalDir_Layout();
				}
			}
		}
		private void picDiagram_0_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			mU.PicDiagramMis_Paint(e.Graphics);
		}
		private void picDiagram_1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			mU.PicDiagramTime_Paint(e.Graphics);
		}
	
		private void hscMisTime_ValueChanged(object sender, EventArgs e)
		{
			// Events raised while the designer sets the initial slider values are ignored.
			if (!mbInitializeDone)
				return;
			RefreshMisWeightLabels();
			if (!mbChangingHsc)
				RefreshEvalToc();
		}
		private void hscThisPrev_ValueChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone)
				return;
			RefreshUnitWeightLabels();
			if (!mbChangingHsc)
				RefreshEvalToc();
	
		}
		private void Form_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession, false);
			e.Cancel = true;
		}


		private void cmdOK_Click(System.Object sender, System.EventArgs e)
		{
			OK();
		}

		private void imgHint_Click(object sender, EventArgs e)
		{
			mU.ImgHint_Click();
		}

		private void cmdEvalDirToClipboard_Click(System.Object sender, System.EventArgs e)
		{
			mU.CmdEvalDirToClipboard();
		}

		private void FromWinOpt(cWinOptEvaluate vOpt, nTT veTrainType)
		{
			// nTT.None has no stored weights, so the sliders keep their current positions.
			if (veTrainType == nTT.None)
				return;
			mbChangingHsc = true;
			// Both assignments go through the reversed setters, so a stored weight of 90 puts the
			// slider at 10.
			CurMisWeight = vOpt.MisWeight_100(veTrainType);
			CurUnitWeight = vOpt.UnitWeight_100(veTrainType);
			mbChangingHsc = false;
		}
		private void ToWinOpt(cWinOptEvaluate vOpt, nTT veTrainType)
		{
			if (veTrainType == nTT.None)
				return;
			// The current weights are saved per training type, so the next evaluation of the same
			// type starts with them.
			vOpt.SetMisWeight_100(veTrainType, CurMisWeight);
			vOpt.SetUnitWeight_100(veTrainType, CurUnitWeight);
		}
		private void RefreshMisWeightLabels()
		{
			int S = CurMisWeight;
			// With S = 90, the error label receives 90 and the time label receives 100 - 90 = 10,
			// so the two shares always add up to 100.
			lblMisWeight.Text = mUI.Res(1197, "Fehlerquotient") + "  " + gV.Tx(mUI.Res(8262, "~1%"), new string[] { gV.CultStr(S) });
			lblTimeWeight.Text = gV.Tx(mUI.Res(8263, "~1%"), new string[] { gV.CultStr(100 - S) }) + "  " + mUI.Res(1198, "Beantwortungszeit");
		}
		private void RefreshUnitWeightLabels()
		{
			int S = CurUnitWeight;
			// Same split as the error and time labels, applied to this lesson versus previous
			// lessons.
			lblUnitWeight.Text = mUI.Res(1199, "diese Lektion") + "  " + gV.Tx(mUI.Res(8264, "~1%"), new string[] { gV.CultStr(S) });
			lblPrevUnitsWeight.Text = gV.Tx(mUI.Res(8265, "~1%"), new string[] { gV.CultStr(100 - S) }) + "  " + mUI.Res(1200, "frühere Lektionen");
		}
		private void RefreshEvalToc()
		{
			// Recomputes the detail table from the two current weights.
			mU.EvalDirCalc2(CurMisWeight, CurUnitWeight);
		}
		private void OK()
		{
			Vok.Core.gM.OS.CursorSetHourglass();
			// The results are committed with the weights and repeat choice shown on screen, before
			// those weights are written back to the window options.
			mU.OK(CurMisWeight, CurUnitWeight, chkTutSelRepeat.Checked);
			ToWinOpt(mSession.mWinOpt.mEvaluate, mShowArgs.TrainType);
			Vok.Core.gM.OS.CursorSetDefault();
			HideForm();
		}
		private void HideForm()
		{
			// The form is hidden rather than closed.
			mSession.W.FormHide(this, cForms.nForm.Evaluate);
		}
	}
}
