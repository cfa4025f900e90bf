/*
 * Lets the user choose a color scheme file, filter its colors by category, change, import, undo,
 * redo and save them, and see the result in a live preview. The form is a thin view over a uColors
 * instance held in mU, which owns the color data and the drawing. Handlers pass control state into
 * mU calls and then refresh controls from the results. Several mbChanging flags silence handlers
 * while the code itself sets controls, and mbInitializeDone keeps handlers idle during
 * construction. The constructor builds the lists and hands the preview painters to mU.New2. Show
 * prepares mU, fills both file combos, restores options, builds columns, loads the file and fills
 * the list before showing the form modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.GUI.Win;
using Vok.GUI.Win.Info;
using Vok.GUI.Win.Med;
using Vok.GUI.Win.VP;
using Vok.GUI.Win.Training.Sys;
using nForm = Vok.Core.cForms.nForm;

namespace Vok.GUI.Win.UI
{

	partial class wColors : Form
	{
		/// <summary>
		/// Identifies this form in every cFormsWin and session window call below.
		/// </summary>
		private const nForm meForm = nForm.Colors;
		
		private uColors mU;
		
		/// <summary>
		/// Handlers that refresh lists or columns return early while this is false, so events
		/// raised during construction never reach mU before mU.New2 has run.
		/// </summary>
		private bool mbInitializeDone;
		
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		
		private const int miSTART_WIDTH_px = 1024;
		private const int miSTART_HEIGHT_px = 728;
		
		/// <summary>
		/// Column widths in logical pixels; RefreshLvwColumns scales these with cOS.Pix, while the
		/// name column takes the remaining width unscaled.
		/// </summary>
		private const int miWIDTH_RGB_px = 80;
		private const int miWIDTH_HSB_px = 80;
		private const int miWIDTH_SAMPLE_px = 40;
		private const int miWIDTH_VSC_px = 24;
		
		/// <summary>
		/// Holds the four preview train labels in index order 0 to 3, so ColorsChanged can loop
		/// over them and the hover handlers can address them by index.
		/// </summary>
		private Label[] lblFrameTrainText;
		
		/// <summary>
		/// Snapshots of the RGB and HSB check boxes, taken only in RefreshLvwColumns, so item
		/// retrieval and drawing follow the columns that actually exist rather than a check box
		/// changed since.
		/// </summary>
		private bool mbShowingRGB;
		private bool mbShowingHSB;
		/// <summary>
		/// Each flag is set around code that changes its control, so that control's handler ignores
		/// the change.
		/// </summary>
		private bool mbChangingCboFile;
		private bool mbChangingChkShow;
		private bool mbChangingChkIgnoreBlack;
		private bool mbChangingChkSortByHue;
		private bool mbChangingLstCategory;
		private bool mbChangingLvwColors;
		/// <summary>
		/// Reentrancy guard, because changing column widths can raise lvwColors Layout, which calls
		/// RefreshLvwColumns again.
		/// </summary>
		private bool mbRefreshLvwColumnsBusy;
		
		private cIpaWin mIpa = new cIpaWin();
		
		internal wColors(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uColors(mSession);
			
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			
			// Must follow InitializeComponent, because the labels are still null before it runs;
			// ColorsChanged below relies on this array.
			lblFrameTrainText = new Label[] {
				lblFrameTrain_0, lblFrameTrain_1, lblFrameTrain_2, lblFrameTrain_3
			};
			

			mControlsV7 = new cControlsV7Win(this, null, new Button[0]);
			cUIWin.Res(mSession, this, ToolTip1, nForm.Colors, mUI.Res(6340, "Farbschema auswählen und bearbeiten"));
			
			ColorsChanged(cColors.nResolveMode.FirstTimeStoreColors);
			
			cHelpWin.SetHintImg(this, picHint);
			

			if (gM.Skin.V7)
			{
				picExample.BackColor = cSkinWin.moCONTENT_BACK;
			}
			
			
			// Items are separated by '#'. CurExample casts the selected index directly to
			// uColors.nExample, so the item order must match that enum.
			gF.CboFill(cboPicExample, mUI.Res(6341,
		          "(Keine)" +
		          "#Rahmenfenster" +
		          "#Normales Fenster / Registerkarten" +
		          "#V+einträge: Tabellen und Lücken" +
		          "#Spracherkenner: Auswertung" +
		          "#Zuordnen: Linien" +
		          "#Kreuzworträtsel (quadratisch)" +
		          "#Kreuzworträtsel (sechseckig)" +
		          "#Kreuzworträtsel (achteckig)" +
		          "#Suchrätsel (quadratisch)" +
		          "#Suchrätsel (sechseckig)" +
		          "#Suchrätsel (achteckig)" +
		          "#Memo: Kärtchen" +
		          "#Auswertung: Fehlerdiagramm" +
		          "#Auswertung: Zeitdiagramm" +
		          "#Kärtchen drucken: Layout-Vorschau" +
		          "#Liste drucken: Layout-Vorschau" +
		          "#Liste drucken: Musterzeile" +
		          "#Lernsystem" +
		          "#Tutorsystem" +
		          "#Prüfung" +
		          "#Lautschrift-Tabelle"), 0);
			
			mbChangingLstCategory = true;
			lstCategory.Items.Clear();
			// Category numbers run from 1 to 29. List index i holds category i+1, which is why
			// RefreshColorList uses a 30-slot array.
			for (var by = 1; by <= 29; by++) {
				lstCategory.Items.Add(cColors.CategoryName(by, mUI));
			}
			mbChangingLstCategory = false;
			
			
			gF.CboFill(cboExample, mUI.Res(6342, "Beispiel 1#Beispiel 2#Beispiel 3"), 0);
			
			lstExample.Items.Clear();
			lstExample.Items.Add(mUI.Res(6343, "Beispiel 1"), true);
			lstExample.Items.Add(mUI.Res(6344, "Beispiel 2"), false);
			lstExample.Items.Add(mUI.Res(6345, "Beispiel 3"), false);
			
			// Until construction ends, this takes cMonoProblemWin.EarlyInitializeDone, and the
			// Size overrides pass that value on while SetFrmBounds resizes the form.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			cFormsWin.SetFrmBounds(this, miSTART_WIDTH_px, miSTART_HEIGHT_px);
			
			tabColors.SelectedTab = tpgCategory;
			
			// The graph, the two further painters and the exam painter all draw into picExample;
			// mU.New2 receives them and uses them for the drawn examples.
			var loVDisp = new cVDispWin(mSession, picExample, vscExample);
			var loGraphA = cSkinWin.CreateGraph(picExample, ToolTip1, this.BackColor, cGraphWinBase.nContentAlignX.Center);
			var loGraphB = cSkinWin.CreateGraph(picExample, ToolTip1, this.BackColor, cGraphWinBase.nContentAlignX.Center);
			var loExam = cSkinWin.CreateExam(picExample, ToolTip1, true, Training.cExamWinBase.nContentAlignX.Center, Training.cExamWinBase.nContentAlignY.Center);
			mU.New2(loVDisp, loGraphA, loGraphB, loExam);
			
			mbInitializeDone = true;
		}
		
		
		internal void Show(uColors.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);
			
			RefreshFileList(mU.DefaultColorFileCapt);
			
			// Runs after RefreshFileList because it selects cboTransferFile by text, which needs
			// the items present. RefreshLvwColumns then sets the RGB and HSB snapshots before
			// RefreshColorList makes items retrievable.
			FromWinOpt(mSession.mWinOpt.mColors);
			
			RefreshLvwColumns(false);
			FileChanged();
			RefreshColorList(null);
			
			mSession.W.ShowModalForm(nForm.Colors, this);
		}


		//Overrides -------------
		
		public new Size Size {
			get {
				return base.Size;
			}
			set {
				// Hides Form.Size so size changes made through this type go through cFormsWin
				// together with the init state.
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
				base.Size = value;
			}
		}

		public new Size ClientSize {
			get {
				return base.ClientSize;
			}
			set {
				// InitializeComponent's this.ClientSize assignment binds to this setter, because
				// the call is made through the wColors type.
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
				base.ClientSize = value;
			}
		}
		

		
		//Events -------------
		
		private void Form_Activated(object sender, EventArgs e)
		{
			cFormsWin.FormActivated(this, meForm);
		}

		private void Form_Shown(object sender, EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);
			
			gM.OS.CursorSetDefault();

			mSession.SetHelpTopic(this, cHelp.nTopic.Colors);
		}
		
		private void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Key 27 is Escape. With KeyPreview on, the form sees it before the focused control
			// and handles it exactly like the Close button.
			if (e.KeyChar == 27) {
				cmdCancel_Click(null, null);
				e.Handled = true;
			}
		}
		
		private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession, false);
			// Cancelling stops the standard help-cursor mode; only the program's own hint is
			// shown.
			e.Cancel = true;
		}
		

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			// The default entry at index 0 is passed as an empty caption.
			string lsColorFileCapt_after_Cancel = CboFileFirstItemSelected ? "" : cboFile.Text;
			mU.Cancel(lsColorFileCapt_after_Cancel);
			
			ToWinOpt(mSession.mWinOpt.mColors);
			
			HideForm();
		}

		private void HideForm()
		{
			mSession.W.FormHide(this, meForm);
		}

		
		private void RefreshFileList(string vsNewFileCapt = "", bool vbLoadFile = false)
		{
			var lsColorFileCapts = mU.ColorFiles;

			// An explicit caption wins. Otherwise the current selection is kept if the refreshed
			// list still holds it.
			string lsLastValue = gV.StrHasContent(vsNewFileCapt) ? vsNewFileCapt : cboFile.Text;
			RefreshFileList(cboFile, lsLastValue, lsColorFileCapts);
			
			RefreshFileList(cboTransferFile, cboTransferFile.Text, lsColorFileCapts);
			
			// With vbLoadFile the newly selected scheme is loaded; otherwise only the button
			// states are updated.
			if (vbLoadFile) {
				FileChanged();
			} else {
				EnableControls();
			}
		}
		
		private void RefreshFileList(ComboBox vcbo, string vsLastValue, string[] vsColorFileCapts)
		{
			// Silences cboFile_SelectedIndexChanged while the items are rebuilt; cboTransferFile
			// has no handler, so there the flag has no effect.
			mbChangingCboFile = true;
			
			vcbo.Items.Clear();
			
			vcbo.Items.Add(mUI.Res(6358, "(Voreinstellung)"));
			if (vsColorFileCapts != null  &&  vsColorFileCapts.Length > 0) {
				vcbo.Items.AddRange(vsColorFileCapts);
			}

			int liIndex = gF.CboIndexOf(vcbo, vsLastValue, true);
			// Example: a caption that is no longer listed gives -1 here, which falls back to 0,
			// the default scheme.
			int liSelectedIndex = Math.Max(liIndex, 0);//Index 0 entspricht dem 1. Eintrag des Farbschema-Inhalts (default), -1 der nicht verfuegbar [= ungueltig] ist

			gF.SetCbo(vcbo, liSelectedIndex);
			
			mbChangingCboFile = false;
		}
		
		
		private void lvwColors_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}

		private void lvwColors_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			// Returning false for the whole row makes the ListView draw each cell through
			// lvwColors_DrawSubItem.
			e.DrawDefault = false;
		}
		
		private void lvwColors_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			// mU either paints the cell itself, asks for the text only, or leaves the cell to
			// default drawing, based on the column and the current snapshots.
			uColors.nDrawSubItemResult leResult = mU.LvwColors_DrawSubItem(e.Graphics, e.ItemIndex, lvwColors.SelectedIndices.Contains(e.ItemIndex), e.ColumnIndex, e.Bounds, chkSortByHue.Checked, mbShowingRGB, mbShowingHSB);
			
			if (leResult == uColors.nDrawSubItemResult.DrawTextOnly) {
				e.DrawText(TextFormatFlags.NoPadding);
			}
			
			e.DrawDefault = leResult == uColors.nDrawSubItemResult.DrawDefault;
		}
		
		private void lvwColors_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			// Ignores the selection changes that RefreshColorList causes while it resizes the
			// virtual list.
			if (!mbInitializeDone  ||  mbChangingLvwColors) return;
				
			if (tabColors.SelectedTab != tpgExample) {
				tabColors.SelectedTab = tpgExample;
			}
			
			int liItemsAnzahlSelected = lvwColors.SelectedIndices.Count;
			// Changing a color needs exactly one row, while transferring needs at least one.
			cmdChangeColor.Enabled = liItemsAnzahlSelected == 1;
			cmdTransferToSelection.Enabled = liItemsAnzahlSelected > 0;
			
			// The example only follows the selection when automatic mode is on and exactly one row
			// is selected.
			if (!chkAutoExample.Checked  ||  liItemsAnzahlSelected != 1) return;
			
			var leExampleToShow = uColors.ExampleOfColor(mU.CurColorType(LvwColorsSelectedIndex));
			if (mU.DisplayDifferentExample(CurExample, leExampleToShow)) {
				// Compares first so an unchanged index is not set again, which would prepare and
				// redraw the same example.
				if (cboPicExample.SelectedIndex != (int)leExampleToShow) {
					gF.SetCbo(cboPicExample, (int)leExampleToShow);
				}
			}
		}
		
		private void lvwColors_Layout(object sender, LayoutEventArgs e)
		{
			// Before the first full build there are no columns, so Columns[1] would not exist.
			if (mbInitializeDone  &&  lvwColors.Columns.Count > 0) {
				RefreshLvwColumns(true);
			}
		}
		
		private void lvwColors_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right) ChangeColor();
		}
		
		private void lvwColors_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			string[] sa = mU.LvwColors_RetrieveVirtualItem(e.ItemIndex, mbShowingRGB, mbShowingHSB);
			
			// e.Item is set only when mU supplies the cell texts for this index.
			if (sa != null) {
				e.Item = new ListViewItem(sa);
			}
		}


		private void cmdChangeColor_Click(object sender, EventArgs e)
		{
			ChangeColor();
		}

		
		private void ChangeColor()
		{
			// An empty list means no colors are listed, for example because no category is
			// checked, so the user is sent back to the category list instead.
			if (lvwColors.Items.Count == 0) {
				tabColors.SelectedTab = tpgCategory;
				gF.SecureSetFocus(lstCategory);
				mUI.MsgBoxWithProgramTitle(mUI.Res(6349, "Bitte wählen Sie ein oder mehrere Kategorien aus, deren Farben Sie bearbeiten möchten!"));
				return;
			}
			
			// LvwColorsSelectedIndex is -1 unless exactly one row is selected. A null result means
			// nothing changed; otherwise only the affected index range is redrawn.
			uColors.cChangeColorResult cr = mU.CmdChangeColor(chkChangeIdenticalColors.Checked, LvwColorsSelectedIndex);
			
			if (cr != null) {
				EnableControls();
				lvwColors.RedrawItems(cr.RedrawItemMin, cr.RedrawItemMax, false);
				RefreshExample();
			}
		}
		

		private void cboExample_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Wired to cboPicExample in the designer, not to cboExample. The example is prepared
			// for the picture's current size, then shown.
			mU.PrepareExample(CurExample, picExample.ClientSize);
			RefreshExample();
		}

		private void picExample_Paint(object sender, PaintEventArgs e)
		{
			mU.PicExample_Paint(e.Graphics, CurExample, picExample.ClientSize);
		}


		private void cmdTransferToSelection_Click(object sender, EventArgs e)
		{
			if (lvwColors.Items.Count == 0) {
				tabColors.SelectedTab = tpgCategory;
				gF.SecureSetFocus(lstCategory);
				mUI.MsgBoxWithProgramTitle(mUI.Res(6353, "Bitte wählen Sie ein oder mehrere Kategorien aus, deren Farben Sie bearbeiten möchten!"));
				return;
			}

			TransferColors(false);
		}
		
		private void cmdTransferToAll_Click(object sender, EventArgs e)
		{
			TransferColors(true);
		}
		
		private void TransferColors(bool vbAll)
		{
			// Copies the selected indices into an int array for mU. Index 0 of the transfer combo
			// is the default scheme, which mU is told through the boolean argument.
			var lsList = new System.Collections.Generic.List<int>();
			foreach (int i in lvwColors.SelectedIndices) {
				lsList.Add(i);
			}
			
			uColors.cChangeColorResult cr = mU.TransferColors2(vbAll, lsList.ToArray(), cboTransferFile.SelectedIndex == 0, cboTransferFile.Text);
			if (cr == null) return;
			
			EnableControls();
			// A transfer to all colors repaints the whole list; a partial one repaints only the
			// reported range.
			if (cr.RedrawAllItems) lvwColors.Refresh();
			else if (cr.RedrawSomeItems) {
				lvwColors.RedrawItems(cr.RedrawItemMin, cr.RedrawItemMax, false);
			}
			
			RefreshExample();
		}
		

		private void EnableControls()
		{
			cmdChangeUndo.Enabled = mU.CanUndo;
			cmdChangeRedo.Enabled = mU.CanRedo;
			
			bool lbCurFileChanged = mU.CurFileChanged;
			// While unsaved changes exist, switching, copying and deleting schemes are locked. The
			// default scheme at index 0 can only be saved under a new name or deleted never; for
			// example, an edited default scheme enables Save As and Reject but not Save.
			cboFile.Enabled = !lbCurFileChanged;
			cmdFileCopy.Enabled = !lbCurFileChanged;
			cmdFileDelete.Enabled = !lbCurFileChanged  &&  cboFile.SelectedIndex > 0;
			cmdChangesSaveAs.Enabled = lbCurFileChanged;
			cmdChangesSave.Enabled = lbCurFileChanged  &&  cboFile.SelectedIndex > 0;
			cmdChangesReject.Enabled = lbCurFileChanged;
		}
		
		
		private void cmdChangeUndo_Click(object sender, EventArgs e)
		{
			// mU calls RedrawItem for each row it reverts and returns true only if something was
			// undone.
			if (mU.CmdChangeUndo(RedrawItem)) {
				EnableControls();
				RefreshExample();
			}
		}


		private void cmdChangeRedo_Click(object sender, EventArgs e)
		{
			if (mU.CmdChangeRedo(RedrawItem)) {
				EnableControls();
				RefreshExample();
			}
		}


		private void cboFile_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mbInitializeDone  &&  !mbChangingCboFile) {
				FileChanged();
			}
		}

		
		private void cmdFileCopy_Click(object sender, EventArgs e)
		{
			string lsNewColorFileCapt = mU.CmdFileCopy(CboFileFirstItemSelected, CurColorPth);
			// An empty caption means no copy was made. Otherwise both combos are refilled, keeping
			// the current selection.
			if (string.IsNullOrEmpty(lsNewColorFileCapt)) {
				gF.SecureSetFocus(cboFile);
				return;
			}
			
			RefreshFileList();
		}
		
		private void cmdFileDelete_Click(object sender, EventArgs e)
		{
			// The default scheme cannot be deleted. After deletion the stale caption is no longer
			// found, so the combo falls back to the default scheme and loads it.
			if (cboFile.SelectedIndex <= 0) return;
			
			if (mU.CmdFileDelete(cboFile.Text, CurColorPth)) {
				RefreshFileList("", true);
			}
		}

		
		private void cmdChangesSave_Click(object sender, EventArgs e)
		{
			if (cboFile.SelectedIndex <= 0) return;
			
			if (mU.CmdChangesSave(cboFile.Text, CurColorPth)) {
				EnableControls();
			}
		}
		
		private void cmdChangesSaveAs_Click(object sender, EventArgs e)
		{
			string lsNewColorFileCapt = mU.CmdChangesSaveAs();
			if (gV.StrHasContent(lsNewColorFileCapt)) {
				RefreshFileList();
				// Selects the newly saved scheme by caption and loads it, then returns to the
				// category tab.
				RefreshFileList(lsNewColorFileCapt, true);
				tabColors.SelectedTab = tpgCategory;
				EnableControls();
			}
		}


		private void cmdChangesReject_Click(object sender, EventArgs e)
		{
			// Reloading the current file through FileChanged drops the unsaved edits once the user
			// confirms.
			if (mU.ConfirmDiscardChanges(cboFile.Text)) {
				FileChanged();
			}
		}

		
		
		private void lblFrameTrain_1_MouseLeave(object sender, EventArgs e)
		{
			// Hover preview: label 1 swaps between TrainTextQU and TrainTextAN, and label 2
			// between FrameTextNorm and TrainTextAN, matching the colors ColorsChanged assigns.
			lblFrameTrainText[1].ForeColor = mSession.mColors.Col(cColors.nType.TrainTextQU);
		}

		private void lblFrameTrain_1_MouseMove(object sender, MouseEventArgs e)
		{
			lblFrameTrainText[1].ForeColor = mSession.mColors.Col(cColors.nType.TrainTextAN);
		}

		private void lblFrameTrain_2_MouseLeave(object sender, EventArgs e)
		{
			lblFrameTrainText[2].ForeColor = mSession.mColors.Col(cColors.nType.FrameTextNorm);
		}
		
		private void lblFrameTrain_2_MouseMove(object sender, MouseEventArgs e)
		{
			lblFrameTrainText[2].ForeColor = mSession.mColors.Col(cColors.nType.TrainTextAN);
		}
		
		

		private void cmdCategoryAll_Click(object sender, EventArgs e)
		{
			// Checking all items raises ItemCheck per item; the flag suppresses those so the list
			// is rebuilt once afterwards.
			mbChangingLstCategory = true;
			gF.LstCheck(lstCategory, true);
			mbChangingLstCategory = false;
			
			RefreshColorList(null);
		}
		
		private void cmdCategoryNone_Click(object sender, EventArgs e)
		{
			mbChangingLstCategory = true;
			gF.LstCheck(lstCategory, false);
			mbChangingLstCategory = false;
			
			RefreshColorList(null);
		}

		
		private void lstCategory_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (mbInitializeDone  &&  !mbChangingLstCategory) {
				// ItemCheck fires before the state changes, so the event is passed on for its
				// NewValue.
				RefreshColorList(e);
			}
		}
		

		private void chkIgnoreBlack_CheckedChanged(object sender, EventArgs e)
		{
			if (mbInitializeDone  &&  !mbChangingChkIgnoreBlack) {
				RefreshColorList(null);
			}
		}
		
		private void chkSortByHue_CheckedChanged(object sender, EventArgs e)
		{
			if (mbInitializeDone  &&  !mbChangingChkSortByHue) {
				RefreshColorList(null);
			}
		}

		
		private void RefreshColorList(ItemCheckEventArgs e)
		{
			// Slot j = i + 1 holds category j, and slot 0 stays false. Example: checking item 4
			// sets slot 5 from e.NewValue, because GetItemChecked(4) still returns the old state.
			var lbCategoryChecked = new bool[30];
			int j;
		
			for (int i = 0; i < lstCategory.Items.Count; i++) {
				j = i + 1;
				
				if (e != null  &&  i == e.Index) {
					lbCategoryChecked[j] = e.NewValue == CheckState.Checked;
				} else {
					lbCategoryChecked[j] = lstCategory.GetItemChecked(i);
				}
			}
			

			int liListCount = mU.RefreshColorList2(lbCategoryChecked, chkIgnoreBlack.Checked, chkSortByHue.Checked);
			
			

			mbChangingLvwColors = true;
			
			// Going through 0 makes the list drop its cached rows even when the new count equals
			// the old one.
			lvwColors.VirtualListSize = 0;
			lvwColors.VirtualListSize = liListCount;
			lvwColors.Scrollable = false; 
			lvwColors.Scrollable = true; 
			
			mbChangingLvwColors = false;
		}

		
		
		
		private void imgHint_Click(object sender, EventArgs e)
		{
			mU.ImgHint_Click();
		}
		
		private void chkSHOW_CheckedChanged(object sender, EventArgs e)
		{
			if (mbInitializeDone  &&  !mbChangingChkShow) {
				// A changed check box alters the number of columns, so the columns are rebuilt
				// rather than resized.
				RefreshLvwColumns(false);
			}
		}
		
		//Funktionen -------------------------------

		internal void FromWinOpt(cWinOptColors vOpt)
		{
			// The flags stop each restore from triggering a refresh; Show refreshes once
			// afterwards. The identical-colors and auto-example boxes have no handlers, so they
			// need no flag.
			mbChangingChkShow = true;
			chkShowRGB.Checked = vOpt.mbShowRGB;
			chkShowHSB.Checked = vOpt.mbShowHSB;
			mbChangingChkShow = false;

			mbChangingChkIgnoreBlack = true;
			chkIgnoreBlack.Checked = vOpt.mbIgnoreBlack;
			mbChangingChkIgnoreBlack = false;

			mbChangingChkSortByHue = true;
			chkSortByHue.Checked = vOpt.mbSortByHue;
			mbChangingChkSortByHue = false;

			chkChangeIdenticalColors.Checked = vOpt.mbChangeIdenticalColors;
			chkAutoExample.Checked =  vOpt.mbAutoExample;

			mbChangingLstCategory = true;
			gF.SetLst(lstCategory, vOpt.msCategory);
			mbChangingLstCategory = false;

			mbChangingCboFile = true;
			gF.SetCbo(cboTransferFile, vOpt.msTransferFile, true);
			mbChangingCboFile = false;
		}
		
		private void ToWinOpt(cWinOptColors vOpt)
		{
			vOpt.mbShowRGB = chkShowRGB.Checked;
			vOpt.mbShowHSB = chkShowHSB.Checked;
			
			vOpt.mbIgnoreBlack = chkIgnoreBlack.Checked;
			vOpt.mbSortByHue = chkSortByHue.Checked;
			vOpt.mbChangeIdenticalColors = chkChangeIdenticalColors.Checked;
			vOpt.mbAutoExample = chkAutoExample.Checked;

			vOpt.msCategory = gF.StrOfLst(lstCategory, vOpt.msCategory);

			vOpt.msTransferFile = gF.StrOfCboItem(cboTransferFile.SelectedItem);
		}
		
		internal void ColorsChanged(cColors.nResolveMode veMode)
		{
			// Applies the scheme to the form's controls. The frame preview labels are then colored
			// by hand, because they show specific scheme colors.
			mSession.W.ResolveColors(this, meForm, veMode);

			lblExampleWarning.BackColor = mSession.mColors.Col(cColors.nType.SystemWindow);
			lblExampleWarning.ForeColor = mSession.mColors.Col(cColors.nType.SystemWindowText);

			
			lblFrameFile.BackColor = mSession.mColors.Col(cColors.nType.FrameLine);
			lblFrameTrain.BackColor = mSession.mColors.Col(cColors.nType.FramePicTrain);
			
			for (var i = 0; i <= 3; i++) {
				lblFrameTrainText[i].BackColor = mSession.mColors.Col(cColors.nType.FramePicTrain);
				lblFrameTrainText[i].ForeColor = mSession.mColors.Col(cColors.nType.FrameTextNorm);
			}
			
			// Overrides the loop's text color for labels 1 and 3 only.
			lblFrameTrainText[1].ForeColor = mSession.mColors.Col(cColors.nType.TrainTextQU);
			lblFrameTrainText[3].ForeColor = mSession.mColors.Col(cColors.nType.TextWrong);
			lblFrameTask.BackColor = mSession.mColors.Col(cColors.nType.FrameTask);
			lblFrameSymbol.BackColor = mSession.mColors.Col(cColors.nType.FrameSymbolNorm);
		}
		

		private uColors.nExample CurExample {
			get {
				// Returns None when nothing is selected (-1); otherwise the index maps directly
				// onto the enum.
				if (cboPicExample.SelectedIndex >= 0) {
					return (uColors.nExample)cboPicExample.SelectedIndex;
				}
				return uColors.nExample.None;
			}
		}
		
		private string CurColorPth {
			get {
				return mU.ColorPth(cboFile.Text);
			}
		}
		
		private bool CboFileFirstItemSelected {
			get {
				return cboFile.SelectedIndex == 0;
			}
		}
		
		private int LvwColorsSelectedIndex {
			get {
				// Returns -1 unless exactly one row is selected, which mU treats as no single
				// target.
				if (lvwColors.SelectedIndices.Count != 1) return -1;
				return lvwColors.SelectedIndices[0];
			}
		}
		
		/// <summary>
		/// Passed to mU for undo and redo so it can repaint each row it changes.
		/// </summary>
		private void RedrawItem(int vjItem, bool vbInvalidateOnly)
		{
			lvwColors.RedrawItems(vjItem, vjItem, vbInvalidateOnly);
		}



		private void RefreshExample()
		{
			// Cleared before every example so the previous example's tooltip and scroll bar do not
			// carry over.
			ToolTip1.SetToolTip(picExample, "");
			vscExample.Visible = false;

			// Reapplies the colors so the panel previews show the edited colors.
			ColorsChanged(cColors.nResolveMode.RefreshFromTag);
			

			// Frame and Controls are real control panels. Every other example is drawn into
			// picExample.
			switch (CurExample) {
				case uColors.nExample.Frame:
					pnlExampleFrame.Visible = true;
					pnlExampleWindow.Visible = false;
					picExample.Visible = false;
					break;
				case uColors.nExample.Controls:
					pnlExampleFrame.Visible = false;
					pnlExampleWindow.Visible = true;
					picExample.Visible = false;
					break;
				default:
					pnlExampleFrame.Visible = false;
					pnlExampleWindow.Visible = false;
					picExample.Visible = true;
					break;
			}
			
			// Invalidate leads to picExample_Paint, where mU draws the chosen example.
			mU.RefreshExample2(CurExample, picExample.ClientSize);
			picExample.Invalidate();
		}
		
		
		private void RefreshLvwColumns(bool vbWidthOnly)
		{
			if (mbRefreshLvwColumnsBusy) return;
			
			try {
				mbRefreshLvwColumnsBusy = true;
				lvwColors.SuspendLayout();
				
				mbShowingRGB = chkShowRGB.Checked;
				mbShowingHSB = chkShowHSB.Checked;
	
				// Example: with a width of 286 this gives 286 - 40 - 24 = 222; with both RGB and
				// HSB shown it gives 222 - 80 - 80 - 40 = 22 for the name column.
				int liWidth = lvwColors.Width - miWIDTH_SAMPLE_px - miWIDTH_VSC_px;
				if (mbShowingRGB) liWidth -= miWIDTH_RGB_px;
				if (mbShowingHSB) liWidth -= miWIDTH_HSB_px;
				if (mbShowingRGB || mbShowingHSB) liWidth -= miWIDTH_SAMPLE_px;
	
				if (vbWidthOnly) {
					// Resizes in place and assumes the existing columns match the snapshots:
					// sample, name, then RGB, HSB and a trailing sample column when shown.
					lvwColors.Columns[0].Width = cOS.Pix(miWIDTH_SAMPLE_px);
					lvwColors.Columns[1].Width = liWidth;
					int lj = 1;
					if (mbShowingRGB) {
						lj += 1;
						lvwColors.Columns[lj].Width = cOS.Pix(miWIDTH_RGB_px);
					}
					if (mbShowingHSB) {
						lj += 1;
						lvwColors.Columns[lj].Width = cOS.Pix(miWIDTH_HSB_px);
					}
					if (mbShowingRGB || mbShowingHSB) {
						lj += 1;
						lvwColors.Columns[lj].Width = cOS.Pix(miWIDTH_SAMPLE_px);
					}
				} else {
					lvwColors.Columns.Clear();
					lvwColors.Columns.Add(" ", cOS.Pix(miWIDTH_SAMPLE_px), HorizontalAlignment.Left);
					lvwColors.Columns.Add(mUI.Res(6372, "Farbe"), liWidth, HorizontalAlignment.Left);
					if (mbShowingRGB) { 
						lvwColors.Columns.Add(mUI.Res(6373, "RGB"), cOS.Pix(miWIDTH_RGB_px), HorizontalAlignment.Left);
					}
					if (mbShowingHSB) {
						lvwColors.Columns.Add(mUI.Res(6374, "FSH"), cOS.Pix(miWIDTH_HSB_px), HorizontalAlignment.Left);
					}
					if (mbShowingRGB || mbShowingHSB) {
						lvwColors.Columns.Add("", cOS.Pix(miWIDTH_SAMPLE_px), HorizontalAlignment.Left);
					}
				}
			} catch {
			} finally {
				// Always clears the guard and resumes layout, even when resizing fails.
				mbRefreshLvwColumnsBusy = false;
				lvwColors.ResumeLayout();
			}
		}
		
		
		public void FileChanged()
		{
			// Nothing on screen changes if mU cannot load the file.
			if (!mU.LoadFile(CurColorPth)) return;
			
			lvwColors.Refresh();
			
			// For a named scheme, ~1 is replaced by its caption, so the Save button names the file
			// it writes.
			cmdChangesSave.Text = CboFileFirstItemSelected ?
				mUI.Res(6359, "Änderungen &speichern") :
				gV.Tx( mUI.Res(6360, "Änderungen in ~1 &speichern"), cboFile.Text);
				
				
			EnableControls();
			RefreshExample();
		}
	}
}
