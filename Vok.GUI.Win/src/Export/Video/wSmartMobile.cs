/*
 * Builds the SmartMobile export panel and shows it on demand. The constructor wires the designer
 * controls to numeric text-field helpers, four picture rows and a learning-system selector, and
 * then passes these to mU through New2. Each Show call stores the output frame and arguments and
 * lets mU prepare. It then refills the per-show combo boxes and language captions and picks the
 * simple or complex tab set. Next it loads values from mOpt and the window options, fills empty
 * folder fields with defaults, and displays the panel through the session. mbInitializeDone tells
 * the Size and ClientSize setters whether construction has finished, and Show depends on fields
 * that only the constructor creates.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vok.GUI.Win.Export.Video
{
	internal partial class wSmartMobile : UserControl, IwExport
	{

        #region DEKLARATION

            #region uIF

                private const Core.cForms.nForm meForm = Core.cForms.nForm.SmartMobile;
                /// <summary>
                /// Created once in the constructor from the session and kept for the control's
                /// lifetime; it receives the picture rows in New2 and is called again on every
                /// Show.
                /// </summary>
                private Core.Export.Video.uSmartMobile mU;

            #endregion uIF

            #region Diverse
        
                /// <summary>
                /// Stays false while InitializeComponent runs, takes the value of
                /// cMonoProblemWin.EarlyInitializeDone partway through the constructor, and becomes
                /// true at its end; the Size and ClientSize setters pass it on so sizing done
                /// during construction can be told apart from later resizing.
                /// </summary>
                private bool mbInitializeDone;
                private cSessionWin mSession;
                private Core.cUI mUI;
                private cControlsV7Win mControlsV7;
                /// <summary>
                /// Null until the first Show, which is why Form_KeyPress checks it before
                /// forwarding keys.
                /// </summary>
                private IwOutputFrame mwOutputFrame;

                private Core.Export.Video.uSmartMobile.cShowArgs mShowArgs;
                /// <summary>
                /// Created once in the constructor and reused by every Show, so InitPicsOutSimple
                /// and InitOptions always work on the same options object.
                /// </summary>
                private Core.Export.Video.cSmartMobileOpt mOpt;

        	    private Core.UI.cTxtNum mTxtSimplePicSizeX;
                private Core.UI.cTxtNum mTxtSimplePicSizeY;
                private Core.UI.cTxtNum mTxtPicSizeX;
                private Core.UI.cTxtNum mTxtPicSizeY;
                /// <summary>
                /// This initial list is replaced in the constructor by a fresh list holding the
                /// four picture rows.
                /// </summary>
                private List<Core.Export.Video.cSmartMobilePicUI> mPics = new List<Core.Export.Video.cSmartMobilePicUI>();
                private Core.UI.cTxtNum mTxtFolderNum;
                private Core.UI.cTxtNum mTxtFolderSize;
                private Core.UI.cTxtNum mTxtVideoDuration_min;
                private Core.UI.cTxtNum mDudExpMin;
                private Core.UI.cTxtNum mDudExpMax;
                /// <summary>
                /// Must match the four picture rows built in the constructor and the loop over
                /// mOpt.mOutSimple there.
                /// </summary>
                private const int miPIC_COUNT = 4;
                /// <summary>
                /// Indexed by language number: only slots 1 and 2 are filled in the constructor, so
                /// slot 0 stays null.
                /// </summary>
                private Core.UI.cTxtNum[] mTxtAddDurationPerChar = new Core.UI.cTxtNum[3];
                private Core.UI.cTxtNum mTxtDurationPause;
                private Core.UI.cTxtNum mTxtVideoFrameRate;
                private Core.UI.cTxtNum mTxtBackgroundMusicVolume;
                private bool mbChangingCboContMaster;
            #endregion Diverse

            #region Controls

                    #region GUI

                        private System.ComponentModel.IContainer components;
                        private System.Windows.Forms.ToolTip ToolTip1;
                        private System.Windows.Forms.TabControl tabSmartMobile;
                        private System.Windows.Forms.TabPage tpgContent;
                        private System.Windows.Forms.TabPage tpgSys;
                        private System.Windows.Forms.TabPage tpgFormat;
                        private System.Windows.Forms.TabPage tpgFolder;
                        private System.Windows.Forms.Label lblFolderNameExample;
                        private System.Windows.Forms.Label lblFolderNumInfo;
                        private System.Windows.Forms.TextBox txtFolderNum;
                        private System.Windows.Forms.Label lblFolderNum;
                        private System.Windows.Forms.Label lblFolderName;
                        private System.Windows.Forms.Label lblFolderSize;
                        private System.Windows.Forms.TextBox txtFolderName;
                        private System.Windows.Forms.TextBox txtFolderSize;
                        private System.Windows.Forms.ComboBox cboFolderElement;
                        private System.Windows.Forms.RadioButton optFolderSize;
                        private System.Windows.Forms.RadioButton optOneFolder;
                        private System.Windows.Forms.TextBox txtDiryPIC;
                        private System.Windows.Forms.Button cmdDiryPIC;
                        private System.Windows.Forms.Label lblFormat;
                        private System.Windows.Forms.Label lblRepetition;
                        private System.Windows.Forms.RadioButton optUseSort;
                        private System.Windows.Forms.RadioButton optUseSys;
                        private System.Windows.Forms.Panel pnlSys;
                        private System.Windows.Forms.Label lblLearnSysInfo;
                        private System.Windows.Forms.ComboBox cboLearnSys;
                        private System.Windows.Forms.CheckBox chkRepeatIfNew;
                        private System.Windows.Forms.CheckBox chkRepeatIfLowValue;
                        private System.Windows.Forms.PictureBox picLearnSys;
                        private System.Windows.Forms.Label lblLearnSys;
                        private System.Windows.Forms.Panel pnlSort;
                        private System.Windows.Forms.Label lblSortInfo;
                        private System.Windows.Forms.Label lblFolderElementInfo;
                        private System.Windows.Forms.Label lblSplitToFolders;
                        private System.Windows.Forms.TabPage tpgSimple;
                        private System.Windows.Forms.Label Label1;
                        private System.Windows.Forms.Label lblContentInfo;
                        private System.Windows.Forms.CheckBox chkSimpleUseSys;
                        private System.Windows.Forms.ComboBox cboSimpleContMaster;
                        private System.Windows.Forms.Label lblSimpleFormat;
                        private System.Windows.Forms.Button cmdSimpleOpenFolder;
                        private System.Windows.Forms.Label lblInfo;
                        private System.Windows.Forms.Label lblSimpleRepeat;
                        private System.Windows.Forms.ComboBox cboSimpleFormat;
                        private System.Windows.Forms.ComboBox cboFormat;
                        private System.Windows.Forms.CheckBox chkPic_1;
                        private System.Windows.Forms.ComboBox cboCont_2;
                        private System.Windows.Forms.Label lblOutSimple_2;
                        private System.Windows.Forms.Label lblOutSimpleCapt_2;
                        private System.Windows.Forms.Button cmdOutSimple_2;
                        private System.Windows.Forms.ComboBox cboCont_1;
                        private System.Windows.Forms.Label lblOutSimple_1;
                        private System.Windows.Forms.Label lblOutSimpleCapt_1;
                        private System.Windows.Forms.Button cmdOutSimple_1;
                        private System.Windows.Forms.CheckBox chkPic_2;
                        private System.Windows.Forms.CheckBox chkPic_3;
                        private System.Windows.Forms.ComboBox cboCont_3;
                        private System.Windows.Forms.Label lblOutSimple_3;
                        private System.Windows.Forms.Label lblOutSimpleCapt_3;
                        private System.Windows.Forms.Button cmdOutSimple_3;
                        private System.Windows.Forms.Label lblPicFormat;
                        private System.Windows.Forms.Label lblPicSize;
                        private System.Windows.Forms.ComboBox cboYAlign;
                        private System.Windows.Forms.ComboBox cboXAlign;
                        private System.Windows.Forms.Label lblXAlign;
                        private System.Windows.Forms.Label lblYAlign;
                        private System.Windows.Forms.DomainUpDown dudExpMax;
                        private System.Windows.Forms.DomainUpDown dudExpMin;
                        private System.Windows.Forms.Label lblExpMax;
                        private System.Windows.Forms.Label lblExpMin;
                        private System.Windows.Forms.Label Label4;
                        private System.Windows.Forms.CheckBox chkPic_4;
                        private System.Windows.Forms.ComboBox cboCont_4;
                        private System.Windows.Forms.Label lblOutSimple_4;
                        private System.Windows.Forms.Label lblOutSimpleCapt_4;
                        private System.Windows.Forms.Button cmdOutSimple_4;
                        private System.Windows.Forms.Label lblPicSizeUnit;
                        private System.Windows.Forms.TextBox txtPicSizeY;
                        private System.Windows.Forms.TextBox txtPicSizeX;
                        private System.Windows.Forms.Label lblPicSizeTimes;
                        private System.Windows.Forms.Label lblSimplePicSizeCapt;
                        private System.Windows.Forms.TextBox txtSimplePicSizeY;
                        private System.Windows.Forms.TextBox txtSimplePicSizeX;
                        private System.Windows.Forms.Label lblSimplePicSizeTimes;
                        private System.Windows.Forms.Label lblContTitle;
                        private System.Windows.Forms.ComboBox cboContMaster;
                        private System.Windows.Forms.Label lblContMaster;
                        private System.Windows.Forms.Label lblPicLayout;
                        private System.Windows.Forms.ComboBox cboPicLayout;
                        private System.Windows.Forms.TabPage tpgTiming;
                        private System.Windows.Forms.Panel pnlDuration;
                        private System.Windows.Forms.Label lblAddDurationPerChar_2;
                        private System.Windows.Forms.Label lblAddDurationPerChar_1;
                        private System.Windows.Forms.Label lblAddDurationPerCharUnit_2;
                        private System.Windows.Forms.TextBox txtAddDurationPerChar_2;
                        private System.Windows.Forms.Label lblAddDurationPerCharUnit_1;
                        private System.Windows.Forms.TextBox txtAddDurationPerChar_1;
                        private System.Windows.Forms.Label lblDurationUnitPause;
                        private System.Windows.Forms.TextBox txtDurationPause;
                        private System.Windows.Forms.Label lblDurationUnit_4;
                        private System.Windows.Forms.TextBox txtDuration_4;
                        private System.Windows.Forms.Label lblDurationUnit_3;
                        private System.Windows.Forms.TextBox txtDuration_3;
                        private System.Windows.Forms.Label lblDurationUnit_2;
                        private System.Windows.Forms.TextBox txtDuration_2;
                        private System.Windows.Forms.Label lblDurationUnit_1;
                        private System.Windows.Forms.TextBox txtDuration_1;
                        private System.Windows.Forms.Label lblTimingTitle;
                        private System.Windows.Forms.Label lblDurationCapt_4;
                        private System.Windows.Forms.Label lblDurationCapt_3;
                        private System.Windows.Forms.Label lblDurationCapt_2;
                        private System.Windows.Forms.Label lblDurationCapt_1;
                        private System.Windows.Forms.Label Label3;
                        private System.Windows.Forms.Label lblVideoFrameRateCapt;
                        private System.Windows.Forms.Label lblVideoFrameRateUnit;
                        private System.Windows.Forms.TextBox txtVideoFrameRate;
                        private System.Windows.Forms.Panel pnlAudio;
                        private System.Windows.Forms.CheckBox chkAudioWrd_1;

                        /// <summary>
                        /// These four arrays are also indexed by language number 1 or 2; the
                        /// constructor fills only those slots, and slot 0 of each remains null.
                        /// </summary>
                        private System.Windows.Forms.CheckBox[] chkAudioWrd = new CheckBox[3];
                        private System.Windows.Forms.CheckBox[] chkAudioPhr = new CheckBox[3];
                        private System.Windows.Forms.CheckBox[] chkAudioForm = new CheckBox[3];
                        private System.Windows.Forms.CheckBox[] chkAudioComment = new CheckBox[3];
                        private System.Windows.Forms.Label lblAudioTitle_1;
                        private System.Windows.Forms.CheckBox chkAudioComment_1;
                        private System.Windows.Forms.CheckBox chkAudioForm_1;
                        private System.Windows.Forms.CheckBox chkAudioPhr_1;
                        private System.Windows.Forms.CheckBox chkAudioComment_2;
                        private System.Windows.Forms.CheckBox chkAudioForm_2;
                        private System.Windows.Forms.CheckBox chkAudioPhr_2;
                        private System.Windows.Forms.CheckBox chkAudioWrd_2;
                        private System.Windows.Forms.Label lblAudioTitle_2;
                        private System.Windows.Forms.Label lblAudioFormat;
                        private System.Windows.Forms.ComboBox cboAudioFormatAsStream;
                        private System.Windows.Forms.ComboBox cboAudioFormatAsFile;
                        private System.Windows.Forms.Label lblLayoutTitle;
                        private System.Windows.Forms.Panel pnlLayout;
                        private System.Windows.Forms.Panel pnlSplitVideos;
                        private System.Windows.Forms.Label lblSplitVideos;
                        private System.Windows.Forms.Label lblVideoDuration;
                        private System.Windows.Forms.Label lblVideoDurationUnit;
                        private System.Windows.Forms.TextBox txtVideoDuration;
                        /// <summary>
                        /// InitInfo indexes this array and lblAudioTitle with its language number,
                        /// so passing 0 would reach the null slot and throw a
                        /// NullReferenceException.
                        /// </summary>
                        private System.Windows.Forms.Label[] lblAddDurationPerChar = new Label[3];
                        private System.Windows.Forms.Label[] lblAudioTitle = new Label[3];
                        private System.Windows.Forms.Panel pnlSplitFolders;
                        private System.Windows.Forms.Label lblBackgroundMusicVolumeUnit;
                        private System.Windows.Forms.TextBox txtBackgroundMusicVolume;
                        private System.Windows.Forms.CheckBox chkBackgroundMusic;
                        private System.Windows.Forms.CheckBox chkMixAbf;
                        private System.Windows.Forms.TextBox txtDiryVID;
                        private System.Windows.Forms.Button cmdDiryVID;

			            #endregion GUI
            #endregion Controls

        #endregion 

        #region Init

            #region New

                internal wSmartMobile(cSessionWin vSession)
                {
                    // The session must be stored first because mUI and mU are both derived from
                    // it.
                    mSession = vSession;
                    mUI = mSession.mUI;
					mU = new Core.Export.Video.uSmartMobile(mSession);

					// Creates every designer control; all later steps reference these controls, so
					// nothing that touches a control may move above this call.
					InitializeComponent();
					cMonoProblemWin.InitializeComponent2(this);
                    
                    // Each of the four simple outputs gets SetPrefs once here; the loop assumes
                    // mOutSimple holds at least miPIC_COUNT entries.
                    mOpt = new Core.Export.Video.cSmartMobileOpt();
                    for (int iOut = 0; iOut < miPIC_COUNT; iOut++)
                        mOpt.mOutSimple[iOut].SetPrefs();
                   
                    // Row order in the list is the row number: entry 0 bundles the _1 controls,
                    // entry 3 the _4 controls. Every row shares the same three callbacks
                    // ShowControls, CboCont_SelectedIndexChanged and CmdOutSimple.
                    mPics = new List<Core.Export.Video.cSmartMobilePicUI>();    
                    mPics.Add(new cSmartMobilePicWin(chkPic_1, cboCont_1, lblOutSimpleCapt_1, lblOutSimple_1, cmdOutSimple_1, lblDurationCapt_1, txtDuration_1, lblDurationUnit_1,
                        ShowControls, CboCont_SelectedIndexChanged, CmdOutSimple));
                        mPics.Add(new cSmartMobilePicWin(chkPic_2, cboCont_2, lblOutSimpleCapt_2, lblOutSimple_2, cmdOutSimple_2, lblDurationCapt_2, txtDuration_2, lblDurationUnit_2,
                        ShowControls, CboCont_SelectedIndexChanged, CmdOutSimple));
                        mPics.Add(new cSmartMobilePicWin(chkPic_3, cboCont_3, lblOutSimpleCapt_3, lblOutSimple_3, cmdOutSimple_3, lblDurationCapt_3, txtDuration_3, lblDurationUnit_3,
                        ShowControls, CboCont_SelectedIndexChanged, CmdOutSimple));
                        mPics.Add(new cSmartMobilePicWin(chkPic_4, cboCont_4, lblOutSimpleCapt_4, lblOutSimple_4, cmdOutSimple_4, lblDurationCapt_4, txtDuration_4, lblDurationUnit_4,
                        ShowControls, CboCont_SelectedIndexChanged, CmdOutSimple));

                    // The simple-tab X and Y fields get exactly the same numeric arguments as the
                    // complex-tab fields below, so both tabs behave alike; changing one pair
                    // without the other makes them diverge.
                    mTxtSimplePicSizeX = new cTxtNumWin(txtSimplePicSizeX, true, true, true, 40, 1600, 10, 100, 320, false, "", "");

                    mTxtSimplePicSizeY = new cTxtNumWin(txtSimplePicSizeY, true, true, true, 30, 1200, 10, 100, 240, false, "", "");

                    mTxtPicSizeX = new cTxtNumWin(txtPicSizeX, true, true, true, 40, 1600, 10, 100, 320, false, "", "");

                    mTxtPicSizeY = new cTxtNumWin(txtPicSizeY, true, true, true, 30, 1200, 10, 100, 240, false, "", "");

                    mTxtFolderNum = new cTxtNumWin(txtFolderNum, true, true, true, 0, 1000000000, 1, 10, 1, false, "", "");

                    mTxtFolderSize = new cTxtNumWin(txtFolderSize, true, true, true, 10, 100000, 10, 100, 250, false, "", "");

                    mTxtVideoDuration_min = new cTxtNumWin(txtVideoDuration, true, true, true, 1, 120, 1, 10, 60, false, "", "");

                    // This wrapper sits on a DomainUpDown rather than a TextBox, and it takes
                    // SizeMin and SizeMax of Core.gM.mFontSizes where the text fields take fixed
                    // numbers. The same font-size set fills the up-down lists through FillDud
                    // further down.
                    mDudExpMin = new cTxtNumWin(dudExpMin, false, true, true, Core.gM.mFontSizes.SizeMin, Core.gM.mFontSizes.SizeMax, 1d, 3d, 8d, true, "", "", false, -1, false);

                    mDudExpMax = new cTxtNumWin(dudExpMax, false, true, true, Core.gM.mFontSizes.SizeMin, Core.gM.mFontSizes.SizeMax, 1d, 3d, 24d, true, "", "", false, -1, false);

                    mTxtDurationPause = new cTxtNumWin(txtDurationPause, true, true, true, 0d, 60d, 1d, 10d, 1d, false, "", "", false, 1, false);

                    // Only slots 1 and 2 get a wrapper, one per language, with different last
                    // numeric values (5 and 3); slot 0 of the array is never assigned.
                    mTxtAddDurationPerChar[1] = new cTxtNumWin(txtAddDurationPerChar_1, true, true, true, 0d, 100d, 0.1, 1d, 5d, false, "", "", false, 1, false);

                    mTxtAddDurationPerChar[2] = new cTxtNumWin(txtAddDurationPerChar_2, true, true, true, 0d, 100d, 0.1, 1d, 3d, false, "", "", false, 1, false);

                    mTxtVideoFrameRate = new cTxtNumWin(txtVideoFrameRate, true, true, true, 0.2, 50d, 0.1, 1d, 2d, false, "", "", false, 1, false);
                
                    // Mapping the designer labels into the array lets InitInfo reach them by
                    // language number instead of by name.
                    lblAddDurationPerChar[1] = lblAddDurationPerChar_1;
                    lblAddDurationPerChar[2] = lblAddDurationPerChar_2;

                    mTxtBackgroundMusicVolume = new cTxtNumWin(txtBackgroundMusicVolume, true, true, true, 0d, 50d, 1d, 10d, 20d, false, "", "", false, -1, false);

                    // Same mapping for the audio title and the four audio check-box groups, so
                    // each language's controls sit at index 1 or 2.
                    lblAudioTitle[1] = lblAudioTitle_1;
                    lblAudioTitle[2] = lblAudioTitle_2;
                    chkAudioWrd[1] = chkAudioWrd_1;
                    chkAudioWrd[2] = chkAudioWrd_2;
                    chkAudioPhr[1] = chkAudioPhr_1;
                    chkAudioPhr[2] = chkAudioPhr_2;
                    chkAudioForm[1] = chkAudioForm_1;
                    chkAudioForm[2] = chkAudioForm_2;
                    chkAudioComment[1] = chkAudioComment_1;
                    chkAudioComment[2] = chkAudioComment_2;

                    // The selector is kept only in a local variable; its sole reference leaves the
                    // constructor through the New2 call, together with the SelectionChanged
                    // callback bound to cboLearnSys.
                    Core.Training.Sys.cSystemsSelUI lLearnSys = new Training.Sys.cSystemsSelWin(cboLearnSys, true, SelectionChanged);
                    // Each resource text is a '#'-separated list of three entries with a German
                    // fallback; the two alignment combos pass 2 as the last argument while the
                    // layout combo passes 0.
                    gF.CboFill(cboXAlign, mUI.Res(8705, "Linksbündig#Rechtsbündig#Zentriert"), 2);
                    gF.CboFill(cboYAlign, mUI.Res(8706, "Oben#Unten#Zentriert"), 2);
                    gF.CboFill(cboPicLayout, mUI.Res(9364, "Ein Textfeld#Zwei Textfelder untereinander#Zwei Textfelder nebeneinander"), 0);

                // Both format combos get the same FormatItems list and then have "PNG" chosen by
                // SetCbo, so the simple and complex tabs start on the same format.
                gF.CboFill(cboSimpleFormat, Core.Export.Video.uSmartMobile.FormatItems(mUI), -1);
                gF.CboFill(cboFormat, Core.Export.Video.uSmartMobile.FormatItems(mUI), -1);
                gF.SetCbo(cboSimpleFormat, "PNG", true);
                gF.SetCbo(cboFormat, "PNG", true);

                // Fills both up-downs from the same font-size set whose SizeMin and SizeMax were
                // handed to their wrappers above.
                Vok.GUI.Win.VEntry.Sty.cFontSizesWin.FillDud(dudExpMin, Core.gM.mFontSizes);
                Vok.GUI.Win.VEntry.Sty.cFontSizesWin.FillDud(dudExpMax, Core.gM.mFontSizes);

                
                // From here on, size changes see the early-init state reported by cMonoProblemWin
                // instead of false; the flag is only forced to true at the end of the constructor.
                mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

				mControlsV7 = new cControlsV7Win(this, null);

				// Resource texts, tooltips and colours are applied to the whole control tree, so
				// this has to follow InitializeComponent and the creation of every wrapper.
				cUIWin.Res(mSession, this, this.ToolTip1, Core.cForms.nForm.SmartMobile);
				mSession.W.ResolveColors(this, Core.cForms.nForm.SmartMobile);

				// With the V7 skin the back colour set by ResolveColors is overridden.
				if (Core.gM.Skin.V7)
					this.BackColor = Vok.GUI.Win.UI.cSkinWin.moOUTPUT_CONTENT_BACK;

					// Clearing first keeps designer items out of the list. Setting SelectedIndex
					// to 0 throws ArgumentOutOfRangeException if FolderNameList is empty.
					cboFolderElement.Items.Clear();
					cboFolderElement.Items.AddRange(mU.FolderNameList);
					cboFolderElement.SelectedIndex = 0;
                    lblFolderElementInfo.Text = mUI.Res(8716, "Damit Sie nicht jede Lektion einzeln benennen müssen, können Sie ein Schema eingeben, nach dem die Lektionsnamen erstellt werden, d.h. eine beliebige Kombination aus Text und Platzhaltern.") + " " + mUI.Res(8717, "Der+V+trainer löst die Platzhalter automatisch auf:");
                    lblFolderNumInfo.Text = Core.gV.Tx(mUI.Res(8718, "Hinweis: Verwenden Sie einen Backslash \\ um die Dateien in Unterordner speichern zu lassen, z.B. '~1\\~2'."), new string[]{mU.msFOLDER_NAME_TAG_VF_SHORT, mU.msFOLDER_NAME_TAG_NUM}) + " " + mUI.Res(8719, "Verwenden Sie den Platzhalter <fortlaufende Nummer>, damit die Lektionen in der richtigen Reihenfolge bleiben.") + " " + mUI.Res(8720, "Die fortlaufende Nummer wird bei jedem Speichervorgang automatisch erhöht.");
                    lblSortInfo.Text = mUI.Res(8721, "Klicken Sie am rechten Bildrand auf 'Sortierung ändern', um die Reihenfolge festzulegen, in der die ausgewählten V+einträge angezeigt werden.");
                    lblLearnSysInfo.Text = mUI.Res(8722, "Hinweis: Das Lernsystem sorgt dafür, dass die V+einträge - ähnlich wie beim Trainingstyp Superlearning - innerhalb einer Lektion mehrfach angezeigt und dadurch besser behalten werden.");
                // The layout label and combo appear only when the SmartMobilePicLayout access flag
                // is set, and pnlLayout is moved up or down to close or open their row.
                lblPicLayout.Visible = Core.gM.mAccess.SmartMobilePicLayout;
                cboPicLayout.Visible = Core.gM.mAccess.SmartMobilePicLayout;
                // Places the panel so that a point lblExpMin.Top below its top lands 28 scaled
                // pixels under lblPicLayout.Top when the layout row is visible, or at
                // lblPicLayout.Top when it is hidden. Example: lblPicLayout.Top 100, lblExpMin.Top
                // 20 and Pix(28) returning 28 give Top 108, or 80 with the flag off.
                pnlLayout.Top = lblPicLayout.Top + (Core.gM.mAccess.SmartMobilePicLayout ? Core.cOS.Pix(28) : Core.cOS.Pix(0)) - lblExpMin.Top;

                // The graph uses the shared tooltip and the TrainPicSys colour from the session,
                // centred horizontally in picLearnSys.
                Training.Sys.cGraphWinBase lLearnSysGraph = Vok.GUI.Win.UI.cSkinWin.CreateGraph(picLearnSys, ToolTip1, mSession.mColors.Col(Core.UI.cColors.nType.TrainPicSys), Training.Sys.cGraphWinBase.nContentAlignX.Center);

                // Runs only after the picture rows, the selector and the graph all exist, since mU
                // receives all three here.
                mU.New2(mPics, lLearnSys, lLearnSysGraph);

                // Construction is finished, so later Size and ClientSize assignments are passed on
                // as post-initialisation changes.
                mbInitializeDone = true;
                }

                /// <summary>
                /// Called on every Show. The complex-tab combo gets items built with true, the
                /// simple-tab combo items built with false, and both start at index 0.
                /// </summary>
                private void InitContMaster()
                {
                    gF.CboFill(cboContMaster, mU.CboContMasterItems(true), 0);
                    gF.CboFill(cboSimpleContMaster, mU.CboContMasterItems(false), 0);
                }

                /// <summary>
                /// Items are cleared first because this runs on every Show. Without that, the lists
                /// would grow each time. The file list also offers PCM_11025_8 as its first choice.
                /// </summary>
                private void InitAudioFormat()
                {
                    cboAudioFormatAsStream.Items.Clear();
                    cboAudioFormatAsStream.Items.Add(new Core.Export.Video.cSmartMobileAudioFormat(Core.Export.Video.cSmartMobileAudioFormat.nType.MP3, mUI));
                    cboAudioFormatAsStream.Items.Add(new Core.Export.Video.cSmartMobileAudioFormat(Core.Export.Video.cSmartMobileAudioFormat.nType.PCM_44100_16, mUI));
                    cboAudioFormatAsStream.Items.Add(new Core.Export.Video.cSmartMobileAudioFormat(Core.Export.Video.cSmartMobileAudioFormat.nType.PCM_22050_16, mUI));
                    cboAudioFormatAsStream.Items.Add(new Core.Export.Video.cSmartMobileAudioFormat(Core.Export.Video.cSmartMobileAudioFormat.nType.PCM_11025_16, mUI));
                    cboAudioFormatAsFile.Items.Clear();
                    cboAudioFormatAsFile.Items.Add(new Core.Export.Video.cSmartMobileAudioFormat(Core.Export.Video.cSmartMobileAudioFormat.nType.PCM_11025_8, mUI));
                    cboAudioFormatAsFile.Items.Add(new Core.Export.Video.cSmartMobileAudioFormat(Core.Export.Video.cSmartMobileAudioFormat.nType.MP3, mUI));
                    cboAudioFormatAsFile.Items.Add(new Core.Export.Video.cSmartMobileAudioFormat(Core.Export.Video.cSmartMobileAudioFormat.nType.PCM_44100_16, mUI));
                    cboAudioFormatAsFile.Items.Add(new Core.Export.Video.cSmartMobileAudioFormat(Core.Export.Video.cSmartMobileAudioFormat.nType.PCM_22050_16, mUI));
                    cboAudioFormatAsFile.Items.Add(new Core.Export.Video.cSmartMobileAudioFormat(Core.Export.Video.cSmartMobileAudioFormat.nType.PCM_11025_16, mUI));
                }

                /// <summary>
                /// Called twice per Show, once per language, so the reading-time label and audio
                /// title pick up the current language captions; viILang must be 1 or 2 to hit a
                /// filled array slot.
                /// </summary>
                private void InitInfo(int viILang, string vsILangCapt)
                {
                    lblAddDurationPerChar[viILang].Text = Core.gV.Tx(mUI.Res(9365, "Zusätzliche Lesezeit ~1:"), new string[]{vsILangCapt});
                    lblAudioTitle[viILang].Text = Core.gV.Tx(mUI.Res(9366, "In ~1 vorsprechen:"), new string[]{vsILangCapt});
                }

                /// <summary>
                /// Clearing the page collection only detaches the pages; the TabPage objects stay
                /// in their fields, so a later Show can attach the other set. The complex set is
                /// always content, system, format, folder in that order, while the simple set is
                /// the single tpgSimple page.
                /// </summary>
                private void InitTab(bool vbComplex)
                {
                if (vbComplex)
                {
                    tabSmartMobile.TabPages.Clear();
                    tabSmartMobile.TabPages.Add(tpgContent); 
                    tabSmartMobile.TabPages.Add(tpgSys);
                    tabSmartMobile.TabPages.Add(tpgFormat);
                    tabSmartMobile.TabPages.Add(tpgFolder);
                    
                }
                else
                {
                    tabSmartMobile.TabPages.Clear();
                   tabSmartMobile.TabPages.Add(tpgSimple);
                }
                }

            
		#endregion New


        #region Show

			/// <summary>
			/// The order of steps matters: the arguments are stored, the file list and mU are
			/// prepared, the per-show lists and captions are rebuilt, values are loaded, and only
			/// then are controls shown and the panel displayed.
			/// </summary>
			internal void Show(IwOutputFrame vwOutputFrame, Core.Export.Video.uSmartMobile.cShowArgs vArgs)
			{
			    mwOutputFrame = vwOutputFrame;
				mShowArgs = vArgs;

                // The file list is bound to this session and to LoadSettings and SaveSettings as
                // its load and save callbacks before anything else reads settings.
                vArgs.mFileList.Initialize(mSession, Core.Settings.cFileList.nType.ExportPic, LoadSettings, SaveSettings);

                // Runs before the Init calls below, so mU has seen this call's arguments before it
                // supplies the content-master items.
                mU.PrepareShow(vArgs);
				
                InitContMaster();
				InitAudioFormat();
                InitInfo(1, vArgs.Lang1Caption);
                InitInfo(2, vArgs.Lang2Caption);
                // The tab set follows the session's current SmartMobileComplex flag, so it can
                // switch between two Show calls.
                InitTab(mSession.mShow.SmartMobileComplex);
                // mU fills the shared mOpt before FromOpt copies it into the controls. FromWinOpt
                // runs after FromOpt, so for any control both touch, the window-option value is
                // the one left.
                mU.InitPicsOutSimple(mOpt);
				mU.InitOptions(mOpt);
                FromOpt(mOpt);
				FromWinOpt(mSession.mWinOpt.mSmartMobile);

				// Defaults are applied only to empty fields, so values restored from options
				// survive; the picture and video folders fall back to the same DefaultDiry.
				if (string.IsNullOrEmpty(txtFolderName.Text))
					txtFolderName.Text = mU.DefaultFolder;
                if (string.IsNullOrEmpty(txtDiryPIC.Text))
					txtDiryPIC.Text = mU.DefaultDiry;
                if (string.IsNullOrEmpty(txtDiryVID.Text))
					txtDiryVID.Text = mU.DefaultDiry;

                // Runs after all values are loaded so control visibility reflects the final state.
                ShowControls();
                // Only the complex set contains tpgContent; in simple mode tpgSimple is the only
                // page, so no selection is needed.
                if (mSession.mShow.SmartMobileComplex)
                    gF.SetTab(tabSmartMobile, tpgContent);

                // The panel is handed to the session together with mU; mU.EndShow follows this
                // call.
                mSession.W.ShowExportForm(Core.cForms.nForm.SmartMobile, this, mU, this);

                mU.EndShow();
		
            }


            /// <summary>
            /// Declared with new, so it only runs when the reference is typed as wSmartMobile;
            /// through a Control or UserControl reference the base property is used and the
            /// auto-scale call is skipped. The setter reports the new size before assigning it.
            /// </summary>
            public new System.Drawing.Size Size
            {
                get
                {
                    return base.Size;

                }
                set
                {
                    mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, Core.cForms.nForm.SmartMobile);
                    base.Size = value;
                }
            }

            /// <summary>
            /// Same pattern as Size, with the extra false argument passed to the client-size
            /// variant.
            /// </summary>
            public new System.Drawing.Size ClientSize
            {
                get
                {
                    return base.ClientSize;
                }
                set
                {
                    mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, Core.cForms.nForm.SmartMobile, false);
                    base.ClientSize = value;
                }
            }

			/// <summary>
			/// Called from outside once the panel is visible; it restores the default cursor and
			/// points help at the SmartMobile topic.
			/// </summary>
			public void FormShown()
			{
				cFormsWin.FormShown(this, Core.cForms.nForm.SmartMobile);
				Core.gM.OS.CursorSetDefault();
				mSession.SetHelpTopic(this, Core.Info.cHelp.nTopic.SmartMobile);
			}

            /// <summary>
            /// Keys are forwarded to the output frame only after a Show has stored one; before the
            /// first Show they are dropped.
            /// </summary>
            private void Form_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (mwOutputFrame != null)
                    mwOutputFrame.GenKeyPress(e, false);
            }

            /// <summary>
            /// Hides the panel through the session using the same form identifier as Show, with
            /// false as the last argument.
            /// </summary>
            private void HideForm()
            {
                mSession.W.FormHide(this, Core.cForms.nForm.SmartMobile, false);
            }
        #endregion Show

        #endregion Init

	}
}
