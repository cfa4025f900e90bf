/*
 * Shows a panel of buttons for choosing how data is entered, and hands each choice to the core
 * object mU. The constructor builds the designer controls and registers the choice buttons in
 * mButtons. It then resolves texts and colors, calls mU.New2, and only then marks initialization
 * done. Show prepares mU, has the frame display the control, and then recomputes which buttons are
 * active and whether the upload and refresh controls are visible. Layout runs in a chain:
 * Form_Layout moves pnlContent, pnlContent_Layout places pnlInnerContent below the action line,
 * and pnlInnerContent_Layout arranges the buttons in three columns.
 */
using System;
using Vok.Core;
using Vok.Core.UI;
using Vok.GUI.Win.UI;

namespace Vok.GUI.Win.Editing
{

    /// <summary>
    /// V+datei schaffen: Art der Dateneingabe wählen
    /// </summary>
    internal class wEditType: System.Windows.Forms.UserControl, Vok.GUI.Win.Frame.IwFrameChildHideable, Vok.GUI.Win.Frame.IwFrameChild
    {

        /// <summary>
        /// Passed only to the auto-scale calls in the Size and ClientSize setters; the other calls
        /// name cForms.nForm.EditType directly, which is the same value.
        /// </summary>
        private const cForms.nForm meForm = cForms.nForm.EditType;
        /// <summary>
        /// The core-side partner. It receives every click, answers CanEditTypeBeSelected, and
        /// supplies the visibility and title of the upload and refresh controls.
        /// </summary>
        private Vok.Core.Editing.uEditType mU;

        /// <summary>
        /// Read by Form_Layout and handed to both auto-scale calls, so its value at each point of
        /// the constructor matters.
        /// </summary>
        private bool mbInitializeDone;
        private cSessionWin mSession;
        private cUI mUI;

        // UI
        private cControlsV7Win mControlsV7;

        /// <summary>
        /// Holds entries in InitButton call order; both the click lookup and RefreshButtonLayout
        /// walk this order.
        /// </summary>
        private System.Collections.Generic.List<cEditTypeButton> mButtons = new System.Collections.Generic.List<cEditTypeButton>();

        // Buttons mit Eigenfunktion
        private cButtonV7Win mCmdFileInfo;
        private cButtonV7Win mCmdStyle;
        private cButtonV7Win mCmdWikiUpload;
        private cButtonV7Win mCmdWikiRefresh;

        internal wEditType(cSessionWin vSession)
        {
            // The session is stored first because mUI and mU are both taken from or built on it.
            mSession = vSession;
            mUI = mSession.mUI;
            mU = new Vok.Core.Editing.uEditType(mSession);

            // This call is required by the designer.
            InitializeComponent();

            cMonoProblemWin.InitializeComponent2(this);
            // Until construction ends, the flag is only what the early setup reports, so Size,
            // ClientSize and Form_Layout act on partial state during the setup calls below.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

            mControlsV7 = new cControlsV7Win(this, cmdEdit, new[] { cmdDict, cmdTextFile, cmdMedia, cmdFileInfo, cmdStyle, cmdWikiUpload });

            // Edit, Dict and TextFile fill group 0, one line of three. Media alone forms group 1,
            // which starts its own line at the designer Top of cmdMedia.
            InitButton(0, cmdEdit, gM.nEditType.Edit);
            InitButton(0, cmdDict, gM.nEditType.Dict);
            InitButton(0, cmdTextFile, gM.nEditType.TextFile);

            InitButton(1, cmdMedia, gM.nEditType.Media);


            // The label is handed over with the button, and its own Click opens the same settings.
            mCmdFileInfo = new cButtonV7Win(cmdFileInfo, cButtonV7Win.nStyle.Settings, Properties.Resources.V7_Frame_Button_Settings_N,
                                        null, lblFileInfo);
            mCmdStyle = new cButtonV7Win(cmdStyle, cButtonV7Win.nStyle.Settings, Properties.Resources.V7_Frame_Button_Settings_N,
                                          null, lblStyle);

            // The upload and refresh buttons get wrappers but are not in mButtons, so
            // RefreshButtonLayout positions them separately and their clicks go to their own
            // handlers.
            mCmdWikiUpload = new cButtonV7Win(cmdWikiUpload, cButtonV7Win.nStyle.TrainType);
            mCmdWikiRefresh = new cButtonV7Win(cmdWikiRefresh, cButtonV7Win.nStyle.TrainType);

            // The first-time resolve modes are used only here. Later calls to UIChanged and
            // ColorsChanged come from outside with whatever mode the caller passes.
            UIChanged(cUI.nResolveMode.FirstTimeStoreIDs);
            ColorsChanged(cColors.nResolveMode.FirstTimeStoreColors);

            mU.New2();

            // From here on, layout events and size changes are handled in full.
            mbInitializeDone = true;
        }

