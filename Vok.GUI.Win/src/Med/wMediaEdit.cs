/*
 * Lets the user pick a media type and language, check media collections and review their entries:
 * rename an entry, mark it checked, bookmark or delete it, change many entries at once, and
 * preview the entry's audio, picture, video, text or transcription. A change to type or language
 * runs MedTypeOrLangChanged, which fills the collection list from mU. A change to the checked
 * collections runs RefreshItems and then RefreshDisplay, which sets the size of the virtual list;
 * the list then pulls each row from mU through lvwKey_RetrieveVirtualItem. Selecting a row fills
 * the entry panel and may autoplay the file. The data and its changes are held in mU, while the
 * form keeps guard flags that stop control handlers from reacting to changes made by code. The
 * constructor runs first and Show second, and user events are ignored until Show sets
 * mbAllowEvents.
 */
namespace Vok.GUI.Win.Med
{
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.Lang;
using Vok.Core.Med;
using Vok.Core.Med.Play;
using Vok.Core.Settings;
using Vok.Core.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using Vok.GUI.Win.Lang;

/// <summary>
/// The dialog form. It handles controls, layout and guard flags, and passes data operations such as
/// edits, filtering, statistics and saving to the uMediaEdit instance in mU.
/// </summary>
internal class wMediaEdit : Form
  {

	/// <summary>
	/// Created in the constructor with the session. It supplies the collections, the filtered rows,
	/// the current file and the statistics.
	/// </summary>
	private uMediaEdit mU;
	/// <summary>
	/// Identifies this form in the calls to cFormsWin, resource resolving, colors and the session's
	/// show and hide calls.
	/// </summary>
	private const cForms.nForm meForm = cForms.nForm.MediaEdit;
	private cSessionWin mSession;
	private cUI mUI;
	private cControlsV7Win mControlsV7;


	private void Form_Activated(object sender, System.EventArgs e)
  {
	  cFormsWin.FormActivated(this, meForm);

  }

	private void Form_Shown(object sender, System.EventArgs e)
  {
	  cFormsWin.FormShown(this, meForm);
	  gM.OS.CursorSetDefault();
	  mSession.SetHelpTopic(this, cHelp.nTopic.MediaEdit);
  }


	/// <summary>
	/// Start size handed to cFormsWin.SetFrmBounds in the constructor.
	/// </summary>
	private const int miSTART_WIDTH_px = 1024;
	private const int miSTART_HEIGHT_px = 768;

	// Even number (COL_WIDTH * 4) needed to avoid split pixels!

	private const int miCOL_WIDTH_DATE_PX = 80;
	/// <summary>
	/// The three fixed column widths and the blank margin are subtracted from the list's client
	/// width to size the text column, both in the constructor and in lvwKey_Layout.
	/// </summary>
	private const int miCOL_WIDTH_STATUS_PX = 80;
	private const int miCOL_WIDTH_BOOKMARK_PX = 40;
	/// <summary>
	/// Width left free at the right of the list. It is not a column and only reduces the text
	/// column.
	/// </summary>
	private const int miCOL_WIDTH_BLANK_PX = 20;

	/// <summary>
	/// Wraps lstMediaColls and is filled from the collection infos returned by
	/// mU.MedTypeOrLangChanged2.
	/// </summary>
	private cMediaCollListCheckedWin mLstMediaColls;

	/// <summary>
	/// Read by txtSearch_KeyDown on Escape. It starts at 0 and keeps its last value when the search
	/// box is entered with no entry or several entries selected.
	/// </summary>
	private int mjLstItemAtTxtSearchEnter;
	  // Index of cLstInfo of cMediaCollListCheckedWin, selected when txtSEARCH got focus

	private bool mbUseLSPhonetic = false;

	/// <summary>
	/// Each guard flag below is set to true just around code that changes a control, and the
	/// matching change handler returns at once while it is set.
	/// </summary>
	private bool mbChangingCboLang;
	  // preventing UI updates from RefreshItems()

	private bool mbChangingCboMedType;
	  // preventing UI updates from RefreshItems()

	private bool mbChangingLst;
	  // preventing UI updates from Lst_ItemCheck()

	private bool mbChangingCbo;
	  // preventing UI updates from SORT_SelectedIndexChanged()

	private bool mbChangingItemInfo;
	  // preventing UI updates from SelectedIndexChanged()

	private bool mbAllowEvents;
	  // = false initially

	private bool mbInitializeDone;

	/// <summary>
	/// Replaced in the constructor by the three designer combos. Array position is sort priority,
	/// so position 0 is the first sort key passed to mU.RefreshDisplay2.
	/// </summary>
	private ComboBox[] cboSort = new ComboBox[3];

	/// <summary>
	/// Builds the controls and fills the fixed lists, but loads no collection data, which happens
	/// in Show. While mbInitializeDone is false, the sort and filter handlers do nothing, and it is
	/// set to true at the very end.
	/// </summary>
	internal wMediaEdit( cSessionWin vSession)
  {

	  mSession = vSession;
	  mUI = mSession.mUI;

	  mU = new uMediaEdit(mSession);

	  InitializeComponent();
	  cMonoProblemWin.InitializeComponent2( this);
	  mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

	  // Built after InitializeComponent, because the designer fields are null before it runs.
	  cboSort = new ComboBox[]{cboSort_0, cboSort_1, cboSort_2};

	  // The language selector wraps cboLang and is handed to mU.New2 at the end of the
	  // constructor.
	  cIsoLangSelUI oIsoLangSelUI = new cIsoLangSelWin(cboLang);
	  this.mLstMediaColls = new cMediaCollListCheckedWin(this.lstMediaColls);

	  // When gV.Confirm(false) returns true, controls that the designer leaves hidden are shown,
	  // and the transcription label gets a larger font.
	  if (gV.Confirm(false))
		{
		lblTranscription.Font = gV.NewSecureFont("Times New Roman", 14);
		chkNormalizeWAV.Visible = true;
		cmdWavClickRemove.Visible = true;
		cmdCalcClickOverview.Visible = true;
		}

	  mControlsV7 = new cControlsV7Win( this, null);

	  // Resolves the form's texts in first-time mode with the given title, then applies the colors
	  // once. Both run before the lists below are filled from mUI.Res.
	  cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(7876, "Inhalt von Media-Sammlungen überprüfen, umbenennen oder löschen"), cUI.nResolveMode.FirstTimeStoreIDs, (cUI) null);

	  mSession.W.ResolveColors(this, meForm, cColors.nResolveMode.FirstTime);

	  // ----- other stuff: fill listboxes

	  try
		{
			// Looks for an installed font family named LSPhonetic, and on a match uses it for the
			// transcription box, keeping size and style. Any exception during the scan leaves the
			// flag false and the box in its designer font.
			mbUseLSPhonetic = false;
			foreach (FontFamily vFont in System.Drawing.FontFamily.Families )
			{
					if (vFont.Name == "LSPhonetic")
					{
					  mbUseLSPhonetic = true;
					  txtMTPho.Font = gV.NewSecureFont("LSPhonetic", txtMTPho.Font.Size, txtMTPho.Font.Style);
					  break;
					}
			}
	  }
	  catch
		{
		mbUseLSPhonetic = false;
		}

	  // The guard flag stops the index change from running MedTypeOrLangChanged before the form is
	  // set up.
	  mbChangingCboMedType = true;
	  // The list is rebuilt from gM.mMedType while the guard flag is still set.
	  cboMedType.Items.Clear();

	  // Only the first six media types are offered, and the IPA phonetic view is skipped (it
	  // shares nMT.Pho with the HAPI view). So a list index need not equal the type number.
	  // CurMedType reads the type from the item instead.
	  for (int jMedTypeComboItem = 0; jMedTypeComboItem < 6; jMedTypeComboItem++)
		{
		// Entries 0 to 5 of gM.mMedType are read, and this loop never looks at a later entry.
		cMedType oMedType = gM.mMedType[jMedTypeComboItem];
		if (oMedType.MedTypeView != gM.nMTView.PhoIpa)
		  // the IPA view would repeat the phonetic type
		  {
		  // Each item carries both the type and its display name, so CurMedType can read the type
		  // back without relying on the item position.
		  cboMedType.Items.Add(new cMedTypeItem(oMedType.MedType, oMedType.Name(mUI)));
		  }
		}

	  // Selecting the first type raises SelectedIndexChanged, but the guard flag is still true, so
	  // no refresh runs here.
	  cboMedType.SelectedIndex = 0;
	  mbChangingCboMedType = false;

	  // lvwKey_Layout returns early until all four columns exist again, so clearing the columns
	  // here does not run it on a partial set.
	  lvwKey.Columns.Clear();
	  // The text column takes whatever width the three fixed columns and the blank margin leave.
	  // For example, a client width of 600 gives 600-80-80-40-20 = 380.
	  lvwKey.Columns.Add(mUI.Res(6173, "Text"), lvwKey.ClientRectangle.Width - miCOL_WIDTH_DATE_PX - miCOL_WIDTH_STATUS_PX - miCOL_WIDTH_BOOKMARK_PX - miCOL_WIDTH_BLANK_PX, HorizontalAlignment.Left);
	  lvwKey.Columns.Add(mUI.Res(6174, "Datum"), miCOL_WIDTH_DATE_PX, HorizontalAlignment.Right);
	  lvwKey.Columns.Add(mUI.Res(6175, "Status"), miCOL_WIDTH_STATUS_PX, HorizontalAlignment.Center);
	  lvwKey.Columns.Add(mUI.Res(6176, "Lesezeichen"), miCOL_WIDTH_BOOKMARK_PX, HorizontalAlignment.Center);

	  // The items are separated by '#'. The selected index, not the text, reaches mU: for status,
	  // 0 is any, 1 new, 2 checked and 3 deleted, and for bookmarks 0 is any, 1 with and 2
	  // without.
	  gF.CboFill( cboFilterStatus, mUI.Res(6177, "(Status beliebig)#Nur neu erstellte#Nur geprüfte#Nur gelöschte"), 0);
	  gF.CboFill( cboFilterBookmark, mUI.Res(6178, "(Lesezeichen beliebig)#Nur mit Lesezeichen#Nur ohne Lesezeichen"), 0);

	  for (int jSort = 0; jSort < 3; jSort++)
		{
		  // Each sort box offers 0 none, 1 text, 2 date, 3 status and 4 bookmark. The index is
		  // passed on unchanged in lvSort by RefreshDisplay.
		  gF.CboFill( cboSort[jSort], mUI.Res(6179, "(Keine)#Text#Datum#Status#Lesezeichen"), 0);
		}

		  // Applies the start size and the layout of the listed controls.
		  cFormsWin.SetFrmBounds(this, miSTART_WIDTH_px, miSTART_HEIGHT_px, lstMediaColls, cmdMediaCollAll, cmdMediaCollNone, pnlStats, cmdListToClipboard,  lvwKey, picMTPic, picMTVid, rtfMTTxt, txtMTPho,  tabMediaEdit, pnlEntry, pnlSelection, cmdExtractFiles
		 );

		// From here on, sort and filter changes rebuild the list.
		mU.New2( oIsoLangSelUI);
		mbInitializeDone = true;
		}	// New

		internal void Show(uMediaEdit.cShowArgs vArgs)
		{
		  // The order matters here. mbAllowEvents is enabled before the saved options are applied,
		  // and MedTypeOrLangChanged(true) fills the collections while keeping the checks restored
		  // from those options.
		  mU.PrepareShow(vArgs);

		  mbAllowEvents = true;

		  this.mLstMediaColls.Clear();
		  // FromWinOpt sets the combos and the list under their guard flags, so none of them
		  // triggers a refresh. The one refresh follows in MedTypeOrLangChanged.
		  this.FromWinOpt( mSession.mWinOpt.mMediaEdit);

		  // The saved checks are kept only when the form is first shown. Later changes to media
		  // type or language refill the list without them.
		  MedTypeOrLangChanged( true);
		  // The session shows the form as a modal dialog under the id meForm.
		  mSession.W.ShowModalForm(  meForm, this);
		} // Show

		/// <summary>
		/// Hides Form.Size with new, so this setter runs only when the form is used through its own
		/// type. Before assigning, it tells cFormsWin about the size together with
		/// mbInitializeDone.
		/// </summary>
		public new Size Size {
			get { return base.Size; }
			set { cFormsWin.SetAutoScaleModeOfSize(this, value, this.mbInitializeDone, meForm, false); base.Size = value; }
		}

		/// <summary>
		/// Same scheme as Size, applied to the client area.
		/// </summary>
		public new Size ClientSize {
			get { return base.ClientSize; }
			set { cFormsWin.SetAutoScaleModeOfClientSize(this, value, this.mbInitializeDone, meForm, false); base.ClientSize = value; }
		}


