/*
 * Collects options for a two-variant swap export and keeps them in one cExportSwapOpt held in
 * mOpt, copying it into the controls with FromOpt and back with ToOpt. The constructor fills the
 * fixed combo boxes from resource strings and hands defaults, prefs and the export run itself to
 * mU. Show sets the language captions, registers the file-list load and save callbacks, lets mU
 * fill mOpt and then shows it. Start and HideUserControl read the controls back and store prefs
 * before mU runs or ends the export. The Size and ClientSize setters pass each resize to the
 * session, gated by mbInitializeDone.
 */
using System;
using Vok.Data;
using Vok.Data.Win;
using Vok.Core;
using Vok.Core.Info;
using Vok.Core.UI;
using Vok.Core.VF;
using Vok.Core.Settings;
using Vok.Core.Export;
using Vok.GUI.Win.UI;
using Vok.GUI.Win.Export;

using static Vok.Core.gM;
using static Vok.Core.gV;

namespace Vok.GUI.Win.Export.Voc
{

	using Vok.Core.Export.Voc;

	internal partial class wExportSwap : System.Windows.Forms.UserControl, IwExport
	{
		#region  globale Variablen 

		private const cForms.nForm meForm = cForms.nForm.ExportSwap;
		private uExportSwap mU;
		private bool mbInitializeDone;
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		private IwOutputFrame mwOutputFrame;
		private uExportSwap.cShowArgs mShowArgs;
		/// <summary>
		/// The one options object shared by FromOpt, ToOpt, the file-list callbacks and mU; this
		/// class only assigns it here, so its contents carry over between shows.
		/// </summary>
		private cExportSwapOpt mOpt = new cExportSwapOpt();

		#endregion

		#region  Konstruktor 

		internal wExportSwap(cSessionWin vSession)
		{
			mSession = vSession;
			mUI = mSession.mUI;
			mU = new uExportSwap(mSession);
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);

			// The flag is still false during InitializeComponent, so the Size/ClientSize setters
			// called by the designer code do their one-time scaling there and not afterwards.
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			// Eigene Initialisierungen nach InitializeComponent

			// CboFill
			gF.CboFill(cboF1LinesWithoutAddInf, mUI.Res(8482, "Unverändert lassen#Löschen"));
			// Option integers are used directly as SelectedIndex in FromOpt and ToOpt, so the
			// order of items in these resource strings defines what stored values mean.
			gF.CboFill(cboF1MultipleAddInf, mUI.Res(8483, "Unverändert lassen#Als Wort/Satz#Als Wort-/Satz-Anmerkung#Löschen"));
			gF.CboFill(cboF1EntriesWithoutAddInf, mUI.Res(8484, "Unverändert lassen#Löschen"));
			gF.CboFill(cboF2EntriesWithoutAddInf, mUI.Res(8485, "Eingabefelder frei lassen#Löschen"));
			gF.CboFill(cboF2MultipleAddInf, mUI.Res(8486, "Unverändert lassen#Als Wort/Satz#Als Wort-/Satz-Anmerkung#Löschen"));

			// V.7
			mControlsV7 = new cControlsV7Win(this);

			// UIRes
			cUIWin.Res(mSession, this, ToolTip1, meForm);

			// Color
			mSession.W.ResolveColors(this, meForm);

			if (gM.Skin.V7)
			{
				this.BackColor = cSkinWin.moOUTPUT_CONTENT_BACK;
			}

			mU.New2();

			// Set only after New2, so any Size or ClientSize assignment made during construction
			// still passes false to the session scaling calls.
			mbInitializeDone = true;
		}

		#endregion

		#region  Größe, Text, Awake etc. 