        /// <summary>
        /// Ties one choice button to its layout group and the edit type it starts.
        /// </summary>
        private class cEditTypeButton
        {

            internal Int32 mjGroup;
            internal System.Windows.Forms.Button mcmd;
            internal cButtonV7Win mButton;

            internal gM.nEditType meType;



            /// <summary>
            /// The group picks the starting Top and column counter in RefreshButtonLayout.
            /// </summary>
            internal cEditTypeButton(Int32 vjGroup, System.Windows.Forms.Button vcmdButton, gM.nEditType veType)
            {
                mjGroup = vjGroup;
                mcmd = vcmdButton;
                meType = veType;
                // The wrapper's Active flag is what cmdMisc_Click passes on and what Show sets for
                // this button's edit type.
                mButton = new cButtonV7Win(vcmdButton, cButtonV7Win.nStyle.TrainType);
            }
        }

        private void InitButton(Int32 vjGroup, System.Windows.Forms.Button vcmdButton, gM.nEditType veType)
        {

            // The entry is added before Click is wired, so a click always finds its entry in the
            // list.
            mButtons.Add(new cEditTypeButton(vjGroup, vcmdButton, veType));

            // All choice buttons share one handler, which finds its entry by comparing the sender.
            vcmdButton.Click += new System.EventHandler(cmdMisc_Click);
        }

        /// <summary>
        /// Searches mButtons linearly for the entry whose button is the sender; if none matches,
        /// the click does nothing.
        /// </summary>
        private void cmdMisc_Click(System.Object sender, System.EventArgs e)
        {
            cEditTypeButton lButton;

            foreach (var currentLButton in mButtons)
            {
                lButton = currentLButton;
                if (lButton.mcmd == sender)
                {
                    // Inactive buttons still raise Click; the active state is passed on, so mU
                    // decides what an inactive choice does.
                    mU.CmdContinue(lButton.mButton.Active, lButton.meType);
                    break;
                }
            }

        }

        internal void Show(Vok.Core.Editing.uEditType.cShowArgs vArgs)
        {
            // Must run before the frame shows the control and before the CanEditTypeBeSelected
            // queries below.
            mU.PrepareShow(vArgs);



            // The frame is asked to show the control before the active states below are set, so
            // the buttons briefly keep their states from the previous Show.
            mSession.W.ShowFrameChildForm(cForms.nForm.EditType, this, mU, this);

            foreach (var currentLButton in mButtons)
            {
                var lButton = currentLButton;
                // Active states are recomputed on each Show, after mU has been prepared with the
                // new arguments.
                lButton.mButton.Active = mU.CanEditTypeBeSelected(lButton.meType);
            }

            // The two settings buttons are checked against FileInfo and Style. They are not in
            // mButtons, so RefreshButtonLayout never moves them and they keep their designer
            // bounds.
            mCmdFileInfo.Active = mU.CanEditTypeBeSelected(gM.nEditType.FileInfo);
            mCmdStyle.Active = mU.CanEditTypeBeSelected(gM.nEditType.Style);

            // Vok3-Upload?
            lblWikiUpload.Visible = mU.WikiUploadVisible;
            cmdWikiUpload.Visible = mU.WikiUploadVisible;

            // Vok3-Refresh?
            lblWikiRefresh.Visible = mU.WikiRefreshVisible;
            // The designer text "#" is only a placeholder; each Show replaces it with the title
            // from mU.
            lblWikiRefresh.Text = mU.WikiRefreshTitle;
            cmdWikiRefresh.Visible = mU.WikiRefreshVisible;

        }

