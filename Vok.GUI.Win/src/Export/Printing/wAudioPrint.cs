/*
 * Shows a modal dialog that collects print settings (columns, title and text font sizes, paragraph
 * spacing, orientation, margin marks) and prints the selected items through a PrintDocument. Show
 * stores the caller's argument object, loads the controls from the session's stored window options
 * and blocks in the modal loop. Print and preview both copy the controls into mOpt and let the
 * argument object prepare itself from it. Every PrintDocument event is forwarded to that same
 * object together with mOpt. The stored options, the controls and mOpt are kept in step by three
 * copy methods that list the same six fields.
 */
#pragma warning disable IDE0060 // Nicht verwendete Parameter entfernen
#pragma warning disable IDE1006 // Benennungsstile

namespace Vok.GUI.Win.Export.Printing
{
	using Vok.Core;
	using Vok.Core.UI;
	using Vok.Core.Info;
	using Vok.Core.Settings;
	using Vok.GUI.Win;
	using cForms = Vok.Core.cForms;
	using Vok.Core.Export.Printing;


	//===========================================================================
	//
	//   Audio-Liste drucken - Einstellungen/Vorschau
	//
	//===========================================================================


	internal class wAudioPrint : System.Windows.Forms.Form
	{


		// Hauptobjekt

		private const cForms.nForm meForm = cForms.nForm.AudioPrint;
		/// <summary>
		/// Helper created once per form in the constructor. It is used for New2, PrepareShow, the
		/// reset prompt in CmdPrefs and the preview arguments.
		/// </summary>
		private uAudioPrint mU;
		/// <summary>
		/// Passed to the scaling helpers in the Size and ClientSize setters. It becomes true only
		/// at the end of the constructor.
		/// </summary>
		private bool mbInitializeDone;


		// UI

		private readonly cSessionWin mSession;
		private readonly cUI mUI;
		private readonly cControlsV7Win mControlsV7;
		/// <summary>
		/// Set by Show and cleared once the modal loop returns. The print, preview and cancel
		/// handlers dereference it, so they must only run while the dialog is shown.
		/// </summary>
		private uAudioPrint.cShowArgs mShowArgs;          // null wenn nicht gerade angezeigt

		/// <summary>
		/// Numeric wrappers around the designer text boxes. ToOpt, ToWinOpt and FromWinOpt go
		/// through IntValue and SngValue, never through the raw Text.
		/// </summary>
		private readonly cTxtNum mTxtColumns;
		private readonly cTxtNum mTxtFontSizeTitle;
		private readonly cTxtNum mTxtFontSizeText;
		private readonly cTxtNum mTxtParAddText;
		/// <summary>
		/// mProgressAll changes only through ShowStatus. mProgressCur is also reset in BeginPrint
		/// and handed to PrintPage, so the argument object can move it directly.
		/// </summary>
		private readonly cProgressUI mProgressAll;
		private readonly cProgressUI mProgressCur;


		// Optionen

		internal cPrintAudioListOpt mOpt = new cPrintAudioListOpt();



		// -------------------------------------------------------
		//
		//   Instantiierung
		//
		// -------------------------------------------------------


		internal wAudioPrint( cSessionWin vSession )
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uAudioPrint( mSession );

			// The wrappers below take the designer controls, so InitializeComponent has to run
			// first. Before it, those fields are still null.
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2( this );
			// Taken from the early-init flag before the control wrappers exist. It is forced to
			// true only at the end of the constructor.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

			// The defaults 2, 12, 13 and 0.3 passed here match the designer's initial texts. Keep
			// both in step when changing a default.
			mTxtColumns = new cTxtNumWin( txtColumns, true, true, true, 1, 4, 1, 1, 2, false, "", "" );
			mTxtFontSizeTitle = new cTxtNumWin( txtFontSizeTitle, true, true, true, 6d, 36d, 1d, 6d, 12d, true, "", "", false, -1, false );
			mTxtFontSizeText = new cTxtNumWin( txtFontSizeText, true, true, true, 6d, 36d, 1d, 6d, 13d, true, "", "", false, -1, false );
			mTxtParAddText = new cTxtNumWin( txtParAddText, true, true, true, 0d, 1d, 0.01, 0.1, 0.3, false, "", "", false, -1, false );
			// Both bars draw in the session's system highlight colour. They differ only in the
			// picture box they wrap.
			mProgressAll = new cProgressWin( picProgressAll, true, ToolTip1, mSession.mColors.Col( cColors.nType.SystemHighlight ), true, false );
			mProgressCur = new cProgressWin( picProgressCur, true, ToolTip1, mSession.mColors.Col( cColors.nType.SystemHighlight ), true, false );