		/// <summary>
		/// Runs MedTypeOrLangChanged only for user changes. Changes from the constructor and
		/// FromWinOpt are made with mbChangingCboMedType set.
		/// </summary>
		private void cboMedType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (! mbChangingCboMedType)
			{
				MedTypeOrLangChanged( false);
			}
		}

		private void cboLang_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (! mbChangingCboLang)
			{
				MedTypeOrLangChanged( false);
			}
		}

		/// <summary>
		/// Reloads the collections for the current type and the current language in mU. If mU
		/// returns null, the collection list is left as it is, but the fonts, the alignment and the
		/// item refresh below still run.
		/// </summary>
		private void MedTypeOrLangChanged( bool vbKeepCheckedEntries)
		{
		  System.Collections.Generic.List<cMediaCollInfo> oLstMediaColls = mU.MedTypeOrLangChanged2( this.CurMedType);
		  if (oLstMediaColls != null)
			{
			mbChangingLst = true;
			mLstMediaColls.Fill(oLstMediaColls, vbKeepCheckedEntries);
			mbChangingLst = false;

			// A single collection is checked at once, so its entries show without any extra click.
			if (oLstMediaColls.Count == 1)
				{
				mbChangingLst = true;
			  gF.LstCheck(lstMediaColls, true);
				mbChangingLst = false;
				}
			}

		  // Read after MedTypeOrLangChanged2, so it reflects the language now active in mU.
		  cIsoLang vIsoLang = mU.CurIsoLang;

		  // The list is first stretched to the bottom of the media area. ShowControlsCurFile
		  // shortens it again once a picture, video, text or transcription needs the space.
		  lvwKey.Height = picMTPic.Bottom - lvwKey.Top;

		  // Languages that AlignMirror reports as mirrored get right-aligned keys, both in the
		  // list and in the name box.
		  if (gM.mLangInfos.AlignMirror(vIsoLang))
		  {
			this.lvwKey.Columns[0].TextAlign = HorizontalAlignment.Right;
			this.txtKey.TextAlign = HorizontalAlignment.Right;
		  }
		  else
		  {
			this.lvwKey.Columns[0].TextAlign = HorizontalAlignment.Left;
			this.txtKey.TextAlign = HorizontalAlignment.Left;
		  }

		  // The name box uses factor 2.4 and the other boxes use factor 1.8, with 8.25 as the base
		  // size passed to SuggestFontSize.
		  this.txtKey.Font = gV.NewSecureFont(this.txtKey.Font, gM.mLangInfos.SuggestFontSize(vIsoLang, 8.25f, 2.4f));
		  this.txtSelectionFind.Font = gV.NewSecureFont(this.txtSelectionFind.Font, gM.mLangInfos.SuggestFontSize(vIsoLang, 8.25f, 1.8f));
		  // Replace and search share the find box's Font object instead of getting their own.
		  this.txtSelectionReplace.Font = this.txtSelectionFind.Font;
		  this.txtSearch.Font = this.txtSelectionFind.Font;

		  Font vFont = lvwKey.Font;

		  // 12.11.12: Added condition of running on "THINKPAD"
		  if (gV.Confirm(false) && (Environment.MachineName == "THINKPAD"))
		  {
			// Under that condition only the family is swapped, to Tahoma for Old Greek and Arial
			// otherwise, keeping size, style and unit. The size is then adjusted below.
			vFont = gV.NewSecureFont( vIsoLang.IsOldGreek?"Tahoma":"Arial", vFont.Size, vFont.Style, vFont.Unit);
		  }

		  this.lvwKey.Font = gV.NewSecureFont( vFont, gM.mLangInfos.SuggestFontSize(vIsoLang, 8.25f, 1.8f ));
		  // Passing no changed index makes RefreshItems read every check from the list box.
		  RefreshItems();

		}	// MedTypeOrLangChanged

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			ToWinOpt( mSession.mWinOpt.mMediaEdit);

			// The window options are stored before saving. The form is hidden only when saving
			// succeeds, and otherwise it stays open.
			if ( mU.SaveAndDisposeMediaColls( true))
				{
				HideForm(); // (step 1,3)
				}
		}

		private void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// Cancelling the event stops Windows Forms from entering its help cursor mode after the
		/// hint is shown.
		/// </summary>
		private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint( this.mSession, false);
			e.Cancel = true;
		}

		/// <summary>
		/// The form is hidden through the session, not closed, so the instance and its controls
		/// stay alive for the next Show.
		/// </summary>
		private void HideForm()
		{
			// (steps 1,3)
			mSession.W.FormHide(  this, meForm, false);
		}

		/// <summary>
		/// One guard around the whole bulk check stops lstMediaColls_ItemCheck from refreshing once
		/// per collection. A single RefreshItems follows.
		/// </summary>
		private void cmdMediaCollAll_Click(object sender, System.EventArgs e)
		{
			mbChangingLst = true;
			gF.LstCheck(lstMediaColls, true);
			mbChangingLst = false;
			RefreshItems();
		}

		/// <summary>
		/// Same scheme as cmdMediaCollAll_Click, with every collection unchecked.
		/// </summary>
		private void cmdMediaCollNone_Click(object sender, System.EventArgs e)
		{
			mbChangingLst = true;
			gF.LstCheck(lstMediaColls, false);
			mbChangingLst = false;
			RefreshItems();
		}

		/// <summary>
		/// Delete works only while the delete button can be clicked. X toggles the bookmark box,
		/// and because this goes through chkBookmark_CheckedChanged the change is recorded. Space
		/// and Left play the current file when the play button can be clicked.
		/// </summary>
		private void lvwKey_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Delete:

					if (! gF.IsClickable(cmdDelete))
						break;

					CmdDelete();
					break;

				case Keys.X:

					if (! (chkBookmark.Visible && chkBookmark.Enabled))
						break;
					else
						chkBookmark.Checked = ! chkBookmark.Checked;
					break;

				case Keys.Space:
				case Keys.Left:

					if( gF.IsClickable(cmdPlay))
					{
						PlayOrShowCurFile();
					}
					break;
			}

		}

		/// <summary>
		/// When gV.Confirm(false) returns true, the keys 0, 1, 2 and 8 are marked handled, so the
		/// list view does not process them.
		/// </summary>
		private void lvwKey_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (gV.Confirm(false))
			{
				switch (e.KeyChar)
				{
					case '0':

						e.Handled = true;
						break;
					case '1':

						e.Handled = true;
						break;
					case '2':

						e.Handled = true;
						break;
					case '8':

						e.Handled = true;
						break;
				}
			}
		}

    /// <summary>
    /// Keeps the text column filling the width on every layout. For example, a client width of 500
    /// gives 500-80-80-40-20 = 280.
    /// </summary>
    private void lvwKey_Layout(object sender, LayoutEventArgs e)
    {
      // @TUG200313_1: Layout is called in these situations: Before form shows, key pressed, cell mouse-selected

      if (lvwKey.Columns.Count < 4)
      { // @TUG200313_1
        return;
      }

      this.lvwKey.Columns[0].Width = this.lvwKey.ClientRectangle.Width - miCOL_WIDTH_DATE_PX - miCOL_WIDTH_STATUS_PX - miCOL_WIDTH_BOOKMARK_PX - miCOL_WIDTH_BLANK_PX;
      this.lvwKey.Columns[1].Width = miCOL_WIDTH_DATE_PX;
      this.lvwKey.Columns[2].Width = miCOL_WIDTH_STATUS_PX;
      this.lvwKey.Columns[3].Width = miCOL_WIDTH_BOOKMARK_PX;
    }   // lvwKey_Layout

    /// <summary>
    /// In virtual mode each row is built on demand from mU by its display index. The first string
    /// becomes the item text and the rest its subitems, in column order.
    /// </summary>
    private void lvwKey_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
    {
      e.Item = new ListViewItem(mU.LvwKeyItemStringArray( e.ItemIndex));
    } // lvwKey_RetrieveVirtualItem

    private void lvwKey_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
    {
      // In virtual mode, range selections (shift-click) raise this event rather than one
      // SelectedIndexChanged per item. The handler only reacts when several entries end up
      // selected, which shows the multi-selection panel.
      if (this.lvwKey.SelectedIndices != null) if (this.lvwKey.SelectedIndices.Count > 1) this.LvwKey_SelectedIndexChanged();
    }

    private void lvwKey_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
      // This handles the multi-selection case only. A change to a single selection is handled by
      // lvwKey_SelectedIndexChanged.
      if (this.lvwKey.SelectedIndices != null) if  (this.lvwKey.SelectedIndices.Count > 1) this.LvwKey_SelectedIndexChanged();
    }

    /// <summary>
    /// A change to a single selection or to none comes through here. The multi-selection events
    /// above only forward when more than one row is selected.
    /// </summary>
    private void lvwKey_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      this.LvwKey_SelectedIndexChanged();
    }   // lvwKey_SelectedIndexChanged

    /// <summary>
    /// Loads the selected entry into the edit panel. With no selection, or more than one, CurItem
    /// is null, so the entry is cleared and the selection panel is updated instead.
    /// </summary>
    private void LvwKey_SelectedIndexChanged()
    {
      // Non-null only when exactly one row is selected.
      cMediaEditItem oItem = this.CurItem;
      if (oItem == null)
      {
        ClearCurEntry();
        ShowControlsSelection(this.LvwKeySelectedIndicesCount);
        return;
      }

      cMediaCollKeyRef vKeyRef = oItem.KeyRef;
      cMediaCollMedRef vMedRef = oItem.MedRef;

      // The flag is raised while filling the controls so that txtKey_TextChanged and the check-box
      // handlers do not write the shown values back as user edits.
      this.mbChangingItemInfo = true;

      // The delete button's label shows whether the command will delete or restore this entry.
      ShowCmdDeleted(oItem);
      lblCurMediaColl.Text = oItem.MediaCollFileBase;
      txtKey.Text = vKeyRef.msKey;
      chkChecked.Checked = vKeyRef.Checked;
      chkBookmark.Checked = vKeyRef.Bookmark;
      // Date formatted for the current culture by gV.CultStr.
      lblCurDate.Text = gV.CultStr(vKeyRef.KeyChangedDate, true);

      this.lblFormat.Text = oItem.FormatInfo(this.mUI);

      this.mbChangingItemInfo = false;

      // The previous file is released before anything else is played. For example, a loaded
      // picture keeps its file open until it is disposed.
      this.ClearCurFile();

      if (chkAutoPlay.Checked)
      {
        this.PlayOrShowCurFile();
        // The entry is marked as checked only after autoplay has started. Setting chkChecked goes
        // through chkChecked_CheckedChanged, which records the change, because mbChangingItemInfo
        // is false again at this point.
        if (chkAutoCheck.Checked && !oItem.KeyRef.Checked)
        {
          this.chkChecked.Checked = true;
        }
      }
      // Shows the entry panel when the list has rows, hides the multi-selection panel and enables
      // the edit controls.
      EnableCurEntry(true);
    }

    /// <summary>
    /// A sort change rebuilds the list only after the constructor is done and outside FromWinOpt.
    /// </summary>
    private void cboSORT_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (mbInitializeDone && !mbChangingCbo) this.RefreshDisplay();
    }

    private void cboFilterMISC_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (mbInitializeDone && !mbChangingCbo) this.RefreshDisplay();
    }

    /// <summary>
    /// Edits only redraw their own rows, so an edited entry keeps its place even if it no longer
    /// fits the filter or sort. This button rebuilds the list from the current choices.
    /// </summary>
    private void cmdSortAndFilterAgain_Click(object sender, System.EventArgs e)
    {
      this.RefreshDisplay();
    }

    private void lstMediaColls_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      // ItemCheck fires before the check state changes, so the new value is passed along rather
      // than read back from the list. It is ignored until Show has run and while code sets the
      // checks itself.
      if (mbAllowEvents && !mbChangingLst) this.RefreshItems( e.Index, e.NewValue == CheckState.Checked);
    }

    private void cmdPlay_Click(object sender, System.EventArgs e)
    {
      this.PlayOrShowCurFile();
    }

    private void cmdDelete_Click(object sender, System.EventArgs e)
    {
      this.CmdDelete();
    }

    /// <summary>
    /// ShowCmdDeleted reads KeyRef.Deleted again after the call, so the button label follows the
    /// entry's new state. Only that row and the statistics are redrawn.
    /// </summary>
    private void CmdDelete()
    {
      if (mU.DeleteItem(CurItem))
        {
        ShowCmdDeleted(CurItem);
        this.LvwKeyRedrawCurrentItem();
        this.RefreshStat();
        }

    }

    /// <summary>
    /// Returns before Show has run and while code fills the entry. mU returns true when the entry
    /// changed, and then only the current row and the statistics are redrawn.
    /// </summary>
    private void chkChecked_CheckedChanged(object sender, System.EventArgs e)
    {
      if (!mbAllowEvents || mbChangingItemInfo) return;
      if (mU.ItemCheckedChanged(CurItem, chkChecked.Checked))
      {
        this.LvwKeyRedrawCurrentItem();
        this.RefreshStat();
      }
    }

    /// <summary>
    /// Same scheme as chkChecked_CheckedChanged, for the bookmark flag.
    /// </summary>
    private void chkBookmark_CheckedChanged(object sender, System.EventArgs e)
    {
      if (!mbAllowEvents || mbChangingItemInfo) return;

      if (this.mU.ItemBookmarkChanged(this.CurItem, this.chkBookmark.Checked))
      {
        this.LvwKeyRedrawCurrentItem();
        this.RefreshStat();
      }
    }

    private void txtKey_Enter(object sender, System.EventArgs e)
    {
      gF.TxtEnter(sender, e);
    }

    /// <summary>
    /// The step comes from mU for the mapped key. If MoveStep gives +1 for Down and row 10 is the
    /// only selected row, MoveItem(11) selects row 11, and the name box gets focus back so typing
    /// goes on there.
    /// </summary>
    private void txtKey_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      int lStep = mU.MoveStep(GetKey(e));
      // Arrow and page keys in the name box move through the list only when exactly one entry is
      // selected. A step of 0 means the key is not a navigation key, and the key is then left to
      // the text box.
      if ((lStep == 0) || (lvwKey.Items.Count == 0) || (LvwKeySelectedIndicesCount != 1)) return;

      MoveItem(LvwKeySelectedIndex + lStep);
      gF.SecureSetFocus(this.txtKey);
      gF.TxtEnter(this.txtKey, null);

      e.Handled = true;

    }   // txtKey_KeyDown

    /// <summary>
    /// Enter is mapped like Down. Keys without a mapping give None.
    /// </summary>
    private uMediaEdit.nKeys  GetKey( System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Prior:
          return uMediaEdit.nKeys.MoveUpLargeStep;
        case Keys.Up:
          return uMediaEdit.nKeys.MoveUp;
        case Keys.Enter:
        case Keys.Down:
          return uMediaEdit.nKeys.MoveDown;
        case Keys.Next:
          return uMediaEdit.nKeys.MoveDownLargeStep;
        default:
          return uMediaEdit.nKeys.None;
      }
    }   // GetKey

    /// <summary>
    /// Each keystroke in the name box is passed to mU as the entry's new key. Filling the box from
    /// code is skipped through mbChangingItemInfo.
    /// </summary>
    private void txtKey_TextChanged(object sender, System.EventArgs e)
    {
      if (!mbAllowEvents || mbChangingItemInfo) return;
      if (this.mU.KeyChanged(this.CurItem, this.txtKey.Text))
      {
        this.LvwKeyRedrawCurrentItem();
        this.RefreshStat();
      }
    }

    /// <summary>
    /// The picture currently shown. The form owns it, ClearCurFile disposes it, and while it is
    /// null picDisplay_Paint draws nothing.
    /// </summary>
    private Image mimgCurImage;

    private void picDisplay_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
      if (mimgCurImage == null) return;

      // Scales the image to fit the box and keeps its aspect ratio, then centres it. For example,
      // a 400x200 image in a 204x256 box gives a height of 102. That is below 256, so it is drawn
      // 204x102 at top (256-102)/2 = 77.
      float lfHeightOverWith = (float) (mimgCurImage.Height) / (float) (mimgCurImage.Width);

      float lfWidth = picMTPic.Width;
      float lfHeight = lfWidth * lfHeightOverWith;
      // When the image is taller than wide for the box, height becomes the limit. For example,
      // 200x400 gives width 204 and height 408. That is over 256, so the width becomes 204/408*256
      // = 128 and the height 256.
      if (lfHeight > picMTPic.Height)
      {
        lfWidth = lfWidth / lfHeight * picMTPic.Height;
        lfHeight = picMTPic.Height;
      }

      float lfLeft = (picMTPic.Width - lfWidth) / 2;
      float lfTop = (picMTPic.Height - lfHeight) / 2;

      // The same interpolation mode from gM is used for every picture drawn here.
      e.Graphics.InterpolationMode = gM.meDRAW_IMAGE_INTERPOLATION_MODE;

      e.Graphics.DrawImage(mimgCurImage, lfLeft, lfTop, lfWidth, lfHeight);

    }

    /// <summary>
    /// One video player is shared by all instances of the form. If CreateNewVideoPlayer returns
    /// null, HasVideoPlayer is false and video entries are not played.
    /// </summary>
    private static cVideo mVideo = InitVideo();

    /// <summary>
    /// Runs once, when the class is first used, so all forms share the player it returns.
    /// </summary>
    private static cVideo InitVideo()
    {
      return gM.AudioVideo.CreateNewVideoPlayer();
    }

    /// <summary>
    /// KeyPreview is set in InitializeComponent, so F2 reaches the form first, whichever control
    /// has focus. F2 selects the whole name and moves focus to it.
    /// </summary>
    private void Form_KeyDown(object sender, KeyEventArgs e)
    {

      if (e.KeyCode == Keys.F2)
      {
        this.txtKey.SelectionStart = 0;
        this.txtKey.SelectionLength = this.txtKey.Text.Length;
        gF.SecureSetFocus(this.txtKey);
      }
    }

    /// <summary>
    /// The entry to return to on Escape is remembered only for a single selection.
    /// </summary>
    private void txtSearch_Enter(object sender, System.EventArgs e)
    {
        gF.TxtEnter(txtSearch, e);
        if (LvwKeySelectedIndicesCount == 1)
          mjLstItemAtTxtSearchEnter = LvwKeySelectedIndex;
    }

    private void txtSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {

      // Escape in the search box returns to the entry that was selected when the box got focus. A
      // value below zero means there is none.
      if (e.KeyCode == Keys.Escape)
        if (this.mjLstItemAtTxtSearchEnter >= 0)
        {
          this.MoveItem(mjLstItemAtTxtSearchEnter);
          gF.SecureSetFocus(txtKey);
          gF.TxtEnter(this.txtKey, null);
          e.Handled = true;
        }

    }   // txtSearch_KeyDown

    private void txtSearch_TextChanged(object sender, System.EventArgs e)
    {
      // Each edit jumps to the first matching entry. If nothing matches, the selection stays as it
      // is.
      int lIndex = mU.FindFirstItem(this.txtSearch.Text);
      if (lIndex >= 0) MoveItem(lIndex);
    }

    private void cmdListToClipboard_Click(object sender, System.EventArgs e)
    {
      mU.CmdListToClipboard();
    }

    private void cmdExtractFiles_Click(object sender, System.EventArgs e)
    {
      mU.CmdExtractFiles();
    }   // cmdExtractFiles_Click

    /// <summary>
    /// The five selection buttons pass their action with empty find and replace texts, which only
    /// the text replace uses.
    /// </summary>
    private void cmdSelectionSetNew_Click(object sender, System.EventArgs e)
    {
      this.SelectionAction( uMediaEdit.nSelectionAction.StatusNew, "", "");
    }

    private void cmdSelectionSetTested_Click(object sender, System.EventArgs e)
    {
      this.SelectionAction( uMediaEdit.nSelectionAction.StatusTested, "", "");
    }

    private void cmdSelectionSetDeleted_Click(object sender, System.EventArgs e)
    {
      this.SelectionAction( uMediaEdit.nSelectionAction.StatusDeleted, "", "");
    }

    private void cmdSelectionSetBookOn_Click(object sender, System.EventArgs e)
    {
      this.SelectionAction( uMediaEdit.nSelectionAction.BookmarkOn, "", "");
    }

    private void cmdSelectionSetBookOff_Click(object sender, System.EventArgs e)
    {
      this.SelectionAction( uMediaEdit.nSelectionAction.BookmarkOff, "", "");
    }

    private void SelectionAction(uMediaEdit.nSelectionAction veAction, string vsFind = "", string vsReplace = "")
    {
      // With no selection there is nothing to change, and the statistics and focus are left as
      // they are.
      if ((LvwKeySelectedIndicesCount == 0))
        return;

      // SelectionItemAction widens this range for each index it changes, so it ends up spanning
      // the lowest to the highest touched row.
      uMediaEdit.cIndexRange oIndexRange = new uMediaEdit.cIndexRange();

      // For more than 100 selected entries the loop walks all items and tests Selected, instead of
      // enumerating SelectedIndices. Either branch calls SelectionItemAction once per selected
      // index, and oIndexRange collects the lowest and highest index that were touched.
      if ((LvwKeySelectedIndicesCount > 100))
      {
        for (int jKeyIndex = 0; jKeyIndex <= lvwKey.Items.Count - 1; jKeyIndex++)
        {
          if ((lvwKey.Items[jKeyIndex].Selected))
          {
            mU.SelectionItemAction(jKeyIndex, veAction, vsFind, vsReplace, oIndexRange);
          }
        }
      }
      else
      {
        foreach (int jKeyIndex in this.lvwKey.SelectedIndices)
        {
          mU.SelectionItemAction(jKeyIndex, veAction, vsFind, vsReplace, oIndexRange);
        }
      }

      // Only the touched span is redrawn, from MinIndex to MaxIndex. If no item reported a change,
      // nothing is redrawn.
      if (!oIndexRange.IsEmpty)
        lvwKey.RedrawItems(oIndexRange.MinIndex, oIndexRange.MaxIndex, false);

      // The counts change with the entries, so the statistics are recomputed after the whole batch
      // rather than per entry.
      RefreshStat();
      gF.SecureSetFocus(this.lvwKey);

    }   // SelectionAction

    /// <summary>
    /// mU checks the find and replace texts against the selection count. The replace runs over the
    /// selection only when it returns true.
    /// </summary>
    private void cmdSelectionReplace_Click(object sender, System.EventArgs e)
    {
      if (mU.CmdSelectionReplace(this.txtSelectionFind.Text, this.txtSelectionReplace.Text, this.LvwKeySelectedIndicesCount))

        this.SelectionAction( uMediaEdit.nSelectionAction.TextReplace, this.txtSelectionFind.Text, this.txtSelectionReplace.Text);
    }

    private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // Closing by the user is routed through Cancel, which hides the form when mU.Cancel2 agrees.
      // The close itself is always cancelled, so the form instance is kept.
      if (gF.UserIsClosing(e))
      {
        this.Cancel();
        e.Cancel = true;
      }
    }

    private void cmdWavClickRemove_Click(object sender, EventArgs e)
    {
    }

    private void cmdCalcClickOverview_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Sets the caption of the click overview button.
    /// </summary>
    private void CmdCalcClickOverviewSetText(string vsText)
    {
      this.cmdCalcClickOverview.Text = vsText;
    }

    private void FromWinOpt( cWinOptMediaEdit vOpt)
    {

      // The media type is restored as a combo index, matching ToWinOpt, which stores SelectedIndex
      // and not the type number.
      mbChangingCboMedType = true;
      gF.SetCbo(this.cboMedType, vOpt.miMedType);
      mbChangingCboMedType = false;

      mbChangingCboLang = true;
      gF.SetCbo(cboLang, vOpt.msLang, true);
      mbChangingCboLang = false;

      mbChangingLst = true;
      gF.SetLst(lstMediaColls, vOpt.msMediaColls);
      mbChangingLst = false;

      // One guard flag covers the sort and filter boxes, so restoring five values does not rebuild
      // the list five times.
      mbChangingCbo = true;
      gF.SetCbo(cboSort_0, vOpt.miSort_1);
      gF.SetCbo(cboSort_1, vOpt.miSort_2);
      gF.SetCbo(cboSort_2, vOpt.miSort_3);

      gF.SetCbo(cboFilterStatus, vOpt.miFilterStatus);
      gF.SetCbo(cboFilterBookmark, vOpt.miFilterBookmark);
      mbChangingCbo = false;

      // These three check boxes have no change handlers, so assigning them only sets state that is
      // read later.
      chkAutoPlay.Checked = vOpt.mbAutoPlay;
      chkAutoCheck.Checked = vOpt.mbAutoCheck;
      chkNormalizeWAV.Checked = vOpt.mbNormalizeWAV;

    }   // FromWinOpt

    /// <summary>
    /// Mirror of FromWinOpt. Combo choices are stored as indices, so the saved values depend on the
    /// order of the combo items.
    /// </summary>
    private void ToWinOpt( cWinOptMediaEdit vOpt)
    {
      vOpt.miMedType = cboMedType.SelectedIndex;
      vOpt.msLang = gF.StrOfCboItem(this.cboLang.SelectedItem);
      // The previous value is passed in as well. StrOfLst may need it when the list holds no
      // checked entries.
      vOpt.msMediaColls = gF.StrOfLst(this.lstMediaColls, vOpt.msMediaColls);

      vOpt.miSort_1 = cboSort_0.SelectedIndex;
      vOpt.miSort_2 = cboSort_1.SelectedIndex;
      vOpt.miSort_3 = cboSort_2.SelectedIndex;

      vOpt.miFilterStatus = cboFilterStatus.SelectedIndex;
      vOpt.miFilterBookmark = cboFilterBookmark.SelectedIndex;

      vOpt.mbAutoPlay = chkAutoPlay.Checked;
      vOpt.mbAutoCheck = chkAutoCheck.Checked;
      vOpt.mbNormalizeWAV = chkNormalizeWAV.Checked;
    }   // WinOpt

    /// <summary>
    /// Returns invld when nothing is selected. The setter selects the index equal to the type
    /// number, which assumes the order of the items matches the type order.
    /// </summary>
    private gM.nMT CurMedType
	  {
      // The type is read from the selected item, so the skipped IPA view does not shift the
      // result.
      get
      {
        if (this.cboMedType.SelectedIndex < 0)
          return gM.nMT.Unknown;
        else
          return ((cMedTypeItem) (this.cboMedType.SelectedItem)).MedType;
      }

      // Unknown clears the selection by setting index -1.
      set
      {
        if (value == gM.nMT.Unknown)
          gF.SetCbo(this.cboMedType, -1);
        else
          gF.SetCbo(this.cboMedType, (int)value);
      }
	  }

    /// <summary>
    /// Used by RefreshDisplay before the new size is set, so no old row or selection stays on
    /// screen while the list is rebuilt.
    /// </summary>
    private void LvwKeyClear()
    {

      // Setting the size to 0 drops all virtual items. Turning Scrollable off and on again makes
      // the control lose selection marks that were kept from the previous list.
      this.lvwKey.VirtualListSize = 0;
      // Another work-aroud for problem, that selected items at previous ListView now still appear selected.
      this.lvwKey.Scrollable = false;
      this.lvwKey.Scrollable = true;
      this.lvwKey.Refresh();
    }   // LvwKeyClear

    /// <summary>
    /// Setting the size makes the list request rows again through lvwKey_RetrieveVirtualItem. The
    /// Refresh repaints at once.
    /// </summary>
    private int LvwKeyVirtualListSize
    {
      set
      {
        this.lvwKey.VirtualListSize = value;
        // 23.4.15: Hopefully bypasses problem, wenn aktuelles Item un aktuelle Liste nach Prior nur teilweise übereinstimmen
        this.lvwKey.Refresh();
      }
    }

    /// <summary>
    /// Treats a missing collection as no selection, so callers can compare with 0 and 1 without a
    /// null check.
    /// </summary>
    private int LvwKeySelectedIndicesCount
	  {
      get
      {
        if (lvwKey.SelectedIndices != null)
          return  lvwKey.SelectedIndices.Count;
        else
          return 0;
      }
	  }

    private int LvwKeySelectedIndex
    {
      get
      {
        // This property assumes at least one selected index. Callers check
        // LvwKeySelectedIndicesCount first.
        return lvwKey.SelectedIndices[0];
      }
    }


	  /// <summary>
	  /// Redraws the row only when exactly one entry is selected. The single-entry edit handlers
	  /// only change that one row.
	  /// </summary>
	  private void LvwKeyRedrawCurrentItem()
    {
      if (lvwKey.SelectedIndices == null)
        return;

      if (lvwKey.SelectedIndices.Count != 1)
        return;

      lvwKey.RedrawItems(lvwKey.SelectedIndices[0], lvwKey.SelectedIndices[0], false);
	  }

    /// <summary>
    /// With no collections, the list box and its buttons are hidden and the label saying none were
    /// found is shown in their place.
    /// </summary>
    private void ShowControlsMediaColls(bool vbVis)
    {
      gF.SetCtrVisible(lblMediaColls, vbVis);
      gF.SetCtrVisible(lstMediaColls, vbVis);
      gF.SetCtrVisible(cmdMediaCollAll, vbVis);
      gF.SetCtrVisible(cmdMediaCollNone, vbVis);
      gF.SetCtrVisible(lblNoMedCollsFound, !vbVis);
    }   // ShowControlsMediaColls

    /// <summary>
    /// The extract button needs rows and gM.mAccess.MediaExtract. When gV.Confirm(false) returns
    /// true, it is shown whenever rows are.
    /// </summary>
    private void ShowControlsList(bool vbVis)
    {
      gF.SetCtrVisible(pnlStats, vbVis);
      gF.SetCtrVisible(cmdListToClipboard, vbVis);
      gF.SetCtrVisible(lblLvwTitle, vbVis);
      gF.SetCtrVisible(cmdExtractFiles, vbVis && gM.mAccess.MediaExtract);
      gF.SetCtrVisible(lvwKey, vbVis);

      if (gV.Confirm(false))
      {
        gF.SetCtrVisible(cmdExtractFiles, vbVis);
      }

      gF.SetCtrVisible(tabMediaEdit, vbVis);

      // Without rows, the entry panel and every preview control are hidden as well, so nothing
      // from the previous list stays visible.
      if (!vbVis)
      {
        gF.SetCtrVisible(pnlEntry, false);
        gF.SetCtrVisible(picMTPic, false);
        gF.SetCtrVisible(picMTVid, false);
        gF.SetCtrVisible(rtfMTTxt, false);
        gF.SetCtrVisible(txtMTPho, false);
      }
	  }   // ShowControlsList

    private void ShowControlsSelection(int viSelCount)
    {
      // A count of 0 leaves both panels as they are. A count of 1 hides the selection panel, and a
      // count above 1 replaces the entry panel with it.
      if (viSelCount != 0)
      {
        if (viSelCount == 1)
          gF.SetCtrVisible(pnlSelection, false);
        else
        {
          gF.SetCtrVisible(pnlSelection, true);
          gF.SetCtrVisible(pnlEntry, false);
          this.lblSelectionTitle.Text = gV.Tx(this.mUI.Res(7878, "~1 Einträge markiert"), gV.CultStr( viSelCount, true));
        }
      }
    }   // ShowControlsSelection

    /// <summary>
    /// Moves the bottom of the list to just above the preview control for the type and shows only
    /// that control. For example, with the list top at 40 and cOS.Pix(8) = 8, a picture at top 260
    /// gives height 260-8-40 = 212, while audio uses the picture bottom at 516 and gives 476.
    /// </summary>
    private void ShowControlsCurFile( gM.nMT veMT)
    {
      int liLvwMaxY = 0;
      bool lbPic = false;
      bool lbVid = false;
      bool lbTxt = false;
      bool lbPho = false;

      switch (veMT)
      {
        case gM.nMT.Aud:

          liLvwMaxY = this.picMTPic.Bottom;

          break;

        case gM.nMT.Pic:

          liLvwMaxY = picMTPic.Top - cOS.Pix(8);
          lbPic = true;

          break;

        case gM.nMT.Vid:

          bool vbVidPlayer = HasVideoPlayer;

          // Without a video player the list keeps the full height, and no video area is shown.
          liLvwMaxY = vbVidPlayer ? picMTVid.Top - cOS.Pix(8) : picMTPic.Bottom;

          lbVid = vbVidPlayer;

          break;

        case gM.nMT.Txt:

          liLvwMaxY = rtfMTTxt.Top - cOS.Pix(8);
          lbTxt = true;
          break;

        // With the transcription box at top 440, this gives a list height of 440-8-40 = 392 under
        // the same assumptions.
        case gM.nMT.Pho:

          liLvwMaxY = txtMTPho.Top - cOS.Pix(8);
          lbPho = true;
          break;

        default:

          gM.UnexpectedCase("");

          break;
      }

      // The height is set only when it differs, so layout is not triggered for nothing.
      if (lvwKey.Height != liLvwMaxY - lvwKey.Top)
      {
        lvwKey.Height = liLvwMaxY - lvwKey.Top;
      }

      gF.SetCtrVisible(picMTPic, lbPic);
      gF.SetCtrVisible(picMTVid, lbVid);
      gF.SetCtrVisible(rtfMTTxt, lbTxt);
      gF.SetCtrVisible(txtMTPho, lbPho);
    }   // ShowControlsCurFile

    /// <summary>
    /// Deleted entries show the restore caption and all others the delete caption.
    /// </summary>
    private void ShowCmdDeleted(cMediaEditItem vItem)
    {
      cmdDelete.Text = vItem.KeyRef.Deleted ? this.mUI.Res(6190, "&Wiederherstellen") : this.mUI.Res(6191, "L&öschen");
    }  // ShowCmdDeleted

    /// <summary>
    /// Empties the edit fields under mbChangingItemInfo, so the check-box and text handlers do not
    /// record the emptied values as edits.
    /// </summary>
    private void ClearCurEntry()
    {
      cmdDelete.Text = this.mUI.Res(6192, "L&öschen");

      mbChangingItemInfo = true;
      txtKey.Text = "";
      chkChecked.Checked = false;
      chkBookmark.Checked = false;
      mbChangingItemInfo = false;
    }   // ClearCurEntry

    /// <summary>
    /// Releases whatever the previous entry showed or played: mU's current file, video playback,
    /// and the picture with its open file. The preview controls are then repainted empty.
    /// </summary>
    private void ClearCurFile()
    {
      mU.ClearCurFile2();

      if (HasVideoPlayer)
      {
        mVideo.StopPlayback();
      }
      if (!(mimgCurImage == null))
      {
        mimgCurImage.Dispose();
        mimgCurImage = null;
      }

      // The invalidate makes picDisplay_Paint run with mimgCurImage null, which leaves the box
      // empty.
      picMTPic.Invalidate();
      picMTVid.Invalidate();
      cMonoProblemWin.RTF_Rtf_set(rtfMTTxt, "");
      txtMTPho.Text = "";
    }   // ClearCurFile

    /// <summary>
    /// RefreshDisplay calls this with false, so the edit controls stay disabled until a row is
    /// selected.
    /// </summary>
    private void EnableCurEntry(bool vbEnabled)
    {
      // The entry panel is shown only when the list has items. The multi-selection panel is always
      // hidden here.
      gF.SetCtrVisible(pnlEntry, (lvwKey.VirtualListSize > 0));
      gF.SetCtrVisible(pnlSelection, false);
      cmdPlay.Enabled = vbEnabled;
      cmdDelete.Enabled = vbEnabled;
      txtKey.Enabled = vbEnabled;
      chkChecked.Enabled = vbEnabled;
      chkBookmark.Enabled = vbEnabled;
    }   // EnableCurEntry

    private void PlayOrShowPic(Image vimgImage)
    {
      // The image is drawn in the Paint event of picMTPic.
      // The image keeps its file in use until it is disposed, so that is done on file change.

      mimgCurImage = vimgImage;

      if (!(mimgCurImage == null))
        picMTPic.Invalidate();
    }   // PlayOrShowPic

    /// <summary>
    /// Passed to mVideo.Play as its callback.
    /// </summary>
    private void HidePicMTVid()
    {
      // This may happen before video ended.
      picMTVid.Visible = false;
    }

    /// <summary>
    /// An empty path clears the box. LoadFile exceptions are not caught here, and PlayOrShowCurFile
    /// catches them and clears the box.
    /// </summary>
    private void PlayOrShowTxt(string vsPth,  bool vbPlainText)
	  {
      if (string.IsNullOrEmpty(vsPth))
      {
        cMonoProblemWin.RTF_Rtf_set(rtfMTTxt, "");
      }
      else
      {
        if (vbPlainText)
        {
          // The box is cleared as RTF before a plain-text load, so formatting from a previous
          // rich-text file does not carry over.
          cMonoProblemWin.RTF_Rtf_set(rtfMTTxt, "");
          rtfMTTxt.LoadFile(vsPth, RichTextBoxStreamType.PlainText);
        }
        else
        {
          rtfMTTxt.LoadFile(vsPth, RichTextBoxStreamType.RichText);
        }

      }

	  }

    /// <summary>
    /// The caller converts the transcription first, for the LSPhonetic font or as a plain caption.
    /// </summary>
    private void PlayOrShowPho(string vsPho)
    {
      txtMTPho.Text = vsPho;
    }

    /// <summary>
    /// Selects one entry and scrolls it into view. Indices outside the range are clamped. The top
    /// row is set 5 rows above, so a few earlier entries stay visible. An empty list is left
    /// untouched.
    /// </summary>
    private void MoveItem(int vjNewItem)
    {
      if (lvwKey.Items.Count == 0)
        return;

      // Only a single selection is cleared first. If several entries are selected, the new entry
      // is added to them.
      if ((this.lvwKey.SelectedIndices != null))
        if (lvwKey.SelectedIndices.Count == 1)
          lvwKey.Items[lvwKey.SelectedIndices[0]].Selected = false;

      // Example with 200 rows: 3 selects row 3 and clamps the top to 0. 250 selects row 199 and
      // clamps the top row to 199.
      lvwKey.Items[gV.MinMaxInt(vjNewItem, 0, lvwKey.Items.Count - 1)].Selected = true;
      lvwKey.TopItem = lvwKey.Items[ gV.MinMaxInt(vjNewItem - 5, 0, lvwKey.Items.Count - 1)];
    }

    /// <summary>
    /// mU.Cancel2 decides whether the form may go. If so, the list is rebuilt from mU's state
    /// before the form is hidden.
    /// </summary>
    private void Cancel()
    {
        if (mU.Cancel2())
        {
          RefreshDisplay();
          HideForm(); // (step 3,1)
        }
    }

    /// <summary>
    /// -1 matches no index, so every check state is taken from the list box.
    /// </summary>
    private void RefreshItems()
    {
		  RefreshItems( -1, false);
    }

    private void RefreshItems( int vjIndex, bool vbChecked)
	  {
      // Builds the desired check state of every collection before calling mU.RefreshItems2. During
      // ItemCheck the list box still reports the old state, so the index being changed takes
      // vbChecked instead. An index of -1 matches no entry, and then every entry is read from the
      // list box.
      bool[] vbNowChecked = new bool[lstMediaColls.Items.Count];
      // Example: three collections showing checks [true,false,false] and ItemCheck for index 1
      // with a new value of true give [true,true,false].
      for (int j = 0; j <= lstMediaColls.Items.Count - 1; j++)

        vbNowChecked[j] = j == vjIndex ? vbChecked : lstMediaColls.GetItemChecked(j);

      // The returned array is indexed like the list box and is read for each of its entries below.
      bool[] vbAlreadyChecked = mU.RefreshItems2( vbNowChecked);

      // Entries that mU.RefreshItems2 reports as already checked are unchecked again. The guard
      // flag keeps the nested ItemCheck from starting another refresh.
      for (int j = 0; j <= lstMediaColls.Items.Count - 1; j++)
      {
        if (vbAlreadyChecked[j])
          {
          mbChangingLst = true;
          lstMediaColls.SetItemChecked(j, false);
          mbChangingLst = false;
          }
      }

      RefreshDisplay();
    }   // RefreshItem


	  /// <summary>
	  /// Rebuilds the list from the current filter and sort choices. The list is cleared first and
	  /// the current entry and file are released, so no stale selection points into the new list.
	  /// </summary>
	  private void RefreshDisplay()
    {
      LvwKeyClear();

      ClearCurEntry();
      ClearCurFile();
      EnableCurEntry(false);
      // The collection controls are shown only when mU reports collections, and the list controls
      // only when it reports items.
      ShowControlsMediaColls(mU.MediaCollCount > 0);
      ShowControlsList(mU.ItemCount > 0);

      // Holds the selected index of each of the three sort boxes, in priority order. Index 0 means
      // no sorting on that level.
      int[] lvSort = new int[3];

      for (int ji = 0; ji <= 2; ji++)
      {
        lvSort[ji] = cboSort[ji].SelectedIndex;
      }

      // mU filters and sorts, then returns the number of rows. That number becomes the virtual
      // list size, and the rows are then fetched on demand.
      this.LvwKeyVirtualListSize = this.mU.RefreshDisplay2( this.cboFilterStatus.SelectedIndex, this.cboFilterBookmark.SelectedIndex, lvSort);

      RefreshStat();

    }   // RefreshDisplay


    /// <summary>
    /// All seven counters come from one mU.CalcStat call and are formatted for the current culture.
    /// </summary>
    private void RefreshStat()
    {
      uMediaEdit.cStat oStat = mU.CalcStat();
	    lblStatAll.Text = gV.CultStr(oStat.ItemCount, true);
	    lblStatNew.Text = gV.CultStr(oStat.NewItemCount, true);
	    lblStatChecked.Text = gV.CultStr(oStat.CheckedItemCount, true);
	    lblStatDeleted.Text = gV.CultStr(oStat.DeletedItemCount, true);
	    lblStatBookmark.Text = gV.CultStr(oStat.BookmarkCount, true);
	    lblStatNoBookmark.Text = gV.CultStr(oStat.NoBookmarkCount, true);
      lblStatItemsChanged.Text = gV.CultStr(oStat.ChangedItemCount, true);

	  }


    private cMediaEditItem CurItem
	  {
      get
      {
        // Returns an entry only for a single selection. Multi-selections and empty selections
        // return null.
        if (LvwKeySelectedIndicesCount != 1)
          return null;

        // The index is a display index into mU's filtered and sorted rows, not a position in a
        // collection.
        return mU.DisplayItem(LvwKeySelectedIndex);
      }
	  }


    private void PlayOrShowCurFile()
	  {

      string lsPthOrPho;

      // A new file is fetched only when mU holds no current path or transcription. Otherwise the
      // same entry is replayed with the value it already has. If RetrieveMedPthOrPhon fails,
      // nothing is shown.
      if (string.IsNullOrEmpty(mU.CurPthOrPhon))
      {
        ClearCurFile();

        cMediaEditItem oItem = this.CurItem;
        if (!mU.RetrieveMedPthOrPhon( oItem))
          return;

        // Sets the picture field to null. Any previous image was already disposed by ClearCurFile
        // above.
        this.PlayOrShowPic(null);

      }

      // The list height and the visible preview control are set for the type before the file is
      // loaded into that control.
      this.ShowControlsCurFile(mU.CurMedType);

      lsPthOrPho = mU.CurPthOrPhon;

    switch (mU.CurMedType)
    {
      case gM.nMT.Aud:

        // Audio is played through mU, and no preview control is used.
        mU.PlayAud( lsPthOrPho);
        break;

      case gM.nMT.Pic:

        // A picture that cannot be loaded shows an empty box instead of raising an exception.
        try
        {
          PlayOrShowPic(Image.FromFile(lsPthOrPho));
        }
        catch
        {
          PlayOrShowPic(null);
        }

        break;

      case gM.nMT.Vid:

        if (this.HasVideoPlayer)
        {
          try
          {
            // The video is loaded into picMTVid and played with HidePicMTVid as its callback. If
            // loading or playing throws, playback is stopped.
            mVideo.FromFile(lsPthOrPho, picMTVid);
            mVideo.Play(this.HidePicMTVid);
          }
          catch
          {
            mVideo.StopPlayback();
          }
        }

        break;

      case gM.nMT.Txt:

        try
        {

          // A .txt file is loaded as plain text.
          if (gIO.FileHasExtension(lsPthOrPho, ".txt"))
          {
            PlayOrShowTxt(lsPthOrPho, true);
          }
          else
          {
            // Any text file that is not .txt is expected to be .rtf. It is loaded as rich text,
            // and a failed load clears the box.
            gM.AssertTrue(gIO.FileHasExtension(lsPthOrPho, ".rtf"));
            PlayOrShowTxt( lsPthOrPho, false);
          }
        }
        catch
        {
          PlayOrShowTxt("", false);
        }

          break;

      case gM.nMT.Pho:

        // The LSPhonetic font is used only if it was found among the installed fonts in the
        // constructor. Otherwise the transcription is shown with CaptionOfIpa.
        if (mbUseLSPhonetic)
          PlayOrShowPho( cIpa.LSPhoneticOfIpa(lsPthOrPho, false, true));
        else
          PlayOrShowPho( cIpa.CaptionOfIpa(lsPthOrPho));

        break;

      default:

        gM.UnexpectedCase( "C");
        break;
    }

	  }   // PlayOrShowCurFile


    /// <summary>
    /// With the normalize box unchecked, the result label is hidden. Otherwise it shows mU's result
    /// text and color, and a null result gives an empty label with the form's own back color.
    /// </summary>
    private void Normalize_DEV()
    {
      if (!chkNormalizeWAV.Checked)
      {
        gF.SetCtrVisible(lblFormat2, false);
        return;
      }

      uMediaEdit.cNormalizeResult oResult = mU.Normalize2_DEV();
      this.lblFormat2.Text = oResult == null ? "" : oResult.FormatInfo;
      this.lblFormat2.BackColor = oResult == null ? this.BackColor : oResult.SuggestedBackColor(this.BackColor);

      gF.SetCtrVisible(lblFormat2, true);
    }

    /// <summary>
    /// False when the player could not be created, and then video entries are neither shown nor
    /// played.
    /// </summary>
    private bool HasVideoPlayer
    {
      get
      {
        return mVideo != null;
      }
	  }

    /// <summary>
    /// Disposes the designer container, and base.Dispose runs in finally, so it runs even if that
    /// throws.
    /// </summary>
    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
      try
      {
        if (disposing && components != null)
        {
          components.Dispose();
        }
      }
      finally
      {
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Designer container that owns the tooltip and is disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ToolTip ToolTip1;
    private Button cmdCancel;
    private Button cmdOK;
    private ListView lvwKey;
    private ComboBox cboSort_0;
    private Label lblSort;
    private ComboBox cboFilterStatus;
    private Label lblFilterStatus;
    private Button cmdDelete;
    private Button cmdPlay;
    private Label lblCurEntry;
    private TextBox txtKey;
    private CheckBox chkBookmark;
    private CheckBox chkChecked;
    private ComboBox cboFilterBookmark;
    private Label lblSettings;
    private CheckBox chkAutoPlay;
    private CheckBox chkAutoCheck;
    private Panel pnlEntry;
    private CheckedListBox lstMediaColls;
    private Label lblMediaColls;
    private Label lblLvwTitle;
    private Button cmdMediaCollNone;
    private Button cmdMediaCollAll;
    private ComboBox cboSort_2;
    private ComboBox cboSort_1;
    private Label lblSort_1;
    private Label Label4;
    private Panel pnlStats;
    private Label lblStatNoBookmarkCapt;
    private Label lblStatBookmarkCapt;
    private Label lblStatDeletedCapt;
    private Label lblStatCheckedCapt;
    private Label lblStatNewCapt;
    private Label lblStatAllCapt;
    private Label lblStatNoBookmark;
    private Label lblStatBookmark;
    private Label lblStatDeleted;
    private Label lblStatChecked;
    private Label lblStatNew;
    private Label lblStatAll;
    private Label lblStat;
    private Label lblStatItemsChangedCapt;
    private Label lblStatItemsChanged;
    private Button cmdSortAndFilterAgain;
    private Label lblCurDate;
    private Label lblCurMediaColl;
    private Label lblCurDateCapt;
    private Label lblCurMediaCollCapt;
    private PictureBox picMTPic;
    private CheckBox chkFocusRename;
    private TextBox txtSearch;
    private Label lblSearch;
    private Button cmdListToClipboard;
    private Button cmdExtractFiles;
    private ComboBox cboLang;
    private ComboBox cboMedType;
    private Label lblMedType;
    private RichTextBox rtfMTTxt;
    private PictureBox picMTVid;
    private TextBox txtMTPho;
    private Label lblFormat;
    private Label lblFormatCapt;
    private Label lblNoMedCollsFound;
    private Panel pnlSelection;
    private Button cmdSelectionSetTested;
    private Label lblSelectionBook;
    private Button cmdSelectionSetNew;
    private Label lblSelectionTitle;
    private Button cmdSelectionReplace;
    private TextBox txtSelectionReplace;
    private Label lblSelectionReplace;
    private TextBox txtSelectionFind;
    private Label lblSelectionFind;
    private Button cmdSelectionSetBookOff;
    private Button cmdSelectionSetBookOn;
    private Button cmdSelectionSetDeleted;
    private Label lblSelectionFindReplace;
    private Label lblSelectionStatus;
    private TabControl tabMediaEdit;
    private TabPage tpgList;
    private TabPage tpgSettings;
    private Label lblTranscription;
    private CheckBox chkNormalizeWAV;
    private Label lblFormat2;
    private Button cmdWavClickRemove;
    private Button cmdCalcClickOverview;

    /// <summary>
    /// Creates the controls, sets their layout and wires their handlers. The key list starts in
    /// virtual mode with one selection or several allowed, and many controls start hidden until the
    /// Show methods decide. Autoplay and autocheck start checked until FromWinOpt applies the saved
    /// options. KeyPreview lets Form_KeyDown see F2, and layout is suspended until all controls are
    /// added.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.chkFocusRename = new System.Windows.Forms.CheckBox();
      this.cmdSortAndFilterAgain = new System.Windows.Forms.Button();
      this.cmdListToClipboard = new System.Windows.Forms.Button();
      this.cmdCalcClickOverview = new System.Windows.Forms.Button();
      this.chkNormalizeWAV = new System.Windows.Forms.CheckBox();
      this.cmdExtractFiles = new System.Windows.Forms.Button();
      this.cmdCancel = new System.Windows.Forms.Button();
      this.cmdOK = new System.Windows.Forms.Button();
      this.lvwKey = new System.Windows.Forms.ListView();
      this.cboSort_0 = new System.Windows.Forms.ComboBox();
      this.lblSort = new System.Windows.Forms.Label();
      this.cboFilterStatus = new System.Windows.Forms.ComboBox();
      this.lblFilterStatus = new System.Windows.Forms.Label();
      this.cmdDelete = new System.Windows.Forms.Button();
      this.cmdPlay = new System.Windows.Forms.Button();
      this.lblCurEntry = new System.Windows.Forms.Label();
      this.txtKey = new System.Windows.Forms.TextBox();
      this.chkBookmark = new System.Windows.Forms.CheckBox();
      this.chkChecked = new System.Windows.Forms.CheckBox();
      this.cboFilterBookmark = new System.Windows.Forms.ComboBox();
      this.lblSettings = new System.Windows.Forms.Label();
      this.chkAutoPlay = new System.Windows.Forms.CheckBox();
      this.chkAutoCheck = new System.Windows.Forms.CheckBox();
      this.cboSort_2 = new System.Windows.Forms.ComboBox();
      this.cboSort_1 = new System.Windows.Forms.ComboBox();
      this.Label4 = new System.Windows.Forms.Label();
      this.lblSort_1 = new System.Windows.Forms.Label();
      this.pnlEntry = new System.Windows.Forms.Panel();
      this.cmdWavClickRemove = new System.Windows.Forms.Button();
      this.lblFormat2 = new System.Windows.Forms.Label();
      this.lblFormat = new System.Windows.Forms.Label();
      this.lblFormatCapt = new System.Windows.Forms.Label();
      this.lblCurDate = new System.Windows.Forms.Label();
      this.lblCurMediaColl = new System.Windows.Forms.Label();
      this.lblCurDateCapt = new System.Windows.Forms.Label();
      this.lblCurMediaCollCapt = new System.Windows.Forms.Label();
      this.lblTranscription = new System.Windows.Forms.Label();
      this.txtSearch = new System.Windows.Forms.TextBox();
      this.lblSearch = new System.Windows.Forms.Label();
      this.lstMediaColls = new System.Windows.Forms.CheckedListBox();
      this.lblMediaColls = new System.Windows.Forms.Label();
      this.lblLvwTitle = new System.Windows.Forms.Label();
      this.cmdMediaCollNone = new System.Windows.Forms.Button();
      this.cmdMediaCollAll = new System.Windows.Forms.Button();
      this.pnlStats = new System.Windows.Forms.Panel();
      this.lblStatItemsChangedCapt = new System.Windows.Forms.Label();
      this.lblStatDeletedCapt = new System.Windows.Forms.Label();
      this.lblStatCheckedCapt = new System.Windows.Forms.Label();
      this.lblStatNewCapt = new System.Windows.Forms.Label();
      this.lblStatAllCapt = new System.Windows.Forms.Label();
      this.lblStat = new System.Windows.Forms.Label();
      this.lblStatBookmarkCapt = new System.Windows.Forms.Label();
      this.lblStatNoBookmarkCapt = new System.Windows.Forms.Label();
      this.lblStatItemsChanged = new System.Windows.Forms.Label();
      this.lblStatNoBookmark = new System.Windows.Forms.Label();
      this.lblStatBookmark = new System.Windows.Forms.Label();
      this.lblStatDeleted = new System.Windows.Forms.Label();
      this.lblStatChecked = new System.Windows.Forms.Label();
      this.lblStatNew = new System.Windows.Forms.Label();
      this.lblStatAll = new System.Windows.Forms.Label();
      this.picMTPic = new System.Windows.Forms.PictureBox();
      this.cboLang = new System.Windows.Forms.ComboBox();
      this.cboMedType = new System.Windows.Forms.ComboBox();
      this.lblMedType = new System.Windows.Forms.Label();
      this.rtfMTTxt = new System.Windows.Forms.RichTextBox();
      this.picMTVid = new System.Windows.Forms.PictureBox();
      this.txtMTPho = new System.Windows.Forms.TextBox();
      this.lblNoMedCollsFound = new System.Windows.Forms.Label();
      this.pnlSelection = new System.Windows.Forms.Panel();
      this.lblSelectionBook = new System.Windows.Forms.Label();
      this.lblSelectionFindReplace = new System.Windows.Forms.Label();
      this.lblSelectionStatus = new System.Windows.Forms.Label();
      this.cmdSelectionReplace = new System.Windows.Forms.Button();
      this.txtSelectionReplace = new System.Windows.Forms.TextBox();
      this.lblSelectionReplace = new System.Windows.Forms.Label();
      this.txtSelectionFind = new System.Windows.Forms.TextBox();
      this.lblSelectionFind = new System.Windows.Forms.Label();
      this.cmdSelectionSetBookOff = new System.Windows.Forms.Button();
      this.cmdSelectionSetBookOn = new System.Windows.Forms.Button();
      this.cmdSelectionSetDeleted = new System.Windows.Forms.Button();
      this.cmdSelectionSetTested = new System.Windows.Forms.Button();
      this.cmdSelectionSetNew = new System.Windows.Forms.Button();
      this.lblSelectionTitle = new System.Windows.Forms.Label();
      this.tabMediaEdit = new System.Windows.Forms.TabControl();
      this.tpgList = new System.Windows.Forms.TabPage();
      this.tpgSettings = new System.Windows.Forms.TabPage();
      this.pnlEntry.SuspendLayout();
      this.pnlStats.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picMTPic)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picMTVid)).BeginInit();
      this.pnlSelection.SuspendLayout();
      this.tabMediaEdit.SuspendLayout();
      this.tpgList.SuspendLayout();
      this.tpgSettings.SuspendLayout();
      this.SuspendLayout();
      //
      // chkFocusRename
      //
      this.chkFocusRename.AutoSize = true;
      this.chkFocusRename.Font = new System.Drawing.Font("Arial", 8.25F);
      this.chkFocusRename.Location = new System.Drawing.Point(12, 76);
      this.chkFocusRename.Name = "chkFocusRename";
      this.chkFocusRename.Size = new System.Drawing.Size(172, 18);
      this.chkFocusRename.TabIndex = 3;
      this.chkFocusRename.Text = "Einträge umbenennen§06132§";
      this.ToolTip1.SetToolTip(this.chkFocusRename, "Aktivieren Sie diese Option, wenn der Tastaturfokus automatisch auf den Namen des aktuellen Eintrags gesetzt werden soll§06133§");
      this.chkFocusRename.UseVisualStyleBackColor = true;
      //
      // cmdSortAndFilterAgain
      //
      this.cmdSortAndFilterAgain.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdSortAndFilterAgain.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cmdSortAndFilterAgain.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdSortAndFilterAgain.Location = new System.Drawing.Point(132, 148);
      this.cmdSortAndFilterAgain.Name = "cmdSortAndFilterAgain";
      this.cmdSortAndFilterAgain.Size = new System.Drawing.Size(80, 25);
      this.cmdSortAndFilterAgain.TabIndex = 10;
      this.cmdSortAndFilterAgain.Text = "Aktualisieren§06134§";
      this.ToolTip1.SetToolTip(this.cmdSortAndFilterAgain, "Sortierung und Filter aktualisieren§06135§");
      this.cmdSortAndFilterAgain.UseVisualStyleBackColor = false;
      this.cmdSortAndFilterAgain.Click += new System.EventHandler(this.cmdSortAndFilterAgain_Click);
      //
      // cmdListToClipboard
      //
      this.cmdListToClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cmdListToClipboard.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdListToClipboard.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cmdListToClipboard.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdListToClipboard.Location = new System.Drawing.Point(8, 492);
      this.cmdListToClipboard.Name = "cmdListToClipboard";
      this.cmdListToClipboard.Size = new System.Drawing.Size(200, 25);
      this.cmdListToClipboard.TabIndex = 8;
      this.cmdListToClipboard.Text = "Liste -> Zwischenablage§07859§";
      this.ToolTip1.SetToolTip(this.cmdListToClipboard, "Kopiert die Liste der Media-Dateien (mit aktuellem Filter und aktueller Sortierung) in die Zwischenablage, so dass sie z.B. in Excel eingefügt werden kann§06137§");
      this.cmdListToClipboard.UseVisualStyleBackColor = false;
      this.cmdListToClipboard.Visible = false;
      this.cmdListToClipboard.Click += new System.EventHandler(this.cmdListToClipboard_Click);
      //
      // cmdCalcClickOverview
      //
      this.cmdCalcClickOverview.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdCalcClickOverview.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cmdCalcClickOverview.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdCalcClickOverview.Location = new System.Drawing.Point(132, 3);
      this.cmdCalcClickOverview.Name = "cmdCalcClickOverview";
      this.cmdCalcClickOverview.Size = new System.Drawing.Size(80, 25);
      this.cmdCalcClickOverview.TabIndex = 11;
      this.cmdCalcClickOverview.Text = "Klicks?§§§§";
      this.ToolTip1.SetToolTip(this.cmdCalcClickOverview, "Klicks am Anfang und Ende der angezeigten Vertonungen identifizieren§§§§");
      this.cmdCalcClickOverview.UseVisualStyleBackColor = false;
      this.cmdCalcClickOverview.Visible = false;
      this.cmdCalcClickOverview.Click += new System.EventHandler(this.cmdCalcClickOverview_Click);
      //
      // chkNormalizeWAV
      //
      this.chkNormalizeWAV.AutoSize = true;
      this.chkNormalizeWAV.Font = new System.Drawing.Font("Arial", 8.25F);
      this.chkNormalizeWAV.Location = new System.Drawing.Point(12, 159);
      this.chkNormalizeWAV.Name = "chkNormalizeWAV";
      this.chkNormalizeWAV.Size = new System.Drawing.Size(200, 18);
      this.chkNormalizeWAV.TabIndex = 6;
      this.chkNormalizeWAV.Text = "WAV normalisiert abspielen§09920§";
      this.chkNormalizeWAV.UseVisualStyleBackColor = true;
      this.chkNormalizeWAV.Visible = false;
      //
      // cmdExtractFiles
      //
      this.cmdExtractFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cmdExtractFiles.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdExtractFiles.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cmdExtractFiles.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdExtractFiles.Location = new System.Drawing.Point(340, 10);
      this.cmdExtractFiles.Name = "cmdExtractFiles";
      this.cmdExtractFiles.Size = new System.Drawing.Size(96, 25);
      this.cmdExtractFiles.TabIndex = 17;
      this.cmdExtractFiles.Text = "Extrahieren...§10491§";
      this.cmdExtractFiles.UseVisualStyleBackColor = false;
      this.cmdExtractFiles.Visible = false;
      this.cmdExtractFiles.Click += new System.EventHandler(this.cmdExtractFiles_Click);
      //
      // cmdCancel
      //
      this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
      this.cmdCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdCancel.Location = new System.Drawing.Point(562, 488);
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.cmdCancel.Size = new System.Drawing.Size(96, 25);
      this.cmdCancel.TabIndex = 16;
      this.cmdCancel.Text = "&Abbrechen§06138§";
      this.cmdCancel.UseVisualStyleBackColor = false;
      this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
      //
      // cmdOK
      //
      this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
      this.cmdOK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdOK.Location = new System.Drawing.Point(458, 488);
      this.cmdOK.Name = "cmdOK";
      this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.cmdOK.Size = new System.Drawing.Size(96, 25);
      this.cmdOK.TabIndex = 15;
      this.cmdOK.Text = "&OK§06139§";
      this.cmdOK.UseVisualStyleBackColor = false;
      this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
      //
      // lvwKey
      //
      this.lvwKey.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.lvwKey.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lvwKey.FullRowSelect = true;
      this.lvwKey.GridLines = true;
      this.lvwKey.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvwKey.HideSelection = false;
      this.lvwKey.Location = new System.Drawing.Point(232, 40);
      this.lvwKey.Name = "lvwKey";
      this.lvwKey.ShowGroups = false;
      this.lvwKey.Size = new System.Drawing.Size(204, 476);
      this.lvwKey.TabIndex = 10;
      this.lvwKey.UseCompatibleStateImageBehavior = false;
      this.lvwKey.View = System.Windows.Forms.View.Details;
      this.lvwKey.VirtualMode = true;
      this.lvwKey.Visible = false;
      this.lvwKey.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwKey_ItemSelectionChanged);
      this.lvwKey.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvwKey_RetrieveVirtualItem);
      this.lvwKey.SelectedIndexChanged += new System.EventHandler(this.lvwKey_SelectedIndexChanged);
      this.lvwKey.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.lvwKey_VirtualItemsSelectionRangeChanged);
      this.lvwKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvwKey_KeyDown);
      this.lvwKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwKey_KeyPress);
      this.lvwKey.Layout += new System.Windows.Forms.LayoutEventHandler(this.lvwKey_Layout);
      //
      // cboSort_0
      //
      this.cboSort_0.DropDownHeight = 240;
      this.cboSort_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboSort_0.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cboSort_0.FormattingEnabled = true;
      this.cboSort_0.IntegralHeight = false;
      this.cboSort_0.Location = new System.Drawing.Point(12, 100);
      this.cboSort_0.Name = "cboSort_0";
      this.cboSort_0.Size = new System.Drawing.Size(112, 22);
      this.cboSort_0.TabIndex = 5;
      this.cboSort_0.SelectedIndexChanged += new System.EventHandler(this.cboSORT_SelectedIndexChanged);
      //
      // lblSort
      //
      this.lblSort.AutoSize = true;
      this.lblSort.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblSort.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblSort.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.lblSort.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblSort.Location = new System.Drawing.Point(9, 81);
      this.lblSort.Name = "lblSort";
      this.lblSort.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblSort.Size = new System.Drawing.Size(128, 16);
      this.lblSort.TabIndex = 4;
      this.lblSort.Text = "Sortierung:§06140§";
      //
      // cboFilterStatus
      //
      this.cboFilterStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboFilterStatus.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cboFilterStatus.FormattingEnabled = true;
      this.cboFilterStatus.Location = new System.Drawing.Point(12, 28);
      this.cboFilterStatus.Name = "cboFilterStatus";
      this.cboFilterStatus.Size = new System.Drawing.Size(198, 22);
      this.cboFilterStatus.TabIndex = 2;
      this.cboFilterStatus.SelectedIndexChanged += new System.EventHandler(this.cboFilterMISC_SelectedIndexChanged);
      //
      // lblFilterStatus
      //
      this.lblFilterStatus.AutoSize = true;
      this.lblFilterStatus.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblFilterStatus.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblFilterStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.lblFilterStatus.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblFilterStatus.Location = new System.Drawing.Point(9, 9);
      this.lblFilterStatus.Name = "lblFilterStatus";
      this.lblFilterStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblFilterStatus.Size = new System.Drawing.Size(94, 16);
      this.lblFilterStatus.TabIndex = 1;
      this.lblFilterStatus.Text = "Filter:§06141§";
      //
      // cmdDelete
      //
      this.cmdDelete.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdDelete.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cmdDelete.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdDelete.Location = new System.Drawing.Point(100, 28);
      this.cmdDelete.Name = "cmdDelete";
      this.cmdDelete.Size = new System.Drawing.Size(108, 25);
      this.cmdDelete.TabIndex = 2;
      this.cmdDelete.Text = "L&öschen§06142§";
      this.cmdDelete.UseVisualStyleBackColor = false;
      this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
      //
      // cmdPlay
      //
      this.cmdPlay.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdPlay.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cmdPlay.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdPlay.Location = new System.Drawing.Point(8, 28);
      this.cmdPlay.Name = "cmdPlay";
      this.cmdPlay.Size = new System.Drawing.Size(92, 25);
      this.cmdPlay.TabIndex = 1;
      this.cmdPlay.Text = "Ab&spielen§06143§";
      this.cmdPlay.UseVisualStyleBackColor = false;
      this.cmdPlay.Click += new System.EventHandler(this.cmdPlay_Click);
      //
      // lblCurEntry
      //
      this.lblCurEntry.AutoSize = true;
      this.lblCurEntry.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblCurEntry.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblCurEntry.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.lblCurEntry.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblCurEntry.Location = new System.Drawing.Point(5, 5);
      this.lblCurEntry.Name = "lblCurEntry";
      this.lblCurEntry.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblCurEntry.Size = new System.Drawing.Size(163, 16);
      this.lblCurEntry.TabIndex = 0;
      this.lblCurEntry.Text = "Aktueller Eintrag§06144§";
      //
      // txtKey
      //
      this.txtKey.Location = new System.Drawing.Point(8, 60);
      this.txtKey.Multiline = true;
      this.txtKey.Name = "txtKey";
      this.txtKey.Size = new System.Drawing.Size(200, 76);
      this.txtKey.TabIndex = 3;
      this.txtKey.TextChanged += new System.EventHandler(this.txtKey_TextChanged);
      this.txtKey.Enter += new System.EventHandler(this.txtKey_Enter);
      this.txtKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
      //
      // chkBookmark
      //
      this.chkBookmark.AutoSize = true;
      this.chkBookmark.Font = new System.Drawing.Font("Arial", 8.25F);
      this.chkBookmark.Location = new System.Drawing.Point(8, 228);
      this.chkBookmark.Name = "chkBookmark";
      this.chkBookmark.Size = new System.Drawing.Size(130, 18);
      this.chkBookmark.TabIndex = 11;
      this.chkBookmark.Text = "&Lesezeichen§06145§";
      this.chkBookmark.UseVisualStyleBackColor = true;
      this.chkBookmark.CheckedChanged += new System.EventHandler(this.chkBookmark_CheckedChanged);
      //
      // chkChecked
      //
      this.chkChecked.AutoSize = true;
      this.chkChecked.Font = new System.Drawing.Font("Arial", 8.25F);
      this.chkChecked.Location = new System.Drawing.Point(8, 208);
      this.chkChecked.Name = "chkChecked";
      this.chkChecked.Size = new System.Drawing.Size(174, 18);
      this.chkChecked.TabIndex = 10;
      this.chkChecked.Text = "Eintrag wurde &geprüft§06146§";
      this.chkChecked.UseVisualStyleBackColor = true;
      this.chkChecked.CheckedChanged += new System.EventHandler(this.chkChecked_CheckedChanged);
      //
      // cboFilterBookmark
      //
      this.cboFilterBookmark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboFilterBookmark.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cboFilterBookmark.FormattingEnabled = true;
      this.cboFilterBookmark.Location = new System.Drawing.Point(12, 52);
      this.cboFilterBookmark.Name = "cboFilterBookmark";
      this.cboFilterBookmark.Size = new System.Drawing.Size(198, 22);
      this.cboFilterBookmark.TabIndex = 3;
      this.cboFilterBookmark.SelectedIndexChanged += new System.EventHandler(this.cboFilterMISC_SelectedIndexChanged);
      //
      // lblSettings
      //
      this.lblSettings.AutoSize = true;
      this.lblSettings.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblSettings.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblSettings.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblSettings.Location = new System.Drawing.Point(12, 12);
      this.lblSettings.Name = "lblSettings";
      this.lblSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblSettings.Size = new System.Drawing.Size(214, 14);
      this.lblSettings.TabIndex = 0;
      this.lblSettings.Text = "Einstellungen zum Bearbeiten§06148§";
      //
      // chkAutoPlay
      //
      this.chkAutoPlay.AutoSize = true;
      this.chkAutoPlay.Checked = true;
      this.chkAutoPlay.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkAutoPlay.Font = new System.Drawing.Font("Arial", 8.25F);
      this.chkAutoPlay.Location = new System.Drawing.Point(12, 36);
      this.chkAutoPlay.Name = "chkAutoPlay";
      this.chkAutoPlay.Size = new System.Drawing.Size(211, 18);
      this.chkAutoPlay.TabIndex = 1;
      this.chkAutoPlay.Text = "Eintrag automatisch abspielen§06149§";
      this.chkAutoPlay.UseVisualStyleBackColor = true;
      //
      // chkAutoCheck
      //
      this.chkAutoCheck.AutoSize = true;
      this.chkAutoCheck.Checked = true;
      this.chkAutoCheck.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkAutoCheck.Font = new System.Drawing.Font("Arial", 8.25F);
      this.chkAutoCheck.Location = new System.Drawing.Point(12, 56);
      this.chkAutoCheck.Name = "chkAutoCheck";
      this.chkAutoCheck.Size = new System.Drawing.Size(235, 18);
      this.chkAutoCheck.TabIndex = 2;
      this.chkAutoCheck.Text = "Automatisch als 'geprüft' einstufen§06150§";
      this.chkAutoCheck.UseVisualStyleBackColor = true;
      //
      // cboSort_2
      //
      this.cboSort_2.DropDownHeight = 240;
      this.cboSort_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboSort_2.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cboSort_2.FormattingEnabled = true;
      this.cboSort_2.IntegralHeight = false;
      this.cboSort_2.Location = new System.Drawing.Point(12, 148);
      this.cboSort_2.Name = "cboSort_2";
      this.cboSort_2.Size = new System.Drawing.Size(112, 22);
      this.cboSort_2.TabIndex = 9;
      this.cboSort_2.SelectedIndexChanged += new System.EventHandler(this.cboSORT_SelectedIndexChanged);
      //
      // cboSort_1
      //
      this.cboSort_1.DropDownHeight = 240;
      this.cboSort_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboSort_1.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cboSort_1.FormattingEnabled = true;
      this.cboSort_1.IntegralHeight = false;
      this.cboSort_1.Location = new System.Drawing.Point(12, 124);
      this.cboSort_1.Name = "cboSort_1";
      this.cboSort_1.Size = new System.Drawing.Size(112, 22);
      this.cboSort_1.TabIndex = 7;
      this.cboSort_1.SelectedIndexChanged += new System.EventHandler(this.cboSORT_SelectedIndexChanged);
      //
      // Label4
      //
      this.Label4.AutoSize = true;
      this.Label4.BackColor = System.Drawing.SystemColors.Highlight;
      this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
      this.Label4.Font = new System.Drawing.Font("Arial", 8.25F);
      this.Label4.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.Label4.Location = new System.Drawing.Point(126, 126);
      this.Label4.Name = "Label4";
      this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.Label4.Size = new System.Drawing.Size(230, 14);
      this.Label4.TabIndex = 8;
      this.Label4.Text = "{{Sortieren nach X}}, dann nach {{Y}}§06151§";
      //
      // lblSort_1
      //
      this.lblSort_1.AutoSize = true;
      this.lblSort_1.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblSort_1.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblSort_1.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblSort_1.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblSort_1.Location = new System.Drawing.Point(126, 102);
      this.lblSort_1.Name = "lblSort_1";
      this.lblSort_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblSort_1.Size = new System.Drawing.Size(230, 14);
      this.lblSort_1.TabIndex = 6;
      this.lblSort_1.Text = "{{Sortieren nach X}}, dann nach {{Y}}§06152§";
      //
      // pnlEntry
      //
      this.pnlEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlEntry.Controls.Add(this.cmdWavClickRemove);
      this.pnlEntry.Controls.Add(this.lblFormat2);
      this.pnlEntry.Controls.Add(this.lblFormat);
      this.pnlEntry.Controls.Add(this.lblFormatCapt);
      this.pnlEntry.Controls.Add(this.txtKey);
      this.pnlEntry.Controls.Add(this.lblCurDate);
      this.pnlEntry.Controls.Add(this.lblCurMediaColl);
      this.pnlEntry.Controls.Add(this.lblCurDateCapt);
      this.pnlEntry.Controls.Add(this.lblCurMediaCollCapt);
      this.pnlEntry.Controls.Add(this.lblCurEntry);
      this.pnlEntry.Controls.Add(this.cmdDelete);
      this.pnlEntry.Controls.Add(this.cmdPlay);
      this.pnlEntry.Controls.Add(this.chkBookmark);
      this.pnlEntry.Controls.Add(this.chkChecked);
      this.pnlEntry.Controls.Add(this.lblTranscription);
      this.pnlEntry.Font = new System.Drawing.Font("Arial", 8.25F);
      this.pnlEntry.Location = new System.Drawing.Point(452, 232);
      this.pnlEntry.Name = "pnlEntry";
      this.pnlEntry.Size = new System.Drawing.Size(216, 248);
      this.pnlEntry.TabIndex = 12;
      this.pnlEntry.Visible = false;
      //
      // cmdWavClickRemove
      //
      this.cmdWavClickRemove.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdWavClickRemove.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cmdWavClickRemove.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdWavClickRemove.Location = new System.Drawing.Point(8, 139);
      this.cmdWavClickRemove.Name = "cmdWavClickRemove";
      this.cmdWavClickRemove.Size = new System.Drawing.Size(66, 25);
      this.cmdWavClickRemove.TabIndex = 14;
      this.cmdWavClickRemove.Text = "&Klick ...";
      this.cmdWavClickRemove.UseVisualStyleBackColor = false;
      this.cmdWavClickRemove.Visible = false;
      this.cmdWavClickRemove.Click += new System.EventHandler(this.cmdWavClickRemove_Click);
      //
      // lblFormat2
      //
      this.lblFormat2.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblFormat2.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblFormat2.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblFormat2.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblFormat2.Location = new System.Drawing.Point(74, 198);
      this.lblFormat2.Name = "lblFormat2";
      this.lblFormat2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblFormat2.Size = new System.Drawing.Size(140, 28);
      this.lblFormat2.TabIndex = 13;
      this.lblFormat2.Text = "#";
      this.lblFormat2.Visible = false;
      //
      // lblFormat
      //
      this.lblFormat.AutoSize = true;
      this.lblFormat.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblFormat.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblFormat.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblFormat.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblFormat.Location = new System.Drawing.Point(72, 184);
      this.lblFormat.Name = "lblFormat";
      this.lblFormat.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblFormat.Size = new System.Drawing.Size(19, 14);
      this.lblFormat.TabIndex = 9;
      this.lblFormat.Text = "    ";
      //
      // lblFormatCapt
      //
      this.lblFormatCapt.AutoSize = true;
      this.lblFormatCapt.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblFormatCapt.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblFormatCapt.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblFormatCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblFormatCapt.Location = new System.Drawing.Point(8, 184);
      this.lblFormatCapt.Name = "lblFormatCapt";
      this.lblFormatCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblFormatCapt.Size = new System.Drawing.Size(85, 14);
      this.lblFormatCapt.TabIndex = 8;
      this.lblFormatCapt.Text = "Format:§07860§";
      //
      // lblCurDate
      //
      this.lblCurDate.AutoSize = true;
      this.lblCurDate.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblCurDate.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblCurDate.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblCurDate.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblCurDate.Location = new System.Drawing.Point(72, 164);
      this.lblCurDate.Name = "lblCurDate";
      this.lblCurDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblCurDate.Size = new System.Drawing.Size(19, 14);
      this.lblCurDate.TabIndex = 7;
      this.lblCurDate.Text = "    ";
      //
      // lblCurMediaColl
      //
      this.lblCurMediaColl.AutoSize = true;
      this.lblCurMediaColl.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblCurMediaColl.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblCurMediaColl.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblCurMediaColl.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblCurMediaColl.Location = new System.Drawing.Point(72, 144);
      this.lblCurMediaColl.Name = "lblCurMediaColl";
      this.lblCurMediaColl.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblCurMediaColl.Size = new System.Drawing.Size(19, 14);
      this.lblCurMediaColl.TabIndex = 5;
      this.lblCurMediaColl.Text = "    ";
      //
      // lblCurDateCapt
      //
      this.lblCurDateCapt.AutoSize = true;
      this.lblCurDateCapt.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblCurDateCapt.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblCurDateCapt.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblCurDateCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblCurDateCapt.Location = new System.Drawing.Point(8, 164);
      this.lblCurDateCapt.Name = "lblCurDateCapt";
      this.lblCurDateCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblCurDateCapt.Size = new System.Drawing.Size(82, 14);
      this.lblCurDateCapt.TabIndex = 6;
      this.lblCurDateCapt.Text = "Datum:§06154§";
      //
      // lblCurMediaCollCapt
      //
      this.lblCurMediaCollCapt.AutoSize = true;
      this.lblCurMediaCollCapt.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblCurMediaCollCapt.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblCurMediaCollCapt.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblCurMediaCollCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblCurMediaCollCapt.Location = new System.Drawing.Point(8, 144);
      this.lblCurMediaCollCapt.Name = "lblCurMediaCollCapt";
      this.lblCurMediaCollCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblCurMediaCollCapt.Size = new System.Drawing.Size(101, 14);
      this.lblCurMediaCollCapt.TabIndex = 4;
      this.lblCurMediaCollCapt.Text = "Sammlung:§06155§";
      //
      // lblTranscription
      //
      this.lblTranscription.AutoSize = true;
      this.lblTranscription.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblTranscription.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblTranscription.Font = new System.Drawing.Font("Arial", 14F);
      this.lblTranscription.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblTranscription.Location = new System.Drawing.Point(8, 2);
      this.lblTranscription.Name = "lblTranscription";
      this.lblTranscription.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblTranscription.Size = new System.Drawing.Size(21, 22);
      this.lblTranscription.TabIndex = 12;
      this.lblTranscription.Text = "#";
      this.lblTranscription.Visible = false;
      //
      // txtSearch
      //
      this.txtSearch.Location = new System.Drawing.Point(13, 133);
      this.txtSearch.Name = "txtSearch";
      this.txtSearch.Size = new System.Drawing.Size(197, 20);
      this.txtSearch.TabIndex = 5;
      this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
      this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
      this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
      //
      // lblSearch
      //
      this.lblSearch.AutoSize = true;
      this.lblSearch.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblSearch.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblSearch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblSearch.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblSearch.Location = new System.Drawing.Point(12, 112);
      this.lblSearch.Name = "lblSearch";
      this.lblSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblSearch.Size = new System.Drawing.Size(134, 14);
      this.lblSearch.TabIndex = 4;
      this.lblSearch.Text = "Eintrag &suchen:§06156§";
      //
      // lstMediaColls
      //
      this.lstMediaColls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.lstMediaColls.CheckOnClick = true;
      this.lstMediaColls.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lstMediaColls.FormattingEnabled = true;
      this.lstMediaColls.IntegralHeight = false;
      this.lstMediaColls.Location = new System.Drawing.Point(16, 120);
      this.lstMediaColls.Name = "lstMediaColls";
      this.lstMediaColls.Size = new System.Drawing.Size(192, 153);
      this.lstMediaColls.TabIndex = 4;
      this.lstMediaColls.Visible = false;
      this.lstMediaColls.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstMediaColls_ItemCheck);
      //
      // lblMediaColls
      //
      this.lblMediaColls.AutoSize = true;
      this.lblMediaColls.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblMediaColls.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblMediaColls.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.lblMediaColls.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblMediaColls.Location = new System.Drawing.Point(13, 93);
      this.lblMediaColls.Name = "lblMediaColls";
      this.lblMediaColls.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblMediaColls.Size = new System.Drawing.Size(189, 16);
      this.lblMediaColls.TabIndex = 3;
      this.lblMediaColls.Text = "Media-Sammlungen:§06157§";
      this.lblMediaColls.Visible = false;
      //
      // lblLvwTitle
      //
      this.lblLvwTitle.AutoSize = true;
      this.lblLvwTitle.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblLvwTitle.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblLvwTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.lblLvwTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblLvwTitle.Location = new System.Drawing.Point(229, 13);
      this.lblLvwTitle.Name = "lblLvwTitle";
      this.lblLvwTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblLvwTitle.Size = new System.Drawing.Size(379, 16);
      this.lblLvwTitle.TabIndex = 9;
      this.lblLvwTitle.Text = "Media-Dateien in den ausgewählten Sammlungen:§06158§";
      this.lblLvwTitle.Visible = false;
      //
      // cmdMediaCollNone
      //
      this.cmdMediaCollNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cmdMediaCollNone.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdMediaCollNone.Cursor = System.Windows.Forms.Cursors.Default;
      this.cmdMediaCollNone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmdMediaCollNone.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdMediaCollNone.Location = new System.Drawing.Point(112, 276);
      this.cmdMediaCollNone.Name = "cmdMediaCollNone";
      this.cmdMediaCollNone.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.cmdMediaCollNone.Size = new System.Drawing.Size(96, 24);
      this.cmdMediaCollNone.TabIndex = 6;
      this.cmdMediaCollNone.Text = "Keine§06159§";
      this.cmdMediaCollNone.UseVisualStyleBackColor = false;
      this.cmdMediaCollNone.Visible = false;
      this.cmdMediaCollNone.Click += new System.EventHandler(this.cmdMediaCollNone_Click);
      //
      // cmdMediaCollAll
      //
      this.cmdMediaCollAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cmdMediaCollAll.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdMediaCollAll.Cursor = System.Windows.Forms.Cursors.Default;
      this.cmdMediaCollAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmdMediaCollAll.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdMediaCollAll.Location = new System.Drawing.Point(16, 276);
      this.cmdMediaCollAll.Name = "cmdMediaCollAll";
      this.cmdMediaCollAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.cmdMediaCollAll.Size = new System.Drawing.Size(96, 24);
      this.cmdMediaCollAll.TabIndex = 5;
      this.cmdMediaCollAll.Text = "Alle§06160§";
      this.cmdMediaCollAll.UseVisualStyleBackColor = false;
      this.cmdMediaCollAll.Visible = false;
      this.cmdMediaCollAll.Click += new System.EventHandler(this.cmdMediaCollAll_Click);
      //
      // pnlStats
      //
      this.pnlStats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.pnlStats.Controls.Add(this.lblStatItemsChangedCapt);
      this.pnlStats.Controls.Add(this.lblStatDeletedCapt);
      this.pnlStats.Controls.Add(this.lblStatCheckedCapt);
      this.pnlStats.Controls.Add(this.lblStatNewCapt);
      this.pnlStats.Controls.Add(this.lblStatAllCapt);
      this.pnlStats.Controls.Add(this.lblStat);
      this.pnlStats.Controls.Add(this.lblStatBookmarkCapt);
      this.pnlStats.Controls.Add(this.lblStatNoBookmarkCapt);
      this.pnlStats.Controls.Add(this.lblStatItemsChanged);
      this.pnlStats.Controls.Add(this.lblStatNoBookmark);
      this.pnlStats.Controls.Add(this.lblStatBookmark);
      this.pnlStats.Controls.Add(this.lblStatDeleted);
      this.pnlStats.Controls.Add(this.lblStatChecked);
      this.pnlStats.Controls.Add(this.lblStatNew);
      this.pnlStats.Controls.Add(this.lblStatAll);
      this.pnlStats.Font = new System.Drawing.Font("Arial", 8.25F);
      this.pnlStats.Location = new System.Drawing.Point(8, 316);
      this.pnlStats.Name = "pnlStats";
      this.pnlStats.Size = new System.Drawing.Size(208, 168);
      this.pnlStats.TabIndex = 7;
      this.pnlStats.Visible = false;
      //
      // lblStatItemsChangedCapt
      //
      this.lblStatItemsChangedCapt.AutoSize = true;
      this.lblStatItemsChangedCapt.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatItemsChangedCapt.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatItemsChangedCapt.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStatItemsChangedCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatItemsChangedCapt.Location = new System.Drawing.Point(8, 152);
      this.lblStatItemsChangedCapt.Name = "lblStatItemsChangedCapt";
      this.lblStatItemsChangedCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatItemsChangedCapt.Size = new System.Drawing.Size(100, 14);
      this.lblStatItemsChangedCapt.TabIndex = 13;
      this.lblStatItemsChangedCapt.Text = "Verändert:§06161§";
      //
      // lblStatDeletedCapt
      //
      this.lblStatDeletedCapt.AutoSize = true;
      this.lblStatDeletedCapt.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatDeletedCapt.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatDeletedCapt.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStatDeletedCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatDeletedCapt.Location = new System.Drawing.Point(8, 88);
      this.lblStatDeletedCapt.Name = "lblStatDeletedCapt";
      this.lblStatDeletedCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatDeletedCapt.Size = new System.Drawing.Size(95, 14);
      this.lblStatDeletedCapt.TabIndex = 7;
      this.lblStatDeletedCapt.Text = "Gelöscht:§06164§";
      //
      // lblStatCheckedCapt
      //
      this.lblStatCheckedCapt.AutoSize = true;
      this.lblStatCheckedCapt.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatCheckedCapt.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatCheckedCapt.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStatCheckedCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatCheckedCapt.Location = new System.Drawing.Point(8, 72);
      this.lblStatCheckedCapt.Name = "lblStatCheckedCapt";
      this.lblStatCheckedCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatCheckedCapt.Size = new System.Drawing.Size(89, 14);
      this.lblStatCheckedCapt.TabIndex = 5;
      this.lblStatCheckedCapt.Text = "Geprüft:§06165§";
      //
      // lblStatNewCapt
      //
      this.lblStatNewCapt.AutoSize = true;
      this.lblStatNewCapt.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatNewCapt.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatNewCapt.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStatNewCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatNewCapt.Location = new System.Drawing.Point(8, 56);
      this.lblStatNewCapt.Name = "lblStatNewCapt";
      this.lblStatNewCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatNewCapt.Size = new System.Drawing.Size(71, 14);
      this.lblStatNewCapt.TabIndex = 3;
      this.lblStatNewCapt.Text = "Neu:§06166§";
      //
      // lblStatAllCapt
      //
      this.lblStatAllCapt.AutoSize = true;
      this.lblStatAllCapt.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatAllCapt.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatAllCapt.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStatAllCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatAllCapt.Location = new System.Drawing.Point(8, 32);
      this.lblStatAllCapt.Name = "lblStatAllCapt";
      this.lblStatAllCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatAllCapt.Size = new System.Drawing.Size(89, 14);
      this.lblStatAllCapt.TabIndex = 1;
      this.lblStatAllCapt.Text = "Gesamt:§06167§";
      //
      // lblStat
      //
      this.lblStat.AutoSize = true;
      this.lblStat.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStat.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.lblStat.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStat.Location = new System.Drawing.Point(5, 5);
      this.lblStat.Name = "lblStat";
      this.lblStat.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStat.Size = new System.Drawing.Size(107, 16);
      this.lblStat.TabIndex = 0;
      this.lblStat.Text = "Statistik§06168§";
      //
      // lblStatBookmarkCapt
      //
      this.lblStatBookmarkCapt.AutoSize = true;
      this.lblStatBookmarkCapt.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatBookmarkCapt.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatBookmarkCapt.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStatBookmarkCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatBookmarkCapt.Location = new System.Drawing.Point(8, 112);
      this.lblStatBookmarkCapt.Name = "lblStatBookmarkCapt";
      this.lblStatBookmarkCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatBookmarkCapt.Size = new System.Drawing.Size(114, 14);
      this.lblStatBookmarkCapt.TabIndex = 9;
      this.lblStatBookmarkCapt.Text = "Lesezeichen:§06163§";
      //
      // lblStatNoBookmarkCapt
      //
      this.lblStatNoBookmarkCapt.AutoSize = true;
      this.lblStatNoBookmarkCapt.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatNoBookmarkCapt.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatNoBookmarkCapt.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStatNoBookmarkCapt.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatNoBookmarkCapt.Location = new System.Drawing.Point(8, 128);
      this.lblStatNoBookmarkCapt.Name = "lblStatNoBookmarkCapt";
      this.lblStatNoBookmarkCapt.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatNoBookmarkCapt.Size = new System.Drawing.Size(138, 14);
      this.lblStatNoBookmarkCapt.TabIndex = 11;
      this.lblStatNoBookmarkCapt.Text = "Kein Lesezeichen:§07861§";
      //
      // lblStatItemsChanged
      //
      this.lblStatItemsChanged.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblStatItemsChanged.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatItemsChanged.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatItemsChanged.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStatItemsChanged.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatItemsChanged.Location = new System.Drawing.Point(160, 152);
      this.lblStatItemsChanged.Name = "lblStatItemsChanged";
      this.lblStatItemsChanged.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatItemsChanged.Size = new System.Drawing.Size(40, 14);
      this.lblStatItemsChanged.TabIndex = 14;
      this.lblStatItemsChanged.Text = "0";
      this.lblStatItemsChanged.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lblStatNoBookmark
      //
      this.lblStatNoBookmark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblStatNoBookmark.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatNoBookmark.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatNoBookmark.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStatNoBookmark.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatNoBookmark.Location = new System.Drawing.Point(160, 128);
      this.lblStatNoBookmark.Name = "lblStatNoBookmark";
      this.lblStatNoBookmark.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatNoBookmark.Size = new System.Drawing.Size(40, 14);
      this.lblStatNoBookmark.TabIndex = 12;
      this.lblStatNoBookmark.Text = "0";
      this.lblStatNoBookmark.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lblStatBookmark
      //
      this.lblStatBookmark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblStatBookmark.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatBookmark.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatBookmark.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStatBookmark.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatBookmark.Location = new System.Drawing.Point(160, 112);
      this.lblStatBookmark.Name = "lblStatBookmark";
      this.lblStatBookmark.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatBookmark.Size = new System.Drawing.Size(40, 14);
      this.lblStatBookmark.TabIndex = 10;
      this.lblStatBookmark.Text = "0";
      this.lblStatBookmark.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lblStatDeleted
      //
      this.lblStatDeleted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblStatDeleted.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatDeleted.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatDeleted.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStatDeleted.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatDeleted.Location = new System.Drawing.Point(160, 88);
      this.lblStatDeleted.Name = "lblStatDeleted";
      this.lblStatDeleted.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatDeleted.Size = new System.Drawing.Size(40, 14);
      this.lblStatDeleted.TabIndex = 8;
      this.lblStatDeleted.Text = "0";
      this.lblStatDeleted.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lblStatChecked
      //
      this.lblStatChecked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblStatChecked.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatChecked.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatChecked.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStatChecked.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatChecked.Location = new System.Drawing.Point(160, 72);
      this.lblStatChecked.Name = "lblStatChecked";
      this.lblStatChecked.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatChecked.Size = new System.Drawing.Size(40, 14);
      this.lblStatChecked.TabIndex = 6;
      this.lblStatChecked.Text = "0";
      this.lblStatChecked.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lblStatNew
      //
      this.lblStatNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblStatNew.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatNew.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatNew.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStatNew.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatNew.Location = new System.Drawing.Point(160, 56);
      this.lblStatNew.Name = "lblStatNew";
      this.lblStatNew.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatNew.Size = new System.Drawing.Size(40, 14);
      this.lblStatNew.TabIndex = 4;
      this.lblStatNew.Text = "0";
      this.lblStatNew.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // lblStatAll
      //
      this.lblStatAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblStatAll.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblStatAll.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStatAll.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblStatAll.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblStatAll.Location = new System.Drawing.Point(160, 32);
      this.lblStatAll.Name = "lblStatAll";
      this.lblStatAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStatAll.Size = new System.Drawing.Size(40, 14);
      this.lblStatAll.TabIndex = 2;
      this.lblStatAll.Text = "0";
      this.lblStatAll.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      // picMTPic
      //
      this.picMTPic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.picMTPic.Location = new System.Drawing.Point(232, 260);
      this.picMTPic.Name = "picMTPic";
      this.picMTPic.Size = new System.Drawing.Size(204, 256);
      this.picMTPic.TabIndex = 12;
      this.picMTPic.TabStop = false;
      this.picMTPic.Visible = false;
      this.picMTPic.Paint += new System.Windows.Forms.PaintEventHandler(this.picDisplay_Paint);
      //
      // cboLang
      //
      this.cboLang.DropDownHeight = 480;
      this.cboLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboLang.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cboLang.FormattingEnabled = true;
      this.cboLang.IntegralHeight = false;
      this.cboLang.Location = new System.Drawing.Point(16, 64);
      this.cboLang.Name = "cboLang";
      this.cboLang.Size = new System.Drawing.Size(192, 22);
      this.cboLang.TabIndex = 2;
      this.cboLang.SelectedIndexChanged += new System.EventHandler(this.cboLang_SelectedIndexChanged);
      //
      // cboMedType
      //
      this.cboMedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboMedType.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cboMedType.FormattingEnabled = true;
      this.cboMedType.Location = new System.Drawing.Point(16, 40);
      this.cboMedType.Name = "cboMedType";
      this.cboMedType.Size = new System.Drawing.Size(192, 22);
      this.cboMedType.TabIndex = 1;
      this.cboMedType.SelectedIndexChanged += new System.EventHandler(this.cboMedType_SelectedIndexChanged);
      //
      // lblMedType
      //
      this.lblMedType.AutoSize = true;
      this.lblMedType.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblMedType.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblMedType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.lblMedType.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblMedType.Location = new System.Drawing.Point(13, 13);
      this.lblMedType.Name = "lblMedType";
      this.lblMedType.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblMedType.Size = new System.Drawing.Size(191, 16);
      this.lblMedType.TabIndex = 0;
      this.lblMedType.Text = "Media-Typ / Sprache:§07862§";
      //
      // rtfMTTxt
      //
      this.rtfMTTxt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.rtfMTTxt.Font = new System.Drawing.Font("Arial", 8.25F);
      this.rtfMTTxt.Location = new System.Drawing.Point(232, 260);
      this.rtfMTTxt.Name = "rtfMTTxt";
      this.rtfMTTxt.ReadOnly = true;
      this.rtfMTTxt.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
      this.rtfMTTxt.Size = new System.Drawing.Size(204, 256);
      this.rtfMTTxt.TabIndex = 18;
      this.rtfMTTxt.Text = "";
      this.rtfMTTxt.Visible = false;
      //
      // picMTVid
      //
      this.picMTVid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.picMTVid.BackColor = System.Drawing.SystemColors.Highlight;
      this.picMTVid.Cursor = System.Windows.Forms.Cursors.Default;
      this.picMTVid.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.picMTVid.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.picMTVid.Location = new System.Drawing.Point(232, 260);
      this.picMTVid.Name = "picMTVid";
      this.picMTVid.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.picMTVid.Size = new System.Drawing.Size(204, 256);
      this.picMTVid.TabIndex = 18;
      this.picMTVid.TabStop = false;
      this.picMTVid.Visible = false;
      //
      // txtMTPho
      //
      this.txtMTPho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txtMTPho.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtMTPho.Location = new System.Drawing.Point(232, 440);
      this.txtMTPho.Multiline = true;
      this.txtMTPho.Name = "txtMTPho";
      this.txtMTPho.ReadOnly = true;
      this.txtMTPho.Size = new System.Drawing.Size(204, 76);
      this.txtMTPho.TabIndex = 17;
      this.txtMTPho.Visible = false;
      //
      // lblNoMedCollsFound
      //
      this.lblNoMedCollsFound.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblNoMedCollsFound.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblNoMedCollsFound.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblNoMedCollsFound.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblNoMedCollsFound.Location = new System.Drawing.Point(16, 96);
      this.lblNoMedCollsFound.Name = "lblNoMedCollsFound";
      this.lblNoMedCollsFound.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblNoMedCollsFound.Size = new System.Drawing.Size(192, 96);
      this.lblNoMedCollsFound.TabIndex = 19;
      this.lblNoMedCollsFound.Text = "Zu diesem Media-Typ ist in dieser Sprache bisher keine von Anwendern erstellte Media-Sammlung vorhanden.§07863§";
      this.lblNoMedCollsFound.Visible = false;
      //
      // pnlSelection
      //
      this.pnlSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlSelection.Controls.Add(this.lblSelectionBook);
      this.pnlSelection.Controls.Add(this.lblSelectionFindReplace);
      this.pnlSelection.Controls.Add(this.lblSelectionStatus);
      this.pnlSelection.Controls.Add(this.cmdSelectionReplace);
      this.pnlSelection.Controls.Add(this.txtSelectionReplace);
      this.pnlSelection.Controls.Add(this.lblSelectionReplace);
      this.pnlSelection.Controls.Add(this.txtSelectionFind);
      this.pnlSelection.Controls.Add(this.lblSelectionFind);
      this.pnlSelection.Controls.Add(this.cmdSelectionSetBookOff);
      this.pnlSelection.Controls.Add(this.cmdSelectionSetBookOn);
      this.pnlSelection.Controls.Add(this.cmdSelectionSetDeleted);
      this.pnlSelection.Controls.Add(this.cmdSelectionSetTested);
      this.pnlSelection.Controls.Add(this.cmdSelectionSetNew);
      this.pnlSelection.Controls.Add(this.lblSelectionTitle);
      this.pnlSelection.Font = new System.Drawing.Font("Arial", 8.25F);
      this.pnlSelection.Location = new System.Drawing.Point(452, 232);
      this.pnlSelection.Name = "pnlSelection";
      this.pnlSelection.Size = new System.Drawing.Size(216, 248);
      this.pnlSelection.TabIndex = 13;
      this.pnlSelection.Visible = false;
      //
      // lblSelectionBook
      //
      this.lblSelectionBook.AutoSize = true;
      this.lblSelectionBook.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblSelectionBook.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblSelectionBook.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblSelectionBook.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblSelectionBook.Location = new System.Drawing.Point(112, 32);
      this.lblSelectionBook.Name = "lblSelectionBook";
      this.lblSelectionBook.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblSelectionBook.Size = new System.Drawing.Size(114, 14);
      this.lblSelectionBook.TabIndex = 5;
      this.lblSelectionBook.Text = "Lesezeichen:§07873§";
      //
      // lblSelectionFindReplace
      //
      this.lblSelectionFindReplace.AutoSize = true;
      this.lblSelectionFindReplace.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblSelectionFindReplace.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblSelectionFindReplace.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblSelectionFindReplace.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblSelectionFindReplace.Location = new System.Drawing.Point(8, 144);
      this.lblSelectionFindReplace.Name = "lblSelectionFindReplace";
      this.lblSelectionFindReplace.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblSelectionFindReplace.Size = new System.Drawing.Size(230, 14);
      this.lblSelectionFindReplace.TabIndex = 8;
      this.lblSelectionFindReplace.Text = "Text in markierten Einträgen ersetzen:§07864§";
      //
      // lblSelectionStatus
      //
      this.lblSelectionStatus.AutoSize = true;
      this.lblSelectionStatus.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblSelectionStatus.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblSelectionStatus.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblSelectionStatus.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblSelectionStatus.Location = new System.Drawing.Point(8, 32);
      this.lblSelectionStatus.Name = "lblSelectionStatus";
      this.lblSelectionStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblSelectionStatus.Size = new System.Drawing.Size(120, 14);
      this.lblSelectionStatus.TabIndex = 1;
      this.lblSelectionStatus.Text = "Status ändern:§07865§";
      //
      // cmdSelectionReplace
      //
      this.cmdSelectionReplace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cmdSelectionReplace.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdSelectionReplace.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cmdSelectionReplace.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdSelectionReplace.Location = new System.Drawing.Point(80, 216);
      this.cmdSelectionReplace.Name = "cmdSelectionReplace";
      this.cmdSelectionReplace.Size = new System.Drawing.Size(128, 25);
      this.cmdSelectionReplace.TabIndex = 13;
      this.cmdSelectionReplace.Text = "Text ersetzen§07866§";
      this.cmdSelectionReplace.UseVisualStyleBackColor = false;
      this.cmdSelectionReplace.Click += new System.EventHandler(this.cmdSelectionReplace_Click);
      //
      // txtSelectionReplace
      //
      this.txtSelectionReplace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txtSelectionReplace.Font = new System.Drawing.Font("Arial", 8.25F);
      this.txtSelectionReplace.Location = new System.Drawing.Point(80, 188);
      this.txtSelectionReplace.Name = "txtSelectionReplace";
      this.txtSelectionReplace.Size = new System.Drawing.Size(128, 20);
      this.txtSelectionReplace.TabIndex = 12;
      //
      // lblSelectionReplace
      //
      this.lblSelectionReplace.AutoSize = true;
      this.lblSelectionReplace.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblSelectionReplace.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblSelectionReplace.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblSelectionReplace.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblSelectionReplace.Location = new System.Drawing.Point(8, 192);
      this.lblSelectionReplace.Name = "lblSelectionReplace";
      this.lblSelectionReplace.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblSelectionReplace.Size = new System.Drawing.Size(95, 14);
      this.lblSelectionReplace.TabIndex = 11;
      this.lblSelectionReplace.Text = "Ersetzen:§07867§";
      //
      // txtSelectionFind
      //
      this.txtSelectionFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txtSelectionFind.Font = new System.Drawing.Font("Arial", 8.25F);
      this.txtSelectionFind.Location = new System.Drawing.Point(80, 164);
      this.txtSelectionFind.Name = "txtSelectionFind";
      this.txtSelectionFind.Size = new System.Drawing.Size(128, 20);
      this.txtSelectionFind.TabIndex = 10;
      //
      // lblSelectionFind
      //
      this.lblSelectionFind.AutoSize = true;
      this.lblSelectionFind.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblSelectionFind.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblSelectionFind.Font = new System.Drawing.Font("Arial", 8.25F);
      this.lblSelectionFind.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblSelectionFind.Location = new System.Drawing.Point(8, 168);
      this.lblSelectionFind.Name = "lblSelectionFind";
      this.lblSelectionFind.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblSelectionFind.Size = new System.Drawing.Size(89, 14);
      this.lblSelectionFind.TabIndex = 9;
      this.lblSelectionFind.Text = "Suchen:§07868§";
      //
      // cmdSelectionSetBookOff
      //
      this.cmdSelectionSetBookOff.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdSelectionSetBookOff.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cmdSelectionSetBookOff.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdSelectionSetBookOff.Location = new System.Drawing.Point(112, 76);
      this.cmdSelectionSetBookOff.Name = "cmdSelectionSetBookOff";
      this.cmdSelectionSetBookOff.Size = new System.Drawing.Size(96, 25);
      this.cmdSelectionSetBookOff.TabIndex = 7;
      this.cmdSelectionSetBookOff.Text = "Alle {{Lesezeichen}} entfernen§07869§";
      this.cmdSelectionSetBookOff.UseVisualStyleBackColor = false;
      this.cmdSelectionSetBookOff.Click += new System.EventHandler(this.cmdSelectionSetBookOff_Click);
      //
      // cmdSelectionSetBookOn
      //
      this.cmdSelectionSetBookOn.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdSelectionSetBookOn.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cmdSelectionSetBookOn.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdSelectionSetBookOn.Location = new System.Drawing.Point(112, 52);
      this.cmdSelectionSetBookOn.Name = "cmdSelectionSetBookOn";
      this.cmdSelectionSetBookOn.Size = new System.Drawing.Size(96, 25);
      this.cmdSelectionSetBookOn.TabIndex = 6;
      this.cmdSelectionSetBookOn.Text = "Alle {{Lesezeichen}} setzen§07870§";
      this.cmdSelectionSetBookOn.UseVisualStyleBackColor = false;
      this.cmdSelectionSetBookOn.Click += new System.EventHandler(this.cmdSelectionSetBookOn_Click);
      //
      // cmdSelectionSetDeleted
      //
      this.cmdSelectionSetDeleted.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdSelectionSetDeleted.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cmdSelectionSetDeleted.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdSelectionSetDeleted.Location = new System.Drawing.Point(8, 100);
      this.cmdSelectionSetDeleted.Name = "cmdSelectionSetDeleted";
      this.cmdSelectionSetDeleted.Size = new System.Drawing.Size(96, 25);
      this.cmdSelectionSetDeleted.TabIndex = 4;
      this.cmdSelectionSetDeleted.Text = "Alle {{Einträge}} löschen§07871§";
      this.cmdSelectionSetDeleted.UseVisualStyleBackColor = false;
      this.cmdSelectionSetDeleted.Click += new System.EventHandler(this.cmdSelectionSetDeleted_Click);
      //
      // cmdSelectionSetTested
      //
      this.cmdSelectionSetTested.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdSelectionSetTested.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cmdSelectionSetTested.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdSelectionSetTested.Location = new System.Drawing.Point(8, 76);
      this.cmdSelectionSetTested.Name = "cmdSelectionSetTested";
      this.cmdSelectionSetTested.Size = new System.Drawing.Size(96, 25);
      this.cmdSelectionSetTested.TabIndex = 3;
      this.cmdSelectionSetTested.Text = "Alle {{Einträge}} geprüft§07872§";
      this.cmdSelectionSetTested.UseVisualStyleBackColor = false;
      this.cmdSelectionSetTested.Click += new System.EventHandler(this.cmdSelectionSetTested_Click);
      //
      // cmdSelectionSetNew
      //
      this.cmdSelectionSetNew.BackColor = System.Drawing.SystemColors.Highlight;
      this.cmdSelectionSetNew.Font = new System.Drawing.Font("Arial", 8.25F);
      this.cmdSelectionSetNew.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.cmdSelectionSetNew.Location = new System.Drawing.Point(8, 52);
      this.cmdSelectionSetNew.Name = "cmdSelectionSetNew";
      this.cmdSelectionSetNew.Size = new System.Drawing.Size(96, 25);
      this.cmdSelectionSetNew.TabIndex = 2;
      this.cmdSelectionSetNew.Text = "Alle {{Einträge}} neu§07874§";
      this.cmdSelectionSetNew.UseVisualStyleBackColor = false;
      this.cmdSelectionSetNew.Click += new System.EventHandler(this.cmdSelectionSetNew_Click);
      //
      // lblSelectionTitle
      //
      this.lblSelectionTitle.AutoSize = true;
      this.lblSelectionTitle.BackColor = System.Drawing.SystemColors.Highlight;
      this.lblSelectionTitle.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblSelectionTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
      this.lblSelectionTitle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.lblSelectionTitle.Location = new System.Drawing.Point(8, 8);
      this.lblSelectionTitle.Name = "lblSelectionTitle";
      this.lblSelectionTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblSelectionTitle.Size = new System.Drawing.Size(193, 14);
      this.lblSelectionTitle.TabIndex = 0;
      this.lblSelectionTitle.Text = "Markierte Einträge ändern§07875§";
      //
      // tabMediaEdit
      //
      this.tabMediaEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.tabMediaEdit.Controls.Add(this.tpgList);
      this.tabMediaEdit.Controls.Add(this.tpgSettings);
      this.tabMediaEdit.Font = new System.Drawing.Font("Arial", 8.25F);
      this.tabMediaEdit.Location = new System.Drawing.Point(446, 16);
      this.tabMediaEdit.Name = "tabMediaEdit";
      this.tabMediaEdit.SelectedIndex = 0;
      this.tabMediaEdit.Size = new System.Drawing.Size(230, 207);
      this.tabMediaEdit.TabIndex = 14;
      this.tabMediaEdit.Visible = false;
      //
      // tpgList
      //
      this.tpgList.BackColor = System.Drawing.SystemColors.Highlight;
      this.tpgList.Controls.Add(this.cmdCalcClickOverview);
      this.tpgList.Controls.Add(this.cmdSortAndFilterAgain);
      this.tpgList.Controls.Add(this.lblFilterStatus);
      this.tpgList.Controls.Add(this.cboSort_2);
      this.tpgList.Controls.Add(this.cboSort_0);
      this.tpgList.Controls.Add(this.cboSort_1);
      this.tpgList.Controls.Add(this.lblSort_1);
      this.tpgList.Controls.Add(this.Label4);
      this.tpgList.Controls.Add(this.lblSort);
      this.tpgList.Controls.Add(this.cboFilterBookmark);
      this.tpgList.Controls.Add(this.cboFilterStatus);
      this.tpgList.Location = new System.Drawing.Point(4, 23);
      this.tpgList.Name = "tpgList";
      this.tpgList.Padding = new System.Windows.Forms.Padding(3);
      this.tpgList.Size = new System.Drawing.Size(222, 180);
      this.tpgList.TabIndex = 0;
      this.tpgList.Text = "Liste§09710§";
      //
      // tpgSettings
      //
      this.tpgSettings.BackColor = System.Drawing.SystemColors.Highlight;
      this.tpgSettings.Controls.Add(this.chkNormalizeWAV);
      this.tpgSettings.Controls.Add(this.txtSearch);
      this.tpgSettings.Controls.Add(this.lblSettings);
      this.tpgSettings.Controls.Add(this.lblSearch);
      this.tpgSettings.Controls.Add(this.chkAutoCheck);
      this.tpgSettings.Controls.Add(this.chkFocusRename);
      this.tpgSettings.Controls.Add(this.chkAutoPlay);
      this.tpgSettings.Location = new System.Drawing.Point(4, 23);
      this.tpgSettings.Name = "tpgSettings";
      this.tpgSettings.Padding = new System.Windows.Forms.Padding(3);
      this.tpgSettings.Size = new System.Drawing.Size(222, 180);
      this.tpgSettings.TabIndex = 1;
      this.tpgSettings.Text = "Einstellungen und Suche§09711§";
      //
      // wMediaEdit
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.SystemColors.Highlight;
      this.ClientSize = new System.Drawing.Size(684, 530);
      this.Controls.Add(this.cmdExtractFiles);
      this.Controls.Add(this.tabMediaEdit);
      this.Controls.Add(this.cboLang);
      this.Controls.Add(this.cboMedType);
      this.Controls.Add(this.lblMedType);
      this.Controls.Add(this.cmdListToClipboard);
      this.Controls.Add(this.pnlStats);
      this.Controls.Add(this.cmdMediaCollNone);
      this.Controls.Add(this.cmdMediaCollAll);
      this.Controls.Add(this.lblLvwTitle);
      this.Controls.Add(this.lstMediaColls);
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.cmdOK);
      this.Controls.Add(this.lblMediaColls);
      this.Controls.Add(this.txtMTPho);
      this.Controls.Add(this.rtfMTTxt);
      this.Controls.Add(this.picMTPic);
      this.Controls.Add(this.lvwKey);
      this.Controls.Add(this.picMTVid);
      this.Controls.Add(this.lblNoMedCollsFound);
      this.Controls.Add(this.pnlEntry);
      this.Controls.Add(this.pnlSelection);
      this.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.HelpButton = true;
      this.KeyPreview = true;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(600, 568);
      this.Name = "wMediaEdit";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
      this.Activated += new System.EventHandler(this.Form_Activated);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
      this.Shown += new System.EventHandler(this.Form_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
      this.pnlEntry.ResumeLayout(false);
      this.pnlEntry.PerformLayout();
      this.pnlStats.ResumeLayout(false);
      this.pnlStats.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picMTPic)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picMTVid)).EndInit();
      this.pnlSelection.ResumeLayout(false);
      this.pnlSelection.PerformLayout();
      this.tabMediaEdit.ResumeLayout(false);
      this.tpgList.ResumeLayout(false);
      this.tpgList.PerformLayout();
      this.tpgSettings.ResumeLayout(false);
      this.tpgSettings.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

  } // wMediaEdit
}
