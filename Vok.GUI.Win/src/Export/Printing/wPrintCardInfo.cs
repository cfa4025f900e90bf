/*
 * A modal dialog for printing the fronts and then the backs of cards over a page range, with the
 * page logic held in mU. The constructor builds mU, the page-number wrappers and the progress
 * display, then fills the duplex list. Show loads the saved option, caps the page fields, shows
 * the form modally and returns mU.Result. The print buttons call Print, which prepares mU and runs
 * pdocCard; each PrintDocument event is passed to mU, and a cancel or the end of the job leads to
 * EndPrint. EndPrint picks the front or back end routine from mU.IsPrintingFront, and
 * mbEndPrintDoneOnPageCancel keeps it from running twice for one job.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Vok.Core;
using Vok.Core.Export.Printing;
using Vok.Core.Info;
using Vok.Core.Settings;
using Vok.Core.UI;

namespace Vok.GUI.Win.Export.Printing {
    /// <summary>
    /// Dialog that prints card fronts and then backs for a page range. The print logic lives in mU;
    /// this form wires the controls and the PrintDocument events to it.
    /// </summary>
    internal class wPrintCardInfo : Form {
        /// <summary>
        /// Identifies this dialog to the session helpers used below for resources, colors,
        /// auto-scaling, activation and hiding.
        /// </summary>
        private const cForms.nForm meForm = cForms.nForm.PrintCardInfo;
        /// <summary>
        /// Set to true just before InitializeInstanceFields runs, so mU is built once per instance.
        /// </summary>
        private bool InstanceFieldsInitialized = false;

        private void InitializeInstanceFields() {
            mU = new uPrintCardInfo(mSession);
        }

        /// <summary>
        /// The form reads the page count, current page, printing side, result and swallowed-card
        /// texts back from this object.
        /// </summary>
        private uPrintCardInfo mU;
        private bool mbInitializeDone;
        /// <summary>
        /// Set when PrintPage cancels and EndPrint has already run. pdocCard_EndPrint checks it and
        /// clears it.
        /// </summary>
        private bool mbEndPrintDoneOnPageCancel;
        private cSessionWin mSession;
        private cUI mUI;
        private cControlsV7Win mControlsV7;
        private uPrintCardInfo.cShowArgs mShowArgs;

        /// <summary>
        /// Integer wrappers over the two page text boxes. Show sets their MaxValue and
        /// DefaultValue, and the print and end routines read and write IntValue.
        /// </summary>
        private cTxtNum mTxtFromPage, mTxtToPage;
        /// <summary>
        /// Draws progress into picStatus. Print resets it to 0, and it is handed to mU for each
        /// page.
        /// </summary>
        private cProgressUI mProgress;

        internal wPrintCardInfo(cSessionWin vSession) {
            mSession = vSession;
            mUI = mSession.mUI;
            // mU is built from mSession, so this must run after mSession is assigned above.
            if (!InstanceFieldsInitialized) {
                InstanceFieldsInitialized = true;
					 InitializeInstanceFields();
            }

            InitializeComponent();
            cMonoProblemWin.InitializeComponent2(this);

            mTxtFromPage = new cTxtNumWin(txtFromPage, true, true, SingularPlural, 1, -1, 1, 10, 1, false, "", "");
            mTxtToPage = new cTxtNumWin(txtToPage, true, true, SingularPlural, 1, -1, 1, 10, -1, false, "", "");

            // Handlers that check mbInitializeDone ignore events raised during setup, such as
            // filling cboDuplex. The flag only turns true once the constructor finishes.
            mbInitializeDone = cMonoProblemWin.EarlyInitializeDone;

            mProgress = new cProgressWin(picStatus, true, ToolTip1, mSession.mColors.Col(cColors.nType.SystemHighlight)
                                        , true, false);
            mControlsV7 = new cControlsV7Win(this, null, new Button[] { });

            cUIWin.Res(mSession, this, ToolTip1, meForm, mUI.Res(2860, "V+kärtchen drucken"));
            mSession.W.ResolveColors(this, meForm);
            // The designer's fixed red and white colors for the warning label are replaced with
            // the session's warning colors.
            lblSwallowed.BackColor = mSession.mColors.Col(cColors.nType.Warning);
            lblSwallowed.ForeColor = mSession.mColors.Col(cColors.nType.WarningText);

            // The three duplex choices are passed as one '#'-separated string. Filling the box can
            // raise SelectedIndexChanged, which the handler ignores while mbInitializeDone is
            // false.
            gF.CboFill(cboDuplex, mUI.Res(2861, "Einseitig drucken#Beidseitig, horizontaler Seitenwechsel#Beidseitig, vertikaler Seitenwechsel"));

            // StandardPrintController prints without the framework's status dialog. Progress is
            // shown in picStatus and the status labels instead.
            this.pdocCard.PrintController = new StandardPrintController();

            // mU.New2 runs after the controls, texts and duplex list exist, and before the flag
            // below is set.
            mU.New2();
            // From here on, the cboDuplex and chkOneByOne handlers forward changes instead of
            // ignoring them.
            mbInitializeDone = true;
        }
        /// <summary>
        /// mU.PrepareShow runs before any control is touched. The method returns only after the
        /// modal form is hidden.
        /// </summary>
        internal int Show(uPrintCardInfo.cShowArgs vArgs) {
            mShowArgs = vArgs;
            mU.PrepareShow(vArgs);
            try {
                // Restoring the check box can raise CheckStateChanged, whose handler sets the
                // range before the maxima below are updated. The assignments that follow set the
                // range again in either case.
                FromWinOpt(mSession.mWinOpt.mPrintCardInfo);

                int pageCount = vArgs.PageCount;
                // Both page fields are capped at the page count, and "to" defaults to the last
                // page.
                mTxtFromPage.MaxValue = pageCount;
                mTxtToPage.MaxValue = pageCount;
                mTxtToPage.DefaultValue = pageCount;
                // The form instance is reused between calls, so the cancel button, the progress
                // box and the warning left from an earlier run are hidden again here.
                cmdCancel.Visible = false;
                picStatus.Visible = false;
                lblSwallowed.Visible = false;
                ToolTip1.SetToolTip(lblSwallowed, "");

                // In one-by-one mode each round covers a single page, front then back, starting at
                // page 1.
                if (this.chkOneByOne.Checked) {
                    mTxtFromPage.IntValue = 1;
                    mTxtToPage.IntValue = 1;
                } else {
                    mTxtFromPage.IntValue = 1;
                    mTxtToPage.IntValue = pageCount;
                }

                lblStatus1.Text = "";
                lblStatus2.Text = "";
                // Sets the button captions for the range just chosen.
                SingularPlural();
                lblVocsOnPages.Text = vArgs.VocsOnPages(mUI);

                mSession.W.ShowModalForm(meForm, this);
                // Show blocks until the modal form is hidden, then returns mU's result. On an
                // exception during preparation it returns 0.
                return mU.Result;
            } catch (Exception e) {
                gM.ErrorMsg(mSession, gM.nErrorLevel.High, e, "", mUI.Res(2866, "Fehler{{error}} beim Vorbereiten des Druckens"));
                return 0;
            }
        }

        #region UI

        /// <summary>
        /// This hides Form.Size rather than overriding it. Only assignments through this type reach
        /// the auto-scale hook, including the designer's ClientSize assignment.
        /// </summary>
        public new Size Size {
            get {
                return base.Size;
            }
            set {
                // mbInitializeDone is false during InitializeComponent, which lets the helper tell
                // designer assignments apart from later ones.
                cFormsWin.SetAutoScaleModeOfSize(this, value, mbInitializeDone, meForm, false);
                base.Size = value;
            }
        }

        public new Size ClientSize {
            get {
                return base.ClientSize;
            }
            set {
                cFormsWin.SetAutoScaleModeOfClientSize(this, value, mbInitializeDone, meForm, false);
                base.ClientSize = value;
            }
        }

        private void Form_Activated(object sender, EventArgs e) {
            cFormsWin.FormActivated(this, meForm);
        }

        /// <summary>
        /// The cursor is reset and focus goes to the "from" field, so the user can type a page
        /// number right away.
        /// </summary>
        private void Form_Shown(object sender, EventArgs e) {
            cFormsWin.FormShown(this, meForm);
            gM.OS.CursorSetDefault();
            if (this.Visible)
                gF.SecureSetFocus(this.txtFromPage);
            mSession.SetHelpTopic(this, cHelp.nTopic.PrintCardInfo);
        }

        private void cboDuplex_SelectedIndexChanged(object sender, EventArgs e) {
            if (mbInitializeDone) {
                // Only the mode in mU changes here; the form itself adjusts no controls for the
                // duplex choice.
                mU.CboDuplex_SelectedIndexChanged();
            }
        }

        private void chkOneByOne_CheckStateChanged(object sender, EventArgs e) {
            if (!mbInitializeDone)
                return;
            // 03.10.12: soll dann automatisch die ganze Datei ausgewählt sein...
            if (this.chkOneByOne.Checked) {
                mTxtFromPage.IntValue = 1;
                mTxtToPage.IntValue = 1;
            } else {
                mTxtFromPage.IntValue = 1;
                // Turning one-by-one off selects pages 1 to mU.PageCount. Turning it on selects
                // page 1 only.
                mTxtToPage.IntValue = mU.PageCount;
            }
            SingularPlural();
        }

        private void cmdBack_Click(object sender, EventArgs e) {
            // cmdBack is hidden in the designer. It hides the form without saving the option.
            HideForm();
        }

        private void cmdOK_Click(object sender, EventArgs e) {
            // Only this close path writes the one-by-one option back to the window options.
            // Escape, the window close button and cmdBack do not save it.
            ToWinOpt(mSession.mWinOpt.mPrintCardInfo);
            HideForm();
        }

        private void cmdCancel_Click(object sender, EventArgs e) {
            Cancel();
        }

        private void cmdInfo_Click(object sender, EventArgs e) {
            // The hint is shown by mU.
            mU.CmdInfo();
        }

        private void cmdPrintFront_Click(object sender, EventArgs e) {
            // A new front pass clears the back-side status. Printing the back keeps the front's
            // page number visible.
            lblStatus2.Text = "";
            Print(true);
        }

        private void cmdPrintReverse_Click(object sender, EventArgs e) {
            Print(false);
        }

        /// <summary>
        /// Shows the cancel button and progress, normalizes the range, prepares mU for the chosen
        /// side and then runs the job. PrintDocument.Print raises BeginPrint, then
        /// QueryPageSettings and PrintPage for each page, then EndPrint, all on this thread. If
        /// Print throws, the end routine for that side resets the controls directly.
        /// </summary>
        private void Print(bool vbFront) {
            cmdCancel.Visible = true;
            mProgress.Value = 0;
            picStatus.Visible = true;
            // A reversed range is collapsed to the "from" page. From 5, to 3 prints page 5 only.
            if (mTxtToPage.IntValue < mTxtFromPage.IntValue) {
                mTxtToPage.IntValue = mTxtFromPage.IntValue;
            }
            // mU takes the page range and the side here, before any PrintDocument event fires.
            mU.PreparePrint(mTxtFromPage.IntValue, mTxtToPage.IntValue, vbFront);
            try {
                pdocCard.Print();
            } catch (Exception e) {
                if (vbFront) {
                    gM.ErrorMsg(mSession, gM.nErrorLevel.High, e, mUI.Res(2875, "Fehler{{error}} beim Drucken der Vorderseite(n)"), "");
                    EndPrintFront();
                } else {
                    gM.ErrorMsg(mSession, gM.nErrorLevel.High, e, "", mUI.Res(2874, "Fehler{{error}} beim Drucken der Rückseite(n)"));
                    EndPrintReverse();
                }
            }
        }

        private void Form_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // Escape cancels a running print, which is visible as cmdCancel, and hides the dialog
            // otherwise. KeyPreview lets the form see the key first.
            if (e.KeyChar == '\u001b') {
                if (cmdCancel.Visible) {
                    Cancel();
                } else {
                    HideForm();
                }
            }
        }
        // 20.10.15
        private void Form_FormClosing(object sender, FormClosingEventArgs e) {
            if (gF.UserIsClosing(e)) {
                if (cmdCancel.Visible) {
                    Cancel();
                } else {
                    HideForm();
                }
                // A user close is turned into hiding, so the form instance stays alive for the
                // next Show.
                e.Cancel = true;
            }
        }
        private void Form_HelpButtonClicked(object sender, CancelEventArgs e) {
            mSession.mHelp.ShowHint(mSession);
            // Cancelling stops the help button from switching to its help cursor mode.
            e.Cancel = true;
        }

        private void lblSwallowed_Click(object sender, EventArgs e) {
            // The warning stays hidden until the next EndPrint reports swallowed cards.
            lblSwallowed.Visible = false;
        }

        #endregion

        #region Sub

        private void HideForm() {
            // Hiding always cancels first, so a print in progress is stopped before the form
            // disappears.
            Cancel(); // 03.10.12: was wenn gedruckt wird
            mSession.W.FormHide(this, meForm);
        }

        #region Hilfsdruckfunktionen

        /// <summary>
        /// Clears any warning from an earlier job and takes the job name from mU before mU handles
        /// the event.
        /// </summary>
        private void pdocCard_BeginPrint(object sender, PrintEventArgs e) {
            lblSwallowed.Visible = false;
            ToolTip1.SetToolTip(lblSwallowed, "");
            pdocCard.DocumentName = mU.DocumentName;
            mU.PdocCard_BeginPrint(e);
            // When mU cancels the job, the dialog state is reset right away.
            if (e.Cancel)
                EndPrint();
        }

        private void pdocCard_QueryPageSettings(object sender, QueryPageSettingsEventArgs e) {
            // The page number mU is about to print is formatted for display. Fronts go to
            // lblStatus1 and backs to lblStatus2.
            string s = gV.CultStr(mU.CurPageNum, true);
            if (mU.IsPrintingFront) {
                lblStatus1.Text = s;
                // Printing runs on the UI thread, so Refresh forces the page number to repaint
                // before the page is rendered.
                lblStatus1.Refresh();
            } else {
                lblStatus2.Text = s;
                lblStatus2.Refresh();
            }

            mU.PdocCard_QueryPageSettings(e);
            if (e.Cancel)
                EndPrint();
        }

        /// <summary>
        /// mU renders the page and moves the progress on. If it cancels, EndPrint runs at once and
        /// the flag stops pdocCard_EndPrint from repeating it.
        /// </summary>
        private void pdocCard_PrintPage(object sender, PrintPageEventArgs e) {
            mU.PdocCard_PrintPage(e, mProgress);

            if (e.Cancel) {
                EndPrint();
                mbEndPrintDoneOnPageCancel = true;
            }
        }

        /// <summary>
        /// Runs at the end of every job, including a cancelled one. mU's end handler always runs,
        /// and EndPrint runs only if PrintPage did not already call it. The flag is then cleared
        /// for the next job.
        /// </summary>
        private void pdocCard_EndPrint(object sender, PrintEventArgs e) {
            mU.pdocCard_EndPrint(e);
            if (!mbEndPrintDoneOnPageCancel)
                EndPrint();
            mbEndPrintDoneOnPageCancel = false;
        }

        #endregion

        /// <summary>
        /// Only the one-by-one flag is stored in the window options.
        /// </summary>
        private void FromWinOpt(cWinOptPrintCardInfo vOpt) {
            // Form abfüllen      17.05.03
            chkOneByOne.Checked = vOpt.mbOneByOne;
        }

        private void ToWinOpt(cWinOptPrintCardInfo vOpt) {
            // Form in WinOpt schreiben      17.05.03
            vOpt.mbOneByOne = chkOneByOne.Checked;
        }


        /// <summary>
        /// The captions are singular when the range covers one page and plural otherwise. For
        /// example, 4 to 4 gives the singular captions and 1 to 10 the plural ones.
        /// </summary>
        private void SingularPlural() {
            if (mTxtFromPage.IntValue == mTxtToPage.IntValue) {
                cmdPrintFront.Text = mUI.Res(2876,"&Vorderseite drucken");
                cmdPrintReverse.Text = mUI.Res(2877,"&Rückseite drucken");
            } else {
                cmdPrintFront.Text = mUI.Res(2878,"&Vorderseiten drucken");
                cmdPrintReverse.Text = mUI.Res(2879,"&Rückseiten drucken");
            }
        }

        /// <summary>
        /// After the fronts, focus moves to the back-print button so the user can feed the sheets
        /// back in and continue.
        /// </summary>
        void EndPrintFront() {
            // Hides the cancel button and progress box. Focus moves only when the form is visible
            // and enabled.
            cmdCancel.Visible = false;
            picStatus.Visible = false;
            if (this.Visible && this.Enabled) {
                gF.SecureSetFocus(cmdPrintReverse);
            }
        }

        /// <summary>
        /// Clears both status labels and hides the cancel button and progress box, so a finished
        /// back pass leaves no page numbers behind.
        /// </summary>
        void EndPrintReverse() {
            cmdCancel.Visible = false;
            picStatus.Visible = false;

            lblStatus1.Text = "";
            lblStatus2.Text = "";
            if (this.Visible) {
                // In one-by-one mode, finishing a back advances to the next single page. With
                // pages 3–3 of 10 done, the range becomes 4–4 and focus goes to front printing.
                // After the last page, focus returns to the "from" field.
                if (chkOneByOne.Checked && mTxtToPage.IntValue < mU.PageCount) {
                    // Seiten zuweisen
                    mTxtFromPage.IntValue = mTxtToPage.IntValue + 1;
                    mTxtToPage.IntValue = mTxtFromPage.IntValue;
                    gF.SecureSetFocus(cmdPrintFront);
                } else {
                    gF.SecureSetFocus(txtFromPage);
                }
            }
        }

        /// <summary>
        /// Shows what mU reports about swallowed cards, then hands control to the end routine for
        /// the side mU was printing.
        /// </summary>
        private void EndPrint() {
            string s = mU.SwallowedInfo();
            lblSwallowed.Text = mU.SwallowedInfo();
            // The warning is shown only when mU reports cards that were not printed completely.
            // Clicking it hides it.
            lblSwallowed.Visible = gV.StrHasContent(s);
            ToolTip1.SetToolTip(lblSwallowed, mU.SwallowedToolTip());

            // mU.IsPrintingFront decides which side's end routine resets the controls.
            if (mU.IsPrintingFront) {
                EndPrintFront();
            } else {
                EndPrintReverse();
            }
        }

        /// <summary>
        /// Cancel resets no controls itself; it only forwards the request to mU.
        /// </summary>
        private void Cancel() {
            mU.CancelPrint();
        }

        #endregion

        #region designer

        /// <summary>
        /// components owns ToolTip1, so it is disposed along with the form.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the control and PrintDocument events. KeyPreview lets
        /// Form_KeyPress see Escape first, and the ClientSize assignment goes through the hiding
        /// property above.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(components);
            this.cboDuplex = new System.Windows.Forms.ComboBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdPrintReverse = new System.Windows.Forms.Button();
            this.txtToPage = new System.Windows.Forms.TextBox();
            this.txtFromPage = new System.Windows.Forms.TextBox();
            this.cmdPrintFront = new System.Windows.Forms.Button();
            this.chkOneByOne = new System.Windows.Forms.CheckBox();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.cmdInfo = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdBack = new System.Windows.Forms.Button();
            this.lblDuplex = new System.Windows.Forms.Label();
            this.picHint = new System.Windows.Forms.PictureBox();
            this.lblStatus2 = new System.Windows.Forms.Label();
            this.lblStatus1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.lblPageRange = new System.Windows.Forms.Label();
            this.lblVocsOnPages = new System.Windows.Forms.Label();
            this.lblSwallowed = new System.Windows.Forms.Label();
            this.pdocCard = new System.Drawing.Printing.PrintDocument();
            ((ISupportInitialize)this.picStatus).BeginInit();
            ((ISupportInitialize)this.picHint).BeginInit();
            this.SuspendLayout();
            // 
            // cboDuplex
            // 
            this.cboDuplex.BackColor = System.Drawing.SystemColors.Window;
            this.cboDuplex.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboDuplex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDuplex.Font = new System.Drawing.Font("Arial", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cboDuplex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDuplex.FormattingEnabled = true;
            this.cboDuplex.Location = new System.Drawing.Point(96, 80);
            this.cboDuplex.Name = "cboDuplex";
            this.cboDuplex.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboDuplex.Size = new System.Drawing.Size(241, 22);
            this.cboDuplex.TabIndex = 16;
            this.cboDuplex.Visible = false;

            this.cboDuplex.SelectedIndexChanged += new System.EventHandler(this.cboDuplex_SelectedIndexChanged);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.Font = new System.Drawing.Font("Arial", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdCancel.Location = new System.Drawing.Point(224, 132);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(113, 25);
            this.cmdCancel.TabIndex = 10;
            this.cmdCancel.Text = "&Abbrechen§02849§";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Visible = false;

            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdPrintReverse
            // 
            this.cmdPrintReverse.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdPrintReverse.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPrintReverse.Font = new System.Drawing.Font("Arial", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdPrintReverse.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdPrintReverse.Location = new System.Drawing.Point(16, 132);
            this.cmdPrintReverse.Name = "cmdPrintReverse";
            this.cmdPrintReverse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPrintReverse.Size = new System.Drawing.Size(137, 25);
            this.cmdPrintReverse.TabIndex = 8;
            this.cmdPrintReverse.Text = "&Rückseiten drucken§02850§";
            this.cmdPrintReverse.UseVisualStyleBackColor = false;

            this.cmdPrintReverse.Click += new System.EventHandler(this.cmdPrintReverse_Click);
            // 
            // txtToPage
            // 
            this.txtToPage.AcceptsReturn = true;
            this.txtToPage.BackColor = System.Drawing.SystemColors.Window;
            this.txtToPage.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtToPage.Font = new System.Drawing.Font("Arial", (float)(9.75F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtToPage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtToPage.Location = new System.Drawing.Point(96, 48);
            this.txtToPage.MaxLength = 0;
            this.txtToPage.Name = "txtToPage";
            this.txtToPage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtToPage.Size = new System.Drawing.Size(57, 22);
            this.txtToPage.TabIndex = 3;
            this.txtToPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtFromPage
            // 
            this.txtFromPage.AcceptsReturn = true;
            this.txtFromPage.BackColor = System.Drawing.SystemColors.Window;
            this.txtFromPage.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFromPage.Font = new System.Drawing.Font("Arial", (float)(9.75F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtFromPage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFromPage.Location = new System.Drawing.Point(16, 48);
            this.txtFromPage.MaxLength = 0;
            this.txtFromPage.Name = "txtFromPage";
            this.txtFromPage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFromPage.Size = new System.Drawing.Size(57, 22);
            this.txtFromPage.TabIndex = 1;
            this.txtFromPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmdPrintFront
            // 
            this.cmdPrintFront.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdPrintFront.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPrintFront.Font = new System.Drawing.Font("Arial", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdPrintFront.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdPrintFront.Location = new System.Drawing.Point(16, 104);
            this.cmdPrintFront.Name = "cmdPrintFront";
            this.cmdPrintFront.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPrintFront.Size = new System.Drawing.Size(137, 25);
            this.cmdPrintFront.TabIndex = 5;
            this.cmdPrintFront.Text = "&Vorderseiten drucken§02851§";
            this.cmdPrintFront.UseVisualStyleBackColor = false;

            this.cmdPrintFront.Click += new System.EventHandler(this.cmdPrintFront_Click);
            // 
            // chkOneByOne
            // 
            this.chkOneByOne.AutoSize = true;
            this.chkOneByOne.BackColor = System.Drawing.SystemColors.Highlight;
            this.chkOneByOne.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkOneByOne.Font = new System.Drawing.Font("Arial", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.chkOneByOne.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.chkOneByOne.Location = new System.Drawing.Point(16, 168);
            this.chkOneByOne.Name = "chkOneByOne";
            this.chkOneByOne.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkOneByOne.Size = new System.Drawing.Size(298, 18);
            this.chkOneByOne.TabIndex = 11;
            this.chkOneByOne.Text = "&Je eine Seite mit Vorder- und Rückseite drucken§02852§";
            this.chkOneByOne.UseVisualStyleBackColor = false;

            this.chkOneByOne.CheckStateChanged += new System.EventHandler(this.chkOneByOne_CheckStateChanged);
            // 
            // picStatus
            // 
            this.picStatus.BackColor = System.Drawing.SystemColors.Window;
            this.picStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.picStatus.Font = new System.Drawing.Font("Arial", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.picStatus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.picStatus.Location = new System.Drawing.Point(224, 104);
            this.picStatus.Name = "picStatus";
            this.picStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picStatus.Size = new System.Drawing.Size(113, 21);
            this.picStatus.TabIndex = 7;
            this.picStatus.TabStop = false;
            this.picStatus.Visible = false;
            // 
            // cmdInfo
            // 
            this.cmdInfo.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdInfo.Font = new System.Drawing.Font("Arial", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdInfo.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdInfo.Location = new System.Drawing.Point(16, 200);
            this.cmdInfo.Name = "cmdInfo";
            this.cmdInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdInfo.Size = new System.Drawing.Size(201, 25);
            this.cmdInfo.TabIndex = 12;
            this.cmdInfo.Text = "&Hinweis zum Drucken anzeigen§02853§";
            this.cmdInfo.UseVisualStyleBackColor = false;

            this.cmdInfo.Click += new System.EventHandler(this.cmdInfo_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.Font = new System.Drawing.Font("Arial", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdOK.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmdOK.Location = new System.Drawing.Point(224, 200);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(113, 25);
            this.cmdOK.TabIndex = 13;
            this.cmdOK.Text = "S&chließen§02854§";
            this.cmdOK.UseVisualStyleBackColor = false;

            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdBack
            // 
            this.cmdBack.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdBack.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBack.Font = new System.Drawing.Font("Arial", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.cmdBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdBack.Location = new System.Drawing.Point(256, 200);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdBack.Size = new System.Drawing.Size(49, 25);
            this.cmdBack.TabIndex = 15;
            this.cmdBack.Text = "S&chließen§02855§";
            this.cmdBack.UseVisualStyleBackColor = false;
            this.cmdBack.Visible = false;

            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // lblDuplex
            // 
            this.lblDuplex.AutoSize = true;
            this.lblDuplex.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblDuplex.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDuplex.Font = new System.Drawing.Font("Arial", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblDuplex.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblDuplex.Location = new System.Drawing.Point(16, 84);
            this.lblDuplex.Name = "lblDuplex";
            this.lblDuplex.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDuplex.Size = new System.Drawing.Size(85, 14);
            this.lblDuplex.TabIndex = 17;
            this.lblDuplex.Text = "Duplex:§02856§";
            this.lblDuplex.Visible = false;
            // 
            // picHint
            // 

            this.picHint.Cursor = System.Windows.Forms.Cursors.Default;

            this.picHint.Location = new System.Drawing.Point(336, 0);

            this.picHint.Name = "picHint";

            this.picHint.Size = new System.Drawing.Size(16, 16);

            this.picHint.TabIndex = 18;
            this.picHint.TabStop = false;
            // 
            // lblStatus2
            // 
            this.lblStatus2.BackColor = System.Drawing.SystemColors.Window;
            this.lblStatus2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStatus2.Font = new System.Drawing.Font("Arial", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblStatus2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblStatus2.Location = new System.Drawing.Point(168, 132);
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStatus2.Size = new System.Drawing.Size(49, 25);
            this.lblStatus2.TabIndex = 9;
            this.lblStatus2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblStatus1
            // 
            this.lblStatus1.BackColor = System.Drawing.SystemColors.Window;
            this.lblStatus1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStatus1.Font = new System.Drawing.Font("Arial", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblStatus1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblStatus1.Location = new System.Drawing.Point(168, 104);
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStatus1.Size = new System.Drawing.Size(49, 25);
            this.lblStatus1.TabIndex = 6;
            this.lblStatus1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Highlight;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.Font = new System.Drawing.Font("Arial", (float)(12.0F), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.Label2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Label2.Location = new System.Drawing.Point(72, 48);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(25, 25);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "-";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPageRange
            // 
            this.lblPageRange.AutoSize = true;
            this.lblPageRange.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblPageRange.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPageRange.Font = new System.Drawing.Font("Arial", (float)(11.0F), System.Drawing.FontStyle.Bold);
            this.lblPageRange.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblPageRange.Location = new System.Drawing.Point(16, 16);
            this.lblPageRange.Name = "lblPageRange";
            this.lblPageRange.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPageRange.Size = new System.Drawing.Size(168, 18);
            this.lblPageRange.TabIndex = 0;
            this.lblPageRange.Text = "&Seitenbereich:§02857§";
            // 
            // lblVocsOnPages
            // 
            this.lblVocsOnPages.AutoSize = true;
            this.lblVocsOnPages.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblVocsOnPages.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblVocsOnPages.Font = new System.Drawing.Font("Arial", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblVocsOnPages.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblVocsOnPages.Location = new System.Drawing.Point(160, 52);
            this.lblVocsOnPages.Name = "lblVocsOnPages";
            this.lblVocsOnPages.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblVocsOnPages.Size = new System.Drawing.Size(180, 14);
            this.lblVocsOnPages.TabIndex = 4;
            this.lblVocsOnPages.Text = "(0 V+einträge auf 0 Seiten)§02858§";
            // 
            // lblSwallowed
            // 
            this.lblSwallowed.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblSwallowed.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSwallowed.Font = new System.Drawing.Font("Arial", (float)(8.25F), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblSwallowed.ForeColor = System.Drawing.Color.White;
            this.lblSwallowed.Location = new System.Drawing.Point(16, 232);
            this.lblSwallowed.Name = "lblSwallowed";
            this.lblSwallowed.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSwallowed.Size = new System.Drawing.Size(321, 33);
            this.lblSwallowed.TabIndex = 14;
            this.lblSwallowed.Text = "Achtung: 0 Kärtchen konnten nicht oder nur unvollständig gedruckt werden. Bitte ver" +
    "ringern Sie die Mindest-Schriftgröße!§02859§";
            this.lblSwallowed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSwallowed.Visible = false;

            this.lblSwallowed.Click += new System.EventHandler(this.lblSwallowed_Click);
            // 
            // pdocCard
            // 

            this.pdocCard.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.pdocCard_BeginPrint);

            this.pdocCard.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.pdocCard_EndPrint);

            this.pdocCard.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdocCard_PrintPage);

            this.pdocCard.QueryPageSettings += new System.Drawing.Printing.QueryPageSettingsEventHandler(this.pdocCard_QueryPageSettings);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;


            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(355, 276);
            this.Controls.Add(this.cboDuplex);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdPrintReverse);
            this.Controls.Add(this.txtToPage);
            this.Controls.Add(this.txtFromPage);
            this.Controls.Add(this.cmdPrintFront);
            this.Controls.Add(this.chkOneByOne);
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.cmdInfo);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.lblDuplex);
            this.Controls.Add(this.picHint);
            this.Controls.Add(this.lblStatus2);
            this.Controls.Add(this.lblStatus1);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.lblPageRange);
            this.Controls.Add(this.lblVocsOnPages);
            this.Controls.Add(this.lblSwallowed);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(77, 22);

            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "wPrintCardInfo";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            ((ISupportInitialize)this.picStatus).EndInit();
            ((ISupportInitialize)this.picHint).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Also gives lblSwallowed its tooltip, which EndPrint fills with mU's details.
        /// </summary>
        private System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.ComboBox cboDuplex;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdPrintReverse;
        private System.Windows.Forms.TextBox txtToPage;
        private System.Windows.Forms.TextBox txtFromPage;
        private System.Windows.Forms.Button cmdPrintFront;
        private System.Windows.Forms.CheckBox chkOneByOne;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Button cmdInfo;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.Label lblDuplex;
        private System.Windows.Forms.PictureBox picHint;
        /// <summary>
        /// Shows the page number of the back being printed; lblStatus1 does the same for the front.
        /// </summary>
        private System.Windows.Forms.Label lblStatus2;
        private System.Windows.Forms.Label lblStatus1;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.Label lblPageRange;
        private System.Windows.Forms.Label lblVocsOnPages;
        private System.Windows.Forms.Label lblSwallowed;
        /// <summary>
        /// One PrintDocument serves both the front and back jobs. Its DocumentName is set again in
        /// each BeginPrint.
        /// </summary>
        private PrintDocument pdocCard;
        private IContainer components;
        #endregion
    }
}