			// vorhandene Steuerelemente...
			mControlsV7 = new cControlsV7Win( this, cmdPrint, new System.Windows.Forms.Button[0] );

			// Resources and colours are applied once all controls and wrappers exist. mU.New2
			// follows, and only then is mbInitializeDone set.
			cUIWin.Res( mSession, this, ToolTip1, meForm, mUI.Res( 6279, "Sprecherlisten drucken" ) );
			mSession.W.ResolveColors( this, meForm );
			mU.New2();
			mbInitializeDone = true;
		}


		// 1 x, zu Beginn von wDlg.Show
		internal void Show( uAudioPrint.cShowArgs vArgs )
		{
			// The arguments are stored before the controls are filled and the modal loop starts,
			// because handlers fired during showing rely on them.
			mShowArgs = vArgs;
			// The controls are loaded from the stored window options, not from mOpt. Any designer
			// default is therefore replaced by the last saved value each time the dialog opens.
			mU.PrepareShow( vArgs );
			FromWinOpt( mSession.mWinOpt.mAudioPrint );
			mSession.W.ShowModalForm( meForm, this );
			// ShowModalForm blocks until the dialog is hidden. Only after it returns is the
			// reference dropped, so it stays valid for every button and print event in between.
			mShowArgs = null;
		}


		/// <summary>
		/// The designer code sets Size and ClientSize inside InitializeComponent. At that point
		/// mbInitializeDone still holds the early value, which lets the scaling helper tell
		/// construction apart from later resizing.
		/// </summary>
		public new System.Drawing.Size Size
		{
			get { return base.Size; }
			set
			{
				cFormsWin.SetAutoScaleModeOfSize( this, value, mbInitializeDone, meForm, false );
				base.Size = value;
			}
		}


		/// <summary>
		/// Works like Size, but routes through the client-size helper. InitializeComponent assigns
		/// this.ClientSize, so this setter runs during construction.
		/// </summary>
		public new System.Drawing.Size ClientSize
		{
			get { return base.ClientSize; }
			set
			{
				cFormsWin.SetAutoScaleModeOfClientSize( this, value, mbInitializeDone, meForm, false );
				base.ClientSize = value;
			}
		}




		// -------------------------------------------------------
		//
		//   Events
		//
		// -------------------------------------------------------


		private void Form_Activated( object sender, System.EventArgs e )
		{
			cFormsWin.FormActivated( this, meForm );
		}


		private void Form_Shown( object sender, System.EventArgs e )
		{
			// Restores the default cursor and sets the help topic. Focus is put on the print
			// button each time the form is shown.
			cFormsWin.FormShown( this, meForm );
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic( this, cHelp.nTopic.AudioPrint );
			gF.SecureSetFocus( cmdPrint );
		}


		private void Form_KeyPress( object sender, System.Windows.Forms.KeyPressEventArgs e )
		{
			// Escape closes the dialog the same way as the close button.
			if( e.KeyChar == '\x1B' ) { Cancel(); e.Handled = true; }
		}


		private void Form_HelpButtonClicked( object sender, System.ComponentModel.CancelEventArgs e )
		{
			// Shows the hint for the current session instead of a context-help cursor.
			mSession.mHelp.ShowHint( mSession, false );
			// Cancelling stops Windows from switching to the question-mark cursor mode. The hint
			// is shown instead.
			e.Cancel = true;
		}




		// -------------------------------------------------------
		//
		//   Hilfsroutine
		//
		// -------------------------------------------------------


		private void ShowStatus( string vsStatusAll, double vdProgressAll, string vsStatusCur, double vdProgressCur )
		{
			// Refresh is needed because printing blocks the message loop. Without it the labels
			// would not repaint until the job ends.
			lblStatusAll.Text = vsStatusAll; lblStatusAll.Refresh(); mProgressAll.Value = vdProgressAll;
			// Each label is set and repainted before its bar value changes. PrintPage receives
			// this method as a callback.
			lblStatusCur.Text = vsStatusCur; lblStatusCur.Refresh(); mProgressCur.Value = vdProgressCur;
		}




		// -------------------------------------------------------
		//
		//   Schließen
		//
		// -------------------------------------------------------


		// Schließen, ohne drucken
		private void cmdCancel_Click( object sender, System.EventArgs e )
		{
			// Same path as Escape: both end in Cancel and thus HideForm.
			Cancel();
		}


		private void HideForm()
		{
			// Hiding the form ends the modal loop in Show, which then clears mShowArgs.
			mSession.W.FormHide( this, meForm, false );
		}




