/*
 * Runs the modal wiki upload dialog and leaves most decisions to the uWikiUpload object mU,
 * turning its results into control states. Show resets the reused form from the show arguments,
 * builds the tab pages, restores saved options and then blocks in ShowModalForm. Upload gets
 * arguments from mU.CmdUpload and starts a BackgroundWorker whose DoWork is in mU.WikiUpload;
 * ProgressChanged and RunWorkerCompleted update the form, and tmrUploadTime shows elapsed time
 * while controls are disabled. mbInitializeDone and mbAllowEvents keep change handlers quiet while
 * code fills the controls. A user close is always cancelled and turned into a hide.
 */
using Vok.Core;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vok.Core.Info;
using Vok.Core.Lang;
using Vok.Core.Online.Wiki;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.GUI.Win.VF;
using Vok.GUI.Win.Lang;

namespace Vok.GUI.Win.Online.Wiki
{
	partial class wWikiUpload : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Form key passed to resources, colors, title, help and modal display helpers.
		/// </summary>
		private const Vok.Core.cForms.nForm meForm = Vok.Core.cForms.nForm.WikiUpload;
		private uWikiUpload mU;
		/// <summary>
		/// Taken from cMonoProblemWin.EarlyInitializeDone right after InitializeComponent and
		/// forced true at the end of the constructor; change handlers and the Size and ClientSize
		/// setters read it.
		/// </summary>
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		/// <summary>
		/// Set only for the duration of Show and cleared when the modal call returns; Form_Shown,
		/// Upload, RefreshWikiRefs, FromWinOpt and ToWinOpt read it without a null check.
		/// </summary>
		private uWikiUpload.cShowArgs mShowArgs;
		/// <summary>
		/// When true, Cancel hides without asking mU.CanCancel. Show sets it for files where
		/// VFIsWikiFile is true, and a completed upload whose result has SuppressCancelWarning also
		/// sets it.
		/// </summary>
		private bool mbCancelWithoutRequest;
		/// <summary>
		/// The current upload worker. Both progress handlers compare sender with it, so a worker
		/// replaced by a new upload or dropped by HideForm or Show no longer updates the form.
		/// </summary>
		private BackgroundWorker mbgwUpload;
		/// <summary>
		/// False while Show fills controls, so RefreshFileName, cboWiki_SelectedIndexChanged and
		/// chkLicenceAgree_CheckedChanged return early.
		/// </summary>
		private bool mbAllowEvents;

		internal wWikiUpload(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uWikiUpload(mSession);
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
				
				cIsoLangSelUI xStandardFolder = new cIsoLangSelWin(cboStandardFolder);
				cIsoLangSelUI xTargetGroup = new cIsoLangSelWin(cboTargetGroup);
				// The four TOC combos are wrapped in name order, so index 0 of the array holds
				// cboTocField_0.
				cTocFieldsUI xTocFields = new cTocFieldsUI(new cTocFieldUI[] { new cTocFieldWin(cboTocField_0), new cTocFieldWin(cboTocField_1), new cTocFieldWin(cboTocField_2), new cTocFieldWin(cboTocField_3) });
				mControlsV7 = new cControlsV7Win(this, null);
				
			cUIWin.Res(mSession, this, ToolTip1, meForm, "");
				mSession.W.ResolveColors(this, meForm);
				LblWikiPageLinkForeColor = false;
				// The wrapped combos are handed to mU before handlers are enabled by the next
				// line.
				mU.New2(xStandardFolder, xTargetGroup, xTocFields);
				mbInitializeDone = true;
		}
		