		public System.Drawing.Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
				base.Size = value;
			}
		}
		public System.Drawing.Size ClientSize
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

		#endregion

		#region	 Show, Turndown and Find 

		public void Show(IwOutputFrame vwOutputFrame, uExportSwap.cShowArgs vArgs)
		{

			mwOutputFrame = vwOutputFrame;
			mShowArgs = vArgs;

			// InitLang refills cboF2Lang2Dest, so it runs before FromOpt selects an index in that
			// list.
			InitLang(vArgs.Lang1Caption, vArgs.Lang2Caption);
			// The file list calls back into FileListLoad and FileListSave, which read and write
			// mOpt through the same controls as the rest of the form.
			vArgs.mFileList.Initialize(mSession, cFileList.nType.ExportSwap, this.FileListLoad, this.FileListSave);

            mU.PrepareShow(vArgs);

			// mU fills mOpt first; FromOpt then puts those values on screen.
			mU.InitOptions(mOpt);
			FromOpt(mOpt);

			mSession.W.ShowExportForm(meForm, this, mU, this);

		}
		private void InitLang(string vsLang1, string vsLang2)
		{
			chkF1Create.Text = gV.Tx(mUI.Res(8487, "Variante A erstellen: ~1: Lernhilfen mit Wörtern/Sätzen tauschen"), vsLang1);
			chkF2Create.Text = gV.Tx(mUI.Res(8488, "Variante B erstellen: ~1 als Lernhilfe"), vsLang2);
			lblF2Lang2Dest.Text = vsLang2;

			gF.CboFill(cboF2Lang2Dest, gV.Tx(mUI.Res(8489, "Entfernen#Als Lernhilfe in '~1' {{verwenden}}#Als Lernhilfe in '~2' {{verwenden}}#Als Lernhilfe in beiden Sprachen"), vsLang1, vsLang2));
		}
		public void FormShown()
		{
			cFormsWin.FormShown(this, meForm);

			gM.OS.CursorSetDefault();
			mSession.SetHelpTopic(this, cHelp.nTopic.ExportSwap);
		}


		internal void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Key presses reach the hosting frame only after Show has set it; before that they are
			// ignored.
			if (mwOutputFrame != null)
			{
				mwOutputFrame.GenKeyPress(e, false);
			}
		}
		private void Form_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{

		}
		private void Form_Load(object sender, System.EventArgs e)
		{
		}

		private void cmdStandard_Click(object sender, System.EventArgs e)
		{
			// Resets mOpt in place and refreshes the controls; nothing reaches prefs until
			// OptionsGet runs.
			mU.LoadStandardOrSetPrefs(mOpt);
			FromOpt(mOpt);
		}

		private void FromOpt(cExportSwapOpt vOpt)
		{
			chkF1Create.Checked = vOpt.mbF1Create;
			chkF2Create.Checked = vOpt.mbF2Create;
			chkPhrTwisted.Checked = vOpt.mbPhrTwisted;
			chkOverwrite.Checked = vOpt.mbOverwrite;
			gF.SetCbo(cboF1LinesWithoutAddInf, vOpt.miF1LinesWithoutAddInf);
			gF.SetCbo(cboF1EntriesWithoutAddInf, vOpt.miF1EntriesWithoutAddInf);
			gF.SetCbo(cboF1MultipleAddInf, vOpt.miF1MultipleAddInf);
			gF.SetCbo(cboF2Lang2Dest, vOpt.miF2Lang2Dest);
			gF.SetCbo(cboF2EntriesWithoutAddInf, vOpt.miF2EntriesWithoutAddInf);
			gF.SetCbo(cboF2MultipleAddInf, vOpt.miF2MultipleAddInf);

			txtF1DestFileName.Text = vOpt.msF1DestFileName;
			txtF2DestFileName.Text = vOpt.msF2DestFileName;
			txtF2Lang1Capt.Text = vOpt.msF2Lang1Capt;
			txtF2Lang2Capt.Text = vOpt.msF2Lang2Capt;

		}
		private void ToOpt(cExportSwapOpt vOpt)
		{
			vOpt.mbF1Create = chkF1Create.Checked;
			vOpt.mbF2Create = chkF2Create.Checked;
			vOpt.mbPhrTwisted = chkPhrTwisted.Checked;
			vOpt.mbOverwrite = chkOverwrite.Checked;
			vOpt.miF1LinesWithoutAddInf = cboF1LinesWithoutAddInf.SelectedIndex;
			vOpt.miF1EntriesWithoutAddInf = cboF1EntriesWithoutAddInf.SelectedIndex;
			vOpt.miF1MultipleAddInf = cboF1MultipleAddInf.SelectedIndex;
			vOpt.miF2Lang2Dest = cboF2Lang2Dest.SelectedIndex;
			vOpt.miF2EntriesWithoutAddInf = cboF2EntriesWithoutAddInf.SelectedIndex;
			vOpt.miF2MultipleAddInf = cboF2MultipleAddInf.SelectedIndex;

			vOpt.msF1DestFileName = txtF1DestFileName.Text;
			vOpt.msF2DestFileName = txtF2DestFileName.Text;
			vOpt.msF2Lang1Capt = txtF2Lang1Capt.Text;
			vOpt.msF2Lang2Capt = txtF2Lang2Capt.Text;
			// FileDescription comes from the show arguments, not a control, so ToOpt needs Show to
			// have run first; before that mShowArgs is null.
			vOpt.msFileDescription = mShowArgs.FileDescription;
		}
		private void HideForm(bool vbClose)
		{
			mSession.W.FormHide(this, meForm, vbClose);
		}
		#endregion

		#region  IwExport 
        public void Start(cSelection vSelection, cOutputFrame.nCmd veCmd)
		{
			// The controls are copied into mOpt and stored to prefs before the export, so the run
			// uses what is currently on screen.
			OptionsGet();
			mU.Start2(mOpt, vSelection, veCmd);
		}
		private void OptionsGet()
		{
			ToOpt(mOpt);
			mU.StoreOptionsToPrefs(mOpt);
		}
        public void ShowPreview(cSelection vSelection)
		{
			// IwExport
			UnexpectedCase("");
		}

		public void SelectionChanged()
		{

		}
		public void SortChanged()
		{

		}
        public void HideUserControl()
		{
			// Options are stored before EndShow and hiding, so the next Show starts from these
			// values.
			OptionsGet();
			mU.EndShow();
			HideForm(true);

		}
		 #endregion

		 #region "File menu" 

		cFileList.cLoadSettingsResult FileListLoad(string vsPth)
		{
			// The error code is passed on unchanged; FromOpt runs either way, so the controls show
			// whatever mOpt holds after the load attempt.
			int eError = mOpt.Load(vsPth, mUI);

			FromOpt(mOpt);

			return new cFileList.cLoadSettingsResult(eError, mOpt.msFileDescription);
		}
		int FileListSave(string vsPth)
		{
			// The controls are copied into mOpt first so the saved file matches the screen.
			ToOpt(mOpt);
			return mOpt.Save(vsPth, mUI);
		}

		#endregion

	}
}