		// -------------------------------------------------------
		//
		//   Drucken
		//
		// -------------------------------------------------------
		private void cmdPrint_Click( object sender, System.EventArgs e )
		{
			// Printing needs at least one selected item. With none, the click does nothing.
			if( mShowArgs.SelectedItemsCount <= 0 ) { return; } // paranoid

			// The settings are stored before printing starts, so they persist even if the print is
			// cancelled or fails.
			ToWinOpt( mSession.mWinOpt.mAudioPrint );

			// Clears both labels and bars before the progress panel becomes visible. No status
			// from an earlier run is shown.
			ShowStatus( "", 0d, "", 0d );
			// This hides Preview and Reset and shows the cancel button while the job runs. Because
			// Print returns only when the job has finished, the controls are re-enabled right
			// after it.
			EnableControls( false );

			// mOpt must be filled from the controls before PreparePrintOrPreview and the print
			// events read it. The same order is used for the preview.
			try
			{
				ToOpt( mOpt );
				mShowArgs.PreparePrintOrPreview( mOpt );
				// The document name is computed only after PreparePrintOrPreview, from the same
				// mOpt.
				Print( mShowArgs.DocumentName( mOpt ) );
			}
			finally
			{
				// Runs even when ToOpt, preparation or printing throws, so the dialog never stays
				// in its printing layout.
				EnableControls( true );
			}
		}


		private void EnableControls( bool vbEnabled )
		{
			// cmdPreview and cmdCancelPrint sit at the same location, so their visibility must
			// always be opposite.
			pnlProgress.Visible = !vbEnabled;  // Status-Ausgabe
			cmdPrint.Enabled = vbEnabled;
			cmdCancelPrint.Visible = !vbEnabled;
			cmdPreview.Visible = vbEnabled;
			cmdPrefs.Visible = vbEnabled;
			// Closing is disabled during a job. The dialog cannot be hidden, and mShowArgs
			// cleared, while print events still use it.
			cmdCancel.Enabled = vbEnabled;
			// Repaints immediately, because the synchronous print that follows keeps the message
			// loop from doing so.
			Refresh();
		}


		private void Print( string vsDocumentName )
		{
			// StandardPrintController shows no status window of its own, so progress appears only
			// in pnlProgress. Print runs synchronously on the UI thread.
			pdocAudioList.PrintController = new System.Drawing.Printing.StandardPrintController();
			pdocAudioList.DocumentName = vsDocumentName;
			// Raises BeginPrint, then QueryPageSettings and PrintPage for each page, then
			// EndPrint. All of them run on this thread before the call returns.
			pdocAudioList.Print();
		}




		// -------------------------------------------------------
		//
		//   Druck-Events
		//
		// -------------------------------------------------------


		private void pdocAudioList_BeginPrint( object sender, System.Drawing.Printing.PrintEventArgs e )
		{
			// The per-job bar starts at zero on each print run. The overall bar is reset by
			// ShowStatus beforehand.
			mProgressCur.Value = 0d;
			// mOpt was already filled by ToOpt in cmdPrint_Click, so the argument object sees the
			// current control values.
			mShowArgs.BeginPrint( e, mOpt );
		}


		private void pdocAudioList_QueryPageSettings( object sender, System.Drawing.Printing.QueryPageSettingsEventArgs e )
		{
			// Raised before each page. The argument object receives mOpt and the UI object to
			// adjust that page's settings.
			mShowArgs.QueryPageSettings( e, mOpt, mUI );
		}


		private void pdocAudioList_PrintPage( object sender, System.Drawing.Printing.PrintPageEventArgs e )
		{
			// Passes the session printer, the per-job bar and ShowStatus. The argument object
			// reports progress for both bars and labels through them.
			mShowArgs.PrintPage( e, mOpt, mSession.mPrinter, mUI, mProgressCur, ShowStatus );
		}


		private void pdocAudioList_EndPrint( object sender, System.Drawing.Printing.PrintEventArgs e )
		{
			// Last event of the job; no further page events follow it.
			mShowArgs.EndPrint( e, mOpt );
		}




		// -------------------------------------------------------
		//
		//   Abbrechen (während des Druckens)
		//
		// -------------------------------------------------------


		// Abbrechen (während des Druckens)
		private void cmdCancelPrint_Click( object sender, System.EventArgs e )
		{
			// The button is visible only while EnableControls(false) is in effect, that is, during
			// a print job.
			mShowArgs.CancelPrint();
		}




		// -------------------------------------------------------
		//
		//   Zurücksetzen
		//
		// -------------------------------------------------------


		private void cmdPrefs_Click( object sender, System.EventArgs e )
		{
			// Defaults are restored only when CmdPrefs returns true. The reloaded window options
			// then refresh the controls.
			if( mU.CmdPrefs() == true )
			{
				// Resets the stored window options, not the controls. FromWinOpt then copies those
				// reset values into the controls.
				mSession.mWinOpt.mAudioPrint.SetPrefs();
				FromWinOpt( mSession.mWinOpt.mAudioPrint );
			}
		}




