/*
 * Presents a selection panel in which the user picks entries either from a chapter tree or from a
 * grid of search criteria, together with a limit mode such as the first N or a random N. The
 * constructor builds the controls and numeric field wrappers, fills the combos from resources and
 * hands the chapter-tree UI to mU. Show then stores the show arguments, calls RefreshDisplay and
 * displays the control in the way meForm chooses. Counting, filtering and tree building go through
 * mU: this class reads control values into it and writes the counts it returns into lblSel and
 * lblLimit. The tree and the grid are built lazily, by TocPrepare and FilterPrepare, when their
 * view is first needed. mbInitializeDone, mbChanging and the shared mChangingVscToc box mute event
 * handlers while code itself changes controls, so the order in which methods set and clear them
 * matters.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using Vok.Core;
using Vok.GUI.Win.UI;
using Vok.Core.UI;
using Vok.GUI.Win.Frame;
using Vok.GUI.Win.Access;
using Vok.Core.Settings;
using Vok.Core.VF;
using Vok.Core.Access;
using Vok.Core.Frame;
using Vok.Core.Tutorial;
#endregion Using Directives
namespace Vok.GUI.Win.VF
{
	/// <summary>
	/// Selection panel shown inside the frame, inside the V7 host or as a modal form. The logic
	/// lives in mU; this class maps it onto controls.
	/// </summary>
	internal class wFilter : UserControl, IwFrameChildChoice
	{
		/// <summary>
		/// Preferred and minimum widths of the chapter and criteria panels, in unscaled pixels.
		/// Form_Layout passes them through mSession.W.NewWidth before comparing them with the
		/// client area.
		/// </summary>
		private const int miPNL_TOC_WIDTH_PX = 649;
		private const int miPNL_TOC_WIDTH_MIN_PX = 400;
		/// <summary>
		/// Preferred and minimum widths for pnlPreFilter2, used the same way in Form_Layout.
		/// </summary>
		private const int miPNL_FURTHER_FILTER2_WIDTH_PX = 552;
		private const int miPNL_FURTHER_FILTER2_WIDTH_MIN_PX = 400;
		/// <summary>
		/// Width reserved for the grid's vertical scrollbar in FilterPrepareDgv. Unlike the change
		/// column width, it is subtracted without cOS.Pix.
		/// </summary>
		private const int miGRID_VSC_WIDTH_PX = 20;
		
		/// <summary>
		/// Set once in the constructor from nParent. Show, UIChanged, ColorsChanged, HideForm and
		/// the size setters all pass it on, so it decides which form identity the session code
		/// applies.
		/// </summary>
		private cForms.nForm meForm;
		
		/// <summary>
		/// Chooses the form identity used for sizing, resources and how Show displays the control.
		/// </summary>
		internal enum nParent
		{
			Frame = 0,
			FilterV7 = 1,
			FilterForm = 2
		}
		
		/// <summary>
		/// Which pre-filter panel the chapter view uses. CurPreFilter computes it, and the three
		/// Cur...Range properties switch on it.
		/// </summary>
		private enum nPreFilter
		{
			None, PreFilter1, PreFilter2
		}
		
		private Vok.Core.VF.uFilter mU;
		
		/// <summary>
		/// The constructor takes an early value from cMonoProblemWin and sets it to true only at
		/// its end. Handlers that check it ignore the events raised while the controls are created
		/// and filled.
		/// </summary>
		private bool mbInitializeDone;
		
		private cSessionWin mSession;
		private cUI mUI;
		private cControlsV7Win mControlsV7;
		private cTocFieldsUI mTocFieldsUI;
		private cTxtNum mTxtAgeFrom;
		private cTxtNum mTxtAgeTo;
		private cTxtNum mTxtUnitCountFrom;
		private cTxtNum mTxtUnitCountTo;
		private cTxtNum mTxtValFrom;
		private cTxtNum mTxtValTo;
		private cTxtNum mTxtLimit;
		/// <summary>
		/// Set by Show. RefreshDisplay, Cancel, MakeSelection, TocPrepare and FilterPrepare read
		/// its Client or ChangeVisible, so none of them may run before the first Show.
		/// </summary>
		private uFilter.cShowArgs mShowArgs;
		/// <summary>
		/// Owned by this control. FilterPrepareDgv disposes and replaces it each time it rebuilds
		/// the grid.
		/// </summary>
		private BindingSource mBindingSource;
		/// <summary>
		/// True once FilterPrepare has built the criteria grid without error. HideForm always
		/// clears it, and RefreshDisplay clears it for clients other than Frame, so the grid is
		/// rebuilt on the next entry into criteria mode.
		/// </summary>
		private bool mbFilterMade = false;
		/// <summary>
		/// The user's last limit number, kept while the field shows the full count in All mode.
		/// </summary>
		private int miLimitCopy;
		/// <summary>
		/// Set while code changes combos, checkboxes or the grid, so that handlers which check it
		/// skip their work. FilterPrepareDgv sets it and leaves it set; FilterPrepare clears it
		/// later.
		/// </summary>
		private bool mbChanging;
		/// <summary>
		/// Last real limit mode seen by cboLimitMode_SelectedIndexChanged, compared with the new
		/// mode to detect entering or leaving a bookmark mode. Before the first change it holds the
		/// enum's default value.
		/// </summary>
		private cSelection.nLimitMode mePreviousLimitMode;
		
		/// <summary>
		/// Boxed so the TOC UI and this control share one flag by reference. While it is true,
		/// scrollbar changes made by code do not call back into mU.
		/// </summary>
		private cBoxedBoolean mChangingVscToc = new cBoxedBoolean(false);
		
		private IContainer components;
		private ToolTip ToolTip1;
		private Button cmdCheat;
		private Button cmdSelNothing;
		private Button cmdSelAll;
		private ComboBox cboLimitMode;
		private TextBox txtLimit;
		private Label lblLimitCapt2;
		private Label lblLimitCapt;
		private Label lblSelCapt;
		private Label lblSelCapt2;
		private Label lblSel;
		private Panel pnlSel;
		private VScrollBar vscToc;
		private PictureBox picToc;
		private ComboBox cboTocField_0;
		private ComboBox cboTocField_1;
		private ComboBox cboTocField_2;
		private Panel pnlTocFields;
		private Button cmdReset;
		private TextBox txtValTo;
		private TextBox txtAgeTo;
		private TextBox txtAgeFrom;
		private TextBox txtValFrom;
		private Label lblValFrom;
		private Label lblAgeFrom;
		private Label lblValTo;
		private Label lblAgeTo;
		private Label lblVal;
		private Label lblAge;
		private Panel pnlPreFilter1;
		private ComboBox cboVal;
		private ComboBox cboAge;
		private Panel pnlPreFilter2;
		private Panel pnlToc;
		private ComboBox cboBoole;
		private Button cmdApply;
		private Button cmdChangeReset;
		private Button cmdRangeRefresh;
		private Button cmdResetFilter;
		private Button cmdChangeApply;
		private Button cmdChangeDelete;
		private Button cmdChangeDouble;
		private Label lblAction;
		private Panel pnlChange;
		private Label lblBoole;
		private Label lblFilterHelp;
		private Panel pnlCrit;
		private Button cmdTutor;
		private Button cmdToc;
		private Button cmdCrit;
		private Button cmdOptions;
		private ComboBox cboTocField_3;
		private TextBox txtUnitCountTo;
		private TextBox txtUnitCountFrom;
		private Label lblUnitCountFrom;
		private Label lblUnitCountTo;
		private ComboBox cboUnitCount;
		private CheckBox chkShowTocFields;
		private CheckBox chkShowFilter;
		private Button cmdOK;
		private DataGridView dgvFilter;
		private Label lblLimit;
		private Button cmdCancel;
		private Panel pnlLimit;
		private Panel pnlSelected;
		private Label lblLimitCapt3;
		
		#region Class cLimitModeItem
		
		/// <summary>
		/// Combo item pairing a limit mode with its caption; separators use mode -1.
		/// </summary>
		private class cLimitModeItem
		{
			private cSelection.nLimitMode meLimit;
			
			private string msCaption;
			
			public static cLimitModeItem NewSep()
			{
				// A separator item carries limit mode -1. That is the same value CurLimitMode
				// returns when nothing is selected, so -1 stands for "no real mode" everywhere in
				// this class.
				return new cLimitModeItem((cSelection.nLimitMode) ( -1), "--------------------");
			}
			
			public cSelection.nLimitMode LimitMode
			{
				get
				{
					return meLimit;
				}
			}
			public cLimitModeItem(cSelection.nLimitMode veLimit, string vsCaption)
			{
				meLimit = veLimit;
				msCaption = vsCaption;
			}
			
			/// <summary>
			/// The combo has no DisplayMember, so it shows each item's ToString result, which is
			/// the caption.
			/// </summary>
			public  override string ToString()
			{
				return msCaption;
			}
		}
		#endregion Class cLimitModeItem
		
		#region Init wFilter, Show Filter form
		/// <summary>
		/// Order matters here: meForm is chosen before InitializeComponent, the numeric wrappers
		/// need the created text boxes, and UIChanged and ColorsChanged run while mbInitializeDone
		/// is still false. mU.New2 receives the TOC UI only after resources and colors are in
		/// place.
		/// </summary>
		internal wFilter(cSessionWin vSession, nParent veParent)
		{
			
			
			// mSession must be set before InitializeComponent. Its Size assignment already runs
			// this class's Size setter, which reads mSession.W.
			mSession = vSession;
			mUI = mSession.mUI;
			mbFilterMade = false;
			// mU is created before the controls because UIChanged and ColorsChanged, called
			// further down in the constructor, already use it.
			mU = new Vok.Core.VF.uFilter(mSession);

			switch (veParent)
			{
				case nParent.Frame:
					meForm = cForms.nForm.Filter_Normal;
					break;
				
				case nParent.FilterForm:
					meForm = cForms.nForm.Filter_Modal;
					break;
				
				case nParent.FilterV7:
					meForm = cForms.nForm.Filter_V7;
					break;
				
				default:
					gM.UnexpectedCase("");
					break;
			}
			
			InitializeComponent();
			cMonoProblemWin.InitializeComponent2(this);
			
			// These numbers repeat the full ranges also used by cmdReset_Click and by the
			// Cur...Range defaults (0-9999 days, 0-999 lessons, 0-100 %). Keep all three places in
			// step.
			mTxtAgeFrom = new cTxtNumWin(txtAgeFrom, false, true, RefreshToc, 0, 9999, 1, 10, 0);
			mTxtAgeTo = new cTxtNumWin(txtAgeTo, false, true, RefreshToc, 0, 9999, 1, 10, 9999);
			mTxtUnitCountFrom = new cTxtNumWin(txtUnitCountFrom, false, true, RefreshToc, 0, 999, 1, 10, 0);
			mTxtUnitCountTo = new cTxtNumWin(txtUnitCountTo, false, true, RefreshToc, 0, 999, 1, 10, 999);
			mTxtValFrom = new cTxtNumWin(txtValFrom, false, false, RefreshToc, 0, 100, 1, 10, 0);
			mTxtValTo = new cTxtNumWin(txtValTo, false, false, RefreshToc, 0, 100, 1, 10, 100);
			// The limit field takes 0 to 999999 and starts at 0. Unlike the range fields, it is
			// given no RefreshToc callback; txtLimit_TextChanged and the txtLimit key handlers
			// react to it instead.
			mTxtLimit = new cTxtNumWin(txtLimit, true, false, true, 0, 999999, 1, 10, 0);
			
			bool bHasButton = false;
			
			
			if (meForm == cForms.nForm.Filter_Modal)
			{
				// Only the standalone form has OK and Cancel. Its width is fixed and its height
				// may range from 420 to 2000 scaled pixels.
				MinimumSize = new Size(Width, cOS.Pix(420));
				MaximumSize = new Size(Width, cOS.Pix(2000));
				bHasButton = true;
			}
			else if (veParent == nParent.FilterV7)
			{
				// In the V7 host both panels fill the same area above the bottom selection bar,
				// and only one is visible at a time.
				int iWidth = ClientSize.Width;
				int iHeight = ClientSize.Height;
				int iSelHeight = pnlSel.Height;
				
				pnlToc.SetBounds(0, 0, iWidth, iHeight - iSelHeight);
				pnlCrit.SetBounds(0, 0, iWidth, iHeight - iSelHeight);
				pnlSel.SetBounds(0, iHeight - iSelHeight, iWidth, iSelHeight);
			}
			
			cmdOK.Visible = bHasButton;
			cmdCancel.Visible = bHasButton;
			// The V7 skin swaps borders: the tree picture loses its frame while the limit field
			// gains one.
			picToc.BorderStyle = gM.Skin.V7 ? BorderStyle.None : BorderStyle.FixedSingle;
			txtLimit.BorderStyle = gM.Skin.V7 ? BorderStyle.FixedSingle : BorderStyle.None;
			// A borderless limit field is moved down 2 px to line its text up with the combo.
			txtLimit.Top = gM.Skin.V7 ? cboLimitMode.Top : cboLimitMode.Top + cOS.Pix(2);
			
			if (gM.Skin.V7)
			{
				cmdSelAll.Visible = false;
				cmdSelNothing.Visible = false;
				// In the V7 skin the select buttons are hidden and the count label moves into
				// their place.
				lblSel.Left = cmdSelAll.Left;
				lblSelCapt2.Left = lblSel.Right;
			}
			
			// The TOC UI receives the picture box, the scrollbar, the two tooltip callbacks and
			// the shared mChangingVscToc box. It reaches mU only through the later mU.New2 call.
			cTocChaptersWin oTocUI = new cTocChaptersWin(cTocUI.nClient.Normal, true, picToc, vscToc, PicTocGetToolTip, PicTocSetToolTip, mChangingVscToc);
			// The four field combos are wrapped in slot order 0 to 3, so that mTocFieldsUI can
			// read and set them as one list.
			cTocFieldUI[] oTocFieldUI = new cTocFieldUI[]{new cTocFieldWin(cboTocField_0), new cTocFieldWin(cboTocField_1), new cTocFieldWin(cboTocField_2), new cTocFieldWin(cboTocField_3)};
			
			mTocFieldsUI = new cTocFieldsUI(oTocFieldUI);
			mControlsV7 = new cControlsV7Win(this);
			
			// The FirstTime resolve modes are used only here, at construction. Later calls to
			// UIChanged and ColorsChanged come with the modes their callers pass.
			UIChanged(cUI.nResolveMode.FirstTimeStoreIDs);
			ColorsChanged(cColors.nResolveMode.FirstTimeStoreColors);
			oTocUI.Clear();
			mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;
			
			// UIChanged filled cboLimitMode but selected nothing, so CurLimitMode is -1 here and
			// ShowControlsLimit hides txtLimit.
			ShowControlsLimit();
			
			cMonoProblemWin.CTR_ExtraSendToBack(lblSelCapt2);
			cMonoProblemWin.CTR_ExtraSendToBack(lblLimitCapt2);
			
			mU.New2(oTocUI);
			
			mbInitializeDone = true;
		}
		
		/// <summary>
		/// mShowArgs is stored first because RefreshDisplay reads its Client. For Filter_V7 the
		/// switch makes no display call, so only PrepareShow and RefreshDisplay run before
		/// mU.Result is returned.
		/// </summary>
		internal uFilter.cResult Show(uFilter.cShowArgs vArgs)
		{
			mShowArgs = vArgs;
			mU.PrepareShow(vArgs);
			RefreshDisplay();
			switch (meForm)
			{
				case cForms.nForm.Filter_Normal:
					mSession.W.ShowFrameChildForm(meForm, this, mU, this);
					break;
				
				case cForms.nForm.Filter_Modal:
					mSession.W.ShowModalForm(meForm, this);
					break;
				
				case cForms.nForm.Filter_V7:
					break;
				
				default:
					gM.UnexpectedCase("");
					break;
			}
			
			return mU.Result;
		}
		
		/// <summary>
		/// Order: the tree is initialised, stored options are loaded into the controls by
		/// OptionsSet, the stored selection mode is applied, and mU.InitStatus runs last.
		/// </summary>
		internal void RefreshDisplay()
		{
			mU.InitToc();
			// A Frame host keeps its prepared criteria grid between showings; other hosts rebuild
			// it on their next use.
			if (mShowArgs.Client != uFilter.nClient.Frame) mbFilterMade = false;
			
			OptionsSet();
			// Passing false keeps SetSelectionMode from saving back the mode it has just read from
			// mU.
			SetSelectionMode(mU.VFUserOptSelectionMode, false);
		
			// For Frame clients the frame carried by the show arguments shows the tutorial picture.
			if (mShowArgs.Client == uFilter.nClient.Frame) mShowArgs.muFrame.ShowTutPic(null);

			mU.InitStatus();
		}
		/// <summary>
		/// Refills every combo whose text comes from resources, so it can run again when the UI
		/// changes. The limit combo is left without a selection until FromVFUserOpt sets it from
		/// the stored index.
		/// </summary>
		internal void UIChanged(cUI.nResolveMode veMode)
		{
			mUI = mSession.mUI;
			mU.UIChanged2();
			
			cUIWin.Res(mSession, this, ToolTip1, meForm, veMode);
			// mbChanging stops cboFILTER_MISC_SelectedIndexChanged from rebuilding the tree on
			// each fill. The cboBoole and cboLimitMode handlers do not check the flag.
			mbChanging = true;
			// The item indexes of cboVal, cboAge and cboUnitCount are what ToVFUserOpt stores and
			// what DefaultValueRange, DefaultAgeRange and DefaultUnitCountRange receive. The entry
			// order here must match theirs.
			cboVal.Items.Clear();
			cboVal.Items.Add(mUI.Res(1490, @"(Wertung: alle)"));
			cboVal.Items.Add(mUI.Res(1491, @"Wertung:   0 %          (neue V+einträge)"));
			cboVal.Items.Add(mUI.Res(1492, @"Wertung:   0 -   60 % (neu oder schlecht)"));
			cboVal.Items.Add(mUI.Res(1493, @"Wertung:   1 -   60 % (schlecht)"));
			cboVal.Items.Add(mUI.Res(1494, @"Wertung:   1 -   80 % (schlecht oder mittel)"));
			cboVal.Items.Add(mUI.Res(1495, @"Wertung: 60 -   80 % (mittel)"));
			cboVal.Items.Add(mUI.Res(1496, @"Wertung: 60 - 100 % (mittel oder gut)"));
			cboVal.Items.Add(mUI.Res(1497, @"Wertung: 80 - 100 % (gut)"));
			gF.SetCbo(cboVal, 0);
			gF.CboFill(cboAge, mUI.Res(1498, @"(Alter: alle)#Alter: 1 Tag#Alter: 3 Tage#Alter: 1 Woche#Alter: 2 Wochen#Alter: 4 Wochen#Alter: 3 Monate#Alter: 6 Monate#Alter: 1 Jahr#Alter: 2 Jahre#Alter: 3 Jahre"), 0);
			gF.CboFill(cboUnitCount, mUI.Res(1499, @"(Lektionen: alle)#Lektionen: 0#Lektionen: 0-1#Lektionen: 0-2#Lektionen: 0-3#Lektionen: 0-5#Lektionen: 0-10#Lektionen: 0-15#Lektionen: 0-20#Lektionen: 0-30#Lektionen: 0-50#Lektionen: 0-100"), 0);
			gF.CboFill(cboBoole, mUI.Res(1500, @"y (= Normalfall: ganz neu auswählen)"), 0);
			
			cboBoole.Items.Clear();
			cboBoole.Items.Add(mUI.Res(1501, @"y (= Normalfall: ganz neu auswählen)"));
			cboBoole.Items.Add(mUI.Res(1502, @"x (letzte Auswahl unverändert beibehalten)"));
			cboBoole.Items.Add(mUI.Res(1503, @"NOT y (diese Auswahl umdrehen)"));
			cboBoole.Items.Add(mUI.Res(1504, @"NOT x (letzte Auswahl umdrehen)"));
			cboBoole.Items.Add(mUI.Res(1505, @"x OR y (beide Auswahlen zusammenlegen)"));
			cboBoole.Items.Add(mUI.Res(1506, @"x AND y (nur beiden Gemeinsames auswählen)"));
			cboBoole.Items.Add(mUI.Res(1507, @"x EOR y (nur genau einmal ausgewählte Einträge)"));
			cboBoole.Items.Add(mUI.Res(1508, @"NOT x OR NOT y (mind. einmal nicht ausgewählte)"));
			cboBoole.Items.Add(mUI.Res(1509, @"NOT x AND NOT y (beide Male nicht ausgewählte)"));
			cboBoole.Items.Add(mUI.Res(1510, @"NOT x EOR NOT y (nur genau einmal ausgewählte)"));
			cboBoole.Items.Add(mUI.Res(1511, @"x OR NOT y"));
			cboBoole.Items.Add(mUI.Res(1512, @"x AND NOT y"));
			cboBoole.Items.Add(mUI.Res(1513, @"x EOR NOT y"));
			cboBoole.Items.Add(mUI.Res(1514, @"NOT x OR y"));
			cboBoole.Items.Add(mUI.Res(1515, @"NOT x AND y"));
			cboBoole.Items.Add(mUI.Res(1516, @"NOT x EOR y"));
			// Index 0 is the plain y entry. FilterRead and FilterApply pass the combo index, not
			// its text, to mU.
			gF.SetCbo(cboBoole, 0);
			
			// Resulting indexes: 0 All, 1 separator, 2 First, 3 Last, 4 Random, 5 separator, 6 to
			// 9 value and date modes, 10 separator, 11 and 12 the bookmark modes. No separator
			// comes last.
			cboLimitMode.Items.Clear();
			cboLimitMode.Items.Add(new cLimitModeItem(cSelection.nLimitMode.All, mUI.Res(10518, @"Alle")));
			cboLimitMode.Items.Add(cLimitModeItem.NewSep());
			cboLimitMode.Items.Add(new cLimitModeItem(cSelection.nLimitMode.First, mUI.Res(10519, @"Die ersten ...")));
			cboLimitMode.Items.Add(new cLimitModeItem(cSelection.nLimitMode.Last, mUI.Res(10520, @"Die letzten ...")));
			cboLimitMode.Items.Add(new cLimitModeItem(cSelection.nLimitMode.Random, mUI.Res(10521, @"Per Zufall ...")));
			cboLimitMode.Items.Add(cLimitModeItem.NewSep());
			cboLimitMode.Items.Add(new cLimitModeItem(cSelection.nLimitMode.ValueMin, mUI.Res(10522, @"Die schlechtesten ...")));
			cboLimitMode.Items.Add(new cLimitModeItem(cSelection.nLimitMode.ValueMax, mUI.Res(10523, @"Die besten ...")));
			cboLimitMode.Items.Add(new cLimitModeItem(cSelection.nLimitMode.LearnDateMin, mUI.Res(10524, @"Die ältesten ...")));
			cboLimitMode.Items.Add(new cLimitModeItem(cSelection.nLimitMode.LearnDateMax, mUI.Res(10525, @"Die frischesten ...")));
			cboLimitMode.Items.Add(cLimitModeItem.NewSep());
			cboLimitMode.Items.Add(new cLimitModeItem(cSelection.nLimitMode.BookmarkOn, mUI.Res(10526, @"Alle mit Lesezeichen")));
			cboLimitMode.Items.Add(new cLimitModeItem(cSelection.nLimitMode.BookmarkOff, mUI.Res(10527, @"Alle ohne Lesezeichen")));
			
			mbChanging = false;
		}
		/// <summary>
		/// The active tab button gets the highlight colors and the other one the plain control
		/// colors. ShowControls repeats the same pairing when the mode switches.
		/// </summary>
		internal void ColorsChanged(cColors.nResolveMode veMode)
		{
			mSession.W.ResolveColors(this, meForm, veMode);
			if (gM.Skin.V7)
			{
				BackColor = cSkinWin.moCONTENT_BACK;
			}
			cmdTutor.BackColor = mSession.mColors.Col(cColors.nType.SystemControlCmd);
			cmdTutor.ForeColor = mSession.mColors.Col(cColors.nType.SystemControlTextCmd);
			
			if (mU.IsSelectionModeCrit)
			{
				cmdToc.BackColor = mSession.mColors.Col(cColors.nType.SystemControlCmd);
				cmdToc.ForeColor = mSession.mColors.Col(cColors.nType.SystemControlTextCmd);
				cmdCrit.BackColor = mSession.mColors.Col(cColors.nType.SystemHighlightCmd);
				cmdCrit.ForeColor = mSession.mColors.Col(cColors.nType.SystemHighlightTextCmd);
			}
			else
			{
				cmdToc.BackColor = mSession.mColors.Col(cColors.nType.SystemHighlightCmd);
				cmdToc.ForeColor = mSession.mColors.Col(cColors.nType.SystemHighlightTextCmd);
				cmdCrit.BackColor = mSession.mColors.Col(cColors.nType.SystemControlCmd);
				cmdCrit.ForeColor = mSession.mColors.Col(cColors.nType.SystemControlTextCmd);
			}
			
			picToc.BackColor = mSession.mColors.Col(cColors.nType.Toc);
		}
		/// <summary>
		/// Builds the view for the current mode lazily. In criteria mode FilterPrepare(true) runs
		/// if the grid is not yet made, then the count is forced. In chapter mode TocPrepare runs
		/// if the tree is not yet made; otherwise the tree only gets RefreshVscToc(-1, -1) and is
		/// made visible.
		/// </summary>
		public void FormShown()
		{
			cFormsWin.FormShown(this, meForm);
			
			if (mU.IsSelectionModeCrit)
			{
				if (! mbFilterMade) FilterPrepare(true);
				ShowFilterCount(true);
				FocusDgvFilter(0, "SearchValue");
			}
			else
			{
				gF.SecureSetFocus(picToc);
				if (!mU.Toc.IsMade)
				{
					TocPrepare();
				}
				else
				{
					mU.Toc.RefreshVscToc(-1, - 1);
					mU.Toc.Visible = true;
				}
			}
			// Resets the cursor after the preparation steps, whatever cursor they left.
			gM.OS.CursorSetDefault();
		}
		/// <summary>
		/// These properties hide Control.Size and Control.ClientSize rather than override them.
		/// Only assignments through a wFilter-typed reference reach the scaling hook.
		/// </summary>
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				// mbInitializeDone and meForm go to the session, so sizing during
				// InitializeComponent arrives with the flag still false.
				mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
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
				mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm);
				base.ClientSize = value;
			}
		}
		
		#endregion Init wFilter, Show Filter form
		#region User actions
		/// <summary>
		/// Shared by cboVal, cboAge and cboUnitCount. SetChapState runs before RefreshToc, the same
		/// order used in ShowOptions and chkShowFilter_CheckedChanged.
		/// </summary>
		private void cboFILTER_MISC_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mbInitializeDone && ! mbChanging)
			{
				mU.SetChapState();
				RefreshToc(false);
			}
		}
		/// <summary>
		/// Only the count is refreshed. ShowFilterCount re-runs the filter only when FilterRead,
		/// which passes the new combo index, reports a change.
		/// </summary>
		private void cboBoole_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mbInitializeDone) ShowFilterCount(false);
		}
		
		/// <summary>
		/// The getter returns -1 when nothing is selected, otherwise the item's mode. The setter
		/// selects the first item whose mode matches and leaves the selection alone if none does.
		/// Setting -1 selects the first separator, which the change handler then moves on to First.
		/// </summary>
		private cSelection.nLimitMode CurLimitMode
		{
			get
			{
				if (cboLimitMode.SelectedIndex < 0) return (cSelection.nLimitMode) ( -1);
				return ((cLimitModeItem) cboLimitMode.SelectedItem).LimitMode;
			}
			set
			{
				for (int iIx = 0; iIx <= cboLimitMode.Items.Count - 1; iIx++)
				{
					if (((cLimitModeItem) cboLimitMode.Items[iIx]).LimitMode == value)
					{
						cboLimitMode.SelectedIndex = iIx;
						return;
					}
				}
			}
		}
		
		/// <summary>
		/// Worked example: picking index 5, a separator, selects index 6 (ValueMin). The second
		/// event then does the real work, and the first one returns without touching any state.
		/// </summary>
		private void cboLimitMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (! mbInitializeDone) return;
			
			cSelection.nLimitMode oLimitMode = CurLimitMode;
			
			// Choosing a separator moves the selection one item down, which raises this event
			// again with a real mode. A separator is never the last item, so index + 1 always
			// exists.
			if ((int) oLimitMode == -1)
			{
				gF.SetCbo(cboLimitMode, cboLimitMode.SelectedIndex + 1);
				return;
			}
			
			// In All mode the limit field mirrors the selection count. The user's own limit number
			// is kept in miLimitCopy and restored when a limiting mode is chosen again.
			if (oLimitMode == cSelection.nLimitMode.All)
			{
				mTxtLimit.IntValue = LblSelValue;
				LblLimitValue = LblSelValue;
			}
			else
			{
				mTxtLimit.IntValue = miLimitCopy;
			}
			
			bool bOldIsBookmarkMode = mePreviousLimitMode == cSelection.nLimitMode.BookmarkOn || mePreviousLimitMode == cSelection.nLimitMode.BookmarkOff;
			bool bNewIsBookmarkMode = oLimitMode == cSelection.nLimitMode.BookmarkOn || oLimitMode == cSelection.nLimitMode.BookmarkOff;
			
			// Bookmark modes change what the chapter tree counts. The tree is rebuilt only when
			// switching into or out of a bookmark mode, and only when bookmarks are not shown
			// anyway.
			if (bOldIsBookmarkMode != bNewIsBookmarkMode)
			{
				if (! mU.IsSelectionModeCrit)
				{
					if (mU.Toc.IsMade && ! mSession.mWinOpt.mFilterOpt.mbShowBookmarksAlways)
					{
						mU.SetChapState();
						RefreshToc(false);
					}
				}
			}
			
			// The previous mode is updated before the counts are refreshed, so the next change
			// compares against this one.
			mePreviousLimitMode = oLimitMode;
			
			// Only bookmark modes force a recount at this point. For other modes the count labels
			// are left as they are.
			if (bNewIsBookmarkMode)
			{
				if (mU.IsSelectionModeCrit)
				{
					ShowFilterCount(true);
				}
				else
				{
					TocShowCount(true);
				}
			}
			
			ShowControlsLimit();
			
		}
		
		/// <summary>
		/// bShow comes from the session's show switches for the current view. When it is false, the
		/// label and the text box are both hidden whatever the mode.
		/// </summary>
		private void ShowControlsLimit()
		{
			bool bShow = mU.IsSelectionModeCrit ? mSession.mShow.Filter_LimitCrit : mSession.mShow.Filter_LimitChapter;
			cSelection.nLimitMode oLimitMode = CurLimitMode;
			bool bLimitVisible;
			
			switch (oLimitMode)
			{
				// Worked example: with bShow true, First shows txtLimit and hides lblLimit, while
				// All shows lblLimit with the full count.
				case (cSelection.nLimitMode) (-1):
				case cSelection.nLimitMode.All:
				case cSelection.nLimitMode.BookmarkOn:
				case cSelection.nLimitMode.BookmarkOff:
					// All, no mode, bookmark modes
					bLimitVisible = false;
					break;
				
				default:
					bLimitVisible = true;
					break;
			}
			
			// lblLimit and txtLimit share one position; exactly one of them is shown when the
			// limit row is visible.
			lblLimit.Visible = bShow && ! bLimitVisible;
			txtLimit.Visible = bShow && bLimitVisible;
			
			if (gM.Skin.V7)
			{
				// -1 counts as "not All" here, so lblLimitCapt3 is shown while the combo has no
				// selection. Its text is set by the LblSelValue setter.
				bool bLabel3 = oLimitMode != cSelection.nLimitMode.All; // Not all
				lblLimitCapt2.Visible = bShow && ! bLabel3;
				lblLimitCapt3.Visible = bShow && bLabel3;
			}
		}
		
		/// <summary>
		/// Reads the grid rows, then applies them with vbSetToFilter true. The count returned goes
		/// straight into lblSel.
		/// </summary>
		private void cmdApply_Click(System.Object sender, System.EventArgs e)
		{
			FilterRead();
			LblSelValue = FilterApply(true);
		}
		/// <summary>
		/// The PrepareChange result drives the UI first: a grid repaint, an optional message and
		/// focus on the reported ChangeValue row. The filter runs only when CanExecuteChange is
		/// set.
		/// </summary>
		private void cmdChangeApply_Click(System.Object sender, System.EventArgs e)
		{
			uFilter.cPrepareChangeResult oR = mU.PrepareChange();
			if (oR.InvalidateTable) dgvFilter.Invalidate();
			if (gV.StrHasContent(oR.Message)) mUI.MsgBoxWithProgramTitle(oR.Message);
			if (oR.FocusChangeRow >= 0) FocusDgvFilter(oR.FocusChangeRow, "ChangeValue");
			
			if (! oR.CanExecuteChange) return ;
			
			// The change is applied only when the current criteria match at least one entry.
			// Otherwise a message is shown and nothing is written.
			FilterRead();
			if (FilterApply(true) == 0)
			{
				mUI.MsgBoxWithProgramTitle(mUI.Res(1541, "Die aktuellen Auswahlkriterien treffen auf keinen V+eintrag in dieser V+datei zu!"));
				return;
			}
			// Counts and range captions are recalculated only when ApplyChange reports at least
			// one changed entry.
			if (mU.ApplyChange() > 0)
			{
				ShowFilterCount(true);
				RefreshFilterRange();
			}
		}
		private void cmdChangeDelete_Click(System.Object sender, System.EventArgs e)
		{
			FilterRead();
			// The filter is applied first so the confirmation can quote the real number of
			// matching entries.
			int iCnt = FilterApply(true);
			if (! mU.ConfirmDelete(iCnt)) return ;
			
			if (mU.DeleteFilteredVocs() > 0)
			{
				ShowFilterCount(true);
				RefreshFilterRange();
			}
		}
		
		/// <summary>
		/// Same sequence as deletion: apply to get the count, ask for confirmation, act, then
		/// refresh the counts and ranges only if some entries were affected.
		/// </summary>
		private void cmdChangeDouble_Click(System.Object sender, System.EventArgs e)
		{
			FilterRead();
			int iCnt = FilterApply(true);
			
			if (! mU.ConfirmDouble(iCnt)) return ;
			
			if (mU.DoubleFilteredVocs() > 0)
			{
				ShowFilterCount(true);
				RefreshFilterRange();
			}
		}
		private void cmdChangeReset_Click(System.Object sender, System.EventArgs e)
		{
			mU.CmdChangeReset();
			dgvFilter.Invalidate();
		}
		private void cmdToc_Click(System.Object sender, System.EventArgs e)
		{
			if (mbChanging) return;
			SetSelectionMode(uFilter.nSelectionMode.TocSimple);
		}
		private void cmdCheat_Click(System.Object sender, System.EventArgs e)
		{
			mU.CmdCheat();
			RefreshToc(true);
		}
		
		private void cmdCrit_Click(System.Object sender, System.EventArgs e)
		{
			if (mbChanging) return;
			SetSelectionMode(uFilter.nSelectionMode.Crit);
		}
		private void cmdRangeRefresh_Click(System.Object sender, System.EventArgs e)
		{
			RefreshFilterRange();
		}
		private void RefreshFilterRange()
		{
			gM.OS.CursorSetHourglass();
			// Captions are reset and painted before the possibly slow recalculation. If the quick
			// refresh fails, the whole grid is rebuilt.
			mU.ResetRangeCaptions();
			Refresh();
			if (! mU.CmdRangeRefresh2())
			{
				FilterPrepare(false);
			}
			// The grid is repainted whether or not the full rebuild ran.
			dgvFilter.Invalidate();
			gM.OS.CursorSetDefault();
		}
		/// <summary>
		/// Writes the full ranges into the six range fields, then rebuilds the tree once with
		/// RefreshToc(false).
		/// </summary>
		private void cmdReset_Click(System.Object sender, System.EventArgs e)
		{
			mTxtValFrom.IntValue = 0;
			mTxtValTo.IntValue = 100;
			mTxtAgeFrom.IntValue = 0;
			mTxtAgeTo.IntValue = 9999;
			mTxtUnitCountFrom.IntValue = 0;
			mTxtUnitCountTo.IntValue = 999;
			RefreshToc(false);
		}
		private void cmdResetFilter_Click(System.Object sender, System.EventArgs e)
		{
			ResetFilter();
			dgvFilter.Invalidate();
		}
		/// <summary>
		/// Used by cmdResetFilter_Click and by SelAll in criteria mode. The count label changes
		/// only if FilterRead then reports a change.
		/// </summary>
		private void ResetFilter()
		{
			mU.ResetFilter2();
			ShowFilterCount(false);
		}
		private void cmdTutor_Click(System.Object sender, System.EventArgs e)
		{
			mU.CmdTutor();
	
		}
		
		public void Form_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			// Frame and V7 hosts forward keys to the frame. Standalone, Enter confirms and Escape
			// (27) cancels.
			if (mU.Client == uFilter.nClient.Frame || mU.Client == uFilter.nClient.FilterV7)
			{
				// The return value of GenKeyPress decides whether the key counts as handled here.
				e.Handled = mSession.W.WFrame.mU.GenKeyPress(e.KeyChar);
			}
			else
			{
				if (e.KeyChar == '\r')
				{
					OK();
					e.Handled = true;
				}
				else if (e.KeyChar == (char) 27)
				{
					Cancel();
					e.Handled = true;
				}
			}
		}
		
		public void Form_KeyDown(System.Object sender, KeyEventArgs e)
		{
		}
		
		public void Form_KeyUp(System.Object sender, KeyEventArgs e)
		{
		}
		private void cmdSelNothing_Click(System.Object sender, System.EventArgs e)
		{
			SelNothing();
		}
		
		/// <summary>
		/// In criteria mode "nothing" calls ResetFilterToEmptySelection and recounts. In chapter
		/// mode every tree item is deselected and the tree is shown.
		/// </summary>
		public void SelNothing()
		{
			if (mU.IsSelectionModeCrit)
			{
				mU.ResetFilterToEmptySelection();
				ShowFilterCount(false);
				dgvFilter.Invalidate();
			}
			else
			{
				mU.Toc.SelectAll(false);
				mU.Toc.Visible = true;
			}
		}
		private void cmdSelAll_Click(System.Object sender, System.EventArgs e)
		{
			SelAll();
		}
		
		/// <summary>
		/// In criteria mode "all" means resetting the filter through ResetFilter, whereas
		/// SelNothing empties it. In chapter mode every tree item is selected.
		/// </summary>
		public void SelAll()
		{
			if (mU.IsSelectionModeCrit)
			{
				ResetFilter();
				dgvFilter.Invalidate();
			}
			else
			{
				mU.Toc.SelectAll(true);
				mU.Toc.Visible = true;
			}
		}
		private void cmdOK_Click(System.Object sender, System.EventArgs e)
		{
			OK();
		}
		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			Cancel();
		}
		
		/// <summary>
		/// Shared by the four field combos. GetContent reads all of them for the active file, and
		/// the tree is rebuilt with the hourglass cursor.
		/// </summary>
		private void cboTocField_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			if (mbInitializeDone && ! mbChanging)
			{
				mU.CboTocField_SelectedIndexChanged(mTocFieldsUI.GetContent(mSession.ActVF));
				RefreshToc(true);
			}
			
		}
		
		/// <summary>
		/// Worked example for the vertical part: a client 666 high with a 56 px bar puts the bar at
		/// 610, and pnlToc at top 32 then gets a height of 578.
		/// </summary>
		private void Form_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// Ignores layout passes that gF.LayoutAffectsControl does not report for this control,
			// and every pass before initialisation ends.
			if (! mbInitializeDone || ! gF.LayoutAffectsControl(e, this)) return;

			int iWidth;
			
			if (gM.Skin.V7)
			{
				// In V7 the limit panel moves onto the count panel's row, and the bar's height
				// follows the lower of the two bottoms. OK and Cancel move up to the options
				// button's row.
				pnlLimit.Top = pnlSelected.Top;
				pnlSel.Height = Math.Max(pnlSelected.Bottom, pnlLimit.Bottom);
				cmdCancel.Top = cmdOptions.Top;
				cmdOK.Top = cmdOptions.Top;
			}
			
			// The selection bar is pinned to the bottom, and both content panels end where it
			// starts.
			pnlSel.Top = ClientRectangle.Height - pnlSel.Height;
			pnlToc.Height = pnlSel.Top - pnlToc.Top;
			pnlCrit.Height = pnlSel.Top - pnlCrit.Top;
			
			// The V7 skin widens the preferred width to the full client width. The result is
			// bounded by the space right of the panel and the scaled minimum of 400.
			iWidth = mSession.W.NewWidth(miPNL_TOC_WIDTH_PX);
			if (gM.Skin.V7) iWidth = Math.Max(iWidth, ClientRectangle.Width);
			iWidth = gV.MinMaxInt(ClientRectangle.Width - pnlToc.Left, mSession.W.NewWidth(miPNL_TOC_WIDTH_MIN_PX), iWidth);
			if (pnlToc.Width != iWidth) pnlToc.Width = iWidth;
			if (pnlCrit.Width != iWidth) pnlCrit.Width = iWidth;

			iWidth = gV.MinMaxInt(ClientRectangle.Width - pnlPreFilter2.Left, mSession.W.NewWidth(miPNL_FURTHER_FILTER2_WIDTH_MIN_PX), mSession.W.NewWidth(miPNL_FURTHER_FILTER2_WIDTH_PX));
			if (pnlPreFilter2.Width != iWidth) pnlPreFilter2.Width = iWidth;
			
			// The tree's position depends on the header controls, so it is recomputed after every
			// handled layout pass.
			MovePicAndVscToc();
		}
		
		private void picToc_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// Layout reaches mU only while the control is visible and initialised.
			if (mbInitializeDone && gF.LayoutAffectsControl(e, picToc) && Visible)
			{
				mU.PicToc_Layout();
			}
		}
		
		private void picToc_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mU.PicToc_MouseDown(e.X, e.Y);
			
			// Moves keyboard focus to the scrollbar after a click on the tree, when the scrollbar
			// is shown.
			if (vscToc.Visible) gF.SecureSetFocus(vscToc);
		}
		private void txtLimit_TextChanged(object sender, System.EventArgs e)
		{
			if (! mbInitializeDone) return;
			
			try
			{
				// In All mode the field shows the selection count, not a user limit, so it is not
				// copied into miLimitCopy.
				if (CurLimitMode != cSelection.nLimitMode.All) 
				{
					miLimitCopy = mTxtLimit.IntValue;
				}
			}
			catch (Exception ex)
			{
				// If reading IntValue throws, the error is reported and miLimitCopy keeps its
				// previous value.
				gM.ErrorMsgDev(ex);
			}
		}
		
		private void txtLimit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (((cTxtNumWin) mTxtLimit).KeyDownChange(sender, e))
			{
				// A key that KeyDownChange reports as handled is treated like a typed character,
				// so it also triggers the switch from All to First.
				txtLimit_KeyPress(null, null);
			}
		}
		private void txtLimit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			cSelection.nLimitMode oLimitMode = CurLimitMode;
			
			// Typing a number while All or a separator is selected switches to "First". The count
			// check ensures index 2 ("First") exists. miLimitCopy is taken first because changing
			// the mode writes miLimitCopy back into the field.
			if ((int) oLimitMode == -1 || oLimitMode == cSelection.nLimitMode.All)
			{
				if (cboLimitMode.Items.Count >= 3)
				{
					miLimitCopy = mTxtLimit.IntValue;
					CurLimitMode = cSelection.nLimitMode.First;
				}
			}
		}
		/// <summary>
		/// Derives visibility, colors, focus and tab-button positions from the current mode, the
		/// client and the session's show switches. Layout is suspended for the whole update and
		/// resumed at the end.
		/// </summary>
		private void ShowControls()
		{
			SuspendLayout();
			
			cShow oShow = mSession.mShow;
			bool bCrit = mU.IsSelectionModeCrit;
			bool bChangeVisible = mU.ChangeVisible;
			
			cmdCheat.Visible = false;
			
			pnlCrit.Visible = bCrit;
			pnlToc.Visible = ! bCrit;
			if (bCrit)
			{
				pnlCrit.BringToFront();
			}
			else
			{
				pnlToc.BringToFront();
			}
			
			// The options button appears only for V4-6 skins, in chapter mode, when the show
			// switch allows it.
			cmdOptions.Visible = gM.Skin.V4To6 && oShow.Filter_Options && ! bCrit;
			
			if (bCrit)
			{
				try
				{
					FocusDgvFilter(0, "SearchValue");
				}
				catch
				{
				}
				cmdToc.BackColor = mSession.mColors.Col(cColors.nType.SystemControlCmd);
				cmdToc.ForeColor = mSession.mColors.Col(cColors.nType.SystemControlTextCmd);
				cmdCrit.BackColor = mSession.mColors.Col(cColors.nType.SystemHighlightCmd);
				cmdCrit.ForeColor = mSession.mColors.Col(cColors.nType.SystemHighlightTextCmd);
				cmdToc.SendToBack();
				cmdTutor.SendToBack();
			}
			else
			{
				gF.SecureSetFocus(picToc);
				cmdToc.BackColor = mSession.mColors.Col(cColors.nType.SystemHighlightCmd);
				cmdToc.ForeColor = mSession.mColors.Col(cColors.nType.SystemHighlightTextCmd);
				cmdCrit.BackColor = mSession.mColors.Col(cColors.nType.SystemControlCmd);
				cmdCrit.ForeColor = mSession.mColors.Col(cColors.nType.SystemControlTextCmd);
				cmdCrit.SendToBack();
				cmdTutor.SendToBack();
			}
			
			if (mU.Client == uFilter.nClient.Frame)
			{
				cmdTutor.Visible = true;
				cmdToc.Visible = true;
				cmdCrit.Visible = oShow.Filter_Crit;
				
				if (mSession.Act != null && mSession.Act.mOpt != null && mSession.Act.mOpt.mbTutActive)
				{
					cmdTutor.Text = mUI.Res(7703, @"Tutor");
				}
				else
				{
					cmdTutor.Text = mUI.Res(7704, @"Tutor ...");
				}
				
				// The tab buttons overlap by 4 px. Sending the inactive tab and the tutor button
				// to the back leaves the active tab on top.
				cmdToc.Left = cmdTutor.Right - cOS.Pix(4);
				// Worked example at unit scale: cmdTutor at 16 and 96 wide ends at 112, so cmdToc
				// moves to 108 and ends at 284, which puts cmdCrit at 280. These are the designer
				// positions.
				cmdCrit.Left = cmdToc.Right - cOS.Pix(4);
			}
			else if (mU.Client == uFilter.nClient.FilterV7)
			{
				cmdTutor.Visible = false;
				cmdToc.Visible = false;
				cmdCrit.Visible = false;
			}
			else
			{
				// In a standalone form with the change panel visible, the tutor and chapter tabs
				// are hidden. cmdCrit may show, in the tutor button's place.
				if ( mU.ChangeVisible)
				{
					cmdTutor.Visible = false;
					cmdToc.Visible = false;
					cmdCrit.Visible = gM.Skin.V4To6 && oShow.Filter_Crit;
					cmdCrit.Left = cmdTutor.Left;
				}
				else
				{
					cmdTutor.Visible = false;
					cmdToc.Visible = true;
					cmdCrit.Visible = gM.Skin.V7 || oShow.Filter_Crit;
					cmdToc.Left = cmdTutor.Left;
					cmdCrit.Left = cmdToc.Right - cOS.Pix(4);
				}
			}
			
			// The field combos show only in chapter mode, and only when both the show switch and
			// the checkbox allow them.
			chkShowTocFields.Visible = oShow.Filter_Chapter;
			pnlTocFields.Visible = oShow.Filter_Chapter && chkShowTocFields.Checked && ! bCrit;
			
			if (bCrit)
			{
				lblBoole.Visible = oShow.Filter_Boole;
				cboBoole.Visible = oShow.Filter_Boole;
				cmdApply.Visible = oShow.Filter_Boole;
				
				pnlSelected.Visible = gM.Skin.V7 ? false : true;
			}
			else
			{
				nPreFilter ePreFilter = CurPreFilter;
				
				chkShowFilter.Visible = oShow.Filter_Filter;
				pnlPreFilter1.Visible = ePreFilter == nPreFilter.PreFilter1;
				pnlPreFilter2.Visible = ePreFilter == nPreFilter.PreFilter2;
				
				// In the V7 skin the chapter view hides the count panel when the limit row is
				// shown.
				pnlSelected.Visible = gM.Skin.V7 ? !oShow.Filter_LimitChapter : true;
			}
			
			// mU decides whether the limit panel shows; ShowControlsLimit then picks which
			// controls inside it are visible.
			pnlLimit.Visible = mU.LimitVisible;
			ShowControlsLimit();
			
			
			cmdChangeReset.Visible = bChangeVisible;
			pnlChange.Visible = bChangeVisible;

			MovePicAndVscToc();
			ResumeLayout();
		}
		
		/// <summary>
		/// Does nothing before the tree is made. After that, every repaint also refreshes the count
		/// labels through TocShowCount(false).
		/// </summary>
		private void picToc_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (! mU.Toc.IsMade) return;
			
			mU.PicToc_Paint(e.Graphics);
			// An empty tree forces the shown count to 0.
			if (mU.Toc.TocItemCount == 0) LblSelValue = 0;
			
			TocShowCount(false);
		}
		private void cmdOptions_Click(System.Object sender, System.EventArgs e)
		{
			ShowOptions();
		}

		/// <summary>
		/// Criteria mode has no options dialog, so a call in that mode is reported as an unexpected
		/// case and does nothing else.
		/// </summary>
		public void ShowOptions()
		{
			if (mU.IsSelectionModeCrit)
			{
				gM.UnexpectedCase("");
				return;
			}
			
			// Chapter state is saved before the options dialog so the chapter choice survives the
			// tree rebuild that follows.
			if (mU.Toc.IsMade) mU.SetChapState();
			mSession.W.WFilterOpt.Show(mU.WFilterOptShowArgs());
			gM.OS.CursorSetHourglass();
			mU.ExecOptions();
			// The second true tells mU that the width may have changed. RefreshToc's final cursor
			// reset ends the hourglass set above.
			RefreshToc(true, true);
		}

		private void picToc_MouseEnter(object sender, System.EventArgs e)
		{
			if (mU.PicToc_MouseEnter () && vscToc.Visible) gF.SecureSetFocus(vscToc);
		}
		private void vscToc_ValueChanged(object sender, System.EventArgs e)
		{
			// Ignores value changes that the TOC code makes while it holds mChangingVscToc.
			if (mbInitializeDone && ! mChangingVscToc.mbValue) mU.VscToc_ValueChanged();
		}
		/// <summary>
		/// Unlike chkShowMISC_CheckedChanged, this handler saves the chapter state before the
		/// rebuild.
		/// </summary>
		private void chkShowFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			if (! mbInitializeDone) return;
			if (mbChanging) return;
			
			ShowControls();
			mU.SetChapState();
			RefreshToc(false);
		}
		/// <summary>
		/// Wired to chkShowTocFields. It rebuilds the tree without saving the chapter state first.
		/// </summary>
		private void chkShowMISC_CheckedChanged(object sender, System.EventArgs e)
		{
			if (! mbInitializeDone) return;
			if (mbChanging) return;
			
			ShowControls();
			RefreshToc(false);
		}
		private void dgvFilter_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// A negative column index means the row header was entered; that shows no help text.
			lblFilterHelp.Text = (e.ColumnIndex < 0) ? "" : mU.FilterHelp(e.RowIndex, dgvFilter.Columns[e.ColumnIndex].Name);
		}
		private void dgvFilter_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Only edits in the SearchValue column trigger a recount here; edits in other columns
			// do not.
			if (dgvFilter.Columns[e.ColumnIndex].Name == "SearchValue")
			{
				if (mU.DgvFilter_ValueCellValidated(e.RowIndex).InvalidateTable) dgvFilter.Invalidate();
				ShowFilterCount(false);
			}
		}
		
		private void FromVFUserOpt(cVFUserOptFilter vOpt)
		{
			// FromVFUserOpt sets mbChanging so the combo and checkbox handlers skip their TOC
			// rebuilds while stored options load. It restores the previous value rather than
			// false, so a caller that already holds the flag keeps it.
			bool bWasChanging = mbChanging;
			mbChanging = true;
			chkShowFilter.Checked = vOpt.mbShowFilter;
			chkShowTocFields.Checked = vOpt.mbShowTocFields;
			// Stored combo positions are applied as indexes, matching what ToVFUserOpt writes.
			gF.SetCbo(cboVal, vOpt.mhVal);
			gF.SetCbo(cboAge, vOpt.mhAge);
			gF.SetCbo(cboUnitCount, vOpt.mhUnitCount);
			mTxtValFrom.ShoValue = vOpt.mhValFrom;
			mTxtValTo.ShoValue = vOpt.mhValTo;
			mTxtAgeFrom.ShoValue = vOpt.mhAgeFrom;
			mTxtAgeTo.ShoValue = vOpt.mhAgeTo;
			mTxtUnitCountFrom.ShoValue = vOpt.mhUnitCountFrom;
			mTxtUnitCountTo.ShoValue = vOpt.mhUnitCountTo;
			// miLimitCopy must be set before cboLimitMode is changed.
			// cboLimitMode_SelectedIndexChanged does not check mbChanging, and it copies
			// miLimitCopy into the limit field for every mode except All.
			miLimitCopy = vOpt.miLimit;
			gF.SetCbo(cboLimitMode, vOpt.mhLimitMode);
			mbChanging = bWasChanging;
			// ShowControls runs after mbChanging is restored, so visibility follows the checkbox
			// states just loaded.
			ShowControls();
		}
		/// <summary>
		/// Mirror of FromVFUserOpt, field for field. A combo with no selection is stored as -1
		/// through the cast.
		/// </summary>
		private void ToVFUserOpt(cVFUserOptFilter vOpt)
		{
			vOpt.mbShowFilter = chkShowFilter.Checked;
			vOpt.mbShowTocFields = chkShowTocFields.Checked;
			vOpt.mhVal = (short) cboVal.SelectedIndex;
			vOpt.mhAge = (short) cboAge.SelectedIndex;
			vOpt.mhUnitCount = (short) cboUnitCount.SelectedIndex;
			vOpt.mhValFrom = mTxtValFrom.ShoValue;
			vOpt.mhValTo = mTxtValTo.ShoValue; 
			vOpt.mhAgeFrom = mTxtAgeFrom.ShoValue;
			vOpt.mhAgeTo = mTxtAgeTo.ShoValue;
			vOpt.mhUnitCountFrom = mTxtUnitCountFrom.ShoValue;
			vOpt.mhUnitCountTo = mTxtUnitCountTo.ShoValue;
			// Combo positions are stored as indexes, not values. Reordering the items filled in
			// UIChanged changes the meaning of saved options and of the indexes passed to mU.
			vOpt.mhLimitMode = (short) cboLimitMode.SelectedIndex;
			vOpt.miLimit = mTxtLimit.IntValue;
		}
		private void FromWinOpt(cWinOptFilter vOpt)
		{
		}
		private void ToWinOpt(cWinOptFilter vOpt)
		{
			// Stores the current selection mode as the window option's selection tab.
			vOpt.meSelectionTab = mU.SelectionMode;
		}
		
		private void FocusDgvFilter(int vjRow, string vsColumnName)
		{
			try
			{
				// The row and column are checked before use, and any failure is swallowed. The
				// method is called while the grid may still be empty or being rebuilt.
				if (vjRow < dgvFilter.Rows.Count && dgvFilter.Columns[vsColumnName] != null)
				{
					dgvFilter.CurrentCell = dgvFilter.Rows[vjRow].Cells[vsColumnName];
				}
				gF.SecureSetFocus(dgvFilter);
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// The selection count is read back from the label text, so the label is the only store of
		/// this value. A blank label reads as 0.
		/// </summary>
		private int LblSelValue
		{
			get
			{
				if (! string.IsNullOrEmpty(lblSel.Text))
				{
					return gV.CultInt(lblSel.Text);
				}
				return 0;
			}
			set
			{
				// A negative value blanks the label, meaning "not calculated yet". The plural
				// caption and the limit field treat it as 0.
				lblSel.Text = (value < 0) ? "" : gV.CultStr(value);
				lblSel.Refresh();
				int iVal = (value < 0) ? 0 : value;
				lblSelCapt2.Text = gV.SingOrPl(mUI.Res(7430, "Eintrag"), mUI.Res(7431, "Einträge"), iVal);
				
				// In All mode the limit field follows every new count, keeping "use all N"
				// consistent with the selection.
				if (CurLimitMode == cSelection.nLimitMode.All)
				{
					mTxtLimit.IntValue = iVal;
				}

				if (gM.Skin.V7)
				{
					lblLimitCapt3.Text = (iVal == 1) ? mUI.Res(10411, "von 1 Eintrag") : gV.Tx(mUI.Res(10412, "von ~1 Einträgen"), gV.CultStr(iVal));
				}
			}
		}
		
		/// <summary>
		/// Write-only. lblLimit stands in place of txtLimit while the limit field is hidden, in All
		/// and bookmark modes.
		/// </summary>
		private int LblLimitValue
		{
			set
			{
				
				lblLimit.Text = gV.CultStr(value);
				lblLimit.Refresh();
			}
		}
		
		
		private void FilterPrepareDgv(List<cFilterRow> vRows, bool vbChangeVis)
		{
			// Example at unit scale with a 616 px grid: 616 - 20 - 112 = 484. With the change
			// column shown, each of the three columns gets Convert.ToInt32(484 * 0.33) = 160.
			// Without it, two columns get 242 each and the change column gets 0.
			int iCHANGE_WIDTH = cOS.Pix(112);
			
			//... some useful values ...
			int iWidth = dgvFilter.Width - miGRID_VSC_WIDTH_PX - iCHANGE_WIDTH;
			int iCol1 = 0;
			int iCol3 = 0;
			int iCol4 = 0;
			

			if (vbChangeVis)
			{
				// Each factor of 0.33 leaves about 1 % of iWidth unassigned. With 484 px, three
				// columns of 160 px use 480.
				iCol1 = System.Convert.ToInt32(iWidth * 0.33);
				iCol3 = System.Convert.ToInt32(iWidth * 0.33);
				iCol4 = System.Convert.ToInt32(iWidth * 0.33);
			}
			else
			{
				iCol1 = System.Convert.ToInt32(iWidth * 0.5);
				iCol3 = System.Convert.ToInt32(iWidth * 0.5);
				iCol4 = 0;
			}

			// The three buttons above the grid are sized to line up with the SearchValue,
			// RangeCaption and ChangeValue columns. The last button keeps at least Pix(8) when its
			// column width is 0.
			cmdResetFilter.Width = iCol1 - cOS.Pix(2);
			cmdRangeRefresh.Left = cmdResetFilter.Right + cOS.Pix(2);
			cmdRangeRefresh.Width = iCol3 - cOS.Pix(2);
			cmdChangeReset.Left = cmdRangeRefresh.Right + cOS.Pix(2);
			cmdChangeReset.Width = Math.Max(iCol4 - cOS.Pix(2), cOS.Pix(8));
			
			// The grid is detached from the old binding source before that source is disposed, so
			// the grid never reads from a disposed source.
			dgvFilter.DataSource = null;
			if (mBindingSource != null) mBindingSource.Dispose();
			
			// Columns are added by hand in a fixed order. With AutoGenerateColumns off, the
			// binding adds no columns of its own for other properties of cFilterRow.
			dgvFilter.Columns.Clear();
			dgvFilter.VirtualMode = false;
			dgvFilter.AutoGenerateColumns = false;
			
			// Grid rows map one to one onto vRows, so row indexes can be passed to mU. AllowNew
			// off and unsortable columns keep that mapping.
			mBindingSource = new BindingSource(vRows, "");
			mBindingSource.AllowNew = false;
			dgvFilter.DataSource = mBindingSource;
			
			dgvFilter.RowHeadersVisible = false;
			dgvFilter.ColumnHeadersVisible = true;
			dgvFilter.ColumnHeadersDefaultCellStyle.Font = gV.NewSecureFont(dgvFilter.ColumnHeadersDefaultCellStyle.Font, FontStyle.Bold);
			
			// Read-only columns borrow the row-header style so they look different from the
			// editable columns.
			AddDgvColumn("FieldCaption", mUI.Res(1569, "Feld"), true, true, iCHANGE_WIDTH, dgvFilter.RowHeadersDefaultCellStyle);
			AddDgvColumn("SearchValue", mUI.Res(1570, "Gesuchter Wert"), false, true, iCol1);
			AddDgvColumn("RangeCaption", mUI.Res(1571, "Wertebereich"), true, true, iCol3, dgvFilter.RowHeadersDefaultCellStyle);
			AddDgvColumn("ChangeValue", mUI.Res(1572, "Neuer Wert"), false, vbChangeVis, iCol4);
			
			// One bold font is created and shared by the caption cells of all important rows.
			Font oImportantFont = gV.NewSecureFont(dgvFilter.RowHeadersDefaultCellStyle.Font, FontStyle.Bold);
			
			cFilterRow oFilterRow;
			DataGridViewRow oDgvRow;
			bool bRowReadOnly;
			
			// Grid rows are indexed directly, which relies on the binding having created exactly
			// one row per list item.
			for (int iRow = 0; iRow <= vRows.Count - 1; iRow++)
			{
				oFilterRow = vRows[iRow];
				oDgvRow = dgvFilter.Rows[iRow];
				
				bRowReadOnly = oFilterRow.IsReadOnly;
				
				// Only the ChangeValue cell follows the row's read-only flag. The other columns
				// take read-only from AddDgvColumn.
				oDgvRow.Cells["ChangeValue"].ReadOnly = bRowReadOnly;
				
				if (oFilterRow.IsImportant)
				{
					oDgvRow.Cells["FieldCaption"].Style.Font = oImportantFont;
				}
			}
			
			
			// mbChanging stays true from here until FilterPrepare clears it after the optional
			// repaint. Meanwhile cmdToc_Click and cmdCrit_Click ignore clicks.
			mbChanging = true;
			lblFilterHelp.Text = "";
			// -1 blanks the count until the first filter run after the grid is rebuilt.
			LblSelValue = -1;
			// The link combo goes back to index 0 each time the grid is rebuilt.
			gF.SetCbo(cboBoole, 0);
			cmdChangeReset.Visible = vbChangeVis;
			pnlChange.Visible = vbChangeVis;
		}
		
		/// <summary>
		/// The same string becomes the column Name and DataPropertyName, so it must match a
		/// cFilterRow property. FocusDgvFilter and dgvFilter_CellValidated look up that same name.
		/// </summary>
		private void AddDgvColumn(string vsNameAndDataPropertyName, string vsHeaderText, bool vbReadOnly, bool vbVisible, int viWidth, DataGridViewCellStyle vDefaultCellStyle = null)
		{
			DataGridViewTextBoxColumn oDgvCol;
			
			oDgvCol = new DataGridViewTextBoxColumn();
			oDgvCol.Name = vsNameAndDataPropertyName;
			oDgvCol.DataPropertyName = vsNameAndDataPropertyName;
			oDgvCol.HeaderText = vsHeaderText;
			oDgvCol.ReadOnly = vbReadOnly;
			oDgvCol.Visible = vbVisible;
			oDgvCol.Width = viWidth;
			if (vDefaultCellStyle != null)
			{
				oDgvCol.DefaultCellStyle = vDefaultCellStyle;
			}
			// Sorting would break the row-index mapping used by FocusDgvFilter, FocusChangeRow and
			// DgvFilter_ValueCellValidated.
			oDgvCol.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgvFilter.Columns.Add(oDgvCol);
		}
		
		/// <summary>
		/// PreFilter1 takes precedence when mU reports both panels visible. An unchecked filter box
		/// means no pre-filter, whatever mU reports.
		/// </summary>
		private nPreFilter CurPreFilter
		{
			get
			{
				if (! chkShowFilter.Checked)
				{
					return nPreFilter.None;
				}
				else if (mU.PreFilter1Visible)
				{
					return nPreFilter.PreFilter1;
				}
				else if (mU.PreFilter2Visible)
				{
					return nPreFilter.PreFilter2;
				}
				else
				{
					return nPreFilter.None;
				}
			}
		}
		
		/// <summary>
		/// With no pre-filter, each range falls back to its full span, so nothing is filtered out.
		/// </summary>
		private cIntRange CurValueRange
		{
			get
			{
				switch (CurPreFilter)
				{
					case nPreFilter.PreFilter1:
						return new cIntRange(mTxtValFrom.IntValue, mTxtValTo.IntValue);
					
					case nPreFilter.PreFilter2:
						return mU.DefaultValueRange(cboVal.SelectedIndex);
					
					default:
						return new cIntRange(0, 100);
				}
			}
		}
		/// <summary>
		/// Same scheme as CurValueRange, with a full span of 0 to 9999.
		/// </summary>
		private cIntRange CurAgeRange
		{
			get
			{
				switch (CurPreFilter)
				{
					case nPreFilter.PreFilter1:
						return new cIntRange(mTxtAgeFrom.IntValue, mTxtAgeTo.IntValue);
					
					case nPreFilter.PreFilter2:
						return mU.DefaultAgeRange(cboAge.SelectedIndex);
					
					default:
						return new cIntRange(0, 9999);
				}
			}
		}
		/// <summary>
		/// Same scheme as CurValueRange, with a full span of 0 to 999.
		/// </summary>
		private cIntRange CurUnitCountRange
		{
			get
			{
				switch (CurPreFilter)
				{
					case nPreFilter.PreFilter1:
						return new cIntRange(mTxtUnitCountFrom.IntValue, mTxtUnitCountTo.IntValue);
					
					case nPreFilter.PreFilter2:
						return mU.DefaultUnitCountRange(cboUnitCount.SelectedIndex);
					
					default:
						return new cIntRange(0, 999);
				}
			}
		}
		
		/// <summary>
		/// Worked example at unit scale: the filter checkbox ends at 33, the pre-filter panels at
		/// 35 and the field panel at 61, so iTop becomes 61 + 4 = 65 and a 576 px panel leaves 511
		/// px of tree. Panel bottoms count even while the panels are hidden.
		/// </summary>
		private void MovePicAndVscToc()
		{
			int iTop = cOS.Pix(15);
			
			if (gV.Confirm(false) || chkShowFilter.Visible)
			{
				iTop = Math.Max(iTop, chkShowFilter.Bottom);
				iTop = Math.Max(iTop, pnlPreFilter1.Bottom);
				iTop = Math.Max(iTop, pnlPreFilter2.Bottom);
			}
			
			if (gV.Confirm(false) || chkShowTocFields.Visible)
			{
				iTop = Math.Max(iTop, chkShowTocFields.Bottom);
				iTop = Math.Max(iTop, pnlTocFields.Bottom);
			}
			
			// The tree starts 4 px below the lowest visible header control and keeps at least
			// Pix(8) of height.
			iTop = iTop + cOS.Pix(4);
			
			int iHeight = Math.Max(pnlToc.Height - iTop, cOS.Pix(8));
			picToc.SetBounds(picToc.Left, iTop, picToc.Width, iHeight);
			vscToc.SetBounds(vscToc.Left, iTop, vscToc.Width, iHeight);
		}
		/// <summary>
		/// This and PicTocSetToolTip are the callbacks given to the TOC UI, so it reads and sets
		/// the tree's tooltip through ToolTip1.
		/// </summary>
		private string PicTocGetToolTip()
		{
			return ToolTip1.GetToolTip(picToc);
		}
		private void PicTocSetToolTip(string vsToolTip)
		{
			ToolTip1.SetToolTip(picToc, vsToolTip);
		}
		/// <summary>
		/// This panel supplies no menu of its own.
		/// </summary>
		public MenuStrip MainMenuStrip
		{
			get
			{
				return null;
			}
		}
		
		/// <summary>
		/// Parameterless overload passed to the numeric fields as their change callback.
		/// </summary>
		private void RefreshToc()
		{
			RefreshToc(false);
		}
		
		
		#endregion User actions
		#region Public functions
		/// <summary>
		/// In change mode OK only saves the options; otherwise MakeSelection builds the result,
		/// without selecting all and without an error message. HideForm runs in both cases, even
		/// after MakeSelection has already hidden a standalone form.
		/// </summary>
		private void OK()
		{
			mU.OK2();
			
			if (mU.ChangeVisible)
			{
				OptionsGet();
			}
			else
			{
				MakeSelection(false, false);
			}
			
			HideForm();
		}
		public void HideUserControl()
		{
			HideForm();
		}
		private void HideForm()
		{
			// mU.HideForm2 runs before the host hides the control and before the tree is set
			// invisible.
			mU.HideForm2();
			
			// Clearing the flag makes the next entry into criteria mode rebuild the grid.
			mbFilterMade = false;
			
			mSession.W.FormHide(this, meForm);
			mU.Toc.Visible = false;
			gM.OS.CursorSetDefault();
		}
		
		public void Cancel(bool vbEndProgram = false)
		{
			mU.Cancel2();
			
			HideForm();
			
			// For Frame and V7 hosts, cancelling also passes Cancel on to mU.Proceed.
			if (mShowArgs.Client == uFilter.nClient.Frame || mShowArgs.Client == uFilter.nClient.FilterV7)
			{
				mU.Proceed(cFrame.nProceed.Cancel, true);
			}
		}
		
		/// <summary>
		/// Returns false when mU reports failure (a negative count) or selects nothing. Only Frame
		/// and V7 hosts stay visible afterwards.
		/// </summary>
		public bool MakeSelection(bool vbSelectAllIfEmpty, bool vbShowErrorIfEmpty)
		{
			
			// Options are saved first so the stored settings match the selection being made.
			OptionsGet();
			if (mU.IsSelectionModeCrit)
			{
				FilterRead();
				FilterApply(true);
			}

			int iCount;

			// The limit mode and number come straight from the combo and txtLimit, so in All mode
			// the number passed is the mirrored count.
			iCount = mU.MakeSelection2(vbSelectAllIfEmpty, vbShowErrorIfEmpty, CurLimitMode, mTxtLimit.IntValue);
			
			if (iCount < 0)
			{
				return false;
			}
			
			switch (mShowArgs.Client)
			{
				
				case uFilter.nClient.Frame:
				case uFilter.nClient.FilterV7:
					break;
				
				default:
					HideForm();
					break;
			}
			return iCount > 0;
		}

		/// <summary>
		/// Replays the show sequence without calling the host again: RefreshDisplay, then
		/// FormShown. In chapter mode the tree is repainted as well.
		/// </summary>
		public void ProgramLevelChanged()
		{
			RefreshDisplay();
			FormShown();
			if (!mU.IsSelectionModeCrit) picToc.Invalidate();
		}

		/// <summary>
		/// Fills the caller's vSelection instead of returning a count. Criteria mode applies the
		/// filter with vbSetToFilter false and sets the caption; chapter mode lets mU.ApplyToc fill
		/// it.
		/// </summary>
		public void PreOutputFrame(cSelection vSelection)
		{
			OptionsGet();
			gM.OS.CursorSetHourglass();

			if (mU.IsSelectionModeCrit)
			{
				FilterRead();
				FilterApply(false, vSelection);
				vSelection.msCaption = mU.FilterCaption();
			}
			else
			{
				mU.ApplyToc(vSelection, CurLimitMode, mTxtLimit.IntValue);
			}
			
			gM.OS.CursorSetDefault();
		}
		#endregion Public functions
		#region session stuff
		/// <summary>
		/// Loads the window options, then the active file's options, into the controls, then calls
		/// mU.ExecOptions. mSession.Act and its mOpt must be present, since they are read here
		/// without a check.
		/// </summary>
		private void OptionsSet()
		{
			FromWinOpt(mSession.mWinOpt.mFilter);
			FromVFUserOpt(mSession.Act.mOpt.mFilter);
			mU.ExecOptions();
		}

		/// <summary>
		/// Mirror of OptionsSet, writing control state back into both option sets, and it also
		/// saves the selection mode through mU.
		/// </summary>
		private void OptionsGet()
		{
			ToWinOpt(mSession.mWinOpt.mFilter);
			mSession.mWinOpt.mFilterOpt.miLimit = mSession.Act.mOpt.mFilter.miLimit;
			ToVFUserOpt(mSession.Act.mOpt.mFilter);
			mU.SaveSelectionMode();
		}
		#endregion session stuff
		#region VScToc
		private void TocPrepare()
		{
			mbChanging = true;
			// Both flags stay set while options load and the tree is created, so the handlers
			// triggered meanwhile do nothing.
			mChangingVscToc.mbValue = true;
			
			OptionsSet();
			
			// The field combos are refreshed for the active file before their content is set from
			// its stored field list.
			mTocFieldsUI.Refresh(mSession.ActVF, mUI);
			mTocFieldsUI.SetContent(mSession.Act.mOpt.mFieldListsSet.mToc, mSession.ActVF, mSession.mWinOpt.mFilterOpt, mUI);
			
			// The V7 host does not repaint here before the tree is built.
			if (mShowArgs.Client != uFilter.nClient.FilterV7)
			{
				Refresh();
			}
			
			TocCallCreate(true);
			
			mChangingVscToc.mbValue = false;
			mbChanging = false;
			
			// mU.TocPreparationFinished runs only after both flags are cleared.
			mU.TocPreparationFinished();
			
		}
		/// <summary>
		/// Reads the three Cur...Range properties at call time, so the tree reflects the current
		/// pre-filter controls. Within this class only TocPrepare passes true.
		/// </summary>
		private void TocCallCreate(bool vbMoveVscToTop)
		{
			mU.TocCallCreate2(CurValueRange, CurAgeRange, CurUnitCountRange, vbMoveVscToTop, CurLimitMode);
		}
		/// <summary>
		/// The cursor is always reset at the end, including an hourglass set by the caller, as in
		/// ShowOptions.
		/// </summary>
		private void RefreshToc(bool vbMousePointerHourglass, bool vbWidthMayHaveChanged = false)
		{
			if (vbMousePointerHourglass)
			{
				gM.OS.CursorSetHourglass();
			}
			
			TocCallCreate(false);
			mU.RefreshToc2(vbWidthMayHaveChanged);
			
			gM.OS.CursorSetDefault();
		}
		#endregion VScToc
		#region Selection Criteria DataGridView
		/// <summary>
		/// In criteria mode nothing is recounted here.
		/// </summary>
		public void TrainResultsChanged()
		{
			if (!mU.IsSelectionModeCrit) RefreshToc(true);
		}

		/// <summary>
		/// vSelection defaults to null. Within this class only PreOutputFrame passes one.
		/// </summary>
		private int FilterApply(bool vbSetToFilter, cSelection vSelection = null)
		{
			return mU.FilterApply2(vSelection, cboBoole.SelectedIndex, CurLimitMode, mTxtLimit.IntValue, vbSetToFilter);
		}
		
		/// <summary>
		/// A null result from mU leaves both labels untouched.
		/// </summary>
		private void TocShowCount(bool vbEnforceRefresh)
		{
			uFilter.cTocCount oCount = mU.TocShowCount2(CurLimitMode, mTxtLimit.IntValue, vbEnforceRefresh);
			
			if ((oCount != null))
			{
				LblSelValue = oCount.SelectedVEntryCount;
				LblLimitValue = oCount.SelectionCount;
			}
		}
		/// <summary>
		/// The filter is re-run only when its rows changed or the caller forces it, since applying
		/// can be costly.
		/// </summary>
		private void ShowFilterCount(bool vbForceCalc)
		{
			bool bHasFilterChanged;
			bHasFilterChanged = FilterRead();
			
			if (bHasFilterChanged || vbForceCalc)
			{
				LblSelValue = FilterApply(false);
				// lblLimit gets mU.SelectionCount, read after FilterApply has run.
				LblLimitValue = mU.SelectionCount;
			}
			
		}
		#endregion Selection Criteria DataGridView
		#region Mode control
		public uFilter.nSelectionMode SelectionMode
		{
			get
			{
				return mU.SelectionMode;
			}
		}
		
		/// <summary>
		/// mU is told about the new mode first. The view for that mode is then built if needed,
		/// counted and laid out, and the mode is saved only on request.
		/// </summary>
		public void SetSelectionMode(uFilter.nSelectionMode veNewSelectionMode, bool vbSave = false)
		{
			mU.SetSelectionMode2(veNewSelectionMode);
			
			if (mU.IsSelectionModeCrit)
			{
				// The grid is built lazily on first entry into criteria mode and applied once so
				// the count label has a value.
				if (! mbFilterMade)
				{
					FilterPrepare(false);
					LblSelValue = FilterApply(true);
				}
				ShowFilterCount(true);
				ShowControls();
				FocusDgvFilter(0, "SearchValue");
			}
			else
			{
				if (! mU.Toc.IsMade)
				{
					TocPrepare();
				}
				
				TocShowCount(true);
				ShowControls();
				picToc.Invalidate();
			}
			
			if (vbSave) mU.SaveSelectionMode();
		}
		
		#endregion Mode control
		#region Criteria DataGridView
		/// <summary>
		/// Passes the link combo index along with the rows. Callers use the returned
		/// HasFilterChanged to skip recounts when nothing changed.
		/// </summary>
		private bool FilterRead()
		{
			uFilter.cFilterReadResult oR = mU.FilterRead2(cboBoole.SelectedIndex);
			if (oR.InvalidateTable) dgvFilter.Invalidate();
			return oR.HasFilterChanged;
		}
		/// <summary>
		/// Any exception is reported through gM.ErrorMsgDev and leaves mbFilterMade false, so the
		/// next entry into criteria mode tries again. The cursor is reset in every case.
		/// </summary>
		private void FilterPrepare(bool vbRefreshBeforeRangeCalc)
		{
			try
			{
				gM.OS.CursorSetHourglass();
				List<cFilterRow> oList = mU.FilterPrepare2();
				// ChangeVisible from the show arguments decides whether the ChangeValue column and
				// the change panel appear.
				FilterPrepareDgv(oList, mShowArgs.ChangeVisible);
				if (vbRefreshBeforeRangeCalc)
				{
					Refresh();
				}
				// The flag is cleared after the grid exists but before the range calculation, so
				// events raised by the calculation are handled.
				mbChanging = false;
				mU.FilterCalcRange();
				mU.FilterRefreshConds();
				mbFilterMade = true;
			}
			catch (Exception ex)
			{
				gM.ErrorMsgDev(ex);
			}
			finally
			{
				gM.OS.CursorSetDefault();
			}
		}
		#endregion Criteria DataGridView
		#region Windows Form Designer generated code
		/// <summary>
		/// The designer container holds ToolTip1, which was created with it, so disposing the
		/// container disposes the tooltip before the base disposal.
		/// </summary>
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
		/// Designer layout at 96 DPI with AutoScaleMode.Dpi, and the place where every event
		/// handler of this class is wired. Its Size assignment near the end goes through this
		/// class's Size setter.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ToolTip1 = new ToolTip(components);
			cmdSelNothing = new Button();
			cmdSelAll = new Button();
			cmdReset = new Button();
			cmdApply = new Button();
			cmdChangeDouble = new Button();
			cmdCheat = new Button();
			pnlSel = new Panel();
			cmdOK = new Button();
			cmdCancel = new Button();
			cmdOptions = new Button();
			pnlSelected = new Panel();
			lblSel = new Label();
			lblSelCapt = new Label();
			lblSelCapt2 = new Label();
			pnlLimit = new Panel();
			lblLimitCapt3 = new Label();
			cboLimitMode = new ComboBox();
			lblLimitCapt2 = new Label();
			txtLimit = new TextBox();
			lblLimitCapt = new Label();
			lblLimit = new Label();
			pnlToc = new Panel();
			pnlTocFields = new Panel();
			cboTocField_0 = new ComboBox();
			cboTocField_3 = new ComboBox();
			cboTocField_1 = new ComboBox();
			cboTocField_2 = new ComboBox();
			vscToc = new VScrollBar();
			picToc = new PictureBox();
			chkShowTocFields = new CheckBox();
			pnlPreFilter2 = new Panel();
			cboUnitCount = new ComboBox();
			cboVal = new ComboBox();
			cboAge = new ComboBox();
			pnlPreFilter1 = new Panel();
			lblValFrom = new Label();
			txtUnitCountTo = new TextBox();
			txtValTo = new TextBox();
			txtAgeTo = new TextBox();
			txtAgeFrom = new TextBox();
			txtValFrom = new TextBox();
			lblAgeFrom = new Label();
			lblVal = new Label();
			lblAge = new Label();
			lblUnitCountFrom = new Label();
			txtUnitCountFrom = new TextBox();
			lblUnitCountTo = new Label();
			lblAgeTo = new Label();
			lblValTo = new Label();
			chkShowFilter = new CheckBox();
			pnlCrit = new Panel();
			dgvFilter = new DataGridView();
			cboBoole = new ComboBox();
			cmdChangeReset = new Button();
			cmdRangeRefresh = new Button();
			cmdResetFilter = new Button();
			pnlChange = new Panel();
			cmdChangeApply = new Button();
			cmdChangeDelete = new Button();
			lblAction = new Label();
			lblBoole = new Label();
			lblFilterHelp = new Label();
			cmdTutor = new Button();
			cmdToc = new Button();
			cmdCrit = new Button();
			pnlSel.SuspendLayout();
			pnlSelected.SuspendLayout();
			pnlLimit.SuspendLayout();
			pnlToc.SuspendLayout();
			pnlTocFields.SuspendLayout();
			((ISupportInitialize) picToc).BeginInit();
			pnlPreFilter2.SuspendLayout();
			pnlPreFilter1.SuspendLayout();
			pnlCrit.SuspendLayout();
			((ISupportInitialize) dgvFilter).BeginInit();
			pnlChange.SuspendLayout();
			SuspendLayout();
			//
			//cmdSelNothing
			//
			cmdSelNothing.BackColor = SystemColors.Highlight;
			cmdSelNothing.Cursor = Cursors.Default;
			cmdSelNothing.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cmdSelNothing.ForeColor = SystemColors.HighlightText;
			cmdSelNothing.Location = new Point(192, 3);
			cmdSelNothing.Name = "cmdSelNothing";
			cmdSelNothing.RightToLeft = RightToLeft.No;
			cmdSelNothing.Size = new Size(72, 21);
			cmdSelNothing.TabIndex = 40;
			cmdSelNothing.Text = "ni&chts {{auswählen}}§01453§";
			ToolTip1.SetToolTip(cmdSelNothing, "Auswahl löschen§01454§");
			cmdSelNothing.UseVisualStyleBackColor = false;
			cmdSelNothing.Click += new EventHandler(cmdSelNothing_Click);
			//
			//cmdSelAll
			//
			cmdSelAll.BackColor = SystemColors.Highlight;
			cmdSelAll.Cursor = Cursors.Default;
			cmdSelAll.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cmdSelAll.ForeColor = SystemColors.HighlightText;
			cmdSelAll.Location = new Point(120, 3);
			cmdSelAll.Name = "cmdSelAll";
			cmdSelAll.RightToLeft = RightToLeft.No;
			cmdSelAll.Size = new Size(72, 21);
			cmdSelAll.TabIndex = 39;
			cmdSelAll.Text = "&alles {{auswählen}}§01455§";
			ToolTip1.SetToolTip(cmdSelAll, "Alles auswählen§01456§");
			cmdSelAll.UseVisualStyleBackColor = false;
			cmdSelAll.Click += new EventHandler(cmdSelAll_Click);
			//
			//cmdReset
			//
			cmdReset.BackColor = SystemColors.Control;
			cmdReset.Cursor = Cursors.Default;
			cmdReset.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cmdReset.ForeColor = SystemColors.ControlText;
			cmdReset.Location = new Point(496, 0);
			cmdReset.Name = "cmdReset";
			cmdReset.RightToLeft = RightToLeft.No;
			cmdReset.Size = new Size(52, 21);
			cmdReset.TabIndex = 75;
			cmdReset.Text = "alles {{zurücksetzen}}§01457§";
			ToolTip1.SetToolTip(cmdReset, "Filter zurücksetzen§01458§");
			cmdReset.UseVisualStyleBackColor = false;
			cmdReset.Click += new EventHandler(cmdReset_Click);
			//
			//cmdApply
			//
			cmdApply.BackColor = SystemColors.Highlight;
			cmdApply.Cursor = Cursors.Default;
			cmdApply.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cmdApply.ForeColor = SystemColors.HighlightText;
			cmdApply.Location = new Point(336, 36);
			cmdApply.Name = "cmdApply";
			cmdApply.RightToLeft = RightToLeft.No;
			cmdApply.Size = new Size(296, 22);
			cmdApply.TabIndex = 36;
			cmdApply.Text = "Ergebnis in den Zwischenspeicher (x) schreiben§01459§";
			ToolTip1.SetToolTip(cmdApply, "Ergebnis der Verknüpfung nach x schreiben (so dass x mit einer weiteren Auswahl verknüpft werden kann)§01460§");
			cmdApply.UseVisualStyleBackColor = false;
			cmdApply.Click += new EventHandler(cmdApply_Click);
			//
			//cmdChangeDouble
			//
			cmdChangeDouble.BackColor = SystemColors.Highlight;
			cmdChangeDouble.Cursor = Cursors.Default;
			cmdChangeDouble.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cmdChangeDouble.ForeColor = SystemColors.HighlightText;
			cmdChangeDouble.Location = new Point(80, 0);
			cmdChangeDouble.Name = "cmdChangeDouble";
			cmdChangeDouble.RightToLeft = RightToLeft.No;
			cmdChangeDouble.Size = new Size(168, 21);
			cmdChangeDouble.TabIndex = 32;
			cmdChangeDouble.Text = "V+einträge verdoppeln§01461§";
			ToolTip1.SetToolTip(cmdChangeDouble, "Kopie der ausgewählten V+einträge ans Ende der V+liste anfügen§01462§");
			cmdChangeDouble.UseVisualStyleBackColor = false;
			cmdChangeDouble.Click += new EventHandler(cmdChangeDouble_Click);
			//
			//cmdCheat
			//
			cmdCheat.BackColor = SystemColors.Control;
			cmdCheat.Cursor = Cursors.Default;
			cmdCheat.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cmdCheat.ForeColor = SystemColors.ControlText;
			cmdCheat.Location = new Point(528, 8);
			cmdCheat.Name = "cmdCheat";
			cmdCheat.RightToLeft = RightToLeft.No;
			cmdCheat.Size = new Size(136, 23);
			cmdCheat.TabIndex = 62;
			cmdCheat.Text = "Werte erfinden§01463§";
			cmdCheat.UseVisualStyleBackColor = false;
			cmdCheat.Visible = false;
			cmdCheat.Click += new EventHandler(cmdCheat_Click);
			//
			//pnlSel
			//
			pnlSel.BackColor = SystemColors.Highlight;
			pnlSel.Controls.Add(cmdOK);
			pnlSel.Controls.Add(cmdCancel);
			pnlSel.Controls.Add(cmdOptions);
			pnlSel.Controls.Add(pnlSelected);
			pnlSel.Controls.Add(pnlLimit);
			pnlSel.Cursor = Cursors.Default;
			pnlSel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			pnlSel.ForeColor = SystemColors.HighlightText;
			pnlSel.Location = new Point(16, 608);
			pnlSel.Name = "pnlSel";
			pnlSel.RightToLeft = RightToLeft.No;
			pnlSel.Size = new Size(649, 56);
			pnlSel.TabIndex = 58;
			//
			//cmdOK
			//
			cmdOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdOK.BackColor = SystemColors.Highlight;
			cmdOK.Cursor = Cursors.Default;
			cmdOK.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cmdOK.ForeColor = SystemColors.HighlightText;
			cmdOK.Location = new Point(549, 32);
			cmdOK.Name = "cmdOK";
			cmdOK.RightToLeft = RightToLeft.No;
			cmdOK.Size = new Size(75, 21);
			cmdOK.TabIndex = 126;
			cmdOK.Text = "OK§01465§";
			cmdOK.UseVisualStyleBackColor = false;
			cmdOK.Visible = false;
			cmdOK.Click += new EventHandler(cmdOK_Click);
			//
			//cmdCancel
			//
			cmdCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdCancel.BackColor = SystemColors.Highlight;
			cmdCancel.Cursor = Cursors.Default;
			cmdCancel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cmdCancel.ForeColor = SystemColors.HighlightText;
			cmdCancel.Location = new Point(472, 32);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.RightToLeft = RightToLeft.No;
			cmdCancel.Size = new Size(74, 21);
			cmdCancel.TabIndex = 140;
			cmdCancel.Text = "Abbrechen§01464§";
			cmdCancel.UseVisualStyleBackColor = false;
			cmdCancel.Visible = false;
			cmdCancel.Click += new EventHandler(cmdCancel_Click);
			//
			//cmdOptions
			//
			cmdOptions.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdOptions.BackColor = SystemColors.Highlight;
			cmdOptions.Cursor = Cursors.Default;
			cmdOptions.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cmdOptions.ForeColor = SystemColors.HighlightText;
			cmdOptions.Location = new Point(471, 7);
			cmdOptions.Name = "cmdOptions";
			cmdOptions.RightToLeft = RightToLeft.No;
			cmdOptions.Size = new Size(153, 21);
			cmdOptions.TabIndex = 125;
			cmdOptions.Text = "&Optionen§01470§";
			cmdOptions.UseVisualStyleBackColor = false;
			cmdOptions.Visible = false;
			cmdOptions.Click += new EventHandler(cmdOptions_Click);
			//
			//pnlSelected
			//
			pnlSelected.Controls.Add(lblSel);
			pnlSelected.Controls.Add(cmdSelNothing);
			pnlSelected.Controls.Add(cmdSelAll);
			pnlSelected.Controls.Add(lblSelCapt);
			pnlSelected.Controls.Add(lblSelCapt2);
			pnlSelected.Location = new Point(16, 4);
			pnlSelected.Name = "pnlSelected";
			pnlSelected.Size = new Size(505, 25);
			pnlSelected.TabIndex = 141;
			//
			//lblSel
			//
			lblSel.BackColor = SystemColors.Highlight;
			lblSel.Cursor = Cursors.Default;
			lblSel.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
			lblSel.ForeColor = SystemColors.HighlightText;
			lblSel.Location = new Point(268, 4);
			lblSel.Margin = new Padding(0);
			lblSel.Name = "lblSel";
			lblSel.RightToLeft = RightToLeft.No;
			lblSel.Size = new Size(54, 15);
			lblSel.TabIndex = 41;
			lblSel.Text = "0";
			lblSel.TextAlign = ContentAlignment.TopRight;
			//
			//lblSelCapt
			//
			lblSelCapt.AutoSize = true;
			lblSelCapt.BackColor = SystemColors.Highlight;
			lblSelCapt.Cursor = Cursors.Default;
			lblSelCapt.Font = new Font("Arial", 8.25F);
			lblSelCapt.ForeColor = SystemColors.HighlightText;
			lblSelCapt.Location = new Point(-3, 6);
			lblSelCapt.Name = "lblSelCapt";
			lblSelCapt.RightToLeft = RightToLeft.No;
			lblSelCapt.Size = new Size(136, 14);
			lblSelCapt.TabIndex = 38;
			lblSelCapt.Text = "Aktuelle Auswahl:§01468§";
			//
			//lblSelCapt2
			//
			lblSelCapt2.AutoSize = true;
			lblSelCapt2.BackColor = SystemColors.Highlight;
			lblSelCapt2.Cursor = Cursors.Default;
			lblSelCapt2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lblSelCapt2.ForeColor = SystemColors.HighlightText;
			lblSelCapt2.Location = new Point(324, 6);
			lblSelCapt2.Name = "lblSelCapt2";
			lblSelCapt2.RightToLeft = RightToLeft.No;
			lblSelCapt2.Size = new Size(88, 14);
			lblSelCapt2.TabIndex = 42;
			lblSelCapt2.Text = "Einträge§07428§";
			//
			//pnlLimit
			//
			pnlLimit.Controls.Add(lblLimitCapt3);
			pnlLimit.Controls.Add(cboLimitMode);
			pnlLimit.Controls.Add(lblLimitCapt2);
			pnlLimit.Controls.Add(txtLimit);
			pnlLimit.Controls.Add(lblLimitCapt);
			pnlLimit.Controls.Add(lblLimit);
			pnlLimit.Location = new Point(16, 29);
			pnlLimit.Name = "pnlLimit";
			pnlLimit.Size = new Size(505, 25);
			pnlLimit.TabIndex = 126;
			//
			//lblLimitCapt3
			//
			lblLimitCapt3.AutoSize = true;
			lblLimitCapt3.BackColor = SystemColors.Highlight;
			lblLimitCapt3.Cursor = Cursors.Default;
			lblLimitCapt3.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lblLimitCapt3.ForeColor = SystemColors.HighlightText;
			lblLimitCapt3.Location = new Point(324, 6);
			lblLimitCapt3.Name = "lblLimitCapt3";
			lblLimitCapt3.RightToLeft = RightToLeft.No;
			lblLimitCapt3.Size = new Size(13, 14);
			lblLimitCapt3.TabIndex = 140;
			lblLimitCapt3.Text = "#";
			lblLimitCapt3.Visible = false;
			//
			//cboLimitMode
			//
			cboLimitMode.BackColor = SystemColors.Window;
			cboLimitMode.Cursor = Cursors.Default;
			cboLimitMode.DropDownHeight = 240;
			cboLimitMode.DropDownStyle = ComboBoxStyle.DropDownList;
			cboLimitMode.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cboLimitMode.ForeColor = SystemColors.WindowText;
			cboLimitMode.FormattingEnabled = true;
			cboLimitMode.IntegralHeight = false;
			cboLimitMode.Location = new Point(120, 2);
			cboLimitMode.Name = "cboLimitMode";
			cboLimitMode.RightToLeft = RightToLeft.No;
			cboLimitMode.Size = new Size(144, 22);
			cboLimitMode.TabIndex = 44;
			cboLimitMode.SelectedIndexChanged += new EventHandler(cboLimitMode_SelectedIndexChanged);
			//
			//lblLimitCapt2
			//
			lblLimitCapt2.AutoSize = true;
			lblLimitCapt2.BackColor = SystemColors.Highlight;
			lblLimitCapt2.Cursor = Cursors.Default;
			lblLimitCapt2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lblLimitCapt2.ForeColor = SystemColors.HighlightText;
			lblLimitCapt2.Location = new Point(324, 6);
			lblLimitCapt2.Name = "lblLimitCapt2";
			lblLimitCapt2.RightToLeft = RightToLeft.No;
			lblLimitCapt2.Size = new Size(88, 14);
			lblLimitCapt2.TabIndex = 45;
			lblLimitCapt2.Text = "Einträge§07427§";
			//
			//txtLimit
			//
			txtLimit.AcceptsReturn = true;
			txtLimit.BackColor = SystemColors.Window;
			txtLimit.BorderStyle = BorderStyle.None;
			txtLimit.Cursor = Cursors.IBeam;
			txtLimit.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
			txtLimit.ForeColor = SystemColors.WindowText;
			txtLimit.Location = new Point(268, 4);
			txtLimit.Margin = new Padding(0);
			txtLimit.MaxLength = 0;
			txtLimit.Name = "txtLimit";
			txtLimit.RightToLeft = RightToLeft.No;
			txtLimit.Size = new Size(51, 15);
			txtLimit.TabIndex = 46;
			txtLimit.Text = "25";
			txtLimit.TextAlign = HorizontalAlignment.Right;
			txtLimit.TextChanged += new EventHandler(txtLimit_TextChanged);
			txtLimit.KeyDown += new KeyEventHandler(txtLimit_KeyDown);
			txtLimit.KeyPress += new KeyPressEventHandler(txtLimit_KeyPress);
			//
			//lblLimitCapt
			//
			lblLimitCapt.AutoSize = true;
			lblLimitCapt.BackColor = SystemColors.Highlight;
			lblLimitCapt.Cursor = Cursors.Default;
			lblLimitCapt.Font = new Font("Arial", 8.25F);
			lblLimitCapt.ForeColor = SystemColors.HighlightText;
			lblLimitCapt.Location = new Point(-3, 6);
			lblLimitCapt.Name = "lblLimitCapt";
			lblLimitCapt.RightToLeft = RightToLeft.No;
			lblLimitCapt.Size = new Size(343, 14);
			lblLimitCapt.TabIndex = 43;
			lblLimitCapt.Text = "Da&von {{= von den ausgewählten V+einträgen}} verwenden:§01467§";
			//
			//lblLimit
			//
			lblLimit.BackColor = SystemColors.Highlight;
			lblLimit.Cursor = Cursors.Default;
			lblLimit.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
			lblLimit.ForeColor = SystemColors.HighlightText;
			lblLimit.Location = new Point(268, 4);
			lblLimit.Margin = new Padding(0);
			lblLimit.Name = "lblLimit";
			lblLimit.RightToLeft = RightToLeft.No;
			lblLimit.Size = new Size(54, 15);
			lblLimit.TabIndex = 139;
			lblLimit.Text = "0";
			lblLimit.TextAlign = ContentAlignment.TopRight;
			lblLimit.Visible = false;
			//
			//pnlToc
			//
			pnlToc.BackColor = SystemColors.Highlight;
			pnlToc.Controls.Add(pnlTocFields);
			pnlToc.Controls.Add(vscToc);
			pnlToc.Controls.Add(picToc);
			pnlToc.Controls.Add(chkShowTocFields);
			pnlToc.Controls.Add(pnlPreFilter2);
			pnlToc.Controls.Add(pnlPreFilter1);
			pnlToc.Controls.Add(chkShowFilter);
			pnlToc.Cursor = Cursors.Default;
			pnlToc.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			pnlToc.ForeColor = SystemColors.HighlightText;
			pnlToc.Location = new Point(16, 32);
			pnlToc.Name = "pnlToc";
			pnlToc.RightToLeft = RightToLeft.No;
			pnlToc.Size = new Size(649, 576);
			pnlToc.TabIndex = 63;
			//
			//pnlTocFields
			//
			pnlTocFields.BackColor = SystemColors.Highlight;
			pnlTocFields.Controls.Add(cboTocField_0);
			pnlTocFields.Controls.Add(cboTocField_3);
			pnlTocFields.Controls.Add(cboTocField_1);
			pnlTocFields.Controls.Add(cboTocField_2);
			pnlTocFields.Cursor = Cursors.Default;
			pnlTocFields.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			pnlTocFields.ForeColor = SystemColors.HighlightText;
			pnlTocFields.Location = new Point(96, 36);
			pnlTocFields.Name = "pnlTocFields";
			pnlTocFields.RightToLeft = RightToLeft.No;
			pnlTocFields.Size = new Size(552, 25);
			pnlTocFields.TabIndex = 80;
			pnlTocFields.Visible = false;
			//
			//cboTocField_0
			//
			cboTocField_0.BackColor = SystemColors.Window;
			cboTocField_0.Cursor = Cursors.Default;
			cboTocField_0.DropDownHeight = 320;
			cboTocField_0.DropDownStyle = ComboBoxStyle.DropDownList;
			cboTocField_0.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cboTocField_0.ForeColor = SystemColors.WindowText;
			cboTocField_0.FormattingEnabled = true;
			cboTocField_0.IntegralHeight = false;
			cboTocField_0.Location = new Point(0, 0);
			cboTocField_0.Name = "cboTocField_0";
			cboTocField_0.RightToLeft = RightToLeft.No;
			cboTocField_0.Size = new Size(132, 22);
			cboTocField_0.TabIndex = 82;
			cboTocField_0.SelectedIndexChanged += new EventHandler(cboTocField_SelectedIndexChanged);
			//
			//cboTocField_3
			//
			cboTocField_3.BackColor = SystemColors.Window;
			cboTocField_3.Cursor = Cursors.Default;
			cboTocField_3.DropDownHeight = 320;
			cboTocField_3.DropDownStyle = ComboBoxStyle.DropDownList;
			cboTocField_3.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cboTocField_3.ForeColor = SystemColors.WindowText;
			cboTocField_3.FormattingEnabled = true;
			cboTocField_3.IntegralHeight = false;
			cboTocField_3.Location = new Point(408, 0);
			cboTocField_3.Name = "cboTocField_3";
			cboTocField_3.RightToLeft = RightToLeft.No;
			cboTocField_3.Size = new Size(132, 22);
			cboTocField_3.TabIndex = 85;
			cboTocField_3.SelectedIndexChanged += new EventHandler(cboTocField_SelectedIndexChanged);
			//
			//cboTocField_1
			//
			cboTocField_1.BackColor = SystemColors.Window;
			cboTocField_1.Cursor = Cursors.Default;
			cboTocField_1.DropDownHeight = 320;
			cboTocField_1.DropDownStyle = ComboBoxStyle.DropDownList;
			cboTocField_1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cboTocField_1.ForeColor = SystemColors.WindowText;
			cboTocField_1.FormattingEnabled = true;
			cboTocField_1.IntegralHeight = false;
			cboTocField_1.Location = new Point(136, 0);
			cboTocField_1.Name = "cboTocField_1";
			cboTocField_1.RightToLeft = RightToLeft.No;
			cboTocField_1.Size = new Size(132, 22);
			cboTocField_1.TabIndex = 83;
			cboTocField_1.SelectedIndexChanged += new EventHandler(cboTocField_SelectedIndexChanged);
			//
			//cboTocField_2
			//
			cboTocField_2.BackColor = SystemColors.Window;
			cboTocField_2.Cursor = Cursors.Default;
			cboTocField_2.DropDownHeight = 320;
			cboTocField_2.DropDownStyle = ComboBoxStyle.DropDownList;
			cboTocField_2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cboTocField_2.ForeColor = SystemColors.WindowText;
			cboTocField_2.FormattingEnabled = true;
			cboTocField_2.IntegralHeight = false;
			cboTocField_2.Location = new Point(272, 0);
			cboTocField_2.Name = "cboTocField_2";
			cboTocField_2.RightToLeft = RightToLeft.No;
			cboTocField_2.Size = new Size(132, 22);
			cboTocField_2.TabIndex = 84;
			cboTocField_2.SelectedIndexChanged += new EventHandler(cboTocField_SelectedIndexChanged);
			//
			//vscToc
			//
			vscToc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			vscToc.Cursor = Cursors.Default;
			vscToc.LargeChange = 1;
			vscToc.Location = new Point(624, 64);
			vscToc.Maximum = 32767;
			vscToc.Minimum = 1;
			vscToc.Name = "vscToc";
			vscToc.Size = new Size(14, 506);
			vscToc.TabIndex = 86;
			vscToc.TabStop = true;
			vscToc.Value = 1;
			vscToc.Visible = false;
			vscToc.ValueChanged += new EventHandler(vscToc_ValueChanged);
			//
			//picToc
			//
			picToc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			picToc.BackColor = SystemColors.Window;
			picToc.BorderStyle = BorderStyle.FixedSingle;
			picToc.Cursor = Cursors.Default;
			picToc.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			picToc.ForeColor = SystemColors.WindowText;
			picToc.Location = new Point(16, 64);
			picToc.Name = "picToc";
			picToc.RightToLeft = RightToLeft.No;
			picToc.Size = new Size(608, 506);
			picToc.TabIndex = 85;
			picToc.TabStop = false;
			picToc.Paint += new PaintEventHandler(picToc_Paint);
			picToc.Layout += new LayoutEventHandler(picToc_Layout);
			picToc.MouseDown += new MouseEventHandler(picToc_MouseDown);
			picToc.MouseEnter += new EventHandler(picToc_MouseEnter);
			//
			//chkShowTocFields
			//
			chkShowTocFields.AutoSize = true;
			chkShowTocFields.BackColor = SystemColors.Highlight;
			chkShowTocFields.Cursor = Cursors.Default;
			chkShowTocFields.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
			chkShowTocFields.ForeColor = SystemColors.HighlightText;
			chkShowTocFields.Location = new Point(16, 37);
			chkShowTocFields.Name = "chkShowTocFields";
			chkShowTocFields.RightToLeft = RightToLeft.No;
			chkShowTocFields.Size = new Size(124, 20);
			chkShowTocFields.TabIndex = 125;
			chkShowTocFields.Text = "Ebenen§01473§";
			chkShowTocFields.UseVisualStyleBackColor = false;
			chkShowTocFields.CheckedChanged += new EventHandler(chkShowMISC_CheckedChanged);
			//
			//pnlPreFilter2
			//
			pnlPreFilter2.BackColor = SystemColors.Highlight;
			pnlPreFilter2.Controls.Add(cboUnitCount);
			pnlPreFilter2.Controls.Add(cboVal);
			pnlPreFilter2.Controls.Add(cboAge);
			pnlPreFilter2.Cursor = Cursors.Default;
			pnlPreFilter2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			pnlPreFilter2.ForeColor = SystemColors.HighlightText;
			pnlPreFilter2.Location = new Point(96, 11);
			pnlPreFilter2.Name = "pnlPreFilter2";
			pnlPreFilter2.RightToLeft = RightToLeft.No;
			pnlPreFilter2.Size = new Size(552, 24);
			pnlPreFilter2.TabIndex = 76;
			pnlPreFilter2.Visible = false;
			//
			//cboUnitCount
			//
			cboUnitCount.BackColor = SystemColors.Window;
			cboUnitCount.Cursor = Cursors.Default;
			cboUnitCount.DropDownHeight = 240;
			cboUnitCount.DropDownStyle = ComboBoxStyle.DropDownList;
			cboUnitCount.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cboUnitCount.ForeColor = SystemColors.WindowText;
			cboUnitCount.FormattingEnabled = true;
			cboUnitCount.IntegralHeight = false;
			cboUnitCount.Location = new Point(0, 0);
			cboUnitCount.Name = "cboUnitCount";
			cboUnitCount.RightToLeft = RightToLeft.No;
			cboUnitCount.Size = new Size(132, 22);
			cboUnitCount.TabIndex = 80;
			cboUnitCount.SelectedIndexChanged += new EventHandler(cboFILTER_MISC_SelectedIndexChanged);
			//
			//cboVal
			//
			cboVal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cboVal.BackColor = SystemColors.Window;
			cboVal.Cursor = Cursors.Default;
			cboVal.DropDownHeight = 240;
			cboVal.DropDownStyle = ComboBoxStyle.DropDownList;
			cboVal.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cboVal.ForeColor = SystemColors.WindowText;
			cboVal.FormattingEnabled = true;
			cboVal.IntegralHeight = false;
			cboVal.Location = new Point(136, 0);
			cboVal.Name = "cboVal";
			cboVal.RightToLeft = RightToLeft.No;
			cboVal.Size = new Size(268, 22);
			cboVal.TabIndex = 78;
			cboVal.SelectedIndexChanged += new EventHandler(cboFILTER_MISC_SelectedIndexChanged);
			//
			//cboAge
			//
			cboAge.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cboAge.BackColor = SystemColors.Window;
			cboAge.Cursor = Cursors.Default;
			cboAge.DropDownHeight = 240;
			cboAge.DropDownStyle = ComboBoxStyle.DropDownList;
			cboAge.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cboAge.ForeColor = SystemColors.WindowText;
			cboAge.FormattingEnabled = true;
			cboAge.IntegralHeight = false;
			cboAge.Location = new Point(408, 0);
			cboAge.Name = "cboAge";
			cboAge.RightToLeft = RightToLeft.No;
			cboAge.Size = new Size(132, 22);
			cboAge.TabIndex = 79;
			cboAge.SelectedIndexChanged += new EventHandler(cboFILTER_MISC_SelectedIndexChanged);
			//
			//pnlPreFilter1
			//
			pnlPreFilter1.BackColor = SystemColors.Highlight;
			pnlPreFilter1.Controls.Add(lblValFrom);
			pnlPreFilter1.Controls.Add(txtUnitCountTo);
			pnlPreFilter1.Controls.Add(cmdReset);
			pnlPreFilter1.Controls.Add(txtValTo);
			pnlPreFilter1.Controls.Add(txtAgeTo);
			pnlPreFilter1.Controls.Add(txtAgeFrom);
			pnlPreFilter1.Controls.Add(txtValFrom);
			pnlPreFilter1.Controls.Add(lblAgeFrom);
			pnlPreFilter1.Controls.Add(lblVal);
			pnlPreFilter1.Controls.Add(lblAge);
			pnlPreFilter1.Controls.Add(lblUnitCountFrom);
			pnlPreFilter1.Controls.Add(txtUnitCountFrom);
			pnlPreFilter1.Controls.Add(lblUnitCountTo);
			pnlPreFilter1.Controls.Add(lblAgeTo);
			pnlPreFilter1.Controls.Add(lblValTo);
			pnlPreFilter1.Cursor = Cursors.Default;
			pnlPreFilter1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			pnlPreFilter1.ForeColor = SystemColors.HighlightText;
			pnlPreFilter1.Location = new Point(96, 11);
			pnlPreFilter1.Name = "pnlPreFilter1";
			pnlPreFilter1.RightToLeft = RightToLeft.No;
			pnlPreFilter1.Size = new Size(552, 24);
			pnlPreFilter1.TabIndex = 64;
			pnlPreFilter1.Visible = false;
			//
			//lblValFrom
			//
			lblValFrom.BackColor = SystemColors.Highlight;
			lblValFrom.Cursor = Cursors.Default;
			lblValFrom.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lblValFrom.ForeColor = SystemColors.HighlightText;
			lblValFrom.Location = new Point(328, 3);
			lblValFrom.Name = "lblValFrom";
			lblValFrom.RightToLeft = RightToLeft.No;
			lblValFrom.Size = new Size(63, 21);
			lblValFrom.TabIndex = 65;
			lblValFrom.Text = "&Wertung:§01475§";
			lblValFrom.TextAlign = ContentAlignment.TopRight;
			//
			//txtUnitCountTo
			//
			txtUnitCountTo.AcceptsReturn = true;
			txtUnitCountTo.BackColor = SystemColors.Window;
			txtUnitCountTo.Cursor = Cursors.IBeam;
			txtUnitCountTo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			txtUnitCountTo.ForeColor = SystemColors.WindowText;
			txtUnitCountTo.Location = new Point(104, 0);
			txtUnitCountTo.MaxLength = 0;
			txtUnitCountTo.Name = "txtUnitCountTo";
			txtUnitCountTo.RightToLeft = RightToLeft.No;
			txtUnitCountTo.Size = new Size(33, 20);
			txtUnitCountTo.TabIndex = 79;
			txtUnitCountTo.Text = "999";
			txtUnitCountTo.TextAlign = HorizontalAlignment.Right;
			//
			//txtValTo
			//
			txtValTo.AcceptsReturn = true;
			txtValTo.BackColor = SystemColors.Window;
			txtValTo.Cursor = Cursors.IBeam;
			txtValTo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			txtValTo.ForeColor = SystemColors.WindowText;
			txtValTo.Location = new Point(440, 0);
			txtValTo.MaxLength = 0;
			txtValTo.Name = "txtValTo";
			txtValTo.RightToLeft = RightToLeft.No;
			txtValTo.Size = new Size(33, 20);
			txtValTo.TabIndex = 68;
			txtValTo.Text = "100";
			txtValTo.TextAlign = HorizontalAlignment.Right;
			//
			//txtAgeTo
			//
			txtAgeTo.AcceptsReturn = true;
			txtAgeTo.BackColor = SystemColors.Window;
			txtAgeTo.Cursor = Cursors.IBeam;
			txtAgeTo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			txtAgeTo.ForeColor = SystemColors.WindowText;
			txtAgeTo.Location = new Point(244, 0);
			txtAgeTo.MaxLength = 0;
			txtAgeTo.Name = "txtAgeTo";
			txtAgeTo.RightToLeft = RightToLeft.No;
			txtAgeTo.Size = new Size(33, 20);
			txtAgeTo.TabIndex = 73;
			txtAgeTo.Text = "9999";
			txtAgeTo.TextAlign = HorizontalAlignment.Right;
			//
			//txtAgeFrom
			//
			txtAgeFrom.AcceptsReturn = true;
			txtAgeFrom.BackColor = SystemColors.Window;
			txtAgeFrom.Cursor = Cursors.IBeam;
			txtAgeFrom.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			txtAgeFrom.ForeColor = SystemColors.WindowText;
			txtAgeFrom.Location = new Point(196, 0);
			txtAgeFrom.MaxLength = 0;
			txtAgeFrom.Name = "txtAgeFrom";
			txtAgeFrom.RightToLeft = RightToLeft.No;
			txtAgeFrom.Size = new Size(33, 20);
			txtAgeFrom.TabIndex = 71;
			txtAgeFrom.Text = "0";
			txtAgeFrom.TextAlign = HorizontalAlignment.Right;
			//
			//txtValFrom
			//
			txtValFrom.AcceptsReturn = true;
			txtValFrom.BackColor = SystemColors.Window;
			txtValFrom.Cursor = Cursors.IBeam;
			txtValFrom.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			txtValFrom.ForeColor = SystemColors.WindowText;
			txtValFrom.Location = new Point(392, 0);
			txtValFrom.MaxLength = 0;
			txtValFrom.Name = "txtValFrom";
			txtValFrom.RightToLeft = RightToLeft.No;
			txtValFrom.Size = new Size(33, 20);
			txtValFrom.TabIndex = 66;
			txtValFrom.Text = "0";
			txtValFrom.TextAlign = HorizontalAlignment.Right;
			//
			//lblAgeFrom
			//
			lblAgeFrom.BackColor = SystemColors.Highlight;
			lblAgeFrom.Cursor = Cursors.Default;
			lblAgeFrom.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lblAgeFrom.ForeColor = SystemColors.HighlightText;
			lblAgeFrom.Location = new Point(140, 3);
			lblAgeFrom.Name = "lblAgeFrom";
			lblAgeFrom.RightToLeft = RightToLeft.No;
			lblAgeFrom.Size = new Size(55, 21);
			lblAgeFrom.TabIndex = 70;
			lblAgeFrom.Text = "A&lter:§01476§";
			lblAgeFrom.TextAlign = ContentAlignment.TopRight;
			//
			//lblVal
			//
			lblVal.BackColor = SystemColors.Highlight;
			lblVal.Cursor = Cursors.Default;
			lblVal.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lblVal.ForeColor = SystemColors.HighlightText;
			lblVal.Location = new Point(476, 3);
			lblVal.Name = "lblVal";
			lblVal.RightToLeft = RightToLeft.No;
			lblVal.Size = new Size(12, 17);
			lblVal.TabIndex = 69;
			lblVal.Text = "%";
			//
			//lblAge
			//
			lblAge.BackColor = SystemColors.Highlight;
			lblAge.Cursor = Cursors.Default;
			lblAge.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lblAge.ForeColor = SystemColors.HighlightText;
			lblAge.Location = new Point(280, 4);
			lblAge.Name = "lblAge";
			lblAge.RightToLeft = RightToLeft.No;
			lblAge.Size = new Size(44, 17);
			lblAge.TabIndex = 74;
			lblAge.Text = "{{Alter: x}} Tage§01477§";
			//
			//lblUnitCountFrom
			//
			lblUnitCountFrom.BackColor = SystemColors.Highlight;
			lblUnitCountFrom.Cursor = Cursors.Default;
			lblUnitCountFrom.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lblUnitCountFrom.ForeColor = SystemColors.HighlightText;
			lblUnitCountFrom.Location = new Point(0, 3);
			lblUnitCountFrom.Name = "lblUnitCountFrom";
			lblUnitCountFrom.RightToLeft = RightToLeft.No;
			lblUnitCountFrom.Size = new Size(55, 21);
			lblUnitCountFrom.TabIndex = 76;
			lblUnitCountFrom.Text = "Lektionen:§01478§";
			lblUnitCountFrom.TextAlign = ContentAlignment.TopRight;
			//
			//txtUnitCountFrom
			//
			txtUnitCountFrom.AcceptsReturn = true;
			txtUnitCountFrom.BackColor = SystemColors.Window;
			txtUnitCountFrom.Cursor = Cursors.IBeam;
			txtUnitCountFrom.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			txtUnitCountFrom.ForeColor = SystemColors.WindowText;
			txtUnitCountFrom.Location = new Point(56, 0);
			txtUnitCountFrom.MaxLength = 0;
			txtUnitCountFrom.Name = "txtUnitCountFrom";
			txtUnitCountFrom.RightToLeft = RightToLeft.No;
			txtUnitCountFrom.Size = new Size(33, 20);
			txtUnitCountFrom.TabIndex = 77;
			txtUnitCountFrom.Text = "0";
			txtUnitCountFrom.TextAlign = HorizontalAlignment.Right;
			//
			//lblUnitCountTo
			//
			lblUnitCountTo.BackColor = SystemColors.Highlight;
			lblUnitCountTo.Cursor = Cursors.Default;
			lblUnitCountTo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lblUnitCountTo.ForeColor = SystemColors.HighlightText;
			lblUnitCountTo.Location = new Point(90, 3);
			lblUnitCountTo.Name = "lblUnitCountTo";
			lblUnitCountTo.RightToLeft = RightToLeft.No;
			lblUnitCountTo.Size = new Size(13, 17);
			lblUnitCountTo.TabIndex = 78;
			lblUnitCountTo.Text = "-";
			lblUnitCountTo.TextAlign = ContentAlignment.TopCenter;
			//
			//lblAgeTo
			//
			lblAgeTo.BackColor = SystemColors.Highlight;
			lblAgeTo.Cursor = Cursors.Default;
			lblAgeTo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lblAgeTo.ForeColor = SystemColors.HighlightText;
			lblAgeTo.Location = new Point(230, 3);
			lblAgeTo.Name = "lblAgeTo";
			lblAgeTo.RightToLeft = RightToLeft.No;
			lblAgeTo.Size = new Size(13, 17);
			lblAgeTo.TabIndex = 72;
			lblAgeTo.Text = "-";
			lblAgeTo.TextAlign = ContentAlignment.TopCenter;
			//
			//lblValTo
			//
			lblValTo.BackColor = SystemColors.Highlight;
			lblValTo.Cursor = Cursors.Default;
			lblValTo.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lblValTo.ForeColor = SystemColors.HighlightText;
			lblValTo.Location = new Point(426, 3);
			lblValTo.Name = "lblValTo";
			lblValTo.RightToLeft = RightToLeft.No;
			lblValTo.Size = new Size(13, 17);
			lblValTo.TabIndex = 67;
			lblValTo.Text = "-";
			lblValTo.TextAlign = ContentAlignment.TopCenter;
			//
			//chkShowFilter
			//
			chkShowFilter.AutoSize = true;
			chkShowFilter.BackColor = SystemColors.Highlight;
			chkShowFilter.Cursor = Cursors.Default;
			chkShowFilter.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
			chkShowFilter.ForeColor = SystemColors.HighlightText;
			chkShowFilter.Location = new Point(16, 13);
			chkShowFilter.Name = "chkShowFilter";
			chkShowFilter.RightToLeft = RightToLeft.No;
			chkShowFilter.Size = new Size(109, 20);
			chkShowFilter.TabIndex = 124;
			chkShowFilter.Text = "Filter§01474§";
			chkShowFilter.UseVisualStyleBackColor = false;
			chkShowFilter.CheckedChanged += new EventHandler(chkShowFilter_CheckedChanged);
			//
			//pnlCrit
			//
			pnlCrit.BackColor = SystemColors.Highlight;
			pnlCrit.Controls.Add(dgvFilter);
			pnlCrit.Controls.Add(cboBoole);
			pnlCrit.Controls.Add(cmdApply);
			pnlCrit.Controls.Add(cmdChangeReset);
			pnlCrit.Controls.Add(cmdRangeRefresh);
			pnlCrit.Controls.Add(cmdResetFilter);
			pnlCrit.Controls.Add(pnlChange);
			pnlCrit.Controls.Add(lblBoole);
			pnlCrit.Controls.Add(lblFilterHelp);
			pnlCrit.Cursor = Cursors.Default;
			pnlCrit.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			pnlCrit.ForeColor = SystemColors.HighlightText;
			pnlCrit.Location = new Point(16, 32);
			pnlCrit.Name = "pnlCrit";
			pnlCrit.RightToLeft = RightToLeft.No;
			pnlCrit.Size = new Size(649, 580);
			pnlCrit.TabIndex = 48;
			pnlCrit.Visible = false;
			//
			//dgvFilter
			//
			dgvFilter.AllowUserToAddRows = false;
			dgvFilter.AllowUserToDeleteRows = false;
			dgvFilter.AllowUserToResizeRows = false;
			dgvFilter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvFilter.BackgroundColor = SystemColors.Highlight;
			dgvFilter.BorderStyle = BorderStyle.None;
			dgvFilter.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvFilter.EditMode = DataGridViewEditMode.EditOnEnter;
			dgvFilter.Location = new Point(16, 96);
			dgvFilter.MultiSelect = false;
			dgvFilter.Name = "dgvFilter";
			dgvFilter.ScrollBars = ScrollBars.Vertical;
			dgvFilter.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dgvFilter.Size = new Size(616, 416);
			dgvFilter.TabIndex = 155;
			dgvFilter.CellEnter += new DataGridViewCellEventHandler(dgvFilter_CellEnter);
			dgvFilter.CellValidated += new DataGridViewCellEventHandler(dgvFilter_CellValidated);
			//
			//cboBoole
			//
			cboBoole.BackColor = SystemColors.Window;
			cboBoole.Cursor = Cursors.Default;
			cboBoole.DropDownHeight = 300;
			cboBoole.DropDownStyle = ComboBoxStyle.DropDownList;
			cboBoole.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cboBoole.ForeColor = SystemColors.WindowText;
			cboBoole.FormattingEnabled = true;
			cboBoole.IntegralHeight = false;
			cboBoole.Location = new Point(16, 36);
			cboBoole.Name = "cboBoole";
			cboBoole.RightToLeft = RightToLeft.No;
			cboBoole.Size = new Size(312, 22);
			cboBoole.TabIndex = 35;
			cboBoole.SelectedIndexChanged += new EventHandler(cboBoole_SelectedIndexChanged);
			//
			//cmdChangeReset
			//
			cmdChangeReset.BackColor = SystemColors.Highlight;
			cmdChangeReset.Cursor = Cursors.Default;
			cmdChangeReset.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cmdChangeReset.ForeColor = SystemColors.HighlightText;
			cmdChangeReset.Location = new Point(488, 68);
			cmdChangeReset.Name = "cmdChangeReset";
			cmdChangeReset.RightToLeft = RightToLeft.No;
			cmdChangeReset.Size = new Size(144, 21);
			cmdChangeReset.TabIndex = 23;
			cmdChangeReset.Text = "Alle Zeilen zurücksetzen§01479§";
			cmdChangeReset.UseVisualStyleBackColor = false;
			cmdChangeReset.Click += new EventHandler(cmdChangeReset_Click);
			//
			//cmdRangeRefresh
			//
			cmdRangeRefresh.BackColor = SystemColors.Highlight;
			cmdRangeRefresh.Cursor = Cursors.Default;
			cmdRangeRefresh.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cmdRangeRefresh.ForeColor = SystemColors.HighlightText;
			cmdRangeRefresh.Location = new Point(296, 68);
			cmdRangeRefresh.Name = "cmdRangeRefresh";
			cmdRangeRefresh.RightToLeft = RightToLeft.No;
			cmdRangeRefresh.Size = new Size(176, 21);
			cmdRangeRefresh.TabIndex = 21;
			cmdRangeRefresh.Text = "Werte aktualisieren§01480§";
			cmdRangeRefresh.UseVisualStyleBackColor = false;
			cmdRangeRefresh.Click += new EventHandler(cmdRangeRefresh_Click);
			//
			//cmdResetFilter
			//
			cmdResetFilter.BackColor = SystemColors.Highlight;
			cmdResetFilter.Cursor = Cursors.Default;
			cmdResetFilter.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cmdResetFilter.ForeColor = SystemColors.HighlightText;
			cmdResetFilter.Location = new Point(128, 68);
			cmdResetFilter.Name = "cmdResetFilter";
			cmdResetFilter.RightToLeft = RightToLeft.No;
			cmdResetFilter.Size = new Size(161, 21);
			cmdResetFilter.TabIndex = 5;
			cmdResetFilter.Text = "Alle Zeilen zurücksetzen§01481§";
			cmdResetFilter.UseVisualStyleBackColor = false;
			cmdResetFilter.Click += new EventHandler(cmdResetFilter_Click);
			//
			//pnlChange
			//
			pnlChange.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pnlChange.BackColor = SystemColors.Highlight;
			pnlChange.Controls.Add(cmdChangeDouble);
			pnlChange.Controls.Add(cmdChangeApply);
			pnlChange.Controls.Add(cmdChangeDelete);
			pnlChange.Controls.Add(lblAction);
			pnlChange.Cursor = Cursors.Default;
			pnlChange.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			pnlChange.ForeColor = SystemColors.HighlightText;
			pnlChange.Location = new Point(16, 520);
			pnlChange.Name = "pnlChange";
			pnlChange.RightToLeft = RightToLeft.No;
			pnlChange.Size = new Size(624, 22);
			pnlChange.TabIndex = 61;
			//
			//cmdChangeApply
			//
			cmdChangeApply.BackColor = SystemColors.Highlight;
			cmdChangeApply.Cursor = Cursors.Default;
			cmdChangeApply.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cmdChangeApply.ForeColor = SystemColors.HighlightText;
			cmdChangeApply.Location = new Point(448, 0);
			cmdChangeApply.Name = "cmdChangeApply";
			cmdChangeApply.RightToLeft = RightToLeft.No;
			cmdChangeApply.Size = new Size(168, 21);
			cmdChangeApply.TabIndex = 37;
			cmdChangeApply.Text = "Neue Werte eintragen§01482§";
			cmdChangeApply.UseVisualStyleBackColor = false;
			cmdChangeApply.Click += new EventHandler(cmdChangeApply_Click);
			//
			//cmdChangeDelete
			//
			cmdChangeDelete.BackColor = SystemColors.Highlight;
			cmdChangeDelete.Cursor = Cursors.Default;
			cmdChangeDelete.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			cmdChangeDelete.ForeColor = SystemColors.HighlightText;
			cmdChangeDelete.Location = new Point(256, 0);
			cmdChangeDelete.Name = "cmdChangeDelete";
			cmdChangeDelete.RightToLeft = RightToLeft.No;
			cmdChangeDelete.Size = new Size(184, 21);
			cmdChangeDelete.TabIndex = 33;
			cmdChangeDelete.Text = "V+einträge löschen§01483§";
			cmdChangeDelete.UseVisualStyleBackColor = false;
			cmdChangeDelete.Click += new EventHandler(cmdChangeDelete_Click);
			//
			//lblAction
			//
			lblAction.AutoSize = true;
			lblAction.BackColor = SystemColors.Highlight;
			lblAction.Cursor = Cursors.Default;
			lblAction.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
			lblAction.ForeColor = SystemColors.HighlightText;
			lblAction.Location = new Point(0, 4);
			lblAction.Name = "lblAction";
			lblAction.RightToLeft = RightToLeft.No;
			lblAction.Size = new Size(88, 14);
			lblAction.TabIndex = 31;
			lblAction.Text = "Aktion:§01484§";
			//
			//lblBoole
			//
			lblBoole.AutoSize = true;
			lblBoole.BackColor = SystemColors.Highlight;
			lblBoole.Cursor = Cursors.Default;
			lblBoole.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lblBoole.ForeColor = SystemColors.HighlightText;
			lblBoole.Location = new Point(16, 16);
			lblBoole.Name = "lblBoole";
			lblBoole.RightToLeft = RightToLeft.No;
			lblBoole.Size = new Size(440, 14);
			lblBoole.TabIndex = 34;
			lblBoole.Text = "Verknüpfung des Zwischenspeichers (x) mit der oben eingestellten Auswahl (y):§01485§";
			//
			//lblFilterHelp
			//
			lblFilterHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lblFilterHelp.BackColor = SystemColors.Highlight;
			lblFilterHelp.Cursor = Cursors.Default;
			lblFilterHelp.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
			lblFilterHelp.ForeColor = SystemColors.HighlightText;
			lblFilterHelp.Location = new Point(16, 548);
			lblFilterHelp.Name = "lblFilterHelp";
			lblFilterHelp.RightToLeft = RightToLeft.No;
			lblFilterHelp.Size = new Size(616, 28);
			lblFilterHelp.TabIndex = 49;
			//
			//cmdTutor
			//
			cmdTutor.BackColor = SystemColors.Control;
			cmdTutor.Cursor = Cursors.Default;
			cmdTutor.FlatAppearance.BorderColor = Color.White;
			cmdTutor.FlatAppearance.BorderSize = 0;
			cmdTutor.FlatStyle = FlatStyle.Popup;
			cmdTutor.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
			cmdTutor.ForeColor = SystemColors.ControlText;
			cmdTutor.Location = new Point(16, 8);
			cmdTutor.Name = "cmdTutor";
			cmdTutor.RightToLeft = RightToLeft.No;
			cmdTutor.Size = new Size(96, 28);
			cmdTutor.TabIndex = 138;
			cmdTutor.Text = "Tutor§01486§";
			cmdTutor.TextAlign = ContentAlignment.BottomCenter;
			cmdTutor.UseVisualStyleBackColor = false;
			cmdTutor.Click += new EventHandler(cmdTutor_Click);
			//
			//cmdToc
			//
			cmdToc.BackColor = SystemColors.Highlight;
			cmdToc.Cursor = Cursors.Default;
			cmdToc.FlatAppearance.BorderSize = 0;
			cmdToc.FlatStyle = FlatStyle.Popup;
			cmdToc.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
			cmdToc.ForeColor = SystemColors.HighlightText;
			cmdToc.Location = new Point(108, 8);
			cmdToc.Name = "cmdToc";
			cmdToc.RightToLeft = RightToLeft.No;
			cmdToc.Size = new Size(176, 28);
			cmdToc.TabIndex = 137;
			cmdToc.Text = "Kapitelauswahl§01487§";
			cmdToc.TextAlign = ContentAlignment.BottomCenter;
			cmdToc.UseVisualStyleBackColor = false;
			cmdToc.Click += new EventHandler(cmdToc_Click);
			//
			//cmdCrit
			//
			cmdCrit.BackColor = SystemColors.Control;
			cmdCrit.Cursor = Cursors.Default;
			cmdCrit.FlatAppearance.BorderSize = 0;
			cmdCrit.FlatStyle = FlatStyle.Popup;
			cmdCrit.Font = new Font("Arial", 11F, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
			cmdCrit.ForeColor = SystemColors.ControlText;
			cmdCrit.Location = new Point(280, 8);
			cmdCrit.Name = "cmdCrit";
			cmdCrit.RightToLeft = RightToLeft.No;
			cmdCrit.Size = new Size(192, 28);
			cmdCrit.TabIndex = 136;
			cmdCrit.Text = "Datenbankauswahl§01488§";
			cmdCrit.TextAlign = ContentAlignment.BottomCenter;
			cmdCrit.UseVisualStyleBackColor = false;
			cmdCrit.Click += new EventHandler(cmdCrit_Click);
			//
			//wFilter
			//
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = SystemColors.Control;
			Controls.Add(pnlToc);
			Controls.Add(cmdCheat);
			Controls.Add(pnlSel);
			Controls.Add(cmdToc);
			Controls.Add(cmdTutor);
			Controls.Add(cmdCrit);
			Controls.Add(pnlCrit);
			Cursor = Cursors.Default;
			Location = new Point(-4, -4);
			Name = "wFilter";
			RightToLeft = RightToLeft.No;
			Size = new Size(681, 666);
			KeyDown += new KeyEventHandler(Form_KeyDown);
			KeyPress += new KeyPressEventHandler(Form_KeyPress);
			KeyUp += new KeyEventHandler(Form_KeyUp);
			Layout += new LayoutEventHandler(Form_Layout);
			pnlSel.ResumeLayout(false);
			pnlSelected.ResumeLayout(false);
			pnlSelected.PerformLayout();
			pnlLimit.ResumeLayout(false);
			pnlLimit.PerformLayout();
			pnlToc.ResumeLayout(false);
			pnlToc.PerformLayout();
			pnlTocFields.ResumeLayout(false);
			((ISupportInitialize) picToc).EndInit();
			pnlPreFilter2.ResumeLayout(false);
			pnlPreFilter1.ResumeLayout(false);
			pnlPreFilter1.PerformLayout();
			pnlCrit.ResumeLayout(false);
			pnlCrit.PerformLayout();
			((ISupportInitialize) dgvFilter).EndInit();
			pnlChange.ResumeLayout(false);
			pnlChange.PerformLayout();
			ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code
	}
}