		internal void Show(uWikiUpload.cShowArgs vArgs)
		{
			mbAllowEvents = false;
			mShowArgs = vArgs;
			// A file where VFIsWikiFile is true can be dismissed without the CanCancel query.
			this.mbCancelWithoutRequest = !vArgs.VFIsWikiFile;

			mU.PrepareShow(vArgs);
				LblFileNameHintSetText(mU.FileNameHintNormal, false);

			// The form is hidden, not closed, between uses, so every Show clears worker, agreement
			// and status left by the previous run.
			mbgwUpload = null;
			chkLicenceAgree.Checked = false;
			cmdUpload.Enabled = false;
			lblPatience.Visible = false;
			lblBorder1.SendToBack();
			lblBorder2.SendToBack();

			string xTitle = vArgs.Title(mUI);
			cFormsWin.SetFrmTitle(this, meForm, xTitle);
			lblTitle.Text = xTitle;
			lblInfo.Text = vArgs.Info(mUI);
			
			lblWiki.Text = vArgs.WikiTask(mUI);
			
			lblStatus.Text = "";
			
			// A file where VFIsWikiFile is true gets a single combo entry for its own wiki.
			// Otherwise the full list is loaded.
			if (vArgs.VFIsWikiFile)
			{
				cboWiki.Items.Clear();
				cboWiki.Items.Add(new cWikiRefItem(vArgs.WikiRef(mSession), mUI));
				gF.SetCbo(cboWiki, 0);
			}
			else
			{
				RefreshWikiRefs();
			}
			
			lblStatus.BackColor = mSession.mColors.Col(cColors.nType.SystemControl);
			rtfInfo.BackColor = mSession.mColors.Col(cColors.nType.SystemWindow);
			rtfInfo.ForeColor = mSession.mColors.Col(cColors.nType.SystemWindowText);
			lblCopyright.BackColor = mSession.mColors.Col(cColors.nType.SystemWindow);
			lblCopyright.ForeColor = mSession.mColors.Col(cColors.nType.SystemWindowText);
			rtfLicence.BackColor = mSession.mColors.Col(cColors.nType.SystemWindow);
			rtfLicence.ForeColor = mSession.mColors.Col(cColors.nType.SystemWindowText);
			
			lblWikiPageLink.Visible = false;
			lblUploadTime.Visible = false;
			
			// The tabs are rebuilt each time: the settings page is added only for files where
			// VFIsWikiFile is false, and the upload page always comes last.
			tabWikiUpload.TabPages.Clear();
			
			if (!vArgs.VFIsWikiFile)
			{
				tabWikiUpload.TabPages.Add(tpgSettings);
			}
			
			tabWikiUpload.TabPages.Add(tpgUpload);
			
			txtContents.Text = vArgs.VFContents(mSession, mUI);
			txtComment.Text = vArgs.VFComment(mUI);
			txtReferences.Text = vArgs.VFReferences(mSession, mUI);
			if (!vArgs.VFIsWikiFile)
			{
				txtFileName.Text = vArgs.VFFileBase;
			}
			
			// Events are re-enabled first so that RefreshFileName inside EnableControls does its
			// work. FromWinOpt then picks the saved wiki and ShowControls loads its texts before
			// the modal loop starts.
			mbAllowEvents = true;
			EnableControls(true);
			FromWinOpt(mSession.mWinOpt.mWikiUpload);
			ShowControls(true);
			mSession.W.ShowModalForm(meForm, this);
			mShowArgs = null;
		}