		// -------------------------------------------------------
		//
		//   Vorschau
		//
		// -------------------------------------------------------

		private void cmdPreview_Click( object sender, System.EventArgs e )
		{
			// Unlike printing, preview does not store the settings in the window options. It also
			// skips the selected-item check.
			ToOpt( mOpt );
			mShowArgs.PreparePrintOrPreview( mOpt );
			// The preview window receives arguments built by mU from the same mOpt that
			// PreparePrintOrPreview just used.
			mSession.W.WPreview.Show( mU.WPreviewShowArgs( mOpt ) );
		}




		// -------------------------------------------------------
		//
		//   Optionen - Dialog <--> Option
		//
		// -------------------------------------------------------


		private void ToOpt( cPrintAudioListOpt vOpt )
		{
			// Portrait is implied whenever optLandscape is unchecked, because the two radio
			// buttons exclude each other.
			vOpt.mbLandscape = optLandscape.Checked;
			vOpt.miNColumns = mTxtColumns.IntValue;
			vOpt.mfFontSizeTitle = mTxtFontSizeTitle.SngValue;
			vOpt.mfFontSizeText = mTxtFontSizeText.SngValue;
			vOpt.mfParAddText = mTxtParAddText.SngValue;
			vOpt.mbDrawMarks = chkDrawMarks.Checked;
		}


		private void FromWinOpt( cWinOptAudioPrint vOpt )
		{
			// Checking one radio button unchecks the other, so only the chosen one is set.
			if( vOpt.mbLandscape ) { optLandscape.Checked = true; }
			else { optPortrait.Checked = true; }
			// Setting the wrapper values updates the text boxes. This replaces the designer texts
			// such as "2" or "0,3".
			mTxtColumns.IntValue = vOpt.miNColumns;
			mTxtFontSizeTitle.SngValue = vOpt.mfFontSizeTitle;
			mTxtFontSizeText.SngValue = vOpt.mfFontSizeText;
			mTxtParAddText.SngValue = vOpt.mfParAddText;
			chkDrawMarks.Checked = vOpt.mbDrawMarks;
		}


		/// <summary>
		/// This mirrors ToOpt field for field. A new setting has to be added to ToOpt, FromWinOpt
		/// and this method together.
		/// </summary>
		private void ToWinOpt( cWinOptAudioPrint vOpt )
		{
			// Writes the same six values as ToOpt, but into the persisted options instead of the
			// per-print options.
			vOpt.mbLandscape = optLandscape.Checked;
			vOpt.miNColumns = mTxtColumns.IntValue;
			vOpt.mfFontSizeTitle = mTxtFontSizeTitle.SngValue;
			vOpt.mfFontSizeText = mTxtFontSizeText.SngValue;
			vOpt.mfParAddText = mTxtParAddText.SngValue;
			vOpt.mbDrawMarks = chkDrawMarks.Checked;
		}




		// -------------------------------------------------------
		//
		//   Cancel
		//
		// -------------------------------------------------------


		private void Cancel()
		{
			// Closing never prints and never saves the settings. Only cmdPrint_Click calls
			// ToWinOpt.
			HideForm();
		}




		// -------------------------------------------------------
		//
		//   Windows Form Designer
		//
		// -------------------------------------------------------


		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Designer fields. cmdPreview and cmdCancelPrint share one location; EnableControls shows
		/// only one of them at a time.
		/// </summary>
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdPrint;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.TextBox txtColumns;
		private System.Windows.Forms.Label lblColumns;
		private System.Windows.Forms.TextBox txtFontSizeText;
		private System.Windows.Forms.Label lblFontSizeText;
		private System.Windows.Forms.CheckBox chkDrawMarks;
		private System.Windows.Forms.TextBox txtParAddText;
		private System.Windows.Forms.Label lblParAddText;
		private System.Windows.Forms.Label lblSettings;
		private System.Windows.Forms.Label lblStatusAll;
		private System.Windows.Forms.PictureBox picProgressAll;
		private System.Windows.Forms.Panel pnlProgress;
		private System.Windows.Forms.Label lblStatusCur;
		private System.Windows.Forms.PictureBox picProgressCur;
		/// <summary>
		/// Its four print events are wired in InitializeComponent to the handlers above.
		/// </summary>
		private System.Drawing.Printing.PrintDocument pdocAudioList;
		private System.Windows.Forms.TextBox txtFontSizeTitle;
		private System.Windows.Forms.Label lblFontSizeTitle;
		private System.Windows.Forms.RadioButton optPortrait;
		private System.Windows.Forms.RadioButton optLandscape;
		private System.Windows.Forms.Label lblOrientation;
		private System.Windows.Forms.Button cmdCancelPrint;
		private System.Windows.Forms.Button cmdPrefs;
		private System.Windows.Forms.Button cmdPreview;


		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose( bool disposing )
		{
			try
			{
				// components owns ToolTip1, so disposing it releases the tooltip too. base.Dispose
				// runs in finally even if that throws.
				if( disposing && components != null ) { components.Dispose(); }
			}
			finally
			{
				base.Dispose( disposing );
			}
		}


