/*
 * Implements a Windows Forms dictionary window. A term typed into cboSearch, or into the formatted
 * rtfSearch field for folders that need it, goes to uDict.CmdSearch together with the folder and
 * the checked dictionaries. The hits fill lvwResult. Choosing a hit shows the entry in one or two
 * entry boxes and builds a headword list around it, and the user can save the entry into a
 * vocabulary file through the save block. A multi-line text-source box can be looked up word by
 * word in one bulk run. Flags such as mbInitializeDone, miChanging and the mbChanging fields mute
 * event handlers while code changes controls, and mbLastEntryWasRtf decides which field Search
 * reads. Show must run before the form is used, and closing only hides the form so the same
 * instance can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Vok.Core;
using Vok.Core.Dictionary;
using Vok.Core.Info;
using Vok.Core.Lang;
using Vok.Core.Online.Wiki;
using Vok.Core.Settings;
using Vok.Core.UI;
using Vok.Core.VEntry;
using Vok.Core.VEntry.Sty;
using Vok.Core.VF;
using Vok.GUI.Win.Info;
using Vok.GUI.Win.UI;
using Vok.GUI.Win.VEntry;
using nForm = Vok.Core.cForms.nForm;

namespace Vok.GUI.Win.Dictionary{

	#region Deklarationen
	/// <summary>
	/// The dictionary window; all logic beyond control handling is delegated to the uDict instance
	/// created in the constructor, and the form is hidden rather than disposed when the user closes
	/// it.
	/// </summary>
	internal class wDict:Form, IwDict{
	private const nForm meForm = nForm.Dict;
	private uDict mU;
	/// <summary>
	/// Set only at the end of the constructor; until then the event handlers that check it do
	/// nothing.
	/// </summary>
	private bool mbInitializeDone;
	private cSessionWin mSession;
	private cUI mUI;
	private cControlsV7Win mControlsV7;
	/// <summary>
	/// Arguments of the last Show call; Search, ShowChoice and ShowEntry read AllowsEnterToVoc from
	/// it without a null check, so Show must have run before any search.
	/// </summary>
	private uDict.cShowArgs mShowArgs;
	/// <summary>
	/// Start size in pixels handed to cFormsWin.SetFrmBounds in the constructor.
	/// </summary>
	private const int miSTART_WIDTH_px = 1024;
	private const int miSTART_HEIGHT_px = 768;
	private cRtfControl mRtfSearchControl;
	/// <summary>
	/// Index 0 and 1 are the two entry boxes and index 2 is the text-source box; rtfText_MouseUp
	/// finds the box that raised the event by its index here.
	/// </summary>
	private RichTextBox[] rtfTexts;
	/// <summary>
	/// Wrappers of entry boxes 0 and 1 that uDict.ShowEntry2 and RefreshEntry render into.
	/// </summary>
	private cDictEntryRenderer.cControl mRtfText0;
	private cDictEntryRenderer.cControl mRtfText1;
	/// <summary>
	/// Font given to every text put into the text-source box, whether typed as a hint, pasted or
	/// cleared.
	/// </summary>
	private Font mfntTextSource;
	/// <summary>
	/// Special-character bar drawn into picSpecialChar; every use checks it for null.
	/// </summary>
	private cSpecialCharBarUI mSpecialChar;
	/// <summary>
	/// Language info of the folder in cboFolder; null until the first folder change, which
	/// MoveSearchElements checks before building the two-language caption.
	/// </summary>
	private cLangInfo mLangInfoOfFolder;
	/// <summary>
	/// Set by rtfText_MouseDown on the second press of a double-click and by the bulk run, read and
	/// cleared by rtfText_MouseUp.
	/// </summary>
	private bool mbRtfTextDblClick;
	/// <summary>
	/// True only while code moves focus back to a search field, so that the Enter handlers keep the
	/// caret instead of selecting all text.
	/// </summary>
	private bool mbNoGotFocus;
	/// <summary>
	/// Nesting counter: while above zero, selection changes come from code, and the cboSearch and
	/// lstScroll handlers must not search again.
	/// </summary>
	private int miChanging;
	/// <summary>
	/// True while Show refills cboFolder; the folder handler then sets up the search field but
	/// leaves OptionsGet and ResetForm to Show.
	/// </summary>
	private bool mbChangingDict;
	/// <summary>
	/// True while RefreshCboDestVFile refills cboDestVFile, so no file is opened or created during
	/// the refill.
	/// </summary>
	private bool mbChangingCboDestVFile;
	/// <summary>
	/// True while code fills or extends cboChapter, so cboChapter_SelectedIndexChanged does not
	/// treat the change as a request to add a chapter.
	/// </summary>
	private bool mbChangingCboChapter;
	/// <summary>
	/// True during the bulk run; it blocks a second run, media playback and plain-click handling,
	/// and ShowControls uses it to show Stop instead of the start button.
	/// </summary>
	private bool mbEnterToVocRunning;
	/// <summary>
	/// Stop request for the bulk run, set by the Stop button and by OK and checked at the end of
	/// every loop pass.
	/// </summary>
	private bool mbEnterToVocAllCancelFlag;
	/// <summary>
	/// Caret and selection of cboSearch, saved on every key, click and text change, because
	/// SpecialCharClicked runs after a click on the bar may already have moved focus away.
	/// </summary>
	private int miCboSearchSelStart;
	private int miCboSearchSelLen;
	/// <summary>
	/// Chooses the source of the next search: true reads the formatted rtfSearch field, false reads
	/// cboSearch.
	/// </summary>
	private bool mbLastEntryWasRtf;
	/// <summary>
	/// True when rtfSearch had focus last; SpecialCharClicked uses it to pick the field that
	/// receives a character.
	/// </summary>
	private bool mbLastFocusWasRtf;
	/// <summary>
	/// Height of lstScroll computed in spcContent_Layout; LstScrollFont restores it after a font
	/// change.
	/// </summary>
	private int miLstScrollHeight_Px;
	/// <summary>
	/// Planned height of lstChoice from tpgEnterToVocEntry_Layout; -1 forces the next layout pass
	/// to resize.
	/// </summary>
	private int miLstChoiceHeight_Px;
	private int miLvwResultHeight_Px;
	/// <summary>
	/// Height lstChoice actually took after the last resize, which ShowChoice compares with the
	/// planned one.
	/// </summary>
	private int miLstChoiceRealHeight_Px;
	/// <summary>
	/// Path of the abbreviation file now shown in rtfAbbrev; ShowAbbrevs compares against it to
	/// avoid reloading.
	/// </summary>
	private string msCurAbbrevFile;
	private System.ComponentModel.IContainer components;
	private ToolTip ToolTip1;
	private Button cmdSearch;
	private ComboBox cboSearch;
	private Button cmdEnterToVocAll;
	private Button cmdEnterToVocAllCancel;
	private Button cmdEnterToVoc;
	private Button cmdClipRtf;
	private Button cmdClipText;
	private Button cmdTextClear;
	private PictureBox picSpecialChar;
	private Label lblFolder;
	private CheckedListBox lstDict;
	private Button cmdMoveUp;
	private Button cmdMoveDown;
	private ComboBox cboFolder;
	private TabControl tabDict;
	private Button cmdOK;
	private CheckBox chkShowEnterToVoc;
	private CheckedListBox lstChoice;
	private ListBox lstScroll;
	private PictureBox picHint;
	private Label lblEntry;
	private Label lblScroll;
	private Label lblSearch;
	private TabPage tpgDictResult;
	private TabPage tpgDictSource;
	private RichTextBox rtfSearch;
	private RichTextBox rtfText_2;
	private RichTextBox rtfText_1;
	private RichTextBox rtfText_0;
	private RichTextBox rtfAbbrev;
	private Button cmdDictSelAll;
	private Button cmdDictSelNone;
	private ListView lvwResult;
	private Button cmdOptions;
	private Panel pnlSearch;
	private SplitContainer spcContent;
	private Button cmdChoiceNone;
	private Button cmdChoiceAll;
	private TabControl tabEnterToVoc;
	private TabPage tpgEnterToVocEntry;
	private TabPage tpgEnterToVocInput;
	private ComboBox cboDestVFile;
	private TextBox txtChoiceAdd;
	private Label lblEnterLang2;
	private Label lblEnterLang1;
	private ComboBox cboChapter;
	private Label lblChapter;
	private TextBox txtEnterLang2;
	private TextBox txtEnterLang1;
	private Panel pnlTextSource;
	private Label lblChoiceCapt;
	private Label lblEnterID;
	private Label lblChoiceAdd;
	private Label lblNoDict;
	private Label lblDestVFile;
	private Panel pnlEnterToVoc;
	private CheckBox chkTextSource;
	private Label lblUrlDownloadDict;
	/// <summary>
	/// Hidden helper box used only to strip formatting from clipboard RTF.
	/// </summary>
	private RichTextBox rtfClip = new RichTextBox();
	/// <summary>
	/// Converter between the rtfSearch field and vocabulary text, used by Search,
	/// rtfSearch_KeyPress and SpecialCharClicked.
	/// </summary>
	private cRtfUI mRtf = new cRtfUI();
	/// <summary>
	/// Style set of the search field; the constructor gives it exactly one style, which Style1Set
	/// fills for the current folder.
	/// </summary>
	private cStys mStysSearch = new cStys();
	/// <summary>
	/// Describes whether the current folder needs the RTF search field; RtfSearchInit replaces it
	/// whenever the folder or the options change.
	/// </summary>
	private cDictRtfSearch mRtfSearch = new cDictRtfSearch();
	#endregion Deklarationen
	#region Me
	/// <summary>
	/// Controls are created first, then wrapped, then styled and sized; handlers that run meanwhile
	/// see mbInitializeDone with the value taken from cMonoProblemWin and only act once it is set
	/// to true at the end.
	/// </summary>
	internal wDict(cSessionWin vSession){
		mSession = vSession;
		mUI = mSession.mUI;
		mU = new Vok.Core.Dictionary.uDict(mSession);
		InitializeComponent();
		cMonoProblemWin.InitializeComponent2(this);
		mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
		mRtfSearchControl = new cRtfControlWin(rtfSearch);
		// The order fixes the box numbers that rtfText_MouseUp and uDict.RtfText_MouseUp work
		// with.
		rtfTexts = new RichTextBox[]{rtfText_0, rtfText_1, rtfText_2};
		mRtfText0 = new cDictEntryRendererControlWin(rtfText_0);
		mRtfText1 = new cDictEntryRendererControlWin(rtfText_1);
		mfntTextSource = gV.NewSecureFont("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point);
		mSpecialChar = new cSpecialCharBarWin(picSpecialChar);
		// The style set is emptied and given one blank style before Style1Set, which writes into
		// mSty[0].
		mStysSearch.Clear();
		mStysSearch.NewSty(null, "", "", false);
		Style1Set();
		mControlsV7 = new cControlsV7Win(this, cmdSearch);
		cUIWin.Res(mSession, this, ToolTip1, nForm.Dict, mUI.Res(952, "Wörterbuch"));
		if(gM.Skin.V7) BackColor = Vok.GUI.Win.UI.cSkinWin.moLIGHT_GRAY_FORM_BACKGROUND;
		mSession.W.ResolveColors(this, nForm.Dict);
		Icon = mSession.W.WFrame.Icon;
		cHelpWin.SetHintImg(this, picHint);
		lblUrlDownloadDict.ForeColor = mSession.mColors.Col(cColors.nType.Url);
		gF.SetTab(tabDict, 0);
		lvwResult.Columns.Clear();
		// Headword and dictionary columns share the width 40 : 60.
		lvwResult.Columns.Add(mUI.Res(957, "Stichwort"), System.Convert.ToInt32(lvwResult.ClientRectangle.Width*0.4), HorizontalAlignment.Left);
		lvwResult.Columns.Add(mUI.Res(958, "Wörterbuch"), System.Convert.ToInt32(lvwResult.ClientRectangle.Width*0.6), HorizontalAlignment.Left);
		// Applies the 1024 x 768 start size; the listed controls are passed along with it.
		cFormsWin.SetFrmBounds(this, miSTART_WIDTH_px, miSTART_HEIGHT_px, cmdEnterToVocAll, cboChapter, cmdEnterToVocAllCancel,
			lblNoDict, lblUrlDownloadDict, pnlEnterToVoc, chkTextSource);
		lblUrlDownloadDict.Visible = mSession.mShow.DictDownloadLink;
		// The headword list line count is computed from lstScroll's designer height until
		// spcContent_Layout recomputes it.
		mU.New2();
		mU.DictScrollsCalcScrollLines(LstScrollVisibleLines);
		mbInitializeDone = true;
	}
	#endregion Me
	/// <summary>
	/// Prepares uDict, restores the two checkboxes from the window options, fills the folder list
	/// and resets the form; for modal use EndShow follows ShowModalForm.
	/// </summary>
	internal void Show(uDict.cShowArgs vArgs){
		mShowArgs = vArgs;
		mU.PrepareShow(vArgs);
		LblChapterText = mU.TableNameChapter;
		FromWinOpt(mSession.mWinOpt.mDict);
		// Inhalte gegebenenfalls anzeigen
		if(mU.HasUserChanged) InitTextSource();
		// Listeninhalte gegebenenfalls anzeigen
		mbChangingDict = true;
		cboFolder.Items.Clear();
		// Index 0 is a pseudo entry for dictionaries without a language folder; CurFolderLang and
		// NoDictInfo treat any index above 0 as a real folder.
		cboFolder.Items.Add(mUI.Res(959, "* nur Wörterbücher *"));
		int iFolderIndex = 0;
		string[] mF = mSession.Dir.FoldersToStringArray;
		if(mF != null && mF.Length > 0){
			cboFolder.Items.AddRange(mF);
			// When the start folder is not in the list, index 0 is used if dictionaries exist,
			// otherwise the first folder at index 1.
			iFolderIndex = gF.CboIndexOf(cboFolder, vArgs.StartFolder);
			// Fallbacks:
			if(iFolderIndex < 0){
				iFolderIndex = mU.HasDicts ? 0 : 1;
			}
		}
		// Without folders iFolderIndex stays 0; Math.Max keeps a negative index out of SetCbo.
		gF.SetCbo(cboFolder, Math.Max(iFolderIndex, 0));
		mbChangingDict = false;
		// ResetForm runs here because the folder handler skipped it while mbChangingDict was set.
		ResetForm();
		// Called directly so the search elements are placed for the chosen folder before the form
		// appears.
		Form_Layout(this, new LayoutEventArgs(this, "Bounds"));
		if(gV.Confirm()) this.MinimumSize = new System.Drawing.Size(this.MinimumSize.Width, cOS.Pix(300));
		if(vArgs.Modal){
			mSession.W.ShowModalForm(nForm.Dict, this);
			mU.EndShow();
		}
	}
	/// <summary>
	/// Puts the hint text from uDict into the text-source box in the text-source font.
	/// </summary>
	private void InitTextSource(){
		RtfText3SetTextAndFont(mU.TextSourceHint);
	}
	/// <summary>
	/// The designer sets ClientSize through this property as well; the auto-scale mode is adjusted
	/// before the base size changes.
	/// </summary>
	public new System.Drawing.Size Size{
		get{ return base.Size; }
		set{ cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, nForm.Dict); base.Size = value; }
	}
	public new System.Drawing.Size ClientSize{
		get{ return base.ClientSize; }
		set{ cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, nForm.Dict); base.ClientSize = value; }
	}
	/// <summary>
	/// Clears results, entry boxes and headword list, rebuilds the dictionary list for the folder's
	/// language and refreshes the special-character bar and the target file list before focusing
	/// the search field.
	/// </summary>
	private void ResetForm(){
		SuspendLayout();
		lvwResult.Items.Clear();
		lstScroll.Items.Clear();
		lblEntry.Text = mUI.Res(986, "Wörterbucheintrag:");
		cMonoProblemWin.RTF_Rtf_set(rtfTexts[0], "");
		cMonoProblemWin.RTF_Rtf_set(rtfTexts[1], "");
		rtfAbbrev.Text = "";
		lstScroll.Visible = false;
		lblScroll.Visible = false;
		ResumeLayout(false);
		// False for all three blocks hides the entry boxes and the save block and lays out the
		// column again.
		ShowControls(gV.nTriState.False, gV.nTriState.False, gV.nTriState.False);
		// Listenfelder initialisieren ...
		cCheckedList<string> choDicts = mU.LangFolderChanged(CurFolderLang);
		// Clearing the remembered path makes the next ShowAbbrevs load the file again.
		msCurAbbrevFile = "";
		// With no dictionary checked, or an empty result tab, the dictionary tab is shown instead.
		if(choDicts.CheckedCount == 0 || (tabDict.SelectedTab == tpgDictResult && lvwResult.Items.Count==0)) gF.SetTab(tabDict, tpgDictSource);
		cCheckedListWin<string>.ToLst(choDicts, lstDict, true);
		gF.SetLst(lstDict, -1);
		// With no dictionaries the list and its buttons are hidden and lblNoDict explains why.
		bool bAvail = lstDict.Items.Count > 0;
		lstDict.Visible = bAvail;
		cmdDictSelAll.Visible = bAvail;
		cmdDictSelNone.Visible = bAvail;
		cmdMoveUp.Visible = bAvail;
		cmdMoveDown.Visible = bAvail;
		lblNoDict.Visible = !bAvail;
		// NoDictInfo gets whether a real folder is selected and whether any folder exists beyond
		// the pseudo entry.
		if(!bAvail) lblNoDict.Text = mU.NoDictInfo(cboFolder.SelectedIndex>0, cboFolder.Items.Count>1);
		// Sonderzeichenleiste einstellen ...
		uDict.cSpecialCharResult res = mU.CalcSpecialChars();
		// The bar is filled only when uDict supplies special characters; otherwise it stays
		// hidden.
		if(res != null && mSpecialChar != null) mSpecialChar.Initialize(mStysSearch, res.SpecialChars, "", 0, 0, (int)res.CharSet, 0);
		var bVis = (res != null);
		picSpecialChar.Visible = bVis;
		if(bVis) picSpecialChar.Invalidate();
		rtfSearch.Visible = mRtfSearch.IsRtfRequired;
		// The target file list is refilled with the default file selected; DestVFileChanged is
		// then called directly, since the handler was muted during the refill.
		RefreshCboDestVFile(mU.DefaultDestVFile);
		DestVFileChanged();
		FocusSearch();
		gM.OS.CursorSetDefault();
	}
	// Form-Ereignisse
	private void Form_Activated(object sender, System.EventArgs e){
		cFormsWin.FormActivated(this, nForm.Dict);
		FocusSearch(true);
	}
	private void Form_Shown(object sender, System.EventArgs e){
		cFormsWin.FormShown(this, nForm.Dict);
		gM.OS.CursorSetDefault();
		mSession.SetHelpTopic(this, cHelp.nTopic.Dictionary);
	}
	// Control-Ereignisse
	private void cboFolder_SelectedIndexChanged(object sender, System.EventArgs e){
		if(!mbInitializeDone) return;
		cMonoProblemWin.RTF_Rtf_set(rtfSearch, "");
		lvwResult.Font = gV.NewSecureFont(lvwResult.Font, gM.mLangInfos.SuggestFontSize(cboFolder.Text, mUI, 8.25F, 1.4F));
		mLangInfoOfFolder = gM.mLangInfos.LangInfo(cboFolder.Text, mUI);
		RtfSearchInit(cboFolder.Text, mLangInfoOfFolder, mSession.mWinOpt.mDictOpt);
		if(!mbChangingDict){ OptionsGet(); 	ResetForm(); }
	}
	private void cboSearch_TextChanged(object sender, System.EventArgs e){
		// Keeps the saved caret current while the user types.
		if(mbInitializeDone) CboSearchGetPos();
	}
	private void cboSearch_SelectedIndexChanged(object sender, System.EventArgs e){
		if(!mbInitializeDone) return;
		mbLastFocusWasRtf = false;
		CboSearchGetPos();
		// Search changes the history list under miChanging, so skipping here prevents Search from
		// calling itself.
		if(miChanging > 0) return;
		mbLastEntryWasRtf = cboSearch.Text.Trim() == " " && mRtfSearch.IsRtfRequired;
		Search();
	}
	/// <summary>
	/// Function keys that map to a character of the special-character bar insert that character and
	/// are marked handled.
	/// </summary>
	private void cboSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e){
		CboSearchGetPos();
		// Sonderzeichenleiste: Funktionstasten
		if(mSpecialChar != null){
			cSpecialChar vChar = mSpecialChar.CharOfIndex(cSpecialCharBarWin.CharIndexOfFuncKey(e, true, true), e.Shift);
			if(vChar != null && vChar.HasChar){
				SpecialCharClicked(vChar, mSession.mColors);
				e.Handled = true;
			}
		}
	}
	private void cboSearch_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e){
		CboSearchGetPos();
	}
	/// <summary>
	/// Saves caret and selection length of cboSearch for SpecialCharClicked.
	/// </summary>
	private void CboSearchGetPos(){
		miCboSearchSelStart = cboSearch.SelectionStart;
		miCboSearchSelLen = cboSearch.SelectionLength;
	}
	/// <summary>
	/// Pastes the clipboard into the text-source box at its selection, keeping formatting when RTF
	/// is available.
	/// </summary>
	private void cmdClipRtf_Click(object sender, System.EventArgs e){
		// RTF on the clipboard is preferred; the return keeps the plain-text copy from being
		// inserted as well.
		if(Clipboard.ContainsText(TextDataFormat.Rtf)){
			string sRtf = Clipboard.GetText(TextDataFormat.Rtf);
			if(gV.StrHasContent(sRtf)){
				// Font, colour and bullet of the selection are reset first, so inserted text does
				// not take on a warning colour left by the bulk run.
				RtfText3SelectionFont = mfntTextSource;
				rtfTexts[2].SelectionColor = rtfTexts[2].ForeColor;
				cMonoProblemWin.RTF_SelectedRtf_set(rtfTexts[2], sRtf);
				return;
			}
		}
		if(Clipboard.ContainsText(TextDataFormat.Text)){
			string sText = Clipboard.GetText(TextDataFormat.Text);
			if(gV.StrHasContent(sText)){
				RtfText3SelectionFont = mfntTextSource;
				rtfTexts[2].SelectionColor = rtfTexts[2].ForeColor;
				cMonoProblemWin.RTF_SelectedText_set(rtfTexts[2], sText);
			}
		}
	}
	/// <summary>
	/// Pastes the clipboard into the text-source box as plain text; RTF content is reduced to its
	/// text first.
	/// </summary>
	private void cmdClipText_Click(object sender, System.EventArgs e){
		if(Clipboard.ContainsText(TextDataFormat.Rtf)){
			var sRtf = Clipboard.GetText(TextDataFormat.Rtf);
			if(gV.StrHasContent(sRtf)){
				RtfText3SelectionFont = mfntTextSource;
				rtfTexts[2].SelectionColor = rtfTexts[2].ForeColor;
				// The hidden rtfClip converts the clipboard RTF to plain text.
				cMonoProblemWin.RTF_Rtf_set(rtfClip, sRtf);
				cMonoProblemWin.RTF_SelectedText_set(rtfTexts[2], rtfClip.Text);

				return;
			}
		}
		if(Clipboard.ContainsText(TextDataFormat.Text)){
			var sText = Clipboard.GetText(TextDataFormat.Text);
			if(gV.StrHasContent(sText)){
				RtfText3SelectionFont = mfntTextSource;
				rtfTexts[2].SelectionColor = rtfTexts[2].ForeColor;
				cMonoProblemWin.RTF_SelectedText_set(rtfTexts[2], sText);
			}
		}
	}
	private void txtChoiceAdd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e){
		// 13 is Enter; it saves only while the save button is shown.
		if(e.KeyChar == 13 && cmdEnterToVoc.Visible) EnterToVoc();
	}
	private void cmdEnterToVoc_Click(object sender, System.EventArgs e){
		EnterToVoc();
	}
	/// <summary>
	/// Saving needs a target file, otherwise focus moves to cboDestVFile; after saving, focus
	/// returns to the search field.
	/// </summary>
	private void EnterToVoc(){
		if(!mU.IsDestVFSelected(true)){ gF.SecureSetFocus(cboDestVFile); return; }
		EnterToVoc2();
		FocusSearch();
	}
	/// <summary>
	/// Runs a pending wiki download first, then saves either the checked lines of lstChoice plus
	/// the extra text, or the two typed fields, depending on the selected save tab; the result says
	/// whether something was added, and ShowEnteredVoc reports the entry.
	/// </summary>
	private bool EnterToVoc2(string vsDomains_DEV = ""){
		if(mU.IsWikiDownloadNeeded){
			var res = mSession.W.WWikiDownload.Show(mU.WWikiDownloadShowArgs());
			mU.WikiDownloadCalled(res);
			this.Refresh();
		}
		if(tabEnterToVoc.SelectedTab == tpgEnterToVocEntry){
			return mU.EnterToVocChoice(gF.LstCheckedBoolArray(lstChoice), txtChoiceAdd.Text, CboChapterSelectedCatItem(), vsDomains_DEV, ShowEnteredVoc);
		} else {
			return mU.EnterToVocInput(txtEnterLang1.Text, txtEnterLang2.Text, CboChapterSelectedCatItem(), ShowEnteredVoc);
		}
	}
	/// <summary>
	/// Walks every word of the text source. Each word is selected and handed to rtfText_MouseUp as
	/// a simulated double-click, which runs Search; a word counts as found when the result list
	/// then has a selection. The loop stops on Stop, when the form is hidden, at the end of the
	/// text, or when saving fails and uDict reports that entering is no longer possible.
	/// </summary>
	private void cmdEnterToVocAll_Click(object sender, System.EventArgs e){
		// DoEvents inside the loop lets clicks through, so a second click must not start a second
		// run.
		if(mbEnterToVocRunning) return;
		// The bulk run needs the save block switched on and a target file chosen.
		if(!chkShowEnterToVoc.Checked){
			mUI.MsgBoxWithProgramTitle(mUI.Res(8261, "Bitte aktivieren Sie die Option 'Eintrag in eine V+datei speichern' und wählen Sie aus, in welche V+datei Sie die Einträge speichern möchten!"));
			return;
		}
		if(!mU.IsDestVFSelected(true)){ gF.SecureSetFocus(cboDestVFile); return; }
		if(!mU.ConfirmEnterToVocAll()) return;
		// Asked once before the loop, so unfound words are treated the same for the whole text.
		bool vbEvenIfNotFound = mU.EnterToVocEvenIfNotFound();
		mbEnterToVocRunning = true;
		mbEnterToVocAllCancelFlag = false;
		// Shows Stop and disables pasting and clearing, so the text does not change under the
		// browser during the run.
		EnableControls(false);
		// The browser works on a copy of the text; language info is passed only for folders that
		// use the RTF search.
		cTextSourceBrowser browser = new cTextSourceBrowser(rtfText_2.Text, mRtfSearch.IsRtfRequired ? mLangInfoOfFolder : null);
		// The caret goes to the start so the browser and the visible selection begin together.
		rtfTexts[2].Select(0, 0);
		do{
			cTextSourceBrowser.nResult result = browser.MoveToNextWord();
			if(result == cTextSourceBrowser.nResult.Finished){
				// At the end the caret moves behind the last character.
				rtfTexts[2].Select(rtfTexts[2].Text.Length, 0);
				break;
			}
			// The selection marks the current word, since rtfText_MouseUp searches for the
			// selected text.
			rtfTexts[2].Select(browser.CurWordStart, browser.CurWordLength);
			// Words already found are skipped without a lookup; words not found before are
			// only coloured and skipped.
			if(result == cTextSourceBrowser.nResult.KnownWord){
				continue;
			} else if(result == cTextSourceBrowser.nResult.UnknownWord){
				cMonoProblemWin.RTF_SelectionColor_set(rtfTexts[2], mSession.mColors.Col(cColors.nType.Warning));
				gM.OS.DoEvents(cOS.nDoEventsReason.RefreshScreen);
				continue;
			}
			// rtfText_MouseUp only searches when this flag is set, and it clears the flag again
			// afterwards.
			mbRtfTextDblClick = true;
			rtfText_MouseUp(rtfTexts[2], null);
			// A word counts as found when Search left a result selected.
			bool vbFound = lvwResult.SelectedIndices.Count > 0;
			bool vbAdded = false;
			if(vbFound || vbEvenIfNotFound){
				// Found words are coloured here as well, and words saved without a hit keep their
				// colour.
				if(vbFound) cMonoProblemWin.RTF_SelectionColor_set(rtfTexts[2], mSession.mColors.Col(cColors.nType.Warning));
				vbAdded = EnterToVoc2();
				// A failed save ends the whole run only when further saves are impossible;
				// otherwise the next word is tried.
				if(!vbAdded && !mU.CanEnterToVoc) break;
			}
			// The browser keeps the found and added counts that Result reports at the end.
			browser.AddWord(vbFound, vbAdded);
			// DoEvents lets the Stop button, OK and repaints be processed between words.
			gM.OS.DoEvents(cOS.nDoEventsReason.RefreshScreen);
		} while(!mbEnterToVocAllCancelFlag && Visible);
		mbEnterToVocRunning = false;
		mbEnterToVocAllCancelFlag = false;
		EnableControls(true);
		// The browser reports the counts it collected in AddWord.
		gM.OS.MsgBox(browser.Result(mUI), browser.ResultTitle(mUI));
	}
	/// <summary>
	/// The flag is set on mouse press; the loop reads it after its next DoEvents pass.
	/// </summary>
	private void cmdEnterToVocAllCancel_MouseDown(object sender, MouseEventArgs e){
		mbEnterToVocAllCancelFlag = true;
	}
	/// <summary>
	/// The order of lstDict is kept by ToWinOpt as the sort order of the folder.
	/// </summary>
	private void cmdMoveDown_Click(object sender, System.EventArgs e){
		gF.LstMoveItemDown(mSession, lstDict);
	}
	private void cmdMoveUp_Click(object sender, System.EventArgs e){
		gF.LstMoveItemUp(mSession, lstDict);
	}
	private void cmdOK_Click(object sender, System.EventArgs e){
		OK();
	}
	private void cmdSearch_Click(object sender, System.EventArgs e){
		Search();
	}
	/// <summary>
	/// Reads the term, puts it into the history, clears old results, lets uDict.CmdSearch search
	/// the checked dictionaries, fills lvwResult and then moves focus by option; any exception is
	/// reported and ends the search.
	/// </summary>
	private void Search(){
		try{
		// The RTF flag survives only while the folder still needs the RTF field.
		mbLastEntryWasRtf = mbLastEntryWasRtf && mRtfSearch.IsRtfRequired;
		// Suchtext einlesen
		string sSearch = null;
		// An RTF entry is read through the style set and turned into caption text; both other
		// cases read the trimmed combo text.
		if(mbLastEntryWasRtf){
			Style1Set();
			mRtf.FromControl(mRtfSearchControl, mStysSearch);
			mRtf.Trim();
			sSearch = mStysSearch.VocCapt(mRtf.ToVBits(mStysSearch), null);
		} else if(mRtfSearch.IsRtfRequired){
			sSearch = cboSearch.Text.Trim();
		} else{
			sSearch = cboSearch.Text.Trim();
		}
		// An empty term ends the search with a message and the previous results still shown.
		if(string.IsNullOrEmpty(sSearch)){
			mUI.MsgBoxWithProgramTitle(mUI.Res(979, "Bitte geben Sie einen Suchbegriff ein!"));
			FocusSearch();
			return;
		}
		// For a bilingual RTF search, an RTF entry fills only language 1 and a plain entry fills
		// only language 2; without RTF search both fields get the term.
		txtEnterLang1.Text = (mbLastEntryWasRtf || !mRtfSearch.IsRtfRequired) ? sSearch : "";
		txtEnterLang2.Text = (!mbLastEntryWasRtf || !mRtfSearch.IsRtfRequired) ? sSearch : "";
		if(!mbLastEntryWasRtf){
			// Suchbegriff in die Liste der Begriffe einfügen
			bool vbFound = false;
			if(cboSearch.Items.Count > 0){
				// The search history keeps each term once, newest first. A duplicate is removed
				// before the term is inserted at index 0, and with more than 100 items the last
				// one is dropped first, so the list holds at most 101 terms.
				for(int i = cboSearch.Items.Count, j = 0; j < i; j++){
					if(gV.ObjStr(cboSearch.Items[j]) == sSearch){
						// Doppelte Suchbegriffe löschen
						miChanging++;
						// The removal runs under miChanging because it can change the selected
						// index and raise cboSearch_SelectedIndexChanged.
						cboSearch.Items.RemoveAt(j);
						// The text is set again so the edit field still shows the term after its
						// list item is removed.
						cboSearch.Text = sSearch;
						miChanging--;
						vbFound = true;
						break;
					}
				}
			}
			// The oldest term is dropped only when no duplicate was removed, since a removed
			// duplicate already made room.
			if(!vbFound && cboSearch.Items.Count > 100){
				cboSearch.Items.RemoveAt(cboSearch.Items.Count-1);
				cboSearch.Text = sSearch;
			}
			// The new term is inserted at the top and selected under miChanging, so
			// cboSearch_SelectedIndexChanged returns early instead of searching again.
			cboSearch.Items.Insert(0, sSearch);
			miChanging++;
			gF.SetCbo(cboSearch, 0);
			miChanging--;
		}
		// Vorherige Suchergebnisse löschen
		lvwResult.Items.Clear();
		rtfTexts[0].Text = "";
		rtfTexts[1].Text = "";
		lstChoice.Items.Clear();
		lblEnterID.Text = "";
		lblEntry.Text = "";
		lblEntry.Refresh();
		// Passes whether the RTF field holds something other than the combo text.
		bool vbRtf = mRtfSearch.IsRtfRequired && (rtfSearch.Text != cboSearch.Text);
		// CmdSearch gets the folder, the term, the checked dictionaries and the two RTF flags.
		uDict.cSearchResult res = mU.CmdSearch(cboFolder.Text, sSearch, gF.LstCheckedArray(lstDict), mbLastEntryWasRtf, vbRtf);
		if(res.Type == uDict.cSearchResult.nType.NoDictSelected){
			FocusSearch();
		} else if(res.Type == uDict.cSearchResult.nType.Error){
			lvwResult.Items.Clear();
		} else{
			// Dictionaries that could not be opened are unchecked so the next search skips them.
			foreach(string sDictName in res.InaccessibleDictNames){
				gF.LstCheckedSetItemChecked(lstDict, sDictName, false);
			}
			foreach(string[] sItem in res.SearchResults){
				lvwResult.Items.Add(new ListViewItem(sItem));
			}
			if(lvwResult.Items.Count > 0) gF.SetLvw(lvwResult, -1);
			// Ergebnisse anzeigen
			if(res.DefaultSearchResult >= 0){
				gF.SetLvw(lvwResult, res.DefaultSearchResult);
			} else if(mShowArgs.AllowsEnterToVoc && chkShowEnterToVoc.Checked){
				ShowControls(gV.nTriState.UseDefault, gV.nTriState.UseDefault, gV.nTriState.True);
				// In eine V+datei übernehmen
				gF.SetTab(tabEnterToVoc, tpgEnterToVocInput);
			}
			// Auf Registerkarte "Ergebnisse" umstellen
			if(lvwResult.Items.Count > 0) gF.SetTab(tabDict, 1);
		}
		bool focSet = false;
		// Called before the switch so the search field has its text selected even when another
		// control then gets focus.
		FocusSearch(true);
		// Focus after a search is set by option 0 to 4: result list, entry box, save block,
		// headword list, search field. If the chosen target is hidden, the fallback below applies.
		switch(mSession.mWinOpt.mDictOpt.miFocusAfterSearch){
		case 0:
			gF.SecureSetFocus(lvwResult);
			focSet = true;
			break;
		case 1:
			if(rtfTexts[0].Visible){
				gF.SecureSetFocus(rtfTexts[0]);
				focSet = true;
			} else if(rtfTexts[1].Visible){
				gF.SecureSetFocus(rtfTexts[1]);
				focSet = true;
			}
			break;
		case 2:
			if(tabEnterToVoc.Visible){
				if(tabEnterToVoc.SelectedTab == tpgEnterToVocEntry){
					gF.SecureSetFocus(lstChoice);
					focSet = true;
				} else if(tabEnterToVoc.SelectedTab == tpgEnterToVocInput){
					gF.SecureSetFocus(txtEnterLang1);
					focSet = true;
				}
			}
			break;
		case 3:
			if(lstScroll.Visible){
				gF.SecureSetFocus(lstScroll);
				focSet = true;
			}
			break;
		case 4:
			FocusSearch(true);
			focSet = true;
			break;
		default:
			// Option values outside 0 to 4 are reported and then fall back like a hidden target.
			gM.UnexpectedCase();
			break;
		}
		if(!focSet){
			// With more than one hit the result list gets focus, otherwise the search field does.
			if(lvwResult.Items.Count > 1){
				gF.SecureSetFocus(lvwResult);
			} else{
				FocusSearch(true);
			}
		}
		} catch(Exception ex){
			gM.ErrorMsgDev(ex);
		}
	}
	private void cmdTextClear_Click(object sender, EventArgs e){
		RtfText3SetTextAndFont("");
	}
	/// <summary>
	/// KeyPreview is set on the form, so Escape reaches this handler from any control and closes
	/// like the close button.
	/// </summary>
	private void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e){
		// Beenden mit Escape-Taste
		if(e.KeyChar == 27){
			OK();
			e.Handled = true;
		}
	}
	/// <summary>
	/// Centres the form before it appears.
	/// </summary>
	internal void Form_Load(object sender, System.EventArgs e){
		mSession.W.WFrame.ModalFormCentre(this);
	}
	/// <summary>
	/// Closing by the user is turned into OK and cancelled, so the form is only hidden and can be
	/// shown again.
	/// </summary>
	private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e){
		if(gF.UserIsClosing(e)){
			cmdOK_Click(null, null);
			e.Cancel = true;
		}
	}
	/// <summary>
	/// Only the search row is moved at form level; the other blocks lay themselves out in their own
	/// Layout handlers.
	/// </summary>
	private void Form_Layout(object sender, LayoutEventArgs e){
		if(ExitLayout()) return;
		if(!gF.LayoutAffectsControl(e, this)) return;
		// Suchelemente verschieben
		MoveSearchElements();
	}
	/// <summary>
	/// The result list fills its tab page from its top edge down.
	/// </summary>
	private void tpgDictResult_Layout(object sender, System.Windows.Forms.LayoutEventArgs e){
		if(ExitLayout()) return;
		if(!gF.LayoutAffectsControl(e, tpgDictResult)) return;
		miLvwResultHeight_Px = tpgDictResult.Height - lvwResult.Top;
		lvwResult.Height = miLvwResultHeight_Px;
	}
	private void tpgDictSource_Layout(object sender, System.Windows.Forms.LayoutEventArgs e){
		if(ExitLayout()) return;
		if(!gF.LayoutAffectsControl(e, tpgDictSource)) return;
	}
	private void lblSearch_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
	}
	private void lblScroll_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
	}
	/// <summary>
	/// Shows the chosen hit, builds the headword list around it and may play its media; an empty
	/// selection or a null result changes nothing.
	/// </summary>
	private void lvwResult_SelectedIndexChanged(object sender, System.EventArgs e){
		if(!mbInitializeDone || lvwResult.SelectedIndices.Count == 0) return;
		cDictResult dictRes = mU.DictResult(lvwResult.SelectedIndices[0]);
		if(dictRes == null) return;
		ShowEntry(dictRes);
		CreateLstScroll(new cDictScrollsCreateArgs(dictRes));
		// Option values 0 and 1 play media when a result is chosen; on the headword list only 0
		// does.
		if(mSession.mWinOpt.mDictOpt.mhMedPlay == 0 || mSession.mWinOpt.mDictOpt.mhMedPlay == 1) MedPlayFirst();
	}
	/// <summary>
	/// Entering cboSearch selects its text unless code is only returning focus after a special
	/// character.
	/// </summary>
	private void cboSearch_Enter(object sender, System.EventArgs e){
		mbLastFocusWasRtf = false;
		if(mbNoGotFocus) return;
		cboSearch.SelectionStart = 0;
		cboSearch.SelectionLength = Math.Max(cboSearch.Text.Length, 0);
		CboSearchGetPos();
	}
	private void cboSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e){
		CboSearchGetPos();
		// Typing in cboSearch makes the next search a plain one; the RTF field keeps a single
		// blank, as in RtfSearchSetStyle.
		rtfSearch.Text = " ";
		mbLastEntryWasRtf = false;
		if(e.KeyChar == 13){
			Search();
			e.Handled = true;
		}
	}
	/// <summary>
	/// Code-driven changes and the time before construction ends are ignored.
	/// </summary>
	private void lstScroll_SelectedIndexChanged(object sender, System.EventArgs e){
		if(!(mbInitializeDone && miChanging == 0)) return;
		// The index is passed one-based, so no selection (-1) becomes 0.
		cDictScroll dictScr = mU.LstScroll_SelectedIndexChanged(lstScroll.SelectedIndex+1, lstScroll.SelectedItem);
		if(dictScr == null) return;
		// The entry is shown for the current result at the chosen headword, and the list is
		// rebuilt centred on that headword.
		ShowEntry(mU.CurDictResult, dictScr);
		CreateLstScroll(new cDictScrollsCreateArgs(dictScr));
		if(mSession.mWinOpt.mDictOpt.mhMedPlay == 0) MedPlayFirst();
	}
	/// <summary>
	/// A click on the bar inserts the character under the mouse, in its shifted form when Shift is
	/// held.
	/// </summary>
	private void picSpecialChar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
		// Sonderzeichenleiste
		if(mSpecialChar != null){
			SpecialCharClicked(mSpecialChar.CharOfMouseDown(e.X, e.Y, gF.ShiftPressed()), mSession.mColors);
		}
	}
	/// <summary>
	/// The bar draws its characters with the search style and the session colours.
	/// </summary>
	private void picSpecialChar_Paint(object sender, System.Windows.Forms.PaintEventArgs e){
		// Sonderzeichenfelder einzeichnen
		if(mSpecialChar != null){
			mSpecialChar.Paint(e.Graphics, mStysSearch, mSession.mColors);
		}
	}
	private void cboSearch_Click(object sender, System.EventArgs e){
		CboSearchGetPos();
	}
	/// <summary>
	/// On a double-click the selected word is searched, on a plain click the selection is passed to
	/// uDict; index 0 and 1 are entry boxes, 2 the text source.
	/// </summary>
	private void rtfText_MouseUp(object sender, MouseEventArgs e){
		int iText = Array.IndexOf(rtfTexts, sender);
		// Line breaks and underscores become blanks before the selection is searched.
		string sSel = gV.SReplace(rtfTexts[iText].SelectedText, "\r\n", " ");
		// Example: "big_\r\nhouse" becomes "big  house" after both replacements; Trim removes only
		// outer blanks.
		sSel = gV.SReplace(sSel, '_', ' ');
		sSel = sSel.Trim();
		// Suche nach Text, der bereits markiert wurde:
		if(mbRtfTextDblClick && gV.StrHasContent(sSel)){
			// With a bilingual entry, a word from the first box goes into the RTF field and a word
			// from the second into cboSearch. With one box shown, both fields get the word.
			if(!mRtfSearch.IsRtfRequired || !rtfSearch.Visible){
				cboSearch.Text = sSel.Trim();
				rtfSearch.Text = " ";
				mbLastEntryWasRtf = false;
			} else if(rtfTexts[1].Visible){
				if(iText == 0){
					rtfSearch.Text = sSel.Trim();
					cboSearch.Text = "";
					mbLastEntryWasRtf = true;
				} else{
					cboSearch.Text = sSel.Trim();
					rtfSearch.Text = " ";
					mbLastEntryWasRtf = false;
				}
			} else{
				rtfSearch.Text = sSel.Trim();
				cboSearch.Text = sSel.Trim();
			}
			Search();
			// The colour goes to the current selection of the text-source box, whichever box the
			// word came from.
			if(lvwResult.SelectedIndices.Count > 0) cMonoProblemWin.RTF_SelectionColor_set(rtfTexts[2], mSession.mColors.Col(cColors.nType.Warning));
		} else if(!mbEnterToVocRunning){
			// During the bulk run a plain click must not change the uDict selection state.
			mU.RtfText_MouseUp(iText, rtfTexts[iText].SelectionStart, rtfTexts[iText].SelectionLength);
		}
		// The flag is cleared in every case so the next plain click is not taken for a
		// double-click.
		mbRtfTextDblClick = false;
	}
	/// <summary>
	/// A single click clears the flag that a previous double-click may have left.
	/// </summary>
	private void rtfText_Click(object sender, System.EventArgs e){
		mbRtfTextDblClick = false;
	}
	private void rtfText_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
		// Only the second press of a double-click sets the flag that MouseUp reads; a single click
		// clears it in rtfText_Click.
		mbRtfTextDblClick = e.Clicks >= 2;
	}
	/// <summary>
	/// Marks rtfSearch as the last focused field for special characters.
	/// </summary>
	private void rtfSearch_Click(object sender, System.EventArgs e){
		mbLastFocusWasRtf = true;
	}
	/// <summary>
	/// Function keys insert special characters here as in cboSearch.
	/// </summary>
	private void rtfSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e){
		// Verhindern, dass der Pieps entsteht
		if(e.KeyCode == Keys.Return) e.Handled = true;
		// Sonderzeichenleiste: Funktionstasten
		if(mSpecialChar != null){
			cSpecialChar vChar = mSpecialChar.CharOfIndex(cSpecialCharBarWin.CharIndexOfFuncKey(e, true, true), e.Shift);
			if(vChar != null && vChar.HasChar){
				SpecialCharClicked(vChar, mSession.mColors);
				e.Handled = true;
			}
		}
	}
	/// <summary>
	/// Entering rtfSearch selects its text unless code is only returning focus after a special
	/// character.
	/// </summary>
	private void rtfSearch_Enter(object sender, System.EventArgs e){
		mbLastFocusWasRtf = true;
		if(mbNoGotFocus) return;
		rtfSearch.SelectionStart = 0;
		rtfSearch.SelectionLength = Math.Max(rtfSearch.Text.Length, 0);
	}
	private void rtfSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e){
		// Typing in the RTF field makes the next search an RTF one and empties cboSearch.
		cboSearch.Text = "";
		mbLastEntryWasRtf = true;
		if(e.KeyChar == 13){
			Search();
			e.Handled = true;
		} else{
			// The style is refreshed before the RTF helper handles the key, so typed characters
			// get the folder's font and direction.
			Style1Set();
			// True means the RTF helper consumed the key itself.
			if(mRtf.KeyPress(mSession, mRtfSearchControl, e.KeyChar, false, 0, 1, 0, false, mStysSearch, 0, mRtfSearch.CharSet, false, null)){
				e.Handled = true;
			}
		}
	}
	private void imgHint_Click(object sender, System.EventArgs e){
		mU.ImgHint_Click();
	}
	/// <summary>
	/// Checks or unchecks every dictionary of the folder.
	/// </summary>
	private void cmdDictSelAll_Click(object sender, System.EventArgs e){
		gF.LstCheck(lstDict, true);
	}
	private void cmdDictSelNone_Click(object sender, System.EventArgs e){
		gF.LstCheck(lstDict, false);
	}
	/// <summary>
	/// After the options dialog the RTF search is rebuilt, the column laid out again, the shown
	/// entry rendered again and the choice list rebuilt under the new options.
	/// </summary>
	private void cmdOptions_Click(object sender, System.EventArgs e){
		mSession.W.WDictOpt.Show(mU.WDictOptShowArgs(mRtfSearch));
		RtfSearchInit(cboFolder.Text, mLangInfoOfFolder, mSession.mWinOpt.mDictOpt);
		ShowControls(gV.nTriState.UseDefault, gV.nTriState.UseDefault, gV.nTriState.UseDefault);
		mU.RefreshEntry(mRtfText0, mRtfText1);
		ShowChoice();
	}
	/// <summary>
	/// The caption ends with a colon when checked and with an ellipsis when not; the save block is
	/// shown only when the window allows saving, and mShowArgs is checked for null here because the
	/// event can fire before Show.
	/// </summary>
	private void chkShowEnterToVoc_CheckStateChanged(object sender, System.EventArgs e){
		if(!mbInitializeDone) return;
		chkShowEnterToVoc.Text = chkShowEnterToVoc.Checked ?
			mUI.Res(8081, "Eintrag in eine &V+datei speichern:") : mUI.Res(8082, "Eintrag in eine &V+datei speichern ...");
		if(chkShowEnterToVoc.Visible){
			if(mShowArgs != null && mShowArgs.AllowsEnterToVoc && chkShowEnterToVoc.Checked){
				ShowControls(gV.nTriState.UseDefault, gV.nTriState.UseDefault, gV.nTriState.True);
				ShowChoice();
			} else{
				ShowControls(gV.nTriState.UseDefault, gV.nTriState.UseDefault, gV.nTriState.False);
			}
		}
	}
	/// <summary>
	/// Recomputes the headword list height with a 40 px bottom gap and its line count, forces
	/// lstChoice to resize, lays out the entry column and rebuilds the headword list with empty
	/// arguments.
	/// </summary>
	private void spcContent_Layout(object sender, System.Windows.Forms.LayoutEventArgs e){
		LayoutBlockMidAndRight();
		int miSPC_ScrollChoiceTopbSep_Px = cOS.Pix(40);
		// Example: panel height 488, gap 40 and list top 40 give a list 408 px high.
		miLstScrollHeight_Px = spcContent.Panel2.Height-miSPC_ScrollChoiceTopbSep_Px-lstScroll.Top;
		lstScroll.Height = miLstScrollHeight_Px;
		mU.DictScrollsCalcScrollLines(LstScrollVisibleLines);
		// -1 never equals a real height, so the next layout of the entry tab resizes lstChoice.
		miLstChoiceHeight_Px = -1;
		ShowControls(gV.nTriState.UseDefault, gV.nTriState.UseDefault, gV.nTriState.UseDefault); // Formular-Inhalte aktualisieren
		CreateLstScroll(new cDictScrollsCreateArgs()); // Wörterliste aktualisieren
	}
	/// <summary>
	/// Moving the splitter changes only widths, so heights are not recomputed.
	/// </summary>
	private void spcContent_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e){
		LayoutBlockMidAndRight();
	}
	private void spcContent_SplitterMoving(object sender, System.Windows.Forms.SplitterCancelEventArgs e){
	}
	/// <summary>
	/// Checks every line that is not a separator; lstChoice_ItemCheck would reject separators in
	/// any case.
	/// </summary>
	private void cmdChoiceAll_Click(object sender, System.EventArgs e){
		// Separator lines are left unchecked.
		if(lstChoice.Items.Count > 0){
			lstChoice.SuspendLayout();
			for(int i = 0; i < lstChoice.Items.Count; i++){
				if(!mU.LstChoiceItemIsSep(lstChoice.Items[i].ToString())){
					lstChoice.SetItemChecked(i, true);
				}
			}
			lstChoice.ResumeLayout();
		}
	}
	/// <summary>
	/// Unchecks every line of the choice list.
	/// </summary>
	private void cmdChoiceNone_Click(object sender, System.EventArgs e){
		gF.LstCheck(lstChoice, false);
	}
	private void cboDestVFile_SelectedIndexChanged(object sender, System.EventArgs e){
		// Refills by code are ignored; a user choice saves pending changes and opens the newly
		// selected file.
		if(mbInitializeDone && !mbChangingCboDestVFile) DestVFileChanged();
	}
	/// <summary>
	/// Saves pending changes, then opens or creates the selected file and rebuilds the chapter list
	/// and language captions for it.
	/// </summary>
	private void DestVFileChanged(){
		// Pending changes go into the previous file before another one is opened.
		SaveChangesToDestVF();
		// Kapitel löschen, cboChapter_SelectedIndexChanged soll dabei nicht angesprungen werden
		mbChangingCboChapter = true;
		cboChapter.Items.Clear();
		mbChangingCboChapter = false;
		lblEnterLang1.Text = mUI.Res(8083, "Sprache &1:");
		lblEnterLang2.Text = mUI.Res(8084, "Sprache &2:");
		// The last item of cboDestVFile creates a new file instead of opening one.
		bool vbCreationOfDestVF = CboDestVFileLastItemSelected;
		if(vbCreationOfDestVF){
			var res = mSession.W.WFileInfo.Show(mU.WFileInfoShowArgs());
			mU.CreateDestVF(res);
		} else{
			mU.OpenDestVF(CboDestVFileSelectedItem);
		}
		cAct act = mU.DestVF;
		// With no file open, the selection is cleared and chapter and save controls are hidden.
		if(act == null){ gF.SetCbo(cboDestVFile, -1); ShowEnterToVocControls(false); return; }
		// Without write access the selection is cleared, so nothing can be saved into a read-only
		// file.
		if(!mU.SetWriteAccessToDestVF()){ gF.SetCbo(cboDestVFile, -1); return; }
		// A newly created file is added to the list and selected.
		if(vbCreationOfDestVF) RefreshCboDestVFile(act);
		lblEnterLang1.Text = "&1: " + act.Lang1Caption;
		lblEnterLang2.Text = "&2: " + act.Lang2Caption;
		cCat cat = mU.InitDestVF();
		// The chapter caption uses the category's table name, or uDict's default name when the
		// file has no category.
		string sChapterTableName = cat == null ? mU.TableNameChapter : cat.TableName;
		mbChangingCboChapter = true;
		// Chapter list layout: index 0 is "(unbestimmt)", then the chapters, and the last item
		// adds a chapter. CboChapterSelectedCatItem and cboChapter_SelectedIndexChanged depend on
		// this order.
		cboChapter.Items.Add(mUI.Res(8087, "(unbestimmt)"));
		if(cat != null) cboChapter.Items.AddRange(cat.ToCatItemArray());
		cboChapter.Items.Add(gV.Tx(mUI.Res(8088, "(~1 ergänzen ...)"), sChapterTableName));
		LblChapterText = sChapterTableName;
		if(cboDestVFile.Visible) ShowEnterToVocControls(true);
		// "(unbestimmt)" is selected while the flag is still set, so no add-chapter request
		// follows.
		gF.SetCbo(cboChapter, 0);
		mbChangingCboChapter = false;
	}
	private void cboChapter_Layout(object sender, System.Windows.Forms.LayoutEventArgs e){
		// The drop-down is at least as wide as the box and at least 320 scaled pixels.
		cboChapter.DropDownWidth = Math.Max(cboChapter.Width, cOS.Pix(320));
	}
	/// <summary>
	/// Only a user choice of the last item asks uDict for a new chapter.
	/// </summary>
	private void cboChapter_SelectedIndexChanged(object sender, System.EventArgs e){
		if(!mbInitializeDone || mbChangingCboChapter || cboChapter.Items.Count == 0) return;
		// "(Kapitel ergänzen ...)" wurde angewählt
		if(cboChapter.SelectedIndex != cboChapter.Items.Count - 1) return;
		uDict.cAddChapterResult res = mU.AddChapter();
		if(res == null) return;
		// If no chapter was added, the selection returns to "(unbestimmt)" so the add item does
		// not stay selected.
		if(res.NewCatItem == null){ gF.SetCbo(cboChapter, 0);	return; }
		LblChapterText = res.TableName;
		mbChangingCboChapter = true;
		// The new chapter goes in just before the "(add ...)" item, which must stay last.
		cboChapter.Items.Insert(cboChapter.Items.Count - 1, res.NewCatItem);
		mbChangingCboChapter = false;
	}
	/// <summary>
	/// Shared Enter handler of the text boxes in the save block.
	/// </summary>
	private void txtMISC_Enter(object sender, System.EventArgs e){
		gF.TxtEnter(sender, e);
	}
	/// <summary>
	/// lstChoice reaches 8 px from the page's right edge and ends 4 px above txtChoiceAdd; example:
	/// width 288 - 8 - 8 = 272 and height 118 - 4 - 28 = 86 at scale 1.
	/// </summary>
	private void tpgEnterToVocEntry_Layout(object sender, System.Windows.Forms.LayoutEventArgs e){
		int m8_PB6 = cOS.Pix(8);
		int miVertSep_EnterToVoc_Px = cOS.Pix(4);
		int iWidth = tpgEnterToVocEntry.Width - m8_PB6 - lstChoice.Left;
		int iHeight = txtChoiceAdd.Top - miVertSep_EnterToVoc_Px - lstChoice.Top;
		// Resizing only on change keeps a resize from raising another layout pass with the same
		// size.
		if(iHeight != miLstChoiceHeight_Px || lstChoice.Width != iWidth){
			miLstChoiceHeight_Px = iHeight;
			gF.SetBoundsSize(lstChoice, iWidth, iHeight);
		}
		// The real height can differ from the requested one, so it is kept for ShowChoice.
		miLstChoiceRealHeight_Px = lstChoice.Height;
	}
	private void tpgEnterToVocInput_Layout(object sender, System.Windows.Forms.LayoutEventArgs e){
		int miVertSep_EnterToVoc_Px = cOS.Pix(8);
		int iHorSep = cOS.Pix(8);
		int iBorderBot = cOS.Pix(8);
		int iVertSep = cOS.Pix(4);
		// Two equal columns. Example: page width 288 minus 8, 8 and 4 px gives 268, so each box is
		// 134 px wide.
		int iWidth = gV.HalfFloor(tpgEnterToVocInput.Width - miVertSep_EnterToVoc_Px - iHorSep - iVertSep);
		// Example: page height 149 minus 8 px border and a box top of 28 gives 113 px at scale 1.
		int iHeight = tpgEnterToVocInput.Height - iBorderBot - txtEnterLang1.Top;
		gF.SetBoundsSize(txtEnterLang1, iWidth, iHeight);
		// The second box starts 4 px right of the first and has the same size.
		txtEnterLang2.SetBounds(txtEnterLang1.Right + iVertSep, txtEnterLang2.Top, iWidth, iHeight);
		lblEnterLang2.Left = txtEnterLang2.Left;
	}
	/// <summary>
	/// Checking the box loads the hint text when the text source is available; the layout is
	/// updated in either case.
	/// </summary>
	private void chkTextSource_CheckStateChanged(object sender, System.EventArgs e){
		if(chkTextSource.Checked && mSession.mShow.Dict_TextSource) InitTextSource();
		ShowControls(gV.nTriState.UseDefault, gV.nTriState.UseDefault, gV.nTriState.UseDefault);
	}
	/// <summary>
	/// Keyboard toggling of dictionaries is limited this way; mouse clicks still check items.
	/// </summary>
	private void lstDict_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e){
		// The space key is swallowed so it cannot toggle a dictionary.
		if(e.KeyChar == ' ') e.Handled = true;
	}
	/// <summary>
	/// A negative index is ignored.
	/// </summary>
	private void lstChoice_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e){
		if(e.Index < 0) return;
		if(mU.LstChoiceItemIsSep(lstChoice.Items[e.Index].ToString())){
			// Separator lines can never be checked.
			e.NewValue = CheckState.Unchecked;
		}
	}
	/// <summary>
	/// The link label turns to the hover colour and back on leave.
	/// </summary>
	private void lblUrlPublisher_MouseEnter(object sender, EventArgs e){
		lblUrlDownloadDict.ForeColor = mSession.mColors.Col(cColors.nType.UrlMouseOver);
	}
	private void lblUrlDownloadDict_MouseLeave(object sender, EventArgs e){
		lblUrlDownloadDict.ForeColor = mSession.mColors.Col(cColors.nType.Url);
	}
	private void lblUrlDownloadDict_Click(object sender, EventArgs e){
		mU.LblUrlDownloadDict_Click();
	}
	private void lblEntry_Click(object sender, EventArgs e){}
	//--------------------- Eigene Hilfsfunktionen -------------------
	private void FromWinOpt(cWinOptDict vOpt){
		chkTextSource.Checked = vOpt.mbTextSource;
		chkShowEnterToVoc.Checked = vOpt.mbShowEnterToVoc;
	}
	/// <summary>
	/// Stores both checkboxes and, keyed by the folder name, the checked dictionaries and the order
	/// of all dictionaries; any exception is swallowed.
	/// </summary>
	private void ToWinOpt(cWinOptDict vOpt, string vsDictFolder){
		try{
		vOpt.mbTextSource = chkTextSource.Checked;
		vOpt.mbShowEnterToVoc = chkShowEnterToVoc.Checked;
		cWinOptDictFileListBuilder files = new cWinOptDictFileListBuilder();
		for(int i = 0; i < lstDict.Items.Count; i++){
			if(lstDict.GetItemChecked(i)){
				// Checked dictionaries are stored without their first character and in upper case;
				// the sort list keeps the full item text.
				files.Add(gV.SecureSubstring(gV.ObjStr(lstDict.Items[i]), 1).ToUpper());
			}
		}
		vOpt.mFileSelect.ReplaceFolder(vsDictFolder, files);

		cWinOptDictFileListBuilder fileSort = new cWinOptDictFileListBuilder();
		for(int i = 0; i < lstDict.Items.Count; i++){
			fileSort.Add(gV.ObjStr(lstDict.Items[i]));
		}
		vOpt.mFileSort.ReplaceFolder(vsDictFolder, fileSort);
		} catch{}
	}
	/// <summary>
	/// Hides rather than closes, so the instance stays available for the next Show.
	/// </summary>
	private void HideForm(){
		mSession.W.FormHide(this, nForm.Dict);
	}
	/// <summary>
	/// Sets the selection font of the text-source box and turns bullets off for the selection.
	/// </summary>
	private System.Drawing.Font RtfText3SelectionFont{
		set{ rtfTexts[2].SelectionFont = value; cMonoProblemWin.RTF_SelectionBullet_set(rtfTexts[2], false); }
	}
	/// <summary>
	/// The text is cleared and the selection font set first, so the new text takes the text-source
	/// font, colour and no bullet.
	/// </summary>
	private void RtfText3SetTextAndFont(string vsText){
		rtfTexts[2].Text = "";
		rtfTexts[2].SelectionFont = mfntTextSource;
		rtfTexts[2].SelectionColor = rtfTexts[2].ForeColor;
		cMonoProblemWin.RTF_SelectionBullet_set(rtfTexts[2], false);
		rtfTexts[2].Font = mfntTextSource;
		rtfTexts[2].Text = vsText;
	}
	private cCatItem CboChapterSelectedCatItem(){
		// The first and the last item are not chapters, so only indexes 1 to Count-2 yield a
		// cCatItem.
		if(cboChapter.SelectedIndex >= 1 && cboChapter.SelectedIndex <= (cboChapter.Items.Count - 2))
			return (cCatItem)cboChapter.SelectedItem;
		else return null;
	}
	/// <summary>
	/// Swaps the bulk-run buttons and locks editing controls; the form is repainted only when
	/// locking, so the change is visible before the loop starts.
	/// </summary>
	private void EnableControls(bool vbEnabled){
		cmdEnterToVocAll.Visible = vbEnabled;
		cmdChoiceAll.Visible = vbEnabled;
		cmdChoiceNone.Visible = vbEnabled;
		cmdEnterToVocAllCancel.Visible = !vbEnabled;
		cmdTextClear.Enabled = vbEnabled;
		cmdClipText.Enabled = vbEnabled;
		cmdClipRtf.Enabled = vbEnabled;
		cmdEnterToVoc.Enabled = vbEnabled;
		cmdChoiceAll.Enabled = vbEnabled;
		cmdChoiceNone.Enabled = vbEnabled;
		if(!vbEnabled) this.Refresh();
	}
	/// <summary>
	/// The search field is restyled right away for the new folder.
	/// </summary>
	private void RtfSearchInit(string vsFolder, cLangInfo vLangInfoOfFolder, cWinOptDictOpt vOpt){
		mRtfSearch = new cDictRtfSearch(vsFolder, vLangInfoOfFolder, vOpt);
		RtfSearchSetStyle();
	}
	/// <summary>
	/// Layout is skipped before construction ends, when minimised, and below 480 x 320 scaled
	/// pixels.
	/// </summary>
	private bool ExitLayout(){
		return(!mbInitializeDone
			|| this.WindowState == FormWindowState.Minimized
			|| this.ClientRectangle.Width < cOS.Pix(480)
			|| this.ClientRectangle.Height < cOS.Pix(320));
	}
	/// <summary>
	/// Lays out the entry column in proportional units: both entry boxes together take 4 units, the
	/// abbreviation box 1 and the save block 5, with an 8 px gap between shown blocks. Example: top
	/// 40, bottom 440, all three shown gives (440-40-2*8)/10 = 38 px per unit, so each of two entry
	/// boxes is (4*38-8)/2 = 72 px high. Unchanged keeps a control's current visibility.
	/// </summary>
	private void ShowControls(gV.nTriState vtriShowRtf1, gV.nTriState vtriShowRtf2, gV.nTriState vtriShowChoice){
		bool bShowRtf1 = gV.BlnOfTri(vtriShowRtf1, rtfTexts[0].Visible);
		bool bShowRtf2 = gV.BlnOfTri(vtriShowRtf2, rtfTexts[1].Visible);
		bool bShowChoice = gV.BlnOfTri(vtriShowChoice, tabEnterToVoc.Visible);
		// Whether the save block may appear comes from uDict; the running flag picks between start
		// and Stop buttons.
		bool vbEnterAllowed = mU.AllowsEnterToVoc;
		bool vbEnterFlag = mbEnterToVocRunning;
		int m8_Pix = cOS.Pix(8);
		SuspendLayout();
		chkTextSource.Visible = mSession.mShow.Dict_TextSource;
		bool vbDictAbbrev = mSession.mWinOpt.mDictOpt.mbAbbrev;
		bool vbTextSource = mSession.mShow.Dict_TextSource && chkTextSource.Checked;
		bool vbShowRtf = bShowRtf1 || bShowRtf2;
		int iSepHorTabs = cOS.Pix(12);
		// Maximale Unterkante der Wörterbuch-Registerkarten
		int miMaxTop_Px = mSession.mShow.DictDownloadLink ? lblUrlDownloadDict.Top-cOS.Pix(8) : cmdOptions.Top-cOS.Pix(8);
		int iTopNET;
		if(vbTextSource){
			// The text source panel takes half of the height between the search panel and the
			// lowest allowed tab bottom.
			pnlTextSource.Height = gV.HalfFloor(miMaxTop_Px-(pnlSearch.Bottom + cOS.Pix(8)) - iSepHorTabs);
			iTopNET = pnlTextSource.Bottom + iSepHorTabs;
		} else{
			iTopNET = pnlSearch.Bottom + iSepHorTabs;
		}
		// The dictionary tab fills the space from the text source or search panel down to the
		// limit.
		gF.SetBoundsYAndHeight(tabDict, iTopNET, miMaxTop_Px-iTopNET);
		// * Steuerelemente für einen Eintrag verschieben *

		int cntHoT = (vbShowRtf ? 1 : 0) + (vbDictAbbrev ? 1 : 0) + (bShowChoice ? 1 : 0);
		// Total height units of the shown blocks: 4 for the entry boxes, 1 for abbreviations and 5
		// for the save block.
		int cntHoTFLap = (vbShowRtf ? 4 : 0) + (vbDictAbbrev ? 1 : 0) + (bShowChoice ? 5 : 0);

		// Layout of the entry column starts at the top of the first entry box.
		iTopNET = rtfTexts[0].Top;
		int tabEnterToVocTop;

		// When the save block is hidden but allowed, room is left for its checkbox.
		if(bShowChoice || !vbEnterAllowed){
			tabEnterToVocTop = spcContent.Panel1.Height - cOS.Pix(8);
		} else{
			tabEnterToVocTop = spcContent.Panel1.Height-cOS.Pix(8) - chkShowEnterToVoc.Height - cOS.Pix(8);
		}

		int iTOF = 0;
		// One unit is at least 8 scaled pixels, however small the panel.
		if(cntHoTFLap > 0)	iTOF = Math.Max(gV.DivRound(tabEnterToVocTop - iTopNET - (cntHoT-1) *m8_Pix, cntHoTFLap), cOS.Pix(8));

		if(cntHoTFLap > 0){
			if(bShowRtf1 && bShowRtf2){
				int iRtfHeight = Math.Max(gV.HalfFloor(4*iTOF - m8_Pix), cOS.Pix(8));
				rtfTexts[0].Height = iRtfHeight;
				gF.SetBoundsYAndHeight(rtfTexts[1], rtfTexts[0].Bottom + m8_Pix, iRtfHeight);
				iTopNET += 4*iTOF + m8_Pix;
			} else if(bShowRtf1){
				// A single entry box takes all four units.
				rtfTexts[0].Height = 4*iTOF;
				iTopNET = rtfTexts[0].Bottom+m8_Pix;
			}
			if(vbDictAbbrev){
				// The abbreviation box takes one unit below the entry boxes.
				gF.SetBoundsYAndHeight(rtfAbbrev, iTopNET, iTOF);
				iTopNET = rtfAbbrev.Bottom + m8_Pix;
			}
			if(bShowChoice){
				int mst8_Pix = cOS.Pix(16);
				// When the save block is the only one shown, it starts just above the entry
				// caption.
				if(cntHoT==1) iTopNET = lblEntry.Top - mst8_Pix;
				chkShowEnterToVoc.Top = iTopNET + mst8_Pix;
				int iTPSTopNET = chkShowEnterToVoc.Bottom + cOS.Pix(10);
				// The save tab is at least 96 px high, even if it then reaches under
				// pnlEnterToVoc.
				int iHeight = Math.Max(cMonoProblemWin.CorrectLocation(pnlEnterToVoc.Top, ClientSize.Height-cOS.Pix(6)-pnlEnterToVoc.Height) - cOS.Pix(8) - iTPSTopNET, cOS.Pix(96));
				gF.SetBoundsYAndHeight(tabEnterToVoc, iTPSTopNET, iHeight);
				iTopNET = pnlEnterToVoc.Bottom + cOS.Pix(8);
			} else {
				// With the save block hidden, its checkbox sits just below the point where the
				// block would start.
				chkShowEnterToVoc.Top = tabEnterToVocTop + cOS.Pix(8);
			}
		} else {
			chkShowEnterToVoc.Top = tabEnterToVocTop + cOS.Pix(8);
		}
		lblEntry.Visible = vbShowRtf;
		rtfTexts[0].Visible = bShowRtf1;
		rtfTexts[1].Visible = bShowRtf2;
		pnlTextSource.Visible = vbTextSource;
		// Only one of start and Stop is shown, and only when the text source is shown and saving
		// is allowed.
		cmdEnterToVocAll.Visible = vbTextSource && vbEnterAllowed && !vbEnterFlag;
		cmdEnterToVocAllCancel.Visible = vbTextSource && vbEnterAllowed && vbEnterFlag;
		rtfAbbrev.Visible = vbShowRtf && vbDictAbbrev;
		// The save checkbox appears only after a first search.
		chkShowEnterToVoc.Visible = vbEnterAllowed && mU.HasSearched;
		tabEnterToVoc.Visible = bShowChoice;
		pnlEnterToVoc.Visible = bShowChoice;
		// Chapter and save button appear only once a target file is selected.
		ShowEnterToVocControls(bShowChoice && !(cboDestVFile.SelectedIndex<0));
		this.ResumeLayout();
	}
	/// <summary>
	/// Inserts a special character into the field that had focus last. The RTF field is used only
	/// when it is shown, enabled and was focused last; otherwise the character replaces the saved
	/// selection in cboSearch.
	/// </summary>
	internal void SpecialCharClicked(cSpecialChar vChar, cColors vColors){
		// Any exception while inserting is swallowed.
		try{
		if(vChar == null || !vChar.HasChar) return;
		// Characters sent to a hidden form are ignored.
		if(!this.Visible) return;
		if(mRtfSearch.IsRtfRequired && mbLastFocusWasRtf && rtfSearch.Visible && rtfSearch.Enabled){
			// An empty RTF field gets the character through the search style, so that it takes the
			// field's font and direction.
			if(mRtfSearchControl.TextLength > 0){
				mRtfSearchControl.ReplaceSelectedText(vChar.maChar.ToString());
			} else{
				Style1Set();
				cVBits vBits = new cVBits(vChar.maChar.ToString(), mStysSearch.mSty[0].msShortcut);
				mRtf.FromVocFormat(vBits, 0, false, true, true, mStysSearch);
				mRtf.ToControl(mRtfSearchControl, 1F, 0, "", mStysSearch, mRtfSearch.CharSet, vColors);
			}
			// mbNoGotFocus stops the Enter handlers from selecting all text while focus returns to
			// the field.
			mbNoGotFocus = true;
			gF.SecureSetFocus(rtfSearch);
			gM.OS.DoEvents(cOS.nDoEventsReason.RefreshScreen);
			mbNoGotFocus = false;
		} else if(cboSearch.Visible && cboSearch.Enabled){
			// Uses the caret saved by CboSearchGetPos, because clicking the bar can move focus
			// away first. Example: "abc" with start 1 and length 1 plus "x" gives "axc" with the
			// caret at 2.
			int lngSelStartNew = miCboSearchSelStart+vChar.maChar.ToString().Length;
			cboSearch.Text = gV.SecureLeft(cboSearch.Text, miCboSearchSelStart)+vChar.maChar.ToString()+cboSearch.Text.Substring(miCboSearchSelStart+miCboSearchSelLen);
			mbNoGotFocus = true;
			gF.SecureSetFocus(cboSearch);
			gM.OS.DoEvents(cOS.nDoEventsReason.RefreshScreen);
			mbNoGotFocus = false;
			// The caret goes right behind the inserted character and is saved for the next
			// insertion.
			cboSearch.SelectionStart = Math.Max(lngSelStartNew,0);
			cboSearch.SelectionLength = 0;
			CboSearchGetPos();
		}
		} catch{}
	}
	/// <summary>
	/// Lets other code set the selected line of the choice list.
	/// </summary>
	internal int LstChoiceSelectedIndex{ set{
		gF.SetLst(lstChoice, value);
	}}
	private Vok.Core.Lang.cLanguage CurFolderLang{ get{
		// Index 0 and no selection both mean no language; every other entry is a language folder
		// name.
		if(cboFolder.SelectedIndex < 1){
			return new cLanguage("", cIsoLang.Undetermined);
		} else{
			return new cLanguage(cboFolder.Text, gM.mLangInfos, mUI);
		}
	}}
	/// <summary>
	/// With RTF search, cboSearch starts 1 px right of rtfSearch, otherwise it takes rtfSearch's
	/// place; in both cases it ends 3 px before the search button, and the label names both
	/// languages only for RTF folders.
	/// </summary>
	private void MoveSearchElements(){
		int X = mRtfSearch.IsRtfRequired ? rtfSearch.Right+cOS.Pix(1) : rtfSearch.Left;
		gF.SetBoundsXAndWidth(cboSearch, X, cmdSearch.Left-cOS.Pix(3)-X);
		rtfSearch.Visible = mRtfSearch.IsRtfRequired;
		lblSearch.Text = (mLangInfoOfFolder!=null && mRtfSearch.IsRtfRequired) ?
			gV.Tx(mUI.Res(1115, "S&uchbegriff ~1 / ~2:"), cboFolder.Text, mUI.Res(1116, "Deutsch{{Muttersprache der Zielgruppe}}")) : mUI.Res(1117, "S&uchbegriff:");
	}
	private void RtfSearchSetStyle(){
		Style1Set();
		// The RTF field is never left empty, so the style has a character to apply to.
		if(rtfSearch.Text == "") rtfSearch.Text = " ";
		// The whole text is styled and the user's selection restored afterwards.
		int selStart = rtfSearch.SelectionStart;
		int selLength = rtfSearch.SelectionLength;
		rtfSearch.SelectionStart = 0;
		rtfSearch.SelectionLength = rtfSearch.Text.Length;
		// Applies the search style, character set and session colours to the selected whole text.
		cRtfUI.SetControlToStyleAndCharInfo(mRtfSearchControl, mStysSearch, 0, mRtfSearch.CharSet, 1F, 0, mSession.mColors, false, 0);
		rtfSearch.Select(Math.Max(selStart, 0), Math.Max(selLength, 0));
		// Right-to-left folders get right-aligned text in the search field.
		if(mStysSearch.mSty[0].mbRightToLeft){
			rtfSearch.SelectionAlignment = HorizontalAlignment.Right;
		} else{
			rtfSearch.SelectionAlignment = HorizontalAlignment.Left;
		}
		MoveSearchElements();
	}
	/// <summary>
	/// Style 0 is the only style of the search field; font, size and direction follow the current
	/// folder.
	/// </summary>
	private void Style1Set(){
		cSty sty = mStysSearch.mSty[0];
		sty.msStyleName = "Standard";
		sty.msShortcut = "0";
		sty.msFontName = mRtfSearch.FontName;
		// Font size and direction follow the folder name; font name and reverse flag come from the
		// current RTF search.
		sty.mfSize = gM.mLangInfos.SuggestFontSize(cboFolder.Text, mUI, 11, 1.6F);
		sty.mbReverse = mRtfSearch.Reverse();
		sty.mbRightToLeft = gM.mLangInfos.AlignMirror(cboFolder.Text, mUI);
	}
	/// <summary>
	/// Widths only: the headword list reaches 12 px from the right panel edge, and all entry-column
	/// controls 4 px from the left panel edge; example: 304 - 4 - 8 = 292 px at scale 1.
	/// </summary>
	private void LayoutBlockMidAndRight(){
		if(ExitLayout()) return;
		// Sucher/Scroller einstellen
		lstScroll.Width = spcContent.Panel2.Width - cOS.Pix(12) - lstScroll.Left;
		int iRtfTextsWidth = spcContent.Panel1.Width - cOS.Pix(4) - rtfTexts[0].Left;
		rtfTexts[0].Width = iRtfTextsWidth;
		rtfTexts[1].Width = iRtfTextsWidth;
		rtfAbbrev.Width = iRtfTextsWidth;
		tabEnterToVoc.Width = iRtfTextsWidth;
	}
	/// <summary>
	/// Example: "Kapitel" becomes "&amp;Kapitel:", giving the label a keyboard shortcut.
	/// </summary>
	private string LblChapterText{ set{ lblChapter.Text = "&" + value + ":"; }}
	/// <summary>
	/// The last item is always the "create new file" entry added by RefreshCboDestVFile.
	/// </summary>
	private bool CboDestVFileLastItemSelected{ get{ return cboDestVFile.SelectedIndex == cboDestVFile.Items.Count-1; }}
	/// <summary>
	/// Returns null both for no selection and for the create entry, so callers need not tell them
	/// apart.
	/// </summary>
	private cVFListItem CboDestVFileSelectedItem{ get{
		return (cboDestVFile.SelectedItem==null || CboDestVFileLastItemSelected)
			? null
			: (cVFListItem)cboDestVFile.SelectedItem;
	}}
	/// <summary>
	/// Toggles the chapter row, the save button and the result label as one group.
	/// </summary>
	private void ShowEnterToVocControls(bool vbVis){
		lblChapter.Visible = vbVis;
		cboChapter.Visible = vbVis;
		cmdEnterToVoc.Visible = vbVis;
		lblEnterID.Visible = vbVis;
	}
	/// <summary>
	/// Focuses rtfSearch only when the folder needs it and the last entry was made there, otherwise
	/// cboSearch; selecting all is optional.
	/// </summary>
	private void FocusSearch(bool vbSelectAll = false){
		if(mRtfSearch.IsRtfRequired && mbLastEntryWasRtf){
			gF.SecureSetFocus(rtfSearch);
			if(vbSelectAll){
				rtfSearch.SelectionStart = 0;
				rtfSearch.SelectionLength = Math.Max(rtfSearch.Text.Length, 0);
			}
		} else{
			gF.SecureSetFocus(cboSearch);
			if(vbSelectAll){
				cboSearch.SelectionStart = 0;
				cboSearch.SelectionLength = Math.Max(cboSearch.Text.Length, 0);
			}
		}
	}
	/// <summary>
	/// A null suggestion leaves font and direction unchanged.
	/// </summary>
	private cDictResult.cSuggestedFont LstScrollFont{ set{
		if(value == null) return;
		Font fnt = lstScroll.Font;
		// The font is rebuilt only when name, size or character set differ; the reading direction
		// is always set.
		if(string.Compare(fnt.Name, value.msName, StringComparison.InvariantCultureIgnoreCase) != 0 || fnt.Size != value.mfSize || fnt.GdiCharSet != value.mhCharSet){
			lstScroll.Font = gV.NewSecureFont(value.msName, value.mfSize, fnt.Style, GraphicsUnit.Point, value.mhCharSet);
			// A new font can change the list height, so the stored height is restored.
			lstScroll.Height = miLstScrollHeight_Px;
			lstScroll.Visible = true;
		}
		// Direction is set even when the font is kept, since it can change between dictionaries
		// with the same font.
		lstScroll.RightToLeft = value.mbRightToLeft ? RightToLeft.Yes : RightToLeft.No;
	}}
	/// <summary>
	/// Visible lines are the client height divided by the item height, which is at least 1 to avoid
	/// division by zero. Example: 410 px / 14 px = 29 lines.
	/// </summary>
	private int LstScrollVisibleLines{ get{ return gV.DivFloor(lstScroll.ClientRectangle.Height, Math.Max(lstScroll.ItemHeight, 1)); }}
	private void ShowEntry(int vjControl, cDictEntryRenderer vRenderer){
		vRenderer.ToControl(new cDictEntryRendererControlWin(rtfTexts[vjControl]));
	}
	/// <summary>
	/// Clears the chapter list too, fills the available files from uDict and always appends the
	/// create entry last; without a default the list keeps no selection.
	/// </summary>
	private void RefreshCboDestVFile(cAct vSetToAct){
		var res = mU.AvailableDestVFiles(vSetToAct);
		cboChapter.Items.Clear();
		// Refilling the list must not open or create a file through DestVFileChanged.
		mbChangingCboDestVFile = true;
		cboDestVFile.Items.Clear();
		if(res != null && res.HasItems) cboDestVFile.Items.AddRange(res.Items);
		cboDestVFile.Items.Add(mUI.Res(8075, "Neue V+datei erstellen ..."));
		if(res != null && res.DefaultItem >= 0) gF.SetCbo(cboDestVFile, res.DefaultItem);
		mbChangingCboDestVFile = false;
	}
	/// <summary>
	/// The suggested font is applied before the line count is read, because the count divides by
	/// the item height.
	/// </summary>
	private void CreateLstScroll(cDictScrollsCreateArgs vArgs){
		lstScroll.Items.Clear();
		LstScrollFont = mU.DictScrollsSuggestedFont;
		cDictScrolls res = mU.CreateLstScroll2(vArgs, LstScrollVisibleLines);
		// With no lines the list stays empty and its visibility is left as it was.
		if(res == null || res.Count == 0) return;
		lstScroll.Items.AddRange(res.ToList());
		lstScroll.Visible = true;
		lblScroll.Visible = true;
		// Selecting the middle line is done by code and must not trigger
		// lstScroll_SelectedIndexChanged.
		miChanging++;
		gF.SetLst(lstScroll, res.MidLineIndex);
		miChanging--;
	}
	/// <summary>
	/// Stores the options under the folder name now shown in cboFolder.
	/// </summary>
	private void OptionsGet(){
		ToWinOpt(mSession.mWinOpt.mDict, cboFolder.Text);
	}
	/// <summary>
	/// A running bulk entry is cancelled and given a DoEvents pass to stop before the pending
	/// changes are saved, the options stored and the form hidden.
	/// </summary>
	private void OK(){
		if(mbEnterToVocRunning){ mbEnterToVocAllCancelFlag = true; gM.OS.DoEvents(cOS.nDoEventsReason.CancelRunningProgress); }
		SaveChangesToDestVF();
		mU.OK2();
		OptionsGet();
		lvwResult.Items.Clear();
		HideForm();
	}
	/// <summary>
	/// Clears the result label and extra text, hides the save block when saving is not allowed,
	/// does nothing while the save checkbox is off, uses the input tab when uDict offers no choice,
	/// and otherwise fills the checkbox list in the folder's font size and character set.
	/// </summary>
	private void ShowChoice(){
		lblEnterID.Text = "";
		txtChoiceAdd.Text = "";
		if(!mShowArgs.AllowsEnterToVoc){
			ShowControls(gV.nTriState.UseDefault, gV.nTriState.UseDefault, gV.nTriState.False);
			return;
		}
		if(!chkShowEnterToVoc.Checked) return;
		uDict.cChoice res = mU.ShowChoice2(mStysSearch);
		if(res == null){
			gF.SetTab(tabEnterToVoc, tpgEnterToVocInput);
			return;
		}
		lstChoice.Items.Clear();
		lstChoice.Font = gV.NewSecureFont("Arial", gM.mLangInfos.SuggestFontSize(cboFolder.Text, mUI, 8.25F, 1.4F), lstChoice.Font.Style, lstChoice.Font.Unit, res.CharSet);
		// The height is reset only when it matches neither the planned nor the last actual height.
		if(lstChoice.Height != miLstChoiceHeight_Px && lstChoice.Height != miLstChoiceRealHeight_Px){
			lstChoice.Height = miLstChoiceHeight_Px;
			miLstChoiceRealHeight_Px = lstChoice.Height;
		}
		cCheckedListWin<string>.ToLst(res.Lines, lstChoice, true);
		gF.SetLst(lstChoice, -1);
		gF.SetTab(tabEnterToVoc, tpgEnterToVocEntry);
	}
	/// <summary>
	/// The second entry box is shown only for bilingual entries, and the save block only when the
	/// window allows saving and the checkbox is on.
	/// </summary>
	private void ShowEntry(cDictResult vDictResult, cDictScroll vDictScroll = null){
		uDict.cShowEntryResult res = mU.ShowEntry2(vDictResult, vDictScroll, mRtfText0, mRtfText1);
		if(res == null) return;
		ShowControls(gV.nTriState.True, gV.TriOfBln(res.IsBilingual), gV.TriOfBln(mShowArgs.AllowsEnterToVoc && chkShowEnterToVoc.Checked));
		ShowAbbrevs(res.IsFromVF, res.AbbrevsPth);
		lblEntry.Text = res.EntryTitle;
		lblEntry.Visible = true;
		lblEnterID.Text = "";
		ShowChoice();
	}
	private void ShowAbbrevs(bool vbFromVF, string vsAbbrevsPth){
		try{
			// The same abbreviation file is not loaded twice in a row; ResetForm clears
			// msCurAbbrevFile to force a reload.
			if(msCurAbbrevFile == vsAbbrevsPth) return;
			msCurAbbrevFile = vsAbbrevsPth;
			rtfAbbrev.Text = "";
			rtfAbbrev.Font = gV.NewSecureFont("Arial", 8.25F, FontStyle.Regular);
			// The path is stored before this check, so an empty path repeated is also skipped next
			// time.
			if(string.IsNullOrEmpty(vsAbbrevsPth)) return;
			// Abbreviations from a vocabulary file come as text from uDict; files ending in .txt
			// load as plain text and others as RTF.
			if(vbFromVF){
				rtfAbbrev.Text = mU.ReadAbbrevsFromVF(vsAbbrevsPth);
			} else if(gIO.FileHasExtension(vsAbbrevsPth, ".txt")){
				rtfAbbrev.LoadFile(vsAbbrevsPth, RichTextBoxStreamType.PlainText);
			} else{
				rtfAbbrev.LoadFile(vsAbbrevsPth, RichTextBoxStreamType.RichText);
			}
		} catch{
			// On a load error the box is cleared, and a message appears only when the abbreviation
			// option is on.
			rtfAbbrev.Text = "";
			rtfAbbrev.Font = gV.NewSecureFont("Arial", 8.25F, FontStyle.Regular);
			if(mSession.mWinOpt.mDictOpt.mbAbbrev) mUI.MsgBoxWithProgramTitle(gV.Tx(mUI.Res(985, "Abkürzungsverzeichnis (~1) nicht gefunden!"), vsAbbrevsPth));
		}
	}
	/// <summary>
	/// No playback during the bulk run; the form is repainted when uDict reports that media was
	/// played.
	/// </summary>
	private void MedPlayFirst(){
		if(mbEnterToVocRunning) return;
		if(mU.MedPlayFirst2()) this.Refresh();
	}
	/// <summary>
	/// Callback passed to uDict when saving: a new entry shows in the found colour, an existing one
	/// in normal text colour, each with its base sort number.
	/// </summary>
	private void ShowEnteredVoc(int viVocID, int viBaseSort1, bool vbJustEntered){
		// An ID of 0 means nothing was entered; the label is cleared.
		if(viVocID == 0){
			lblEnterID.Text = "";
			return;
		}
		lblEnterID.ForeColor = mSession.mColors.Col(vbJustEntered ? cColors.nType.DictEntryFound : cColors.nType.SystemControlText);
		lblEnterID.Text = "-> " + gV.Tx(vbJustEntered ? mUI.Res(9982, "Eintrag ~1 ~2 hinzugefügt") : mUI.Res(9983, "in Eintrag ~1 ~2 bereits vorhanden"), mUI.msBaseSortCaptDot, gV.CultStr(viBaseSort1));
	}
	// Speichert evtl. noch nicht gespeicherte Änderungen in die Ziel-V+datei
	private void SaveChangesToDestVF(){
		mU.SaveChangesToDestVF2(true, ShowWikiUpload);
	}
	/// <summary>
	/// Callback that shows the wiki upload window while pending changes are saved, then repaints
	/// the form.
	/// </summary>
	private void ShowWikiUpload(uWikiUpload.cShowArgs vArgs){
		mSession.W.WWikiUpload.Show(vArgs);
		this.Refresh();
	}
	[System.Diagnostics.DebuggerNonUserCode]
	protected override void Dispose(bool disposing){
		if(disposing && components != null) components.Dispose();
		base.Dispose(disposing);
	}
	/// <summary>
	/// Creates and wires every control; ClientSize set inside goes through the property of this
	/// class while mbInitializeDone is still false.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	private void InitializeComponent(){
		components = new System.ComponentModel.Container();
		ToolTip1 = new ToolTip(components);
		cmdEnterToVocAll = new Button();
		cmdClipRtf = new Button();
		cmdClipText = new Button();
		cmdTextClear = new Button();
		cmdMoveUp = new Button();
		cmdMoveDown = new Button();
		cmdDictSelAll = new Button();
		cmdDictSelNone = new Button();
		txtChoiceAdd = new TextBox();
		cmdChoiceNone = new Button();
		cmdChoiceAll = new Button();
		cmdEnterToVoc = new Button();
		cboChapter = new ComboBox();
		lblChoiceAdd = new Label();
		cboDestVFile = new ComboBox();
		cmdSearch = new Button();
		cboSearch = new ComboBox();
		cmdEnterToVocAllCancel = new Button();
		picSpecialChar = new PictureBox();
		tabDict = new TabControl();
		tpgDictSource = new TabPage();
		cboFolder = new ComboBox();
		lblFolder = new Label();
		lstDict = new CheckedListBox();
		lblNoDict = new Label();
		tpgDictResult = new TabPage();
		lvwResult = new ListView();
		lblUrlDownloadDict = new Label();
		cmdOK = new Button();
		chkShowEnterToVoc = new CheckBox();
		lstChoice = new CheckedListBox();
		lstScroll = new ListBox();
		picHint = new PictureBox();
		lblEntry = new Label();
		lblScroll = new Label();
		lblSearch = new Label();
		rtfSearch = new RichTextBox();
		rtfText_2 = new RichTextBox();
		rtfText_1 = new RichTextBox();
		rtfText_0 = new RichTextBox();
		rtfAbbrev = new RichTextBox();
		cmdOptions = new Button();
		pnlSearch = new Panel();
		spcContent = new SplitContainer();
		pnlEnterToVoc = new Panel();
		lblDestVFile = new Label();
		lblChapter = new Label();
		lblEnterID = new Label();
		tabEnterToVoc = new TabControl();
		tpgEnterToVocEntry = new TabPage();
		lblChoiceCapt = new Label();
		tpgEnterToVocInput = new TabPage();
		txtEnterLang2 = new TextBox();
		txtEnterLang1 = new TextBox();
		lblEnterLang1 = new Label();
		lblEnterLang2 = new Label();
		pnlTextSource = new Panel();
		chkTextSource = new CheckBox();
		((System.ComponentModel.ISupportInitialize)picSpecialChar).BeginInit();
		tabDict.SuspendLayout();
		tpgDictSource.SuspendLayout();
		tpgDictResult.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)picHint).BeginInit();
		pnlSearch.SuspendLayout();
		spcContent.Panel1.SuspendLayout();
		spcContent.Panel2.SuspendLayout();
		spcContent.SuspendLayout();
		pnlEnterToVoc.SuspendLayout();
		tabEnterToVoc.SuspendLayout();
		tpgEnterToVocEntry.SuspendLayout();
		tpgEnterToVocInput.SuspendLayout();
		pnlTextSource.SuspendLayout();
		this.SuspendLayout();
		// cmdEnterToVocAll
		cmdEnterToVocAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		cmdEnterToVocAll.BackColor = SystemColors.Highlight;
		cmdEnterToVocAll.Cursor = Cursors.Default;
		cmdEnterToVocAll.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		cmdEnterToVocAll.ForeColor = SystemColors.HighlightText;
		cmdEnterToVocAll.Location = new Point(224, 88);
		cmdEnterToVocAll.Name = "cmdEnterToVocAll";
		cmdEnterToVocAll.RightToLeft = RightToLeft.No;
		cmdEnterToVocAll.Size = new System.Drawing.Size(84, 21);
		cmdEnterToVocAll.TabIndex = 4;
		cmdEnterToVocAll.Text = "Alle übern.§00900§";
		ToolTip1.SetToolTip(cmdEnterToVocAll, "Übernimmt die Wörterbuch-Einträge aller auffindbaren Wörter aus dem Textquellen-Feld in die V+datei§00901§");
		cmdEnterToVocAll.UseVisualStyleBackColor = false;
		cmdEnterToVocAll.Visible = false;
		cmdEnterToVocAll.Click += new EventHandler(cmdEnterToVocAll_Click);
		// cmdClipRtf
		cmdClipRtf.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		cmdClipRtf.BackColor = SystemColors.Highlight;
		cmdClipRtf.Cursor = Cursors.Default;
		cmdClipRtf.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		cmdClipRtf.ForeColor = SystemColors.HighlightText;
		cmdClipRtf.Location = new Point(144, 88);
		cmdClipRtf.Name = "cmdClipRtf";
		cmdClipRtf.RightToLeft = RightToLeft.No;
		cmdClipRtf.Size = new System.Drawing.Size(80, 21);
		cmdClipRtf.TabIndex = 3;
		cmdClipRtf.Text = "{{Text}} Mit Format {{einfügen}}§00902§";
		ToolTip1.SetToolTip(cmdClipRtf, "Fügt Text aus der Zwischenablage in das Textquellen-Feld ein (mit Formatierung)§00903§");
		cmdClipRtf.UseVisualStyleBackColor = false;
		cmdClipRtf.Click += new EventHandler(cmdClipRtf_Click);
		// cmdClipText
		cmdClipText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		cmdClipText.BackColor = SystemColors.Highlight;
		cmdClipText.Cursor = Cursors.Default;
		cmdClipText.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		cmdClipText.ForeColor = SystemColors.HighlightText;
		cmdClipText.Location = new Point(72, 88);
		cmdClipText.Name = "cmdClipText";
		cmdClipText.RightToLeft = RightToLeft.No;
		cmdClipText.Size = new System.Drawing.Size(72, 21);
		cmdClipText.TabIndex = 2;
		cmdClipText.Text = "{{Text}} Einfügen§00904§";
		ToolTip1.SetToolTip(cmdClipText, "Fügt Text aus der Zwischenablage in das Textquellen-Feld ein (ohne Formatierung)§00905§");
		cmdClipText.UseVisualStyleBackColor = false;
		cmdClipText.Click += new EventHandler(cmdClipText_Click);
		// cmdTextClear
		cmdTextClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		cmdTextClear.BackColor = SystemColors.Highlight;
		cmdTextClear.Cursor = Cursors.Default;
		cmdTextClear.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		cmdTextClear.ForeColor = SystemColors.HighlightText;
		cmdTextClear.Location = new Point(8, 88);
		cmdTextClear.Name = "cmdTextClear";
		cmdTextClear.RightToLeft = RightToLeft.No;
		cmdTextClear.Size = new System.Drawing.Size(64, 21);
		cmdTextClear.TabIndex = 1;
		cmdTextClear.Text = "{{Textfeld}} Löschen§00906§";
		ToolTip1.SetToolTip(cmdTextClear, "Löscht das Textquellen-Feld§00907§");
		cmdTextClear.UseVisualStyleBackColor = false;
		cmdTextClear.Click += new EventHandler(cmdTextClear_Click);
		// cmdMoveUp
		cmdMoveUp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		cmdMoveUp.BackColor = SystemColors.Highlight;
		cmdMoveUp.Cursor = Cursors.Default;
		cmdMoveUp.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		cmdMoveUp.ForeColor = SystemColors.HighlightText;
		cmdMoveUp.Location = new Point(144, 180);
		cmdMoveUp.Name = "cmdMoveUp";
		cmdMoveUp.RightToLeft = RightToLeft.No;
		cmdMoveUp.Size = new System.Drawing.Size(72, 25);
		cmdMoveUp.TabIndex = 8;
		cmdMoveUp.Text = "Aufwärts {{bewegen}}§00908§";
		ToolTip1.SetToolTip(cmdMoveUp, "Wörterbuch wird in der Liste der Suchergebnisse weiter oben angezeigt§00909§");
		cmdMoveUp.UseVisualStyleBackColor = false;
		cmdMoveUp.Click += new EventHandler(cmdMoveUp_Click);
		// cmdMoveDown
		cmdMoveDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		cmdMoveDown.BackColor = SystemColors.Highlight;
		cmdMoveDown.Cursor = Cursors.Default;
		cmdMoveDown.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		cmdMoveDown.ForeColor = SystemColors.HighlightText;
		cmdMoveDown.Location = new Point(216, 180);
		cmdMoveDown.Name = "cmdMoveDown";
		cmdMoveDown.RightToLeft = RightToLeft.No;
		cmdMoveDown.Size = new System.Drawing.Size(72, 25);
		cmdMoveDown.TabIndex = 9;
		cmdMoveDown.Text = "Abwärts {{bewegen}}§00910§";
		ToolTip1.SetToolTip(cmdMoveDown, "Wörterbuch wird in der Liste der Suchergebnisse weiter unten angezeigt§00911§");
		cmdMoveDown.UseVisualStyleBackColor = false;
		cmdMoveDown.Click += new EventHandler(cmdMoveDown_Click);
		// cmdDictSelAll
		cmdDictSelAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		cmdDictSelAll.BackColor = SystemColors.Highlight;
		cmdDictSelAll.Cursor = Cursors.Default;
		cmdDictSelAll.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		cmdDictSelAll.ForeColor = SystemColors.HighlightText;
		cmdDictSelAll.Location = new Point(8, 180);
		cmdDictSelAll.Name = "cmdDictSelAll";
		cmdDictSelAll.RightToLeft = RightToLeft.No;
		cmdDictSelAll.Size = new System.Drawing.Size(68, 25);
		cmdDictSelAll.TabIndex = 6;
		cmdDictSelAll.Text = "Alle {{Wörterbücher auswählen}}§00912§";
		ToolTip1.SetToolTip(cmdDictSelAll, "Alle Wörterbücher in der Liste auswählen§00913§");
		cmdDictSelAll.UseVisualStyleBackColor = false;
		cmdDictSelAll.Click += new EventHandler(cmdDictSelAll_Click);
		// cmdDictSelNone
		cmdDictSelNone.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		cmdDictSelNone.BackColor = SystemColors.Highlight;
		cmdDictSelNone.Cursor = Cursors.Default;
		cmdDictSelNone.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		cmdDictSelNone.ForeColor = SystemColors.HighlightText;
		cmdDictSelNone.Location = new Point(76, 180);
		cmdDictSelNone.Name = "cmdDictSelNone";
		cmdDictSelNone.RightToLeft = RightToLeft.No;
		cmdDictSelNone.Size = new System.Drawing.Size(68, 25);
		cmdDictSelNone.TabIndex = 7;
		cmdDictSelNone.Text = "Keines {{der Wörterbücher auswählen}}§00914§";
		ToolTip1.SetToolTip(cmdDictSelNone, "Keines der Wörterbücher in der Liste auswählen§00915§");
		cmdDictSelNone.UseVisualStyleBackColor = false;
		cmdDictSelNone.Click += new EventHandler(cmdDictSelNone_Click);
		// txtChoiceAdd
		txtChoiceAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		txtChoiceAdd.Location = new Point(72, 118);
		txtChoiceAdd.Name = "txtChoiceAdd";
		txtChoiceAdd.Size = new System.Drawing.Size(208, 20);
		txtChoiceAdd.TabIndex = 5;
		ToolTip1.SetToolTip(txtChoiceAdd, "In dieses Textfeld können Sie zusätzliche Übersetzungen eingeben, die mit in den V+eintrag übernommen werden sollen§08049§");
		txtChoiceAdd.Enter += new EventHandler(txtMISC_Enter);
		txtChoiceAdd.KeyPress += new KeyPressEventHandler(txtChoiceAdd_KeyPress);
		// cmdChoiceNone
		cmdChoiceNone.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		cmdChoiceNone.BackColor = SystemColors.Highlight;
		cmdChoiceNone.Cursor = Cursors.Default;
		cmdChoiceNone.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		cmdChoiceNone.ForeColor = SystemColors.HighlightText;
		cmdChoiceNone.Location = new Point(208, 3);
		cmdChoiceNone.Name = "cmdChoiceNone";
		cmdChoiceNone.RightToLeft = RightToLeft.No;
		cmdChoiceNone.Size = new System.Drawing.Size(72, 23);
		cmdChoiceNone.TabIndex = 3;
		cmdChoiceNone.Text = "Nichts {{auswählen}}§07739§";
		ToolTip1.SetToolTip(cmdChoiceNone, "Keines der angezeigten Stichwörter und Sätze auswählen§08050§");
		cmdChoiceNone.UseVisualStyleBackColor = false;
		cmdChoiceNone.Click += new EventHandler(cmdChoiceNone_Click);
		// cmdChoiceAll
		cmdChoiceAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		cmdChoiceAll.BackColor = SystemColors.Highlight;
		cmdChoiceAll.Cursor = Cursors.Default;
		cmdChoiceAll.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		cmdChoiceAll.ForeColor = SystemColors.HighlightText;
		cmdChoiceAll.Location = new Point(144, 3);
		cmdChoiceAll.Name = "cmdChoiceAll";
		cmdChoiceAll.RightToLeft = RightToLeft.No;
		cmdChoiceAll.Size = new System.Drawing.Size(64, 23);
		cmdChoiceAll.TabIndex = 2;
		cmdChoiceAll.Text = "Alles {{auswählen}}§07740§";
		ToolTip1.SetToolTip(cmdChoiceAll, "Alle angezeigten Stichwörter und Sätze auswählen, um sie in die V+datei zu übernehmen§08051§");
		cmdChoiceAll.UseVisualStyleBackColor = false;
		cmdChoiceAll.Click += new EventHandler(cmdChoiceAll_Click);
		// cmdEnterToVoc
		cmdEnterToVoc.BackColor = SystemColors.Highlight;
		cmdEnterToVoc.Cursor = Cursors.Default;
		cmdEnterToVoc.Font = new Font("Arial", 8.25F, FontStyle.Bold);
		cmdEnterToVoc.ForeColor = SystemColors.HighlightText;
		cmdEnterToVoc.Location = new Point(0, 56);
		cmdEnterToVoc.Name = "cmdEnterToVoc";
		cmdEnterToVoc.RightToLeft = RightToLeft.No;
		cmdEnterToVoc.Size = new System.Drawing.Size(144, 23);
		cmdEnterToVoc.TabIndex = 4;
		cmdEnterToVoc.Text = "Eintrag speicher&n§08052§";
		ToolTip1.SetToolTip(cmdEnterToVoc, "Speichert die ausgewählten Übersetzungen bzw. Sätze des angezeigten Wörterbucheintrags in die V+datei§08053§");
		cmdEnterToVoc.UseVisualStyleBackColor = false;
		cmdEnterToVoc.Visible = false;
		cmdEnterToVoc.Click += new EventHandler(cmdEnterToVoc_Click);
		// cboChapter
		cboChapter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		cboChapter.BackColor = SystemColors.Window;
		cboChapter.Cursor = Cursors.Default;
		cboChapter.DropDownHeight = 400;
		cboChapter.DropDownStyle = ComboBoxStyle.DropDownList;
		cboChapter.DropDownWidth = 240;
		cboChapter.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		cboChapter.ForeColor = SystemColors.WindowText;
		cboChapter.FormattingEnabled = true;
		cboChapter.IntegralHeight = false;
		cboChapter.Location = new Point(80, 28);
		cboChapter.Name = "cboChapter";
		cboChapter.RightToLeft = RightToLeft.No;
		cboChapter.Size = new System.Drawing.Size(214, 22);
		cboChapter.TabIndex = 3;
		ToolTip1.SetToolTip(cboChapter, "Stellen Sie hier ein, unter welchem Kapitel bzw. welcher Lektion{{unit}} der Eintrag gespeichert werden soll§08054§");
		cboChapter.Visible = false;
		cboChapter.SelectedIndexChanged += new EventHandler(cboChapter_SelectedIndexChanged);
		cboChapter.Layout += new LayoutEventHandler(cboChapter_Layout);
		// lblChoiceAdd
		lblChoiceAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		lblChoiceAdd.AutoSize = true;
		lblChoiceAdd.BackColor = SystemColors.Highlight;
		lblChoiceAdd.Cursor = Cursors.Default;
		lblChoiceAdd.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		lblChoiceAdd.ForeColor = SystemColors.HighlightText;
		lblChoiceAdd.Location = new Point(8, 120);
		lblChoiceAdd.Name = "lblChoiceAdd";
		lblChoiceAdd.RightToLeft = RightToLeft.No;
		lblChoiceAdd.Size = new System.Drawing.Size(98, 14);
		lblChoiceAdd.TabIndex = 4;
		lblChoiceAdd.Text = "Ergän&zen:§08055§";
		ToolTip1.SetToolTip(lblChoiceAdd, "In dieses Textfeld können Sie zusätzliche Übersetzungen eingeben, die mit in den V+eintrag übernommen werden sollen§08056§");
		// cboDestVFile
		cboDestVFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		cboDestVFile.BackColor = SystemColors.Window;
		cboDestVFile.Cursor = Cursors.Default;
		cboDestVFile.DropDownHeight = 400;
		cboDestVFile.DropDownStyle = ComboBoxStyle.DropDownList;
		cboDestVFile.DropDownWidth = 200;
		cboDestVFile.Font = new Font("Arial", 8.25F);
		cboDestVFile.ForeColor = SystemColors.WindowText;
		cboDestVFile.FormattingEnabled = true;
		cboDestVFile.IntegralHeight = false;
		cboDestVFile.Location = new Point(80, 4);
		cboDestVFile.Name = "cboDestVFile";
		cboDestVFile.RightToLeft = RightToLeft.No;
		cboDestVFile.Size = new System.Drawing.Size(214, 22);
		cboDestVFile.TabIndex = 1;
		ToolTip1.SetToolTip(cboDestVFile, "Wählen Sie hier die V+datei aus, in die Sie den Wörterbucheintrag speichern möchten§08057§");
		cboDestVFile.SelectedIndexChanged += new EventHandler(cboDestVFile_SelectedIndexChanged);
		// cmdSearch
		cmdSearch.BackColor = SystemColors.Highlight;
		cmdSearch.Cursor = Cursors.Default;
		cmdSearch.Font = new Font("Arial", 8.25F, FontStyle.Bold);
		cmdSearch.ForeColor = SystemColors.HighlightText;
		cmdSearch.Location = new Point(236, 24);
		cmdSearch.Name = "cmdSearch";
		cmdSearch.RightToLeft = RightToLeft.No;
		cmdSearch.Size = new System.Drawing.Size(64, 24);
		cmdSearch.TabIndex = 3;
		cmdSearch.Text = "&Suchen§00918§";
		cmdSearch.UseVisualStyleBackColor = false;
		cmdSearch.Click += new EventHandler(cmdSearch_Click);
		// cboSearch
		cboSearch.BackColor = SystemColors.Window;
		cboSearch.Cursor = Cursors.Default;
		cboSearch.DropDownHeight = 240;
		cboSearch.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		cboSearch.ForeColor = SystemColors.WindowText;
		cboSearch.FormattingEnabled = true;
		cboSearch.IntegralHeight = false;
		cboSearch.Location = new Point(120, 24);
		cboSearch.Name = "cboSearch";
		cboSearch.RightToLeft = RightToLeft.No;
		cboSearch.Size = new System.Drawing.Size(112, 24);
		cboSearch.TabIndex = 2;
		cboSearch.SelectedIndexChanged += new EventHandler(cboSearch_SelectedIndexChanged);
		cboSearch.TextChanged += new EventHandler(cboSearch_TextChanged);
		cboSearch.Click += new EventHandler(cboSearch_Click);
		cboSearch.Enter += new EventHandler(cboSearch_Enter);
		cboSearch.KeyDown += new KeyEventHandler(cboSearch_KeyDown);
		cboSearch.KeyPress += new KeyPressEventHandler(cboSearch_KeyPress);
		cboSearch.KeyUp += new KeyEventHandler(cboSearch_KeyUp);
		// cmdEnterToVocAllCancel
		cmdEnterToVocAllCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		cmdEnterToVocAllCancel.BackColor = SystemColors.Highlight;
		cmdEnterToVocAllCancel.Cursor = Cursors.Default;
		cmdEnterToVocAllCancel.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
		cmdEnterToVocAllCancel.ForeColor = SystemColors.HighlightText;
		cmdEnterToVocAllCancel.Location = new Point(224, 88);
		cmdEnterToVocAllCancel.Name = "cmdEnterToVocAllCancel";
		cmdEnterToVocAllCancel.RightToLeft = RightToLeft.No;
		cmdEnterToVocAllCancel.Size = new System.Drawing.Size(80, 21);
		cmdEnterToVocAllCancel.TabIndex = 7;
		cmdEnterToVocAllCancel.Text = "Stopp§00919§";
		cmdEnterToVocAllCancel.UseVisualStyleBackColor = false;
		cmdEnterToVocAllCancel.Visible = false;
		cmdEnterToVocAllCancel.MouseDown += new MouseEventHandler(cmdEnterToVocAllCancel_MouseDown);
		// picSpecialChar
		picSpecialChar.BackColor = SystemColors.Window;
		picSpecialChar.BorderStyle = BorderStyle.FixedSingle;
		picSpecialChar.Cursor = Cursors.Default;
		picSpecialChar.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		picSpecialChar.ForeColor = SystemColors.WindowText;
		picSpecialChar.Location = new Point(8, 0);
		picSpecialChar.Name = "picSpecialChar";
		picSpecialChar.RightToLeft = RightToLeft.No;
		picSpecialChar.Size = new System.Drawing.Size(232, 18);
		picSpecialChar.TabIndex = 65;
		picSpecialChar.TabStop = false;
		picSpecialChar.Visible = false;
		picSpecialChar.Paint += new PaintEventHandler(picSpecialChar_Paint);
		picSpecialChar.MouseDown += new MouseEventHandler(picSpecialChar_MouseDown);
		// tabDict
		tabDict.Controls.Add(tpgDictSource);
		tabDict.Controls.Add(tpgDictResult);
		tabDict.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		tabDict.ItemSize = new System.Drawing.Size(42, 18);
		tabDict.Location = new Point(8, 192);
		tabDict.Name = "tabDict";
		tabDict.SelectedIndex = 1;
		tabDict.Size = new System.Drawing.Size(304, 240);
		tabDict.TabIndex = 2;
		// tpgDictSource
		tpgDictSource.BackColor = SystemColors.Highlight;
		tpgDictSource.Controls.Add(cboFolder);
		tpgDictSource.Controls.Add(cmdDictSelAll);
		tpgDictSource.Controls.Add(cmdDictSelNone);
		tpgDictSource.Controls.Add(lblFolder);
		tpgDictSource.Controls.Add(cmdMoveUp);
		tpgDictSource.Controls.Add(cmdMoveDown);
		tpgDictSource.Controls.Add(lstDict);
		tpgDictSource.Controls.Add(lblNoDict);
		tpgDictSource.Location = new Point(4, 22);
		tpgDictSource.Name = "tpgDictSource";
		tpgDictSource.Size = new System.Drawing.Size(296, 214);
		tpgDictSource.TabIndex = 1;
		tpgDictSource.Text = "Wörterbücher§00922§";
		tpgDictSource.UseVisualStyleBackColor = true;
		tpgDictSource.Layout += new LayoutEventHandler(tpgDictSource_Layout);
		// cboFolder
		cboFolder.BackColor = SystemColors.Window;
		cboFolder.Cursor = Cursors.Default;
		cboFolder.DropDownHeight = 240;
		cboFolder.DropDownStyle = ComboBoxStyle.DropDownList;
		cboFolder.Font = new Font("Arial", 8.25F, FontStyle.Bold);
		cboFolder.ForeColor = SystemColors.WindowText;
		cboFolder.FormattingEnabled = true;
		cboFolder.IntegralHeight = false;
		cboFolder.Location = new Point(112, 8);
		cboFolder.Name = "cboFolder";
		cboFolder.RightToLeft = RightToLeft.No;
		cboFolder.Size = new System.Drawing.Size(176, 22);
		cboFolder.Sorted = true;
		cboFolder.TabIndex = 1;
		cboFolder.SelectedIndexChanged += new EventHandler(cboFolder_SelectedIndexChanged);
		// lblFolder
		lblFolder.AutoSize = true;
		lblFolder.BackColor = SystemColors.Highlight;
		lblFolder.Cursor = Cursors.Default;
		lblFolder.Font = new Font("Arial", 8.25F, FontStyle.Bold);
		lblFolder.ForeColor = SystemColors.HighlightText;
		lblFolder.Location = new Point(8, 12);
		lblFolder.Name = "lblFolder";
		lblFolder.RightToLeft = RightToLeft.No;
		lblFolder.Size = new System.Drawing.Size(103, 14);
		lblFolder.TabIndex = 0;
		lblFolder.Text = "S+ordner:§00923§";
		// lstDict
		lstDict.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		lstDict.BackColor = SystemColors.Window;
		lstDict.CheckOnClick = true;
		lstDict.Cursor = Cursors.Default;
		lstDict.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		lstDict.ForeColor = SystemColors.WindowText;
		lstDict.FormattingEnabled = true;
		lstDict.IntegralHeight = false;
		lstDict.Location = new Point(8, 38);
		lstDict.Name = "lstDict";
		lstDict.RightToLeft = RightToLeft.No;
		lstDict.Size = new System.Drawing.Size(281, 136);
		lstDict.TabIndex = 5;
		lstDict.KeyPress += new KeyPressEventHandler(lstDict_KeyPress);
		// lblNoDict
		lblNoDict.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		lblNoDict.BackColor = SystemColors.Highlight;
		lblNoDict.Cursor = Cursors.Default;
		lblNoDict.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		lblNoDict.ForeColor = SystemColors.HighlightText;
		lblNoDict.Location = new Point(8, 40);
		lblNoDict.Name = "lblNoDict";
		lblNoDict.RightToLeft = RightToLeft.No;
		lblNoDict.Size = new System.Drawing.Size(280, 160);
		lblNoDict.TabIndex = 10;
		lblNoDict.Text = "#";
		lblNoDict.Visible = false;
		// tpgDictResult
		tpgDictResult.BackColor = SystemColors.Highlight;
		tpgDictResult.Controls.Add(lvwResult);
		tpgDictResult.Location = new Point(4, 22);
		tpgDictResult.Name = "tpgDictResult";
		tpgDictResult.Size = new System.Drawing.Size(296, 214);
		tpgDictResult.TabIndex = 0;
		tpgDictResult.Text = "Suchergebnisse§00921§";
		tpgDictResult.UseVisualStyleBackColor = true;
		tpgDictResult.Layout += new LayoutEventHandler(tpgDictResult_Layout);
		// lvwResult
		lvwResult.FullRowSelect = true;
		lvwResult.GridLines = true;
		lvwResult.HeaderStyle = ColumnHeaderStyle.Nonclickable;
		lvwResult.HideSelection = false;
		lvwResult.Location = new Point(0, 0);
		lvwResult.MultiSelect = false;
		lvwResult.Name = "lvwResult";
		lvwResult.ShowGroups = false;
		lvwResult.Size = new System.Drawing.Size(296, 232);
		lvwResult.TabIndex = 0;
		lvwResult.UseCompatibleStateImageBehavior = false;
		lvwResult.View = View.Details;
		lvwResult.SelectedIndexChanged += new EventHandler(lvwResult_SelectedIndexChanged);
		// lblUrlDownloadDict
		lblUrlDownloadDict.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		lblUrlDownloadDict.AutoSize = true;
		lblUrlDownloadDict.Cursor = Cursors.Hand;
		lblUrlDownloadDict.Font = new Font("Arial", 8.25F, FontStyle.Underline);
		lblUrlDownloadDict.Location = new Point(8, 439);
		lblUrlDownloadDict.Name = "lblUrlDownloadDict";
		lblUrlDownloadDict.Size = new System.Drawing.Size(290, 14);
		lblUrlDownloadDict.TabIndex = 11;
		lblUrlDownloadDict.Text = "Weitere e-Wörterbücher aus dem Internet laden ...§09161§";
		lblUrlDownloadDict.Visible = false;
		lblUrlDownloadDict.Click += new EventHandler(lblUrlDownloadDict_Click);
		lblUrlDownloadDict.MouseEnter += new EventHandler(lblUrlPublisher_MouseEnter);
		lblUrlDownloadDict.MouseLeave += new EventHandler(lblUrlDownloadDict_MouseLeave);
		// cmdOK
		cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		cmdOK.BackColor = SystemColors.Highlight;
		cmdOK.Cursor = Cursors.Default;
		cmdOK.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		cmdOK.ForeColor = SystemColors.HighlightText;
		cmdOK.Location = new Point(662, 456);
		cmdOK.Name = "cmdOK";
		cmdOK.RightToLeft = RightToLeft.No;
		cmdOK.Size = new System.Drawing.Size(104, 24);
		cmdOK.TabIndex = 6;
		cmdOK.Text = "S&chließen§00944§";
		cmdOK.UseVisualStyleBackColor = false;
		cmdOK.Click += new EventHandler(cmdOK_Click);
		// chkShowEnterToVoc
		chkShowEnterToVoc.AutoSize = true;
		chkShowEnterToVoc.Cursor = Cursors.Default;
		chkShowEnterToVoc.Font = new Font("Arial", 8.25F, FontStyle.Bold);
		chkShowEnterToVoc.Location = new Point(8, 191);
		chkShowEnterToVoc.Name = "chkShowEnterToVoc";
		chkShowEnterToVoc.RightToLeft = RightToLeft.No;
		chkShowEnterToVoc.Size = new System.Drawing.Size(249, 18);
		chkShowEnterToVoc.TabIndex = 4;
		chkShowEnterToVoc.Text = "&Eintrag in eine V+datei speichern§08058§";
		chkShowEnterToVoc.UseVisualStyleBackColor = false;
		chkShowEnterToVoc.Visible = false;
		chkShowEnterToVoc.CheckStateChanged += new EventHandler(chkShowEnterToVoc_CheckStateChanged);
		// lstChoice
		lstChoice.BackColor = SystemColors.Window;
		lstChoice.CheckOnClick = true;
		lstChoice.Cursor = Cursors.Default;
		lstChoice.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		lstChoice.ForeColor = SystemColors.WindowText;
		lstChoice.FormattingEnabled = true;
		lstChoice.Location = new Point(8, 28);
		lstChoice.Name = "lstChoice";
		lstChoice.RightToLeft = RightToLeft.No;
		lstChoice.Size = new System.Drawing.Size(272, 79);
		lstChoice.TabIndex = 1;
		lstChoice.ItemCheck += new ItemCheckEventHandler(lstChoice_ItemCheck);
		// lstScroll
		lstScroll.BackColor = SystemColors.Window;
		lstScroll.Cursor = Cursors.Default;
		lstScroll.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		lstScroll.ForeColor = SystemColors.WindowText;
		lstScroll.FormattingEnabled = true;
		lstScroll.ItemHeight = 14;
		lstScroll.Location = new Point(8, 40);
		lstScroll.Name = "lstScroll";
		lstScroll.RightToLeft = RightToLeft.No;
		lstScroll.Size = new System.Drawing.Size(124, 410);
		lstScroll.TabIndex = 1;
		lstScroll.Visible = false;
		lstScroll.SelectedIndexChanged += new EventHandler(lstScroll_SelectedIndexChanged);
		// picHint
		picHint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		picHint.Cursor = Cursors.Default;
		picHint.Location = new Point(752, 3);
		picHint.Name = "picHint";
		picHint.Size = new System.Drawing.Size(16, 16);
		picHint.TabIndex = 66;
		picHint.TabStop = false;
		picHint.Click += new EventHandler(imgHint_Click);
		// lblEntry
		lblEntry.AutoSize = true;
		lblEntry.Cursor = Cursors.Default;
		lblEntry.Font = new Font("Arial", 9.75F, FontStyle.Bold);
		lblEntry.Location = new Point(8, 16);
		lblEntry.Name = "lblEntry";
		lblEntry.RightToLeft = RightToLeft.No;
		lblEntry.Size = new System.Drawing.Size(180, 16);
		lblEntry.TabIndex = 0;
		lblEntry.Text = "Wörterbucheintrag:§00949§";
		lblEntry.Visible = false;
		lblEntry.Click += new EventHandler(lblEntry_Click);
		// lblScroll
		lblScroll.AutoSize = true;
		lblScroll.Cursor = Cursors.Default;
		lblScroll.Font = new Font("Arial", 9.75F, FontStyle.Bold);
		lblScroll.Location = new Point(8, 16);
		lblScroll.Name = "lblScroll";
		lblScroll.RightToLeft = RightToLeft.No;
		lblScroll.Size = new System.Drawing.Size(111, 16);
		lblScroll.TabIndex = 0;
		lblScroll.Text = "&Blättern:§00950§";
		lblScroll.Visible = false;
		lblScroll.MouseDown += new MouseEventHandler(lblScroll_MouseDown);
		// lblSearch
		lblSearch.AutoSize = true;
		lblSearch.Cursor = Cursors.Default;
		lblSearch.Font = new Font("Arial", 9.75F, FontStyle.Bold);
		lblSearch.Location = new Point(0, 0);
		lblSearch.Name = "lblSearch";
		lblSearch.RightToLeft = RightToLeft.No;
		lblSearch.Size = new System.Drawing.Size(134, 16);
		lblSearch.TabIndex = 0;
		lblSearch.Text = "S&uchbegriff:§00951§";
		lblSearch.MouseDown += new MouseEventHandler(lblSearch_MouseDown);
		// rtfSearch
		rtfSearch.Font = new Font("Arial", 8.25F);
		rtfSearch.Location = new Point(0, 24);
		rtfSearch.Multiline = false;
		rtfSearch.Name = "rtfSearch";
		rtfSearch.ScrollBars = RichTextBoxScrollBars.None;
		rtfSearch.Size = new System.Drawing.Size(119, 24);
		rtfSearch.TabIndex = 1;
		rtfSearch.Text = "";
		rtfSearch.Click += new EventHandler(rtfSearch_Click);
		rtfSearch.Enter += new EventHandler(rtfSearch_Enter);
		rtfSearch.KeyDown += new KeyEventHandler(rtfSearch_KeyDown);
		rtfSearch.KeyPress += new KeyPressEventHandler(rtfSearch_KeyPress);
		// rtfText_2
		rtfText_2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		rtfText_2.BorderStyle = BorderStyle.FixedSingle;
		rtfText_2.Font = new Font("Arial", 8.25F);
		rtfText_2.HideSelection = false;
		rtfText_2.Location = new Point(8, 0);
		rtfText_2.Name = "rtfText_2";
		rtfText_2.ScrollBars = RichTextBoxScrollBars.Vertical;
		rtfText_2.Size = new System.Drawing.Size(300, 84);
		rtfText_2.TabIndex = 0;
		rtfText_2.Text = "";
		rtfText_2.Click += new EventHandler(rtfText_Click);
		rtfText_2.MouseDown += new MouseEventHandler(rtfText_MouseDown);
		rtfText_2.MouseUp += new MouseEventHandler(rtfText_MouseUp);
		// rtfText_1
		rtfText_1.BorderStyle = BorderStyle.None;
		rtfText_1.Font = new Font("Arial", 8.25F);
		rtfText_1.Location = new Point(8, 88);
		rtfText_1.Name = "rtfText_1";
		rtfText_1.ScrollBars = RichTextBoxScrollBars.Vertical;
		rtfText_1.Size = new System.Drawing.Size(292, 40);
		rtfText_1.TabIndex = 2;
		rtfText_1.Text = "";
		rtfText_1.Click += new EventHandler(rtfText_Click);
		rtfText_1.MouseDown += new MouseEventHandler(rtfText_MouseDown);
		rtfText_1.MouseUp += new MouseEventHandler(rtfText_MouseUp);
		// rtfText_0
		rtfText_0.BorderStyle = BorderStyle.None;
		rtfText_0.Font = new Font("Arial", 8.25F);
		rtfText_0.Location = new Point(8, 40);
		rtfText_0.Name = "rtfText_0";
		rtfText_0.ScrollBars = RichTextBoxScrollBars.Vertical;
		rtfText_0.Size = new System.Drawing.Size(292, 40);
		rtfText_0.TabIndex = 1;
		rtfText_0.Text = "";
		rtfText_0.Click += new EventHandler(rtfText_Click);
		rtfText_0.MouseDown += new MouseEventHandler(rtfText_MouseDown);
		rtfText_0.MouseUp += new MouseEventHandler(rtfText_MouseUp);
		// rtfAbbrev
		rtfAbbrev.BorderStyle = BorderStyle.None;
		rtfAbbrev.Font = new Font("Arial", 8.25F);
		rtfAbbrev.Location = new Point(8, 136);
		rtfAbbrev.Name = "rtfAbbrev";
		rtfAbbrev.ScrollBars = RichTextBoxScrollBars.Vertical;
		rtfAbbrev.Size = new System.Drawing.Size(292, 40);
		rtfAbbrev.TabIndex = 3;
		rtfAbbrev.Text = "";
		rtfAbbrev.Visible = false;
		// cmdOptions
		cmdOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		cmdOptions.BackColor = SystemColors.Highlight;
		cmdOptions.Cursor = Cursors.Default;
		cmdOptions.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		cmdOptions.ForeColor = SystemColors.HighlightText;
		cmdOptions.Location = new Point(224, 456);
		cmdOptions.Name = "cmdOptions";
		cmdOptions.RightToLeft = RightToLeft.No;
		cmdOptions.Size = new System.Drawing.Size(88, 24);
		cmdOptions.TabIndex = 4;
		cmdOptions.Text = "&Optionen§07078§";
		cmdOptions.UseVisualStyleBackColor = false;
		cmdOptions.Click += new EventHandler(cmdOptions_Click);
		// pnlSearch
		pnlSearch.Controls.Add(rtfSearch);
		pnlSearch.Controls.Add(cboSearch);
		pnlSearch.Controls.Add(lblSearch);
		pnlSearch.Controls.Add(cmdSearch);
		pnlSearch.Font = new Font("Arial", 8.25F);
		pnlSearch.Location = new Point(8, 16);
		pnlSearch.Name = "pnlSearch";
		pnlSearch.Size = new System.Drawing.Size(304, 50);
		pnlSearch.TabIndex = 0;
		// spcContent
		spcContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		spcContent.Font = new Font("Arial", 8.25F);
		spcContent.Location = new Point(320, 0);
		spcContent.Name = "spcContent";
		spcContent.Panel1.Controls.Add(pnlEnterToVoc);
		spcContent.Panel1.Controls.Add(tabEnterToVoc);
		spcContent.Panel1.Controls.Add(lblEntry);
		spcContent.Panel1.Controls.Add(rtfAbbrev);
		spcContent.Panel1.Controls.Add(chkShowEnterToVoc);
		spcContent.Panel1.Controls.Add(rtfText_1);
		spcContent.Panel1.Controls.Add(rtfText_0);
		spcContent.Panel1.Font = new Font("Arial", 8.25F);
		spcContent.Panel1MinSize = 64;
		spcContent.Panel2.Controls.Add(lstScroll);
		spcContent.Panel2.Controls.Add(lblScroll);
		spcContent.Panel2.Font = new Font("Arial", 8.25F);
		spcContent.Panel2MinSize = 32;
		spcContent.Size = new System.Drawing.Size(456, 488);
		spcContent.SplitterDistance = 304;
		spcContent.SplitterWidth = 8;
		spcContent.TabIndex = 5;
		spcContent.SplitterMoving += new SplitterCancelEventHandler(spcContent_SplitterMoving);
		spcContent.SplitterMoved += new SplitterEventHandler(spcContent_SplitterMoved);
		spcContent.Layout += new LayoutEventHandler(spcContent_Layout);
		// pnlEnterToVoc
		pnlEnterToVoc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		pnlEnterToVoc.Controls.Add(cboChapter);
		pnlEnterToVoc.Controls.Add(cboDestVFile);
		pnlEnterToVoc.Controls.Add(lblDestVFile);
		pnlEnterToVoc.Controls.Add(lblChapter);
		pnlEnterToVoc.Controls.Add(lblEnterID);
		pnlEnterToVoc.Controls.Add(cmdEnterToVoc);
		pnlEnterToVoc.Location = new Point(8, 400);
		pnlEnterToVoc.Name = "pnlEnterToVoc";
		pnlEnterToVoc.Size = new System.Drawing.Size(294, 80);
		pnlEnterToVoc.TabIndex = 6;
		pnlEnterToVoc.Visible = false;
		// lblDestVFile
		lblDestVFile.AutoSize = true;
		lblDestVFile.Cursor = Cursors.Default;
		lblDestVFile.Font = new Font("Arial", 8.25F);
		lblDestVFile.Location = new Point(0, 7);
		lblDestVFile.Name = "lblDestVFile";
		lblDestVFile.RightToLeft = RightToLeft.No;
		lblDestVFile.Size = new System.Drawing.Size(89, 14);
		lblDestVFile.TabIndex = 0;
		lblDestVFile.Text = "&V+datei:§08059§";
		// lblChapter
		lblChapter.AutoSize = true;
		lblChapter.Cursor = Cursors.Default;
		lblChapter.Font = new Font("Arial", 8.25F);
		lblChapter.Location = new Point(0, 28);
		lblChapter.Name = "lblChapter";
		lblChapter.RightToLeft = RightToLeft.No;
		lblChapter.Size = new System.Drawing.Size(84, 14);
		lblChapter.TabIndex = 2;
		lblChapter.Text = "&Kapitel:§08060§";
		lblChapter.Visible = false;
		// lblEnterID
		lblEnterID.AutoSize = true;
		lblEnterID.Cursor = Cursors.Default;
		lblEnterID.Font = new Font("Arial", 8.25F, FontStyle.Bold);
		lblEnterID.Location = new Point(152, 62);
		lblEnterID.Name = "lblEnterID";
		lblEnterID.RightToLeft = RightToLeft.No;
		lblEnterID.Size = new System.Drawing.Size(22, 14);
		lblEnterID.TabIndex = 5;
		lblEnterID.Text = "     ";
		lblEnterID.Visible = false;
		// tabEnterToVoc
		tabEnterToVoc.Controls.Add(tpgEnterToVocEntry);
		tabEnterToVoc.Controls.Add(tpgEnterToVocInput);
		tabEnterToVoc.Location = new Point(8, 216);
		tabEnterToVoc.Name = "tabEnterToVoc";
		tabEnterToVoc.SelectedIndex = 0;
		tabEnterToVoc.Size = new System.Drawing.Size(296, 176);
		tabEnterToVoc.TabIndex = 5;
		tabEnterToVoc.Visible = false;
		// tpgEnterToVocEntry
		tpgEnterToVocEntry.BackColor = SystemColors.Highlight;
		tpgEnterToVocEntry.Controls.Add(txtChoiceAdd);
		tpgEnterToVocEntry.Controls.Add(lblChoiceAdd);
		tpgEnterToVocEntry.Controls.Add(lblChoiceCapt);
		tpgEnterToVocEntry.Controls.Add(lstChoice);
		tpgEnterToVocEntry.Controls.Add(cmdChoiceNone);
		tpgEnterToVocEntry.Controls.Add(cmdChoiceAll);
		tpgEnterToVocEntry.Location = new Point(4, 23);
		tpgEnterToVocEntry.Name = "tpgEnterToVocEntry";
		tpgEnterToVocEntry.Padding = new Padding(3);
		tpgEnterToVocEntry.Size = new System.Drawing.Size(288, 149);
		tpgEnterToVocEntry.TabIndex = 0;
		tpgEnterToVocEntry.Text = "Aktuellen Wörterbucheintrag§08061§";
		tpgEnterToVocEntry.Layout += new LayoutEventHandler(tpgEnterToVocEntry_Layout);
		// lblChoiceCapt
		lblChoiceCapt.AutoSize = true;
		lblChoiceCapt.BackColor = SystemColors.Highlight;
		lblChoiceCapt.Cursor = Cursors.Default;
		lblChoiceCapt.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		lblChoiceCapt.ForeColor = SystemColors.HighlightText;
		lblChoiceCapt.Location = new Point(8, 8);
		lblChoiceCapt.Name = "lblChoiceCapt";
		lblChoiceCapt.RightToLeft = RightToLeft.No;
		lblChoiceCapt.Size = new System.Drawing.Size(96, 14);
		lblChoiceCapt.TabIndex = 0;
		lblChoiceCapt.Text = "&Auswahl:§08062§";
		// tpgEnterToVocInput
		tpgEnterToVocInput.BackColor = SystemColors.Highlight;
		tpgEnterToVocInput.Controls.Add(txtEnterLang2);
		tpgEnterToVocInput.Controls.Add(txtEnterLang1);
		tpgEnterToVocInput.Controls.Add(lblEnterLang1);
		tpgEnterToVocInput.Controls.Add(lblEnterLang2);
		tpgEnterToVocInput.Location = new Point(4, 23);
		tpgEnterToVocInput.Name = "tpgEnterToVocInput";
		tpgEnterToVocInput.Padding = new Padding(3);
		tpgEnterToVocInput.Size = new System.Drawing.Size(288, 149);
		tpgEnterToVocInput.TabIndex = 1;
		tpgEnterToVocInput.Text = "Eigene Eingabe§08063§";
		tpgEnterToVocInput.Layout += new LayoutEventHandler(tpgEnterToVocInput_Layout);
		// txtEnterLang2
		txtEnterLang2.AcceptsReturn = true;
		txtEnterLang2.Location = new Point(146, 28);
		txtEnterLang2.Multiline = true;
		txtEnterLang2.Name = "txtEnterLang2";
		txtEnterLang2.ScrollBars = ScrollBars.Vertical;
		txtEnterLang2.Size = new System.Drawing.Size(134, 108);
		txtEnterLang2.TabIndex = 3;
		txtEnterLang2.Enter += new EventHandler(txtMISC_Enter);
		// txtEnterLang1
		txtEnterLang1.AcceptsReturn = true;
		txtEnterLang1.Location = new Point(8, 28);
		txtEnterLang1.Multiline = true;
		txtEnterLang1.Name = "txtEnterLang1";
		txtEnterLang1.ScrollBars = ScrollBars.Vertical;
		txtEnterLang1.Size = new System.Drawing.Size(134, 108);
		txtEnterLang1.TabIndex = 1;
		txtEnterLang1.Enter += new EventHandler(txtMISC_Enter);
		// lblEnterLang1
		lblEnterLang1.AutoSize = true;
		lblEnterLang1.BackColor = SystemColors.Highlight;
		lblEnterLang1.Cursor = Cursors.Default;
		lblEnterLang1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		lblEnterLang1.ForeColor = SystemColors.HighlightText;
		lblEnterLang1.Location = new Point(8, 8);
		lblEnterLang1.Name = "lblEnterLang1";
		lblEnterLang1.RightToLeft = RightToLeft.No;
		lblEnterLang1.Size = new System.Drawing.Size(102, 14);
		lblEnterLang1.TabIndex = 0;
		lblEnterLang1.Text = "Sprache &1:§08064§";
		// lblEnterLang2
		lblEnterLang2.AutoSize = true;
		lblEnterLang2.BackColor = SystemColors.Highlight;
		lblEnterLang2.Cursor = Cursors.Default;
		lblEnterLang2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		lblEnterLang2.ForeColor = SystemColors.HighlightText;
		lblEnterLang2.Location = new Point(148, 8);
		lblEnterLang2.Name = "lblEnterLang2";
		lblEnterLang2.RightToLeft = RightToLeft.No;
		lblEnterLang2.Size = new System.Drawing.Size(102, 14);
		lblEnterLang2.TabIndex = 2;
		lblEnterLang2.Text = "Sprache &2:§08065§";
		// pnlTextSource
		pnlTextSource.Controls.Add(cmdClipText);
		pnlTextSource.Controls.Add(rtfText_2);
		pnlTextSource.Controls.Add(cmdTextClear);
		pnlTextSource.Controls.Add(cmdClipRtf);
		pnlTextSource.Controls.Add(cmdEnterToVocAll);
		pnlTextSource.Controls.Add(cmdEnterToVocAllCancel);
		pnlTextSource.Font = new Font("Arial", 8.25F);
		pnlTextSource.Location = new Point(0, 68);
		pnlTextSource.Name = "pnlTextSource";
		pnlTextSource.Size = new System.Drawing.Size(312, 112);
		pnlTextSource.TabIndex = 1;
		// chkTextSource
		chkTextSource.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		chkTextSource.AutoSize = true;
		chkTextSource.Cursor = Cursors.Default;
		chkTextSource.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		chkTextSource.Location = new Point(8, 460);
		chkTextSource.Name = "chkTextSource";
		chkTextSource.RightToLeft = RightToLeft.No;
		chkTextSource.Size = new System.Drawing.Size(229, 18);
		chkTextSource.TabIndex = 3;
		chkTextSource.Text = "&Mehrzeiliges Suchfeld einblenden§08066§";
		chkTextSource.UseVisualStyleBackColor = false;
		chkTextSource.Visible = false;
		chkTextSource.CheckStateChanged += new EventHandler(chkTextSource_CheckStateChanged);
		// wDict
		this.AutoScaleDimensions = new SizeF(96F, 96F);
		this.AutoScaleMode = AutoScaleMode.Dpi;
		this.BackColor = SystemColors.Highlight;
		ClientSize = new System.Drawing.Size(776, 486);
		this.Controls.Add(picSpecialChar);
		this.Controls.Add(pnlSearch);
		this.Controls.Add(lblUrlDownloadDict);
		this.Controls.Add(cmdOptions);
		this.Controls.Add(chkTextSource);
		this.Controls.Add(picHint);
		this.Controls.Add(pnlTextSource);
		this.Controls.Add(cmdOK);
		this.Controls.Add(spcContent);
		this.Controls.Add(tabDict);
		this.Cursor = Cursors.Default;
		this.ForeColor = SystemColors.HighlightText;
		HelpButton = true;
		KeyPreview = true;
		this.Location = new Point(4, 23);
		MinimizeBox = false;
		this.MinimumSize = new System.Drawing.Size(720, 480);
		this.Name = "wDict";
		this.RightToLeft = RightToLeft.No;
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.Manual;
		Activated += new EventHandler(Form_Activated);
		FormClosing += new FormClosingEventHandler(Form_FormClosing);
		Load += new EventHandler(Form_Load);
		Shown += new EventHandler(Form_Shown);
		this.KeyPress += new KeyPressEventHandler(Form_KeyPress);
		this.Layout += new LayoutEventHandler(Form_Layout);
		((System.ComponentModel.ISupportInitialize)picSpecialChar).EndInit();
		tabDict.ResumeLayout(false);
		tpgDictSource.ResumeLayout(false);
		tpgDictSource.PerformLayout();
		tpgDictResult.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)picHint).EndInit();
		pnlSearch.ResumeLayout(false);
		pnlSearch.PerformLayout();
		spcContent.Panel1.ResumeLayout(false);
		spcContent.Panel1.PerformLayout();
		spcContent.Panel2.ResumeLayout(false);
		spcContent.Panel2.PerformLayout();
		spcContent.ResumeLayout(false);
		pnlEnterToVoc.ResumeLayout(false);
		pnlEnterToVoc.PerformLayout();
		tabEnterToVoc.ResumeLayout(false);
		tpgEnterToVocEntry.ResumeLayout(false);
		tpgEnterToVocEntry.PerformLayout();
		tpgEnterToVocInput.ResumeLayout(false);
		tpgEnterToVocInput.PerformLayout();
		pnlTextSource.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

}
}
