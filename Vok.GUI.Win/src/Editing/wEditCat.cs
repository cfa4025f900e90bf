/*
 * A dialog for editing the lines of a category. The editing state and logic live in a uEditCat
 * instance (mU); the form only shows that state in a grid and in its buttons. Show hands the
 * arguments to mU and fills the category combo, which reads and displays the first category. Each
 * command button collects the selected grid rows, passes them to an mU command, and re-binds the
 * grid from the result. While the current category has pending changes, Write and Reject replace
 * OK and the combo is disabled, so the user must write or reject before switching categories.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Vok.Core;
using static Vok.Core.cForms;
using Vok.Core.Editing;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.Core.VF;

using Vok.GUI.Win;
using static Vok.Core.gM;
using System.Windows.Forms;
using static Vok.Core.gV;

namespace Vok.GUI.Win.Editing
{
internal partial class wEditCat
{
	/// <summary>
	/// Identifies this form to the shared helpers for resources, colours, activation, modal
	/// display, hiding and sizing.
	/// </summary>
	private const nForm meForm = nForm.EditCat;
	
	/// <summary>
	/// Holds the current category, the internal clip items and the changed flags; the form reads
	/// these through properties and forwards every command to it.
	/// </summary>
	private uEditCat mU;
	
	/// <summary>
	/// Stays false while InitializeComponent runs, unless cMonoProblemWin.EarlyInitializeDone says
	/// otherwise. Text-changed, selection and cell-changed handlers do nothing until it is true.
	/// </summary>
	private bool mbInitializeDone;
	private cSessionWin mSession;
	private cUI mUI;
	private cControlsV7Win mControlsV7;

	#region constructor ========================================

	internal wEditCat(cSessionWin vSession): base()
	{
		mSession = vSession;
		mUI = mSession.mUI;
		mU = new uEditCat(mSession);
		// InitializeComponent assigns ClientSize through the new ClientSize property below, so
		// that setter runs while mbInitializeDone still has its default value.
		InitializeComponent();
		cMonoProblemWin.InitializeComponent2(this);
		// The command handlers read the parsed IntValue of these wrappers, not the raw Text of the
		// boxes.
		mTxtEmpty = new cTxtNumWin(txtEmpty, true, true, true, 1.0F, 100.0F, 1.0F, 10.0F, 1.0F, false, "", "");
		mTxtMove = new cTxtNumWin(txtMove, true, true, true, 1.0F, 1000.0F, 1.0F, 10.0F, 1.0F, false, "", "");
		mTxtSplit = new cTxtNumWin(txtSplit, true, true, true, 2.0F, 100.0F, 1.0F, 10.0F, 2.0F, false, "", "");
		mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
		mControlsV7 = new cControlsV7Win(this);

		//~~~ initialization
		cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(526, "Zusatzkategorien bearbeiten"));
		mSession.W.ResolveColors(this, meForm);
		cColorsWin.InitDataGridViewDefaultCellStyle(dgvCat, mSession.mColors);

		cmdInsertFromClipboard.Visible = false;

		// After New2 the flag is set, so from here on the text and selection handlers react to
		// changes.
		mU.New2 ();
		mbInitializeDone = true;
	}

	/// <summary>
	/// PrepareShow must run before CboCatFill, because CboCatFill immediately reads and shows a
	/// category through mU.
	/// </summary>
	internal void Show(uEditCat.cShowArgs vArgs)
	{
		mU.PrepareShow(vArgs);
			
		lblSortCapt.Text = mU.SortCaption;
			
		CboCatFill(vArgs.CatNames);
			
		mSession.W.ShowModalForm(meForm, this);
	}

	#region property Size, ClientSize ==================================
	/// <summary>
	/// These new properties catch size assignments made through a wEditCat-typed reference,
	/// including those in InitializeComponent. Assignments through a plain Form reference go to the
	/// base property and skip the helper.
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
	#endregion property
	#endregion constructor


	#region Form ===============================================
	private void Form_Activated(
		object sender, EventArgs e)
	{
		cFormsWin.FormActivated(this, meForm);
	}

	private void Form_Shown(
		object sender, EventArgs e)
	{
			
		cFormsWin.FormShown(this, meForm);
		gM.OS.CursorSetDefault();
			
		mSession.SetHelpTopic(this, cHelp.nTopic.EditCategory);
			
		// Puts the initial focus on the grid, not on the combo that has tab index 0.
		gF.SecureSetFocus(dgvCat);
	}

	private void Form_HelpButtonClicked(
		object sender, CancelEventArgs e)
	{
		mSession.mHelp.ShowHint(mSession, false);
		// Cancelling suppresses the default help-cursor mode; the session hint is shown instead.
		e.Cancel = true;
	}

	private void Form_KeyPress(
		object sender, KeyPressEventArgs e)
	{
		// Pending changes are rejected first. If that reloads the category without changes,
		// ShowCatChanged makes cmdOK visible again, the second check also passes, and the same
		// Escape hides the form.
		if (e.KeyChar == (char)Keys.Escape)
		{
			if (cmdReject.Visible)
			{
				RejectChanges();
			}

			if (cmdOK.Visible)
			{
				Cancel();
			}

			e.Handled = true;
		}
	}

	private void Form_FormClosing(
		object sender, FormClosingEventArgs e)
	{
		// A user close is always cancelled and the form is only hidden, so the instance survives.
		// With pending changes, a close only rejects them and leaves the form open.
		if (gF.UserIsClosing(e))
		{
			if (cmdOK.Visible)
			{
				Cancel();
			}
			else if (cmdReject.Visible)
			{
				RejectChanges();
			}

			e.Cancel = true;
		}
	}

	#endregion Form


	#region Click-Items ========================================
	private void RejectChanges()
	{
		// The category is re-read only when mU reports that the rejection did something.
		if (mU.CmdReject(CboCatText))
		{
			ReadAndShowCat();
		}
	}

	/// <summary>
	/// Set by CboCatFill while it picks the first entry, so the selection handler skips its reload.
	/// CboCatFill then reloads exactly once itself.
	/// </summary>
	private bool mbChangingCboCat;
	private void cboCat_SelectedIndexChanged(
		object sender, EventArgs e)
	{
		if (mbInitializeDone)
		{
			if (!mbChangingCboCat)
			{
				ReadAndShowCat();
			}
		}
	}

	private void ReadAndShowCat()
	{
		// The category is looked up by the combo's displayed text, not by its index.
		mU.ReadCat(CboCatText);
		ShowCat();
	}

	private void cmdAlphabet_Click(
		object sender, EventArgs e)
	{
		// Command pattern: GetSelectedItems returns null when no cell is selected, and the mU
		// command returns a cActionResult; a null result leaves the grid as it is.
		RefreshCat(mU.CmdAlphabet(chkDesc.Checked, GetSelectedItems()));
	}
	private void cmdCopy_Click(
		object sender, EventArgs e)
	{
		// Copying leaves the category unchanged, so only the clipboard label is updated.
		mU.CmdCopy(GetSelectedItems());
		ShowClipBoard();
	}

	private void cmdCount_Click(
		object sender, EventArgs e)
	{
		mU.CmdCount();
	}

	private void cmdCut_Click(
		object sender, EventArgs e)
	{
		RefreshCat(mU.CmdCut(GetSelectedItems()));
		ShowClipBoard();
	}

	private void cmdDelete_Click(
		object sender, EventArgs e)
	{
		RefreshCat(mU.CmdDelete(GetSelectedItems()));
	}

	private void cmdEmpty_Click(
		object sender, EventArgs e)
	{
		// The boxed flag works as an out value, telling CmdEmpty whether the grid's trailing
		// new-row placeholder was among the selected cells.
		var lEmptyLineIsSelected = new cBoxedBoolean();
		var lSelItems = GetSelectedItems(lEmptyLineIsSelected);
		RefreshCat(mU.CmdEmpty(mTxtEmpty.IntValue, lSelItems, lEmptyLineIsSelected.mbValue));
	}

	private void cmdMerge_Click(
		object sender, EventArgs e)
	{
		RefreshCat(mU.CmdMerge(txtSplitTitle.Text, GetSelectedItems()));
	}

	private void cmdMoveDown_Click(
		object sender, EventArgs e)
	{
		RefreshCat(mU.CmdMoveDown(mTxtMove.IntValue, GetSelectedItems()));
	}

	private void cmdMoveUp_Click(
		object sender, EventArgs e)
	{
		RefreshCat(mU.CmdMoveUp(mTxtMove.IntValue, GetSelectedItems()));
	}

	private void cmdOK_Click(
		object sender, EventArgs e)
	{
		HideForm();
	}

	private void cmdPaste_Click(
		object sender, EventArgs e)
	{
		RefreshCat(mU.CmdPaste(GetSelectedItems()));
	}

	private void cmdReject_Click(
		object sender, EventArgs e)
	{
		RejectChanges();
	}

	private void cmdSort_Click(
		object sender, EventArgs e)
	{
		// Only the sort caption changes; the grid is not re-bound here.
		lblSortCapt.Text = mU.CmdSort();
	}

	private void cmdSplit_Click(
		object sender, EventArgs e)
	{
		string lsTitle;
		lsTitle = txtSplitTitle.Text;

		// An empty title is refused before mU is called, and focus goes back to the title box.
		if (string.IsNullOrEmpty(lsTitle))
		{
            mUI.MsgBoxWithProgramTitle(mUI.Res(561, "Bitte geben Sie die Beschriftung der Zeilen an, die Sie erstellen möchten!"));
			gF.SecureSetFocus(txtSplitTitle);
			return;
		}
		RefreshCat(mU.CmdSplit(lsTitle, mTxtSplit.IntValue, GetSelectedItems()));
	}

	private void cmdWrite_Click(
		object sender, EventArgs e)
	{
		if (mU.CmdWrite(CboCatText))
		{
			ReadAndShowCat();
		}
	}

	#endregion Click

	#region Change (KeyItems) ================================
	private void txtEmpty_TextChanged(
		object sender, EventArgs e)
	{
		if (mbInitializeDone)
		{
			// SingOrPl picks the form by count, e.g. IntValue 1 gives the singular resource and 3
			// the plural.
			lblEmpty.Text = SingOrPl(mUI.Res(565, "Zeile"), mUI.Res(566, "Zeilen"), mTxtEmpty.IntValue);
		}
	}

	private void txtMove_TextChanged(
		object sender, EventArgs e)
	{
		if (mbInitializeDone)
		{
			lblMovePos.Text = SingOrPl(mUI.Res(567, "Position"), mUI.Res(568, "Positionen"), mTxtMove.IntValue);
		}
	}

	private bool mbChangingDgvCat;
	private void dgvCat_CellValueChanged(
		object sender, DataGridViewCellEventArgs e)
	{
		// Ignores changes raised while DgvCatSetDataSource re-binds the grid or while the form is
		// still initialising.
		if (!mbInitializeDone || mbChangingDgvCat)
		{
			return;
		}
		try
		{
			// Cells emptied by the edit, and edits made with more than one cell selected, do not
			// update the changed state.
			if (string.IsNullOrEmpty(gV.ObjStr(dgvCat.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))
			{
				return;
			}
			if (dgvCat.SelectedCells.Count != 1)
			{
				return;
			}
			bool curCatChanged;
			// mU is told only whether the edited column is the scope column; the returned flag
			// drives the Write/Reject buttons.
			curCatChanged = mU.DgvCat_CellValueChanged(dgvCat.Columns[e.ColumnIndex].Name == msCOL_STR_SCOPE);
			ShowCatChanged(curCatChanged);
			ShowCountChanged(mU.CurCountChanged);
		}
		catch (Exception ex)
		{
			ErrorMsgDev(ex);
		}
	}
	#endregion Change

	// -----------------------------------------------------

	private void mBindingSource_AddingNew(
		object sender, AddingNewEventArgs e)
	{
		// Because AllowNew is true, typing in the grid's new row appends an item created by mU
		// rather than a default object.
		e.NewObject = mU.NewCatItem();
	}

	#region Privates ==========================================
	private void HideForm()
	{
		mSession.W.FormHide(this, meForm);
	}

	private void CboCatFill(
		string[] vsCatNames)
	{
		cboCat.Items.Clear();
		cboCat.Items.AddRange(vsCatNames);
		mbChangingCboCat = true;
		// gF.SetCbo runs with the flag set, so the selection handler does not also load the
		// category.
		gF.SetCbo(cboCat, 0);
		mbChangingCboCat = false;
		ReadAndShowCat();
	}

	private void ShowCatChanged(
		bool vbCurCatChanged)
	{
		// OK and the Write/Reject pair are mutually exclusive; the Escape and closing handlers
		// decide what to do from this visibility.
		lblChanged.Visible = vbCurCatChanged;
		cmdReject.Visible = vbCurCatChanged;
		cmdWrite.Visible = vbCurCatChanged;
		cboCat.Enabled = !vbCurCatChanged;
		cmdOK.Visible = !vbCurCatChanged;
	}
	private void ShowCountChanged(
		bool vbVisible)
	{
		cmdCount.Visible = vbVisible;
	}

	private void mBindingSource_ListChanged(
		object sender, ListChangedEventArgs e)
	{
		switch (e.ListChangedType)
		{
			case ListChangedType.ItemDeleted:
				{
					// Grid-side deletions are forwarded by list index so mU can update its
					// category.
					mU.CatItemDeleted(e.NewIndex);
					break;
				}
			case ListChangedType.ItemChanged:
				{
					// Scope cells are right-aligned only while every scope is a single, unique
					// number; otherwise they are left-aligned.
					dgvCat.Columns[msCOL_STR_SCOPE].DefaultCellStyle.Alignment = mU.CatHasOnlySingleNumericAndUniqueScopes ? 
					                                                                      DataGridViewContentAlignment.MiddleRight : 
					                                                                      DataGridViewContentAlignment.MiddleLeft;
					break;
				}
		}
	}

	//---------------------------------------------------
	private const int miDATA_ROW_COLUMN_WIDTH_px = 16;
	/// <summary>
	/// Logical pixel widths, scaled through cOS.Pix when the name column width is computed.
	/// </summary>
	private const int miGRID_VSC_WIDTH_PX = 20;

	/// <summary>
	/// Each name doubles as the DataPropertyName, so it must match a property of the bound category
	/// items. GetSelectedItems reads LineNum to map grid rows back to items.
	/// </summary>
	private const string msCOL_INT_LINE_NUM = "LineNum";
	private const string msCOL_STR_SCOPE = "ScopeTextForDisplayEditAndExport";
	private const string msCOL_STR_NAME = "Name";
	private const string msCOL_STR_REF_COUNT = "RefCountCaption";

	#region dgvCat ------------------------------------
	private cTxtNum mTxtEmpty;
	private cTxtNum mTxtMove;
	private cTxtNum mTxtSplit;
	private BindingSource mBindingSource;
	#endregion dgvCat

	#region add Columns to dgvCat =============================
	private void AddDgvColumn(
		string vsNameAndDataPropertyName, 
		string vsHeaderText, 
		bool vbReadOnly, 
		bool vbVisible, 
		int viWidth, 
		DataGridViewContentAlignment veAlignment, 
		DataGridViewColumnSortMode veSortMode)
	{
		var lColumn = new DataGridViewTextBoxColumn();
		lColumn.Name = vsNameAndDataPropertyName;
		lColumn.DataPropertyName = vsNameAndDataPropertyName;
		lColumn.HeaderText = vsHeaderText;
		lColumn.ReadOnly = vbReadOnly;
		lColumn.Visible = vbVisible;
		lColumn.Width = viWidth;
		lColumn.SortMode = veSortMode;
		lColumn.DefaultCellStyle.Alignment = veAlignment;
		lColumn.HeaderCell.Style.Alignment = veAlignment;
		dgvCat.Columns.Add(lColumn);
	}

	#endregion add Columns

	#region cboCat ============================================
	private string CboCatText
	{
		get
		{
			return cboCat.Text;
		}
	}
	#endregion cboCat


	#region lblClipboard (erstmalig 2005-04-04)============
	private void ShowClipBoard()
	{
		int iCount;
		iCount = mU.ClipItemsCount;
		if (iCount <= 0)
		{
				
			lblClipboard.Text = mUI.Res(571, "Zwischenspeicher: leer");
		}
		else if (iCount == 1)
		{
				
			lblClipboard.Text = mUI.Res(569, "Zwischenspeicher: 1 Zeile");
		}
		else
		{
				
			lblClipboard.Text = gV.Tx(mUI.Res(570, "Zwischenspeicher: ~1 Zeilen"), CultStr(iCount));
		}
	}
	#endregion lblClipboard


	#region dgvCat-GetSelectedItems ========================================

	/// <summary>
	/// Returns null when no cell is selected; otherwise it returns one item per selected row, in
	/// grid order. Example: selected cells in rows 3, 1 and 3 of a six-row grid mark rows 1 and 3
	/// once each, and their LineNum values are resolved through mU.CatItem.
	/// </summary>
	private List<cEditCatItem> GetSelectedItems(
		cBoxedBoolean vEmptyLineIsSelected = null)
	{
		if (vEmptyLineIsSelected != null)
		{
			// Reset first, so the flag is false even when the method returns null.
			vEmptyLineIsSelected.mbValue = false;
		}

		int i, iLastIndexInDgv, lIndexInCat;
		var lbRowColSelected = new bool[dgvCat.Rows.Count];
		List<cEditCatItem> GetSelectedItemsRet;

		if (dgvCat.SelectedCells.Count <= 0)
		{
			return null;
		}

		foreach (DataGridViewCell lCell in dgvCat.SelectedCells)
		{
			// The last grid row is the new-row placeholder; it is only reported through the flag
			// and never returned as an item.
			if (lCell.RowIndex >= (dgvCat.Rows.Count - 1))
			{ // Leerzeile 
				if (vEmptyLineIsSelected != null)
				{
					vEmptyLineIsSelected.mbValue = true;
				}
			}
			else
			{
				if (!lbRowColSelected[lCell.RowIndex])
				{
					i = lCell.RowIndex;
					lbRowColSelected[i] = true;
				}
			}
		}
		GetSelectedItemsRet = new List<cEditCatItem>();
		for (iLastIndexInDgv = 0; iLastIndexInDgv <= dgvCat.Rows.Count - 1; iLastIndexInDgv++)
		{
			if (lbRowColSelected[iLastIndexInDgv])
			{
				lIndexInCat = ObjInt(dgvCat.Rows[iLastIndexInDgv].Cells[msCOL_INT_LINE_NUM].Value);
				GetSelectedItemsRet.Add(mU.CatItem(lIndexInCat));
			}
		}
		return GetSelectedItemsRet;
	}
	#endregion dgvCat-GteSelectedItems
	private void Cancel()
	{
		HideForm();
	}
		
	#region free ==============================================

	private void RefreshCat(uEditCat.cActionResult vActionResult)
	{
		if (vActionResult != null)
		{
			ShowCat(vActionResult.FocusRowMin, vActionResult.FocusRowMax);
		}
	}
		
	private void ShowCat(
		int viRowSelMin = -1, 
		int viRowSelMax = -1)
	{
		// ShowCat2 must run first, so the changed flags and Cat read afterwards are current.
		mU.ShowCat2();
		ShowCatChanged(mU.CurCatChanged);
		ShowCountChanged(mU.CurCountChanged);
		DgvCatSetDataSource(mU.Cat, mU.CurCatName, mU.SourceCatHasOnlySingleAndUniqueScopes, viRowSelMin, viRowSelMax);
	}
	#endregion free


	#region DgvCatSetDataSource ===============================
	private void DgvCatSetDataSource(
		cEditCat vCat, string vsCurCatName, 
		bool vbCatHasOnlySingleAndUniqueScopes, 
		int vjRowSelMin = -1, 
		int vjRowSelMax = -1)
	{
		int iCatNameColumnWidth;
		DataGridViewContentAlignment veCatScopeAlign;
		// The name column takes what remains of the client width. Example with Pix leaving values
		// unchanged: 496 − 16 − 20 − 48 − 48 − 80 − 24 = 260. The result is never less than
		// Pix(8).
		iCatNameColumnWidth = Math.Max(dgvCat.ClientSize.Width - cOS.Pix(miDATA_ROW_COLUMN_WIDTH_px) - cOS.Pix(miGRID_VSC_WIDTH_PX) - 48 - 48 - 80 - cOS.Pix(24), cOS.Pix(8));

		// The split/merge/sort panel is shown only for categories whose source has only single and
		// unique scopes.
		pnlSplit.Visible = vbCatHasOnlySingleAndUniqueScopes;
		veCatScopeAlign = ((cCat)vCat).HasOnlySingleNumericAndUniqueScopes ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
		// Guards the whole re-binding, so cell-changed events raised by it are ignored.
		mbChangingDgvCat = true;
		// The grid is unbound before the old binding source is disposed and the columns are
		// rebuilt.
		dgvCat.DataSource = null;
		if (mBindingSource != null)
		{
			mBindingSource.Dispose();
		}
		dgvCat.Columns.Clear();
		dgvCat.VirtualMode = false;
		dgvCat.AutoGenerateColumns = false;
		mBindingSource = new BindingSource(vCat, "");
		mBindingSource.AllowNew = true; //~~ neue Zeilen am Ende einfügen möglich
		mBindingSource.AddingNew += mBindingSource_AddingNew;
		mBindingSource.ListChanged += mBindingSource_ListChanged;
		dgvCat.DataSource = mBindingSource;

		dgvCat.RowHeadersVisible = true;
		dgvCat.ColumnHeadersVisible = true;

		// Columns are added after binding with AutoGenerateColumns off, so only these four appear,
		// in this order.
		AddDgvColumn(msCOL_INT_LINE_NUM, mUI.Res(527, "Nr"), true, true, 48, DataGridViewContentAlignment.MiddleRight, DataGridViewColumnSortMode.NotSortable);
		AddDgvColumn(msCOL_STR_SCOPE, mUI.Res(10023, "Verweise"), false, true, 80, veCatScopeAlign, DataGridViewColumnSortMode.NotSortable);
		AddDgvColumn(msCOL_STR_NAME, vsCurCatName, false, true, iCatNameColumnWidth, DataGridViewContentAlignment.MiddleLeft, DataGridViewColumnSortMode.NotSortable);
		AddDgvColumn(msCOL_STR_REF_COUNT, mUI.Res(533, "Anzahl"), true, true, 48, DataGridViewContentAlignment.MiddleRight, DataGridViewColumnSortMode.NotSortable);

		if (vjRowSelMin >= 0 && vjRowSelMax >= 0)
		{ // also auto-positionieren
			// The requested row is clamped into 0 to RowCount − 1, and the current cell goes to
			// the name column of that row.
			vjRowSelMin = MinMaxInt(vjRowSelMin, 0, dgvCat.RowCount - 1);
			vjRowSelMax = MinMaxInt(vjRowSelMin, 0, dgvCat.RowCount - 1);
			dgvCat.CurrentCell = dgvCat.Rows[vjRowSelMin].Cells[msCOL_STR_NAME];
		}

		mbChangingDgvCat = false;

	}
	#endregion DgvCatSetDataSource

	private void cmdInsertFromClipboard_Click(
		object sender, EventArgs e)
	{
		// Without text on the system clipboard, an error sound plays and nothing changes.
		if (!Clipboard.ContainsText())
		{
			gM.AudioVideo.PlayErrorSound(mSession);
			return;

		}
		// The clipboard text replaces mU's clip items, which are then pasted at the selection
		// exactly as cmdPaste does.
		mU.SetClipItemsFromClipboard(Clipboard.GetText(TextDataFormat.UnicodeText));
		RefreshCat(mU.CmdPaste(GetSelectedItems()));

	}
	#endregion Privates
}
}
