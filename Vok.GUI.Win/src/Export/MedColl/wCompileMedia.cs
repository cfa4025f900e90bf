/*
 * Hosts the options panel for compiling a media collection from vocabulary files: which files to
 * read, which media type, languages and content to include, how to process audio, where to write
 * the result and which existing collections to skip. The constructor builds the controls and the
 * helper mU, and Show binds the file list to LoadSettings and SaveSettings, restores options into
 * the controls with FromOpt, then rebuilds the dependent lists and enabled states with
 * ShowControls. The single cCompileMediaOpt instance mOpt carries values between the controls,
 * preference storage and settings files through ToOpt and FromOpt. Start copies the controls into
 * mOpt, stores and checks them, then passes show arguments built from them to WCompileMediaInfo.
 * The flags mbInitializeDone and mbChanging keep event handlers from rebuilding the panel during
 * construction and restores.
 */
using System;
using System.Windows.Forms;

using Microsoft.VisualBasic.CompilerServices;
using Vok.Core;
using Vok.Core.Access;
using Vok.Core.Export;
using Vok.Core.Export.MedColl;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.VF;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.Export.MedColl
{
	internal class wCompileMedia : System.Windows.Forms.UserControl, IwExport
	{
		private cSessionWin mSession;
		private cUI mUI;

		private cControlsV7Win mControlsV7;
		private IwOutputFrame mwOutputFrame;
		/// <summary>
		/// Identifies this panel in the resource, color, size, show, hide and form-shown calls, so
		/// all of them must use the same value.
		/// </summary>
		private const cForms.nForm meForm = cForms.nForm.CompileMedia;

		uCompileMedia mU;
		/// <summary>
		/// Still false when the constructor checks it, so the constructor always creates mU.
		/// </summary>
		private bool mInstanceFieldsInitialized;
		private bool mbInitializeDone;
		private uCompileMedia.cShowArgs mShowArgs;
		/// <summary>
		/// The one options object read and written by ToOpt, FromOpt, LoadSettings, SaveSettings
		/// and Start; it is reused rather than replaced, so values persist between shows.
		/// </summary>
		private cCompileMediaOpt mOpt = new cCompileMediaOpt();


		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.ToolTip ToolTip1;
		internal CheckBox chkAudioOnlyWAV;
		internal CheckBox chkUseRigForEndings;


		/// <summary>
		/// A second reference to the same designer list, taken right after InitializeComponent
		/// creates it.
		/// </summary>
		private CheckedListBox mclstSourceVF;

		/// <summary>
		/// True only while FromOpt is writing values into the controls.
		/// </summary>
		bool mbChanging;
		/// <summary>
		/// The last name ShowControls suggested; starting empty means the first pass never treats
		/// the text box as holding an automatic name.
		/// </summary>
		private string msSuggestedFileBase = "";

		internal wCompileMedia(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			if (!mInstanceFieldsInitialized)
			{
				mU = new uCompileMedia(mSession);
				mInstanceFieldsInitialized = true;
			}
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			mclstSourceVF = lstSourceVF;

			// The author type combo is shown only when gV.Confirm() returns true; otherwise it
			// stays hidden as the designer left it.
			if (gV.Confirm())
				cboAuthorType.Visible = true;
			else
				cboAuthorType.Visible = false;


			mControlsV7 = new cControlsV7Win(this);
			cUIWin.Res(mSession, this, ToolTip1, meForm);
			mSession.W.ResolveColors(this, meForm);
			if (gM.Skin.V7)
				BackColor = cSkinWin.moOUTPUT_CONTENT_BACK;

			// The item order filled here is what CurMedType maps to media types.
			gF.CboFill(cboMedType, mUI.Res(123, "Audio#Lautschrift"));
			gF.CboFill(cboAuthorType, cAccess.AuthorTypes(mUI), -1);

			// Handlers fired while the designer and the combos are set up must not run
			// ShowControls, and the Size setters need the same flag. So the flag takes the early
			// value here and becomes true only after New2.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			mU.New2();
			mbInitializeDone = true;
		}

		internal void Show(IwOutputFrame vwOutputFrame, uCompileMedia.cShowArgs vArgs)
		{
			mwOutputFrame = vwOutputFrame;

			mShowArgs = vArgs;
			// The file list calls back into LoadSettings and SaveSettings, so those must stay able
			// to run whenever this panel is shown.
			vArgs.mFileList.Initialize(mSession, cFileList.nType.ExportMedia, LoadSettings, SaveSettings);
			mU.PrepareShow(vArgs);
			gF.SetCbo(cboAuthorType, cAccess.IndexOfAuthorType(gM.mAccess.NewVFAuthorType));


			// Vorauswahl
			cAct act = vArgs.Act;
			// The files found for the current act become the choices for the other-files list
			// before the stored options select among them.
			var astr = mSession.Dir.FilesToStringArray(act, cDirFile.nType.Voc, true, gM.mInstallInfo);
			gF.LstFromStringArray(mclstSourceVF, astr, true);

			// These captions are set before ShowControls runs, because ShowControls passes the
			// checkbox texts on as language names.
			chkSourceVFOther.Text = act == null || string.IsNullOrEmpty(act.Folder) ? mUI.Res(125, "Weitere V+dateien:") : gV.Tx(mUI.Res(124, "Weitere ~1-V+dateien:"), act.Folder);
			chkMedOfLang1.Text = act == null ? mUI.Res(126, "Sprache 1") : act.Lang1Caption;
			chkMedOfLang2.Text = act == null ? mUI.Res(127, "Sprache 2") : act.Lang2Caption;

			// Options are loaded and pushed into the controls before the dependent lists and
			// enabled states are rebuilt.
			mU.InitOptions(mOpt);
			FromOpt(mOpt);
			// By now mbInitializeDone is true, so this call does rebuild the lists.
			ShowControls(true);

			mSession.W.ShowExportForm(meForm, this, mU, this);
		}

		/// <summary>
		/// These hide the base members rather than override them. The scaling hook runs only when
		/// the size is set through a wCompileMedia reference, and it runs before the base value
		/// changes.
		/// </summary>
		public new System.Drawing.Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				// InitializeComponent assigns this.Size, which binds to this property, so the hook
				// also runs during construction while mbInitializeDone is still false.
				mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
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
				mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
				base.ClientSize = value;
			}
		}

		/// <summary>
		/// Key presses are forwarded only once Show has attached a frame.
		/// </summary>
		internal void Form_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (mwOutputFrame != null)
				mwOutputFrame.GenKeyPress(e, false);
		}

		/// <summary>
		/// Index 0 is audio and 1 is phonetic transcription, in the order of the items filled from
		/// resource 123. Keep both in step. Any other index, including -1, reads as eNone.
		/// </summary>
		private gM.nMT CurMedType
		{
			get
			{
				switch (cboMedType.SelectedIndex)
				{
					case 0:
						{
							return gM.nMT.Aud;
						}

					case 1:
						{
							return gM.nMT.Pho;
						}

					default:
						{
							return gM.nMT.Unknown;
						}
				}
			}
			set
			{
				switch (value)
				{
					case gM.nMT.Aud:
						{
							cboMedType.SelectedIndex = 0;
							break;
						}

					case gM.nMT.Pho:
						{
							cboMedType.SelectedIndex = 1;
							break;
						}

					// An unknown type clears the selection instead of keeping a stale one.
					default:
						{
							cboMedType.SelectedIndex = -1;
							break;
						}
				}
			}
		}

		public void FormShown()
		{
			// Runs once the panel is visible, after Show has built it, and resets the cursor and
			// help topic for it.
			cFormsWin.FormShown(this, meForm);
			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.CompileMedia);
		}

		private void ShowControls(bool vbRefreshLst)
		{
			// This is skipped until construction finishes and while FromOpt restores values.
			// Callers of FromOpt call ShowControls afterwards.
			if (!mbInitializeDone || mbChanging)
				return;

			// Read once so every decision below uses the same type; an unselected combo yields
			// Unknown, which hides the audio panel and the language hint.
			gM.nMT eMedType = CurMedType;
			// An unchecked language is passed as an empty name.
			var sLang1 = chkMedOfLang1.Checked ? chkMedOfLang1.Text : "";
			var sLang2 = chkMedOfLang2.Checked ? chkMedOfLang2.Text : "";

			if (vbRefreshLst)
			{
				// The selection is remembered as text before the list is cleared, then reselected
				// if it is still offered.
				string sOld = gF.StrOfLstItem(lstMedCollAppend.SelectedItem);
				lstMedCollAppend.Items.Clear();
				lstMedCollAppend.Items.AddRange(mU.LstMedCollAppendItems(eMedType, sLang1, sLang2));
				if (gV.StrHasContent(sOld))
					gF.SetLst(lstMedCollAppend, sOld, true);
				// An empty list means the lists are being built for the first time, so the stored
				// selection is applied.
				string sIgnore = lstIgnore.Items.Count == 0 ? mOpt.msIgnore : gF.StrOfLst(lstIgnore, mOpt.msIgnore);
				lstIgnore.Items.Clear();
				lstIgnore.Items.AddRange(mU.LstIgnoreItems(eMedType, sLang1, sLang2));
				if (gV.StrHasContent(sIgnore))
					gF.SetLst(lstIgnore, sIgnore);
			}

			// The other-files list and its two buttons follow the other-files checkbox, so they
			// can be used only while it is checked.
			lstSourceVF.Enabled = chkSourceVFOther.Checked;
			cmdSourceVFAll.Enabled = chkSourceVFOther.Checked;
			cmdSourceVFNone.Enabled = chkSourceVFOther.Checked;
			// The language hint appears for audio or phonetic collections only when both language
			// boxes are checked.
			lblLangInfo.Visible = (eMedType == gM.nMT.Aud || eMedType == gM.nMT.Pho) && chkMedOfLang1.Checked && chkMedOfLang2.Checked;
			pnlAudio.Visible = eMedType == gM.nMT.Aud;

			// This must be computed before the suggestion is recomputed. The text box follows a
			// new suggestion only while it still holds the old one unchanged, so a name the user
			// typed survives. An empty suggestion never counts.
			bool bSuggestedFileBaseWasAutomatic = gV.StrHasContent(msSuggestedFileBase) && msSuggestedFileBase == txtMedCollNewFileBase.Text;

			// The suggestion depends on languages, sources, media type and the word and phrase
			// boxes, so every handler that passes false still refreshes it.
			msSuggestedFileBase = mU.SuggestedFileBase(sLang1, sLang2, chkSourceVFCur.Checked, chkSourceVFOther.Checked, CurMedType, chkMedOfWrd.Checked, chkMedOfPhr.Checked);

            // Both hint texts insert the suggestion as an example name; the second one also asks
            // for the language in the name when fewer than two languages are checked.
            if (chkMedOfLang1.Checked && chkMedOfLang2.Checked)
                lblMedCollNewInfo.Text = gV.Tx(mUI.Res(128, "Hinweis: Der Media-Typ sollte aus dem Dateinamen hervorgehen, z.B. '~1'!"), msSuggestedFileBase);
			else
				lblMedCollNewInfo.Text = gV.Tx(mUI.Res(129, "Hinweis: Media-Typ und Sprache sollten aus dem Dateinamen hervorgehen, z.B. '~1'!"), msSuggestedFileBase);

			// Example: the old suggestion was "A" and the box held "A", so a new suggestion "B"
			// replaces it; had the user typed "C", the box keeps "C".
			if (bSuggestedFileBaseWasAutomatic)
				txtMedCollNewFileBase.Text = msSuggestedFileBase;

			// With nothing to extend, the new-collection option is forced on and the extend option
			// is disabled.
			bool bAppendEnabled = lstMedCollAppend.Items.Count > 0;
			// Setting the new option here also clears the extend option, because both radio
			// buttons share the same tab page.
			if (!bAppendEnabled)
				optMedCollNew.Checked = true;
			optMedCollAppend.Enabled = bAppendEnabled;
			lstMedCollAppend.Enabled = bAppendEnabled && optMedCollAppend.Checked;

			// Warnungen
			bool bAppendWarning = false;
			// The warning is checked only for a selected entry; with no selection it stays hidden.
			if (lstMedCollAppend.SelectedIndex >= 0)
				bAppendWarning = mU.MedCollIsKnown(lstMedCollAppend.SelectedItem.ToString());
			lblMedCollAppendWarning.Visible = bAppendWarning && optMedCollAppend.Checked;

			txtMedCollNewFileBase.Enabled = optMedCollNew.Checked;
			txtVFNewSuffix.Enabled = chkVFNewSuffix.Checked;
			lstIgnore.Enabled = chkIgnore.Checked;
			cmdIgnoreAll.Enabled = chkIgnore.Checked;
			cmdIgnoreNone.Enabled = chkIgnore.Checked;
		}



        /// <summary>
        /// Converts between the combo index and an author type through cAccess, so the combo must
        /// hold the items filled from cAccess.AuthorTypes in the same order.
        /// </summary>
        private gM.nAuthorType CurAuthorType
        {
            get
            {
                return cAccess.AuthorTypeOfIndex(cboAuthorType.SelectedIndex);
            }

            set
            {
                gF.SetCbo(cboAuthorType, cAccess.IndexOfAuthorType(value));
            }
        }
        /// <summary>
        /// This passes false because refreshing would clear the very list whose selection just
        /// changed.
        /// </summary>
        private void lstMedCollAppend_SelectedIndexChanged(object sender, EventArgs e)
			{
			ShowControls(false);
			}

		private void chkMedOfLang1OR2_CheckedChanged(object sender, EventArgs e)
		{
			// A language change alters the candidate collections, so both lists are rebuilt.
			ShowControls(true);
		}

		/// <summary>
		/// Shared by checkboxes and radio buttons that change enabled states and the suggestion but
		/// not the list contents.
		/// </summary>
		private void ctrVARIOUS_CheckedChanged(object sender, EventArgs e)
		{
			ShowControls(false);
		}

		/// <summary>
		/// A new media type changes which collections qualify, so both lists are rebuilt.
		/// </summary>
		private void cboMedType_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowControls(true);
		}

		private void cmdIgnoreAll_Click(object sender, EventArgs e)
		{
			// Only check marks change here, so no ShowControls pass is needed.
			gF.LstCheck(lstIgnore, true);
		}

		private void cmdIgnoreNone_Click(object sender, EventArgs e)
		{
			gF.LstCheck(lstIgnore, false);
		}

		private void cmdSourceVFAll_Click(object sender, EventArgs e)
		{
			// Only check marks change here, so no ShowControls pass is needed.
			gF.LstCheck(lstSourceVF, true);
		}

		private void cmdSourceVFNone_Click(object sender, EventArgs e)
		{
			gF.LstCheck(lstSourceVF, false);
		}

		/// <summary>
		/// Clicking the hint copies the suggested name into the text box and puts the caret at its
		/// end, ready for editing.
		/// </summary>
		private void lblMedCollNewInfo_Click(object sender, EventArgs e)
		{
			if (gV.StrHasContent(msSuggestedFileBase))
			{
				txtMedCollNewFileBase.Text = msSuggestedFileBase;
				gF.SecureSetFocus(txtMedCollNewFileBase);
				txtMedCollNewFileBase.SelectionStart = msSuggestedFileBase.Length;
			}
		}

		/// <summary>
		/// Passing the previous string lets the helper keep the stored selection. The file
		/// description stays empty until an output frame is attached.
		/// </summary>
		private void ToOpt(cCompileMediaOpt vOpt)
		{
			vOpt.mbSourceVFCur = chkSourceVFCur.Checked;
			vOpt.mbSourceVFOther = chkSourceVFOther.Checked;
			vOpt.msSourceVF = gF.StrOfLst(lstSourceVF, vOpt.msSourceVF);

			vOpt.meMedType = CurMedType;
			vOpt.mbMedOfLang1 = chkMedOfLang1.Checked;
			vOpt.mbMedOfLang2 = chkMedOfLang2.Checked;
			vOpt.mbMedOfWrd = chkMedOfWrd.Checked;
			vOpt.mbMedOfPhr = chkMedOfPhr.Checked;
			vOpt.mbMedOfAdds = chkMedOfAdds.Checked;
	        vOpt.mbUseRigForEndings = chkUseRigForEndings.Checked;
			vOpt.mbAudioOnlyWav = chkAudioOnlyWAV.Checked;
			vOpt.mbAudioCut = chkAudioCut.Checked;
			vOpt.mbAudioNormalize = chkAudioNormalize.Checked;
			vOpt.mbAudioCompress = chkAudioCompress.Checked;

			vOpt.mbMedCollNew = optMedCollNew.Checked;
			vOpt.msMedCollNewFileBase = txtMedCollNewFileBase.Text;
			// Only the selected entry of the extend list is stored, with no previous value passed.
			vOpt.msMedCollAppend = gF.StrOfLst(lstMedCollAppend);

			vOpt.mbVFNewSuffix = chkVFNewSuffix.Checked;
			vOpt.msVFNewSuffix = txtVFNewSuffix.Text;

			vOpt.mbIgnore = chkIgnore.Checked;
			vOpt.msIgnore = gF.StrOfLst(lstIgnore, vOpt.msIgnore);

			// ToOpt can run before Show has attached a frame, for example through SaveSettings.
			vOpt.msFileDescription = mwOutputFrame is null ? "": mwOutputFrame.FileListDescription;
		}

		/// <summary>
		/// mbChanging keeps each CheckedChanged handler from rebuilding the panel halfway through
		/// the restore.
		/// </summary>
		private void FromOpt(cCompileMediaOpt vOpt)
		{
			// Without this flag, each Checked setter below would run ShowControls on a
			// half-restored state and could overwrite later values, such as forcing the
			// new-collection option.
			mbChanging = true;

			chkSourceVFCur.Checked = vOpt.mbSourceVFCur;
			chkSourceVFOther.Checked = vOpt.mbSourceVFOther;
			gF.SetLst(lstSourceVF, vOpt.msSourceVF);

			// The setter fires the combo's index change, whose ShowControls call returns early
			// while mbChanging is set.
			CurMedType = vOpt.meMedType;
			chkMedOfLang1.Checked = vOpt.mbMedOfLang1;
			chkMedOfLang2.Checked = vOpt.mbMedOfLang2;
			chkMedOfWrd.Checked = vOpt.mbMedOfWrd;
			chkMedOfPhr.Checked = vOpt.mbMedOfPhr;
			chkMedOfAdds.Checked = vOpt.mbMedOfAdds;
			chkUseRigForEndings.Checked = vOpt.mbUseRigForEndings;
			chkAudioOnlyWAV.Checked = vOpt.mbAudioOnlyWav;
			chkAudioCut.Checked = vOpt.mbAudioCut;
			chkAudioNormalize.Checked = vOpt.mbAudioNormalize;
			chkAudioCompress.Checked = vOpt.mbAudioCompress;

			// Setting one radio button clears the other, so only the chosen one is set.
			if (vOpt.mbMedCollNew)
				optMedCollNew.Checked = true;
			else
				optMedCollAppend.Checked = true;
			txtMedCollNewFileBase.Text = vOpt.msMedCollNewFileBase;
			// The extend list may still hold the old items here; LoadSettings and Show rebuild it
			// afterwards with ShowControls.
			gF.SetLst(lstMedCollAppend, vOpt.msMedCollAppend, true);

			chkVFNewSuffix.Checked = vOpt.mbVFNewSuffix;
			txtVFNewSuffix.Text = vOpt.msVFNewSuffix;

			chkIgnore.Checked = vOpt.mbIgnore;
			// The stored ignore selection is applied to the present items and again after
			// ShowControls rebuilds them.
			gF.SetLst(lstIgnore, vOpt.msIgnore);
			mbChanging = false;
		}



		private void HideForm()
		{
			mSession.W.FormHide(this, meForm);
		}

		/// <summary>
		/// Each field first switches to the tab that holds its control, so the focus lands on a
		/// visible control.
		/// </summary>
		private void FocusControl(cCompileMediaOpt.nFocus veControl)
		{
			switch (veControl)
			{
				case cCompileMediaOpt.nFocus.eVFCur:
					{
						// All source-side targets live on the source tab, and the two collection
						// targets and the suffix target live on the destination tab.
						tabCreate.SelectedTab = tpgSource;
						gF.SecureSetFocus(chkSourceVFCur);
						break;
					}

				case cCompileMediaOpt.nFocus.eVFOther:
					{
						tabCreate.SelectedTab = tpgSource;
						gF.SecureSetFocus(lstSourceVF);
						break;
					}

				case cCompileMediaOpt.nFocus.eMedType:
					{
						tabCreate.SelectedTab = tpgSource;
						gF.SecureSetFocus(cboMedType);
						break;
					}

				case cCompileMediaOpt.nFocus.eMedOfLang1:
					{
						tabCreate.SelectedTab = tpgSource;
						gF.SecureSetFocus(chkMedOfLang1);
						break;
					}

				case cCompileMediaOpt.nFocus.eMedOfWrd:
					{
						tabCreate.SelectedTab = tpgSource;
						gF.SecureSetFocus(chkMedOfWrd);
						break;
					}

				case cCompileMediaOpt.nFocus.eMedCollNewFileBase:
					{
						tabCreate.SelectedTab = tpgDest;
						gF.SecureSetFocus(txtMedCollNewFileBase);
						break;
					}

				case cCompileMediaOpt.nFocus.eMedCollAppend:
					{
						tabCreate.SelectedTab = tpgDest;
						gF.SecureSetFocus(lstMedCollAppend);
						break;
					}

				case cCompileMediaOpt.nFocus.eNewVFSuffix:
					{
						tabCreate.SelectedTab = tpgDest;
						gF.SecureSetFocus(txtVFNewSuffix);
						break;
					}


				// Reached only for a focus target with no control mapped here.
				default:
					{
                        gM.UnexpectedCase();
						break;
					}
			}
		}

		/// <summary>
		/// Pending edits are committed before the options are read. The options are stored to
		/// preferences even when the integrity check then fails.
		/// </summary>
		public void Start(cSelection vSelection, cOutputFrame.nCmd veCmd)
		{
			// Without this, a text box still being edited could hold a value not yet committed
			// when ToOpt reads it.
			gF.ValidateControls(this);
			OptionsGet();

			// When the check fails, it moves focus to the offending control through FocusControl,
			// and nothing is started.
			if (!mOpt.CheckIntegrity(mUI, FocusControl))
				return;

			// The hourglass is set only after the check passes, so a failed check leaves the
			// normal cursor.
			gM.OS.CursorSetHourglass();

			// The author type comes from the combo even when the combo is hidden, so it then
			// reflects the value set in Show.
			var oShowArgs = mU.WCompileMediaInfoShowArgs(mOpt, vSelection, CurAuthorType);
			mSession.W.WCompileMediaInfo.Show(oShowArgs);
		}

		private void OptionsGet()
		{
			ToOpt(mOpt);
			// Storing happens on every OptionsGet call, before and independent of any integrity
			// check.
			mU.StoreOptionsToPrefs(mOpt);
		}

		public void ShowPreview(cSelection vSelection)
		{
			// This panel offers no preview, so this entry point goes to gM.UnexpectedCase.
			gM.UnexpectedCase();
		}

		/// <summary>
		/// Selection and sort changes need no reaction here, because Start receives the selection
		/// directly.
		/// </summary>
		public void SelectionChanged()
		{
		}

		public void SortChanged()
		{
		}

		/// <summary>
		/// Edits are committed before the show ends, so the final control values are what gets
		/// kept.
		/// </summary>
		public void HideUserControl()
		{
			gF.ValidateControls(this);
			mU.EndShow();
			HideForm();
		}

		/// <summary>
		/// The lists depend on the loaded media type and languages, so they are rebuilt after the
		/// values are applied. The error code and description go back to the file list.
		/// </summary>
		private cFileList.cLoadSettingsResult LoadSettings(string vsPth)
		{
			// The error code is kept and returned, but the controls are still refreshed from
			// whatever mOpt holds after the load.
			int iError = mOpt.Load(vsPth, mUI);
			FromOpt(mOpt);
			ShowControls(true);
			return new cFileList.cLoadSettingsResult(iError, mOpt.msFileDescription);
		}

		/// <summary>
		/// The current control values are captured before writing, so the file matches what is on
		/// screen.
		/// </summary>
		private int SaveSettings(string vsPth)
		{
			ToOpt(mOpt);
			// The file description written here comes from the output frame through ToOpt.
			return mOpt.Save(vsPth, mUI);
		}



		/// <summary>
		/// Created and placed by InitializeComponent; media-type and language controls are wired to
		/// handlers that rebuild the lists, and most other option controls to
		/// ctrVARIOUS_CheckedChanged.
		/// </summary>
		internal System.Windows.Forms.Label lblMedType;
		internal System.Windows.Forms.ComboBox cboMedType;
		internal System.Windows.Forms.Label lblLang;
		internal System.Windows.Forms.CheckBox chkMedOfLang1;
		internal System.Windows.Forms.CheckBox chkMedOfLang2;
		internal System.Windows.Forms.Label lblWrdOrPhr;
		internal System.Windows.Forms.CheckBox chkMedOfPhr;
		internal System.Windows.Forms.CheckBox chkMedOfWrd;
		internal System.Windows.Forms.CheckBox chkMedOfAdds;
		internal System.Windows.Forms.Label lblSource;
		internal System.Windows.Forms.CheckedListBox lstSourceVF;

		internal System.Windows.Forms.CheckedListBox lstIgnore;

		internal System.Windows.Forms.Button cmdIgnoreAll;
		internal System.Windows.Forms.Button cmdIgnoreNone;

		internal System.Windows.Forms.Button cmdSourceVFNone;

		internal System.Windows.Forms.Button cmdSourceVFAll;
		internal System.Windows.Forms.RadioButton optMedCollNew;
		internal System.Windows.Forms.RadioButton optMedCollAppend;

		internal System.Windows.Forms.TextBox txtMedCollNewFileBase;

		internal System.Windows.Forms.ListBox lstMedCollAppend;

		internal System.Windows.Forms.Label lblMedCollNewInfo;

		internal System.Windows.Forms.CheckBox chkAudioCompress;

		internal System.Windows.Forms.CheckBox chkVFNewSuffix;

		internal System.Windows.Forms.TextBox txtVFNewSuffix;

		internal System.Windows.Forms.TabControl tabCreate;

		internal System.Windows.Forms.TabPage tpgSource;

		internal System.Windows.Forms.TabPage tpgDest;

		internal System.Windows.Forms.TabPage tpgIgnore;
		internal System.Windows.Forms.CheckBox chkAudioNormalize;
		internal System.Windows.Forms.CheckBox chkAudioCut;
		internal System.Windows.Forms.Label lblAudio;
		internal System.Windows.Forms.Panel pnlAudio;
		internal System.Windows.Forms.Label lblLangInfo;
		internal System.Windows.Forms.CheckBox chkSourceVFOther;

		internal System.Windows.Forms.CheckBox chkSourceVFCur;

		internal System.Windows.Forms.CheckBox chkIgnore;
		internal System.Windows.Forms.Label lblMedCollAppendWarning;
		internal System.Windows.Forms.Label lblVFNewSuffixInfo;
		internal ComboBox cboAuthorType;

		//Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
            // components owns ToolTip1, so disposing it releases the tooltip as well.
            if (disposing && components != null)
                components.Dispose();
			base.Dispose(disposing);
		}
		//HINWEIS: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
		//Sie kann mit dem Windows Form-Designer modifiziert werden.  
		//Verwenden Sie nicht den Code-Editor zur Bearbeitung.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.chkAudioOnlyWAV = new System.Windows.Forms.CheckBox();
			this.chkUseRigForEndings = new System.Windows.Forms.CheckBox();
			this.lblMedType = new System.Windows.Forms.Label();
			this.cboMedType = new System.Windows.Forms.ComboBox();
			this.lblLang = new System.Windows.Forms.Label();
			this.chkMedOfLang1 = new System.Windows.Forms.CheckBox();
			this.chkMedOfLang2 = new System.Windows.Forms.CheckBox();
			this.lblWrdOrPhr = new System.Windows.Forms.Label();
			this.chkMedOfPhr = new System.Windows.Forms.CheckBox();
			this.chkMedOfWrd = new System.Windows.Forms.CheckBox();
			this.chkMedOfAdds = new System.Windows.Forms.CheckBox();
			this.lblSource = new System.Windows.Forms.Label();
			this.lstSourceVF = new System.Windows.Forms.CheckedListBox();
			this.lstIgnore = new System.Windows.Forms.CheckedListBox();
			this.cmdIgnoreAll = new System.Windows.Forms.Button();
			this.cmdIgnoreNone = new System.Windows.Forms.Button();
			this.cmdSourceVFNone = new System.Windows.Forms.Button();
			this.cmdSourceVFAll = new System.Windows.Forms.Button();
			this.optMedCollNew = new System.Windows.Forms.RadioButton();
			this.optMedCollAppend = new System.Windows.Forms.RadioButton();
			this.txtMedCollNewFileBase = new System.Windows.Forms.TextBox();
			this.lstMedCollAppend = new System.Windows.Forms.ListBox();
			this.lblMedCollNewInfo = new System.Windows.Forms.Label();
			this.chkAudioCompress = new System.Windows.Forms.CheckBox();
			this.chkVFNewSuffix = new System.Windows.Forms.CheckBox();
			this.txtVFNewSuffix = new System.Windows.Forms.TextBox();
			this.tabCreate = new System.Windows.Forms.TabControl();
			this.tpgSource = new System.Windows.Forms.TabPage();
			this.chkSourceVFOther = new System.Windows.Forms.CheckBox();
			this.chkSourceVFCur = new System.Windows.Forms.CheckBox();
			this.lblLangInfo = new System.Windows.Forms.Label();
			this.pnlAudio = new System.Windows.Forms.Panel();
			this.lblAudio = new System.Windows.Forms.Label();
			this.chkAudioNormalize = new System.Windows.Forms.CheckBox();
			this.chkAudioCut = new System.Windows.Forms.CheckBox();
			this.tpgDest = new System.Windows.Forms.TabPage();
			this.lblVFNewSuffixInfo = new System.Windows.Forms.Label();
			this.lblMedCollAppendWarning = new System.Windows.Forms.Label();
			this.tpgIgnore = new System.Windows.Forms.TabPage();
			this.chkIgnore = new System.Windows.Forms.CheckBox();
			this.cboAuthorType = new System.Windows.Forms.ComboBox();
			this.tabCreate.SuspendLayout();
			this.tpgSource.SuspendLayout();
			this.pnlAudio.SuspendLayout();
			this.tpgDest.SuspendLayout();
			this.tpgIgnore.SuspendLayout();
			this.SuspendLayout();
			//
			//chkAudioOnlyWAV
			//
			this.chkAudioOnlyWAV.AutoSize = true;
			this.chkAudioOnlyWAV.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkAudioOnlyWAV.Location = new System.Drawing.Point(8, 32);
			this.chkAudioOnlyWAV.Name = "chkAudioOnlyWAV";
			this.chkAudioOnlyWAV.Size = new System.Drawing.Size(206, 18);
			this.chkAudioOnlyWAV.TabIndex = 1;
			this.chkAudioOnlyWAV.Text = "Nur WAV-Dateien bearbeiten§00088§";
			this.ToolTip1.SetToolTip(this.chkAudioOnlyWAV, "Aktivieren Sie diese Option, wenn nur Vertonungen, die im WAV-Format vorliegen, g" + "eschnitten oder normalisiert werden sollen. MP3-Dateien bleiben dann unverändert" + ".§00089§");
			this.chkAudioOnlyWAV.UseVisualStyleBackColor = true;
			//
			//chkUseRigForEndings
			//
            this.chkUseRigForEndings.AutoSize = true;
			this.chkUseRigForEndings.Checked = true;
			this.chkUseRigForEndings.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUseRigForEndings.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkUseRigForEndings.Location = new System.Drawing.Point(336, 203);
			this.chkUseRigForEndings.Name = "chkUseRigForEndings";
            this.chkUseRigForEndings.Size = new System.Drawing.Size(118, 18);
			this.chkUseRigForEndings.TabIndex = 17;
			this.chkUseRigForEndings.Text = "RA bei -xy§00090§";
			this.ToolTip1.SetToolTip(this.chkUseRigForEndings, "Wenn eine Eingabezeile mit \'-\' beginnt (z.B. \'Bildschirm, -s\'), wird die zugehöri" + "ge Richtige Alternative als \'Textvorlage\' der Vertonung verwendet§00091§");
			this.chkUseRigForEndings.UseVisualStyleBackColor = true;
			this.chkUseRigForEndings.CheckedChanged += new System.EventHandler(this.ctrVARIOUS_CheckedChanged);
			//
			//lblMedType
			//
			this.lblMedType.AutoSize = true;
			this.lblMedType.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.lblMedType.Location = new System.Drawing.Point(240, 16);
			this.lblMedType.Name = "lblMedType";
			this.lblMedType.Size = new System.Drawing.Size(108, 14);
			this.lblMedType.TabIndex = 6;
			this.lblMedType.Text = "Media-Typ:§00092§";
			//
			//cboMedType
			//
			this.cboMedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMedType.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboMedType.FormattingEnabled = true;
			this.cboMedType.Location = new System.Drawing.Point(240, 38);
			this.cboMedType.Name = "cboMedType";
			this.cboMedType.Size = new System.Drawing.Size(136, 22);
			this.cboMedType.TabIndex = 7;
			this.cboMedType.SelectedIndexChanged += new System.EventHandler(this.cboMedType_SelectedIndexChanged);
			//
			//lblLang
			//
			this.lblLang.AutoSize = true;
			this.lblLang.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.lblLang.Location = new System.Drawing.Point(240, 72);
			this.lblLang.Name = "lblLang";
			this.lblLang.Size = new System.Drawing.Size(97, 14);
			this.lblLang.TabIndex = 8;
			this.lblLang.Text = "Sprache:§00093§";
			//
			//chkMedOfLang1
			//
			this.chkMedOfLang1.AutoSize = true;
			this.chkMedOfLang1.Checked = true;
			this.chkMedOfLang1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMedOfLang1.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkMedOfLang1.Location = new System.Drawing.Point(240, 93);
			this.chkMedOfLang1.Name = "chkMedOfLang1";
			this.chkMedOfLang1.Size = new System.Drawing.Size(118, 18);
			this.chkMedOfLang1.TabIndex = 9;
			this.chkMedOfLang1.Text = "Sprache 1§00094§";
			this.chkMedOfLang1.UseVisualStyleBackColor = true;
			this.chkMedOfLang1.CheckedChanged += new System.EventHandler(this.chkMedOfLang1OR2_CheckedChanged);
			//
			//chkMedOfLang2
			//
			this.chkMedOfLang2.AutoSize = true;
			this.chkMedOfLang2.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkMedOfLang2.Location = new System.Drawing.Point(240, 113);
			this.chkMedOfLang2.Name = "chkMedOfLang2";
			this.chkMedOfLang2.Size = new System.Drawing.Size(118, 18);
			this.chkMedOfLang2.TabIndex = 10;
			this.chkMedOfLang2.Text = "Sprache 2§00095§";
			this.chkMedOfLang2.UseVisualStyleBackColor = true;
			this.chkMedOfLang2.CheckedChanged += new System.EventHandler(this.chkMedOfLang1OR2_CheckedChanged);
			//
			//lblWrdOrPhr
			//
			this.lblWrdOrPhr.AutoSize = true;
			this.lblWrdOrPhr.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.lblWrdOrPhr.Location = new System.Drawing.Point(240, 182);
			this.lblWrdOrPhr.Name = "lblWrdOrPhr";
			this.lblWrdOrPhr.Size = new System.Drawing.Size(82, 14);
			this.lblWrdOrPhr.TabIndex = 12;
			this.lblWrdOrPhr.Text = "Inhalt:§00096§";
			//
			//chkMedOfPhr
			//
			this.chkMedOfPhr.AutoSize = true;
			this.chkMedOfPhr.Checked = true;
			this.chkMedOfPhr.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMedOfPhr.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkMedOfPhr.Location = new System.Drawing.Point(240, 223);
			this.chkMedOfPhr.Name = "chkMedOfPhr";
			this.chkMedOfPhr.Size = new System.Drawing.Size(96, 18);
			this.chkMedOfPhr.TabIndex = 14;
			this.chkMedOfPhr.Text = "Sätze§00097§";
			this.chkMedOfPhr.UseVisualStyleBackColor = true;
			this.chkMedOfPhr.CheckedChanged += new System.EventHandler(this.ctrVARIOUS_CheckedChanged);
			//
			//chkMedOfWrd
			//
			this.chkMedOfWrd.AutoSize = true;
			this.chkMedOfWrd.Checked = true;
			this.chkMedOfWrd.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMedOfWrd.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkMedOfWrd.Location = new System.Drawing.Point(240, 203);
			this.chkMedOfWrd.Name = "chkMedOfWrd";
			this.chkMedOfWrd.Size = new System.Drawing.Size(125, 18);
			this.chkMedOfWrd.TabIndex = 13;
			this.chkMedOfWrd.Text = "Stichwörter§00098§";
			this.chkMedOfWrd.UseVisualStyleBackColor = true;
			this.chkMedOfWrd.CheckedChanged += new System.EventHandler(this.ctrVARIOUS_CheckedChanged);
			//
			//chkMedOfAdds
			//
			this.chkMedOfAdds.AutoSize = true;
			this.chkMedOfAdds.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkMedOfAdds.Location = new System.Drawing.Point(240, 243);
			this.chkMedOfAdds.Name = "chkMedOfAdds";
			this.chkMedOfAdds.Size = new System.Drawing.Size(126, 18);
			this.chkMedOfAdds.TabIndex = 15;
			this.chkMedOfAdds.Text = "Zusatzinfos§00099§";
			this.chkMedOfAdds.UseVisualStyleBackColor = true;
			this.chkMedOfAdds.CheckedChanged += new System.EventHandler(this.ctrVARIOUS_CheckedChanged);
			//
			//lblSource
			//
			this.lblSource.AutoSize = true;
			this.lblSource.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.lblSource.Location = new System.Drawing.Point(16, 16);
			this.lblSource.Name = "lblSource";
			this.lblSource.Size = new System.Drawing.Size(183, 14);
			this.lblSource.TabIndex = 0;
			this.lblSource.Text = "Sammlung erstellen für:§00100§";
			//
			//lstSourceVF
			//
			this.lstSourceVF.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			this.lstSourceVF.CheckOnClick = true;
			this.lstSourceVF.Enabled = false;
			this.lstSourceVF.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lstSourceVF.FormattingEnabled = true;
			this.lstSourceVF.IntegralHeight = false;
			this.lstSourceVF.Location = new System.Drawing.Point(32, 84);
			this.lstSourceVF.Name = "lstSourceVF";
			this.lstSourceVF.Size = new System.Drawing.Size(192, 256);
			this.lstSourceVF.TabIndex = 3;
			//
			//lstIgnore
			//
			this.lstIgnore.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			this.lstIgnore.CheckOnClick = true;
			this.lstIgnore.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lstIgnore.FormattingEnabled = true;
			this.lstIgnore.IntegralHeight = false;
			this.lstIgnore.Location = new System.Drawing.Point(32, 64);
			this.lstIgnore.Name = "lstIgnore";
			this.lstIgnore.Size = new System.Drawing.Size(200, 276);
			this.lstIgnore.Sorted = true;
			this.lstIgnore.TabIndex = 1;
            //
            //cmdIgnoreAll
            //
            this.cmdIgnoreAll.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
			this.cmdIgnoreAll.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdIgnoreAll.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdIgnoreAll.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.cmdIgnoreAll.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdIgnoreAll.Location = new System.Drawing.Point(32, 346);
			this.cmdIgnoreAll.Name = "cmdIgnoreAll";
			this.cmdIgnoreAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdIgnoreAll.Size = new System.Drawing.Size(96, 25);
			this.cmdIgnoreAll.TabIndex = 2;
			this.cmdIgnoreAll.Text = "Alle {{Media-Sammlungen auswählen}}§00101§";
			this.cmdIgnoreAll.UseVisualStyleBackColor = false;
			this.cmdIgnoreAll.Click += new System.EventHandler(this.cmdIgnoreAll_Click);
			//
			//cmdIgnoreNone
			//
			this.cmdIgnoreNone.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
			this.cmdIgnoreNone.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdIgnoreNone.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdIgnoreNone.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.cmdIgnoreNone.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdIgnoreNone.Location = new System.Drawing.Point(128, 346);
			this.cmdIgnoreNone.Name = "cmdIgnoreNone";
			this.cmdIgnoreNone.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdIgnoreNone.Size = new System.Drawing.Size(104, 25);
			this.cmdIgnoreNone.TabIndex = 3;
			this.cmdIgnoreNone.Text = "Keine {{Media-Sammlung auswählen}}§00102§";
			this.cmdIgnoreNone.UseVisualStyleBackColor = false;
			this.cmdIgnoreNone.Click += new System.EventHandler(this.cmdIgnoreNone_Click);
			//
			//cmdSourceVFNone
			//
			this.cmdSourceVFNone.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
			this.cmdSourceVFNone.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSourceVFNone.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSourceVFNone.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.cmdSourceVFNone.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSourceVFNone.Location = new System.Drawing.Point(128, 346);
			this.cmdSourceVFNone.Name = "cmdSourceVFNone";
			this.cmdSourceVFNone.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSourceVFNone.Size = new System.Drawing.Size(96, 25);
			this.cmdSourceVFNone.TabIndex = 5;
			this.cmdSourceVFNone.Text = "Keine {{V+datei auswählen}}§00103§";
			this.cmdSourceVFNone.UseVisualStyleBackColor = false;
			this.cmdSourceVFNone.Click += new System.EventHandler(this.cmdSourceVFNone_Click);
			//
			//cmdSourceVFAll
			//
			this.cmdSourceVFAll.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
			this.cmdSourceVFAll.BackColor = System.Drawing.SystemColors.Highlight;
			this.cmdSourceVFAll.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdSourceVFAll.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.cmdSourceVFAll.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cmdSourceVFAll.Location = new System.Drawing.Point(32, 346);
			this.cmdSourceVFAll.Name = "cmdSourceVFAll";
			this.cmdSourceVFAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdSourceVFAll.Size = new System.Drawing.Size(96, 25);
			this.cmdSourceVFAll.TabIndex = 4;
			this.cmdSourceVFAll.Text = "Alle {{V+dateien auswählen}}§00104§";
			this.cmdSourceVFAll.UseVisualStyleBackColor = false;
			this.cmdSourceVFAll.Click += new System.EventHandler(this.cmdSourceVFAll_Click);
			//
			//optMedCollNew
			//
			this.optMedCollNew.AutoSize = true;
			this.optMedCollNew.Checked = true;
			this.optMedCollNew.Font = new System.Drawing.Font("Arial", 8.25f);
			this.optMedCollNew.Location = new System.Drawing.Point(12, 16);
			this.optMedCollNew.Name = "optMedCollNew";
			this.optMedCollNew.Size = new System.Drawing.Size(258, 18);
			this.optMedCollNew.TabIndex = 0;
			this.optMedCollNew.TabStop = true;
			this.optMedCollNew.Text = "Neue Media-Sammlung speichern unter:§00105§";
			this.optMedCollNew.UseVisualStyleBackColor = true;
			this.optMedCollNew.CheckedChanged += new System.EventHandler(this.ctrVARIOUS_CheckedChanged);
			//
			//optMedCollAppend
			//
			this.optMedCollAppend.AutoSize = true;
			this.optMedCollAppend.Font = new System.Drawing.Font("Arial", 8.25f);
			this.optMedCollAppend.Location = new System.Drawing.Point(12, 112);
			this.optMedCollAppend.Name = "optMedCollAppend";
			this.optMedCollAppend.Size = new System.Drawing.Size(262, 18);
			this.optMedCollAppend.TabIndex = 3;
			this.optMedCollAppend.Text = "Bestehende Media-Sammlung erweitern:§00106§";
			this.optMedCollAppend.UseVisualStyleBackColor = true;
			this.optMedCollAppend.CheckedChanged += new System.EventHandler(this.ctrVARIOUS_CheckedChanged);
			//
			//txtMedCollNewFileBase
			//
			this.txtMedCollNewFileBase.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtMedCollNewFileBase.Location = new System.Drawing.Point(32, 40);
			this.txtMedCollNewFileBase.Name = "txtMedCollNewFileBase";
			this.txtMedCollNewFileBase.Size = new System.Drawing.Size(200, 20);
			this.txtMedCollNewFileBase.TabIndex = 1;
			//
			//lstMedCollAppend
			//
			this.lstMedCollAppend.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			this.lstMedCollAppend.Enabled = false;
			this.lstMedCollAppend.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lstMedCollAppend.FormattingEnabled = true;
			this.lstMedCollAppend.ItemHeight = 14;
			this.lstMedCollAppend.Location = new System.Drawing.Point(32, 136);
			this.lstMedCollAppend.Name = "lstMedCollAppend";
			this.lstMedCollAppend.Size = new System.Drawing.Size(200, 158);
			this.lstMedCollAppend.Sorted = true;
			this.lstMedCollAppend.TabIndex = 4;
			this.lstMedCollAppend.SelectedIndexChanged += new System.EventHandler(this.lstMedCollAppend_SelectedIndexChanged);
			//
			//lblMedCollNewInfo
			//
			this.lblMedCollNewInfo.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblMedCollNewInfo.Location = new System.Drawing.Point(32, 72);
			this.lblMedCollNewInfo.Name = "lblMedCollNewInfo";
			this.lblMedCollNewInfo.Size = new System.Drawing.Size(384, 32);
			this.lblMedCollNewInfo.TabIndex = 2;
			this.lblMedCollNewInfo.Text = "Hinweis: Die Sprache sollte aus dem Dateinamen hervorgehen!§00107§";
			this.lblMedCollNewInfo.Click += new System.EventHandler(this.lblMedCollNewInfo_Click);
			//
			//chkAudioCompress
			//
			this.chkAudioCompress.AutoSize = true;
			this.chkAudioCompress.Checked = true;
			this.chkAudioCompress.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAudioCompress.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkAudioCompress.Location = new System.Drawing.Point(8, 86);
			this.chkAudioCompress.Name = "chkAudioCompress";
			this.chkAudioCompress.Size = new System.Drawing.Size(201, 18);
			this.chkAudioCompress.TabIndex = 4;
			this.chkAudioCompress.Text = "Ins MP3-Format umwandeln§00108§";
			this.chkAudioCompress.UseVisualStyleBackColor = true;
			//
			//chkVFNewSuffix
			//
			this.chkVFNewSuffix.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.chkVFNewSuffix.AutoSize = true;
			this.chkVFNewSuffix.Checked = true;
			this.chkVFNewSuffix.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkVFNewSuffix.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkVFNewSuffix.Location = new System.Drawing.Point(12, 302);
			this.chkVFNewSuffix.Name = "chkVFNewSuffix";
			this.chkVFNewSuffix.Size = new System.Drawing.Size(244, 18);
			this.chkVFNewSuffix.TabIndex = 6;
			this.chkVFNewSuffix.Text = "Veränderte V+datei speichern unter:§00109§";
			this.chkVFNewSuffix.UseVisualStyleBackColor = true;
			this.chkVFNewSuffix.CheckedChanged += new System.EventHandler(this.ctrVARIOUS_CheckedChanged);
			//
			//txtVFNewSuffix
			//
			this.txtVFNewSuffix.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
			this.txtVFNewSuffix.Font = new System.Drawing.Font("Arial", 8.25f);
			this.txtVFNewSuffix.Location = new System.Drawing.Point(32, 326);
			this.txtVFNewSuffix.Name = "txtVFNewSuffix";
			this.txtVFNewSuffix.Size = new System.Drawing.Size(200, 20);
			this.txtVFNewSuffix.TabIndex = 7;
			//
			//tabCreate
			//
			this.tabCreate.Controls.Add(this.tpgSource);
			this.tabCreate.Controls.Add(this.tpgDest);
			this.tabCreate.Controls.Add(this.tpgIgnore);
			this.tabCreate.Font = new System.Drawing.Font("Arial", 8.25f);
			this.tabCreate.Location = new System.Drawing.Point(12, 12);
			this.tabCreate.Name = "tabCreate";
			this.tabCreate.SelectedIndex = 0;
			this.tabCreate.Size = new System.Drawing.Size(480, 416);
			this.tabCreate.TabIndex = 0;
			//
			//tpgSource
			//
			this.tpgSource.BackColor = System.Drawing.SystemColors.Highlight;
            this.tpgSource.Controls.Add(this.chkUseRigForEndings);
			this.tpgSource.Controls.Add(this.chkSourceVFOther);
			this.tpgSource.Controls.Add(this.chkSourceVFCur);
			this.tpgSource.Controls.Add(this.lblLangInfo);
			this.tpgSource.Controls.Add(this.pnlAudio);
			this.tpgSource.Controls.Add(this.lblSource);
			this.tpgSource.Controls.Add(this.lblMedType);
			this.tpgSource.Controls.Add(this.cboMedType);
			this.tpgSource.Controls.Add(this.lblLang);
			this.tpgSource.Controls.Add(this.chkMedOfLang1);
			this.tpgSource.Controls.Add(this.chkMedOfLang2);
			this.tpgSource.Controls.Add(this.lblWrdOrPhr);
			this.tpgSource.Controls.Add(this.chkMedOfWrd);
			this.tpgSource.Controls.Add(this.chkMedOfPhr);
			this.tpgSource.Controls.Add(this.chkMedOfAdds);
			this.tpgSource.Controls.Add(this.cmdSourceVFNone);
			this.tpgSource.Controls.Add(this.cmdSourceVFAll);
			this.tpgSource.Controls.Add(this.lstSourceVF);
			this.tpgSource.Font = new System.Drawing.Font("Arial", 8.25f);
			this.tpgSource.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tpgSource.Location = new System.Drawing.Point(4, 23);
			this.tpgSource.Name = "tpgSource";
			this.tpgSource.Padding = new System.Windows.Forms.Padding(3);
			this.tpgSource.Size = new System.Drawing.Size(472, 389);
			this.tpgSource.TabIndex = 0;
			this.tpgSource.Text = "Auswahl / Quelle§00110§";
			//
			//chkSourceVFOther
			//
			this.chkSourceVFOther.AutoSize = true;
			this.chkSourceVFOther.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkSourceVFOther.Location = new System.Drawing.Point(16, 60);
			this.chkSourceVFOther.Name = "chkSourceVFOther";
			this.chkSourceVFOther.Size = new System.Drawing.Size(158, 18);
			this.chkSourceVFOther.TabIndex = 2;
			this.chkSourceVFOther.Text = "Weitere V+dateien:§00111§";
			this.chkSourceVFOther.UseVisualStyleBackColor = true;
			this.chkSourceVFOther.CheckedChanged += new System.EventHandler(this.ctrVARIOUS_CheckedChanged);
			//
			//chkSourceVFCur
			//
			this.chkSourceVFCur.AutoSize = true;
			this.chkSourceVFCur.Checked = true;
			this.chkSourceVFCur.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSourceVFCur.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkSourceVFCur.Location = new System.Drawing.Point(16, 40);
			this.chkSourceVFCur.Name = "chkSourceVFCur";
			this.chkSourceVFCur.Size = new System.Drawing.Size(193, 18);
			this.chkSourceVFCur.TabIndex = 1;
			this.chkSourceVFCur.Text = "Aktuelle V+auswahl (s.u.)§00112§";
			this.chkSourceVFCur.UseVisualStyleBackColor = true;
			//
			//lblLangInfo
			//
			this.lblLangInfo.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblLangInfo.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblLangInfo.Location = new System.Drawing.Point(240, 134);
			this.lblLangInfo.Name = "lblLangInfo";
			this.lblLangInfo.Size = new System.Drawing.Size(226, 48);
			this.lblLangInfo.TabIndex = 11;
			this.lblLangInfo.Text = "Hinweis: Bei diesem Media-Typ sollte nur eine Sprache ausgewählt werden!§00113§";
			this.lblLangInfo.Visible = false;
			//
			//pnlAudio
			//
			this.pnlAudio.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.pnlAudio.Controls.Add(this.chkAudioOnlyWAV);
			this.pnlAudio.Controls.Add(this.lblAudio);
			this.pnlAudio.Controls.Add(this.chkAudioNormalize);
			this.pnlAudio.Controls.Add(this.chkAudioCompress);
			this.pnlAudio.Controls.Add(this.chkAudioCut);
			this.pnlAudio.Location = new System.Drawing.Point(233, 267);
			this.pnlAudio.Name = "pnlAudio";
			this.pnlAudio.Size = new System.Drawing.Size(233, 112);
			this.pnlAudio.TabIndex = 16;
			//
			//lblAudio
			//
			this.lblAudio.AutoSize = true;
			this.lblAudio.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
			this.lblAudio.Location = new System.Drawing.Point(8, 8);
			this.lblAudio.Name = "lblAudio";
			this.lblAudio.Size = new System.Drawing.Size(191, 14);
			this.lblAudio.TabIndex = 0;
			this.lblAudio.Text = "Audio-Dateien bearbeiten:§00114§";
			//
			//chkAudioNormalize
			//
			this.chkAudioNormalize.AutoSize = true;
			this.chkAudioNormalize.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkAudioNormalize.Location = new System.Drawing.Point(8, 68);
			this.chkAudioNormalize.Name = "chkAudioNormalize";
			this.chkAudioNormalize.Size = new System.Drawing.Size(132, 18);
			this.chkAudioNormalize.TabIndex = 3;
			this.chkAudioNormalize.Text = "Normalisieren§00115§";
			this.chkAudioNormalize.UseVisualStyleBackColor = true;
			//
			//chkAudioCut
			//
			this.chkAudioCut.AutoSize = true;
			this.chkAudioCut.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkAudioCut.Location = new System.Drawing.Point(8, 50);
			this.chkAudioCut.Name = "chkAudioCut";
			this.chkAudioCut.Size = new System.Drawing.Size(118, 18);
			this.chkAudioCut.TabIndex = 2;
			this.chkAudioCut.Text = "Schneiden§00116§";
			this.chkAudioCut.UseVisualStyleBackColor = true;
			//
			//tpgDest
			//
			this.tpgDest.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgDest.Controls.Add(this.lblVFNewSuffixInfo);
			this.tpgDest.Controls.Add(this.lblMedCollAppendWarning);
			this.tpgDest.Controls.Add(this.optMedCollNew);
			this.tpgDest.Controls.Add(this.optMedCollAppend);
			this.tpgDest.Controls.Add(this.txtMedCollNewFileBase);
			this.tpgDest.Controls.Add(this.lstMedCollAppend);
			this.tpgDest.Controls.Add(this.txtVFNewSuffix);
			this.tpgDest.Controls.Add(this.chkVFNewSuffix);
			this.tpgDest.Controls.Add(this.lblMedCollNewInfo);
			this.tpgDest.Font = new System.Drawing.Font("Arial", 8.25f);
			this.tpgDest.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tpgDest.Location = new System.Drawing.Point(4, 23);
			this.tpgDest.Name = "tpgDest";
			this.tpgDest.Padding = new System.Windows.Forms.Padding(3);
			this.tpgDest.Size = new System.Drawing.Size(472, 389);
			this.tpgDest.TabIndex = 1;
			this.tpgDest.Text = "Zieldateien§00117§";
			//
			//lblVFNewSuffixInfo
			//
			this.lblVFNewSuffixInfo.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.lblVFNewSuffixInfo.AutoSize = true;
			this.lblVFNewSuffixInfo.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblVFNewSuffixInfo.Location = new System.Drawing.Point(32, 358);
			this.lblVFNewSuffixInfo.Name = "lblVFNewSuffixInfo";
			this.lblVFNewSuffixInfo.Size = new System.Drawing.Size(407, 14);
			this.lblVFNewSuffixInfo.TabIndex = 8;
			this.lblVFNewSuffixInfo.Text = "Hinweis: Diese Zeichen werden an den bisherigen Dateinamen angehängt!§00118§";
			//
			//lblMedCollAppendWarning
			//
			this.lblMedCollAppendWarning.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			this.lblMedCollAppendWarning.Font = new System.Drawing.Font("Arial", 8.25f);
			this.lblMedCollAppendWarning.Location = new System.Drawing.Point(240, 136);
			this.lblMedCollAppendWarning.Name = "lblMedCollAppendWarning";
			this.lblMedCollAppendWarning.Size = new System.Drawing.Size(176, 158);
			this.lblMedCollAppendWarning.TabIndex = 5;
			this.lblMedCollAppendWarning.Text = "Achtung, diese Media-Sammlung gehört zu den mitgelieferten Media-Sammlungen und s" + "ollte in der Regel nicht verändert werden!§00119§";
			this.lblMedCollAppendWarning.Visible = false;
			//
			//tpgIgnore
			//
			this.tpgIgnore.BackColor = System.Drawing.SystemColors.Highlight;
			this.tpgIgnore.Controls.Add(this.lstIgnore);
			this.tpgIgnore.Controls.Add(this.cmdIgnoreAll);
			this.tpgIgnore.Controls.Add(this.cmdIgnoreNone);
			this.tpgIgnore.Controls.Add(this.chkIgnore);
			this.tpgIgnore.Font = new System.Drawing.Font("Arial", 8.25f);
			this.tpgIgnore.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tpgIgnore.Location = new System.Drawing.Point(4, 23);
			this.tpgIgnore.Name = "tpgIgnore";
			this.tpgIgnore.Size = new System.Drawing.Size(472, 389);
			this.tpgIgnore.TabIndex = 2;
			this.tpgIgnore.Text = "Ausnahmen§00120§";
			//
			//chkIgnore
			//
			this.chkIgnore.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkIgnore.Checked = true;
			this.chkIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIgnore.Font = new System.Drawing.Font("Arial", 8.25f);
			this.chkIgnore.Location = new System.Drawing.Point(16, 14);
			this.chkIgnore.Name = "chkIgnore";
			this.chkIgnore.Size = new System.Drawing.Size(232, 48);
			this.chkIgnore.TabIndex = 6;
			this.chkIgnore.Text = "Media-Dateien nicht hinzufügen, wenn sie schon in einer der folgenden Sammlungen e" + "nthalten sind:§00121§";
			this.chkIgnore.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkIgnore.UseVisualStyleBackColor = true;
			this.chkIgnore.CheckedChanged += new System.EventHandler(this.ctrVARIOUS_CheckedChanged);
			//
			//cboAuthorType
			//
			this.cboAuthorType.DropDownHeight = 240;
			this.cboAuthorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAuthorType.Font = new System.Drawing.Font("Arial", 8.25f);
			this.cboAuthorType.FormattingEnabled = true;
            this.cboAuthorType.IntegralHeight = false;
            this.cboAuthorType.Location = new System.Drawing.Point(324, 10);
			this.cboAuthorType.Name = "cboAuthorType";
			this.cboAuthorType.Size = new System.Drawing.Size(168, 22);
			this.cboAuthorType.TabIndex = 10;
			this.cboAuthorType.Visible = false;
			//
			//wCompileMedia
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.cboAuthorType);
			this.Controls.Add(this.tabCreate);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "wCompileMedia";
			this.Size = new System.Drawing.Size(506, 439);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
			this.tabCreate.ResumeLayout(false);
			this.tpgSource.ResumeLayout(false);
			this.tpgSource.PerformLayout();
			this.pnlAudio.ResumeLayout(false);
			this.pnlAudio.PerformLayout();
			this.tpgDest.ResumeLayout(false);
			this.tpgDest.PerformLayout();
			this.tpgIgnore.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
