/*
 * A modal Windows Forms dialog for editing a table view: which columns are visible, their order,
 * which statistics columns are shown, and whether column width adapts. The constructor builds the
 * controls, applies texts and colors, then calls mU.New2. Show calls mU.PrepareShow, loads the
 * checkboxes from the session's view options, refills both list boxes from mU and shows the form
 * modally. While the dialog is open, the two list boxes hold the working state: buttons move
 * cVFField items between them and reorder the visible list. OK writes the checkboxes back to the
 * options and passes the visible order to mU.OK2, while Cancel only hides the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Editing;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.VF;
using Vok.GUI.Win;
namespace Vok.GUI.Win.Editing
{
	/// <summary>
	/// Modal dialog for choosing the visible columns, their order, the statistics columns and
	/// automatic column width.
	/// </summary>
	internal class wEditView : Form
	{
		// ==================================================
		// Form
		// ==================================================

		internal wEditView(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			// mU gets the same session and later supplies the field lists and the width flag that
			// Show reads, then receives the result in OK2.
			mU = new uEditView(mSession);
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			// The Size and ClientSize setters run during InitializeComponent and use this flag to
			// tell whether initialization is done; it is set to true only after setup.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			mControlsV7 = new cControlsV7Win(this, cmdOK, new Button[0]);
			cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.EditView, mUI.Res(898, "Tabellenansicht"));
			mSession.W.ResolveColors(this, cForms.nForm.EditView);

			mU.New2();
			// The flag turns true only after New2, so any Size or ClientSize assignment made
			// before this point still sees the earlier value.
			mbInitializeDone = true;
		}

		internal void Show(uEditView.cShowArgs vArgs)
		{
			// PrepareShow must run first; the initial field lists and AdaptColWidth are read from
			// mU afterwards.
			mU.PrepareShow(vArgs);

			// The checkboxes are reloaded from the options on every Show, so ticks changed and
			// then cancelled do not carry over to the next opening.
			FromWinOpt(mSession.mWinOpt.mView);

			// Both lists are cleared before refilling, so a second Show does not stack fields from
			// the previous one.
			lstVisib.Items.Clear();
			// OK casts every visible item back to cVFField, so only cVFField objects may go into
			// either list.
			lstVisib.Items.AddRange(mU.InitiallyVisibleFields);
			lstInvisib.Items.Clear();
			lstInvisib.Items.AddRange(mU.InitiallyInvisibleFields);
			chkAdaptColWidth.Checked = mU.AdaptColWidth;

			mSession.W.ShowModalForm(cForms.nForm.EditView, this);
		}

		/// <summary>
		/// Because this uses new rather than override, the hook runs only when the form is used
		/// through the wEditView type; assignments through a plain Form reference go straight to
		/// base.Size.
		/// </summary>
		new public Size Size
		{
			get
			{
				return base.Size;
			}

			set
			{
				// mbInitializeDone tells the helper whether the size is being set during setup or
				// later.
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, cForms.nForm.EditView, false);
				base.Size = value;
			}
		}

		new public Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}

			set
			{
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, cForms.nForm.EditView, false);
				base.ClientSize = value;
			}
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			Cancel();
		}

		private void cmdDown_Click(object sender, EventArgs e)
		{
			gF.LstMoveItemDown(mSession, lstVisib);
		}

		private void cmdInvisib_Click(object sender, EventArgs e)
		{
			// With nothing selected, SelectedIndex is -1 and the click does nothing.
			int i_list = lstVisib.SelectedIndex;
			if (i_list < 0) { return; }

			// lstInvisib is Sorted, so the moved field lands in alphabetical position, not at the
			// end.
			lstInvisib.Items.Add(lstVisib.Items[i_list]);
			lstVisib.Items.RemoveAt(i_list);

			// Keeps the selection at the same position, or on the new last item. Example: removing
			// index 4 of 5 items selects index 3. If the list becomes empty, -1 is passed.
			gF.SetLst(lstVisib, Math.Min(i_list, lstVisib.Items.Count - 1));
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			OK();
		}

		private void cmdUp_Click(object sender, EventArgs e)
		{
			gF.LstMoveItemUp(mSession, lstVisib);
		}

		private void cmdVisib_Click(object sender, EventArgs e)
		{
			int i_list = lstInvisib.SelectedIndex;
			// With nothing selected, SelectedIndex is -1 and the click does nothing.
			if (i_list < 0) { return; }

			// Hidden fields are appended to the end of the visible order and selected, so Up and
			// Down can place them right away.
			lstVisib.Items.Add(lstInvisib.Items[i_list]);
			gF.SetLst(lstVisib, lstVisib.Items.Count - 1);

			lstInvisib.Items.RemoveAt(i_list);
			// The same clamping is used as when a column is hidden: the old index, or the new last
			// item, or -1 when the list is empty.
			gF.SetLst(lstInvisib, Math.Min(i_list, lstInvisib.Items.Count - 1));
		}

		private void Form_Activated(object sender, EventArgs e)
		{
			cFormsWin.FormActivated(this, cForms.nForm.EditView);
		}

		private void Form_Shown(object sender, EventArgs e)
		{
			cFormsWin.FormShown(this, cForms.nForm.EditView);
			// OK and Cancel set the hourglass cursor; it is reset here once the form is shown.
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.EditView);
		}

		private void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyPreview is on, so Escape (27) cancels from any control, including the list boxes.
			if (e.KeyChar == 27)
			{
				Cancel();
				e.Handled = true;
			}
		}

		/// <summary>
		/// A user close (close box, Alt+F4) is treated as OK, so the choices are saved. The close
		/// itself is cancelled because FormHide hides the form instead of letting it be disposed.
		/// </summary>
		private void Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only closes that gF.UserIsClosing reports are taken over; other closes are not
			// cancelled and go ahead.
			if (gF.UserIsClosing(e))
			{
				OK();
				e.Cancel = true;
			}
		}

		private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession, false);
			// Cancelling suppresses the standard help-cursor mode, so the hint is shown at once
			// instead.
			e.Cancel = true;
		}

		private void cmdResultsAll_Click(object sender, EventArgs e)
		{
			SetChkResults(true);
		}

		private void cmdResultsNone_Click(object sender, EventArgs e)
		{
			SetChkResults(false);
		}

		/// <summary>
		/// Must cover the same checkboxes as FromWinOpt and ToWinOpt.
		/// </summary>
		private void SetChkResults(bool vbValue)
		{
			chkResultsValue.Checked = vbValue;
			chkResultsFirstLearned.Checked = vbValue;
			chkResultsLastLearned.Checked = vbValue;
			chkResultsAge.Checked = vbValue;
			chkResultsUnits.Checked = vbValue;
			chkResultsTutBox.Checked = vbValue;
			chkResultsBook.Checked = vbValue;
		}

		private void FromWinOpt(cWinOptEditView vOpt)
		{
			chkResultsValue.Checked = vOpt.mbResultsValue;
			chkResultsFirstLearned.Checked = vOpt.mbResultsFirstLearned;
			chkResultsLastLearned.Checked = vOpt.mbResultsLastLearned;
			chkResultsAge.Checked = vOpt.mbResultsAge;
			chkResultsUnits.Checked = vOpt.mbResultsUnits;
			chkResultsTutBox.Checked = vOpt.mbResultsTutBox;
			chkResultsBook.Checked = vOpt.mbResultsBook;
		}

		private void ToWinOpt(cWinOptEditView vOpt)
		{
			vOpt.mbResultsValue = chkResultsValue.Checked;
			vOpt.mbResultsFirstLearned = chkResultsFirstLearned.Checked;
			vOpt.mbResultsLastLearned = chkResultsLastLearned.Checked;
			vOpt.mbResultsAge = chkResultsAge.Checked;
			vOpt.mbResultsUnits = chkResultsUnits.Checked;
			vOpt.mbResultsTutBox = chkResultsTutBox.Checked;
			vOpt.mbResultsBook = chkResultsBook.Checked;
		}

		private void Cancel()
		{
			// Cancel does not call mU or write the options, so the column lists and checkboxes are
			// dropped unchanged.
			gM.OS.CursorSetHourglass();

			HideForm();
		}

		private void OK()
		{
			gM.OS.CursorSetHourglass();

			// Only OK writes the checkbox states back to the session options; Cancel leaves them
			// untouched.
			ToWinOpt(mSession.mWinOpt.mView);

			// With no visible columns, OK2 receives null rather than an empty array.
			cVFField[] oFields = null;
			// The array keeps the displayed order. Example: visible items A, B, C give
			// oFields[0]=A, oFields[1]=B, oFields[2]=C.
			if (lstVisib.Items.Count > 0)
			{
				oFields = new cVFField[lstVisib.Items.Count];
				for (int i = 0; i <= lstVisib.Items.Count - 1; i++)
				{
					oFields[i] = (cVFField)lstVisib.Items[i];
				}
			}
			mU.OK2(chkAdaptColWidth.Checked, oFields);

			HideForm();
		}

		private void HideForm()
		{
			mSession.W.FormHide(this, cForms.nForm.EditView, false);
		}
		// ==================================================
		// Fields
		// ==================================================

		private const cForms.nForm meForm = cForms.nForm.EditView;
		private uEditView mU;
		/// <summary>
		/// False until the constructor reaches its end; the Size and ClientSize setters pass it on
		/// to their helpers.
		/// </summary>
		private bool mbInitializeDone = false;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.CheckBox chkResultsBook;
		private System.Windows.Forms.CheckBox chkResultsAge;
		private System.Windows.Forms.CheckBox chkResultsValue;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.CheckBox chkAdaptColWidth;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdInvisib;
		private System.Windows.Forms.Button cmdUp;
		private System.Windows.Forms.Button cmdDown;
		private System.Windows.Forms.Button cmdVisib;
		private System.Windows.Forms.ListBox lstInvisib;
		private System.Windows.Forms.ListBox lstVisib;
		private System.Windows.Forms.Label chkVFUserCols;
		private System.Windows.Forms.PictureBox picHint;
		private System.Windows.Forms.Label lblVisible;
		private System.Windows.Forms.Label lblInvisible;
		private System.Windows.Forms.CheckBox chkResultsTutBox;
		private System.Windows.Forms.CheckBox chkResultsUnits;
		private System.Windows.Forms.CheckBox chkResultsFirstLearned;
		private System.Windows.Forms.CheckBox chkResultsLastLearned;
		private System.Windows.Forms.Button cmdResultsAll;
		private System.Windows.Forms.Button cmdResultsNone;
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// components owns ToolTip1, so disposing it here also releases the tooltip.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Creates and places every control and wires the click and form events. The handlers above
		/// depend on several settings made here: lstInvisib.Sorted, KeyPreview for the Escape key,
		/// and HelpButton for the hint.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.chkResultsUnits = new System.Windows.Forms.CheckBox();
			this.chkResultsBook = new System.Windows.Forms.CheckBox();
			this.chkResultsAge = new System.Windows.Forms.CheckBox();
			this.chkResultsValue = new System.Windows.Forms.CheckBox();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.chkAdaptColWidth = new System.Windows.Forms.CheckBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdInvisib = new System.Windows.Forms.Button();
			this.cmdUp = new System.Windows.Forms.Button();
			this.cmdDown = new System.Windows.Forms.Button();
			this.cmdVisib = new System.Windows.Forms.Button();
			this.lstInvisib = new System.Windows.Forms.ListBox();
			this.lstVisib = new System.Windows.Forms.ListBox();
			this.chkVFUserCols = new System.Windows.Forms.Label();
			this.picHint = new System.Windows.Forms.PictureBox();
			this.lblVisible = new System.Windows.Forms.Label();
			this.lblInvisible = new System.Windows.Forms.Label();
			this.chkResultsTutBox = new System.Windows.Forms.CheckBox();
			this.chkResultsFirstLearned = new System.Windows.Forms.CheckBox();
			this.chkResultsLastLearned = new System.Windows.Forms.CheckBox();
			this.cmdResultsAll = new System.Windows.Forms.Button();
			this.cmdResultsNone = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)this.picHint).BeginInit();
			this.SuspendLayout();
			//
			//chkResultsUnits
			//
			this.chkResultsUnits.AutoSize = true;
			this.chkResultsUnits.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkResultsUnits.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkResultsUnits.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkResultsUnits.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkResultsUnits.Location = new System.Drawing.Point(24, 304);
			this.chkResultsUnits.Name = "chkResultsUnits";
			this.chkResultsUnits.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkResultsUnits.Size = new System.Drawing.Size(170, 18);
			this.chkResultsUnits.TabIndex = 13;
			this.chkResultsUnits.Text = "Anzahl der Lektionen§00878§";
			this.ToolTip1.SetToolTip(this.chkResultsUnits, "Die Spalte zeigt an, in wie vielen Lektionen ein V+eintrag bereits trainiert wurd" +
			"e§00879§");
			this.chkResultsUnits.UseVisualStyleBackColor = false;
			//
			//chkResultsBook
			//
			this.chkResultsBook.AutoSize = true;
			this.chkResultsBook.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkResultsBook.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkResultsBook.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkResultsBook.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkResultsBook.Location = new System.Drawing.Point(24, 336);
			this.chkResultsBook.Name = "chkResultsBook";
			this.chkResultsBook.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkResultsBook.Size = new System.Drawing.Size(130, 18);
			this.chkResultsBook.TabIndex = 15;
			this.chkResultsBook.Text = "Lesezeichen§00880§";
			this.chkResultsBook.UseVisualStyleBackColor = false;
			//
			//chkResultsAge
			//
			this.chkResultsAge.AutoSize = true;
			this.chkResultsAge.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkResultsAge.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkResultsAge.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkResultsAge.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkResultsAge.Location = new System.Drawing.Point(24, 288);
			this.chkResultsAge.Name = "chkResultsAge";
			this.chkResultsAge.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkResultsAge.Size = new System.Drawing.Size(209, 18);
			this.chkResultsAge.TabIndex = 12;
			this.chkResultsAge.Text = "Alter der V+einträge in Tagen§00881§";
			this.chkResultsAge.UseVisualStyleBackColor = false;
			//
			//chkResultsValue
			//
			this.chkResultsValue.AutoSize = true;
			this.chkResultsValue.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkResultsValue.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkResultsValue.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkResultsValue.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkResultsValue.Location = new System.Drawing.Point(24, 240);
			this.chkResultsValue.Name = "chkResultsValue";
			this.chkResultsValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkResultsValue.Size = new System.Drawing.Size(229, 18);
			this.chkResultsValue.TabIndex = 10;
			this.chkResultsValue.Text = "Wertung der V+einträge (0 - 100)§00882§";
			this.chkResultsValue.UseVisualStyleBackColor = false;
			//
			//cmdCancel
			//
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancel.Location = new System.Drawing.Point(320, 328);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size(89, 25);
			this.cmdCancel.TabIndex = 16;
			this.cmdCancel.Text = "&Abbrechen§00883§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			//
			//chkAdaptColWidth
			//
			this.chkAdaptColWidth.AutoSize = true;
			this.chkAdaptColWidth.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkAdaptColWidth.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkAdaptColWidth.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkAdaptColWidth.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkAdaptColWidth.Location = new System.Drawing.Point(24, 180);
			this.chkAdaptColWidth.Name = "chkAdaptColWidth";
			this.chkAdaptColWidth.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkAdaptColWidth.Size = new System.Drawing.Size(182, 18);
			this.chkAdaptColWidth.TabIndex = 8;
			this.chkAdaptColWidth.Text = "Spaltenbreite anpassen§00884§";
			this.chkAdaptColWidth.UseVisualStyleBackColor = false;
			//
			//cmdOK
			//
			this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdOK.Location = new System.Drawing.Point(320, 360);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdOK.Size = new System.Drawing.Size(89, 25);
			this.cmdOK.TabIndex = 0;
			this.cmdOK.Text = "&OK§00885§";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			//
			//cmdInvisib
			//
			this.cmdInvisib.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdInvisib.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdInvisib.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdInvisib.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdInvisib.Location = new System.Drawing.Point(172, 80);
			this.cmdInvisib.Name = "cmdInvisib";
			this.cmdInvisib.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdInvisib.Size = new System.Drawing.Size(120, 25);
			this.cmdInvisib.TabIndex = 3;
			this.cmdInvisib.Text = "{{Spalte}} &Wegnehmen ->§00886§";
			this.cmdInvisib.UseVisualStyleBackColor = false;
			this.cmdInvisib.Click += new System.EventHandler(this.cmdInvisib_Click);
			//
			//cmdUp
			//
			this.cmdUp.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdUp.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdUp.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdUp.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdUp.Location = new System.Drawing.Point(172, 112);
			this.cmdUp.Name = "cmdUp";
			this.cmdUp.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdUp.Size = new System.Drawing.Size(120, 25);
			this.cmdUp.TabIndex = 4;
			this.cmdUp.Text = "A&ufwärts§00887§";
			this.cmdUp.UseVisualStyleBackColor = false;
			this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
			//
			//cmdDown
			//
			this.cmdDown.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdDown.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdDown.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdDown.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdDown.Location = new System.Drawing.Point(172, 144);
			this.cmdDown.Name = "cmdDown";
			this.cmdDown.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdDown.Size = new System.Drawing.Size(120, 25);
			this.cmdDown.TabIndex = 5;
			this.cmdDown.Text = "A&bwärts§00888§";
			this.cmdDown.UseVisualStyleBackColor = false;
			this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
			//
			//cmdVisib
			//
			this.cmdVisib.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdVisib.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdVisib.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdVisib.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdVisib.Location = new System.Drawing.Point(172, 48);
			this.cmdVisib.Name = "cmdVisib";
			this.cmdVisib.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdVisib.Size = new System.Drawing.Size(120, 25);
			this.cmdVisib.TabIndex = 2;
			this.cmdVisib.Text = "<- {{Spalte}} &Hinzufügen§00889§";
			this.cmdVisib.UseVisualStyleBackColor = false;
			this.cmdVisib.Click += new System.EventHandler(this.cmdVisib_Click);
			//
			//lstInvisib
			//
			this.lstInvisib.BackColor = System.Drawing.SystemColors.Window;
			this.lstInvisib.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstInvisib.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lstInvisib.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstInvisib.ItemHeight = 14;
			this.lstInvisib.Location = new System.Drawing.Point(304, 40);
			this.lstInvisib.Name = "lstInvisib";
			this.lstInvisib.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lstInvisib.Size = new System.Drawing.Size(137, 130);
			this.lstInvisib.Sorted = true;
			this.lstInvisib.TabIndex = 7;
			//
			//lstVisib
			//
			this.lstVisib.BackColor = System.Drawing.SystemColors.Window;
			this.lstVisib.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstVisib.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lstVisib.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstVisib.ItemHeight = 14;
			this.lstVisib.Location = new System.Drawing.Point(24, 40);
			this.lstVisib.Name = "lstVisib";
			this.lstVisib.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lstVisib.Size = new System.Drawing.Size(137, 130);
			this.lstVisib.TabIndex = 2;
			//
			//chkVFUserCols
			//
			this.chkVFUserCols.AutoSize = true;
			this.chkVFUserCols.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkVFUserCols.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkVFUserCols.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.chkVFUserCols.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkVFUserCols.Location = new System.Drawing.Point(21, 216);
			this.chkVFUserCols.Name = "chkVFUserCols";
			this.chkVFUserCols.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkVFUserCols.Size = new System.Drawing.Size(240, 16);
			this.chkVFUserCols.TabIndex = 9;
			this.chkVFUserCols.Text = "Persönliche Daten anzeigen:§00890§";
			//
			//picHint
			//
			this.picHint.Cursor = System.Windows.Forms.Cursors.Default;
			this.picHint.Location = new System.Drawing.Point(448, 0);
			this.picHint.Name = "picHint";
			this.picHint.Size = new System.Drawing.Size(16, 16);
			this.picHint.TabIndex = 15;
			this.picHint.TabStop = false;
			//
			//lblVisible
			//
			this.lblVisible.AutoSize = true;
			this.lblVisible.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblVisible.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblVisible.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblVisible.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblVisible.Location = new System.Drawing.Point(21, 16);
			this.lblVisible.Name = "lblVisible";
			this.lblVisible.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblVisible.Size = new System.Drawing.Size(171, 16);
			this.lblVisible.TabIndex = 1;
			this.lblVisible.Text = "Sichtbare Spalten§00891§";
			//
			//lblInvisible
			//
			this.lblInvisible.AutoSize = true;
			this.lblInvisible.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblInvisible.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblInvisible.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lblInvisible.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblInvisible.Location = new System.Drawing.Point(301, 16);
			this.lblInvisible.Name = "lblInvisible";
			this.lblInvisible.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblInvisible.Size = new System.Drawing.Size(184, 16);
			this.lblInvisible.TabIndex = 6;
			this.lblInvisible.Text = "Verborgene Spalten§00892§";
			//
			//chkResultsTutBox
			//
			this.chkResultsTutBox.AutoSize = true;
			this.chkResultsTutBox.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkResultsTutBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkResultsTutBox.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkResultsTutBox.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkResultsTutBox.Location = new System.Drawing.Point(24, 320);
			this.chkResultsTutBox.Name = "chkResultsTutBox";
			this.chkResultsTutBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkResultsTutBox.Size = new System.Drawing.Size(217, 18);
			this.chkResultsTutBox.TabIndex = 14;
			this.chkResultsTutBox.Text = "Aktuelle Fläche im Tutorsystem§00893§";
			this.chkResultsTutBox.UseVisualStyleBackColor = false;
			//
			//chkResultsFirstLearned
			//
			this.chkResultsFirstLearned.AutoSize = true;
			this.chkResultsFirstLearned.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkResultsFirstLearned.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkResultsFirstLearned.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkResultsFirstLearned.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkResultsFirstLearned.Location = new System.Drawing.Point(24, 256);
			this.chkResultsFirstLearned.Name = "chkResultsFirstLearned";
			this.chkResultsFirstLearned.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkResultsFirstLearned.Size = new System.Drawing.Size(153, 18);
			this.chkResultsFirstLearned.TabIndex = 17;
			this.chkResultsFirstLearned.Text = "Erstes Lerndatum§00894§";
			this.chkResultsFirstLearned.UseVisualStyleBackColor = false;
			//
			//chkResultsLastLearned
			//
			this.chkResultsLastLearned.AutoSize = true;
			this.chkResultsLastLearned.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkResultsLastLearned.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkResultsLastLearned.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkResultsLastLearned.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkResultsLastLearned.Location = new System.Drawing.Point(24, 272);
			this.chkResultsLastLearned.Name = "chkResultsLastLearned";
			this.chkResultsLastLearned.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkResultsLastLearned.Size = new System.Drawing.Size(158, 18);
			this.chkResultsLastLearned.TabIndex = 18;
			this.chkResultsLastLearned.Text = "Letztes Lerndatum§00895§";
			this.chkResultsLastLearned.UseVisualStyleBackColor = false;
			//
			//cmdResultsAll
			//
			this.cmdResultsAll.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdResultsAll.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdResultsAll.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdResultsAll.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdResultsAll.Location = new System.Drawing.Point(24, 360);
			this.cmdResultsAll.Name = "cmdResultsAll";
			this.cmdResultsAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdResultsAll.Size = new System.Drawing.Size(96, 25);
			this.cmdResultsAll.TabIndex = 19;
			this.cmdResultsAll.Text = "Alle anzeigen§00896§";
			this.cmdResultsAll.UseVisualStyleBackColor = false;
			this.cmdResultsAll.Click += new System.EventHandler(this.cmdResultsAll_Click);
			//
			//cmdResultsNone
			//
			this.cmdResultsNone.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdResultsNone.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdResultsNone.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.cmdResultsNone.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdResultsNone.Location = new System.Drawing.Point(128, 360);
			this.cmdResultsNone.Name = "cmdResultsNone";
			this.cmdResultsNone.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdResultsNone.Size = new System.Drawing.Size(112, 25);
			this.cmdResultsNone.TabIndex = 20;
			this.cmdResultsNone.Text = "Keines anzeigen§00897§";
			this.cmdResultsNone.UseVisualStyleBackColor = false;
			this.cmdResultsNone.Click += new System.EventHandler(this.cmdResultsNone_Click);
			//
			//wEditView
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(468, 402);
			this.Controls.Add(this.lblInvisible);
			this.Controls.Add(this.cmdResultsNone);
			this.Controls.Add(this.cmdResultsAll);
			this.Controls.Add(this.chkResultsLastLearned);
			this.Controls.Add(this.chkResultsFirstLearned);
			this.Controls.Add(this.chkResultsUnits);
			this.Controls.Add(this.chkResultsTutBox);
			this.Controls.Add(this.chkResultsBook);
			this.Controls.Add(this.chkResultsAge);
			this.Controls.Add(this.chkResultsValue);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.chkAdaptColWidth);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdInvisib);
			this.Controls.Add(this.cmdUp);
			this.Controls.Add(this.cmdDown);
			this.Controls.Add(this.cmdVisib);
			this.Controls.Add(this.lstInvisib);
			this.Controls.Add(this.lstVisib);
			this.Controls.Add(this.chkVFUserCols);
			this.Controls.Add(this.picHint);
			this.Controls.Add(this.lblVisible);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(-1, 18);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wEditView";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			((System.ComponentModel.ISupportInitialize)this.picHint).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