        /// <summary>
        /// Declared with new rather than override, so the auto-scale step runs only when Size is
        /// set through a wEditType reference, not through a Control or UserControl reference.
        /// </summary>
        public new System.Drawing.Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // The auto-scale mode is set for the new size before the base size is assigned.
                mSession.W.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm);
                base.Size = value;
            }
        }
        new public System.Drawing.Size ClientSize
        {
            get
            {

                return base.ClientSize;
            }
            set
            {
                // Same rule as Size: scale mode first, then the base value.
                mSession.W.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
                base.ClientSize = value;
            }
        }


        /// <summary>
        /// Reapplies the localized texts and tooltips of this control through cUIWin.Res, after mU
        /// has updated its own UI state.
        /// </summary>
        internal void UIChanged(cUI.nResolveMode veMode)
        {
            // Reread from the session, which may hold a different UI object by now.
            mUI = mSession.mUI;
            mU.UIChanged2();
            cUIWin.Res(mSession, this, ToolTip1, cForms.nForm.EditType, veMode, null);
        }



        /// <summary>
        /// The fixed skin colors are assigned first; ResolveColors then handles the rest of the
        /// control for the given mode.
        /// </summary>
        internal void ColorsChanged(cColors.nResolveMode veMode)
        {
            // Colors
            BackColor = cSkinWin.moCONTENT_BACK;
            pnlContent.BackColor = cSkinWin.moCONTENT_BACK;

            lblAction.ForeColor = cSkinWin.moGRAY_TEXT;
            lblLinAction.BackColor = cSkinWin.moACTION_LINE;

            lblEdit.ForeColor = cSkinWin.moGRAY_TEXT;
            lblSettings.ForeColor = cSkinWin.moGRAY_TEXT;
            lblWikiUpload.ForeColor = cSkinWin.moGRAY_TEXT;
            lblWikiRefresh.ForeColor = cSkinWin.moGRAY_TEXT;

            mSession.W.ResolveColors(this, cForms.nForm.EditType, veMode);

        }



        public void FormShown()
        {
            cFormsWin.FormShown(this, cForms.nForm.EditType);
            mSession.SetHelpTopic(this, Vok.Core.Info.cHelp.nTopic.EditType);
        }


        /// <summary>
        /// Keys are passed to the frame's core object, and its return value decides whether the key
        /// counts as handled.
        /// </summary>
        public void Form_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = mSession.W.WFrame.mU.GenKeyPress(e.KeyChar, false);
        }

        public void Form_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        public void Form_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// First link of the layout chain: placing pnlContent triggers pnlContent_Layout, which in
        /// turn triggers the button layout.
        /// </summary>
        private void Form_Layout(System.Object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            // Skip layout while constructing and for layout events that do not concern this
            // control.
            if (!mbInitializeDone || !gF.LayoutAffectsControl(e, this))
                return;

            cSkinWin.MovePnlContent(this, pnlContent);
        }

        private void Form_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            mSession.mHelp.ShowHint(mSession, false);
            // Cancelling stops the default Windows Forms help handling after the hint has been
            // shown.
            e.Cancel = true;
        }


        /// <summary>
        /// Shared by HideUserControl and Cancel, so both leave the control the same way.
        /// </summary>
        private void HideForm()
        {
            mSession.W.FormHide(this, cForms.nForm.EditType, false);
        }

        /// <summary>
        /// Hides the base property with new; callers that reach it through a base-class reference
        /// do not get this null.
        /// </summary>
        public new System.Windows.Forms.MenuStrip MainMenuStrip
        {
            get
            {
                // This control brings no menu of its own into the frame.
                return null;
            }
        }

        /// <summary>
        /// At a Pix factor of 1, lPause starts at 46. The action line ends at 60 + 1 = 61, so 61 +
        /// 46 = 107 is the designer Top of pnlInnerContent. If pnlContent is 400 high, 61 + 46 +
        /// 319 = 426 exceeds 400, and lPause becomes max(400 - 319 - 61, 0) = 20.
        /// </summary>
        private void pnlContent_Layout(System.Object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            int lPause = cOS.Pix(46);

            // Falls Buttons zu hoch liegen, Höhenstaffelung verringern

            if (lblLinAction.Bottom + lPause + pnlInnerContent.Height > pnlContent.Height)
            {
                // Shrink the gap so the inner panel still fits below the action line, but never
                // below 0; if the panel is taller than the space left, it overflows at the bottom.
                lPause = Math.Max(pnlContent.Height - (pnlInnerContent.Height) - lblLinAction.Bottom, 0);
            }

            // At a Pix factor of 1, with the design line running 20..810, this gives left 138 and
            // width 810 - 118 - 138 = 554, the designer bounds of pnlInnerContent.
            int lDeltaLinActionRight = cOS.Pix(118);
            int lLeft = lblLinAction.Left + lDeltaLinActionRight;
            int lWidth = lblLinAction.Right - lDeltaLinActionRight - lLeft;

            // Below 224 the panel keeps its last bounds instead of being squeezed.
            if (lWidth < 224)
                return;

            // Only left, top and width change; the height stays at its designer value, which the
            // gap test above relies on.
            pnlInnerContent.SetBounds(lLeft, lblLinAction.Bottom + lPause, lWidth, pnlInnerContent.Height);

        }

        /// <summary>
        /// Fires when SetBounds in pnlContent_Layout changes the panel, so a width change
        /// redistributes the buttons.
        /// </summary>
        private void pnlInnerContent_Layout(System.Object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            RefreshButtonLayout();
        }


        private void RefreshButtonLayout()
        {
            // groß genug?
            int lDistLeft = cOS.Pix(12);
            int lDistRight = lDistLeft; // wichtig: lDistRight =/ lDistLeft, da sonst Button-Abstand zu unterschiedlich
            // At a Pix factor of 1, the designer width of 554 gives 554 - 12 - 12 = 530, the width
            // used in the column example below.
            int lWidth = pnlInnerContent.Width - lDistLeft - lDistRight;
            // Too narrow panels keep the previous button bounds.
            if (lWidth < 200)
                return;

            // Marge

            int lDist = gV.MinMaxInt(lWidth / 40, 12, 20);

            // Verteilung der Buttons fesstsetzen

            int lVDist = 10;
            // Three equal columns share the width minus two gaps; for width 530, (530 - 26) / 3 =
            // 168, so columns start at 12, 193 and 374.
            int lcols = ((lWidth - 2 * lDist) / 3);
            // Button height is scaled by Pix but the row gap lVDist is not. At factor 1 rows are
            // 70 apart, so a fourth group 0 button would sit at 42 + 70 = 112.
            int lHeight = cOS.Pix(60);

            // Each group starts at the designer Top of its first button, so moving cmdEdit or
            // cmdMedia in the designer moves its whole group; groups may only be 0 or 1, as these
            // arrays have two slots.
            int[] tops = new[]{cmdEdit.Top, cmdMedia.Top};
            int[] lCol = new int[2];
            int[] lLine = new int[2];

            // Buttons are placed in mButtons order, so the order of the InitButton calls fixes
            // their left-to-right, then top-to-bottom, position; every third button of a group
            // starts a new line.
            foreach (var currentLButton in mButtons)
            {
                var lCurrButton = currentLButton;
                int ljGroup = lCurrButton.mjGroup;

                // With the 530 example, the third button in a group gets column 2: 12 + (168 + 13)
                // * 2 = 374.
                int lLeft = lDistLeft + (lcols + lDist) * lCol[ljGroup];
                int lTop = tops[ljGroup] + (lHeight + lVDist) * lLine[ljGroup];

                lCurrButton.mcmd.SetBounds(lLeft, lTop, lcols, lHeight);

                // After the third column the counter wraps to 0 and the line counter moves the
                // next button one row down.
                lCol[ljGroup] += 1;
                if (lCol[ljGroup] >= 3)
                {
                    lCol[ljGroup] = 0;
                    lLine[ljGroup] += 1;
                }
            }

            // The upload and refresh buttons take the third column width but keep their designer
            // Top.
            int lWikiUploadLeft = lDistLeft + (lcols + lDist) * 2; // 3. Spalte

            // The labels are moved only horizontally, so they keep their designer Top above the
            // buttons.
            lblWikiUpload.Left = lWikiUploadLeft;
            cmdWikiUpload.SetBounds(lWikiUploadLeft, cmdWikiUpload.Top, lcols, lHeight);

            lblWikiRefresh.Left = lWikiUploadLeft;
            cmdWikiRefresh.SetBounds(lWikiUploadLeft, cmdWikiRefresh.Top, lcols, lHeight);
        }

        /// <summary>
        /// Reached from both the button and the lblFileInfo label. The active flag is passed on so
        /// mU decides what an inactive choice does.
        /// </summary>
        private void cmdFileInfo_Click(System.Object sender, System.EventArgs e)
        {
            mU.CmdContinue(mCmdFileInfo.Active, gM.nEditType.FileInfo);
        }

        /// <summary>
        /// Reached from both cmdStyle and lblStyle, with the same handling of the active flag as
        /// the file info choice.
        /// </summary>
        private void cmdStyle_Click(System.Object sender, System.EventArgs e)
        {
            mU.CmdContinue(mCmdStyle.Active, gM.nEditType.Style);
        }

        /// <summary>
        /// Wired to cmdWikiUpload only; the refresh button has its own handler below.
        /// </summary>
        private void cmdWikiUploadOrRefresh_Click(System.Object sender, System.EventArgs e)
        {
            mU.CmdWikiUpload();
        }

        private void cmdWikiRefresh_Click(System.Object sender, System.EventArgs e)
        {
            mU.CmdWikiRefresh();
        }


        public void HideUserControl()
        {
            HideForm();
        }

        public void Cancel(bool vbEndProgram = false)
        {
            HideForm();
        }

        #region Windows Form-Designer generierter Code
        //Das folgende Prozedur ist für den Windows Form-Designer erforderlich
        //Sie kann mit dem Windows Form-Designer modifiziert werden.
        //Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        protected override void Dispose(bool disposing)
        {
            // Designer pattern: owned components are released only on an explicit dispose, not
            // during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Erforderlich für den Windows Form-Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip ToolTip1;

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lblLinAction;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.Label lblEdit;

        private System.Windows.Forms.Button cmdMedia;
        private System.Windows.Forms.Button cmdTextFile;
        private System.Windows.Forms.Button cmdDict;
        private System.Windows.Forms.Button cmdEdit;
        private System.Windows.Forms.Button cmdStyle;
        private System.Windows.Forms.Button cmdFileInfo;

        private System.Windows.Forms.Label lblStyle;
        private System.Windows.Forms.Label lblFileInfo;
        private System.Windows.Forms.Label lblWikiUpload;
        private System.Windows.Forms.Button cmdWikiUpload;
        /// <summary>
        /// The upload and refresh buttons sit at almost the same designer spot, and their labels
        /// share one spot. Show sets their visibility from mU, and both start hidden.
        /// </summary>
        private System.Windows.Forms.Button cmdWikiRefresh;
        private System.Windows.Forms.Label lblWikiRefresh;
        private System.Windows.Forms.Panel pnlInnerContent;
        //HINWEIS: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
        //Sie kann mit dem Windows Form-Designer modifiziert werden.
        //Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdWikiUpload = new System.Windows.Forms.Button();
            this.cmdWikiRefresh = new System.Windows.Forms.Button();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlContent.Layout += new System.Windows.Forms.LayoutEventHandler(this.pnlContent_Layout);
            this.pnlInnerContent = new System.Windows.Forms.Panel();
            this.pnlInnerContent.Layout += new System.Windows.Forms.LayoutEventHandler(this.pnlInnerContent_Layout);
            this.lblWikiRefresh = new System.Windows.Forms.Label();
            this.lblWikiUpload = new System.Windows.Forms.Label();
            this.lblStyle = new System.Windows.Forms.Label();
            this.lblFileInfo = new System.Windows.Forms.Label();
            this.cmdStyle = new System.Windows.Forms.Button();
            this.cmdFileInfo = new System.Windows.Forms.Button();
            this.lblSettings = new System.Windows.Forms.Label();
            this.lblEdit = new System.Windows.Forms.Label();
            this.cmdMedia = new System.Windows.Forms.Button();
            this.cmdTextFile = new System.Windows.Forms.Button();
            this.cmdDict = new System.Windows.Forms.Button();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.lblLinAction = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.pnlContent.SuspendLayout();
            this.pnlInnerContent.SuspendLayout();
            this.SuspendLayout();
            //
            //cmdWikiUpload
            //
            this.cmdWikiUpload.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdWikiUpload.Location = new System.Drawing.Point(324, 243);
            this.cmdWikiUpload.Name = "cmdWikiUpload";
            this.cmdWikiUpload.Size = new System.Drawing.Size(150, 60);
            this.cmdWikiUpload.TabIndex = 35;
            this.cmdWikiUpload.Text = "Upload§10348§";
            this.ToolTip1.SetToolTip(this.cmdWikiUpload, "V+datei im Internet veröffentlichen§10349§");
            this.cmdWikiUpload.UseMnemonic = false;
            this.cmdWikiUpload.Visible = false;
            this.cmdWikiUpload.UseVisualStyleBackColor = true;
            this.cmdWikiUpload.Click += new System.EventHandler(this.cmdWikiUploadOrRefresh_Click);
            //
            //cmdWikiRefresh
            //
            this.cmdWikiRefresh.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdWikiRefresh.Location = new System.Drawing.Point(324, 244);
            this.cmdWikiRefresh.Name = "cmdWikiRefresh";
            this.cmdWikiRefresh.Size = new System.Drawing.Size(150, 60);
            this.cmdWikiRefresh.TabIndex = 37;
            this.cmdWikiRefresh.Text = "Aktualisieren§10350§";
            this.ToolTip1.SetToolTip(this.cmdWikiRefresh, "V+datei im Internet aktualisieren§10351§");
            this.cmdWikiRefresh.UseMnemonic = false;
            this.cmdWikiRefresh.Visible = false;
            this.cmdWikiRefresh.UseVisualStyleBackColor = true;
            this.cmdWikiRefresh.Click += new System.EventHandler(this.cmdWikiRefresh_Click);
            //
            //pnlContent
            //
            this.pnlContent.Controls.Add(this.pnlInnerContent);
            this.pnlContent.Controls.Add(this.lblLinAction);
            this.pnlContent.Controls.Add(this.lblAction);
            this.pnlContent.Font = new System.Drawing.Font("Arial", 8.25F);
            this.pnlContent.Location = new System.Drawing.Point(4, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(832, 691);
            this.pnlContent.TabIndex = 8;
            //
            //pnlInnerContent
            //
            this.pnlInnerContent.Controls.Add(this.lblWikiRefresh);
            this.pnlInnerContent.Controls.Add(this.cmdWikiRefresh);
            this.pnlInnerContent.Controls.Add(this.lblWikiUpload);
            this.pnlInnerContent.Controls.Add(this.cmdWikiUpload);
            this.pnlInnerContent.Controls.Add(this.lblStyle);
            this.pnlInnerContent.Controls.Add(this.lblFileInfo);
            this.pnlInnerContent.Controls.Add(this.cmdStyle);
            this.pnlInnerContent.Controls.Add(this.cmdFileInfo);
            this.pnlInnerContent.Controls.Add(this.lblSettings);
            this.pnlInnerContent.Controls.Add(this.lblEdit);
            this.pnlInnerContent.Controls.Add(this.cmdMedia);
            this.pnlInnerContent.Controls.Add(this.cmdTextFile);
            this.pnlInnerContent.Controls.Add(this.cmdDict);
            this.pnlInnerContent.Controls.Add(this.cmdEdit);
            this.pnlInnerContent.Location = new System.Drawing.Point(138, 107);
            this.pnlInnerContent.Name = "pnlInnerContent";
            this.pnlInnerContent.Size = new System.Drawing.Size(554, 319);
            this.pnlInnerContent.TabIndex = 39;
            //
            //lblWikiRefresh
            //
            this.lblWikiRefresh.AutoSize = true;
            this.lblWikiRefresh.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblWikiRefresh.Location = new System.Drawing.Point(320, 209);
            this.lblWikiRefresh.Name = "lblWikiRefresh";
            this.lblWikiRefresh.Size = new System.Drawing.Size(18, 19);
            this.lblWikiRefresh.TabIndex = 38;
            this.lblWikiRefresh.Text = "#";
            this.lblWikiRefresh.Visible = false;
            //
            //lblWikiUpload
            //
            this.lblWikiUpload.AutoSize = true;
            this.lblWikiUpload.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblWikiUpload.Location = new System.Drawing.Point(320, 209);
            this.lblWikiUpload.Name = "lblWikiUpload";
            this.lblWikiUpload.Size = new System.Drawing.Size(174, 19);
            this.lblWikiUpload.TabIndex = 36;
            this.lblWikiUpload.Text = "V+datei teilen§10352§";
            this.lblWikiUpload.Visible = false;
            //
            //lblStyle
            //
            this.lblStyle.AutoSize = true;
            this.lblStyle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblStyle.Location = new System.Drawing.Point(49, 285);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(153, 19);
            this.lblStyle.TabIndex = 34;
            this.lblStyle.Text = "Schriftstile§10109§";
            this.lblStyle.Click += new System.EventHandler(this.cmdStyle_Click);
            //
            //lblFileInfo
            //
            this.lblFileInfo.AutoSize = true;
            this.lblFileInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblFileInfo.Location = new System.Drawing.Point(49, 248);
            this.lblFileInfo.Name = "lblFileInfo";
            this.lblFileInfo.Size = new System.Drawing.Size(176, 19);
            this.lblFileInfo.TabIndex = 33;
            this.lblFileInfo.Text = "Einstellungen§10110§";
            this.lblFileInfo.Click += new System.EventHandler(this.cmdFileInfo_Click);
            //
            //cmdStyle
            //
            this.cmdStyle.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdStyle.Location = new System.Drawing.Point(12, 280);
            this.cmdStyle.Name = "cmdStyle";
            this.cmdStyle.Size = new System.Drawing.Size(31, 31);
            this.cmdStyle.TabIndex = 32;
            this.cmdStyle.UseMnemonic = false;
            this.cmdStyle.UseVisualStyleBackColor = true;
            this.cmdStyle.Click += new System.EventHandler(this.cmdStyle_Click);
            //
            //cmdFileInfo
            //
            this.cmdFileInfo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdFileInfo.Location = new System.Drawing.Point(12, 243);
            this.cmdFileInfo.Name = "cmdFileInfo";
            this.cmdFileInfo.Size = new System.Drawing.Size(31, 31);
            this.cmdFileInfo.TabIndex = 31;
            this.cmdFileInfo.UseMnemonic = false;
            this.cmdFileInfo.UseVisualStyleBackColor = true;
            this.cmdFileInfo.Click += new System.EventHandler(this.cmdFileInfo_Click);
            //
            //lblSettings
            //
            this.lblSettings.AutoSize = true;
            this.lblSettings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblSettings.Location = new System.Drawing.Point(11, 209);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(214, 19);
            this.lblSettings.TabIndex = 30;
            this.lblSettings.Text = "V+datei anpassen:§10353§";
            //
            //lblEdit
            //
            this.lblEdit.AutoSize = true;
            this.lblEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblEdit.Location = new System.Drawing.Point(8, 8);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(410, 19);
            this.lblEdit.TabIndex = 29;
            this.lblEdit.Text = "V+n{{vocabulary}} eingeben und bearbeiten:§10112§";
            //
            //cmdMedia
            //
            this.cmdMedia.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdMedia.Location = new System.Drawing.Point(12, 108);
            this.cmdMedia.Name = "cmdMedia";
            this.cmdMedia.Size = new System.Drawing.Size(150, 60);
            this.cmdMedia.TabIndex = 28;
            this.cmdMedia.Text = "Medien§10113§";
            this.cmdMedia.UseMnemonic = false;
            this.cmdMedia.UseVisualStyleBackColor = true;
            //
            //cmdTextFile
            //
            this.cmdTextFile.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdTextFile.Location = new System.Drawing.Point(324, 42);
            this.cmdTextFile.Name = "cmdTextFile";
            this.cmdTextFile.Size = new System.Drawing.Size(150, 60);
            this.cmdTextFile.TabIndex = 27;
            this.cmdTextFile.Text = "Textimport§10114§";
            this.cmdTextFile.UseMnemonic = false;
            this.cmdTextFile.UseVisualStyleBackColor = true;
            //
            //cmdDict
            //
            this.cmdDict.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdDict.Location = new System.Drawing.Point(168, 42);
            this.cmdDict.Name = "cmdDict";
            this.cmdDict.Size = new System.Drawing.Size(150, 60);
            this.cmdDict.TabIndex = 26;
            this.cmdDict.Text = "Wörterbuch§10115§";
            this.cmdDict.UseMnemonic = false;
            this.cmdDict.UseVisualStyleBackColor = true;
            //
            //cmdEdit
            //
            this.cmdEdit.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cmdEdit.Location = new System.Drawing.Point(12, 42);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(150, 60);
            this.cmdEdit.TabIndex = 25;
            this.cmdEdit.Text = "Eingabe§10117§";
            this.cmdEdit.UseMnemonic = false;
            this.cmdEdit.UseVisualStyleBackColor = true;
            //
            //lblLinAction
            //
            this.lblLinAction.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblLinAction.Location = new System.Drawing.Point(20, 60);
            this.lblLinAction.Name = "lblLinAction";
            this.lblLinAction.Size = new System.Drawing.Size(790, 1);
            this.lblLinAction.TabIndex = 4;
            this.lblLinAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            //
            //lblAction
            //
            this.lblAction.BackColor = System.Drawing.Color.Transparent;
            this.lblAction.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblAction.Location = new System.Drawing.Point(20, 28);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(790, 24);
            this.lblAction.TabIndex = 3;
            this.lblAction.Text = "Wählen Sie, wie Sie Ihre V+n{{vocabulary}} eingeben wollen§10116§";
            this.lblAction.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            //
            //wEditType
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlContent);
            this.Name = "wEditType";
            this.Size = new System.Drawing.Size(840, 691);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form_KeyUp);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Form_Layout);
            this.pnlContent.ResumeLayout(false);
            this.pnlInnerContent.ResumeLayout(false);
            this.pnlInnerContent.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }

}