		/// <summary>
		/// Because it assigns this.ClientSize, the hiding property above runs before
		/// mbInitializeDone is set from the early-init flag. Its text box values are overwritten by
		/// FromWinOpt in Show.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdPrint = new System.Windows.Forms.Button();
			this.ToolTip1 = new System.Windows.Forms.ToolTip( this.components );
			this.txtColumns = new System.Windows.Forms.TextBox();
			this.lblColumns = new System.Windows.Forms.Label();
			this.txtFontSizeText = new System.Windows.Forms.TextBox();
			this.lblFontSizeText = new System.Windows.Forms.Label();
			this.chkDrawMarks = new System.Windows.Forms.CheckBox();
			this.txtParAddText = new System.Windows.Forms.TextBox();
			this.lblParAddText = new System.Windows.Forms.Label();
			this.lblSettings = new System.Windows.Forms.Label();
			this.lblStatusAll = new System.Windows.Forms.Label();
			this.picProgressAll = new System.Windows.Forms.PictureBox();
			this.pnlProgress = new System.Windows.Forms.Panel();
			this.lblStatusCur = new System.Windows.Forms.Label();
			this.picProgressCur = new System.Windows.Forms.PictureBox();
			this.pdocAudioList = new System.Drawing.Printing.PrintDocument();
			this.txtFontSizeTitle = new System.Windows.Forms.TextBox();
			this.lblFontSizeTitle = new System.Windows.Forms.Label();
			this.optPortrait = new System.Windows.Forms.RadioButton();
			this.optLandscape = new System.Windows.Forms.RadioButton();
			this.lblOrientation = new System.Windows.Forms.Label();
			this.cmdCancelPrint = new System.Windows.Forms.Button();
			this.cmdPrefs = new System.Windows.Forms.Button();
			this.cmdPreview = new System.Windows.Forms.Button();
			( (System.ComponentModel.ISupportInitialize)( this.picProgressAll ) ).BeginInit();
			this.pnlProgress.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.picProgressCur ) ).BeginInit();
			this.SuspendLayout();
			//
			// cmdCancel
			//
			this.cmdCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancel.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancel.Location = new System.Drawing.Point( 360, 304 );
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancel.Size = new System.Drawing.Size( 80, 25 );
			this.cmdCancel.TabIndex = 0;
			this.cmdCancel.Text = "S&chließen§06263§";
			this.cmdCancel.UseVisualStyleBackColor = false;
			this.cmdCancel.Click += new System.EventHandler( this.cmdCancel_Click );
			//
			// cmdPrint
			//
			this.cmdPrint.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.cmdPrint.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdPrint.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdPrint.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold );
			this.cmdPrint.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdPrint.Location = new System.Drawing.Point( 32, 304 );
			this.cmdPrint.Name = "cmdPrint";
			this.cmdPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdPrint.Size = new System.Drawing.Size( 128, 25 );
			this.cmdPrint.TabIndex = 15;
			this.cmdPrint.Text = "Liste(n) &drucken§06264§";
			this.cmdPrint.UseVisualStyleBackColor = false;
			this.cmdPrint.Click += new System.EventHandler( this.cmdPrint_Click );
			//
			// txtColumns
			//
			this.txtColumns.AcceptsReturn = true;
			this.txtColumns.BackColor = System.Drawing.SystemColors.Window;
			this.txtColumns.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtColumns.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.txtColumns.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtColumns.Location = new System.Drawing.Point( 192, 53 );
			this.txtColumns.MaxLength = 0;
			this.txtColumns.Name = "txtColumns";
			this.txtColumns.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtColumns.Size = new System.Drawing.Size( 41, 20 );
			this.txtColumns.TabIndex = 2;
			this.txtColumns.Text = "2";
			this.txtColumns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblColumns
			//
			this.lblColumns.AutoSize = true;
			this.lblColumns.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblColumns.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblColumns.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblColumns.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblColumns.Location = new System.Drawing.Point( 24, 56 );
			this.lblColumns.Name = "lblColumns";
			this.lblColumns.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblColumns.Size = new System.Drawing.Size( 144, 14 );
			this.lblColumns.TabIndex = 1;
			this.lblColumns.Text = "Anzahl der Spalten:§06265§";
			//
			// txtFontSizeText
			//
			this.txtFontSizeText.AcceptsReturn = true;
			this.txtFontSizeText.BackColor = System.Drawing.SystemColors.Window;
			this.txtFontSizeText.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtFontSizeText.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.txtFontSizeText.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtFontSizeText.Location = new System.Drawing.Point( 192, 109 );
			this.txtFontSizeText.MaxLength = 0;
			this.txtFontSizeText.Name = "txtFontSizeText";
			this.txtFontSizeText.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtFontSizeText.Size = new System.Drawing.Size( 40, 20 );
			this.txtFontSizeText.TabIndex = 6;
			this.txtFontSizeText.Text = "13";
			this.txtFontSizeText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblFontSizeText
			//
			this.lblFontSizeText.AutoSize = true;
			this.lblFontSizeText.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFontSizeText.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFontSizeText.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblFontSizeText.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFontSizeText.Location = new System.Drawing.Point( 24, 112 );
			this.lblFontSizeText.Name = "lblFontSizeText";
			this.lblFontSizeText.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFontSizeText.Size = new System.Drawing.Size( 237, 14 );
			this.lblFontSizeText.TabIndex = 5;
			this.lblFontSizeText.Text = "Schriftgröße Text (Times New Roman):§06266§";
			//
			// chkDrawMarks
			//
			this.chkDrawMarks.AutoSize = true;
			this.chkDrawMarks.BackColor = System.Drawing.SystemColors.Highlight;
			this.chkDrawMarks.Checked = true;
			this.chkDrawMarks.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDrawMarks.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkDrawMarks.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.chkDrawMarks.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.chkDrawMarks.Location = new System.Drawing.Point( 264, 136 );
			this.chkDrawMarks.Name = "chkDrawMarks";
			this.chkDrawMarks.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkDrawMarks.Size = new System.Drawing.Size( 204, 18 );
			this.chkDrawMarks.TabIndex = 12;
			this.chkDrawMarks.Text = "Orientierungshilfen am Rand§06267§";
			this.chkDrawMarks.UseVisualStyleBackColor = false;
			//
			// txtParAddText
			//
			this.txtParAddText.AcceptsReturn = true;
			this.txtParAddText.BackColor = System.Drawing.SystemColors.Window;
			this.txtParAddText.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtParAddText.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.txtParAddText.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtParAddText.Location = new System.Drawing.Point( 192, 137 );
			this.txtParAddText.MaxLength = 0;
			this.txtParAddText.Name = "txtParAddText";
			this.txtParAddText.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtParAddText.Size = new System.Drawing.Size( 41, 20 );
			this.txtParAddText.TabIndex = 8;
			this.txtParAddText.Text = "0,3";
			this.txtParAddText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblParAddText
			//
			this.lblParAddText.AutoSize = true;
			this.lblParAddText.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblParAddText.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblParAddText.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblParAddText.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblParAddText.Location = new System.Drawing.Point( 24, 140 );
			this.lblParAddText.Name = "lblParAddText";
			this.lblParAddText.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblParAddText.Size = new System.Drawing.Size( 188, 14 );
			this.lblParAddText.TabIndex = 7;
			this.lblParAddText.Text = "Zusätzlicher Absatzabstand:§06268§";
			//
			// lblSettings
			//
			this.lblSettings.AutoSize = true;
			this.lblSettings.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblSettings.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblSettings.Font = new System.Drawing.Font( "Arial", 9.75F, System.Drawing.FontStyle.Bold );
			this.lblSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblSettings.Location = new System.Drawing.Point( 24, 29 );
			this.lblSettings.Name = "lblSettings";
			this.lblSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSettings.Size = new System.Drawing.Size( 230, 16 );
			this.lblSettings.TabIndex = 0;
			this.lblSettings.Text = "Einstellungen zum Drucken§06269§";
			//
			// lblStatusAll
			//
			this.lblStatusAll.AutoSize = true;
			this.lblStatusAll.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStatusAll.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatusAll.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblStatusAll.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStatusAll.Location = new System.Drawing.Point( 8, 8 );
			this.lblStatusAll.Name = "lblStatusAll";
			this.lblStatusAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStatusAll.Size = new System.Drawing.Size( 80, 14 );
			this.lblStatusAll.TabIndex = 0;
			this.lblStatusAll.Text = "Bereit.§06270§";
			//
			// picProgressAll
			//
			this.picProgressAll.BackColor = System.Drawing.SystemColors.Control;
			this.picProgressAll.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picProgressAll.Cursor = System.Windows.Forms.Cursors.Default;
			this.picProgressAll.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.picProgressAll.ForeColor = System.Drawing.SystemColors.ControlText;
			this.picProgressAll.Location = new System.Drawing.Point( 8, 32 );
			this.picProgressAll.Name = "picProgressAll";
			this.picProgressAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.picProgressAll.Size = new System.Drawing.Size( 408, 19 );
			this.picProgressAll.TabIndex = 61;
			this.picProgressAll.TabStop = false;
			//
			// pnlProgress
			//
			this.pnlProgress.Controls.Add( this.lblStatusCur );
			this.pnlProgress.Controls.Add( this.picProgressCur );
			this.pnlProgress.Controls.Add( this.lblStatusAll );
			this.pnlProgress.Controls.Add( this.picProgressAll );
			this.pnlProgress.Font = new System.Drawing.Font( "Arial", 8.25F );
			this.pnlProgress.Location = new System.Drawing.Point( 24, 176 );
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.Size = new System.Drawing.Size( 424, 116 );
			this.pnlProgress.TabIndex = 14;
			this.pnlProgress.Visible = false;
			//
			// lblStatusCur
			//
			this.lblStatusCur.AutoSize = true;
			this.lblStatusCur.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblStatusCur.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatusCur.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblStatusCur.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblStatusCur.Location = new System.Drawing.Point( 8, 60 );
			this.lblStatusCur.Name = "lblStatusCur";
			this.lblStatusCur.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblStatusCur.Size = new System.Drawing.Size( 80, 14 );
			this.lblStatusCur.TabIndex = 1;
			this.lblStatusCur.Text = "Bereit.§06271§";
			//
			// picProgressCur
			//
			this.picProgressCur.BackColor = System.Drawing.SystemColors.Control;
			this.picProgressCur.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picProgressCur.Cursor = System.Windows.Forms.Cursors.Default;
			this.picProgressCur.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.picProgressCur.ForeColor = System.Drawing.SystemColors.ControlText;
			this.picProgressCur.Location = new System.Drawing.Point( 8, 80 );
			this.picProgressCur.Name = "picProgressCur";
			this.picProgressCur.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.picProgressCur.Size = new System.Drawing.Size( 408, 19 );
			this.picProgressCur.TabIndex = 63;
			this.picProgressCur.TabStop = false;
			//
			// pdocAudioList
			//
			this.pdocAudioList.BeginPrint += new System.Drawing.Printing.PrintEventHandler( this.pdocAudioList_BeginPrint );
			this.pdocAudioList.EndPrint += new System.Drawing.Printing.PrintEventHandler( this.pdocAudioList_EndPrint );
			this.pdocAudioList.PrintPage += new System.Drawing.Printing.PrintPageEventHandler( this.pdocAudioList_PrintPage );
			this.pdocAudioList.QueryPageSettings += new System.Drawing.Printing.QueryPageSettingsEventHandler( this.pdocAudioList_QueryPageSettings );
			//
			// txtFontSizeTitle
			//
			this.txtFontSizeTitle.AcceptsReturn = true;
			this.txtFontSizeTitle.BackColor = System.Drawing.SystemColors.Window;
			this.txtFontSizeTitle.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtFontSizeTitle.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.txtFontSizeTitle.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtFontSizeTitle.Location = new System.Drawing.Point( 192, 81 );
			this.txtFontSizeTitle.MaxLength = 0;
			this.txtFontSizeTitle.Name = "txtFontSizeTitle";
			this.txtFontSizeTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtFontSizeTitle.Size = new System.Drawing.Size( 40, 20 );
			this.txtFontSizeTitle.TabIndex = 4;
			this.txtFontSizeTitle.Text = "12";
			this.txtFontSizeTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblFontSizeTitle
			//
			this.lblFontSizeTitle.AutoSize = true;
			this.lblFontSizeTitle.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblFontSizeTitle.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFontSizeTitle.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblFontSizeTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblFontSizeTitle.Location = new System.Drawing.Point( 24, 84 );
			this.lblFontSizeTitle.Name = "lblFontSizeTitle";
			this.lblFontSizeTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFontSizeTitle.Size = new System.Drawing.Size( 168, 14 );
			this.lblFontSizeTitle.TabIndex = 3;
			this.lblFontSizeTitle.Text = "Schriftgröße Titel (Arial):§06272§";
			//
			// optPortrait
			//
			this.optPortrait.AutoSize = true;
			this.optPortrait.Checked = true;
			this.optPortrait.Font = new System.Drawing.Font( "Arial", 8.25F );
			this.optPortrait.Location = new System.Drawing.Point( 264, 80 );
			this.optPortrait.Name = "optPortrait";
			this.optPortrait.Size = new System.Drawing.Size( 112, 18 );
			this.optPortrait.TabIndex = 10;
			this.optPortrait.TabStop = true;
			this.optPortrait.Text = "Hochkant§06273§";
			this.optPortrait.UseVisualStyleBackColor = true;
			//
			// optLandscape
			//
			this.optLandscape.AutoSize = true;
			this.optLandscape.Font = new System.Drawing.Font( "Arial", 8.25F );
			this.optLandscape.Location = new System.Drawing.Point( 264, 100 );
			this.optLandscape.Name = "optLandscape";
			this.optLandscape.Size = new System.Drawing.Size( 91, 18 );
			this.optLandscape.TabIndex = 11;
			this.optLandscape.Text = "Quer§06274§";
			this.optLandscape.UseVisualStyleBackColor = true;
			//
			// lblOrientation
			//
			this.lblOrientation.AutoSize = true;
			this.lblOrientation.BackColor = System.Drawing.SystemColors.Highlight;
			this.lblOrientation.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblOrientation.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lblOrientation.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.lblOrientation.Location = new System.Drawing.Point( 264, 56 );
			this.lblOrientation.Name = "lblOrientation";
			this.lblOrientation.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblOrientation.Size = new System.Drawing.Size( 111, 14 );
			this.lblOrientation.TabIndex = 9;
			this.lblOrientation.Text = "Ausrichtung:§06275§";
			//
			// cmdCancelPrint
			//
			this.cmdCancelPrint.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.cmdCancelPrint.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdCancelPrint.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdCancelPrint.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.cmdCancelPrint.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdCancelPrint.Location = new System.Drawing.Point( 168, 304 );
			this.cmdCancelPrint.Name = "cmdCancelPrint";
			this.cmdCancelPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdCancelPrint.Size = new System.Drawing.Size( 112, 25 );
			this.cmdCancelPrint.TabIndex = 16;
			this.cmdCancelPrint.Text = "&Abbrechen§06276§";
			this.cmdCancelPrint.UseVisualStyleBackColor = false;
			this.cmdCancelPrint.Visible = false;
			this.cmdCancelPrint.Click += new System.EventHandler( this.cmdCancelPrint_Click );
			//
			// cmdPrefs
			//
			this.cmdPrefs.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.cmdPrefs.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdPrefs.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdPrefs.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.cmdPrefs.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdPrefs.Location = new System.Drawing.Point( 256, 304 );
			this.cmdPrefs.Name = "cmdPrefs";
			this.cmdPrefs.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdPrefs.Size = new System.Drawing.Size( 96, 25 );
			this.cmdPrefs.TabIndex = 17;
			this.cmdPrefs.Text = "Zurücksetzen§06277§";
			this.cmdPrefs.UseVisualStyleBackColor = false;
			this.cmdPrefs.Click += new System.EventHandler( this.cmdPrefs_Click );
			//
			// cmdPreview
			//
			this.cmdPreview.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.cmdPreview.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdPreview.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdPreview.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.cmdPreview.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdPreview.Location = new System.Drawing.Point( 168, 304 );
			this.cmdPreview.Name = "cmdPreview";
			this.cmdPreview.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdPreview.Size = new System.Drawing.Size( 80, 25 );
			this.cmdPreview.TabIndex = 64;
			this.cmdPreview.Text = "Vorschau§06278§";
			this.cmdPreview.UseVisualStyleBackColor = false;
			this.cmdPreview.Click += new System.EventHandler( this.cmdPreview_Click );
			//
			// wAudioPrint
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size( 458, 344 );
			this.Controls.Add( this.cmdPreview );
			this.Controls.Add( this.cmdPrefs );
			this.Controls.Add( this.cmdCancelPrint );
			this.Controls.Add( this.lblOrientation );
			this.Controls.Add( this.optLandscape );
			this.Controls.Add( this.optPortrait );
			this.Controls.Add( this.txtFontSizeTitle );
			this.Controls.Add( this.lblFontSizeTitle );
			this.Controls.Add( this.pnlProgress );
			this.Controls.Add( this.lblSettings );
			this.Controls.Add( this.txtParAddText );
			this.Controls.Add( this.lblParAddText );
			this.Controls.Add( this.chkDrawMarks );
			this.Controls.Add( this.txtFontSizeText );
			this.Controls.Add( this.lblFontSizeText );
			this.Controls.Add( this.txtColumns );
			this.Controls.Add( this.lblColumns );
			this.Controls.Add( this.cmdCancel );
			this.Controls.Add( this.cmdPrint );
			this.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wAudioPrint";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler( this.Form_HelpButtonClicked );
			this.Activated += new System.EventHandler( this.Form_Activated );
			this.Shown += new System.EventHandler( this.Form_Shown );
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.Form_KeyPress );
			( (System.ComponentModel.ISupportInitialize)( this.picProgressAll ) ).EndInit();
			this.pnlProgress.ResumeLayout( false );
			this.pnlProgress.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.picProgressCur ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}
