/*
 * A dialog for choosing pictures for the backs of memo cards: six picture slots for question
 * cards, six for answer cards, and options for how the cards are arranged. The list lstWmfs feeds
 * the preview picWmfs, and a selection that loads without error becomes mCurFileItem. The add
 * buttons hand that item to mU, and the slot it names copies the preview's image. Show rebuilds
 * every slot from mU, runs the form modally and returns mU.Result. OK fills an empty side, commits
 * through mU.OK2 and writes the options, while Cancel goes through mU.Cancel2.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
using System.Drawing;
using Vok.Core;
using Vok.Core.Training.Memo;
using Vok.Core.Med.Pic;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.UI;
using System.ComponentModel;
using Vok.GUI.Win.Med.Pic;

namespace Vok.GUI.Win.Training.Memo
{


	//
	// Einstellungen für Memo-Klassen: Auswahl der Bilder
	//

	internal class wMemoImages : Form
	{

		// Das eigentliche Create()-Ereignis.
		// Achtung: Das Created-Attribut von Me kann erst nach dem Create()-Ereignis abgefragt werden!
		internal wMemoImages(cSessionWin vSession)
		{
			// The session is stored first because the uMemoImages created just below receives it,
			// and the resource and colour calls later read mSession and mUI.
			mSession = vSession;
			mUI = mSession.mUI;

			// Initialisierung der Felder mit Initialisierungen verlassen:
			if (!InstanceFieldsInitialized) {
				// The guard ensures mU is created once, before InitializeComponent runs.
				mU = new Vok.Core.Training.Memo.uMemoImages(mSession);
				InstanceFieldsInitialized = true;
			}
			// Every control field is null until this call, so the slot arrays, bounds and list
			// filling must come after it.
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			// From here until the last line of the constructor, the flag holds
			// cMonoProblemWin.EarlyInitializeDone, so the list handler acts on selection changes
			// during this span only when that value is true.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			// Array-Variablen:
			mpicForQ = new[] {
				picForQ_0,
				picForQ_1,
				picForQ_2,
				picForQ_3,
				picForQ_4,
				picForQ_5
			};
			// Array position i holds the control named with suffix _i, so a slot number from mU
			// addresses its PictureBox directly.
			mpicForA = new[] {
				picForA_0,
				picForA_1,
				picForA_2,
				picForA_3,
				picForA_4,
				picForA_5
			};
			// Übereinstimmung zwischen kMemoImages.cWmfCountMax und dem Array-Index:
			gM.AssertTrue(mpicForQ.Length == 6);
			gM.AssertTrue(mpicForA.Length == 6);

			// Bounds-Variablen:
			mrecPicWmfsBounds = picWmfs.Bounds;
			// Only slot 0's bounds are captured. The other slots' rectangles are derived from it
			// in PicForQShow and PicForAShow.
			mrecPicForQBounds[0] = picForQ_0.Bounds;
			mrecPicForABounds0[0] = picForA_0.Bounds;

			// Controls-Initialisierungenv7-A12:
			mControlsV7 = new cControlsV7Win(this, cmdOK);

			// Resourcen:
			cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.MemoImages, mUI.Res(2375, "Bilder für die Memo-Karten"));
			mSession.W.ResolveColors(this, cForms.nForm.MemoImages);

			// The entries are separated by '#'. Their position is saved as mhBlocks, so reordering
			// them changes what saved settings mean.
			gF.CboFill(cboBlocks, mUI.Res(2376, "Einzeln#Blöcke mit 2 x 2 gleichen#Blöcke mit 3 x 3 gleichen#Blöcke mit 4 x 4 gleichen#Blöcke mit 5 x 5 gleichen"));

			// ListBox(lstWmfs) selbst laden
			lstWmfs.Items.Clear();
			ToolTip1.SetToolTip(lstWmfs, "");
			// A null result leaves the list empty, and no preview can then be chosen.
			cPicCollFileItem[] vSorted = gM.mPicColls.mPicCollMem.SortedDescriptions(mUI);
			if (vSorted != null) {
				lstWmfs.Items.AddRange(vSorted);
			}

			// Initialisierungen:
			mU.New2();
			// Until this is true, lstWmfs_SelectedIndexChanged ignores selection changes. The Size
			// and ClientSize setters also receive the flag.
			mbInitializeDone = true;
		}

		/// <summary>
		/// The returned value is read from mU only after ShowModalForm returns, so it reflects what
		/// OK2 or Cancel2 left in mU.
		/// </summary>
		internal bool Show(uMemoImages.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);

			// Every slot on both sides is set on each Show, so a slot left over from an earlier
			// showing is hidden and its image cleared when mU has no file for it.
			for (int i = 0; i < 6; i++) {
				cPicCollFile vPicFile = mU.PicFileQU(i);
				if (vPicFile != null) {
					// The preview picWmfs must be loaded first, because PicForQShow copies
					// picWmfs.Image into the slot. Afterwards the preview shows the last file
					// loaded here.
					PicWmfsShowPicFile(vPicFile, mSession.mUser.MergeTempPth);
					PicForQShow(i, vPicFile);
				} else {
					PicForQHide(i);
				}

				vPicFile = mU.PicFileAN(i);
				if (vPicFile != null) {
					PicWmfsShowPicFile(vPicFile, mSession.mUser.MergeTempPth);
					PicForAShow(i, vPicFile);
				} else {
					PicForAHide(i);
				}
			}

			// Order ausblenden, wenn nicht angezeigt werden soll!
			pnlOrder.Visible = mSession.mShow.MemoImages_Order;

			// Settings are applied after the slots are filled. They are read back only in OK
			// through ToWinOpt.
			FromWinOpt(mSession.mWinOpt.mMemo);

			// Wenn nichts ausgewählt ist, erstes auswählen, damit es immer was zum Vorzeigen gibt:
			LstWmfsSetRandomIfNotSelected();
			RefreshCmdWmfOKText();

			mSession.W.ShowModalForm(cForms.nForm.MemoImages, this);
			return mU.Result;
		}

		////
		//// ** Dialogeigenschaften
		////
		public new Size Size {
			get {
				return base.Size;
			}
			set {
				// InitializeComponent sets ClientSize, so this runs before mbInitializeDone is set
				// at the end of the constructor.
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, cForms.nForm.MemoImages);
				base.Size = value;
			}
		}

		public new Size ClientSize {
			get {
				return base.ClientSize;
			}
			set {
				// The designer's this.ClientSize assignment (658, 540) goes through this hiding
				// property, so it reaches the scaling helper while the flag is still false.
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, cForms.nForm.MemoImages);
				base.ClientSize = value;
			}
		}

		////
		//// ** Ereignisprozeduren
		////

		//** Form

		private void Form_Activated(System.Object sender, System.EventArgs e)
		{
			cFormsWin.FormActivated(this, cForms.nForm.MemoImages);
		}

		private void Form_Shown(System.Object sender, System.EventArgs e)
		{
			cFormsWin.FormShown(this, cForms.nForm.MemoImages);
			// The cursor is reset once the dialog is visible, in case a busy cursor was set while
			// it was being prepared.
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.MemoImages);
		}

		//** Buttons

		// Button: OK
		private void cmdOK_Click(System.Object sender, System.EventArgs e)
		{
			OK();
		}

		// Button: Abbrechen
		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			Cancel();
		}

		// Button: Fragezeichen
		private void Form_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			// Cancelling stops Windows Forms from entering its own context-help mode after the
			// hint is shown.
			e.Cancel = true;
		}

		private void cmdWmf_0_Click(System.Object sender, System.EventArgs e)
		{
			// Wollte man die Vorschau-Funktionalität von PicWmfs ausnutzen, müsste man auch das Picture von PicWmfs kopieren
			AddCurImageToQU();
		}

		private void cmdWmf_1_Click(System.Object sender, System.EventArgs e)
		{
			AddCurImageToAN();
		}

		/// <summary>
		/// mCurFileItem may still be null if no preview has loaded yet, and mU then decides whether
		/// anything is added. Because mCurFileItem is set only after picWmfs has loaded that same
		/// file, the image copied into the slot matches the item added.
		/// </summary>
		private void AddCurImageToQU()
		{
			uMemoImages.cAddResult vResult = mU.AddImageToQU(mCurFileItem);
			// A null result means nothing was added, and the slots stay as they are.
			if (vResult != null) {
				PicForQShow(vResult.PicIndex, vResult.File);
				RefreshCmdWmfOKText();
			}
		}

		private void AddCurImageToAN()
		{
			uMemoImages.cAddResult vResult = mU.AddImageToAN(mCurFileItem);

			if (vResult != null) {
				PicForAShow(vResult.PicIndex, vResult.File);
				RefreshCmdWmfOKText();
			}
		}

		private void cmdWmf_2_Click(System.Object sender, System.EventArgs e)
		{
			// The returned index is the slot that mU emptied, so only that PictureBox is hidden.
			int vIndex = mU.RemoveLastImageFromQU();
			// A negative index means there was no image to remove.
			if (vIndex >= 0) {
				PicForQHide(vIndex);
				RefreshCmdWmfOKText();
			}
		}

		private void cmdWmf_3_Click(System.Object sender, System.EventArgs e)
		{
			int vIndex = mU.RemoveLastImageFromAN();
			if (vIndex >= 0) {
				PicForAHide(vIndex);
				RefreshCmdWmfOKText();
			}
		}

		private cPicCollFileItem LstWmfsSelectedItem {
			get {
				if ((lstWmfs.SelectedItem != null)) {
					return ((cPicCollFileItem)lstWmfs.SelectedItem);
				} else {
					return null;
				}
			}
		}

		/// <summary>
		/// Because the handler ignores changes while mbInitializeDone is false, list changes made
		/// during construction leave picWmfs and mCurFileItem untouched.
		/// </summary>
		private void lstWmfs_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (!mbInitializeDone)
				return;

			// Immer Picture zeigen, damit Memo-Test immer nach diesem Kriterium auswählen kann!
			cPicCollFileItem vSelPicWmfFileItem = LstWmfsSelectedItem;

			// Any failure while showing the preview is swallowed. mCurFileItem then keeps its
			// previous value.
			try {
				if (vSelPicWmfFileItem == null) {
					// With no selection, only the tooltip is cleared, and the last mCurFileItem
					// stays current.
					ToolTip1.SetToolTip(lstWmfs, "");
					return;
				}

				ToolTip1.SetToolTip(lstWmfs, vSelPicWmfFileItem.ToString());

				// Bild zeigen:
				PicWmfsShowPicFile(vSelPicWmfFileItem.File, mSession.mUser.MergeTempPth);
				// Assigned only after the preview has loaded, which keeps picWmfs and mCurFileItem
				// describing the same file.
				mCurFileItem = vSelPicWmfFileItem;
			} catch {
			}
		}

		// Form
		private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// KeyPreview lets the form see Enter and Escape first. Handled keeps the key from
			// reaching the focused control.
			if (e.KeyChar == Convert.ToChar(Constants.vbCr)) {
				OK();
				e.Handled = true;

			} else if (e.KeyChar == (char)Keys.Escape) {
				Cancel();
				e.Handled = true;

			}
		}

		/// <summary>
		/// mhBlocks is used as the combo index, so 0 selects the first entry of the '#' list.
		/// </summary>
		private void FromWinOpt(cWinOptMemo vOpt)
		{
			// Settings -> GUI
			gF.SetCbo(cboBlocks, vOpt.mhBlocks);

			if (vOpt.mhOrder == 0) {
				optOrder_0.Checked = true;
			} else {
				optOrder_1.Checked = true;
			}
		}

		/// <summary>
		/// If the combo has no selection, SelectedIndex is -1, and that value is stored in
		/// mhBlocks.
		/// </summary>
		private void ToWinOpt(cWinOptMemo vOpt)
		{
			// GUI -> Settings
			vOpt.mhBlocks = Conversions.ToShort(cboBlocks.SelectedIndex);
			// optOrder_0 is stored as 0 and optOrder_1 as 1. FromWinOpt maps any non-zero value to
			// optOrder_1.
			vOpt.mhOrder = Conversions.ToShort(optOrder_0.Checked ? 0 : 1);
		}

		private void HideForm()
		{
			mSession.W.FormHide(this, cForms.nForm.MemoImages);
		}

		private void RefreshCmdWmfOKText()
		{
		}

		private void LstWmfsSetRandomIfNotSelected()
		{
			// A new selection goes through lstWmfs_SelectedIndexChanged, which loads picWmfs and
			// sets mCurFileItem. The add calls in OK depend on that.
			if (lstWmfs.SelectedIndex < 0)
			{
				// This picks a random entry, not the first one.
				gF.SetLst(lstWmfs, gV.RndInt(0, lstWmfs.Items.Count - 1));
			}
		}

		/// <summary>
		/// Reads the image shown in a question slot, which is the same Image object that picWmfs
		/// held when the slot was filled.
		/// </summary>
		internal Image PicForQImage(int vjWmfNum)
		{
			// Out-of-range numbers are clamped: 7 reads slot 5 and -1 reads slot 0.
			return mpicForQ[gV.MinMaxInt(vjWmfNum, 0, 5)].Image;
		}

		internal Image PicForAImage(int vjWmfNum)
		{
			return mpicForA[gV.MinMaxInt(vjWmfNum, 0, 5)].Image;
		}

		private void PicForQHide(int vjIPic)
		{
			// There is no clamp here, so the caller must pass 0..5.
			mpicForQ[vjIPic].Visible = false;
			mpicForQ[vjIPic].Image = null;
		}

		private void PicForAHide(int vjIPic)
		{
			mpicForA[vjIPic].Visible = false;
			mpicForA[vjIPic].Image = null;
		}

		/// <summary>
		/// Slot positions are recomputed from slot 0's captured bounds each time, so the designer
		/// locations of slots 1 to 5 (80 pixels apart) are replaced by the 68-pixel step.
		/// </summary>
		private void PicForQShow(int vjIPic, cPicCollFile vPicCollFile)
		{
			Rectangle vRec0 = mrecPicForQBounds[0];
			// Each slot sits to the right of slot 0 at 105 % of its width, rounded. With width 65
			// the step is Convert.ToInt32(68.25) = 68, so slot 2 starts at Left + 136.
			mrecPicForQBounds[vjIPic] = new Rectangle(vRec0.Left + vjIPic * System.Convert.ToInt32(vRec0.Width * 1.05), vRec0.Top, vRec0.Width, vRec0.Height);
			cPicCollWin.SetPosition(vPicCollFile, mpicForQ[vjIPic], mrecPicForQBounds[vjIPic]);
			PicCopyPicWmfs(mpicForQ[vjIPic]);
		}

		private void PicForAShow(int vjIPic, cPicCollFile vPicCollFile)
		{
			Rectangle vRec0 = mrecPicForABounds0[0];
			// Uses the same 105 % step as the question row, measured from answer slot 0.
			mrecPicForABounds0[vjIPic] = new Rectangle(vRec0.Left + vjIPic * System.Convert.ToInt32(vRec0.Width * 1.05), vRec0.Top, vRec0.Width, vRec0.Height);
			cPicCollWin.SetPosition(vPicCollFile, mpicForA[vjIPic], mrecPicForABounds0[vjIPic]);
			PicCopyPicWmfs(mpicForA[vjIPic]);
		}

		/// <summary>
		/// The slot receives a reference to picWmfs's Image, not a copy. It is then brought to the
		/// front within its panel and shown.
		/// </summary>
		private void PicCopyPicWmfs(PictureBox vpic)
		{
			vpic.Image = picWmfs.Image;
			vpic.BringToFront();
			vpic.Visible = true;
		}

		private void PicWmfsShowPicFile(cPicCollFile vFile, string vsTempPth)
		{
			// The file is drawn into picWmfs inside the bounds captured in the constructor, so
			// repeated loads use the original preview rectangle.
			cPicCollWin.ShowPicFile(gM.mPicColls.mPicCollMem, vFile, mUI, vsTempPth, picWmfs, mrecPicWmfsBounds);
		}

		/// <summary>
		/// Before committing, OK tries to give an empty side one image by selecting a random list
		/// entry if none is selected and adding the current item.
		/// </summary>
		private void OK()
		{
			// Wenn nichts ausgewählt ist, erstes auswählen, damit es immer was zum Vorzeigen gibt:

			if (mU.IsQUEmpty) {
				LstWmfsSetRandomIfNotSelected();
				AddCurImageToQU();
			}

			if (mU.IsANEmpty) {
				// This second call changes nothing if the question-side fill already made a
				// selection, so both sides may receive the same picture.
				LstWmfsSetRandomIfNotSelected();
				AddCurImageToAN();
			}

			mU.OK2();
			// Options are written only on OK, after OK2. Cancel leaves mWinOpt unchanged. This
			// holds even when pnlOrder is hidden.
			ToWinOpt(mSession.mWinOpt.mMemo);
			HideForm();
		}

		private void Cancel()
		{
			// Only mU is told to cancel. The window options and the slot controls are left as they
			// are.
			mU.Cancel2();
			HideForm();
		}

		//
		// ** Designer
		//
		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			// components owns the ToolTip. The other controls are disposed through the Controls
			// collection in base.Dispose.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Event handlers are attached only at the end of this method, so property and layout
		/// changes made here raise none of them.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new Container();
			ToolTip1 = new ToolTip(components);
			cmdOK = new Button();
			cmdCancel = new Button();
			picForA_5 = new PictureBox();
			picForA_4 = new PictureBox();
			picForA_3 = new PictureBox();
			picForA_2 = new PictureBox();
			picForA_1 = new PictureBox();
			picForQ_5 = new PictureBox();
			picForQ_4 = new PictureBox();
			picForQ_3 = new PictureBox();
			picForQ_2 = new PictureBox();
			picForQ_1 = new PictureBox();
			cmdWmf_3 = new Button();
			cmdWmf_2 = new Button();
			cmdWmf_1 = new Button();
			cmdWmf_0 = new Button();
			pnlOrder = new Panel();
			cboBlocks = new ComboBox();
			optOrder_1 = new RadioButton();
			optOrder_0 = new RadioButton();
			lblBlocks = new Label();
			lstWmfs = new ListBox();
			picWmfs = new PictureBox();
			lblChooseWmfs = new Label();
			lblForQuestions = new Label();
			picForQ_0 = new PictureBox();
			lblForAnswers = new Label();
			picForA_0 = new PictureBox();
			pnlForQ = new Panel();
			pnlForA = new Panel();
			pnlWmfs = new Panel();
			((ISupportInitialize)picForA_5).BeginInit();
			((ISupportInitialize)picForA_4).BeginInit();
			((ISupportInitialize)picForA_3).BeginInit();
			((ISupportInitialize)picForA_2).BeginInit();
			((ISupportInitialize)picForA_1).BeginInit();
			((ISupportInitialize)picForQ_5).BeginInit();
			((ISupportInitialize)picForQ_4).BeginInit();
			((ISupportInitialize)picForQ_3).BeginInit();
			((ISupportInitialize)picForQ_2).BeginInit();
			((ISupportInitialize)picForQ_1).BeginInit();
			pnlOrder.SuspendLayout();
			((ISupportInitialize)picWmfs).BeginInit();
			((ISupportInitialize)picForQ_0).BeginInit();
			((ISupportInitialize)picForA_0).BeginInit();
			pnlForQ.SuspendLayout();
			pnlForA.SuspendLayout();
			pnlWmfs.SuspendLayout();
			this.SuspendLayout();
			//
			// cmdOK
			//
			cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cmdOK.BackColor = SystemColors.Control;
			cmdOK.Cursor = Cursors.Default;
			cmdOK.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			cmdOK.ForeColor = SystemColors.ControlText;
			cmdOK.Location = new Point(433, 506);
			cmdOK.Name = "cmdOK";
			cmdOK.RightToLeft = RightToLeft.No;
			cmdOK.Size = new Size(97, 24);
			cmdOK.TabIndex = 12;
			cmdOK.Text = "OK§02363§";
			cmdOK.UseVisualStyleBackColor = false;
			//
			// cmdCancel
			//
			cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cmdCancel.BackColor = SystemColors.Control;
			cmdCancel.Cursor = Cursors.Default;
			cmdCancel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			cmdCancel.ForeColor = SystemColors.ControlText;
			cmdCancel.Location = new Point(537, 506);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.RightToLeft = RightToLeft.No;
			cmdCancel.Size = new Size(97, 24);
			cmdCancel.TabIndex = 13;
			cmdCancel.Text = "Abbrechen§02364§";
			cmdCancel.UseVisualStyleBackColor = false;
			//
			// picForA_5
			//
			picForA_5.BackColor = SystemColors.Highlight;
			picForA_5.Cursor = Cursors.Default;
			picForA_5.Location = new Point(408, 8);
			picForA_5.Name = "picForA_5";
			picForA_5.Size = new Size(65, 65);
			picForA_5.SizeMode = PictureBoxSizeMode.StretchImage;
			picForA_5.TabIndex = 248;
			picForA_5.TabStop = false;
			picForA_5.Visible = false;
			//
			// picForA_4
			//
			picForA_4.BackColor = SystemColors.Highlight;
			picForA_4.Cursor = Cursors.Default;
			picForA_4.Location = new Point(328, 8);
			picForA_4.Name = "picForA_4";
			picForA_4.Size = new Size(65, 65);
			picForA_4.SizeMode = PictureBoxSizeMode.StretchImage;
			picForA_4.TabIndex = 247;
			picForA_4.TabStop = false;
			picForA_4.Visible = false;
			//
			// picForA_3
			//
			picForA_3.BackColor = SystemColors.Highlight;
			picForA_3.Cursor = Cursors.Default;
			picForA_3.Location = new Point(248, 8);
			picForA_3.Name = "picForA_3";
			picForA_3.Size = new Size(65, 65);
			picForA_3.SizeMode = PictureBoxSizeMode.StretchImage;
			picForA_3.TabIndex = 246;
			picForA_3.TabStop = false;
			picForA_3.Visible = false;
			//
			// picForA_2
			//
			picForA_2.BackColor = SystemColors.Highlight;
			picForA_2.Cursor = Cursors.Default;
			picForA_2.Location = new Point(168, 8);
			picForA_2.Name = "picForA_2";
			picForA_2.Size = new Size(65, 65);
			picForA_2.SizeMode = PictureBoxSizeMode.StretchImage;
			picForA_2.TabIndex = 245;
			picForA_2.TabStop = false;
			picForA_2.Visible = false;
			//
			// picForA_1
			//
			picForA_1.BackColor = SystemColors.Highlight;
			picForA_1.Cursor = Cursors.Default;
			picForA_1.Location = new Point(88, 8);
			picForA_1.Name = "picForA_1";
			picForA_1.Size = new Size(65, 65);
			picForA_1.SizeMode = PictureBoxSizeMode.StretchImage;
			picForA_1.TabIndex = 244;
			picForA_1.TabStop = false;
			picForA_1.Visible = false;
			//
			// picForQ_5
			//
			picForQ_5.BackColor = SystemColors.Highlight;
			picForQ_5.Cursor = Cursors.Default;
			picForQ_5.Location = new Point(408, 8);
			picForQ_5.Name = "picForQ_5";
			picForQ_5.Size = new Size(65, 65);
			picForQ_5.SizeMode = PictureBoxSizeMode.StretchImage;
			picForQ_5.TabIndex = 243;
			picForQ_5.TabStop = false;
			picForQ_5.Visible = false;
			//
			// picForQ_4
			//
			picForQ_4.BackColor = SystemColors.Highlight;
			picForQ_4.Cursor = Cursors.Default;
			picForQ_4.Location = new Point(328, 8);
			picForQ_4.Name = "picForQ_4";
			picForQ_4.Size = new Size(65, 65);
			picForQ_4.SizeMode = PictureBoxSizeMode.StretchImage;
			picForQ_4.TabIndex = 242;
			picForQ_4.TabStop = false;
			picForQ_4.Visible = false;
			//
			// picForQ_3
			//
			picForQ_3.BackColor = SystemColors.Highlight;
			picForQ_3.Cursor = Cursors.Default;
			picForQ_3.Location = new Point(248, 8);
			picForQ_3.Name = "picForQ_3";
			picForQ_3.Size = new Size(65, 65);
			picForQ_3.SizeMode = PictureBoxSizeMode.StretchImage;
			picForQ_3.TabIndex = 241;
			picForQ_3.TabStop = false;
			picForQ_3.Visible = false;
			//
			// picForQ_2
			//
			picForQ_2.BackColor = SystemColors.Highlight;
			picForQ_2.Cursor = Cursors.Default;
			picForQ_2.Location = new Point(168, 8);
			picForQ_2.Name = "picForQ_2";
			picForQ_2.Size = new Size(65, 65);
			picForQ_2.SizeMode = PictureBoxSizeMode.StretchImage;
			picForQ_2.TabIndex = 240;
			picForQ_2.TabStop = false;
			picForQ_2.Visible = false;
			//
			// picForQ_1
			//
			picForQ_1.BackColor = SystemColors.Highlight;
			picForQ_1.Cursor = Cursors.Default;
			picForQ_1.Location = new Point(88, 8);
			picForQ_1.Name = "picForQ_1";
			picForQ_1.Size = new Size(65, 65);
			picForQ_1.SizeMode = PictureBoxSizeMode.StretchImage;
			picForQ_1.TabIndex = 239;
			picForQ_1.TabStop = false;
			picForQ_1.Visible = false;
			//
			// cmdWmf_3
			//
			cmdWmf_3.BackColor = SystemColors.Control;
			cmdWmf_3.Cursor = Cursors.Default;
			cmdWmf_3.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			cmdWmf_3.ForeColor = SystemColors.ControlText;
			cmdWmf_3.Location = new Point(24, 432);
			cmdWmf_3.Name = "cmdWmf_3";
			cmdWmf_3.RightToLeft = RightToLeft.No;
			cmdWmf_3.Size = new Size(105, 25);
			cmdWmf_3.TabIndex = 10;
			cmdWmf_3.Text = "Bild ent&fernen§02365§";
			cmdWmf_3.UseVisualStyleBackColor = false;
			//
			// cmdWmf_2
			//
			cmdWmf_2.BackColor = SystemColors.Control;
			cmdWmf_2.Cursor = Cursors.Default;
			cmdWmf_2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			cmdWmf_2.ForeColor = SystemColors.ControlText;
			cmdWmf_2.Location = new Point(24, 328);
			cmdWmf_2.Name = "cmdWmf_2";
			cmdWmf_2.RightToLeft = RightToLeft.No;
			cmdWmf_2.Size = new Size(105, 25);
			cmdWmf_2.TabIndex = 6;
			cmdWmf_2.Text = "Bild &entfernen§02366§";
			cmdWmf_2.UseVisualStyleBackColor = false;
			//
			// cmdWmf_1
			//
			cmdWmf_1.BackColor = SystemColors.Control;
			cmdWmf_1.Cursor = Cursors.Default;
			cmdWmf_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			cmdWmf_1.ForeColor = SystemColors.ControlText;
			cmdWmf_1.Location = new Point(24, 408);
			cmdWmf_1.Name = "cmdWmf_1";
			cmdWmf_1.RightToLeft = RightToLeft.No;
			cmdWmf_1.Size = new Size(105, 25);
			cmdWmf_1.TabIndex = 9;
			cmdWmf_1.Text = "Bild hin&zufügen§02367§";
			cmdWmf_1.UseVisualStyleBackColor = false;
			//
			// cmdWmf_0
			//
			cmdWmf_0.BackColor = SystemColors.Control;
			cmdWmf_0.Cursor = Cursors.Default;
			cmdWmf_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			cmdWmf_0.ForeColor = SystemColors.ControlText;
			cmdWmf_0.Location = new Point(24, 304);
			cmdWmf_0.Name = "cmdWmf_0";
			cmdWmf_0.RightToLeft = RightToLeft.No;
			cmdWmf_0.Size = new Size(105, 25);
			cmdWmf_0.TabIndex = 5;
			cmdWmf_0.Text = "Bild &hinzufügen§02368§";
			cmdWmf_0.UseVisualStyleBackColor = false;
			//
			// pnlOrder
			//
			pnlOrder.BackColor = SystemColors.Control;
			pnlOrder.Controls.Add(cboBlocks);
			pnlOrder.Controls.Add(optOrder_1);
			pnlOrder.Controls.Add(optOrder_0);
			pnlOrder.Controls.Add(lblBlocks);
			pnlOrder.Cursor = Cursors.Default;
			pnlOrder.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			pnlOrder.ForeColor = SystemColors.ControlText;
			pnlOrder.Location = new Point(488, 56);
			pnlOrder.Name = "pnlOrder";
			pnlOrder.RightToLeft = RightToLeft.No;
			pnlOrder.Size = new Size(153, 145);
			pnlOrder.TabIndex = 3;
			//
			// cboBlocks
			//
			cboBlocks.BackColor = SystemColors.Window;
			cboBlocks.Cursor = Cursors.Default;
			cboBlocks.DropDownHeight = 240;
			cboBlocks.DropDownStyle = ComboBoxStyle.DropDownList;
			cboBlocks.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			cboBlocks.ForeColor = SystemColors.WindowText;
			cboBlocks.FormattingEnabled = true;
			cboBlocks.IntegralHeight = false;
			cboBlocks.Location = new Point(0, 24);
			cboBlocks.Name = "cboBlocks";
			cboBlocks.RightToLeft = RightToLeft.No;
			cboBlocks.Size = new Size(153, 22);
			cboBlocks.TabIndex = 1;
			//
			// optOrder_1
			//
			optOrder_1.AutoSize = true;
			optOrder_1.BackColor = SystemColors.Control;
			optOrder_1.Cursor = Cursors.Default;
			optOrder_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			optOrder_1.ForeColor = SystemColors.ControlText;
			optOrder_1.Location = new Point(0, 72);
			optOrder_1.Name = "optOrder_1";
			optOrder_1.RightToLeft = RightToLeft.No;
			optOrder_1.Size = new Size(139, 18);
			optOrder_1.TabIndex = 3;
			optOrder_1.Text = "In &Querstreifen§02369§";
			optOrder_1.UseVisualStyleBackColor = false;
			//
			// optOrder_0
			//
			optOrder_0.AutoSize = true;
			optOrder_0.BackColor = SystemColors.Control;
			optOrder_0.Checked = true;
			optOrder_0.Cursor = Cursors.Default;
			optOrder_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			optOrder_0.ForeColor = SystemColors.ControlText;
			optOrder_0.Location = new Point(0, 56);
			optOrder_0.Name = "optOrder_0";
			optOrder_0.RightToLeft = RightToLeft.No;
			optOrder_0.Size = new Size(137, 18);
			optOrder_0.TabIndex = 2;
			optOrder_0.TabStop = true;
			optOrder_0.Text = "Zufällig &verteilt§02370§";
			optOrder_0.UseVisualStyleBackColor = false;
			//
			// lblBlocks
			//
			lblBlocks.AutoSize = true;
			lblBlocks.BackColor = SystemColors.Control;
			lblBlocks.Cursor = Cursors.Default;
			lblBlocks.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			lblBlocks.ForeColor = SystemColors.ControlText;
			lblBlocks.Location = new Point(0, 0);
			lblBlocks.Name = "lblBlocks";
			lblBlocks.RightToLeft = RightToLeft.No;
			lblBlocks.Size = new Size(160, 14);
			lblBlocks.TabIndex = 0;
			lblBlocks.Text = "An&ordnung der Karten:§02371§";
			//
			// lstWmfs
			//
			lstWmfs.BackColor = SystemColors.Window;
			lstWmfs.Cursor = Cursors.Default;
			lstWmfs.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			lstWmfs.ForeColor = SystemColors.WindowText;
			lstWmfs.FormattingEnabled = true;
			lstWmfs.ItemHeight = 14;
			lstWmfs.Location = new Point(24, 56);
			lstWmfs.Name = "lstWmfs";
			lstWmfs.RightToLeft = RightToLeft.No;
			lstWmfs.Size = new Size(233, 200);
			lstWmfs.Sorted = true;
			lstWmfs.TabIndex = 1;
			//
			// picWmfs
			//
			picWmfs.BackColor = SystemColors.Highlight;
			picWmfs.Cursor = Cursors.Default;
			picWmfs.Location = new Point(2, 2);
			picWmfs.Name = "picWmfs";
			picWmfs.Size = new Size(197, 198);
			picWmfs.SizeMode = PictureBoxSizeMode.StretchImage;
			picWmfs.TabIndex = 233;
			picWmfs.TabStop = false;
			//
			// lblChooseWmfs
			//
			lblChooseWmfs.BackColor = SystemColors.Control;
			lblChooseWmfs.Cursor = Cursors.Default;
			lblChooseWmfs.Font = new Font("Arial", 13.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			lblChooseWmfs.ForeColor = SystemColors.ControlText;
			lblChooseWmfs.Location = new Point(24, 16);
			lblChooseWmfs.Name = "lblChooseWmfs";
			lblChooseWmfs.RightToLeft = RightToLeft.No;
			lblChooseWmfs.Size = new Size(616, 25);
			lblChooseWmfs.TabIndex = 0;
			lblChooseWmfs.Text = "Bitte wählen Sie Bilder für die Memo-Karten aus!§02372§";
			lblChooseWmfs.TextAlign = ContentAlignment.TopCenter;
			//
			// lblForQuestions
			//
			lblForQuestions.AutoSize = true;
			lblForQuestions.BackColor = SystemColors.Control;
			lblForQuestions.Cursor = Cursors.Default;
			lblForQuestions.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			lblForQuestions.ForeColor = SystemColors.ControlText;
			lblForQuestions.Location = new Point(24, 278);
			lblForQuestions.Name = "lblForQuestions";
			lblForQuestions.RightToLeft = RightToLeft.No;
			lblForQuestions.Size = new Size(239, 16);
			lblForQuestions.TabIndex = 4;
			lblForQuestions.Text = "Rückseite der Fragekärtchen§02373§";
			//
			// picForQ_0
			//
			picForQ_0.BackColor = SystemColors.Highlight;
			picForQ_0.Cursor = Cursors.Default;
			picForQ_0.Location = new Point(8, 8);
			picForQ_0.Name = "picForQ_0";
			picForQ_0.Size = new Size(65, 65);
			picForQ_0.SizeMode = PictureBoxSizeMode.StretchImage;
			picForQ_0.TabIndex = 234;
			picForQ_0.TabStop = false;
			picForQ_0.Visible = false;
			//
			// lblForAnswers
			//
			lblForAnswers.AutoSize = true;
			lblForAnswers.BackColor = SystemColors.Control;
			lblForAnswers.Cursor = Cursors.Default;
			lblForAnswers.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			lblForAnswers.ForeColor = SystemColors.ControlText;
			lblForAnswers.Location = new Point(24, 382);
			lblForAnswers.Name = "lblForAnswers";
			lblForAnswers.RightToLeft = RightToLeft.No;
			lblForAnswers.Size = new Size(251, 16);
			lblForAnswers.TabIndex = 8;
			lblForAnswers.Text = "Rückseite der Antwortkärtchen§02374§";
			//
			// picForA_0
			//
			picForA_0.BackColor = SystemColors.Highlight;
			picForA_0.Cursor = Cursors.Default;
			picForA_0.Location = new Point(8, 8);
			picForA_0.Name = "picForA_0";
			picForA_0.Size = new Size(65, 65);
			picForA_0.SizeMode = PictureBoxSizeMode.StretchImage;
			picForA_0.TabIndex = 235;
			picForA_0.TabStop = false;
			picForA_0.Visible = false;
			//
			// pnlForQ
			//
			pnlForQ.BackColor = SystemColors.Highlight;
			pnlForQ.Controls.Add(picForQ_5);
			pnlForQ.Controls.Add(picForQ_4);
			pnlForQ.Controls.Add(picForQ_3);
			pnlForQ.Controls.Add(picForQ_2);
			pnlForQ.Controls.Add(picForQ_1);
			pnlForQ.Controls.Add(picForQ_0);
			pnlForQ.Font = new Font("Arial", 8.25F);
			pnlForQ.ForeColor = SystemColors.HighlightText;
			pnlForQ.Location = new Point(144, 296);
			pnlForQ.Name = "pnlForQ";
			pnlForQ.Size = new Size(489, 81);
			pnlForQ.TabIndex = 7;
			//
			// pnlForA
			//
			pnlForA.BackColor = SystemColors.Highlight;
			pnlForA.Controls.Add(picForA_5);
			pnlForA.Controls.Add(picForA_4);
			pnlForA.Controls.Add(picForA_3);
			pnlForA.Controls.Add(picForA_2);
			pnlForA.Controls.Add(picForA_1);
			pnlForA.Controls.Add(picForA_0);
			pnlForA.Font = new Font("Arial", 8.25F);
			pnlForA.ForeColor = SystemColors.HighlightText;
			pnlForA.Location = new Point(144, 400);
			pnlForA.Name = "pnlForA";
			pnlForA.Size = new Size(489, 81);
			pnlForA.TabIndex = 11;
			//
			// pnlWmfs
			//
			pnlWmfs.BackColor = SystemColors.Highlight;
			pnlWmfs.Controls.Add(picWmfs);
			pnlWmfs.Font = new Font("Arial", 8.25F);
			pnlWmfs.ForeColor = SystemColors.HighlightText;
			pnlWmfs.Location = new Point(272, 56);
			pnlWmfs.Name = "pnlWmfs";
			pnlWmfs.Size = new Size(201, 201);
			pnlWmfs.TabIndex = 234;
			//
			// wMemoImages
			//
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(658, 540);
			this.Controls.Add(pnlWmfs);
			this.Controls.Add(pnlForA);
			this.Controls.Add(pnlForQ);
			this.Controls.Add(cmdWmf_3);
			this.Controls.Add(cmdWmf_2);
			this.Controls.Add(cmdWmf_1);
			this.Controls.Add(cmdWmf_0);
			this.Controls.Add(pnlOrder);
			this.Controls.Add(lstWmfs);
			this.Controls.Add(lblChooseWmfs);
			this.Controls.Add(lblForQuestions);
			this.Controls.Add(lblForAnswers);
			this.Controls.Add(cmdOK);
			this.Controls.Add(cmdCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wMemoImages";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			((ISupportInitialize)picForA_5).EndInit();
			((ISupportInitialize)picForA_4).EndInit();
			((ISupportInitialize)picForA_3).EndInit();
			((ISupportInitialize)picForA_2).EndInit();
			((ISupportInitialize)picForA_1).EndInit();
			((ISupportInitialize)picForQ_5).EndInit();
			((ISupportInitialize)picForQ_4).EndInit();
			((ISupportInitialize)picForQ_3).EndInit();
			((ISupportInitialize)picForQ_2).EndInit();
			((ISupportInitialize)picForQ_1).EndInit();
			pnlOrder.ResumeLayout(false);
			pnlOrder.PerformLayout();
			((ISupportInitialize)picWmfs).EndInit();
			((ISupportInitialize)picForQ_0).EndInit();
			((ISupportInitialize)picForA_0).EndInit();
			pnlForQ.ResumeLayout(false);
			pnlForA.ResumeLayout(false);
			pnlWmfs.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

			// Ereignisse:
			this.Activated += Form_Activated;
			this.Shown += Form_Shown;
			cmdOK.Click += cmdOK_Click;
			cmdCancel.Click += cmdCancel_Click;
			this.HelpButtonClicked += Form_HelpButtonClicked;
			cmdWmf_0.Click += cmdWmf_0_Click;
			cmdWmf_1.Click += cmdWmf_1_Click;
			cmdWmf_2.Click += cmdWmf_2_Click;
			cmdWmf_3.Click += cmdWmf_3_Click;
			lstWmfs.SelectedIndexChanged += lstWmfs_SelectedIndexChanged;
			this.KeyPress += Form_KeyPress;
		}

		//
		// ** Deklarationen
		//
		private const cForms.nForm meForm = cForms.nForm.MemoImages;

		//
		// ** Felder
		//
		private uMemoImages mU;
		/// <summary>
		/// Guards the one-time creation of mU in the constructor.
		/// </summary>
		private bool InstanceFieldsInitialized;
		/// <summary>
		/// Controls whether lstWmfs_SelectedIndexChanged acts, and is passed to the Size and
		/// ClientSize scaling helpers.
		/// </summary>
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		private PictureBox[] mpicForQ;
		private PictureBox[] mpicForA;
		/// <summary>
		/// Slot 0 is captured in the constructor. Later entries are overwritten each time that slot
		/// is shown.
		/// </summary>
		private System.Drawing.Rectangle[] mrecPicForQBounds = new System.Drawing.Rectangle[6];
		private System.Drawing.Rectangle[] mrecPicForABounds0 = new System.Drawing.Rectangle[6];
		private System.Drawing.Rectangle mrecPicWmfsBounds;
		/// <summary>
		/// The last list item whose preview loaded without error. Both add buttons use it.
		/// </summary>
		private cPicCollFileItem mCurFileItem;

		//
		// ** Steuerelemente
		//
		private IContainer components;
		/// <summary>
		/// Also shows the full text of the selected list entry as the list's tooltip, or an empty
		/// tip when nothing is selected.
		/// </summary>
		private ToolTip ToolTip1;
		private Button cmdOK;
		private Button cmdCancel;
		private PictureBox picForA_5;
		private PictureBox picForA_4;
		private PictureBox picForA_3;
		private PictureBox picForA_2;
		private PictureBox picForA_1;
		private PictureBox picForQ_5;
		private PictureBox picForQ_4;
		private PictureBox picForQ_3;
		private PictureBox picForQ_2;
		private PictureBox picForQ_1;
		private Button cmdWmf_3;
		private Button cmdWmf_2;
		private Button cmdWmf_1;
		private Button cmdWmf_0;
		private Panel pnlOrder;
		private ComboBox cboBlocks;
		private RadioButton optOrder_1;
		private RadioButton optOrder_0;
		private Label lblBlocks;
		private ListBox lstWmfs;
		private PictureBox picWmfs;
		private Label lblChooseWmfs;
		private Label lblForQuestions;
		private PictureBox picForQ_0;
		private Label lblForAnswers;
		private PictureBox picForA_0;
		private Panel pnlForQ;
		private Panel pnlForA;
		private Panel pnlWmfs;
	}
}
