/*
 * Edits the grammar-info entries held by a uGrammarInfo instance: a virtual list view shows one
 * row per entry, with row text supplied by mU.DisplayItem, and a side panel edits the selected
 * entry. The field mCurItem links the two sides. On each selection change the panel's values are
 * first written back into mCurItem, and only then is the newly selected entry loaded. OK writes
 * the panel back once more and saves through mU. Cancel, Escape and the window's close box only
 * hide the form, so the same instance is reused by later calls to Show, which wraps the modal
 * display between PrepareShow and EndShow.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Vok.Core;
using Vok.Core.UI;
using Vok.GUI.Win;
using Vok.Core.Info;
using Vok.GUI.Win.Info;
using Vok.Core.Med;

namespace Vok.GUI.Win.Med
{
	// =======================================================================
	// wGrammarInfo.vb: Settings of grammar speaking etc.
	// =======================================================================


	internal partial class wGrammarInfo : Form
	{
		/// <summary>
		/// Identifies this form to the shared helpers for resources, colours, scaling, activation
		/// and hiding.
		/// </summary>
		const cForms.nForm meForm = cForms.nForm.GrammarInfo;

		Vok.Core.Med.uGrammarInfo mU;
		/// <summary>
		/// Stays false while InitializeComponent sets the size, so the Size and ClientSize
		/// overrides below can tell designer setup apart from later resizing.
		/// </summary>
		bool mbInitializeDone = false;
		cSessionWin mSession;
		cUI mUI;
		cControlsV7Win mControlsV7;
		/// <summary>
		/// The entry whose values the panel currently shows. It must be reset whenever the list is
		/// rebuilt, or stale panel values would be written into it.
		/// </summary>
		Vok.Core.Med.cGrammarInfo mCurItem = null;

		/// <summary>
		/// The four width fractions below sum to 1.0, so the columns fill the usable width of the
		/// list.
		/// </summary>
		const int miN_LVW_COLUMNS_COUNT = 4;
		const float mfLVW_COL_LANG = 0.15f;
		const float mfLVW_COL_ABBREV_TYPE = 0.15f;
		const float mfLVW_COL_SPEAK_TEXT = 0.25f;
		const float mfLVW_COL_ABBREVS = 0.45f;

		// -------------------------------------------------------------------
		// New form
		// -------------------------------------------------------------------

		internal wGrammarInfo(cSessionWin vSession)
		{
			// complicated initialization sequence needed because of ByRef parameters and InitializeComponent

			mSession = vSession;
			mUI = mSession.mUI;
			// mU is created before InitializeComponent and before the combo boxes are filled from
			// its captions.
			mU = new Vok.Core.Med.uGrammarInfo(mSession);

			InitializeComponent();  // This call is required by the Windows Form Designer.

			cMonoProblemWin.InitializeComponent2(this);
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			mControlsV7 = new cControlsV7Win(this, null);

			cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(9899, "Einstellungen zum Vorsprechen von Grammatik etc."));
			mSession.W.ResolveColors(this, meForm);

			cHelpWin.SetHintImg(this, picHint);

			gF.CboFill(cboLocation, mUI.Res(9900, "Vorinstalliert#Öffentlich#Persönlich"));

			gF.CboFill(cboSpeakPosition, mUI.Res(9901, "An normaler Textposition#Immer vor Hauptbegriff#Immer nach Hauptbegriff"));

			cboAbbrevType.Items.Clear();
			// The item order must match nAbbrevType, because ToGrammarInfo casts the selected
			// index straight to that enum and FromGrammarInfo casts the enum back to an index.
			for (int jAT = 0; jAT < 5; jAT++)
			{
				cboAbbrevType.Items.Add(mU.msAbbrevTypeCaption[jAT]);
			}
			// With -1, no type is preselected until an entry is loaded.
			gF.SetCbo(cboAbbrevType, -1);

			// lvw:

			lvwInfo.Columns.Add(mUI.Res(9907, "Sprache"));
			lvwInfo.Columns.Add(mUI.Res(9908, "Texttyp"));
			lvwInfo.Columns.Add(mUI.Res(9909, "Text"));
			lvwInfo.Columns.Add(mUI.Res(9910, "Abkürzungen"));

			// Called by hand once the four columns exist, because the handler ignores layout
			// events that fire before the columns are added.
			lvwInfo_Layout(null, null);

			// The export and import buttons are hidden in the designer and are shown only when
			// gV.Confirm() returns true.
			if (gV.Confirm())
			{
				// export-import is currently disabled for regular usage
				cmdToClipboard.Visible = true;
				cmdFromClipboard.Visible = true;
			}

			// Runs after the controls are built and before the flag is set, so resizes from here
			// on count as finished initialization.
			mU.New2();  // create objects

			mbInitializeDone = true;
		}

		/// <summary>
		/// Hides the base property. Because InitializeComponent assigns through this, the
		/// designer's ClientSize call also passes through the scaling hook while mbInitializeDone
		/// is still false.
		/// </summary>
		public new System.Drawing.Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
				base.Size = value;
			}
		}

		public new System.Drawing.Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
				base.ClientSize = value;
			}
		}

		// -------------------------------------------------------------------
		// Form events
		// -------------------------------------------------------------------

		private void Form_Activated(Object sender, EventArgs e)
		{
			cFormsWin.FormActivated(this, meForm);
		}

		private void Form_Shown(object sender, EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();

			mSession.SetHelpTopic(this, cHelp.nTopic.GrammarInfo);
		}

		private void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Key code 27 is Escape. KeyPreview is set in the designer, so the form sees the key
			// before the focused control does.
			if (e.KeyChar == 27 && gF.IsClickable(cmdCancel))
			{
				Cancel();
				e.Handled = true;
			}
		}

		private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			// Cancelling the event stops WinForms from entering its help-cursor mode, so only the
			// session's hint is shown.
			e.Cancel = true;
		}

		private void Form_FormClosing(Object sender, FormClosingEventArgs e)
		{
			// Only closes started by the user are cancelled and turned into a hide. Other closes
			// proceed normally.
			if (gF.UserIsClosing(e))
			{
				if (gF.IsClickable(cmdCancel))
				{
					Cancel();
				}
				else
				{
					HideForm();
				}
				e.Cancel = true;
			}
		}

		// -------------------------------------------------------------------
		// Form internal services
		// -------------------------------------------------------------------


		internal void Show(Vok.Core.Med.uGrammarInfo.cShowArgs vArgs)
		{
			mU.PrepareShow(vArgs);
			// Cleared before the list size changes, so the first selection event has nothing to
			// write back into an item from an earlier session.
			mCurItem = null;
			ListSizeChanged();

			cboSpeakLang.Items.Clear();
			// Refilled on every Show, so the language list always reflects the current language
			// infos.
			cboSpeakLang.Items.AddRange(gM.mLangInfos.GetIsoLangCboItemArray(Vok.Core.Lang.cLangInfo.nDisplayLang.Native, mUI, true, true, true));

			mSession.W.ShowModalForm(cForms.nForm.GrammarInfo, this);

			// Runs after ShowModalForm returns, whether the dialog ended through OK or through
			// Cancel.
			mU.EndShow();
		}

		private void lvwInfo_RetrieveVirtualItem(Object sender, RetrieveVirtualItemEventArgs e)
		{
			// The virtual list stores no rows itself. When DisplayItem returns null, e.Item is
			// left unset.
			string[] saLines = mU.DisplayItem(e.ItemIndex);

			if (saLines != null)
			{
				e.Item = new ListViewItem(saLines);
			}
		}

		private void lvwInfo_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			// Must run before mCurItem changes, so the panel's edits land in the previously
			// selected entry. Reversing the order would copy the old panel values into the new
			// entry.
			ToCurGrammarInfo();

			int Index = (lvwInfo.SelectedIndices == null || lvwInfo.SelectedIndices.Count == 0) ? -1 : lvwInfo.SelectedIndices[0];

			Vok.Core.Med.cGrammarInfo vCurInfo = mU.Item(Index);
			if (vCurInfo != null)
			{
				FromGrammarInfo(vCurInfo, mU.IsItemDeactivated(vCurInfo));
			}

			EnableControls(vCurInfo);
			mCurItem = vCurInfo;
		}

		private void ToCurGrammarInfo()
		{
			if (mCurItem != null)
			{
				// ToGrammarInfo returns the "speak text" checkbox state, so an unchecked box marks
				// the entry deactivated in mU.
				bool bDeactivate = ToGrammarInfo(mCurItem);
				mU.SetItemDeactivated(mCurItem, !bDeactivate);
			}
		}

		private void EnableControls(Vok.Core.Med.cGrammarInfo vCurInfo)
		{
			cmdAdd.Enabled = true;
			cmdCopy.Enabled = vCurInfo != null;
			// Installed entries cannot be deleted. With no selection, Copy and Delete are disabled
			// and the panel is hidden.
			cmdDelete.Enabled = vCurInfo != null && vCurInfo.meLocation != cFile.nLocation.Installed;  // no own items means no more items because fix items go first

			gF.SetCtrVisible(pnlInfo, vCurInfo != null);
		}

		private void lvwInfo_Layout(System.Object sender, LayoutEventArgs e)
		{
			if (lvwInfo.Columns.Count < miN_LVW_COLUMNS_COUNT)
			{
				// is at startup sometimes called unexpectedly, don't set in constructor
				return;
			}

			// For example, with W = 340 the widths are 51, 51, 85 and 153, which add up to 340.
			int W = lvwInfo.ClientSize.Width - cOS.Pix(1); // scrollbar width (don't use SystemInformation.VerticalScrollBarWidth - would discard MonoPix)

			lvwInfo.Columns[0].Width = Convert.ToInt32(W * mfLVW_COL_LANG);
			lvwInfo.Columns[1].Width = Convert.ToInt32(W * mfLVW_COL_ABBREV_TYPE);
			lvwInfo.Columns[2].Width = Convert.ToInt32(W * mfLVW_COL_SPEAK_TEXT);
			lvwInfo.Columns[3].Width = Convert.ToInt32(W * mfLVW_COL_ABBREVS);
		}

		// -------------------------------------------------------------------
		// Button events
		// -------------------------------------------------------------------

		private void cmdCancel_Click(System.Object sender, EventArgs e)
		{
			Cancel();
		}

		private void cmdOK_Click(System.Object sender, EventArgs e)
		{
			// Without this write-back, edits to the entry that is still selected would be missing
			// from the save.
			ToCurGrammarInfo();
			mU.SaveGrammarInfos();

			HideForm();
		}

		private void cmdAdd_Click(object sender, EventArgs e)
		{
			if (mU.AddItem())
			{
				ListSizeChanged();
				// Assumes the new entry is appended at the end. Selecting it raises
				// ItemSelectionChanged, which writes back the old entry and loads the new one.
				MoveToLastItem();
				FocusTxtSpeakText();
			}
		}

		private void cmdCopy_Click(object sender, EventArgs e)
		{
			if (mU.CopyItem(mCurItem))
			{
				ListSizeChanged();
				MoveToLastItem();
				FocusTxtSpeakText();
			}
		}

		// listview is particularly bad if items are added: https://stackoverflow.com/questions/38424102/can-you-insert-to-virtual-listview-with-c-sharp-winforms
		// => Drastically reduce complexity: just rebuild the listview from source
		private void ListSizeChanged()
		{
			int OldSize = lvwInfo.VirtualListSize;
			int NewSize = mU.ItemCount;

			// Setting the count is enough to rebuild the view, because rows are fetched again
			// through RetrieveVirtualItem.
			lvwInfo.VirtualListSize = NewSize;

			if (NewSize < OldSize)
			{
				// https://stackoverflow.com/questions/9817498/listview-virtual-runtime-exception-when-deleting-list-items
				lvwInfo.Scrollable = false;
				lvwInfo.Scrollable = true;
			}
		}

		private void MoveToLastItem()
		{
			LvwInfoItemSelect(mU.ItemCount - 1);
		}

		private void cmdDelete_Click(object sender, EventArgs e)
		{
			// A negative index means nothing was deleted, and the view is left unchanged.
			int Index = mU.CmdDelete(mCurItem);

			if (Index < 0)
			{
				return;
			}

			ListSizeChanged();
			lvwInfo.Refresh();

			if (mU.ItemCount > 0)
			{
				// Selects the entry before the deleted one, clamped to the valid range. Deleting
				// index 0 of 3 leaves 2 entries and selects index 0. Deleting index 4 of 5 selects
				// index 3.
				LvwInfoItemSelect(gV.MinMaxInt(Index - 1, 0, mU.ItemCount - 1));
			}

			FocusTxtSpeakText();
		}

		private void cmdSort_Click(System.Object sender, EventArgs e)
		{
			mU.SortItems();
			lvwInfo.Refresh();    // required, otherwise SelectedItem might be empty while Item is valid => Selection breaks
		}

		private void cmdToClipboard_Click(object sender, EventArgs e)
		{
			mU.ItemsToClipboard();
		}

		private void cmdFromClipboard_Click(object sender, EventArgs e)
		{
			string sImport = mU.ItemsFromClipboard();
			ListSizeChanged();
			lvwInfo.Refresh();    // required, otherwise SelectedItem might be empty while Item is valid => Selection breaks
			if (mU.ItemCount > 0)
			{
				LvwInfoItemSelect(0);
			}
			FocusTxtSpeakText();

			// The text returned by ItemsFromClipboard is shown only after the list has been
			// rebuilt and the first entry selected.
			mUI.MsgBoxWithProgramTitle(sImport);
		}

		// -------------------------------------------------------------------
		// UI r/w services
		// -------------------------------------------------------------------


		private void FromGrammarInfo(Vok.Core.Med.cGrammarInfo vOpt, bool vbDeactivate)
		{
			// map file to combo index
			switch (vOpt.meLocation)
			{
				// Maps Installed, Common and Personal to combo indexes 0, 1 and 2. Any other
				// location leaves the combo unchanged.
				case cFile.nLocation.Installed: gF.SetCbo(cboLocation, 0); break;   // cannot be changed currently
				case cFile.nLocation.Common: gF.SetCbo(cboLocation, 1); break;
				case cFile.nLocation.Personal: gF.SetCbo(cboLocation, 2); break;
			}

			// The checkbox shows the inverse of the deactivated flag, mirroring ToCurGrammarInfo.
			chkSpeakText.Checked = !vbDeactivate;

			txtSpeakText.Text = vOpt.SpeakText;

			cboSpeakLang.Text = vOpt.SpeakLangTranslated(mUI);

			gF.SetCbo(cboAbbrevType, (int)vOpt.meAbbrevType);

			gF.SetCbo(cboSpeakPosition, (int)vOpt.meSpeakPosition);

			txtAbbrevs.Text = vOpt.AbbrevList;

			txtAbbrevLangContext.Text = vOpt.AbbrevLangContextList(mUI);

			txtAbbrevLang.Text = vOpt.AbbrevLangList(mUI);

			chkOnlyIfTextInvisible.Checked = vOpt.mbOnlyIfTextInvisible;

			txtComment.Text = vOpt.msComment;
		}

		// return false means "delete active state"
		private bool ToGrammarInfo(Vok.Core.Med.cGrammarInfo vOpt)
		{
			// user changes can never be in vario.cfg
			switch (cboLocation.SelectedIndex)
			{
				// Index 0 keeps Installed only for items that already have it. Any other item
				// moved to index 0 is stored as Common, so the combo can never turn a user
				// item into Installed.
				case 0:
					if (vOpt.meLocation != cFile.nLocation.Installed)
					{
						vOpt.meLocation = cFile.nLocation.Common;  // Normalfall
					}
					break;
				case 1: vOpt.meLocation = cFile.nLocation.Common; break;
				// Index 2 and an unselected combo (index -1) both store Personal.
				default: vOpt.meLocation = cFile.nLocation.Personal; break;
			}

			// Only the speak text is trimmed. The abbreviation list and the comment are stored
			// exactly as typed.
			vOpt.SpeakText = txtSpeakText.Text.Trim();

			vOpt.SetSpeakLangTranslated(cboSpeakLang.Text, mUI);

			try
			{
				vOpt.meAbbrevType = (Vok.Core.Med.cGrammarInfo.nAbbrevType)cboAbbrevType.SelectedIndex;
			}
			catch (Exception)
			{
				vOpt.meAbbrevType = Vok.Core.Med.cGrammarInfo.nAbbrevType.Arbitrary;
			}

			try
			{
				vOpt.meSpeakPosition = (Vok.Core.Med.cGrammarInfo.nSpeakPosition)cboSpeakPosition.SelectedIndex;
			}
			catch (Exception)
			{
				vOpt.meSpeakPosition = Vok.Core.Med.cGrammarInfo.nSpeakPosition.Normal;
			}

			vOpt.AbbrevList = txtAbbrevs.Text;
			vOpt.SetAbbrevLangContextList(txtAbbrevLangContext.Text, mUI);
			vOpt.SetAbbrevLangList(txtAbbrevLang.Text, mUI);

			vOpt.mbOnlyIfTextInvisible = chkOnlyIfTextInvisible.Checked;

			vOpt.msComment = txtComment.Text;

			return chkSpeakText.Checked;
		}

		private void LvwInfoItemSelect(int vjItem)
		{
			if (vjItem >= 0)
			{
				// Setting Selected raises ItemSelectionChanged, which runs the write-back and load
				// sequence. A negative index selects nothing.
				lvwInfo.Items[vjItem].Selected = true;
			}
		}

		private void FocusTxtSpeakText()
		{
			gF.SecureSetFocus(txtSpeakText);  // normaly not useful - used as return path for text import hint and help from edit lang dlg * dup: wGrammarInfo
		}

		private void imgHint_Click(object sender, EventArgs e)
		{
			mU.ImgHint_Click();
		}

		private void Cancel()
		{
			// Cancel discards panel edits only in the sense that nothing is saved. Edits already
			// written back into entries remain in mU.
			HideForm();
		}

		private void HideForm()
		{
			mSession.W.FormHide(this, cForms.nForm.GrammarInfo);
		}
	}
}
