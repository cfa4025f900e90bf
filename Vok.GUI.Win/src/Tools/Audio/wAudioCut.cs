/*
 * Runs a modal window for matching cut pieces of a recorded wav file to text entries and linking
 * selected pieces to those entries. The uAudioCut instance mU holds the data and does the loading,
 * cutting, painting, playing and linking. The form binds its two grids to mU's lists, forwards
 * selections, key presses and paint events to mU, and stacks its controls. The constructor builds
 * the controls and Show restores options and opens the window; loading waits for Form_Shown: main
 * wav, cutting into bits, audio list, items, then playing the first bit. mbAudioListChanged tracks
 * unsaved links and toggles the Save and Cancel menu items. Cancel asks for confirmation, stores
 * view options and hides the form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Settings;
using Vok.Core.Tools.Audio;
using Vok.Core.UI;
using Vok.Core.VP;
using Vok.GUI.Win.UI;
using Vok.GUI.Win.VP;
using static Vok.Core.cOS;
using static Vok.Core.gM;
using static Vok.Core.gV;

namespace Vok.GUI.Win.Tools.Audio;

/// <summary>
/// Keeps no audio or text data of its own. Its state is the layout gaps, the initialization flag
/// and the unsaved-links flag; everything else is read from the grids or from mU.
/// </summary>
internal class wAudioCut : Form
{
	/// <summary>
	/// Passed to every session and cFormsWin helper so they can tell which window they are
	/// handling.
	/// </summary>
	private const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.AudioCut;

	/// <summary>
	/// Created before InitializeComponent, so it already exists when layout or scroll events fire
	/// during designer setup.
	/// </summary>
	private uAudioCut mU;
	/// <summary>
	/// Stays false until the constructor ends (apart from the early value from cMonoProblemWin).
	/// Checkbox and scroll handlers test it so they do no relayout or repaint while controls are
	/// still being built.
	/// </summary>
	private bool mbInitializeDone;
	private cSessionWin mSession;
	private cUI mUI;
	private cControlsV7Win mControlsV7;
	/// <summary>
	/// Distances between controls, measured once from the designer layout. MoveAndShowControls
	/// reuses them to stack the visible controls from the bottom of spcAll.Panel2 upward.
	/// </summary>
	private int miGapHorPeak;
	private int miGapHorSpcRight;
	private int miGapVertKeys;
	private int miGapVertOscillation;
	private int miGapVertWavFile;
	private int miGapVertSpcBottom;
	/// <summary>
	/// True after any link edit. Write it through HasAudioListChanged, which also updates the menu,
	/// or clear it through AudioListWasSaved.
	/// </summary>
	private bool mbAudioListChanged;

	internal wAudioCut(cSessionWin vSession)
	{
		mSession = vSession;
		mUI = mSession.mUI;
		mU = new uAudioCut(mSession);

		// This call is required by the designer.
		InitializeComponent();

		if (gM.Skin.V7) cSkinWin.InitMenu(mnsMain);

		cMonoProblemWin.InitializeComponent2(this);
		cMonoProblemWin.SPC_SplitterIncrement_set(spcDgv, 8);

		// Read before any relayout, so they reflect the designer positions. For example, picPeak's
		// right edge 8+63=71 and picOscillation's left edge 72 give miGapHorPeak = 1.
		miGapHorPeak = picOscillation.Left - picPeak.Right;
		miGapHorSpcRight = spcAll.Panel2.Width - picOscillation.Right;
		miGapVertSpcBottom = spcAll.Panel2.Height - picWavBits.Bottom;
		miGapVertWavFile = picWavBits.Top - picOscillation.Bottom;
		miGapVertOscillation = picOscillation.Top - pnlKeysWavBit.Bottom;
		// With designer values: pnlKeysWavBit.Top 173 minus spcDgv.Bottom 0+165 gives 8.
		miGapVertKeys = pnlKeysWavBit.Top - spcDgv.Bottom;

		// Add any initialization after the InitializeComponent() call
		mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

		mControlsV7 = new(this, null, new Button[0]);

		mSession.W.ResolveColors(this, meForm);
		cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(4175, "Vertonungen schneiden"));
		this.Icon = mSession.W.WFrame.Icon;

		cColorsWin.InitDataGridViewDefaultCellStyle(dgvItem, mSession.mColors);
		cColorsWin.InitDataGridViewDefaultCellStyle(dgvWavBit, mSession.mColors);

		cVDispUI miVDispText = new cVDispWin(mSession, picText_0, vscText_0);
		cVDispUI miVDispText2 = new cVDispWin(mSession, picText_1, vscText_1);

		// Gives mU the two text viewers, each tied to a picture box and its scroll bar, and the
		// starting size of the peak box.
		mU.New2(miVDispText, miVDispText2, picPeak.ClientSize);

		// Starts with Save disabled and Cancel enabled.
		this.HasAudioListChanged = false;

		// * DGV
		dgvWavBit.DataSource = mU.WavBits;
		dgvWavBit.ReadOnly = true;

		// The columns are looked up by the property names of the bound list. If a name is missing,
		// the indexer returns null and the assignment throws.
		dgvWavBit.Columns["ID"]!.HeaderText = mUI.Res(4185, "Nr");
		dgvWavBit.Columns["SecMin"]!.HeaderText = mUI.Res(4186, "Beginn");
		dgvWavBit.Columns["SecLen"]!.HeaderText = mUI.Res(4187, "Länge");
		dgvWavBit.Columns["MainRMS"]!.HeaderText = mUI.Res(4188, "RMS");
		dgvWavBit.Columns["Text"]!.HeaderText = mUI.Res(4189, "Vertonter Text");

		dgvItem.DataSource = mU.Items;
		dgvItem.ReadOnly = true;

		dgvItem.Columns["ID"]!.HeaderText = mUI.Res(4190, "Text-Nr");
		dgvItem.Columns["SourceID"]!.HeaderText = mUI.Res(4191, "Nr");
		dgvItem.Columns["Text"]!.HeaderText = mUI.Res(4192, "Text");
		dgvItem.Columns["BitIDs"]!.HeaderText = mUI.Res(4193, "Vertonung");

		// * Alle Controls ausblenden (d.h. PicText-Controls, PicWavBits, PicOscillation)
		this.MoveAndShowControls();

		// Set only after the first layout, so CheckedChanged events raised during construction do
		// not run MoveAndShowControls again.
		mbInitializeDone = true;
	}

	/// <summary>
	/// Does no loading itself. It prepares the arguments, restores view options and title,
	/// re-enables both grids, and hands the window to the session for modal display; the Shown
	/// event then does the work.
	/// </summary>
	internal void Show(uAudioCut.cShowArgs vArgs)
	{
		mU.PrepareShow(vArgs);

		this.FromWinOpt(mSession.mWinOpt.mAudioCut);
		cFormsWin.SetFrmTitle(this, meForm, vArgs.Title(mUI));

		dgvWavBit.Enabled = true;
		dgvItem.Enabled = true;

		mSession.W.ShowModalForm(meForm, this);
	}

	/// <summary>
	/// These hide the base members with new, so only assignments through a wAudioCut-typed
	/// reference reach the auto-scale helper before the real size changes.
	/// </summary>
	public new Size Size { get => base.Size; set { cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm); base.Size = value; } }
	public new Size ClientSize { get => base.ClientSize; set { cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm); base.ClientSize = value; } }

	private void Form_Activated(object sender, EventArgs e)
	{
		cFormsWin.FormActivated(this, meForm);
	}

	/// <summary>
	/// Runs the whole loading sequence under an hourglass cursor. Each step depends on the one
	/// before, and any failure cancels the window.
	/// </summary>
	private void Form_Shown(object sender, EventArgs e)
	{
		cFormsWin.FormShown(this, meForm);

		try
		{
			gM.OS.CursorSetHourglass();
			// If the main wav cannot be loaded, Cancel runs before any bit or list exists.
			if (!mU.LoadMainWavFile())
			{
				this.Cancel();
				return;
			}
			// * Abspiel-Controls
			this.MoveAndShowControls(true);
			// * Schneiden des *.wav-Files in cFileBits
			var miError = mU.CutMainWavFileToBits(PicWavBitsInvalidate);
			// A null result ends the method here. The finally block still restores the cursor, but
			// the help topic below is not set.
			if (miError is null) return; // * Zu wenige Bits im Noise Gate ODER WavBits == null
			ToolTip1.SetToolTip(picWavBits, miError);

			uAudioCut.nLoadAudioListResult iResult;
			iResult = mU.LoadAudioList();
			// UsingPreviousList clears the unsaved flag and NotFound cancels. Any other result
			// falls through with the flag unchanged.
			switch (iResult)
			{
				case uAudioCut.nLoadAudioListResult.UsingPreviousList:
					this.HasAudioListChanged = false;
					break;
				case uAudioCut.nLoadAudioListResult.NotFound:
					this.Cancel();
					return;
			}

			// Called without forcing picWavBits, so from now on the overview strip follows its
			// menu checkbox.
			this.MoveAndShowControls();

			mU.LoadVFs();

			DgvItemRefresh();
			this.dgvItem.DefaultCellStyle.Font = gV.NewSecureFont("Arial", this.dgvItem.DefaultCellStyle.Font.Size, this.dgvItem.DefaultCellStyle.Font.Style, GraphicsUnit.Point);
			this.dgvWavBit.DefaultCellStyle.Font = gV.NewSecureFont("Arial", this.dgvItem.DefaultCellStyle.Font.Size, this.dgvItem.DefaultCellStyle.Font.Style, GraphicsUnit.Point);

			// When items exist, the first row's BitIDs cell is selected. Otherwise row -1 skips
			// the selection, and only the scroll bars are reset and focus is moved.
			switch (mU.InitItems())
			{
				case true:
					DgvItemSetCurrentCell(0, "BitIDs");
					break;
				default: // * false
					DgvItemSetCurrentCell(-1, "");
					break;
			}

			// * Amplituden-Kurven + Wav-Feld
			RefreshDgvWavBit();

			// Mirrors the item case. A true result also selects the first bit and plays it at
			// once.
			switch (mU.ShowWavBits())
			{
				case true:
					// * Ersteintrag markieren => Amplituden-Kurven
					DgvWavBitSetCurrentCell(0, "Text");
					// * Ersten Eintrag Anzeigen
					PlayWavBits(this.SelectedWavBits);
					break;
				default: // * false
					// * nichts angeben
					DgvWavBitSetCurrentCell(-1, "");
					break;
			}
		}
		catch (Exception ex)
		{
			// Any exception in the sequence is reported and closes the window through the normal
			// cancel path.
			ErrorMsgDev(ex);
			this.Cancel();
		}
		finally
		{
			gM.OS.CursorSetDefault();
		}

		mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.AudioCut);
	}

	// * CancelActionWanted_Eventhandler
	private void wZWavCut_FormClosing(object sender, FormClosingEventArgs e)
	{
		// A user close is turned into Cancel, and the real close is refused. Cancel hides the form
		// instead, so the instance stays usable for the next Show.
		if (gF.UserIsClosing(e))
		{
			this.Cancel();
			e.Cancel = true;
		}
	}

	/// <summary>
	/// KeyPreview is on, so keys typed in child controls reach this handler first. Handled keys are
	/// marked so the focused control does not process them too.
	/// </summary>
	private void Form_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (Form_KeyPress(e.KeyChar)) e.Handled = true;
	}

	/// <summary>
	/// Zurückgegeben wird, ob gewisse Tasten, für die <b>kein programmweiter Code</b> ausgeführt werden soll,
	/// gedrückt wurden.
	/// Dann meldet die Prozedur Handled = True
	/// </summary>
	private bool Form_KeyPress(char vaKey)
	{
		// (char)Keys.Back is character 8 and (char)Keys.Return is 13, the KeyChar values that
		// Backspace and Enter produce. Keys not listed return false and pass on unhandled.
		bool Form_KeyPress = true;
		if (vaKey == 'a' | vaKey == 'A')
		{
			PlayBitPrevious();
		}
		else if (vaKey == 's' | vaKey == 'S')
		{
			PlayBitCur();
		}
		else if (vaKey == ' ' | vaKey == 'd' | vaKey == 'D')
		{
			PlayBitNext();
		}
		else if (vaKey == (char)Keys.Back)
		{
			LinkCurDelete();
		}
		else if (vaKey == (char)Keys.Return)
		{
			LinkCur();
		}
		else if (vaKey == '-')
		{
			LinkPrevious();
		}
		else if (vaKey == '+')
		{
			LinkPreviousAdd();
		}
		else
		{
			Form_KeyPress = false;
		}

		return Form_KeyPress;
	}

	private void dgvItem_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
	{
		// * nur die Felder-Überschriften
		if (e.RowIndex < 0)
		{
			mUI.MsgBoxWithProgramTitle(mUI.Res(4205, "Diese Tabelle kann nicht sortiert werden!"));
		}
	}

	/// <summary>
	/// SuppressKeyPress stops the grid from moving to the next row and also keeps the KeyPress
	/// event from firing. LinkCur therefore runs once, through this direct call.
	/// </summary>
	private void dgvItem_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			Form_KeyPress((char)13);
			e.SuppressKeyPress = true;
			e.Handled = true;
		}
	}

	private void dgvItem_Layout(object sender, LayoutEventArgs e)
	{
		// Column widths are recomputed only when the layout change concerns this grid.
		if (!gF.LayoutAffectsControl(e, dgvItem)) return;

		DgvItemRefresh();
	}

	private void dgvItem_RowEnter(object sender, DataGridViewCellEventArgs e)
	{
		try
		{
			// The ID column is 1-based and mU takes 0-based indexes; for example, ID 5 becomes 4.
			mU.DgvItem_RowEnter(ObjInt(dgvItem.Rows[e.RowIndex].Cells["ID"].Value) - 1);
		}
		catch
		{
			// * da bei initialiserung manchmal RowEnter aufgerufen wird, ohne irgend was zu ändern, gibts hier nen fehler..
		}
	}

	private void dgvWavBit_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
	{
		// * nur die Felder-Überschriften
		if (e.RowIndex < 0) mUI.MsgBoxWithProgramTitle(mUI.Res(4206, "Diese Tabelle kann nicht sortiert werden!"));
	}

	private void dgvWavBit_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			e.SuppressKeyPress = true;
			e.Handled = true;
			Form_KeyPress((char)13);
		}
	}

	private void dgvWavBit_Layout(object sender, LayoutEventArgs e)
	{
		if (!gF.LayoutAffectsControl(e, dgvWavBit)) return;

		RefreshDgvWavBit();
	}

	/// <summary>
	/// Anhören, wenn angeklickt wird :-)
	/// </summary>
	private void dgvWavBit_MouseUp(object sender, MouseEventArgs e)
	{
		PlayWavBits(this.SelectedWavBits);
	}

	private void dgvItem_MouseUp(object sender, MouseEventArgs e)
	{
		try
		{
			// dgvItem has MultiSelect off, so at most one row can be selected here.
			if (dgvItem.SelectedRows.Count == 1)
			{
				var miErrorWrittenToToolTip = mU.DgvItem_MouseUp(ObjInt(dgvItem.SelectedRows[0].Cells["ID"].Value) - 1);
				// The string from mU is shown as the oscillation tooltip only when it is not null.
				this.ShowSelectedWavBitsInfo(miErrorWrittenToToolTip);
			}
		}
		catch
		{
		}
	}

	private void picText_0_Paint(object sender, PaintEventArgs e)
	{
		// Viewer number 1 belongs to picText_0 and number 2 to picText_1, matching the order they
		// were passed to New2.
		mU.PicText_Paint(new cGraphicsWin(e.Graphics), 1);
	}

	private void picText_1_Paint(object sender, PaintEventArgs e)
	{
		mU.PicText_Paint(new cGraphicsWin(e.Graphics), 2);
	}

	private void picOscillation_Paint(object sender, PaintEventArgs e)
	{
		mU.PicOscillation_Paint(e.Graphics, this.picOscillation.ClientSize, this.picOscillation.BackColor);
	}

	private void picPeak_Paint(object sender, PaintEventArgs e)
	{
		picPeak.Visible = true;

		mU.PicPeak_Paint(e.Graphics, this.picPeak.ClientSize);
	}

	private void picPeak_Layout(object sender, LayoutEventArgs e)
	{
		// Keeps mU's peak size in step with the box whenever its layout changes.
		if (mU != null)
		{
			mU.PicPeakSize = picPeak.ClientSize;
		}
	}

	private void picWavBits_Paint(object sender, PaintEventArgs e)
	{
		try
		{
			// The current selection is read from the grid at each paint, so the strip follows
			// every change of selection.
			mU.PicWavBits_Paint(e.Graphics, this.SelectedWavBits, this.picWavBits.ClientSize, this.picWavBits.BackColor);
		}
		catch
		{
			// * wenn eine WavBit gelöscht wurde und diese Prozedur noch aufgefordert wird die markierte Bits anzuzeigen,
			// * wird das Programm abstürzen, weil die markierte Zeile ungülltig zu werden droht.. (bevor MainMoveAndShowControls() aufgerufen wurde...)
		}
	}

	private void wHint_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (gF.UserIsClosing(e))
		{
			Cancel();
			e.Cancel = true;
		}
	}

	private void mmuInfoWavCut_Click(object sender, EventArgs e)
	{
		mU.ShowInfoMsg();
	}

	/// <param name="vbEnforcePicWavBits">Damit wird verhindert, dass diese Prozedur immer aufgerufen wird, wenn eine WavDatei fehlhaft war und gelöscht wurde..</param>
	private void MoveAndShowControls(bool vbEnforcePicWavBits = false)
	{
		// bEnforcePicWavBits:
		// Damit wird verhindert, dass diese Prozedur immer aufgerufen wird, wenn eine WavDatei fehlhaft war und gelöscht wurde..

		// * Y-DIMENSIONEN
		var iTop = spcDgv.Top;
		// The controls are stacked upward from the bottom of Panel2. With designer sizes, Panel2
		// is 500−79−8=413 high and the bottom gap is 413−406=7. The strip then gets top 389, the
		// peak and oscillation row gets 277, the key panels get 173, and spcDgv is left 165−0=165
		// high, matching the designer.
		var iBottom = spcAll.Panel2.Height - this.miGapVertSpcBottom;

		bool WavShows = mU.WavFileLoaded;
		bool TextShows = mU.TextFileLoaded;

		// * PICKAS WAV BITS INFO
		if (WavShows && mmuViewWavBitsOverview.Checked || vbEnforcePicWavBits)
		{
			iBottom -= picWavBits.Height;
			picWavBits.Top = iBottom;
			iBottom -= this.miGapVertWavFile;
		}

		// * PIC PEAK/OSCILLATION
		if (mmuViewPeak.Checked || mmuViewOscillation.Checked)
		{
			iBottom -= picOscillation.Height;
			picOscillation.Top = iBottom;
			picPeak.Top = iBottom;
			iBottom -= this.miGapVertOscillation;
		}
		// With the peak box shown, the oscillation box starts right of it after the measured gap.
		// Otherwise it moves left to take the peak box's place.
		if (mmuViewPeak.Checked)
		{
			// * Platz frei machen
			picOscillation.Left = picPeak.Right + miGapHorPeak;
		}
		else
		{
			picOscillation.Left = picPeak.Left;
		}
		// The width always keeps the measured right-hand gap to the panel edge.
		picOscillation.Width = spcAll.Panel2.Width - miGapHorSpcRight - picOscillation.Left;

		// * PART KEYS
		if (mmuViewShortcuts.Checked)
		{
			iBottom -= pnlKeysWavBit.Height;
			pnlKeysWavBit.Top = iBottom;
			pnlKeysItem.Top = iBottom;
			iBottom -= this.miGapVertKeys;
		}

		// * SPC DGV (PIC TEXT, DGV WavBit, DGV Items)
		gF.SetBoundsYAndHeight(spcDgv, iTop, iBottom - iTop);


		// * DIE EINZELNEN CONTROLS

		// *** MENU

		// * WAV-KRAM
		mmuViewShortcuts.Enabled = WavShows;
		mmuViewWavBitsInfo.Enabled = WavShows;
		mmuViewPeak.Enabled = WavShows;
		mmuViewOscillation.Enabled = WavShows;
		mmuViewWavBitsOverview.Enabled = WavShows;

		// * Picture Controls
		picText_0.Visible = TextShows;
		picText_1.Visible = TextShows;
		if (!TextShows)
		{
			vscText_0.Visible = false;
			vscText_1.Visible = false;
		}

		// * DGV
		//  * mit AncestorVisible gibts Probleme, wie kann da Invalidate auslösen! (da man nicht auf etwas in einer Exception reagieren kann)
		spcDgv.Visible = WavShows | TextShows;
		dgvWavBit.Visible = WavShows;
		dgvItem.Visible = TextShows;
		pnlKeysWavBit.Visible = WavShows && mmuViewShortcuts.Checked;
		// The linking panel needs both a wav and a text, since each link joins a bit range to an
		// item.
		pnlKeysItem.Visible = WavShows && TextShows && mmuViewShortcuts.Checked;
		picWavBits.Visible = WavShows && mmuViewWavBitsOverview.Checked || vbEnforcePicWavBits;
		picPeak.Visible = WavShows && mmuViewPeak.Checked;
		picOscillation.Visible = WavShows && mmuViewOscillation.Checked;
	}

	/// <summary>
	/// Shared by the four view checkboxes. Each change restacks the controls.
	/// </summary>
	private void mmuViewVARIOUS_CheckedChanged(object sender, EventArgs e)
	{
		// * so kann während CreateHandle() verhindert werden, dass MoveAndShowControls() ausgeführt wird

		if (mbInitializeDone) MoveAndShowControls();
	}

	// *** Menü Ansicht

	private void mmuViewWavBitsInfo_Click(object sender, EventArgs e)
	{
		// This option changes only which wav-bit columns show and how wide they are, so the grid
		// is refreshed without a relayout.
		RefreshDgvWavBit();
	}

	private void mmuFileCancel_Click(object sender, EventArgs e)
	{
		Cancel();
	}

	private bool MoveToPreviousWavBit()
	{
		// Uses the lowest selected index. With several rows selected, it moves to the row above
		// the block and collapses the selection to that single row; it returns false at row 0.
		var iMinRow = Math.Min(dgvWavBit.SelectedRows[0].Index, dgvWavBit.SelectedRows[dgvWavBit.SelectedRows.Count - 1].Index);
		if (iMinRow <= 0) return false;

		dgvWavBit.CurrentCell = dgvWavBit.Rows[iMinRow - 1].Cells["Text"];
		if (dgvWavBit.CurrentRow.Cells[4].Visible == false) dgvWavBit.TopLeftHeaderCell = dgvWavBit.CurrentRow.HeaderCell;

		return true;
	}

	// * Key-Events

	private void cmdPlayBitPrevious_Click(object sender, EventArgs e)
	{
		PlayBitPrevious();
	}

	private void cmdPlayBitCur_Click(object sender, EventArgs e)
	{
		PlayBitCur();
	}

	private void cmdPlayBitNext_Click(object sender, EventArgs e)
	{
		PlayBitNext();
	}

	private void cmdLinkCurDelete_Click(object sender, EventArgs e)
	{
		LinkCurDelete();
	}

	private void cmdLinkCur_Click(object sender, EventArgs e)
	{
		LinkCur();
	}

	private void cmdLinkPrevious_Click(object sender, EventArgs e)
	{
		LinkPrevious();
	}

	private void cmdLinkPreviousAdd_Click(object sender, EventArgs e)
	{
		LinkPreviousAdd();
	}

	private void vscText_0_ValueChanged(object sender, EventArgs e)
	{
		// Repaints only on a scroll by the user, not when the entry viewer sets the scroll value
		// itself.
		if (mbInitializeDone && mU is not null && !mU.EntryViewerIsChangingVsc) picText_0.Invalidate();
	}

	private void vscText_1_ValueChanged(object sender, EventArgs e)
	{
		if (mbInitializeDone && mU is not null && !mU.EntryViewerIsChangingVsc) picText_1.Invalidate();
	}

	private void mmuSettingsNoiseGate_Click(object sender, EventArgs e)
	{
		mU.ShowSettingsNoiseGate();
	}

	private void mmuFileSave_Click(object sender, EventArgs e)
	{
		var miResult = mSession.W.WAudioCutInfo.Show(mU.WAudioCutInfoShowArgs());

		// After a successful save the links are no longer unsaved, so Cancel closes without asking.
		if (miResult == Vok.Core.Tools.Audio.uAudioCutInfo.nResult.Saved)
		{
			AudioListWasSaved();
			Cancel();
		}
	}

	// ============================================================================================
	// * private Methoden

	private void HideForm()
	{
		mSession.W.FormHide(this, meForm, false);
	}

	private void RefreshDgvWavBit()
	{
		// Returns early when no wav is loaded, because the bound columns may not hold data yet.
		if (!mU.WavFileLoaded) return;

		// "Nr"
		int iID = Pix(40);
		int iSecMin = Pix(64);
		int iSecLen = Pix(48);
		int iMainRMS = Pix(48);
		// "Vertonter Text"
		int iText = default;

		// VARIANTE 1: Wenn SecMin bis Text angezeigt wird
		if (mmuViewWavBitsInfo.Checked)
		{
			// Text takes whatever width the fixed columns leave, minus a Pix(20) reserve. If Pix
			// returned its argument unchanged, a 310-pixel grid would leave 310−20−40−64−48−48 =
			// 90 pixels.
			iText = dgvWavBit.Width - Pix(20) - iID - iSecMin - iSecLen - iMainRMS;
		}
		// VARIANTE 2: Wenn der Text nur bis SecMin angezeigt wird
		// (so muss iID bis iSecMin einschl auf .Visible = False gesetzt werden, sonst gibts einen Exception-Error)
		else
		{
			iText = dgvWavBit.Width - Pix(20) - iID;
		}

		dgvWavBit.Visible = true;
		gF.DgvColumnSet(dgvWavBit.Columns["ID"], iID, DataGridViewContentAlignment.MiddleRight, true);
		gF.DgvColumnSet(dgvWavBit.Columns["SecMin"], iSecMin, DataGridViewContentAlignment.MiddleRight, mmuViewWavBitsInfo.Checked);
		gF.DgvColumnSet(dgvWavBit.Columns["SecLen"], iSecLen, DataGridViewContentAlignment.MiddleRight, mmuViewWavBitsInfo.Checked);
		gF.DgvColumnSet(dgvWavBit.Columns["MainRMS"], iMainRMS, DataGridViewContentAlignment.MiddleRight, mmuViewWavBitsInfo.Checked);
		gF.DgvColumnSet(dgvWavBit.Columns["Text"], iText, DataGridViewContentAlignment.MiddleLeft, true);
		dgvWavBit.RowHeadersVisible = false;
	}

	/// <summary>
	/// Wenn vsColumn als "" übergeben wird, interpretiert das die Sub als: Markieren, aber Clearen des aktuellen Cells
	/// (So kann auch mit vRow als -1 aufgerufen werden..)
	/// </summary>
	private void DgvWavBitSetCurrentCell(int viRow, string vsColumn)
	{
		dgvWavBit.ScrollBars = ScrollBars.None;// * Scrollen übernimmt CurrentCell selbst

		if (viRow >= 0) dgvWavBit.CurrentCell = dgvWavBit.Rows[viRow].Cells[vsColumn];

		// The designer starts dgvWavBit without scroll bars; after the first call it keeps a
		// vertical one.
		dgvWavBit.ScrollBars = ScrollBars.Vertical;

		// .ClearSelection(), dann ist die Farbe des Cell-Hintergrunds andersrum gewichtet
		gF.SecureSetFocus(dgvWavBit);
	}

	private void DgvItemSetCurrentCell(int viRow, string vsColumn)
	{
		// * dito
		dgvItem.ScrollBars = ScrollBars.None;// * Scrollen übernimmt CurrentCell selbst

		if (viRow >= 0) dgvItem.CurrentCell = dgvItem.Rows[viRow].Cells[vsColumn];

		// .ClearSelection(), dann ist die Farbe des Cell-Hintergrunds andersrum gewichtet
		dgvItem.ScrollBars = ScrollBars.Vertical;
		FocusDgvItem();
	}

	private void DgvItemRefresh()
	{
		// Returns early without a text file. The ID column is hidden because it serves only as the
		// key for CurItem and PrevItem.
		if (!mU.TextFileLoaded) return;

		// "Pos"
		int iSourceID = Pix(40);
		// "Vertonung( 1)"
		int iBitIDs = Pix(60);
		// "Text"
		int iText = dgvItem.Width - Pix(20) - iSourceID - iBitIDs;

		dgvItem.Visible = true;
		gF.DgvColumnSet(dgvItem.Columns["SourceID"], iSourceID, DataGridViewContentAlignment.MiddleLeft);
		gF.DgvColumnSet(dgvItem.Columns["Text"], iText, DataGridViewContentAlignment.MiddleLeft);
		// Set after DgvColumnSet so it overrides the left alignment for right-to-left languages.
		if (mU.CallLanguageIsRightToLeft) dgvItem.Columns["Text"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		dgvItem.Columns["ID"].Visible = false;

		gF.DgvColumnSet(dgvItem.Columns["BitIDs"], iBitIDs, DataGridViewContentAlignment.MiddleLeft);
		dgvItem.RowHeadersVisible = false;
	}

	private cWavBitRange SelectedWavBits
	{
		get
		{
			// Null when nothing is selected. PlayWavBits ignores null, so callers need no check of
			// their own.
			if (dgvWavBit.SelectedRows.Count == 0) return null;

			// * niedrigsten und höchsten Index herausfinden 
			int iMinID = ObjInt(dgvWavBit.SelectedRows[0].Cells["ID"].Value) - 1;
			int iMaxID = ObjInt(dgvWavBit.SelectedRows[dgvWavBit.SelectedRows.Count - 1].Cells["ID"].Value) - 1;
			// The order of SelectedRows is not assumed, so the first and last entries are
			// compared. IDs 7 and 5 give the range (4, 6).
			if (iMinID <= iMaxID)
			{
				return new cWavBitRange(iMinID, iMaxID);
			}
			else
			{
				return new cWavBitRange(iMaxID, iMinID);
			}
		}
	}

	// * Sichtbarkeits-Prozeduren

	private void ShowSelectedWavBitsInfo(string vsOscillationToolTip)
	{
		// * Wenn Fehler gefunden wurde, TOOLTIP anzeigen (z.B. wennMax-Index > Bits.Count
		// (es handelt sich hierbei *nicht* um den Rückgabewert von PlayWavBits, sondern um den Wert, in den pstrErrormsg bei PlayWavBits übergeben worden ist!)
		if (vsOscillationToolTip is null) return;

		picPeak.Visible = true;
		picPeak.Invalidate();
		ToolTip1.SetToolTip(picOscillation, vsOscillationToolTip);
		picOscillation.Visible = true;
		picOscillation.Invalidate();
		picWavBits.Visible = true;
		picWavBits.Invalidate();
	}

	private void DgvWavBitMoveNext()
	{
		// Reads SelectedRows[0], so at least one bit row must be selected.
		int iMaxRow = Math.Max(dgvWavBit.SelectedRows[0].Index, dgvWavBit.SelectedRows[dgvWavBit.SelectedRows.Count - 1].Index);
		if (iMaxRow + 1 < dgvWavBit.Rows.Count)
		{
			// * so wird scrollen abgefangen, wenn nötig.
			bool bTopLeftHeaderCell = false;
			// Example: with rows 3–5 selected in a 10-row grid, row 6 becomes current. If row 7 is
			// not displayed, the header of row 5 is set as TopLeftHeaderCell. At the last row
			// nothing moves and nothing plays.
			if (iMaxRow + 2 < dgvWavBit.Rows.Count) bTopLeftHeaderCell = !dgvWavBit.Rows[iMaxRow + 2].Displayed;
			dgvWavBit.CurrentCell = dgvWavBit.Rows[iMaxRow + 1].Cells["Text"];
			if (bTopLeftHeaderCell) dgvWavBit.TopLeftHeaderCell = dgvWavBit.Rows[MinMaxInt(dgvWavBit.CurrentRow.Index - 1, 0, dgvWavBit.Rows.Count - 1)].HeaderCell;
			PlayWavBits(this.SelectedWavBits);
		}
	}

	private void DgvItemMoveNext()
	{
		// * wenn markiert: maximum nehmen, sonst CurrentRow (da kann der Rand zur Not auch im == sein, daher unterscheidung hier)

		var iMaxRow = dgvItem.CurrentRow.Index;
		// Reads CurrentRow first, so a current row must exist even when nothing is selected.
		if (DgvItemHasSelectedRows) iMaxRow = Math.Max(dgvItem.SelectedRows[0].Index, dgvItem.SelectedRows[dgvItem.SelectedRows.Count - 1].Index);
		if (iMaxRow + 1 < dgvItem.Rows.Count)
		{
			// * so wird scrollen abgefangen, wenn nötig.
			bool bTopLeftHeaderCell = false;
			if (iMaxRow + 2 < dgvItem.Rows.Count) bTopLeftHeaderCell = !dgvItem.Rows[iMaxRow + 2].Displayed;

			dgvItem.CurrentCell = dgvItem.Rows[iMaxRow + 1].Cells["BitIDs"];
			if (bTopLeftHeaderCell) dgvItem.TopLeftHeaderCell = dgvItem.Rows[iMaxRow].HeaderCell;
		}
	}

	private int CurItem
	{
		get
		{
			// Converts the current row's 1-based ID into mU's 0-based item index.
			return ObjInt(dgvItem.CurrentRow.Cells["ID"].Value) - 1;
		}
	}

	private bool HasPrevItem
	{
		get
		{
			return dgvItem.CurrentRow.Index > 0;
		}
	}

	private int PrevItem
	{
		get
		{
			// Uses the row just above the current one in grid order and converts its ID to
			// 0-based; HasPrevItem must be true first.
			return ObjInt(dgvItem.Rows[dgvItem.CurrentRow.Index - 1].Cells["ID"].Value) - 1;
		}
	}

	private bool DgvItemHasSelectedRows
	{
		get
		{
			return (dgvItem.SelectedRows.Count > 0);
		}
	}

	private bool DgvWavBitHasSelectedRows
	{
		get
		{
			return (dgvWavBit.SelectedRows.Count > 0);
		}
	}

	private void FocusDgvItem()
	{
		gF.SecureSetFocus(dgvItem);
	}

	private void FromWinOpt(cWinOptAudioCut vOpt)
	{
		mmuViewWavBitsInfo.Checked = vOpt.mbViewWavBitsInfo;
		mmuViewShortcuts.Checked = vOpt.mbViewShortcuts;
		mmuViewPeak.Checked = vOpt.mbViewPeak;
		mmuViewOscillation.Checked = vOpt.mbViewOscillation;
		mmuViewWavBitsOverview.Checked = vOpt.mbViewWavBitsOverview;
		// The form restores its own menu checkboxes, and mU restores the rest of the options from
		// the same object.
		mU.FromWinOpt2(vOpt);
	}

	private void ToWinOpt(cWinOptAudioCut vOpt)
	{
		vOpt.mbViewWavBitsInfo = mmuViewWavBitsInfo.Checked;
		vOpt.mbViewShortcuts = mmuViewShortcuts.Checked;
		vOpt.mbViewPeak = mmuViewPeak.Checked;
		vOpt.mbViewOscillation = mmuViewOscillation.Checked;
		vOpt.mbViewWavBitsOverview = mmuViewWavBitsOverview.Checked;
		mU.ToWinOpt2(vOpt);
	}

	private void PicWavBitsInvalidate()
	{
		picWavBits.Invalidate();
	}

	private void Cancel()
	{
		// * Ob abgebrochen werden soll, muss *vor* ToWinOpt getestet werden!
		if (!mU.ConfirmCancel(mbAudioListChanged)) return;
		ToWinOpt(mSession.mWinOpt.mAudioCut);

		// * Alle Controls ausblenden (d.h. PicText-Controls, PicWavBits, PicOscillation)
		this.MoveAndShowControls();
		// Runs after the options have been stored and the layout redone; the flag is then cleared
		// before the form is hidden.
		mU.Cancel2();
		HasAudioListChanged = false;
		HideForm();
	}

	private void PlayBitPrevious()
	{
		if (DgvWavBitHasSelectedRows)
		{
			if (MoveToPreviousWavBit()) PlayWavBits(this.SelectedWavBits);
			this.FocusDgvItem();
		}
	}

	private void PlayBitCur()
	{
		if (DgvWavBitHasSelectedRows)
		{
			PlayWavBits(this.SelectedWavBits);
			this.FocusDgvItem();
		}
	}

	private void PlayBitNext()
	{
		if (DgvWavBitHasSelectedRows)
		{
			DgvWavBitMoveNext();
			this.FocusDgvItem();
		}
	}

	/// <summary>
	/// Links the selected bit range to the current item, then moves both grids one row on, so
	/// repeated Enter presses pair item after item with bit after bit.
	/// </summary>
	private void LinkCur()
	{
		if (!DgvItemHasSelectedRows) return;
		mU.SetItemLink(CurItem, this.SelectedWavBits);
		this.HasAudioListChanged = true;
		DgvItemMoveNext();
		DgvWavBitMoveNext();
		this.FocusDgvItem();
	}

	/// <summary>
	/// Gives the selected bits to the item above the current one; an error sound plays at the first
	/// row. Only the bit grid moves on, so the current item stays ready for the next bit.
	/// </summary>
	private void LinkPrevious()
	{
		if (!DgvItemHasSelectedRows) return;
		if (!HasPrevItem)
		{
			gM.AudioVideo.PlayErrorSound(this.mSession);
		}
		else
		{
			mU.SetItemLink(PrevItem, this.SelectedWavBits);
			this.HasAudioListChanged = true;
			DgvWavBitMoveNext();
			this.FocusDgvItem();
		}
	}

	private void LinkPreviousAdd()
	{
		if (!DgvItemHasSelectedRows) return;
		if (!HasPrevItem)
		{
			gM.AudioVideo.PlayErrorSound(this.mSession);
		}
		else
		{
			// * wenn letztes Item gewählt wurde und dieses ein Link ist,
			// * wird der aktuell markierte verwendet, ansonsten der davor..
			int iIndex = dgvItem.CurrentRow.Index == dgvItem.Rows.Count - 1 && mU.IsLastItemLinked ? CurItem : PrevItem;
			// vorige Bit-Vertonung gewinnt, Bits werden addiert:
			mU.LinkPreviousAdd(this.SelectedWavBits, iIndex);
			this.HasAudioListChanged = true;

			DgvWavBitMoveNext();
			this.FocusDgvItem();
		}
	}

	private void LinkCurDelete()
	{
		if (!DgvItemHasSelectedRows) return;
		// Removes the link of the current item. Neither grid moves, so the same item can be linked
		// again right away.
		mU.LinkCurDelete(this.CurItem);
		this.HasAudioListChanged = true;
		this.FocusDgvItem();
	}

	private void PlayWavBits(cWavBitRange vWavBitRange)
	{
		// * SelectedWavBits übergeben, wird so oft wie möglich aufgerufen, da so keine Exception beim Löschen endloses Aufrufen von PbPeakPaint/PbOscillationPaint nötig ist
		// bekommt bei ungültiger WavBit-Zeile einfach Nothing

		if (vWavBitRange is null) return;

		// WavBitMin and WavBitMax are the 0-based bounds built by SelectedWavBits.
		var miErrorMsg = mU.PlayWavBits(vWavBitRange.WavBitMin, vWavBitRange.WavBitMax);
		ShowSelectedWavBitsInfo(miErrorMsg);
	}

	// * PROPERTIES

	private bool HasAudioListChanged
	{
		get
		{
			return mbAudioListChanged;
		}
		// Save is enabled exactly while unsaved links exist, and the Cancel menu item exactly
		// while none exist.
		set
		{
			mbAudioListChanged = value;
			mmuFileSave.Enabled = value;
			mmuFileCancel.Enabled = !value;
		}
	}

	/// <summary>
	/// Clears the flag and re-enables Cancel but leaves Save's enabled state as it is.
	/// </summary>
	public void AudioListWasSaved()
	{
		mbAudioListChanged = false;
		mmuFileCancel.Enabled = true;
	}

	// ============================================================================================
	// * Designer

	private IContainer components;
	private ToolTip ToolTip1;
	private PictureBox picPeak;
	private VScrollBar vscText_0;
	private VScrollBar vscText_1;
	private PictureBox picText_1;
	private PictureBox picText_0;
	private PictureBox picOscillation;
	private DataGridView dgvItem;
	private DataGridView dgvWavBit;
	private PictureBox picWavBits;
	private MenuStrip mnsMain;
	private ToolStripMenuItem mmuView;
	private ToolStripMenuItem mmuViewWavBitsInfo;
	private ToolStripMenuItem mmuViewShortcuts;
	private ToolStripMenuItem mmuViewWavBitsOverview;
	private ToolStripMenuItem mmuViewOscillation;
	private ToolStripMenuItem mmuViewPeak;
	private ToolStripMenuItem mmuSettings;
	private ToolStripMenuItem mmuSettingsNoiseGate;
	private ToolStripMenuItem mmuInfo;
	private ToolStripMenuItem mmuInfoWavCut;
	private Panel pnlKeysWavBit;
	private Button cmdPlayBitPrevious;
	private Panel pnlKeysItem;
	private Button cmdLinkPrevious;
	private Label lblPlayBit;
	private Button cmdPlayBitNext;
	private Button cmdPlayBitCur;
	private Label lblLinkText;
	private Button cmdLinkCurDelete;
	private Button cmdLinkCur;
	private Button cmdLinkPreviousAdd;
	private ToolStripMenuItem mmuFile;
	private ToolStripMenuItem mmuFileCancel;
	private ToolStripMenuItem mmuFileSave;
	private ToolStripSeparator mmuSepFileCancel;
	private ToolStripSeparator mmuSepWavBitsInfo;
	private SplitContainer spcDgv;
	private SplitContainer spcAll;
	private SplitContainer spcText;

	[DebuggerNonUserCode]
	protected override void Dispose(bool disposing)
	{
		// The components container owns ToolTip1, so disposing it releases the tooltip too.
		if (disposing && components != null) components.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer-style setup. The event handlers are attached only after layout is resumed, so none
	/// of them fires while the controls are still being created.
	/// </summary>
	[DebuggerStepThrough]
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.ToolTip1 = new ToolTip(this.components);
		this.cmdLinkPrevious = new Button();
		this.cmdLinkPreviousAdd = new Button();
		this.picPeak = new PictureBox();
		this.picOscillation = new PictureBox();
		this.picWavBits = new PictureBox();
		this.vscText_0 = new VScrollBar();
		this.vscText_1 = new VScrollBar();
		this.picText_1 = new PictureBox();
		this.picText_0 = new PictureBox();
		this.dgvItem = new DataGridView();
		this.dgvWavBit = new DataGridView();
		this.mnsMain = new MenuStrip();
		this.mmuFile = new ToolStripMenuItem();
		this.mmuFileSave = new ToolStripMenuItem();
		this.mmuSepFileCancel = new ToolStripSeparator();
		this.mmuFileCancel = new ToolStripMenuItem();
		this.mmuView = new ToolStripMenuItem();
		this.mmuViewWavBitsInfo = new ToolStripMenuItem();
		this.mmuViewShortcuts = new ToolStripMenuItem();
		this.mmuSepWavBitsInfo = new ToolStripSeparator();
		this.mmuViewPeak = new ToolStripMenuItem();
		this.mmuViewOscillation = new ToolStripMenuItem();
		this.mmuViewWavBitsOverview = new ToolStripMenuItem();
		this.mmuSettings = new ToolStripMenuItem();
		this.mmuSettingsNoiseGate = new ToolStripMenuItem();
		this.mmuInfo = new ToolStripMenuItem();
		this.mmuInfoWavCut = new ToolStripMenuItem();
		this.pnlKeysWavBit = new Panel();
		this.lblPlayBit = new Label();
		this.cmdPlayBitNext = new Button();
		this.cmdPlayBitCur = new Button();
		this.cmdPlayBitPrevious = new Button();
		this.pnlKeysItem = new Panel();
		this.lblLinkText = new Label();
		this.cmdLinkCurDelete = new Button();
		this.cmdLinkCur = new Button();
		this.spcDgv = new SplitContainer();
		this.spcAll = new SplitContainer();
		this.spcText = new SplitContainer();
		((ISupportInitialize)this.picPeak).BeginInit();
		((ISupportInitialize)this.picOscillation).BeginInit();
		((ISupportInitialize)this.picWavBits).BeginInit();
		((ISupportInitialize)this.picText_1).BeginInit();
		((ISupportInitialize)this.picText_0).BeginInit();
		((ISupportInitialize)this.dgvItem).BeginInit();
		((ISupportInitialize)this.dgvWavBit).BeginInit();
		this.mnsMain.SuspendLayout();
		this.pnlKeysWavBit.SuspendLayout();
		this.pnlKeysItem.SuspendLayout();
		this.spcDgv.Panel1.SuspendLayout();
		this.spcDgv.Panel2.SuspendLayout();
		this.spcDgv.SuspendLayout();
		this.spcAll.Panel1.SuspendLayout();
		this.spcAll.Panel2.SuspendLayout();
		this.spcAll.SuspendLayout();
		this.spcText.Panel1.SuspendLayout();
		this.spcText.Panel2.SuspendLayout();
		this.spcText.SuspendLayout();
		this.SuspendLayout();
		//
		// cmdLinkPrevious
		//
		this.cmdLinkPrevious.BackColor = SystemColors.Control;
		this.cmdLinkPrevious.Cursor = Cursors.Default;
		this.cmdLinkPrevious.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.cmdLinkPrevious.ForeColor = SystemColors.ControlText;
		this.cmdLinkPrevious.Location = new Point(0, 24);
		this.cmdLinkPrevious.Name = "cmdLinkPrevious";
		this.cmdLinkPrevious.RightToLeft = RightToLeft.No;
		this.cmdLinkPrevious.Size = new Size(176, 23);
		this.cmdLinkPrevious.TabIndex = 1;
		this.cmdLinkPrevious.Text = "- = mit vorigem Texteintrag§04107§";
		this.ToolTip1.SetToolTip(this.cmdLinkPrevious, "Ersetzt die Verknüpfung des vorigen Texteintrags durch die aktuelle(n) Vertonung(en)§04108§");
		this.cmdLinkPrevious.UseVisualStyleBackColor = false;
		//
		// cmdLinkPreviousAdd
		//
		this.cmdLinkPreviousAdd.BackColor = SystemColors.Control;
		this.cmdLinkPreviousAdd.Cursor = Cursors.Default;
		this.cmdLinkPreviousAdd.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.cmdLinkPreviousAdd.ForeColor = SystemColors.ControlText;
		this.cmdLinkPreviousAdd.Location = new Point(176, 24);
		this.cmdLinkPreviousAdd.Name = "cmdLinkPreviousAdd";
		this.cmdLinkPreviousAdd.RightToLeft = RightToLeft.No;
		this.cmdLinkPreviousAdd.Size = new Size(136, 23);
		this.cmdLinkPreviousAdd.TabIndex = 2;
		this.cmdLinkPreviousAdd.Text = "+ = als Erweiterung§04109§";
		this.ToolTip1.SetToolTip(this.cmdLinkPreviousAdd, "Erweitert die Verknüpfung des vorigen Texteintrags um die aktuelle(n) Vertonung(en)§04110§");
		this.cmdLinkPreviousAdd.UseVisualStyleBackColor = false;
		//
		// picPeak
		//
		this.picPeak.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.picPeak.BackColor = SystemColors.Window;
		this.picPeak.BorderStyle = BorderStyle.Fixed3D;
		this.picPeak.Cursor = Cursors.Default;
		this.picPeak.ForeColor = SystemColors.WindowText;
		this.picPeak.Location = new Point(8, 277);
		this.picPeak.Name = "picPeak";
		this.picPeak.RightToLeft = RightToLeft.No;
		this.picPeak.Size = new Size(63, 105);
		this.picPeak.TabIndex = 87;
		this.picPeak.TabStop = false;
		this.ToolTip1.SetToolTip(this.picPeak, "Amplituden-Verteilung in der/den markierten Vertonung(en)§04111§");
		this.picPeak.Visible = false;
		this.picPeak.Layout += new LayoutEventHandler(this.picPeak_Layout);
		//
		// picOscillation
		//
		this.picOscillation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.picOscillation.BackColor = SystemColors.Window;
		this.picOscillation.BorderStyle = BorderStyle.Fixed3D;
		this.picOscillation.Cursor = Cursors.Default;
		this.picOscillation.ForeColor = SystemColors.WindowText;
		this.picOscillation.Location = new Point(72, 277);
		this.picOscillation.Name = "picOscillation";
		this.picOscillation.RightToLeft = RightToLeft.No;
		this.picOscillation.Size = new Size(568, 105);
		this.picOscillation.TabIndex = 80;
		this.picOscillation.TabStop = false;
		this.ToolTip1.SetToolTip(this.picOscillation, "Schwingungskurve der markierten Vertonung(en)§04112§");
		this.picOscillation.Visible = false;
		//
		// picWavBits
		//
		this.picWavBits.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.picWavBits.BackColor = SystemColors.Window;
		this.picWavBits.BorderStyle = BorderStyle.Fixed3D;
		this.picWavBits.Cursor = Cursors.Default;
		this.picWavBits.ForeColor = SystemColors.WindowText;
		this.picWavBits.Location = new Point(8, 389);
		this.picWavBits.Name = "picWavBits";
		this.picWavBits.RightToLeft = RightToLeft.No;
		this.picWavBits.Size = new Size(632, 17);
		this.picWavBits.TabIndex = 91;
		this.picWavBits.TabStop = false;
		this.ToolTip1.SetToolTip(this.picWavBits, "Grafische Übersicht über die per Noise Gate geschnittene Sprachaufnahme§04113§");
		this.picWavBits.Visible = false;
		//
		// vscText_0
		//
		this.vscText_0.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
		this.vscText_0.Cursor = Cursors.Default;
		this.vscText_0.LargeChange = 1;
		this.vscText_0.Location = new Point(300, 1);
		this.vscText_0.Maximum = 32767;
		this.vscText_0.Name = "vscText_0";
		this.vscText_0.Size = new Size(13, 67);
		this.vscText_0.TabIndex = 0;
		this.vscText_0.Visible = false;
		//
		// vscText_1
		//
		this.vscText_1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
		this.vscText_1.Cursor = Cursors.Default;
		this.vscText_1.LargeChange = 1;
		this.vscText_1.Location = new Point(298, 2);
		this.vscText_1.Maximum = 32767;
		this.vscText_1.Name = "vscText_1";
		this.vscText_1.Size = new Size(13, 66);
		this.vscText_1.TabIndex = 1;
		this.vscText_1.Visible = false;
		//
		// picText_1
		//
		this.picText_1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.picText_1.BackColor = SystemColors.Window;
		this.picText_1.BorderStyle = BorderStyle.FixedSingle;
		this.picText_1.Cursor = Cursors.Default;
		this.picText_1.ForeColor = SystemColors.WindowText;
		this.picText_1.Location = new Point(1, 1);
		this.picText_1.Name = "picText_1";
		this.picText_1.RightToLeft = RightToLeft.No;
		this.picText_1.Size = new Size(311, 68);
		this.picText_1.TabIndex = 77;
		this.picText_1.TabStop = false;
		this.picText_1.Visible = false;
		//
		// picText_0
		//
		this.picText_0.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.picText_0.BackColor = SystemColors.Window;
		this.picText_0.BorderStyle = BorderStyle.FixedSingle;
		this.picText_0.Cursor = Cursors.Default;
		this.picText_0.ForeColor = SystemColors.WindowText;
		this.picText_0.Location = new Point(1, 1);
		this.picText_0.Name = "picText_0";
		this.picText_0.RightToLeft = RightToLeft.No;
		this.picText_0.Size = new Size(313, 68);
		this.picText_0.TabIndex = 76;
		this.picText_0.TabStop = false;
		this.picText_0.Visible = false;
		//
		// dgvItem
		//
		this.dgvItem.AllowUserToAddRows = false;
		this.dgvItem.AllowUserToDeleteRows = false;
		this.dgvItem.AllowUserToResizeColumns = false;
		this.dgvItem.AllowUserToResizeRows = false;
		this.dgvItem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.dgvItem.BorderStyle = BorderStyle.None;
		this.dgvItem.Location = new Point(1, 1);
		this.dgvItem.MultiSelect = false;
		this.dgvItem.Name = "dgvItem";
		this.dgvItem.ReadOnly = true;
		this.dgvItem.ScrollBars = ScrollBars.Vertical;
		this.dgvItem.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		this.dgvItem.Size = new Size(310, 163);
		this.dgvItem.TabIndex = 3;
		this.dgvItem.Text = "DataGridView2";
		this.dgvItem.Visible = false;
		//
		// dgvWavBit
		//
		this.dgvWavBit.AllowUserToAddRows = false;
		this.dgvWavBit.AllowUserToDeleteRows = false;
		this.dgvWavBit.AllowUserToResizeColumns = false;
		this.dgvWavBit.AllowUserToResizeRows = false;
		this.dgvWavBit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.dgvWavBit.BorderStyle = BorderStyle.None;
		this.dgvWavBit.Location = new Point(1, 1);
		this.dgvWavBit.Name = "dgvWavBit";
		this.dgvWavBit.ReadOnly = true;
		this.dgvWavBit.ScrollBars = ScrollBars.None;
		this.dgvWavBit.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		this.dgvWavBit.Size = new Size(310, 163);
		this.dgvWavBit.TabIndex = 2;
		this.dgvWavBit.Text = "DataGridView1";
		this.dgvWavBit.Visible = false;
		//
		// mnsMain
		//
		this.mnsMain.Items.AddRange(new ToolStripItem[] { this.mmuFile, this.mmuView, this.mmuSettings, this.mmuInfo });
		this.mnsMain.Location = new Point(0, 0);
		this.mnsMain.Name = "mnsMain";
		this.mnsMain.Size = new Size(664, 24);
		this.mnsMain.TabIndex = 14;
		this.mnsMain.Text = "MenuStrip1";
		//
		// mmuFile
		//
		this.mmuFile.DropDownItems.AddRange(new ToolStripItem[] { this.mmuFileSave, this.mmuSepFileCancel, this.mmuFileCancel });
		this.mmuFile.Name = "mmuFile";
		this.mmuFile.Size = new Size(86, 20);
		this.mmuFile.Text = "&Datei§04141§";
		//
		// mmuFileSave
		//
		this.mmuFileSave.Enabled = false;
		this.mmuFileSave.Name = "mmuFileSave";
		this.mmuFileSave.Size = new Size(308, 22);
		this.mmuFileSave.Text = "Zugeordnete Vertonungen &speichern§04144§";
		//
		// mmuSepFileCancel
		//
		this.mmuSepFileCancel.Name = "mmuSepFileCancel";
		this.mmuSepFileCancel.Size = new Size(305, 6);
		//
		// mmuFileCancel
		//
		this.mmuFileCancel.Name = "mmuFileCancel";
		this.mmuFileCancel.Size = new Size(308, 22);
		this.mmuFileCancel.Text = "&Beenden§04147§";
		//
		// mmuView
		//
		this.mmuView.DropDownItems.AddRange(new ToolStripItem[] { this.mmuViewWavBitsInfo, this.mmuViewShortcuts, this.mmuSepWavBitsInfo, this.mmuViewPeak, this.mmuViewOscillation, this.mmuViewWavBitsOverview });
		this.mmuView.Name = "mmuView";
		this.mmuView.Size = new Size(99, 20);
		this.mmuView.Text = "&Ansicht§04148§";
		//
		// mmuViewWavBitsInfo
		//
		this.mmuViewWavBitsInfo.CheckOnClick = true;
		this.mmuViewWavBitsInfo.Enabled = false;
		this.mmuViewWavBitsInfo.Name = "mmuViewWavBitsInfo";
		this.mmuViewWavBitsInfo.Size = new Size(305, 22);
		this.mmuViewWavBitsInfo.Text = "Genaue Angaben zum &Schneiden§04150§";
		//
		// mmuViewShortcuts
		//
		this.mmuViewShortcuts.Checked = true;
		this.mmuViewShortcuts.CheckOnClick = true;
		this.mmuViewShortcuts.CheckState = CheckState.Checked;
		this.mmuViewShortcuts.Enabled = false;
		this.mmuViewShortcuts.Name = "mmuViewShortcuts";
		this.mmuViewShortcuts.Size = new Size(305, 22);
		this.mmuViewShortcuts.Text = "&Tastaturbelegung und Schaltflächen§04151§";
		//
		// mmuSepWavBitsInfo
		//
		this.mmuSepWavBitsInfo.Name = "mmuSepWavBitsInfo";
		this.mmuSepWavBitsInfo.Size = new Size(302, 6);
		//
		// mmuViewPeak
		//
		this.mmuViewPeak.CheckOnClick = true;
		this.mmuViewPeak.Enabled = false;
		this.mmuViewPeak.Name = "mmuViewPeak";
		this.mmuViewPeak.Size = new Size(305, 22);
		this.mmuViewPeak.Text = "&Amplituden-Verteilung§04152§";
		//
		// mmuViewOscillation
		//
		this.mmuViewOscillation.Checked = true;
		this.mmuViewOscillation.CheckOnClick = true;
		this.mmuViewOscillation.CheckState = CheckState.Checked;
		this.mmuViewOscillation.Enabled = false;
		this.mmuViewOscillation.Name = "mmuViewOscillation";
		this.mmuViewOscillation.Size = new Size(305, 22);
		this.mmuViewOscillation.Text = "Schwingungs&kurve§04153§";
		//
		// mmuViewWavBitsOverview
		//
		this.mmuViewWavBitsOverview.Checked = true;
		this.mmuViewWavBitsOverview.CheckOnClick = true;
		this.mmuViewWavBitsOverview.CheckState = CheckState.Checked;
		this.mmuViewWavBitsOverview.Enabled = false;
		this.mmuViewWavBitsOverview.Name = "mmuViewWavBitsOverview";
		this.mmuViewWavBitsOverview.Size = new Size(305, 22);
		this.mmuViewWavBitsOverview.Text = "&Grafische Übersicht§04154§";
		//
		// mmuSettings
		//
		this.mmuSettings.DropDownItems.AddRange(new ToolStripItem[] { this.mmuSettingsNoiseGate });
		this.mmuSettings.Name = "mmuSettings";
		this.mmuSettings.Size = new Size(130, 20);
		this.mmuSettings.Text = "&Einstellungen§04156§";
		//
		// mmuSettingsNoiseGate
		//
		this.mmuSettingsNoiseGate.Name = "mmuSettingsNoiseGate";
		this.mmuSettingsNoiseGate.Size = new Size(171, 22);
		this.mmuSettingsNoiseGate.Text = "Noise &Gate§04157§";
		//
		// mmuInfo
		//
		this.mmuInfo.DropDownItems.AddRange(new ToolStripItem[] { this.mmuInfoWavCut });
		this.mmuInfo.Name = "mmuInfo";
		this.mmuInfo.Size = new Size(64, 20);
		this.mmuInfo.Text = "&?§04161§";
		//
		// mmuInfoWavCut
		//
		this.mmuInfoWavCut.Name = "mmuInfoWavCut";
		this.mmuInfoWavCut.Size = new Size(234, 22);
		this.mmuInfoWavCut.Text = "&Info zu dieser Funktion§04162§";
		//
		// pnlKeysWavBit
		//
		this.pnlKeysWavBit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.pnlKeysWavBit.Controls.Add(this.lblPlayBit);
		this.pnlKeysWavBit.Controls.Add(this.cmdPlayBitNext);
		this.pnlKeysWavBit.Controls.Add(this.cmdPlayBitCur);
		this.pnlKeysWavBit.Controls.Add(this.cmdPlayBitPrevious);
		this.pnlKeysWavBit.Location = new Point(8, 173);
		this.pnlKeysWavBit.Name = "pnlKeysWavBit";
		this.pnlKeysWavBit.Size = new Size(312, 96);
		this.pnlKeysWavBit.TabIndex = 4;
		this.pnlKeysWavBit.Visible = false;
		//
		// lblPlayBit
		//
		this.lblPlayBit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.lblPlayBit.AutoSize = true;
		this.lblPlayBit.BackColor = SystemColors.Control;
		this.lblPlayBit.Cursor = Cursors.Default;
		this.lblPlayBit.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		this.lblPlayBit.ForeColor = SystemColors.ControlText;
		this.lblPlayBit.Location = new Point(0, 4);
		this.lblPlayBit.Name = "lblPlayBit";
		this.lblPlayBit.RightToLeft = RightToLeft.No;
		this.lblPlayBit.Size = new Size(315, 14);
		this.lblPlayBit.TabIndex = 0;
		this.lblPlayBit.Text = "Tastaturkürzel zum Abspielen der Vertonungen:§04163§";
		//
		// cmdPlayBitNext
		//
		this.cmdPlayBitNext.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.cmdPlayBitNext.BackColor = SystemColors.Control;
		this.cmdPlayBitNext.Cursor = Cursors.Default;
		this.cmdPlayBitNext.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.cmdPlayBitNext.ForeColor = SystemColors.ControlText;
		this.cmdPlayBitNext.Location = new Point(0, 72);
		this.cmdPlayBitNext.Name = "cmdPlayBitNext";
		this.cmdPlayBitNext.RightToLeft = RightToLeft.No;
		this.cmdPlayBitNext.Size = new Size(312, 23);
		this.cmdPlayBitNext.TabIndex = 3;
		this.cmdPlayBitNext.Text = "d / Leertaste = nächste Vertonung§04164§";
		this.cmdPlayBitNext.UseVisualStyleBackColor = false;
		//
		// cmdPlayBitCur
		//
		this.cmdPlayBitCur.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.cmdPlayBitCur.BackColor = SystemColors.Control;
		this.cmdPlayBitCur.Cursor = Cursors.Default;
		this.cmdPlayBitCur.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.cmdPlayBitCur.ForeColor = SystemColors.ControlText;
		this.cmdPlayBitCur.Location = new Point(0, 48);
		this.cmdPlayBitCur.Name = "cmdPlayBitCur";
		this.cmdPlayBitCur.RightToLeft = RightToLeft.No;
		this.cmdPlayBitCur.Size = new Size(312, 23);
		this.cmdPlayBitCur.TabIndex = 2;
		this.cmdPlayBitCur.Text = "s = aktuelle Vertonung§04165§";
		this.cmdPlayBitCur.UseVisualStyleBackColor = false;
		//
		// cmdPlayBitPrevious
		//
		this.cmdPlayBitPrevious.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.cmdPlayBitPrevious.BackColor = SystemColors.Control;
		this.cmdPlayBitPrevious.Cursor = Cursors.Default;
		this.cmdPlayBitPrevious.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.cmdPlayBitPrevious.ForeColor = SystemColors.ControlText;
		this.cmdPlayBitPrevious.Location = new Point(0, 24);
		this.cmdPlayBitPrevious.Name = "cmdPlayBitPrevious";
		this.cmdPlayBitPrevious.RightToLeft = RightToLeft.No;
		this.cmdPlayBitPrevious.Size = new Size(312, 23);
		this.cmdPlayBitPrevious.TabIndex = 1;
		this.cmdPlayBitPrevious.Text = "a = vorige Vertonung§04166§";
		this.cmdPlayBitPrevious.UseVisualStyleBackColor = false;
		//
		// pnlKeysItem
		//
		this.pnlKeysItem.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.pnlKeysItem.Controls.Add(this.lblLinkText);
		this.pnlKeysItem.Controls.Add(this.cmdLinkCurDelete);
		this.pnlKeysItem.Controls.Add(this.cmdLinkCur);
		this.pnlKeysItem.Controls.Add(this.cmdLinkPreviousAdd);
		this.pnlKeysItem.Controls.Add(this.cmdLinkPrevious);
		this.pnlKeysItem.Location = new Point(328, 173);
		this.pnlKeysItem.Name = "pnlKeysItem";
		this.pnlKeysItem.Size = new Size(312, 96);
		this.pnlKeysItem.TabIndex = 5;
		this.pnlKeysItem.Visible = false;
		//
		// lblLinkText
		//
		this.lblLinkText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.lblLinkText.AutoSize = true;
		this.lblLinkText.BackColor = SystemColors.Control;
		this.lblLinkText.Cursor = Cursors.Default;
		this.lblLinkText.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		this.lblLinkText.ForeColor = SystemColors.ControlText;
		this.lblLinkText.Location = new Point(0, 4);
		this.lblLinkText.Name = "lblLinkText";
		this.lblLinkText.RightToLeft = RightToLeft.No;
		this.lblLinkText.Size = new Size(256, 14);
		this.lblLinkText.TabIndex = 0;
		this.lblLinkText.Text = "Markierte Vertonung(en) verknüpfen:§04167§";
		//
		// cmdLinkCurDelete
		//
		this.cmdLinkCurDelete.BackColor = SystemColors.Control;
		this.cmdLinkCurDelete.Cursor = Cursors.Default;
		this.cmdLinkCurDelete.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.cmdLinkCurDelete.ForeColor = SystemColors.ControlText;
		this.cmdLinkCurDelete.Location = new Point(0, 72);
		this.cmdLinkCurDelete.Name = "cmdLinkCurDelete";
		this.cmdLinkCurDelete.RightToLeft = RightToLeft.No;
		this.cmdLinkCurDelete.Size = new Size(312, 23);
		this.cmdLinkCurDelete.TabIndex = 4;
		this.cmdLinkCurDelete.Text = "DEL = Aktuelle Verknüpfung löschen§04168§";
		this.cmdLinkCurDelete.UseVisualStyleBackColor = false;
		//
		// cmdLinkCur
		//
		this.cmdLinkCur.BackColor = SystemColors.Control;
		this.cmdLinkCur.Cursor = Cursors.Default;
		this.cmdLinkCur.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		this.cmdLinkCur.ForeColor = SystemColors.ControlText;
		this.cmdLinkCur.Location = new Point(0, 48);
		this.cmdLinkCur.Name = "cmdLinkCur";
		this.cmdLinkCur.RightToLeft = RightToLeft.No;
		this.cmdLinkCur.Size = new Size(312, 23);
		this.cmdLinkCur.TabIndex = 3;
		this.cmdLinkCur.Text = "Enter = mit aktuellem Texteintrag§04169§";
		this.cmdLinkCur.UseVisualStyleBackColor = false;
		//
		// spcDgv
		//
		this.spcDgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.spcDgv.Location = new Point(8, 0);
		this.spcDgv.Name = "spcDgv";
		this.spcDgv.Panel1.Controls.Add(this.dgvWavBit);
		this.spcDgv.Panel2.Controls.Add(this.dgvItem);
		this.spcDgv.Size = new Size(632, 165);
		this.spcDgv.SplitterDistance = 312;
		this.spcDgv.SplitterWidth = 8;
		this.spcDgv.TabIndex = 92;
		//
		// spcAll
		//
		this.spcAll.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.spcAll.Font = new Font("Arial", 8.25f);
		this.spcAll.Location = new Point(8, 24);
		this.spcAll.Name = "spcAll";
		this.spcAll.Orientation = Orientation.Horizontal;
		this.spcAll.Panel1.Controls.Add(this.spcText);
		this.spcAll.Panel1.Font = new Font("Arial", 8.25f);
		this.spcAll.Panel2.Controls.Add(this.picPeak);
		this.spcAll.Panel2.Controls.Add(this.spcDgv);
		this.spcAll.Panel2.Controls.Add(this.pnlKeysWavBit);
		this.spcAll.Panel2.Controls.Add(this.picOscillation);
		this.spcAll.Panel2.Controls.Add(this.pnlKeysItem);
		this.spcAll.Panel2.Controls.Add(this.picWavBits);
		this.spcAll.Panel2.Font = new Font("Arial", 8.25f);
		this.spcAll.Size = new Size(648, 500);
		this.spcAll.SplitterDistance = 79;
		this.spcAll.SplitterWidth = 8;
		this.spcAll.TabIndex = 93;
		//
		// spcText
		//
		this.spcText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.spcText.Location = new Point(8, 8);
		this.spcText.Name = "spcText";
		this.spcText.Panel1.Controls.Add(this.vscText_0);
		this.spcText.Panel1.Controls.Add(this.picText_0);
		this.spcText.Panel2.Controls.Add(this.vscText_1);
		this.spcText.Panel2.Controls.Add(this.picText_1);
		this.spcText.Size = new Size(632, 70);
		this.spcText.SplitterDistance = 315;
		this.spcText.TabIndex = 78;
		//
		// wAudioCut
		//
		this.AutoScaleDimensions = new SizeF(96f, 96f);
		this.AutoScaleMode = AutoScaleMode.Dpi;
		this.BackColor = SystemColors.Control;
		this.ClientSize = new Size(664, 530);
		this.Controls.Add(this.spcAll);
		this.Controls.Add(this.mnsMain);
		this.Cursor = Cursors.Default;
		this.KeyPreview = true;
		this.Location = new Point(3, 22);
		this.MainMenuStrip = this.mnsMain;
		this.Name = "wAudioCut";
		this.RightToLeft = RightToLeft.No;
		this.ShowIcon = false;
		this.StartPosition = FormStartPosition.CenterParent;
		((ISupportInitialize)this.picPeak).EndInit();
		((ISupportInitialize)this.picOscillation).EndInit();
		((ISupportInitialize)this.picWavBits).EndInit();
		((ISupportInitialize)this.picText_1).EndInit();
		((ISupportInitialize)this.picText_0).EndInit();
		((ISupportInitialize)this.dgvItem).EndInit();
		((ISupportInitialize)this.dgvWavBit).EndInit();
		this.mnsMain.ResumeLayout(false);
		this.mnsMain.PerformLayout();
		this.pnlKeysWavBit.ResumeLayout(false);
		this.pnlKeysWavBit.PerformLayout();
		this.pnlKeysItem.ResumeLayout(false);
		this.pnlKeysItem.PerformLayout();
		this.spcDgv.Panel1.ResumeLayout(false);
		this.spcDgv.Panel2.ResumeLayout(false);
		this.spcDgv.ResumeLayout(false);
		this.spcAll.Panel1.ResumeLayout(false);
		this.spcAll.Panel2.ResumeLayout(false);
		this.spcAll.ResumeLayout(false);
		this.spcText.Panel1.ResumeLayout(false);
		this.spcText.Panel2.ResumeLayout(false);
		this.spcText.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

		this.Activated += new EventHandler(this.Form_Activated);
		this.Shown += new EventHandler(this.Form_Shown);
		this.FormClosing += new FormClosingEventHandler(this.wZWavCut_FormClosing);
		this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
		this.dgvItem.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvItem_CellMouseDown);
		this.dgvItem.KeyDown += new KeyEventHandler(this.dgvItem_KeyDown);
		this.dgvItem.Layout += new LayoutEventHandler(this.dgvItem_Layout);
		this.dgvItem.RowEnter += new DataGridViewCellEventHandler(this.dgvItem_RowEnter);
		this.dgvWavBit.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvWavBit_CellMouseDown);
		this.dgvWavBit.KeyDown += new KeyEventHandler(this.dgvWavBit_KeyDown);
		this.dgvWavBit.Layout += new LayoutEventHandler(this.dgvWavBit_Layout);
		this.dgvWavBit.MouseUp += new MouseEventHandler(this.dgvWavBit_MouseUp);
		this.dgvItem.MouseUp += new MouseEventHandler(this.dgvItem_MouseUp);
		this.picText_0.Paint += new PaintEventHandler(this.picText_0_Paint);
		this.picText_1.Paint += new PaintEventHandler(this.picText_1_Paint);
		this.picOscillation.Paint += new PaintEventHandler(this.picOscillation_Paint);
		this.picPeak.Paint += new PaintEventHandler(this.picPeak_Paint);
		this.picWavBits.Paint += new PaintEventHandler(this.picWavBits_Paint);
		this.FormClosing += new FormClosingEventHandler(this.wHint_FormClosing);
		this.mmuInfoWavCut.Click += new EventHandler(this.mmuInfoWavCut_Click);
		this.mmuViewShortcuts.CheckedChanged += new EventHandler(this.mmuViewVARIOUS_CheckedChanged);
		this.mmuViewWavBitsOverview.CheckedChanged += new EventHandler(this.mmuViewVARIOUS_CheckedChanged);
		this.mmuViewPeak.CheckedChanged += new EventHandler(this.mmuViewVARIOUS_CheckedChanged);
		this.mmuViewOscillation.CheckedChanged += new EventHandler(this.mmuViewVARIOUS_CheckedChanged);
		this.mmuViewWavBitsInfo.Click += new EventHandler(this.mmuViewWavBitsInfo_Click);
		this.mmuFileCancel.Click += new EventHandler(this.mmuFileCancel_Click);
		this.cmdPlayBitPrevious.Click += new EventHandler(this.cmdPlayBitPrevious_Click);
		this.cmdPlayBitCur.Click += new EventHandler(this.cmdPlayBitCur_Click);
		this.cmdPlayBitNext.Click += new EventHandler(this.cmdPlayBitNext_Click);
		this.cmdLinkCurDelete.Click += new EventHandler(this.cmdLinkCurDelete_Click);
		this.cmdLinkCur.Click += new EventHandler(this.cmdLinkCur_Click);
		this.cmdLinkPrevious.Click += new EventHandler(this.cmdLinkPrevious_Click);
		this.cmdLinkPreviousAdd.Click += new EventHandler(this.cmdLinkPreviousAdd_Click);
		this.vscText_0.ValueChanged += new EventHandler(this.vscText_0_ValueChanged);
		this.vscText_1.ValueChanged += new EventHandler(this.vscText_1_ValueChanged);
		this.mmuSettingsNoiseGate.Click += new EventHandler(this.mmuSettingsNoiseGate_Click);
		this.mmuFileSave.Click += new EventHandler(this.mmuFileSave_Click);
	}
}
