/*
 * Runs a modal dialog that lists downloadable files from an online index, lets the user filter,
 * sort and select them, and starts their download, either from a plain index or, in wiki mode,
 * from a set of wiki references. The constructor builds the controls and columns. Show restores
 * saved options and blocks in the modal loop. Form_Shown downloads the wiki references and the
 * index, then loads, sorts and shows the rows. After that, user events and tmrDownloadManager
 * ticks keep the list in step with the download manager. All data work is delegated to mU: the
 * ListView runs in virtual mode and pulls its rows, stats and file details from it. OK stops the
 * timer, saves the options and hides the form. The flags mbInitializeDone and mbChanging make the
 * change handlers ignore events raised during construction and while controls are set from code.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel.Design;
using Microsoft.VisualBasic;
using Vok.Core;
using Vok.Core.Online;
using Vok.Core.Online.Wiki;
using Vok.Core.Settings;

namespace Vok.GUI.Win.Online
{
	/// <summary>
	/// The form holds no list data of its own. It pushes control state (filters, checked groups,
	/// wikis, folders, selection indexes) into mU and reads display rows and statistics back.
	/// </summary>
	internal class wImportWeb : Form
	{

#region "    Windows Form Designer generated code "

		private const Core.cForms.nForm meForm = Core.cForms.nForm.ImportWeb;

		/// <summary>
		/// Created per form with the session. Index download, sorting, filtering, virtual rows,
		/// stats, previews and downloads are all delegated to it.
		/// </summary>
		private Core.Online.uImportWeb mU;
		
		/// <summary>
		/// mU is created before InitializeComponent so that its date range and wiki flag are ready
		/// for the later steps. The control arrays are built only after InitializeComponent has
		/// created the controls they hold.
		/// </summary>
		internal wImportWeb(cSessionWin vSession) : base()
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new Core.Online.uImportWeb(mSession);
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			
			
			// Each pair is reached by index. For the combos, index 0 is the primary and index 1
			// the secondary sort. For the stats labels, index 0 is the table total and index 1 the
			// selection, as used by ShowWebDirStat.
			mcboSortWeb = new ComboBox[]{cboSortWeb_0, cboSortWeb_1};
			mlblBytesCompr = new Label[]{lblBytesCompr_0, lblBytesCompr_1};
			mlblFiles = new Label[]{lblFiles_0, lblFiles_1};
			mlblFolders = new Label[]{lblFolders_0, lblFolders_1};
			mlblVocs = new Label[]{lblVocs_0, lblVocs_1};
			
			// Binds txtDate to the date range of mU. Its DateValue is what WebDirShow passes as
			// the date filter.
			mTxtDate = new cTxtDateWin(txtDate, true, true, false, mU.mtDATE_MIN, mU.mtDATE_MAX, 1, 1, mU.mtDATE_MIN, true);
			
			
			//---
			bool bAllowsWikiDownload = mU.AllowsWikiDownload;
			// In wiki mode the filter panel ends 8 scaled pixels below the wiki list.
			pnlFilter.Height = (bAllowsWikiDownload ? lstWikiRefs.Bottom : chkFilterDate.Bottom) + cOS.Pix(8);
			
			lstWikiRefs.Visible = bAllowsWikiDownload;
			// The add-wiki button needs both wiki mode and the WikiDownload_ShowOwn access flag.
			cmdAddWikiRef.Visible = bAllowsWikiDownload && gM.mAccess.WikiDownload_ShowOwn;
			
			// lstFolder and lstGroup sit at the same spot in pnlGroup, so only one of them is
			// shown: folders in wiki mode, groups otherwise.
			lstFolder.Visible = bAllowsWikiDownload;
			lstGroup.Visible = !bAllowsWikiDownload;
			
			// The same gV.Confirm() check also enables the check-all shortcut in
			// lstFolder_SelectedValueChanged.
			if (gV.Confirm()) cmdDownloadLinklessPage.Visible = true;
			
			
			// mbInitializeDone may already be true here. Size and layout handlers check it, so
			// they can run during the rest of construction.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			
			mControlsV7 = new cControlsV7Win(this, cmdDownload);
			
			cUIWin.Res(mSession, this, ToolTip1, Core.cForms.nForm.ImportWeb, mUI.Res(9164, "V+dateien von anderen Anwendern aus dem Internet laden"), Core.cUI.nResolveMode.FirstTimeStoreIDs);
			// These texts are set after the bulk resolve and replace the "#" placeholders that the
			// designer gives lblInfo and lblNoFiles.
			lblInfo.Text = mUI.Res(1988, "Die hier angebotenen V+dateien wurden von Anwendern für Anwender erstellt. Es kann daher keine Gewähr dafür übernommen werden, dass die darin enthaltenen V+n{{vocabulary}} fehlerfrei sind.");
			ToolTip1.SetToolTip(chkSubmitAllow, mUI.Res(1989, "Aktivieren Sie diese Option, wenn Sie einverstanden sind, dass statistische Informationen zur Nutzung des+V+trainers an das Entwicklerteam übermittelt werden."));
			ToolTip1.SetToolTip(chkNewsAuto, mUI.Res(1990, "Aktivieren Sie diese Option, um beim Starten dieser Importfunktion automatisch die letzten V+trainer-Nachrichten angezeigt zu bekommen."));
			lblNoFiles.Text = mUI.Res(1991, "Zu den aktuellen Einstellungen sind keine Dateien vorhanden. Wählen Sie bitte die gewünschten Kategorien aus bzw. deaktivieren Sie den Filter, um V+dateien anzeigen zu lassen.");
			ToolTip1.SetToolTip(cmdNewsAll, mUI.Res(1954, "Zeigt Nachrichten zum+V+trainer an"));
			ToolTip1.SetToolTip(cmdNewsNew, mUI.Res(1956, "Zeigt Nachrichten zum+V+trainer an"));
			
			
			mSession.W.ResolveColors(this, Core.cForms.nForm.ImportWeb, Core.UI.cColors.nResolveMode.FirstTime);
			
			// mbChanging keeps cboSortWeb_SelectedIndexChanged from sorting before the list has
			// been loaded. The defaults are primary criterion 1 and secondary criterion 2.
			mbChanging = true;
			
			for (int Index = 0; Index <= 1; Index++)
			{
				// The leading dashes entry becomes index 0 of each combo, so a selected index maps
				// straight to a sort criterion in WebDirSort.
				gF.CboFill(mcboSortWeb[Index], "----------#" + mUI.Res(1992, "S+ordner#Dateiname#V+einträge#Datum#DpM (Beliebtheit)#Bereits geladen"), -1);
			}
			gF.SetCbo(mcboSortWeb[0], 1);
			gF.SetCbo(mcboSortWeb[1], 2);
			
			mbChanging = false;
			
			// Wiki mode starts at 1024 x 800 and the plain mode at 896 x 800, before the columns
			// are sized from the resulting list width.
			SetFrmBoundsLocal(true);
			
			
			// Reserves 24 px, scaled, for the vertical scroll bar before the proportional columns
			// are split.
			int iWidth_px = lvwWeb.Width - cOS.Pix(miWIDTH_VSC_px);
			
			// 188 is the sum of the four fixed columns in unscaled pixels (52 + 72 + 44 + 20).
			// What is left is shared by the proportional columns. Example: a 600 px list gives 600
			// - 24 - 188 = 388, so folder gets 155 and file gets 233. A 192 px list goes negative,
			// and each column falls back to the miWIDTH_MIN_px floor.
			iWidth_px -= 188;
			// Wiki example with the same 388 px: target group 0.1 gives 38.8, which rounds to 39
			// and is raised to the 40 px floor. Folder and source get 97 each and file gets 155.
			if (bAllowsWikiDownload)
			{
				lvwWeb.Columns.Add(mUI.Res(8824, "Muttersprache"), Math.Max(Convert.ToInt32(iWidth_px * mfWIDTH_COL_WIKI_TARGET_GROUP), cOS.Pix(miWIDTH_MIN_px)), HorizontalAlignment.Left);
				lvwWeb.Columns.Add(mUI.Res(8825, "S+ordner"), Math.Max(Convert.ToInt32(iWidth_px * mfWIDTH_COL_WIKI_FOLDER), cOS.Pix(miWIDTH_MIN_px)), HorizontalAlignment.Left);
				lvwWeb.Columns.Add(mUI.Res(8826, "Dateiname"), Math.Max(Convert.ToInt32(iWidth_px * mfWIDTH_COL_WIKI_FILE), cOS.Pix(miWIDTH_MIN_px)), HorizontalAlignment.Left);
			}
			else
			{
				lvwWeb.Columns.Add(mUI.Res(2001, "S+ordner"), Math.Max(Convert.ToInt32(iWidth_px * mfWIDTH_COL_FOLDER), cOS.Pix(miWIDTH_MIN_px)), HorizontalAlignment.Left);
				lvwWeb.Columns.Add(mUI.Res(2002, "Dateiname"), Math.Max(Convert.ToInt32(iWidth_px * mfWIDTH_COL_FILE), cOS.Pix(miWIDTH_MIN_px)), HorizontalAlignment.Left);
			}
			// Fixed columns follow the proportional ones. The order of these Add calls fixes the
			// column indexes that lvwWeb_Layout writes to.
			lvwWeb.Columns.Add(mUI.Res(2003, "V+einträge"), cOS.Pix(miWIDTH_COL_NVOC_px), HorizontalAlignment.Right);
			lvwWeb.Columns.Add(mUI.Res(2004, "Datum"), cOS.Pix(miWIDTH_COL_DATE_px), HorizontalAlignment.Right);
			if (bAllowsWikiDownload) lvwWeb.Columns.Add(mUI.Res(8827, "Quelle"), Math.Max(Convert.ToInt32(iWidth_px * mfWIDTH_COL_WIKI_SOURCE), cOS.Pix(miWIDTH_MIN_px)), HorizontalAlignment.Left);
			lvwWeb.Columns.Add(mUI.Res(2005, "DpM"), cOS.Pix(miWIDTH_COL_DPM_px), HorizontalAlignment.Right);
			// The last column has no header text and only holds the centred marker for files
			// already loaded.
			lvwWeb.Columns.Add("", cOS.Pix(miWIDTH_COL_LOADED_px), HorizontalAlignment.Center);
			
			
			// Runs once the columns exist. Only after it is mbInitializeDone set.
			mU.New2();
			
			// From here on the size setters, layout and change handlers act on events.
			mbInitializeDone = true;
		}

		/// <summary>
		/// Blocks in ShowModalForm until OK hides the form, then returns the result kept by mU. The
		/// list panels stay hidden until Form_Shown has loaded the index.
		/// </summary>
		internal Core.Online.uImportWeb.nResult Show(Core.Online.uImportWeb.cShowArgs vArgs)
		{
			// The caller's arguments reach mU before the saved options are restored.
			mU.PrepareShow(vArgs);
			
			FromWinOpt(mSession.mWinOpt.mImportWeb);
			
			// Runs after FromWinOpt, because it reads the restored chkSubmitAllow state.
			mU.CalcSubmitCode(false, chkSubmitAllow.Checked);
			
			// Saved as mtNewsDate when the dialog closes.
			mtWebDirDownloadStart = DateTime.Now;
			
			lblDownloadManagerStatus.Text = mUI.Res(1996, "Verzeichnis{{directory}} {{der Download-Dateien}} laden ...");
			
			pnlGroupAndNews.Visible = false;
			lblWeb.Visible = false;
			lvwWeb.Visible = false;
			pnlStats.Visible = false;
			pnlWebFile.Visible = false;
			// Called with null, it also clears any preview URL left in mU and hides the preview
			// button.
			ShowWebFileInfo(null);
			lblNoFiles.Visible = false;
			
			// Stacks the left-hand panels now, so the layout is right when Form_Shown makes
			// pnlGroupAndNews visible.
			ShowGroupAndNewsPanels();
			
			int iTop_px = pnlStats.Top;
			iTop_px = ShowPanel(pnlStats, mSession.mShow.ImportWeb_Stats, iTop_px);
			
			// pnlWebFile fills the space from the next free top down to pnlInfo. Example with the
			// stats shown at 8 and 104 px high: the top is 112 and the height 324 - 112 = 212.
			gF.SetBoundsYAndHeight(pnlWebFile, iTop_px, pnlInfo.Top - iTop_px);
			
			// Download stays off until LvwWeb_ItemSelectionChanged sees at least one selected row.
			cmdDownload.Enabled = false;
			
			// Close stays off while the index loads. Form_Shown enables it again on both success
			// and failure.
			cmdOK.Enabled = false;
			// Stop stays enabled while the index downloads in Form_Shown.
			cmdStop.Enabled = true;
			pnlInfo.Visible = false;
			
			mSession.W.ShowModalForm(Core.cForms.nForm.ImportWeb, this);
			
			// EndShow runs once OK has hidden the form and the modal call returns, before the
			// result is read.
			mU.EndShow();
			
			return mU.Result;
		}
		
		/// <summary>
		/// This hides Form.Size with new. Only assignments through a wImportWeb reference pass
		/// through the scaling helper, while assignments through a Form reference reach base.Size
		/// directly.
		/// </summary>
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				// Size changes go through the scaling helper. It is told via mbInitializeDone
				// whether construction has finished.
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, Core.cForms.nForm.ImportWeb, false);
				base.Size = value;
			}
		}
		/// <summary>
		/// Hides Form.ClientSize in the same way as Size, with the client-size variant of the
		/// scaling helper.
		/// </summary>
		public new Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, Core.cForms.nForm.ImportWeb, false);
				base.ClientSize = value;
			}
		}
		
		/// <summary>
		/// Only the start width and height depend on the mode. Both branches pass the same list of
		/// controls.
		/// </summary>
		private void SetFrmBoundsLocal(bool vbCallFromSubNew)
		{
			if (mU.AllowsWikiDownload)
			{
				cFormsWin.SetFrmBounds(this, miSTART_WIDTH_WIKI_px, miSTART_HEIGHT_WIKI_px, new Control[]{cmdPreview, cmdAddWikiRef, cmdDownloadLinklessPage, lblInfo, lblInfoTitle, pnlGroupAndNews, pnlStats, lblWeb, lblNoFiles});
			}
			else
			{
				cFormsWin.SetFrmBounds(this, miSTART_WIDTH_px, miSTART_HEIGHT_px, new Control[]{cmdPreview, cmdAddWikiRef, cmdDownloadLinklessPage, lblInfo, lblInfoTitle, pnlGroupAndNews, pnlStats, lblWeb, lblNoFiles});
			}
		}

		private void Form_Activated(System.Object eventSender, System.EventArgs eventArgs)
		{
			cFormsWin.FormActivated(this, Core.cForms.nForm.ImportWeb);
		}

		private void Form_Shown(System.Object eventSender, System.EventArgs eventArgs)
		{
			cFormsWin.FormShown(this, Core.cForms.nForm.ImportWeb);
			// Paints the form before the blocking downloads below.
			Refresh();
			
			// Wiki references are fetched and listed before the index, because WebDirLoad computes
			// the folders from the wikis listed in lstWikiRefs.
			if (mU.AllowsWikiDownload)
			{
				mU.DownloadWikiRefs();
				RefreshLstWikiRef();
			}
			
			// If the index fails to load, only Close remains usable and the list panels stay
			// hidden.
			if (!mU.DownloadIndex())
			{
				
				cmdStop.Enabled = false;
				mUI.MsgBoxWithProgramTitle(mU.DownloadIndexErrorMsg);
				cmdOK.Enabled = true;
				return;
			}
			
			cmdOK.Enabled = true;
			pnlInfo.Visible = true;
			
			Refresh();
			
			// Load, sort and show must come in this order: sorting works on the loaded index, and
			// showing uses the sorted order.
			WebDirLoad();
			WebDirSort();
			WebDirShow();
			
			// News is shown after the list is filled, so it appears over a complete dialog.
			if (chkNewsAuto.Checked) mU.NewsShow(true, false);
			
			// The timer starts only after the first fill, so no tick runs against an index that is
			// not loaded yet.
			tmrDownloadManager.Enabled = true;
			pnlGroupAndNews.Visible = true;
			lblWeb.Visible = true;
			if (!lvwWeb.Visible) lvwWeb.Visible = true;
			pnlWebFile.Visible = true;
			
			mSession.SetHelpTopic(this, Core.Info.cHelp.nTopic.Download);
		}

		private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			switch (eventArgs.KeyChar)
			{
				// Escape and Enter both close the dialog.
				case (char) (System.Windows.Forms.Keys.Escape):
				case '\r' : 
					OK();
					eventArgs.Handled = true;
					break;
			}
		}
		
		private void Form_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
		}

		private void Form_FormClosing(System.Object eventSender, System.Windows.Forms.FormClosingEventArgs eventArgs)
		{
			// A user close is turned into OK, which hides the form, and the real close is
			// cancelled.
			if (gF.UserIsClosing(eventArgs))
			{
				OK();
				eventArgs.Cancel = true;
			}
		}
		
		private void Form_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession);
			// Cancelling keeps the window from entering help-cursor mode. The program's own hint
			// is shown instead.
			e.Cancel = true;
		}		
		
		/// <summary>
		/// Both sort combos share this handler. A change in either one resorts the list and redraws
		/// it.
		/// </summary>
		private void cboSortWeb_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (mbInitializeDone && !mbChanging)
			{
				WebDirSort();
				WebDirShow();
			}
		}
		
		/// <summary>
		/// Filters only change which rows are shown, so the list is redrawn without being resorted.
		/// </summary>
		private void chkFilterDate_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			if (mbInitializeDone && !mbChanging)
			{
				WebDirShow();
			}
		}
		
		private void chkFilterNew_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			if (mbInitializeDone && !mbChanging)
			{
				WebDirShow();
			}
		}

		private void cmdNewsAll_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			mU.NewsShow(false, true);
		}

		private void cmdNewsNew_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			mU.NewsShow(true, true);
		}

		/// <summary>
		/// Stop disables itself at once. The timer tick also disables it once the download manager
		/// reports that it is done.
		/// </summary>
		private void cmdStop_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			cmdStop.Enabled = false;
			mU.CmdStop();
		}

		private void lstGroup_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// lstGroup is hidden in wiki mode, so its events are ignored there.
			if (mbInitializeDone && !mbChanging && !mU.AllowsWikiDownload)
			{
				WebDirShow();
			}
		}
		
		
		
		private void txtDate_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			// Enter validates and applies the date at once, then moves focus to the list.
			bool bCancel = eventArgs.KeyChar == '\r';
			if (bCancel)
			{
				eventArgs.Handled = true;
				// Calls the validating handler directly, so Enter applies the date without waiting
				// for focus to leave the box.
				txtDate_Validating(txtDate, new System.ComponentModel.CancelEventArgs(false));
				gF.SecureSetFocus(lvwWeb);
			}
		}
		
		/// <summary>
		/// A bad date is reported but eventArgs.Cancel is never set, so focus can still leave the
		/// box.
		/// </summary>
		private void txtDate_Validating(System.Object sender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			try
			{
				// An invalid date throws inside Validating. WebDirShow is then skipped, and the
				// error hint is shown instead.
				mTxtDate.Validating();
				WebDirShow();
			}
			catch (Exception exc)
			{
				gM.ErrorMsgDev(exc);
				Core.Info.cHelp.ShowDateErrorHint(mUI);
			}
		}
		
		private void cmdOK_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			OK();
		}

		private void txtFileInfo_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			mU.TxtFileInfo_TextChanged();
		}
		
		private void lvwWeb_DrawColumnHeader(System.Object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}
		
		/// <summary>
		/// In virtual mode the list asks for each visible row by display index, and mU supplies
		/// that row's cell texts.
		/// </summary>
		private void lvwWeb_RetrieveVirtualItem(System.Object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e)
		{
			// When DisplayItem returns null, e.Item is left unset.
			var ss = mU.DisplayItem(e.ItemIndex);
			if (ss != null) e.Item = new ListViewItem(ss);
		}

		private void lvwWeb_ItemSelectionChanged(System.Object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
		{
			LvwWeb_ItemSelectionChanged();
		}

		/// <summary>
		/// Range changes in virtual mode and single item changes both end in the same refresh of
		/// stats, buttons and file details.
		/// </summary>
		private void lvwWeb_VirtualItemsSelectionRangeChanged(System.Object sender, System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventArgs e)
		{
			LvwWeb_ItemSelectionChanged();
		}
		
		private void lvwWeb_Layout(System.Object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// Layout fires while the designer code runs and before the columns exist. The non-wiki
			// layout has six columns and the wiki layout eight, which are the indexes used below.
			if (!mbInitializeDone || lvwWeb.Columns.Count < 6) return;
			
			int iWidth_px = lvwWeb.Width - cOS.Pix(miWIDTH_VSC_px);
			
			// Same width split as the constructor. Keep the two in step when adding or reordering
			// columns.
			iWidth_px -= 188;
			if (mU.AllowsWikiDownload)
			{
				lvwWeb.Columns[0].Width = Math.Max(Convert.ToInt32(iWidth_px * mfWIDTH_COL_WIKI_TARGET_GROUP), cOS.Pix(miWIDTH_MIN_px));
				lvwWeb.Columns[1].Width = Math.Max(Convert.ToInt32(iWidth_px * mfWIDTH_COL_WIKI_FOLDER), cOS.Pix(miWIDTH_MIN_px));
				lvwWeb.Columns[2].Width = Math.Max(Convert.ToInt32(iWidth_px * mfWIDTH_COL_WIKI_FILE), cOS.Pix(miWIDTH_MIN_px));
				lvwWeb.Columns[3].Width = cOS.Pix(miWIDTH_COL_NVOC_px);
				lvwWeb.Columns[4].Width = cOS.Pix(miWIDTH_COL_DATE_px);
				lvwWeb.Columns[5].Width = Math.Max(Convert.ToInt32(iWidth_px * mfWIDTH_COL_WIKI_SOURCE), cOS.Pix(miWIDTH_MIN_px));
				lvwWeb.Columns[6].Width = cOS.Pix(miWIDTH_COL_DPM_px);
				lvwWeb.Columns[7].Width = cOS.Pix(miWIDTH_COL_LOADED_px);
			}
			else
			{
				lvwWeb.Columns[0].Width = Math.Max(Convert.ToInt32(iWidth_px * mfWIDTH_COL_FOLDER), cOS.Pix(miWIDTH_MIN_px));
				lvwWeb.Columns[1].Width = Math.Max(Convert.ToInt32(iWidth_px * mfWIDTH_COL_FILE), cOS.Pix(miWIDTH_MIN_px));
				lvwWeb.Columns[2].Width = cOS.Pix(miWIDTH_COL_NVOC_px);
				lvwWeb.Columns[3].Width = cOS.Pix(miWIDTH_COL_DATE_px);
				lvwWeb.Columns[4].Width = cOS.Pix(miWIDTH_COL_DPM_px);
				lvwWeb.Columns[5].Width = cOS.Pix(miWIDTH_COL_LOADED_px);
			}
		}
		
		private void lstFolder_SelectedValueChanged(object sender, EventArgs e)
		{
			if (!mbInitializeDone || !Visible || mbChangingLstFolder)
				return;
			// With Shift held, this checks every folder, or unchecks them all if Ctrl is also
			// held. The busy flag stops the item events raised by LstCheck from re-entering.
			if (gV.Confirm())
			{ // Entwickler
				if (mbLstFolderCheckAllBusy_DEV)
					return ;
				if (gF.ShiftPressed())
				{
					mbLstFolderCheckAllBusy_DEV = true;
					gF.LstCheck(lstFolder, !gF.ControlPressed());
					mbLstFolderCheckAllBusy_DEV = false;
				}
			}
			cImportWebFolder item = ((lstFolder.SelectedItem == null) ? (null) : ((cImportWebFolder)(lstFolder.SelectedItem)));
			
			// A true result means the folder list itself changed and must be redrawn.
			if (mU.LstFolder_SelectedValueChanged(LstFolderCheckedList, item))
			{
				RefreshLstFolder();
			}
			// The file list is redrawn after every folder change, whether or not the folder list
			// itself changed.
			WebDirShow();
		}
		
		private void tmrDownloadManager_Tick(object sender, EventArgs e)
		{
			// Ticks during construction or while the form is hidden do nothing. OK also switches
			// the timer off before hiding.
			if (!mbInitializeDone || !Visible) return;
			lblDownloadManagerStatus.Text = mU.TmrDownloadManager_Tick();
			
			if (mU.DownloadManager.HasNewWikiIndexFiles)
			{
				// Tasks are queued while HasNewWikiIndexFiles is still set. The flag is only reset
				// further down, inside the MayRefreshWebDir branch.
				mU.AddWikiDownloadTasks(LstWikiRefCheckedItems, LstFolderCheckedList);
			}
			
			if (mU.MayRefreshWebDir)
			{
				bool bNeedsRefresh = false;
				
				// The top row's hash is taken before any reload, because row indexes change
				// afterwards. It is used below to scroll the same file back into view, if it is
				// still listed.
				int iTop = lvwWeb.Visible && lvwWeb.TopItem != null ? lvwWeb.TopItem.Index : -1;
				long iHash = mU.WebDirFileHash(iTop);
				
				cHashItems<cWebDirFileHashItem> hashItems = null;
				
				if (mU.DownloadManager.HasNewWikiIndexFiles)
				{
					mU.DownloadManager.HasNewWikiIndexFiles = false;
					// The selection is captured before the list is rebuilt and is reapplied after
					// WebDirShow, which clears it.
					hashItems = CurLvwWebSelection;
					WebDirLoad();
					WebDirSort();
					bNeedsRefresh = true;
				}
				
				// New local files only change which rows count as loaded, so the index is not
				// reloaded. FindLoadedWebDirFiles rescans and repaints the list.
				if (mU.DownloadManager.HasNewVFFiles)
				{
					mU.DownloadManager.HasNewVFFiles = false;
					hashItems = CurLvwWebSelection;
					FindLoadedWebDirFiles();
					bNeedsRefresh = true;
				}
				
				if (bNeedsRefresh)
				{
					WebDirShow();
					CurLvwWebSelection = hashItems;
					// The index is -1 when the former top file is no longer displayed, and then no
					// scrolling is done.
					int iIndex = mU.DisplayIndexOfWebDirHash(iHash);
					if (iIndex >= 0)
						lvwWeb.TopItem = lvwWeb.Items[iIndex];
				}
			}
			
			// Stop is disabled once the download manager reports it has finished.
			if (mU.IsDownloadManagerDone)
			{
				cmdStop.Enabled = false;
			}
		}
		
		private void cmdPreview_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			mU.CmdPreview();
			gF.SecureSetFocus(lvwWeb);
		}
		
		private void cmdDownload_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// mU receives the consent state, the public or private storage choice and the selected
			// display indexes. A false result leaves the buttons and focus unchanged.
			if (mU.CmdDownload(chkSubmitAllow.Checked, optPrivate.Checked, LvwWebSelectedIndices))
			{
				// Stop stays usable while downloads are still queued.
				cmdStop.Enabled = !mU.IsDownloadManagerDone;
				gF.SecureSetFocus(lvwWeb);
			}
		}
		
		/// <summary>
		/// Restacks the sort, filter, group, news and location panels whenever the container lays
		/// out, such as after a resize.
		/// </summary>
		private void pnlGroupAndNews_Layout(object sender, LayoutEventArgs e)
		{
			ShowGroupAndNewsPanels();
		}
		
		private void cmdAddWikiRef_Click(object sender, EventArgs e)
		{
			if (!mbInitializeDone || !Visible) return;
			// The button is only visible in wiki mode, so reaching this line is unexpected.
			if (!mU.AllowsWikiDownload) { gM.UnexpectedCase(); return; }
			// Only a true result from the wiki reference dialog reloads the user's references,
			// refills lstWikiRefs and runs a full load, sort and show.
			if (mSession.W.WWikiRef.Show(mU.WWikiRefShowArgs()))
			{
				mSession.mWikiRefs.LoadOrRefreshUserRefs(mSession.mUser, mUI);
				RefreshLstWikiRef();
				WebDirLoad();
				WebDirSort();
				WebDirShow();
			}
		}
		
		/// <summary>
		/// Checking or unchecking a wiki only refilters. Nothing is reloaded.
		/// </summary>
		private void lstWikiRefs_SelectedValueChanged(object sender, EventArgs e)
		{
			if (mbInitializeDone && !mbChangingLstWikiRefs && Visible)
			{
				WebDirShow();
			}
		}
		
		private void cmdDownloadLinklessPage_Click(object sender, EventArgs e)
		{
			// Only Started changes the form, by enabling Stop. FocusWikiRefs moves focus to the
			// wiki list, and the remaining results do nothing.
			switch (mU.CmdDownloadLinklessPage(LstWikiRefsSelectedWikiRef, optPrivate.Checked))
			{
				case Core.Online.uImportWeb.nDownloadLinklessPageResult.NotAllowed:
					break;
				case Core.Online.uImportWeb.nDownloadLinklessPageResult.FocusWikiRefs:
					gF.SecureSetFocus(lstWikiRefs);
					break;
				case Core.Online.uImportWeb.nDownloadLinklessPageResult.Cancelled:
					break;
				case Core.Online.uImportWeb.nDownloadLinklessPageResult.Started:
					cmdStop.Enabled = true;
					break;
				default:
					gM.UnexpectedCase();
					break;
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// These fields are set in InitializeComponent. The _0 and _1 labels and combos are also
		/// reached through the arrays that the constructor builds.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ToolTip ToolTip1;
		private Button cmdStop;
		private Label lblInfoTitle;
		private Label lblInfo;
		private Panel pnlInfo;
		private CheckBox chkSubmitAllow;
		private Button cmdNewsAll;
		private CheckedListBox lstGroup;
		private CheckBox chkNewsAuto;
		private Button cmdNewsNew;
		private Label lblSubmitAllow;
		private Label lblGroup;
		private Label lblNews;
		private Panel pnlGroupAndNews;
		private Label lblStat;
		private Label lblBytesCompr_1;
		private Label lblBytesCompr_0;
		private Label lblBytesComprCapt;
		private Label lblVocs_1;
		private Label lblVocs_0;
		private Label lblFiles_1;
		private Label lblFiles_0;
		private Label lblFolders_1;
		private Label lblFolders_0;
		private Label lblFolder;
		private Label lblSelection;
		private Label lblTable;
		private Label lblVocsCapt;
		private Label lblFilesCapt;
		private Label lblFoldersCapt;
		private Panel pnlStats;
		private RadioButton optCommon;
		private TextBox txtDate;
		private CheckBox chkFilterDate;
		private CheckBox chkFilterNew;
		private ComboBox cboSortWeb_0;
		private ComboBox cboSortWeb_1;
		private RadioButton optPrivate;
		private Label lblFilter;
		private Label lblSortWeb;
		private Label lblPrivate;
		private Label lblWeb;
		private Label lblNoFiles;
		private Button cmdOK;
		private TextBox txtFileInfo;
		private ListView lvwWeb;
		private Panel pnlLocation;
		private Panel pnlSubmit;
		private Panel pnlNews;
		private Panel pnlGroup;
		private Panel pnlFilter;
		private Panel pnlSort;
		private Panel pnlWebFile;
		private CheckedListBox lstFolder;
		private System.Windows.Forms.Timer tmrDownloadManager;
		private Label lblDownloadManagerStatus;
		private Label lblFileName;
		private Button cmdPreview;
		private CheckedListBox lstWikiRefs;
		private Button cmdAddWikiRef;
		private Button cmdDownloadLinklessPage;
		private Button cmdDownload;

		/// <summary>
		/// Creates and places every control in 96 dpi coordinates with DPI auto scaling, and wires
		/// all event handlers. Captions and tooltips set here are resolved again by cUIWin.Res in
		/// the constructor. The preview, wiki, info and list panels start hidden.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new ToolTip(this.components);
			this.optCommon = new RadioButton();
			this.optPrivate = new RadioButton();
			this.cmdPreview = new Button();
			this.lstWikiRefs = new CheckedListBox();
			this.cmdAddWikiRef = new Button();
			this.cmdDownloadLinklessPage = new Button();
			this.cmdNewsAll = new Button();
			this.cmdNewsNew = new Button();
			this.pnlInfo = new Panel();
			this.lblInfo = new Label();
			this.lblInfoTitle = new Label();
			this.cmdStop = new Button();
			this.pnlGroupAndNews = new Panel();
			this.pnlLocation = new Panel();
			this.lblPrivate = new Label();
			this.pnlSubmit = new Panel();
			this.chkSubmitAllow = new CheckBox();
			this.lblSubmitAllow = new Label();
			this.pnlNews = new Panel();
			this.chkNewsAuto = new CheckBox();
			this.lblNews = new Label();
			this.pnlGroup = new Panel();
			this.lstFolder = new CheckedListBox();
			this.lstGroup = new CheckedListBox();
			this.lblGroup = new Label();
			this.pnlFilter = new Panel();
			this.txtDate = new TextBox();
			this.chkFilterDate = new CheckBox();
			this.chkFilterNew = new CheckBox();
			this.lblFilter = new Label();
			this.pnlSort = new Panel();
			this.cboSortWeb_0 = new ComboBox();
			this.cboSortWeb_1 = new ComboBox();
			this.lblSortWeb = new Label();
			this.pnlStats = new Panel();
			this.lblBytesCompr_1 = new Label();
			this.lblVocs_1 = new Label();
			this.lblFiles_1 = new Label();
			this.lblFolders_1 = new Label();
			this.lblSelection = new Label();
			this.lblStat = new Label();
			this.lblBytesCompr_0 = new Label();
			this.lblBytesComprCapt = new Label();
			this.lblVocs_0 = new Label();
			this.lblFiles_0 = new Label();
			this.lblFolders_0 = new Label();
			this.lblTable = new Label();
			this.lblVocsCapt = new Label();
			this.lblFilesCapt = new Label();
			this.lblFoldersCapt = new Label();
			this.txtFileInfo = new TextBox();
			this.lblFolder = new Label();
			this.lblWeb = new Label();
			this.lblNoFiles = new Label();
			this.cmdOK = new Button();
			this.lvwWeb = new ListView();
			this.pnlWebFile = new Panel();
			this.lblFileName = new Label();
			this.tmrDownloadManager = new System.Windows.Forms.Timer(this.components);
			this.lblDownloadManagerStatus = new Label();
			this.cmdDownload = new Button();
			this.pnlInfo.SuspendLayout();
			this.pnlGroupAndNews.SuspendLayout();
			this.pnlLocation.SuspendLayout();
			this.pnlSubmit.SuspendLayout();
			this.pnlNews.SuspendLayout();
			this.pnlGroup.SuspendLayout();
			this.pnlFilter.SuspendLayout();
			this.pnlSort.SuspendLayout();
			this.pnlStats.SuspendLayout();
			this.pnlWebFile.SuspendLayout();
			this.SuspendLayout();
			//
			// optCommon
			//
			this.optCommon.AutoSize = true;
			this.optCommon.BackColor = SystemColors.Highlight;
			this.optCommon.Cursor = Cursors.Default;
			this.optCommon.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.optCommon.ForeColor = SystemColors.HighlightText;
			this.optCommon.Location = new Point(8, 28);
			this.optCommon.Name = "optCommon";
			this.optCommon.RightToLeft = RightToLeft.No;
			this.optCommon.Size = new Size(189, 18);
			this.optCommon.TabIndex = 1;
			this.optCommon.Text = "Als &öffentliche V+dateien§01957§";
			this.ToolTip1.SetToolTip(this.optCommon, "Öffentliche V+dateien sind allen Anwendern auf diesem System zugänglich§01958§");
			this.optCommon.UseVisualStyleBackColor = false;
			//
			// optPrivate
			//
			this.optPrivate.AutoSize = true;
			this.optPrivate.BackColor = SystemColors.Highlight;
			this.optPrivate.Checked = true;
			this.optPrivate.Cursor = Cursors.Default;
			this.optPrivate.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.optPrivate.ForeColor = SystemColors.HighlightText;
			this.optPrivate.Location = new Point(8, 48);
			this.optPrivate.Name = "optPrivate";
			this.optPrivate.RightToLeft = RightToLeft.No;
			this.optPrivate.Size = new Size(194, 18);
			this.optPrivate.TabIndex = 2;
			this.optPrivate.TabStop = true;
			this.optPrivate.Text = "Als &persönliche V+dateien§01959§";
			this.ToolTip1.SetToolTip(this.optPrivate, "Persönliche V+dateien werden unter Ihrem Kürzel gespeichert und sind daher nur Ihnen zugänglich§01960§");
			this.optPrivate.UseVisualStyleBackColor = false;
			//
			// cmdPreview
			//
			this.cmdPreview.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.cmdPreview.BackColor = SystemColors.Highlight;
			this.cmdPreview.Cursor = Cursors.Default;
			this.cmdPreview.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmdPreview.ForeColor = SystemColors.HighlightText;
			this.cmdPreview.Location = new Point(144, 5);
			this.cmdPreview.Name = "cmdPreview";
			this.cmdPreview.RightToLeft = RightToLeft.No;
			this.cmdPreview.Size = new Size(80, 23);
			this.cmdPreview.TabIndex = 3;
			this.cmdPreview.Text = "&Vorschau ...§08817§";
			this.ToolTip1.SetToolTip(this.cmdPreview, "Öffnet eine Vorschau-Seite zur ausgewählten V+datei im Internet§08818§");
			this.cmdPreview.UseVisualStyleBackColor = false;
			this.cmdPreview.Visible = false;
			this.cmdPreview.Click += new EventHandler(this.cmdPreview_Click);
			//
			// lstWikiRefs
			//
			this.lstWikiRefs.BackColor = SystemColors.Window;
			this.lstWikiRefs.CheckOnClick = true;
			this.lstWikiRefs.Cursor = Cursors.Default;
			this.lstWikiRefs.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lstWikiRefs.ForeColor = SystemColors.WindowText;
			this.lstWikiRefs.FormattingEnabled = true;
			this.lstWikiRefs.Location = new Point(8, 72);
			this.lstWikiRefs.Name = "lstWikiRefs";
			this.lstWikiRefs.RightToLeft = RightToLeft.No;
			this.lstWikiRefs.Size = new Size(152, 49);
			this.lstWikiRefs.TabIndex = 4;
			this.ToolTip1.SetToolTip(this.lstWikiRefs, "Wählen Sie hier die Wikis, in denen nach verfügbaren Download-Dateien gesucht werden soll§08820§");
			this.lstWikiRefs.Visible = false;
			this.lstWikiRefs.SelectedValueChanged += new EventHandler(this.lstWikiRefs_SelectedValueChanged);
			//
			// cmdAddWikiRef
			//
			this.cmdAddWikiRef.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.cmdAddWikiRef.BackColor = SystemColors.Highlight;
			this.cmdAddWikiRef.Cursor = Cursors.Default;
			this.cmdAddWikiRef.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmdAddWikiRef.ForeColor = SystemColors.HighlightText;
			this.cmdAddWikiRef.Location = new Point(160, 72);
			this.cmdAddWikiRef.Name = "cmdAddWikiRef";
			this.cmdAddWikiRef.RightToLeft = RightToLeft.No;
			this.cmdAddWikiRef.Size = new Size(20, 23);
			this.cmdAddWikiRef.TabIndex = 5;
			this.cmdAddWikiRef.Text = "+";
			this.ToolTip1.SetToolTip(this.cmdAddWikiRef, "Neues Wiki hinzufügen§08822§");
			this.cmdAddWikiRef.UseVisualStyleBackColor = false;
			this.cmdAddWikiRef.Visible = false;
			this.cmdAddWikiRef.Click += new EventHandler(this.cmdAddWikiRef_Click);
			//
			// cmdDownloadLinklessPage
			//
			this.cmdDownloadLinklessPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdDownloadLinklessPage.BackColor = SystemColors.Highlight;
			this.cmdDownloadLinklessPage.Cursor = Cursors.Default;
			this.cmdDownloadLinklessPage.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmdDownloadLinklessPage.ForeColor = SystemColors.HighlightText;
			this.cmdDownloadLinklessPage.Location = new Point(160, 96);
			this.cmdDownloadLinklessPage.Name = "cmdDownloadLinklessPage";
			this.cmdDownloadLinklessPage.RightToLeft = RightToLeft.No;
			this.cmdDownloadLinklessPage.Size = new Size(20, 23);
			this.cmdDownloadLinklessPage.TabIndex = 6;
			this.cmdDownloadLinklessPage.Text = "D";
			this.ToolTip1.SetToolTip(this.cmdDownloadLinklessPage, "Wiki-Seite ohne Index-Verweise downloaden§§§§");
			this.cmdDownloadLinklessPage.UseVisualStyleBackColor = false;
			this.cmdDownloadLinklessPage.Visible = false;
			this.cmdDownloadLinklessPage.Click += new EventHandler(this.cmdDownloadLinklessPage_Click);
			//
			// cmdNewsAll
			//
			this.cmdNewsAll.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cmdNewsAll.BackColor = SystemColors.Highlight;
			this.cmdNewsAll.Cursor = Cursors.Default;
			this.cmdNewsAll.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmdNewsAll.ForeColor = SystemColors.HighlightText;
			this.cmdNewsAll.Location = new Point(92, 46);
			this.cmdNewsAll.Name = "cmdNewsAll";
			this.cmdNewsAll.RightToLeft = RightToLeft.No;
			this.cmdNewsAll.Size = new Size(84, 22);
			this.cmdNewsAll.TabIndex = 3;
			this.cmdNewsAll.Text = "A&lle {{News anzeigen}}§01953§";
			this.cmdNewsAll.UseVisualStyleBackColor = false;
			this.cmdNewsAll.Click += new EventHandler(this.cmdNewsAll_Click);
			//
			// cmdNewsNew
			//
			this.cmdNewsNew.BackColor = SystemColors.Highlight;
			this.cmdNewsNew.Cursor = Cursors.Default;
			this.cmdNewsNew.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmdNewsNew.ForeColor = SystemColors.HighlightText;
			this.cmdNewsNew.Location = new Point(8, 46);
			this.cmdNewsNew.Name = "cmdNewsNew";
			this.cmdNewsNew.RightToLeft = RightToLeft.No;
			this.cmdNewsNew.Size = new Size(84, 22);
			this.cmdNewsNew.TabIndex = 2;
			this.cmdNewsNew.Text = "&Neue {{News anzeigen}}§01955§";
			this.cmdNewsNew.UseVisualStyleBackColor = false;
			this.cmdNewsNew.Click += new EventHandler(this.cmdNewsNew_Click);
			//
			// pnlInfo
			//
			this.pnlInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.pnlInfo.BackColor = SystemColors.Highlight;
			this.pnlInfo.Controls.Add(this.lblInfo);
			this.pnlInfo.Controls.Add(this.lblInfoTitle);
			this.pnlInfo.Cursor = Cursors.Default;
			this.pnlInfo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.pnlInfo.ForeColor = SystemColors.HighlightText;
			this.pnlInfo.Location = new Point(400, 324);
			this.pnlInfo.Name = "pnlInfo";
			this.pnlInfo.RightToLeft = RightToLeft.No;
			this.pnlInfo.Size = new Size(232, 128);
			this.pnlInfo.TabIndex = 6;
			//
			// lblInfo
			//
			this.lblInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lblInfo.BackColor = SystemColors.Highlight;
			this.lblInfo.Cursor = Cursors.Default;
			this.lblInfo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblInfo.ForeColor = SystemColors.HighlightText;
			this.lblInfo.Location = new Point(8, 28);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = RightToLeft.No;
			this.lblInfo.Size = new Size(209, 100);
			this.lblInfo.TabIndex = 1;
			this.lblInfo.Text = "#";
			this.lblInfo.Visible = false;
			//
			// lblInfoTitle
			//
			this.lblInfoTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblInfoTitle.AutoSize = true;
			this.lblInfoTitle.BackColor = SystemColors.Highlight;
			this.lblInfoTitle.Cursor = Cursors.Default;
			this.lblInfoTitle.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblInfoTitle.ForeColor = SystemColors.HighlightText;
			this.lblInfoTitle.Location = new Point(8, 8);
			this.lblInfoTitle.Name = "lblInfoTitle";
			this.lblInfoTitle.RightToLeft = RightToLeft.No;
			this.lblInfoTitle.Size = new Size(151, 14);
			this.lblInfoTitle.TabIndex = 0;
			this.lblInfoTitle.Text = "Wichtiger Hinweis:§01963§";
			this.lblInfoTitle.Visible = false;
			//
			// cmdStop
			//
			this.cmdStop.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdStop.BackColor = SystemColors.Highlight;
			this.cmdStop.Cursor = Cursors.Default;
			this.cmdStop.Enabled = false;
			this.cmdStop.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmdStop.ForeColor = SystemColors.HighlightText;
			this.cmdStop.Location = new Point(400, 508);
			this.cmdStop.Name = "cmdStop";
			this.cmdStop.RightToLeft = RightToLeft.No;
			this.cmdStop.Size = new Size(112, 25);
			this.cmdStop.TabIndex = 9;
			this.cmdStop.Text = "&Abbrechen§01961§";
			this.cmdStop.UseVisualStyleBackColor = false;
			this.cmdStop.Click += new EventHandler(this.cmdStop_Click);
			//
			// pnlGroupAndNews
			//
			this.pnlGroupAndNews.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.pnlGroupAndNews.BackColor = SystemColors.Highlight;
			this.pnlGroupAndNews.Controls.Add(this.pnlLocation);
			this.pnlGroupAndNews.Controls.Add(this.pnlSubmit);
			this.pnlGroupAndNews.Controls.Add(this.pnlNews);
			this.pnlGroupAndNews.Controls.Add(this.pnlGroup);
			this.pnlGroupAndNews.Controls.Add(this.pnlFilter);
			this.pnlGroupAndNews.Controls.Add(this.pnlSort);
			this.pnlGroupAndNews.Cursor = Cursors.Default;
			this.pnlGroupAndNews.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.pnlGroupAndNews.ForeColor = SystemColors.HighlightText;
			this.pnlGroupAndNews.Location = new Point(8, 8);
			this.pnlGroupAndNews.Name = "pnlGroupAndNews";
			this.pnlGroupAndNews.RightToLeft = RightToLeft.No;
			this.pnlGroupAndNews.Size = new Size(184, 532);
			this.pnlGroupAndNews.TabIndex = 0;
			this.pnlGroupAndNews.Visible = false;
			this.pnlGroupAndNews.Layout += new LayoutEventHandler(this.pnlGroupAndNews_Layout);
			//
			// pnlLocation
			//
			this.pnlLocation.Controls.Add(this.optCommon);
			this.pnlLocation.Controls.Add(this.optPrivate);
			this.pnlLocation.Controls.Add(this.lblPrivate);
			this.pnlLocation.Location = new Point(0, 450);
			this.pnlLocation.Name = "pnlLocation";
			this.pnlLocation.Size = new Size(184, 72);
			this.pnlLocation.TabIndex = 5;
			//
			// lblPrivate
			//
			this.lblPrivate.AutoSize = true;
			this.lblPrivate.BackColor = SystemColors.Highlight;
			this.lblPrivate.Cursor = Cursors.Default;
			this.lblPrivate.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblPrivate.ForeColor = SystemColors.HighlightText;
			this.lblPrivate.Location = new Point(8, 8);
			this.lblPrivate.Name = "lblPrivate";
			this.lblPrivate.RightToLeft = RightToLeft.No;
			this.lblPrivate.Size = new Size(152, 14);
			this.lblPrivate.TabIndex = 0;
			this.lblPrivate.Text = "Dateien speichern:§01969§";
			//
			// pnlSubmit
			//
			this.pnlSubmit.Controls.Add(this.chkSubmitAllow);
			this.pnlSubmit.Controls.Add(this.lblSubmitAllow);
			this.pnlSubmit.Location = new Point(0, 330);
			this.pnlSubmit.Name = "pnlSubmit";
			this.pnlSubmit.Size = new Size(184, 48);
			this.pnlSubmit.TabIndex = 4;
			//
			// chkSubmitAllow
			//
			this.chkSubmitAllow.AutoSize = true;
			this.chkSubmitAllow.BackColor = SystemColors.Highlight;
			this.chkSubmitAllow.Checked = true;
			this.chkSubmitAllow.CheckState = CheckState.Checked;
			this.chkSubmitAllow.Cursor = Cursors.Default;
			this.chkSubmitAllow.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.chkSubmitAllow.ForeColor = SystemColors.HighlightText;
			this.chkSubmitAllow.Location = new Point(8, 26);
			this.chkSubmitAllow.Name = "chkSubmitAllow";
			this.chkSubmitAllow.RightToLeft = RightToLeft.No;
			this.chkSubmitAllow.Size = new Size(187, 18);
			this.chkSubmitAllow.TabIndex = 1;
			this.chkSubmitAllow.Text = "{{Ich bin}} Einverstanden§01968§";
			this.chkSubmitAllow.UseVisualStyleBackColor = false;
			//
			// lblSubmitAllow
			//
			this.lblSubmitAllow.AutoSize = true;
			this.lblSubmitAllow.BackColor = SystemColors.Highlight;
			this.lblSubmitAllow.Cursor = Cursors.Default;
			this.lblSubmitAllow.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblSubmitAllow.ForeColor = SystemColors.HighlightText;
			this.lblSubmitAllow.Location = new Point(8, 8);
			this.lblSubmitAllow.Name = "lblSubmitAllow";
			this.lblSubmitAllow.RightToLeft = RightToLeft.No;
			this.lblSubmitAllow.Size = new Size(138, 14);
			this.lblSubmitAllow.TabIndex = 0;
			this.lblSubmitAllow.Text = "Statistik-Upload:§01974§";
			//
			// pnlNews
			//
			this.pnlNews.Controls.Add(this.cmdNewsAll);
			this.pnlNews.Controls.Add(this.chkNewsAuto);
			this.pnlNews.Controls.Add(this.cmdNewsNew);
			this.pnlNews.Controls.Add(this.lblNews);
			this.pnlNews.Location = new Point(0, 378);
			this.pnlNews.Name = "pnlNews";
			this.pnlNews.Size = new Size(184, 72);
			this.pnlNews.TabIndex = 3;
			//
			// chkNewsAuto
			//
			this.chkNewsAuto.AutoSize = true;
			this.chkNewsAuto.BackColor = SystemColors.Highlight;
			this.chkNewsAuto.Cursor = Cursors.Default;
			this.chkNewsAuto.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.chkNewsAuto.ForeColor = SystemColors.HighlightText;
			this.chkNewsAuto.Location = new Point(8, 28);
			this.chkNewsAuto.Name = "chkNewsAuto";
			this.chkNewsAuto.RightToLeft = RightToLeft.No;
			this.chkNewsAuto.Size = new Size(223, 18);
			this.chkNewsAuto.TabIndex = 1;
			this.chkNewsAuto.Text = "Auto&matisch {{News anzeigen}}§01972§";
			this.chkNewsAuto.UseVisualStyleBackColor = false;
			//
			// lblNews
			//
			this.lblNews.AutoSize = true;
			this.lblNews.BackColor = SystemColors.Highlight;
			this.lblNews.Cursor = Cursors.Default;
			this.lblNews.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblNews.ForeColor = SystemColors.HighlightText;
			this.lblNews.Location = new Point(8, 8);
			this.lblNews.Name = "lblNews";
			this.lblNews.RightToLeft = RightToLeft.No;
			this.lblNews.Size = new Size(136, 14);
			this.lblNews.TabIndex = 0;
			this.lblNews.Text = "News anzeigen:§01976§";
			//
			// pnlGroup
			//
			this.pnlGroup.Controls.Add(this.lstFolder);
			this.pnlGroup.Controls.Add(this.lstGroup);
			this.pnlGroup.Controls.Add(this.lblGroup);
			this.pnlGroup.Location = new Point(0, 208);
			this.pnlGroup.Name = "pnlGroup";
			this.pnlGroup.Size = new Size(184, 122);
			this.pnlGroup.TabIndex = 2;
			//
			// lstFolder
			//
			this.lstFolder.BackColor = SystemColors.Window;
			this.lstFolder.CheckOnClick = true;
			this.lstFolder.Cursor = Cursors.Default;
			this.lstFolder.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lstFolder.ForeColor = SystemColors.WindowText;
			this.lstFolder.FormattingEnabled = true;
			this.lstFolder.Location = new Point(8, 28);
			this.lstFolder.Name = "lstFolder";
			this.lstFolder.RightToLeft = RightToLeft.No;
			this.lstFolder.Size = new Size(168, 79);
			this.lstFolder.TabIndex = 1;
			this.lstFolder.Visible = false;
			this.lstFolder.SelectedValueChanged += new EventHandler(this.lstFolder_SelectedValueChanged);
			//
			// lstGroup
			//
			this.lstGroup.BackColor = SystemColors.Window;
			this.lstGroup.CheckOnClick = true;
			this.lstGroup.Cursor = Cursors.Default;
			this.lstGroup.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lstGroup.ForeColor = SystemColors.WindowText;
			this.lstGroup.FormattingEnabled = true;
			this.lstGroup.Location = new Point(8, 28);
			this.lstGroup.Name = "lstGroup";
			this.lstGroup.RightToLeft = RightToLeft.No;
			this.lstGroup.Size = new Size(168, 79);
			this.lstGroup.Sorted = true;
			this.lstGroup.TabIndex = 1;
			this.lstGroup.SelectedIndexChanged += new EventHandler(this.lstGroup_SelectedIndexChanged);
			//
			// lblGroup
			//
			this.lblGroup.AutoSize = true;
			this.lblGroup.BackColor = SystemColors.Highlight;
			this.lblGroup.Cursor = Cursors.Default;
			this.lblGroup.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblGroup.ForeColor = SystemColors.HighlightText;
			this.lblGroup.Location = new Point(8, 8);
			this.lblGroup.Name = "lblGroup";
			this.lblGroup.RightToLeft = RightToLeft.No;
			this.lblGroup.Size = new Size(199, 14);
			this.lblGroup.TabIndex = 0;
			this.lblGroup.Text = "Sprachen und Sachgebiete:§08823§";
			//
			// pnlFilter
			//
			this.pnlFilter.Controls.Add(this.cmdDownloadLinklessPage);
			this.pnlFilter.Controls.Add(this.cmdAddWikiRef);
			this.pnlFilter.Controls.Add(this.lstWikiRefs);
			this.pnlFilter.Controls.Add(this.txtDate);
			this.pnlFilter.Controls.Add(this.chkFilterDate);
			this.pnlFilter.Controls.Add(this.chkFilterNew);
			this.pnlFilter.Controls.Add(this.lblFilter);
			this.pnlFilter.Location = new Point(0, 80);
			this.pnlFilter.Name = "pnlFilter";
			this.pnlFilter.Size = new Size(184, 128);
			this.pnlFilter.TabIndex = 1;
			//
			// txtDate
			//
			this.txtDate.AcceptsReturn = true;
			this.txtDate.BackColor = SystemColors.Window;
			this.txtDate.Cursor = Cursors.IBeam;
			this.txtDate.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txtDate.ForeColor = SystemColors.WindowText;
			this.txtDate.Location = new Point(112, 46);
			this.txtDate.MaxLength = 0;
			this.txtDate.Name = "txtDate";
			this.txtDate.RightToLeft = RightToLeft.No;
			this.txtDate.Size = new Size(65, 20);
			this.txtDate.TabIndex = 3;
			this.txtDate.Text = "01.10.2006§01967§";
			this.txtDate.KeyPress += new KeyPressEventHandler(this.txtDate_KeyPress);
			this.txtDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtDate_Validating);
			//
			// chkFilterDate
			//
			this.chkFilterDate.AutoSize = true;
			this.chkFilterDate.BackColor = SystemColors.Highlight;
			this.chkFilterDate.Cursor = Cursors.Default;
			this.chkFilterDate.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.chkFilterDate.ForeColor = SystemColors.HighlightText;
			this.chkFilterDate.Location = new Point(8, 48);
			this.chkFilterDate.Name = "chkFilterDate";
			this.chkFilterDate.RightToLeft = RightToLeft.No;
			this.chkFilterDate.Size = new Size(212, 18);
			this.chkFilterDate.TabIndex = 2;
			this.chkFilterDate.Text = "Nur Dateien ab {{31.12.2008}}§01970§";
			this.chkFilterDate.UseVisualStyleBackColor = false;
			this.chkFilterDate.CheckStateChanged += new EventHandler(this.chkFilterDate_CheckStateChanged);
			//
			// chkFilterNew
			//
			this.chkFilterNew.AutoSize = true;
			this.chkFilterNew.BackColor = SystemColors.Highlight;
			this.chkFilterNew.Cursor = Cursors.Default;
			this.chkFilterNew.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.chkFilterNew.ForeColor = SystemColors.HighlightText;
			this.chkFilterNew.Location = new Point(8, 28);
			this.chkFilterNew.Name = "chkFilterNew";
			this.chkFilterNew.RightToLeft = RightToLeft.No;
			this.chkFilterNew.Size = new Size(212, 18);
			this.chkFilterNew.TabIndex = 1;
			this.chkFilterNew.Text = "&Geladene Dateien ausblenden§01971§";
			this.chkFilterNew.UseVisualStyleBackColor = false;
			this.chkFilterNew.CheckStateChanged += new EventHandler(this.chkFilterNew_CheckStateChanged);
			//
			// lblFilter
			//
			this.lblFilter.AutoSize = true;
			this.lblFilter.BackColor = SystemColors.Highlight;
			this.lblFilter.Cursor = Cursors.Default;
			this.lblFilter.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblFilter.ForeColor = SystemColors.HighlightText;
			this.lblFilter.Location = new Point(8, 8);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.RightToLeft = RightToLeft.No;
			this.lblFilter.Size = new Size(116, 14);
			this.lblFilter.TabIndex = 0;
			this.lblFilter.Text = "Liste filtern:§01973§";
			//
			// pnlSort
			//
			this.pnlSort.Controls.Add(this.cboSortWeb_0);
			this.pnlSort.Controls.Add(this.cboSortWeb_1);
			this.pnlSort.Controls.Add(this.lblSortWeb);
			this.pnlSort.Location = new Point(0, 0);
			this.pnlSort.Name = "pnlSort";
			this.pnlSort.Size = new Size(184, 80);
			this.pnlSort.TabIndex = 0;
			//
			// cboSortWeb_0
			//
			this.cboSortWeb_0.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cboSortWeb_0.BackColor = SystemColors.Window;
			this.cboSortWeb_0.Cursor = Cursors.Default;
			this.cboSortWeb_0.DropDownHeight = 240;
			this.cboSortWeb_0.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboSortWeb_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboSortWeb_0.ForeColor = SystemColors.WindowText;
			this.cboSortWeb_0.FormattingEnabled = true;
			this.cboSortWeb_0.IntegralHeight = false;
			this.cboSortWeb_0.Location = new Point(8, 28);
			this.cboSortWeb_0.Name = "cboSortWeb_0";
			this.cboSortWeb_0.RightToLeft = RightToLeft.No;
			this.cboSortWeb_0.Size = new Size(168, 22);
			this.cboSortWeb_0.TabIndex = 1;
			this.cboSortWeb_0.SelectedIndexChanged += new EventHandler(this.cboSortWeb_SelectedIndexChanged);
			//
			// cboSortWeb_1
			//
			this.cboSortWeb_1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cboSortWeb_1.BackColor = SystemColors.Window;
			this.cboSortWeb_1.Cursor = Cursors.Default;
			this.cboSortWeb_1.DropDownHeight = 240;
			this.cboSortWeb_1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboSortWeb_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cboSortWeb_1.ForeColor = SystemColors.WindowText;
			this.cboSortWeb_1.FormattingEnabled = true;
			this.cboSortWeb_1.IntegralHeight = false;
			this.cboSortWeb_1.Location = new Point(8, 52);
			this.cboSortWeb_1.Name = "cboSortWeb_1";
			this.cboSortWeb_1.RightToLeft = RightToLeft.No;
			this.cboSortWeb_1.Size = new Size(168, 22);
			this.cboSortWeb_1.TabIndex = 2;
			this.cboSortWeb_1.SelectedIndexChanged += new EventHandler(this.cboSortWeb_SelectedIndexChanged);
			//
			// lblSortWeb
			//
			this.lblSortWeb.AutoSize = true;
			this.lblSortWeb.BackColor = SystemColors.Highlight;
			this.lblSortWeb.Cursor = Cursors.Default;
			this.lblSortWeb.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblSortWeb.ForeColor = SystemColors.HighlightText;
			this.lblSortWeb.Location = new Point(8, 8);
			this.lblSortWeb.Name = "lblSortWeb";
			this.lblSortWeb.RightToLeft = RightToLeft.No;
			this.lblSortWeb.Size = new Size(164, 14);
			this.lblSortWeb.TabIndex = 0;
			this.lblSortWeb.Text = "Liste s&ortieren nach:§01977§";
			//
			// pnlStats
			//
			this.pnlStats.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pnlStats.BackColor = SystemColors.Highlight;
			this.pnlStats.Controls.Add(this.lblBytesCompr_1);
			this.pnlStats.Controls.Add(this.lblVocs_1);
			this.pnlStats.Controls.Add(this.lblFiles_1);
			this.pnlStats.Controls.Add(this.lblFolders_1);
			this.pnlStats.Controls.Add(this.lblSelection);
			this.pnlStats.Controls.Add(this.lblStat);
			this.pnlStats.Controls.Add(this.lblBytesCompr_0);
			this.pnlStats.Controls.Add(this.lblBytesComprCapt);
			this.pnlStats.Controls.Add(this.lblVocs_0);
			this.pnlStats.Controls.Add(this.lblFiles_0);
			this.pnlStats.Controls.Add(this.lblFolders_0);
			this.pnlStats.Controls.Add(this.lblTable);
			this.pnlStats.Controls.Add(this.lblVocsCapt);
			this.pnlStats.Controls.Add(this.lblFilesCapt);
			this.pnlStats.Controls.Add(this.lblFoldersCapt);
			this.pnlStats.Cursor = Cursors.Default;
			this.pnlStats.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.pnlStats.ForeColor = SystemColors.HighlightText;
			this.pnlStats.Location = new Point(400, 8);
			this.pnlStats.Name = "pnlStats";
			this.pnlStats.RightToLeft = RightToLeft.No;
			this.pnlStats.Size = new Size(232, 104);
			this.pnlStats.TabIndex = 4;
			this.pnlStats.Visible = false;
			//
			// lblBytesCompr_1
			//
			this.lblBytesCompr_1.BackColor = SystemColors.Highlight;
			this.lblBytesCompr_1.Cursor = Cursors.Default;
			this.lblBytesCompr_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblBytesCompr_1.ForeColor = SystemColors.HighlightText;
			this.lblBytesCompr_1.Location = new Point(96, 80);
			this.lblBytesCompr_1.Name = "lblBytesCompr_1";
			this.lblBytesCompr_1.RightToLeft = RightToLeft.No;
			this.lblBytesCompr_1.Size = new Size(57, 17);
			this.lblBytesCompr_1.TabIndex = 13;
			this.lblBytesCompr_1.Text = "0";
			this.lblBytesCompr_1.TextAlign = ContentAlignment.TopRight;
			//
			// lblVocs_1
			//
			this.lblVocs_1.BackColor = SystemColors.Highlight;
			this.lblVocs_1.Cursor = Cursors.Default;
			this.lblVocs_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblVocs_1.ForeColor = SystemColors.HighlightText;
			this.lblVocs_1.Location = new Point(96, 64);
			this.lblVocs_1.Name = "lblVocs_1";
			this.lblVocs_1.RightToLeft = RightToLeft.No;
			this.lblVocs_1.Size = new Size(57, 17);
			this.lblVocs_1.TabIndex = 10;
			this.lblVocs_1.Text = "0";
			this.lblVocs_1.TextAlign = ContentAlignment.TopRight;
			//
			// lblFiles_1
			//
			this.lblFiles_1.BackColor = SystemColors.Highlight;
			this.lblFiles_1.Cursor = Cursors.Default;
			this.lblFiles_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblFiles_1.ForeColor = SystemColors.HighlightText;
			this.lblFiles_1.Location = new Point(96, 48);
			this.lblFiles_1.Name = "lblFiles_1";
			this.lblFiles_1.RightToLeft = RightToLeft.No;
			this.lblFiles_1.Size = new Size(57, 17);
			this.lblFiles_1.TabIndex = 7;
			this.lblFiles_1.Text = "0";
			this.lblFiles_1.TextAlign = ContentAlignment.TopRight;
			//
			// lblFolders_1
			//
			this.lblFolders_1.BackColor = SystemColors.Highlight;
			this.lblFolders_1.Cursor = Cursors.Default;
			this.lblFolders_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblFolders_1.ForeColor = SystemColors.HighlightText;
			this.lblFolders_1.Location = new Point(96, 32);
			this.lblFolders_1.Name = "lblFolders_1";
			this.lblFolders_1.RightToLeft = RightToLeft.No;
			this.lblFolders_1.Size = new Size(57, 17);
			this.lblFolders_1.TabIndex = 4;
			this.lblFolders_1.Text = "0";
			this.lblFolders_1.TextAlign = ContentAlignment.TopRight;
			//
			// lblSelection
			//
			this.lblSelection.BackColor = SystemColors.Highlight;
			this.lblSelection.Cursor = Cursors.Default;
			this.lblSelection.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblSelection.ForeColor = SystemColors.HighlightText;
			this.lblSelection.Location = new Point(96, 8);
			this.lblSelection.Name = "lblSelection";
			this.lblSelection.RightToLeft = RightToLeft.No;
			this.lblSelection.Size = new Size(57, 17);
			this.lblSelection.TabIndex = 1;
			this.lblSelection.Text = "Auswahl§01978§";
			this.lblSelection.TextAlign = ContentAlignment.TopRight;
			//
			// lblStat
			//
			this.lblStat.AutoSize = true;
			this.lblStat.BackColor = SystemColors.Highlight;
			this.lblStat.Cursor = Cursors.Default;
			this.lblStat.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblStat.ForeColor = SystemColors.HighlightText;
			this.lblStat.Location = new Point(8, 8);
			this.lblStat.Name = "lblStat";
			this.lblStat.RightToLeft = RightToLeft.No;
			this.lblStat.Size = new Size(94, 14);
			this.lblStat.TabIndex = 0;
			this.lblStat.Text = "Statistik§01979§";
			//
			// lblBytesCompr_0
			//
			this.lblBytesCompr_0.BackColor = SystemColors.Highlight;
			this.lblBytesCompr_0.Cursor = Cursors.Default;
			this.lblBytesCompr_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblBytesCompr_0.ForeColor = SystemColors.HighlightText;
			this.lblBytesCompr_0.Location = new Point(160, 80);
			this.lblBytesCompr_0.Name = "lblBytesCompr_0";
			this.lblBytesCompr_0.RightToLeft = RightToLeft.No;
			this.lblBytesCompr_0.Size = new Size(57, 17);
			this.lblBytesCompr_0.TabIndex = 14;
			this.lblBytesCompr_0.Text = "0";
			this.lblBytesCompr_0.TextAlign = ContentAlignment.TopRight;
			//
			// lblBytesComprCapt
			//
			this.lblBytesComprCapt.AutoSize = true;
			this.lblBytesComprCapt.BackColor = SystemColors.Highlight;
			this.lblBytesComprCapt.Cursor = Cursors.Default;
			this.lblBytesComprCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblBytesComprCapt.ForeColor = SystemColors.HighlightText;
			this.lblBytesComprCapt.Location = new Point(8, 80);
			this.lblBytesComprCapt.Name = "lblBytesComprCapt";
			this.lblBytesComprCapt.RightToLeft = RightToLeft.No;
			this.lblBytesComprCapt.Size = new Size(93, 14);
			this.lblBytesComprCapt.TabIndex = 12;
			this.lblBytesComprCapt.Text = "Kilobytes§01980§";
			//
			// lblVocs_0
			//
			this.lblVocs_0.BackColor = SystemColors.Highlight;
			this.lblVocs_0.Cursor = Cursors.Default;
			this.lblVocs_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblVocs_0.ForeColor = SystemColors.HighlightText;
			this.lblVocs_0.Location = new Point(160, 64);
			this.lblVocs_0.Name = "lblVocs_0";
			this.lblVocs_0.RightToLeft = RightToLeft.No;
			this.lblVocs_0.Size = new Size(57, 17);
			this.lblVocs_0.TabIndex = 11;
			this.lblVocs_0.Text = "0";
			this.lblVocs_0.TextAlign = ContentAlignment.TopRight;
			//
			// lblFiles_0
			//
			this.lblFiles_0.BackColor = SystemColors.Highlight;
			this.lblFiles_0.Cursor = Cursors.Default;
			this.lblFiles_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblFiles_0.ForeColor = SystemColors.HighlightText;
			this.lblFiles_0.Location = new Point(160, 48);
			this.lblFiles_0.Name = "lblFiles_0";
			this.lblFiles_0.RightToLeft = RightToLeft.No;
			this.lblFiles_0.Size = new Size(57, 17);
			this.lblFiles_0.TabIndex = 8;
			this.lblFiles_0.Text = "0";
			this.lblFiles_0.TextAlign = ContentAlignment.TopRight;
			//
			// lblFolders_0
			//
			this.lblFolders_0.BackColor = SystemColors.Highlight;
			this.lblFolders_0.Cursor = Cursors.Default;
			this.lblFolders_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblFolders_0.ForeColor = SystemColors.HighlightText;
			this.lblFolders_0.Location = new Point(160, 32);
			this.lblFolders_0.Name = "lblFolders_0";
			this.lblFolders_0.RightToLeft = RightToLeft.No;
			this.lblFolders_0.Size = new Size(57, 17);
			this.lblFolders_0.TabIndex = 5;
			this.lblFolders_0.Text = "0";
			this.lblFolders_0.TextAlign = ContentAlignment.TopRight;
			//
			// lblTable
			//
			this.lblTable.BackColor = SystemColors.Highlight;
			this.lblTable.Cursor = Cursors.Default;
			this.lblTable.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblTable.ForeColor = SystemColors.HighlightText;
			this.lblTable.Location = new Point(160, 8);
			this.lblTable.Name = "lblTable";
			this.lblTable.RightToLeft = RightToLeft.No;
			this.lblTable.Size = new Size(57, 17);
			this.lblTable.TabIndex = 2;
			this.lblTable.Text = "Tabelle§01981§";
			this.lblTable.TextAlign = ContentAlignment.TopRight;
			//
			// lblVocsCapt
			//
			this.lblVocsCapt.AutoSize = true;
			this.lblVocsCapt.BackColor = SystemColors.Highlight;
			this.lblVocsCapt.Cursor = Cursors.Default;
			this.lblVocsCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblVocsCapt.ForeColor = SystemColors.HighlightText;
			this.lblVocsCapt.Location = new Point(8, 64);
			this.lblVocsCapt.Name = "lblVocsCapt";
			this.lblVocsCapt.RightToLeft = RightToLeft.No;
			this.lblVocsCapt.Size = new Size(102, 14);
			this.lblVocsCapt.TabIndex = 9;
			this.lblVocsCapt.Text = "V+einträge§01982§";
			//
			// lblFilesCapt
			//
			this.lblFilesCapt.AutoSize = true;
			this.lblFilesCapt.BackColor = SystemColors.Highlight;
			this.lblFilesCapt.Cursor = Cursors.Default;
			this.lblFilesCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblFilesCapt.ForeColor = SystemColors.HighlightText;
			this.lblFilesCapt.Location = new Point(8, 48);
			this.lblFilesCapt.Name = "lblFilesCapt";
			this.lblFilesCapt.RightToLeft = RightToLeft.No;
			this.lblFilesCapt.Size = new Size(85, 14);
			this.lblFilesCapt.TabIndex = 6;
			this.lblFilesCapt.Text = "Dateien§01983§";
			//
			// lblFoldersCapt
			//
			this.lblFoldersCapt.AutoSize = true;
			this.lblFoldersCapt.BackColor = SystemColors.Highlight;
			this.lblFoldersCapt.Cursor = Cursors.Default;
			this.lblFoldersCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblFoldersCapt.ForeColor = SystemColors.HighlightText;
			this.lblFoldersCapt.Location = new Point(8, 32);
			this.lblFoldersCapt.Name = "lblFoldersCapt";
			this.lblFoldersCapt.RightToLeft = RightToLeft.No;
			this.lblFoldersCapt.Size = new Size(96, 14);
			this.lblFoldersCapt.TabIndex = 3;
			this.lblFoldersCapt.Text = "Sprachen§01984§";
			//
			// txtFileInfo
			//
			this.txtFileInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtFileInfo.BackColor = SystemColors.Highlight;
			this.txtFileInfo.BorderStyle = BorderStyle.None;
			this.txtFileInfo.Font = new Font("Arial", 8.25F);
			this.txtFileInfo.ForeColor = SystemColors.HighlightText;
			this.txtFileInfo.Location = new Point(8, 56);
			this.txtFileInfo.Multiline = true;
			this.txtFileInfo.Name = "txtFileInfo";
			this.txtFileInfo.ReadOnly = true;
			this.txtFileInfo.ScrollBars = ScrollBars.Vertical;
			this.txtFileInfo.Size = new Size(216, 156);
			this.txtFileInfo.TabIndex = 1;
			this.txtFileInfo.TabStop = false;
			this.txtFileInfo.TextChanged += new EventHandler(this.txtFileInfo_TextChanged);
			//
			// lblFolder
			//
			this.lblFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblFolder.BackColor = SystemColors.Highlight;
			this.lblFolder.Cursor = Cursors.Default;
			this.lblFolder.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblFolder.ForeColor = SystemColors.HighlightText;
			this.lblFolder.Location = new Point(8, 11);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.RightToLeft = RightToLeft.No;
			this.lblFolder.Size = new Size(136, 17);
			this.lblFolder.TabIndex = 2;
			//
			// lblWeb
			//
			this.lblWeb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblWeb.AutoSize = true;
			this.lblWeb.BackColor = SystemColors.Highlight;
			this.lblWeb.Cursor = Cursors.Default;
			this.lblWeb.Font = new Font("Arial", 9.75F, FontStyle.Bold);
			this.lblWeb.ForeColor = SystemColors.HighlightText;
			this.lblWeb.Location = new Point(197, 16);
			this.lblWeb.Name = "lblWeb";
			this.lblWeb.RightToLeft = RightToLeft.No;
			this.lblWeb.Size = new Size(272, 16);
			this.lblWeb.TabIndex = 1;
			this.lblWeb.Text = "Im Internet verfügbare &V+dateien:§01985§";
			this.lblWeb.Visible = false;
			//
			// lblNoFiles
			//
			this.lblNoFiles.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblNoFiles.BackColor = SystemColors.Highlight;
			this.lblNoFiles.Cursor = Cursors.Default;
			this.lblNoFiles.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblNoFiles.ForeColor = SystemColors.HighlightText;
			this.lblNoFiles.Location = new Point(200, 40);
			this.lblNoFiles.Name = "lblNoFiles";
			this.lblNoFiles.RightToLeft = RightToLeft.No;
			this.lblNoFiles.Size = new Size(192, 81);
			this.lblNoFiles.TabIndex = 3;
			this.lblNoFiles.Text = "#";
			this.lblNoFiles.Visible = false;
			//
			// cmdOK
			//
			this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdOK.BackColor = SystemColors.Highlight;
			this.cmdOK.Cursor = Cursors.Default;
			this.cmdOK.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.cmdOK.ForeColor = SystemColors.HighlightText;
			this.cmdOK.Location = new Point(512, 508);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.RightToLeft = RightToLeft.No;
			this.cmdOK.Size = new Size(112, 25);
			this.cmdOK.TabIndex = 10;
			this.cmdOK.Text = "S&chließen§01986§";
			this.cmdOK.UseVisualStyleBackColor = false;
			this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
			//
			// lvwWeb
			//
			this.lvwWeb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lvwWeb.Font = new Font("Arial", 8.25F);
			this.lvwWeb.FullRowSelect = true;
			this.lvwWeb.GridLines = true;
			this.lvwWeb.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lvwWeb.Location = new Point(200, 40);
			this.lvwWeb.Name = "lvwWeb";
			this.lvwWeb.Size = new Size(192, 492);
			this.lvwWeb.TabIndex = 2;
			this.lvwWeb.UseCompatibleStateImageBehavior = false;
			this.lvwWeb.View = View.Details;
			this.lvwWeb.VirtualMode = true;
			this.lvwWeb.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.lvwWeb_DrawColumnHeader);
			this.lvwWeb.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.lvwWeb_ItemSelectionChanged);
			this.lvwWeb.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.lvwWeb_RetrieveVirtualItem);
			this.lvwWeb.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(this.lvwWeb_VirtualItemsSelectionRangeChanged);
			this.lvwWeb.Layout += new LayoutEventHandler(this.lvwWeb_Layout);
			//
			// pnlWebFile
			//
			this.pnlWebFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pnlWebFile.Controls.Add(this.lblFileName);
			this.pnlWebFile.Controls.Add(this.cmdPreview);
			this.pnlWebFile.Controls.Add(this.txtFileInfo);
			this.pnlWebFile.Controls.Add(this.lblFolder);
			this.pnlWebFile.Font = new Font("Arial", 8.25F);
			this.pnlWebFile.Location = new Point(400, 112);
			this.pnlWebFile.Name = "pnlWebFile";
			this.pnlWebFile.Size = new Size(232, 212);
			this.pnlWebFile.TabIndex = 5;
			//
			// lblFileName
			//
			this.lblFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblFileName.BackColor = SystemColors.Highlight;
			this.lblFileName.Cursor = Cursors.Default;
			this.lblFileName.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblFileName.ForeColor = SystemColors.HighlightText;
			this.lblFileName.Location = new Point(8, 31);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.RightToLeft = RightToLeft.No;
			this.lblFileName.Size = new Size(216, 17);
			this.lblFileName.TabIndex = 0;
			//
			// tmrDownloadManager
			//
			this.tmrDownloadManager.Tick += new EventHandler(this.tmrDownloadManager_Tick);
			//
			// lblDownloadManagerStatus
			//
			this.lblDownloadManagerStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.lblDownloadManagerStatus.BackColor = SystemColors.Highlight;
			this.lblDownloadManagerStatus.Cursor = Cursors.Default;
			this.lblDownloadManagerStatus.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblDownloadManagerStatus.ForeColor = SystemColors.HighlightText;
			this.lblDownloadManagerStatus.Location = new Point(398, 456);
			this.lblDownloadManagerStatus.Name = "lblDownloadManagerStatus";
			this.lblDownloadManagerStatus.RightToLeft = RightToLeft.No;
			this.lblDownloadManagerStatus.Size = new Size(234, 14);
			this.lblDownloadManagerStatus.TabIndex = 7;
			this.lblDownloadManagerStatus.Text = "#";
			//
			// cmdDownload
			//
			this.cmdDownload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdDownload.BackColor = SystemColors.Highlight;
			this.cmdDownload.Cursor = Cursors.Default;
			this.cmdDownload.Enabled = false;
			this.cmdDownload.Font = new Font("Arial", 8.25F, FontStyle.Bold);
			this.cmdDownload.ForeColor = SystemColors.HighlightText;
			this.cmdDownload.Location = new Point(401, 475);
			this.cmdDownload.Name = "cmdDownload";
			this.cmdDownload.RightToLeft = RightToLeft.No;
			this.cmdDownload.Size = new Size(224, 29);
			this.cmdDownload.TabIndex = 8;
			this.cmdDownload.Text = "&Download starten§10156§";
			this.cmdDownload.UseVisualStyleBackColor = false;
			this.cmdDownload.Click += new EventHandler(this.cmdDownload_Click);
			//
			// wImportWeb
			//
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = SystemColors.Highlight;
			this.ClientSize = new Size(634, 540);
			this.Controls.Add(this.cmdDownload);
			this.Controls.Add(this.cmdStop);
			this.Controls.Add(this.lblDownloadManagerStatus);
			this.Controls.Add(this.pnlWebFile);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.pnlGroupAndNews);
			this.Controls.Add(this.pnlStats);
			this.Controls.Add(this.lvwWeb);
			this.Controls.Add(this.lblNoFiles);
			this.Controls.Add(this.lblWeb);
			this.Controls.Add(this.pnlInfo);
			this.Cursor = Cursors.Default;
			this.ForeColor = SystemColors.HighlightText;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wImportWeb";
			this.RightToLeft = RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
			this.Activated += new EventHandler(this.Form_Activated);
			this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
			this.Load += new EventHandler(this.Form_Load);
			this.Shown += new EventHandler(this.Form_Shown);
			this.KeyPress += new KeyPressEventHandler(this.Form_KeyPress);
			this.pnlInfo.ResumeLayout(false);
			this.pnlInfo.PerformLayout();
			this.pnlGroupAndNews.ResumeLayout(false);
			this.pnlLocation.ResumeLayout(false);
			this.pnlLocation.PerformLayout();
			this.pnlSubmit.ResumeLayout(false);
			this.pnlSubmit.PerformLayout();
			this.pnlNews.ResumeLayout(false);
			this.pnlNews.PerformLayout();
			this.pnlGroup.ResumeLayout(false);
			this.pnlGroup.PerformLayout();
			this.pnlFilter.ResumeLayout(false);
			this.pnlFilter.PerformLayout();
			this.pnlSort.ResumeLayout(false);
			this.pnlSort.PerformLayout();
			this.pnlStats.ResumeLayout(false);
			this.pnlStats.PerformLayout();
			this.pnlWebFile.ResumeLayout(false);
			this.pnlWebFile.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

#endregion "  "

#region "    Constants und Variablen"

		/// <summary>
		/// The two non-wiki fractions add up to 1.0, as do the four wiki fractions. Together they
		/// share the width left after the fixed columns.
		/// </summary>
		const float mfWIDTH_COL_FOLDER = 0.4f;
		const float mfWIDTH_COL_FILE = 0.6f;

		const float mfWIDTH_COL_WIKI_TARGET_GROUP = 0.1f;
		const float mfWIDTH_COL_WIKI_FOLDER = 0.25f;
		const float mfWIDTH_COL_WIKI_FILE = 0.4f;
		const float mfWIDTH_COL_WIKI_SOURCE = 0.25f;
		/// <summary>
		/// The four fixed column widths, in unscaled pixels, add up to 52 + 72 + 44 + 20 = 188.
		/// That is the constant subtracted in both the constructor and lvwWeb_Layout.
		/// </summary>
		const int miWIDTH_COL_NVOC_px = 52;
		const int miWIDTH_COL_DATE_px = 72;
		const int miWIDTH_COL_DPM_px = 44;
		const int miWIDTH_COL_LOADED_px = 20;
		const int miWIDTH_VSC_px = 24;
		/// <summary>
		/// Lower bound, scaled, applied to each proportional column when the remaining width is
		/// small or negative.
		/// </summary>
		const int miWIDTH_MIN_px = 40;

		private Core.cUI mUI;
		private cSessionWin mSession;

		/// <summary>
		/// Read by the Size and ClientSize setters, and checked by the change, layout, timer and
		/// wiki handlers before they act.
		/// </summary>
		private bool mbInitializeDone;
		
		private cControlsV7Win mControlsV7;
		
		private const int miSTART_WIDTH_px = 896;
		private const int miSTART_HEIGHT_px = 800;
		
		private const int miSTART_WIDTH_WIKI_px = 1024;
		private const int miSTART_HEIGHT_WIKI_px = 800;

		private Core.UI.cTxtDate mTxtDate;
		private ComboBox[] mcboSortWeb;
		private Label[] mlblBytesCompr;
		private Label[] mlblFiles;
		private Label[] mlblFolders;
		private Label[] mlblVocs;
		private System.DateTime mtWebDirDownloadStart;

		/// <summary>
		/// mbChanging silences the sort, filter and group handlers while values are set from code.
		/// The two list flags do the same during refills of lstFolder and lstWikiRefs, and the last
		/// flag blocks re-entry during the check-all shortcut.
		/// </summary>
		private bool mbChanging;
		private bool mbChangingLstFolder;
		private bool mbChangingLstWikiRefs;
		private bool mbLstFolderCheckAllBusy_DEV;

#endregion "  "

#region "  "

		private void RefreshLstFolder()
		{
			// The flag keeps lstFolder_SelectedValueChanged from reacting while the list is being
			// refilled.
			mbChangingLstFolder = true;
			cCheckedListWin<cImportWebFolder>.ToLst(mU.Folders, lstFolder, true);
			mbChangingLstFolder = false;
		}
		
		private void LstGroupSetItemsChecked(cWinOptImportWebGroup vGroup)
		{
			int i;
			
			// An empty group list has nothing to check, so only the selection is reset.
			if (lstGroup.Items.Count <= 0)
			{
				gF.SetLst(lstGroup, -1);
				return;
			}
			
			mbChanging = true;
			
			for (i = 0; i < lstGroup.Items.Count; i++)
			{
				// An empty saved group means every group is checked.
				bool bValue = vGroup.IsEmpty || vGroup.Contains(lstGroup.Items[i].ToString());
				lstGroup.SetItemChecked(i, bValue);
			}
			mbChanging = false;
			
			gF.SetLst(lstGroup, -1);
		}
		
		/// <summary>
		/// Returns every listed wiki, checked or not. WebDirLoad uses it to compute the folders.
		/// </summary>
		private System.Collections.Generic.List<cWikiRef> LstWikiRefItems
		{
			get
			{
				
				var vWikiRefs = new System.Collections.Generic.List<cWikiRef>();
				foreach (var it in lstWikiRefs.Items)
				{
					// The root caption entry is skipped by this type test.
					if (it is cWikiRefItem)
						vWikiRefs.Add(((cWikiRefItem)it).WikiRef);
				}
				
				return vWikiRefs;
			}
		}
		
		/// <summary>
		/// Returns only the checked wikis. It is used for filtering in WebDirShow and for queuing
		/// wiki download tasks in the tick.
		/// </summary>
		private System.Collections.Generic.List<cWikiRef> LstWikiRefCheckedItems
		{
			get
			{
				var vWikiRefs = new System.Collections.Generic.List<cWikiRef>();
				foreach (var it in lstWikiRefs.CheckedItems)
				{
					if (it is cWikiRefItem)
						vWikiRefs.Add(((cWikiRefItem)it).WikiRef);
				}
				return vWikiRefs;
			}
		}

		private System.Collections.Generic.List<string> LstGroupCheckedItems
		{
			get
			{
				var vItems = new System.Collections.Generic.List<string>() {};
				if (lstGroup.Items.Count <= 0)
				{
					return vItems;
				}
				
				for (int i = 0; i < lstGroup.Items.Count; i++)
				{
					// With the group panel hidden, every group counts as checked, so no group can
					// be filtered out unseen.
					if (lstGroup.GetItemChecked(i) || !mSession.mShow.ImportWeb_Group)
					{
						string s = lstGroup.Items[i].ToString();
						// A group name is added once even if it appears more than once.
						if (!vItems.Contains(s)) vItems.Add(s);
					}
				}
				return vItems;
			}
		}

		private cWikiRef LstWikiRefsSelectedWikiRef
		{
			get
			{
				// Index 0 is the root caption, not a cWikiRefItem, so it never counts as a
				// selected wiki.
				if (lstWikiRefs.SelectedIndex <= 0 || lstWikiRefs.SelectedItem == null) return null;
				return ((cWikiRefItem)lstWikiRefs.SelectedItem).WikiRef;          
			}
		}

		/// <summary>
		/// Statistics follow the selection. File details show only for exactly one selected row and
		/// are cleared otherwise.
		/// </summary>
		private void LvwWeb_ItemSelectionChanged()
		{
			// Passing true asks mU for the stats of the selected rows, which fill the index-1
			// labels.
			ShowWebDirStat(mU.WebDirStat(true, LvwWebSelectedIndices));
			
			int iSelectedCount = lvwWeb.SelectedIndices.Count;
			
			cmdDownload.Enabled = iSelectedCount > 0;
			if (iSelectedCount == 1)
			{
				ShowWebFileInfo(mU.WebDirFile(lvwWeb.SelectedIndices[0]));
			}
			else
			{
				ShowWebFileInfo(null);
			}
		}
		
		private void ShowWebDirStat(Core.Online.uImportWeb.cStat vStat)
		{
			// Index 1 is the selection column (the _1 labels under "Auswahl") and index 0 is the
			// whole table. Bytes are shown in kilobytes, so 2048 bytes shows as 2.
			int iIndex = vStat.IsSelection ? 1 : 0;
			mlblFolders[iIndex].Text = gV.CultStr(vStat.FolderCount, true);
			mlblFiles[iIndex].Text = gV.CultStr(vStat.FileCount, true);
			mlblVocs[iIndex].Text = gV.CultStr(vStat.VocCount, true);
			mlblBytesCompr[iIndex].Text = gV.CultStr(gV.DivRound(vStat.CompressedBytesCount, 1024), true);
		}
		
		/// <summary>
		/// Built anew from lstFolder's current check marks on every read.
		/// </summary>
		private Core.UI.cCheckedList<cImportWebFolder> LstFolderCheckedList
		{
			get
			{
				return cCheckedListWin<cImportWebFolder>.FromLst(lstFolder, true, -1, false);
			}
		}
		
		private void ShowWebFileInfo(cWebDirFile vFile)
		{
			// Called for null as well, so a stale preview URL is cleared.
			bool bCanPreview = mU.SetPreviewUrl(vFile);
			
			if (vFile == null)
			{
				lblFolder.Text = "";
				lblFileName.Text = "";
				txtFileInfo.Text = "";
				cmdPreview.Visible = false;
			}
			else
			{
				lblFolder.Text = vFile.msFolder;
				lblFileName.Text = gM.NoSuffixVTCur(vFile.msFile);
				txtFileInfo.Text = vFile.Info(mU.AllowsWikiDownload, mUI);
				cmdPreview.Visible = bCanPreview && mSession.mShow.ImportWeb_Preview;
			}
		}
		
		private void HideForm()
		{
			// Emptying the virtual list first means no RetrieveVirtualItem requests arrive for
			// rows while the form is hidden.
			lvwWeb.VirtualListSize = 0;
			mSession.W.FormHide(this, Core.cForms.nForm.ImportWeb, true);
		}
		
		/// <summary>
		/// Stacks a visible panel downwards from viTop_px and returns the next free top. Example:
		/// pnlSort, 80 px high at 0, returns 80 for pnlFilter.
		/// </summary>
		private static int ShowPanel(Panel vpnlNN, bool vbVisible, int viTop_px)
		{
			if (vbVisible)
			{
				vpnlNN.Top = viTop_px;
				vpnlNN.Visible = true;
				return vpnlNN.Bottom;
			}
			else
			{
				vpnlNN.Visible = false;
				return viTop_px;
			}
		}

		/// <summary>
		/// Stacks upwards from viBottom_px and returns the new bottom edge. A hidden panel leaves
		/// it unchanged.
		/// </summary>
		private static int ShowPanelRev(Panel vpnlNN, bool vbVisible, int viBottom_px)
		{
			if (vbVisible)
			{
				viBottom_px -= vpnlNN.Height;
				vpnlNN.Top = viBottom_px;
				vpnlNN.Visible = true;
			}
			else
			{
				vpnlNN.Visible = false;
			}
			
			return viBottom_px;
		}

		/// <summary>
		/// Sort and filter stack from the top, location and news stack from the bottom. pnlGroup
		/// fills the gap between them, and pnlSubmit is always hidden here.
		/// </summary>
		private void ShowGroupAndNewsPanels()
		{
			Core.Access.cShow oShow = mSession.mShow;
			
			int iTop_px = pnlSort.Top;
			iTop_px = ShowPanel(pnlSort, oShow.ImportWeb_Sort, iTop_px);
			iTop_px = ShowPanel(pnlFilter, oShow.ImportWeb_Filter, iTop_px);
			int iBottom_px = pnlGroupAndNews.Height;
			// Example: with pnlSort 80 px and pnlFilter 74 px high, and pnlLocation and pnlNews 72
			// px each in a 532 px container, the top ends at 154 and the bottom at 388. pnlGroup
			// then spans 234 px.
			iBottom_px = ShowPanelRev(pnlLocation, true, iBottom_px);
			iBottom_px = ShowPanelRev(pnlNews, oShow.ImportWeb_News, iBottom_px);
			iBottom_px = ShowPanelRev(pnlSubmit, false, iBottom_px);
			
			if (mU.AllowsWikiDownload || oShow.ImportWeb_Group)
			{
				// If the two stacks meet or overlap, pnlGroup keeps its previous bounds.
				if (iTop_px < iBottom_px)
				{
					gF.SetBoundsYAndHeight(pnlGroup, iTop_px, iBottom_px - iTop_px);
					// Both lists fill the panel minus an 8 px margin and are never smaller than 8
					// px.
					gF.SetBoundsSize(lstGroup, Math.Max(pnlGroup.Width - cOS.Pix(8) - lstGroup.Left, cOS.Pix(8)), Math.Max(pnlGroup.Height - cOS.Pix(8) - lstGroup.Top, cOS.Pix(8)));
					gF.SetBoundsSize(lstFolder, Math.Max(pnlGroup.Width - cOS.Pix(8) - lstFolder.Left, cOS.Pix(8)), Math.Max(pnlGroup.Height - cOS.Pix(8) - lstFolder.Top, cOS.Pix(8)));
				}
				else
				{
					gM.UnexpectedCase();
				}
			}
			
			pnlGroup.Visible = mU.AllowsWikiDownload || oShow.ImportWeb_Group;
		}

		

		private System.Collections.Generic.List<int> LvwWebSelectedIndices
		{
			get
			{
				ListView.SelectedIndexCollection oSIC = lvwWeb.SelectedIndices;
				// May be null, in which case callers receive null instead of an empty list.
				if (oSIC == null) return null;
				
				var vItems = new System.Collections.Generic.List<int>(oSIC.Count);
				foreach (var s in oSIC) vItems.Add((int)s);
				return vItems;
			}
		}
		
		
		private void WebDirLoad()
		{
			// A false result hands over to OK, which stops the timer, saves the options and hides
			// the form.
			if (!mU.WebDirLoadCommon())
			{
				OK();
			}
			
			// Wiki mode recomputes the folders from all listed wikis and keeps the current folder
			// checks. Otherwise lstGroup is refilled and its checks are set from the saved
			// options.
			if (mU.AllowsWikiDownload)
			{
				mU.CalcFolders(LstWikiRefItems, LstFolderCheckedList);
				RefreshLstFolder();
			}
			else
			{
				lstGroup.Items.Clear();
				lstGroup.Items.AddRange(mU.CalcGroups());
				LstGroupSetItemsChecked(mSession.mWinOpt.mImportWeb.mGroup);
			}
			FindLoadedWebDirFiles();
		}
		
		private void WebDirShow()
		{
			// Both overloads of WebDirShow2 return the number of rows left to display after
			// filtering.
			int iCount = 0;
			if (mU.AllowsWikiDownload)
			{
				// Entry 0 of lstWikiRefs is the root caption added by RefreshLstWikiRef. Its check
				// mark means all wikis are selected.
				bool select_all = lstWikiRefs.Items.Count > 0 && lstWikiRefs.GetItemChecked(0);
				iCount = mU.WebDirShow2(chkFilterDate.Checked, mTxtDate.DateValue, chkFilterNew.Checked, select_all, LstWikiRefCheckedItems, LstFolderCheckedList);
			}
			else
			{
				iCount = mU.WebDirShow2(chkFilterDate.Checked, mTxtDate.DateValue, chkFilterNew.Checked, LstGroupCheckedItems);
			}
			
			if (iCount == 0)
			{
				lvwWeb.VirtualListSize = 0;
				lvwWeb.Visible = false;
				
				// The no-files hint shows only when files exist but the filters hide all of them.
				// An empty index shows neither the list nor the hint.
				lblNoFiles.Visible = mU.WebDirFileCount > 0;
				return;
			}
			
			lblNoFiles.Visible = false;
			// Selection starts empty on the new list. LvwWeb_ItemSelectionChanged below enables
			// the button again once rows are selected.
			cmdDownload.Enabled = false;
			
			lvwWeb.Visible = true;
			lvwWeb.VirtualListSize = iCount;
			
			// Toggling Scrollable off and on makes the control rebuild its scroll bars for the new
			// VirtualListSize. Removing the pair can leave scroll bars that still match the old
			// row count.
			lvwWeb.Scrollable = false;
			lvwWeb.Scrollable = true;
			lvwWeb.Refresh();
			
			gF.SetCtrVisible(lvwWeb, true);
			// Passing false gives the table totals for the index-0 labels. The selection stats
			// follow from LvwWeb_ItemSelectionChanged.
			ShowWebDirStat(mU.WebDirStat(false, null));
			LvwWeb_ItemSelectionChanged();
		}
		
		private void WebDirSort()
		{
			Core.Online.uImportWeb.nSortCrit[] ash = new Core.Online.uImportWeb.nSortCrit[2];
			
			for (int Index = 0; Index <= 1; Index++)
			{
				// The sort criterion is the combo index cast straight to nSortCrit. The order of
				// the names in resource 1992 must match that enum, and item 0 ("----------") means
				// no criterion.
				ash[Index] = (Core.Online.uImportWeb.nSortCrit) mcboSortWeb[Index].SelectedIndex;
			}
			// mU reorders its display list. The callers run WebDirShow afterwards to redraw it.
			mU.WebDirSort2(ash);
		}
		
		/// <summary>
		/// The getter turns the selected display indexes into file hashes, which stay valid when
		/// the list is reloaded or reordered. The setter maps them back to rows.
		/// </summary>
		private cHashItems<cWebDirFileHashItem> CurLvwWebSelection
		{
			get
			{
				return mU.CurLvwWebSelection2(LvwWebSelectedIndices);
			}
			
			set
			{
				// Only marks matching rows as selected and clears nothing. It relies on WebDirShow
				// having just emptied the selection.
				for (int i = 0; i < lvwWeb.Items.Count; i++)
				{
					if (mU.SelectLvwWebItem(i, value))
					{
						lvwWeb.Items[i].Selected = true;
					}
				}
			}
		}
		
		
		private void OK()
		{
			// The timer is stopped first, so no tick runs against the form while it is being
			// hidden.
			tmrDownloadManager.Enabled = false;
			mU.OK2();
			// Options are saved before the form is hidden and the virtual list is emptied, while
			// the controls still hold the user's choices.
			ToWinOpt(mSession.mWinOpt.mImportWeb);
			HideForm();
		}

		private void RefreshLstWikiRef()
		{
			mbChangingLstWikiRefs = true;
			lstWikiRefs.Items.Clear();
			// The root entry is added checked, so a fresh list starts with every wiki selected.
			lstWikiRefs.Items.Add(Core.Online.uImportWeb.DownloadRootCaption(false), true);
			if (mSession.mWikiRefs != null)
			{
				// User wiki references follow the root entry. When mWikiRefs is null, only the
				// root entry is listed.
				cCheckedListWin<cWikiRefItem>.ToLst(mSession.mWikiRefs.ToCheckedList(false, mUI), lstWikiRefs, false);
				gF.SetLst(lstWikiRefs, -1);
			}
			mbChangingLstWikiRefs = false;
		}

		private void FindLoadedWebDirFiles()
		{
			// The previous cursor is restored from the stack after the scan.
			int iOldCursor = gM.OS.CursorToStack();
			gM.OS.CursorSetHourglass();
			
			mU.FindLoadedWebDirFiles2();
			
			// Repaints the virtual rows so that the loaded markers reflect the new scan.
			lvwWeb.Invalidate();
			
			
			gM.OS.CursorFromStack(iOldCursor);
		}

		
#endregion "  "

#region "    Import-Optionen, Zugriff"

		private void FromWinOpt(cWinOptImportWeb vOpt)
		{
			// Suppresses the change handlers while options are restored. Any exception is
			// swallowed, leaving later fields at their current values.
			mbChanging = true;
			try
			{
				chkNewsAuto.Checked = vOpt.mbNewsAuto;
				
				if (gM.mAccess.EnableImportWebSumit)
				{
					chkSubmitAllow.Checked = vOpt.mbSubmitAllow;
					chkSubmitAllow.Visible = true;
					lblSubmitAllow.Visible = true;
				}
				else
				{
					// When submitting is not enabled, consent is forced off and hidden, whatever
					// value was stored.
					chkSubmitAllow.Checked = false;
					chkSubmitAllow.Visible = false;
					lblSubmitAllow.Visible = false;
				}
				
				chkFilterNew.Checked = vOpt.mbFilterNew;
				chkFilterDate.Checked = vOpt.mbFilterDate;
				
				optCommon.Checked = !vOpt.mbPrivate;
				optPrivate.Checked = vOpt.mbPrivate;
				
				for (int Index = 0; Index <= 1; Index++)
				{
					gF.SetCbo(mcboSortWeb[Index], vOpt.mhSortWeb0[Index]);
				}
				
				// The stored date is clamped to mU.mtDATE_MIN through mU.mtDATE_MAX before it is
				// shown.
				txtDate.Text = gV.CultStr(gV.MinMaxDtm(vOpt.mtDate, mU.mtDATE_MIN, mU.mtDATE_MAX), false);
				
				// The saved folder selection is handed to mU before Form_Shown loads the folders.
				mU.FolderSelection = vOpt.msFolderSelection;
			}
			catch
			{
			}
			
			mbChanging = false;
		}
		
		private void ToWinOpt(cWinOptImportWeb vOpt)
		{
			// Fields are written in order, so a failure partway leaves the earlier fields updated
			// and the later ones at their old values.
			try
			{
				vOpt.mbNewsAuto = chkNewsAuto.Checked;
				vOpt.mbSubmitAllow = chkSubmitAllow.Checked;
				vOpt.mbFilterNew = chkFilterNew.Checked;
				vOpt.mbFilterDate = chkFilterDate.Checked;
				vOpt.mbPrivate = optPrivate.Checked;
				
				for (int Index = 0; Index <= 1; Index++)
				{
					// Stored as a short combo index and restored by SetCbo in FromWinOpt.
					vOpt.mhSortWeb0[Index] = (short) mcboSortWeb[Index].SelectedIndex;
				}
				
				
				var oCol = new Core.Settings.cWinOptImportWebGroupBuilder();
				
				// In wiki mode lstGroup stays empty, so an empty group set is saved.
				// LstGroupSetItemsChecked reads an empty set as all groups checked.
				if (lstGroup.Items.Count > 0)
				{
					for (int Index = 0; Index < lstGroup.Items.Count; Index++)
					{
						if (lstGroup.GetItemChecked(Index))
						{
							oCol.Add(gV.ObjStr(lstGroup.Items[Index]));
						}
					}
				}
				
				vOpt.mGroup.SetTo(oCol);
				
				// If the date text does not parse, the exception is swallowed and the remaining
				// fields are not saved.
				vOpt.mtDate = gV.CultDtm(txtDate.Text);
				vOpt.mtNewsDate = mtWebDirDownloadStart;
				
				vOpt.msFolderSelection = mU.FolderSelection;
			}
			catch
			{
			}
		}

#endregion "  "
	}

}