		private void RefreshWikiRefs()
		{
			// Only valid for files where VFIsWikiFile is false. The combo is refilled and the
			// first entry is selected.
			gM.AssertFalse(mShowArgs.VFIsWikiFile);
			cCheckedListWin<cWikiRefItem>.ToCbo(mShowArgs.WikiRefs((mSession), mUI), cboWiki, true);
			gF.SetCbo(cboWiki, 0);
		}
		
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				// Because these members hide, not override, the base ones, only calls through a
				// wWikiUpload reference, like the designer's ClientSize assignment, reach the
				// helper.
				cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
				base.Size = value;
			}
		}
		public new Size ClientSize
		{
			get
			{
				return base.ClientSize;
			}
			set
			{
				cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
				base.ClientSize = value;
			}
		}
		
		private void Form_Activated(System.Object sender, System.EventArgs e)
		{
			cFormsWin.FormActivated(this, meForm);
		}
		private void Form_Shown(System.Object sender, System.EventArgs e)
		{
			cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();
			// For a file where VFIsWikiFile is true and gV.Confirm(false) is true, the agreement
			// is ticked and the upload starts at once. Ticking the box raises CheckedChanged,
			// which enables cmdUpload.
			if (mShowArgs.VFIsWikiFile)
			{
				mSession.SetHelpTopic(this, cHelp.nTopic.WikiUpload_Refresh);
				gF.SecureSetFocus(chkLicenceAgree);
				if (gV.Confirm(false))
				{
					chkLicenceAgree.Checked = true;
					Upload();
				}
			}
			else
			{
				mSession.SetHelpTopic(this, cHelp.nTopic.WikiUpload_New);
			}
		}
		private void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Escape acts only while cmdCancel is clickable. It is disabled during an upload.
			if (e.KeyChar == (char)(Keys.Escape) && gF.IsClickable(cmdCancel))
			{
				Cancel();
				e.Handled = true;
			}
		}
		private void Form_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closes not started by the user pass through unchanged. A user close while cmdCancel
			// is disabled requests worker cancellation and hides the form; in every user case the
			// close itself is cancelled so the instance survives.
			if (! gF.UserIsClosing(e))
			{
				return;
			}
			if (gF.IsClickable(cmdCancel))
			{
				Cancel();
			}
			else
			{
				BgwUploadCancelAsync();
				HideForm();
			}
			e.Cancel = true;
		}
		private void Form_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			mSession.mHelp.ShowHint(mSession, false);
			// Cancelling the event stops WinForms from entering its context-help cursor mode after
			// the hint is shown.
			e.Cancel = true;
		}
		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			Cancel();
		}
		private void cmdUpload_Click(System.Object sender, System.EventArgs e)
		{
			Upload();
		}

		private void Upload()
		{
			// Files where VFIsWikiFile is false must pass TestFileName first. On failure the
			// settings tab and file name box are shown with the hint as a message box.
			if (! mShowArgs.VFIsWikiFile && ! TestFileName())
			{
				gF.SetTab(tabWikiUpload, tpgSettings);
				gF.SecureSetFocus(txtFileName);
				mUI.MsgBoxWithProgramTitle(lblFileNameHint.Text);
				return;
			}
			// Disabling controls also starts tmrUploadTime. If CmdUpload returns null, the
			// controls are unlocked again and no worker is created.
			EnableControls(false);
			lblWikiPageLink.Visible = false;
			cWikiUploadBgwArgs xArgs = mU.CmdUpload(txtFileName.Text, txtContents.Text, txtComment.Text, txtReferences.Text, CurWikiRef);
			if (xArgs == null)
			{
				EnableControls(true);
				return;
			}
			// A fresh worker per upload; assigning it makes any earlier worker's late events fail
			// the ReferenceEquals checks.
			mbgwUpload = new BackgroundWorker();
			mbgwUpload.WorkerReportsProgress = true;
			mbgwUpload.WorkerSupportsCancellation = true;
			mbgwUpload.DoWork += mU.WikiUpload.bgwUpload_DoWork;
			mbgwUpload.ProgressChanged += bgwUpload_ProgressChanged;
			mbgwUpload.RunWorkerCompleted += bgwUpload_RunWorkerCompleted;
			mbgwUpload.RunWorkerAsync(xArgs);
		}

		private void HideForm()
		{
			// Clearing the field makes events from a still-running worker be ignored. The timer is
			// stopped before the form is hidden.
			mbgwUpload = null;
			tmrUploadTime.Enabled = false;
			mSession.W.FormHide(this, meForm, false);
		}
		private void cboWiki_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (! mbInitializeDone)
			{
				return;
			}
			// A negative index only refreshes controls, and ShowControls then hides the tabs.
			// Events during Show setup and for files where VFIsWikiFile is true stop at the next
			// check.
			if (cboWiki.SelectedIndex < 0)
			{
				ShowControls(true);
				return;
			}
			if (! mbAllowEvents || mShowArgs.VFIsWikiFile)
			{
				return;
			}
			cWikiRef xWikiRef = CurWikiRef;
			// Choosing the new-wiki entry opens the settings dialog at once.
			if (xWikiRef.meType == cWikiRef.nType.CreateNew)
			{
				EditWikiRef(xWikiRef);
			}
			ShowControls(true);
		}
		private void cmdWikiRef_Click(System.Object sender, System.EventArgs e)
		{
			if (cboWiki.SelectedIndex < 0)
			{
				return;
			}
			cWikiRef xWikiRef = CurWikiRef;
			EditWikiRef(xWikiRef);
			
			// EditWikiRef may reload the list and select index 0, so the entry whose base URL
			// matches the edited reference is selected again.
			if (xWikiRef != null)
			{
				var loopTo = cboWiki.Items.Count - 1;
				for (int i = 0; i <= loopTo; i++)
				{
					if (((cWikiRefItem)cboWiki.Items[i]).WikiRef.BaseUrlMatches(xWikiRef.msBaseUrl, true))
					{
						gF.SetCbo(cboWiki, i);
						break;
					}
				}
			}
		}
		
		private void EditWikiRef(cWikiRef vWikiRef)
		{
			// Only when the settings dialog returns true are the user's wiki refs reloaded and the
			// combo refilled.
			if (mSession.W.WWikiRef.Show(mU.WWikiRefShowArgs(vWikiRef)))
			{
				mSession.mWikiRefs.LoadOrRefreshUserRefs(mSession.mUser, mUI);
				RefreshWikiRefs();
			}
		}
		
		private void lblCopyright_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			mU.LblCopyright_LinkClicked(CurWikiRef);
		}
		private void chkLicenceAgree_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (mbInitializeDone && mbAllowEvents)
			{
				// Passes false so only the upload button is updated and the licence texts are not
				// reloaded.
				ShowControls(false);
			}
		}
		
		private void ShowControls(bool vbRefreshCopyrightText)
		{
			// Upload is possible exactly when the agreement box is ticked. With no selection or
			// the CreateNew entry, the tab control is hidden.
			cmdUpload.Enabled = chkLicenceAgree.Checked;
			if (cboWiki.SelectedItem == null)
			{
				tabWikiUpload.Visible = false;
				return;
			}
			cWikiRef xWikiRef = ((cWikiRefItem)cboWiki.SelectedItem).WikiRef;
			if (xWikiRef.meType == cWikiRef.nType.CreateNew)
			{
				tabWikiUpload.Visible = false;
				return;
			}
			if (! vbRefreshCopyrightText)
			{
				return;
			}
			lblCopyright.Text = mUI.Translate(xWikiRef.msCopyrightText, cUI.nTranslationType.cWikiRef);
			// Texts starting with "{\rtf" are loaded as RTF without translation; any other text
			// goes through mUI.Translate and is set as plain text. The same rule applies to the
			// info text below.
			if (gV.StrBeginsWithB(xWikiRef.msLicenceText, "{\\rtf"))
			{
				cMonoProblemWin.RTF_Rtf_set(rtfLicence, xWikiRef.msLicenceText);
			}
			else
			{
				rtfLicence.Text = mUI.Translate(xWikiRef.msLicenceText, cUI.nTranslationType.cWikiRef);
			}
			if (gV.StrBeginsWithB(xWikiRef.msInfoText, "{\\rtf"))
			{
				cMonoProblemWin.RTF_Rtf_set(rtfInfo, xWikiRef.msInfoText);
			}
			else
			{
				rtfInfo.Text = mUI.Translate(xWikiRef.msInfoText, cUI.nTranslationType.cWikiRef);
			}
			tabWikiUpload.Visible = true;
		}
		private void cboStandardFolder_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			RefreshFileName();
		}
		private void cboTargetGroup_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			RefreshFileName();
		}
		private void txtFileName_TextChanged(System.Object sender, System.EventArgs e)
		{
			// TestFileName is not gated by mbAllowEvents, so the hint updates even while Show
			// fills the box.
			RefreshFileName();
			TestFileName();
		}
		private bool TestFileName()
		{
			uWikiUpload.cTestFileNameResult result = mU.TestFileName(txtFileName.Text, true);
			// Warning colors are used unless the result reports the standard hint. The return
			// value says whether the name may be uploaded.
			LblFileNameHintSetText(result.Hint, !result.IsStandardHint);
			return result.IsAcceptable;
		}
		
		private void cmdTestWikiPageName_Click(System.Object sender, System.EventArgs e)
		{
			// Only a ServiceUnavailable result moves focus back to the file name on the settings
			// tab.
			if (mU.CmdTestWikiPageName(CurWikiRef, txtWikiPageName.Text) == uWikiUpload.nTestWikiPageNameResult.ServiceUnavailable)
			{
				gF.SetTab(tabWikiUpload, tpgSettings);
				gF.SecureSetFocus(txtFileName);
			}
		}

		private void rtfMISC_LinkClicked(System.Object sender, LinkClickedEventArgs e)
		{
			mU.RtfMISC_LinkClicked(e.LinkText);
		}
		/// <summary>
		/// False means an upload is running: inputs and the name test button are locked, the status
		/// and elapsed time are shown, and the timer runs. True unlocks them, and RefreshFileName
		/// decides the test button again.
		/// </summary>
		private void EnableControls(bool vbValue)
		{
			mU.LastProgressChangedSet();
			
			cboWiki.Enabled = vbValue;
			cmdWikiRef.Enabled = vbValue;
			cmdCancel.Enabled = vbValue;
			
			chkLicenceAgree.Enabled = vbValue;
			cmdUpload.Enabled = vbValue && chkLicenceAgree.Checked;
			
			if (vbValue)
			{
				RefreshFileName();
			}
			else
			{
				cmdTestWikiPageName.Enabled = vbValue;
			}
			if (!vbValue)
			{
				lblStatus.Visible = true;
			}
			lblUploadTime.Visible = !vbValue;
			
			tmrUploadTime.Enabled = !vbValue;
		}
		private void lblWikiPageLink_Click(System.Object sender, System.EventArgs e)
		{
			mU.LblWikiPageLink_Click(lblWikiPageLink.Text);
		}
		
		private void lblWikiPageLink_MouseEnter(System.Object sender, System.EventArgs e)
		{
			LblWikiPageLinkForeColor = true;
		}
		private void lblWikiPageLink_MouseLeave(System.Object sender, System.EventArgs e)
		{
			LblWikiPageLinkForeColor = false;
		}
		
		private void txtWikiPageName_TextChanged(System.Object sender, System.EventArgs e)
		{
			// A change of page name hides the link, because the link shown belongs to the earlier
			// name.
			lblWikiPageLink.Visible = false;
		}
		
		private void tmrUploadTime_Tick(System.Object sender, System.EventArgs e)
		{
			// Runs every 200 ms during an upload. The patience text is brought on top of the other
			// controls once mU reports the upload is taking long.
			lblUploadTime.Text = mU.ElapsedUploadTime;
			if (mU.IsUploadTakingLong)
			{
				lblPatience.Visible = true;
				lblPatience.BringToFront();
				lblPatience.Text = mU.PatiencePleaseText(CurWikiRef);
			}
			else
			{
				lblPatience.Visible = false;
			}
		}
		private void cboTargetGroup_Validated(System.Object sender, System.EventArgs e)
		{
			RefreshFileName();
		}
		private void cboStandardFolder_Validated(System.Object sender, System.EventArgs e)
		{
			RefreshFileName();
		}
		
		private void FromWinOpt(Vok.Core.Settings.cWinOptWikiUpload vOpt)
		{
			try
			{
				// For files where VFIsWikiFile is false, the saved wiki is chosen by base URL
				// match. Without a match or a saved value, index 0 is used. Exceptions are
				// swallowed so broken settings cannot stop Show.
				if (!mShowArgs.VFIsWikiFile)
				{
					int n = 0;
					if (gV.StrHasContent(vOpt.msWikiForNewFiles))
					{
						var loopTo = cboWiki.Items.Count - 1;
						for (int i = 0; i <= loopTo; i++)
						{
							if (((cWikiRefItem)cboWiki.Items[i]).WikiRef.BaseUrlMatches(vOpt.msWikiForNewFiles, true))
							{
								n = i;
								break;
							}
						}
					}
					gF.SetCbo(cboWiki, n);
				}
				
				chkAutoClose.Checked = vOpt.mbAutoClose;
			}
			catch
			{
			}
		}
		private void ToWinOpt(Vok.Core.Settings.cWinOptWikiUpload vOpt)
		{
			try
			{
				// The wiki base URL is stored only for files where VFIsWikiFile is false; the
				// auto-close flag is always stored. Exceptions are swallowed.
				if (!mShowArgs.VFIsWikiFile)
				{
					if (cboWiki.SelectedItem == null)
					{
						gM.UnexpectedCase();
					}
					else
					{
						cWikiRef xWikiRef = ((cWikiRefItem)cboWiki.SelectedItem).WikiRef;
						vOpt.msWikiForNewFiles = xWikiRef.msBaseUrl;
					}
				}
				vOpt.mbAutoClose = chkAutoClose.Checked;
			}
			catch
			{
			}
		}
		private void bgwUpload_ProgressChanged(System.Object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			// Reports arriving after the form was hidden, or from a replaced worker, are dropped.
			// Once shown, the page link stays visible until the page name changes or a new upload
			// starts.
			if (! Visible || ! object.ReferenceEquals(sender, mbgwUpload))
			{
				return;
			}
			
			cWikiUploadBgwUserState xState = (cWikiUploadBgwUserState)(e.UserState);
			lblStatus.BackColor = BackColorOfUserState(xState.StatusColor);
			lblStatus.Text = xState.Text;
			if (xState.WikiPageUrlVisible)
			{
				lblWikiPageLink.Text = xState.WikiPageUrl;
				lblWikiPageLink.Visible = true;
			}
		}
		private Color BackColorOfUserState(cWikiUploadBgwUserState.nStatusColor veColor)
		{
			// RedError uses the Warning color and GreenSuccess the WarningText color. Unknown
			// values report UnexpectedCase and fall back to the control color.
			switch (veColor)
			{
				case cWikiUploadBgwUserState.nStatusColor.Normal:
					{
						return mSession.mColors.Col(cColors.nType.SystemControl);
					}
				case cWikiUploadBgwUserState.nStatusColor.RedError:
					{
						return mSession.mColors.Col(cColors.nType.Warning);
					}
				case cWikiUploadBgwUserState.nStatusColor.GreenSuccess:
					{
						return mSession.mColors.Col(cColors.nType.WarningText);
					}
				default:
					{
						gM.UnexpectedCase();
						return mSession.mColors.Col(cColors.nType.SystemControl);
					}
			}
		}
		
		private void bgwUpload_RunWorkerCompleted(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Stale or post-hide completions are ignored. The result picks the control to focus
			// and can untick the agreement before EnableControls(true) unlocks the form.
			if (! Visible || ! object.ReferenceEquals(sender, mbgwUpload))
			{
				return;
			}
			
			cWikiUploadBgwResult xResult = (cWikiUploadBgwResult)(e.Result);
			if (xResult.Focus == cWikiUploadBgwResult.nFocus.TxtFileName)
			{
				gF.SetTab(tabWikiUpload, 0);
				gF.SecureSetFocus(txtFileName);
			}
			else if (xResult.Focus == cWikiUploadBgwResult.nFocus.CmdWikiRef)
			{
				gF.SecureSetFocus(cmdWikiRef);
			}
			if (xResult.DeactivateLicenceAgree)
			{
				chkLicenceAgree.Checked = false;
			}
			EnableControls(true);
			if (e.Cancelled)
			{
				lblStatus.Text = mUI.Res(8925, "Vorgang abgebrochen.");
			}
			
			// SuppressCancelWarning makes later closes skip CanCancel. With auto-close allowed and
			// ticked, the form hides at once and any hint is not shown.
			if (xResult.SuppressCancelWarning)
			{
				mbCancelWithoutRequest = true;
				if (xResult.IsAutoCloseAllowed && chkAutoClose.Checked)
				{
					Cancel();
					return;
				}
			}
			if (gV.StrHasContent(xResult.Hint))
			{
				gM.OS.MsgBox(xResult.Hint, mShowArgs.Title(mUI));
			}
		}
		
		private void LblFileNameHintSetText(string vsText, bool vbWarning)
		{
			lblFileNameHint.Text = vsText;
			
			Color xColor = vbWarning ? mSession.mColors.Col(cColors.nType.Warning) : mSession.mColors.Col(cColors.nType.SystemControl);
			// Colors are assigned only when they differ, so repeated calls while typing do not
			// reassign identical values.
			if (lblFileNameHint.BackColor != xColor)
			{
				lblFileNameHint.BackColor = xColor;
			}
			xColor = vbWarning ? mSession.mColors.Col(cColors.nType.WarningText) : mSession.mColors.Col(cColors.nType.SystemControlText);
			if (lblFileNameHint.ForeColor != xColor)
			{
				lblFileNameHint.ForeColor = xColor;
			}
		}
		private bool LblWikiPageLinkForeColor
		{
			set
			{
				// True, set on mouse enter, gives the Url color; false, set on leave and in the
				// constructor, gives UrlMouseOver.
				lblWikiPageLink.ForeColor = value ? mSession.mColors.Col(cColors.nType.Url) : mSession.mColors.Col(cColors.nType.UrlMouseOver);
			}
		}

		internal void RefreshFileName()
		{
			if (!mbInitializeDone || !mbAllowEvents)
			{
				return;
			}
			
			// A null result leaves the page name and the test button as they were.
			var result = mU.FileNameChanged(txtFileName.Text);
			if (result != null)
			{
				txtWikiPageName.Text = result.WikiPageName;
				cmdTestWikiPageName.Enabled = result.IsTestEnabled;
			}
		}
		
		private cWikiRef CurWikiRef
		{
			get
			{
				if (cboWiki.SelectedItem != null)
				{
					return ((cWikiRefItem)cboWiki.SelectedItem).WikiRef;
				}
				return null;
			}
		}

		private void BgwUploadCancelAsync()
		{
			// Only requests cancellation; the worker may still finish, but its completion is
			// ignored once the form is hidden.
			if (mbgwUpload != null && mbgwUpload.IsBusy)
			{
				mbgwUpload.CancelAsync();
			}
		}
		
		private void Cancel()
		{
			// If neither the flag nor mU.CanCancel allows it, the form stays open and options are
			// not saved.
			if (mbCancelWithoutRequest || mU.CanCancel())
			{
				ToWinOpt(mSession.mWinOpt.mWikiUpload);
				HideForm();
			}
		}
	}
}
